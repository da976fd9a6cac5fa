/*
 * Drives a native rendering viewport bound to a window handle for COM clients. The constructor
 * builds the native viewport in an 88-byte block and installs it in an 8-byte holder. Each
 * drawing, zoom, pan and state call forwards the holder's first word, and the bool results come
 * straight from Module1. Colors cross the boundary as OLE color values, and DrawGeomItem sends a
 * GeomItemEx to the line or arc drawing method based on its type tag. Within Dispose(bool), only
 * the finalizer path frees the holder.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

using System.Security;

namespace NestBridge
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public partial class GlViewPortEx
    {
        unsafe public GlViewPortEx() 
        {
            // Both holder words are zeroed first, so destruct skips Module1.ReleaseCountBlock when
            // ResetGlViewPortHolder never set the second word.
            m_ppGlViewPort = (boost.le*)Module1.@new(8);
            if (m_ppGlViewPort != null)
            {
                *((int*)m_ppGlViewPort) = 0;
                *((int*)(&(((int*)m_ppGlViewPort)[1]))) = 0;
            }
            else
            {
                m_ppGlViewPort = null;
            }
            // The raw 88-byte block becomes the native viewport only after ConstructGlViewPort
            // runs in it. The pointer that call returns is the one the holder takes.
            NestProfessor.GlViewPort* pViewPort = (NestProfessor.GlViewPort*)Module1.@new(88);
            NestProfessor.GlViewPort* pCreated;
            bool bConstructed = false;
            try
            {
                if (pViewPort != null)
                    pCreated = Module1.ConstructGlViewPort(pViewPort);
                else
                    pCreated = null;
                // This is set only after ConstructGlViewPort returns. If ConstructGlViewPort
                // throws, the finally frees the raw block before the exception leaves the
                // constructor.
                bConstructed = true;
            }
            finally
            {
                if (!bConstructed)
                    Module1.delete(pViewPort, 88);
            }
            // When the 88-byte allocation returned null, pCreated is null and that null is passed
            // on to ResetGlViewPortHolder.
            Module1.ResetGlViewPortHolder(m_ppGlViewPort, pCreated);
        }

        ~GlViewPortEx()
        {
            Dispose(false);
        }

        /// <summary>
        /// Frees only the 8-byte holder, after passing its second word to Module1.ReleaseCountBlock
        /// when that word is nonzero.
        /// </summary>
        unsafe private void destruct() 
        {
            boost.le* pHolder = m_ppGlViewPort;
            if (pHolder == null)
                return;
            uint counter = (uint)*((int*)pHolder + 1);
            if (counter != 0)
                Module1.ReleaseCountBlock(counter);
            // m_ppGlViewPort still holds the freed address afterwards, so no accessor may be
            // called once this has run.
            Module1.delete(pHolder, 8);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public bool InitEnv(IntPtr hWnd, double dMinZoomRatio, double dMaxZoomRatio) 
        {
            // IntPtr.ToInt32 throws OverflowException in a 64-bit process when the handle value
            // does not fit in 32 bits.
            HWND__* hWndNative = (HWND__*)hWnd.ToInt32();
            return Module1.GlViewPortInitEnv(*((int*)m_ppGlViewPort), hWndNative, dMinZoomRatio, dMaxZoomRatio);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public bool BindRendContext() 
        {
            return Module1.GlViewPortBindRendContext(*((int*)m_ppGlViewPort));
        }

        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public bool ZoomViewPort(double dZoomFactor, double dClientX, double dClientY) 
        {
            return Module1.GlViewPortZoomViewPort(*((int*)m_ppGlViewPort), dZoomFactor, dClientX, dClientY);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public bool PanViewPort(double dXClientOffSet, double dYClientOffSet) 
        {
            return Module1.GlViewPortPanViewPort(*((int*)m_ppGlViewPort), dXClientOffSet, dYClientOffSet);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public bool ClearScreen() 
        {
            return Module1.GlViewPortClearScreen(*((int*)m_ppGlViewPort));
        }
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public bool SetBackgroundColor(System.Drawing.Color color) 
        {
            // ToOle yields a COLORREF laid out as 0x00BBGGRR. For example, Color.Red (R 255, G 0,
            // B 0) becomes 0x000000FF.
            uint oleColor = (uint)System.Drawing.ColorTranslator.ToOle(color);
            return Module1.GlViewPortSetBackgroundColor(*((int*)m_ppGlViewPort), oleColor);
        }
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public bool SetROP(ROP_MODE_EX ropMode) 
        {
            // Starting from the default means a ROP_MODE_EX value outside the three handled ones
            // passes the zero value of tagRopMode to the native call.
            NestProfessor.tagRopMode nativeRopMode = default(NestProfessor.tagRopMode);
            if (ropMode == ROP_MODE_EX.ROP_EX_COPY)
            {
                nativeRopMode = NestProfessor.tagRopMode.ROP_COPY;
            }
            else if (ropMode == ROP_MODE_EX.ROP_EX_NORMAL)
            {
                nativeRopMode = NestProfessor.tagRopMode.ROP_NORMAL;
            }
            else if (ropMode == ROP_MODE_EX.ROP_EX_XOR)
            {
                nativeRopMode = NestProfessor.tagRopMode.ROP_XOR;
            }
            return Module1.GlViewPortSetROP(*((int*)m_ppGlViewPort), nativeRopMode);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public bool SetDrawColor(System.Drawing.Color color)
        {
            // The conversion is the same as in SetBackgroundColor, so the native side receives the
            // same color encoding for both.
            uint oleColor = (uint)System.Drawing.ColorTranslator.ToOle(color);
            return Module1.GlViewPortSetDrawColor(*((int*)m_ppGlViewPort), oleColor);
        }

        public unsafe int GetLineWidth() 
        {
            return (int)Module1.GlViewPortGetLineWidth(*((int*)m_ppGlViewPort));
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool SetLineWidth(int iWidth) 
        {
            return Module1.GlViewPortSetLineWidth(*((int*)m_ppGlViewPort), iWidth);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public bool SetLineStipple([MarshalAs(UnmanagedType.U1)] bool bStipple, int iRepeat, [MarshalAs(UnmanagedType.U2)] UInt16 iPattern) 
        {
            return Module1.GlViewPortSetLineStipple(*((int*)m_ppGlViewPort), bStipple, iRepeat, iPattern);
        }
        public void DrawGeomItem(GeomItemEx geomItem)
        {
            // GetType here is the GeomItemEx tag method. A null item throws here, and a tag other
            // than line or arc draws nothing and raises no error.
            if (geomItem.GetType() == NestBridge.GEOMITEM_TYPE_EX.GEOMITEM_EX_LINE)
            {
                NestBridge.LineItemEx lineItem = (NestBridge.LineItemEx)geomItem;
                this.DrawLineItem(lineItem);
            }
            else if (geomItem.GetType() == NestBridge.GEOMITEM_TYPE_EX.GEOMITEM_EX_ARC)
            {
                NestBridge.ArcItemEx arcItem = (NestBridge.ArcItemEx)geomItem;
                this.DrawArcItem(arcItem);
            }
        }
        unsafe public void DrawCoordinate(double dOrgX, double dOrgY, double dAngle, [MarshalAs(UnmanagedType.U1)] bool bInverse) 
        {
            Module1.GlViewPortDrawCoordinate(*((int*)m_ppGlViewPort), dOrgX, dOrgY, dAngle, bInverse);
        }

        public unsafe void DrawCross(double dX, double dY, double dSize, double dAngle) 
        {
            Module1.GlViewPortDrawCross(*((int*)m_ppGlViewPort), dX, dY, dSize, dAngle);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public bool SwapBuffers() 
        {
            // The native result is returned as is. A false value comes from Module1 and is not
            // turned into an exception.
            return Module1.GlViewPortSwapBuffers(*((int*)m_ppGlViewPort));
        }

        unsafe public void ReleaseResource() 
        {
            Module1.GlViewPortReleaseResource(*((int*)m_ppGlViewPort));
        }

        unsafe private boost.le* m_ppGlViewPort;


        [HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Only disposing == false, the finalizer path, calls destruct. A call with true
            // releases nothing in this method.
            if (!disposing)
                destruct();
        }
    }
}
