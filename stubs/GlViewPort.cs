// Stand-in for the native viewport, an OpenGL renderer on a Win32 window, which is not rebuilt
// here: it keeps the viewport's state in its 88 bytes and draws nothing.
using System.Runtime.InteropServices;
using NestProfessor;

namespace NestProfessor
{
    public enum tagRopMode
    {
        ROP_COPY,
        ROP_NORMAL,
        ROP_XOR,
    }

    [StructLayout(LayoutKind.Explicit, Size = 88)]
    public struct GlViewPort
    {
        [FieldOffset(0)] public int m_hWnd;
        [FieldOffset(8)] public double m_dMinZoomRatio;
        [FieldOffset(16)] public double m_dMaxZoomRatio;
        [FieldOffset(24)] public uint m_iBackgroundColor;
        [FieldOffset(28)] public uint m_iDrawColor;
        [FieldOffset(32)] public tagRopMode m_ropMode;
        [FieldOffset(36)] public float m_fLineWidth;
        [FieldOffset(40)] public bool m_bStipple;
        [FieldOffset(44)] public int m_iStippleRepeat;
        [FieldOffset(48)] public ushort m_iStipplePattern;
        /// <summary>
        /// The items the line and the arc draw calls were last given (the stand-in draws nothing).
        /// </summary>
        [FieldOffset(52)] public int m_iDrawnLine;
        [FieldOffset(56)] public int m_iDrawnArc;
    }
}

internal partial class Module1
{
    /// <summary>
    /// Constructor: no window, line width 1, everything else zero.
    /// </summary>
    internal unsafe static GlViewPort* ConstructGlViewPort(GlViewPort* self)
    {
        *self = default;
        self->m_fLineWidth = 1f;
        return self;
    }

    internal unsafe static void DestructGlViewPort(GlViewPort* self)
    {
    }

    /// <summary>
    /// InitEnv: keeps the window and the zoom range; answers whether a window was given.
    /// </summary>
    internal unsafe static bool GlViewPortInitEnv(int self, HWND__* hWnd, double dMinZoomRatio, double dMaxZoomRatio)
    {
        GlViewPort* p = (GlViewPort*)self;
        p->m_hWnd = (int)hWnd;
        p->m_dMinZoomRatio = dMinZoomRatio;
        p->m_dMaxZoomRatio = dMaxZoomRatio;
        return hWnd != null;
    }

    internal unsafe static bool GlViewPortBindRendContext(int self)
    {
        return true;
    }

    internal unsafe static bool GlViewPortZoomViewPort(int self, double dZoomFactor, double dClientX, double dClientY)
    {
        return true;
    }

    internal unsafe static bool GlViewPortPanViewPort(int self, double dXClientOffSet, double dYClientOffSet)
    {
        return true;
    }

    internal unsafe static bool GlViewPortClearScreen(int self)
    {
        return true;
    }

    internal unsafe static bool GlViewPortSetBackgroundColor(int self, uint color)
    {
        ((GlViewPort*)self)->m_iBackgroundColor = color;
        return true;
    }

    internal unsafe static bool GlViewPortSetROP(int self, tagRopMode ropMode)
    {
        ((GlViewPort*)self)->m_ropMode = ropMode;
        return true;
    }

    internal unsafe static bool GlViewPortSetDrawColor(int self, uint color)
    {
        ((GlViewPort*)self)->m_iDrawColor = color;
        return true;
    }

    internal unsafe static float GlViewPortGetLineWidth(int self)
    {
        return ((GlViewPort*)self)->m_fLineWidth;
    }

    internal unsafe static bool GlViewPortSetLineWidth(int self, int iWidth)
    {
        ((GlViewPort*)self)->m_fLineWidth = iWidth;
        return true;
    }

    internal unsafe static bool GlViewPortSetLineStipple(int self, bool bStipple, int iRepeat, ushort iPattern)
    {
        GlViewPort* p = (GlViewPort*)self;
        p->m_bStipple = bStipple;
        p->m_iStippleRepeat = iRepeat;
        p->m_iStipplePattern = iPattern;
        return true;
    }

    /// <summary>
    /// Draws a line item (given as its native object): only records it.
    /// </summary>
    internal unsafe static void GlViewPortDrawLineItem(int self, int lineItem)
    {
        ((GlViewPort*)self)->m_iDrawnLine = lineItem;
    }

    /// <summary>
    /// Draws an arc item (given as its native object): only records it.
    /// </summary>
    internal unsafe static void GlViewPortDrawArcItem(int self, int arcItem)
    {
        ((GlViewPort*)self)->m_iDrawnArc = arcItem;
    }

    internal unsafe static void GlViewPortDrawCoordinate(int self, double dOrgX, double dOrgY, double dAngle, bool bInverse)
    {
    }

    internal unsafe static void GlViewPortDrawCross(int self, double dX, double dY, double dSize, double dAngle)
    {
    }

    internal unsafe static bool GlViewPortSwapBuffers(int self)
    {
        return true;
    }

    internal unsafe static void GlViewPortReleaseResource(int self)
    {
    }
}
