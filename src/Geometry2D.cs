/*
 * Lays out the 2D value types at fixed byte offsets and gives Module1 helpers to construct, read,
 * write and free them. DoublePair, Point2D and Vector2D share one layout, two doubles at bytes 0
 * and 8, so helpers written for DoublePair are called on the other two through pointer casts. The
 * Rect2D setters and int getters take the rectangle's address as an int and cast it back to a
 * pointer.
 */
using System.Runtime.InteropServices;
using NestProfessor;

namespace NestProfessor
{
    [StructLayout(LayoutKind.Explicit, Size = 16)]
    public struct DoublePair
    {
        [FieldOffset(0)] public double m_dPtX;
        [FieldOffset(8)] public double m_dPtY;
    }

    [StructLayout(LayoutKind.Explicit, Size = 16)]
    public struct Point2D
    {
        [FieldOffset(0)] public double m_dPtX;
        [FieldOffset(8)] public double m_dPtY;
    }

    [StructLayout(LayoutKind.Explicit, Size = 16)]
    public struct Vector2D
    {
        [FieldOffset(0)] public double m_dPtX;
        [FieldOffset(8)] public double m_dPtY;
    }

    /// <summary>
    /// Fields run XMin, XMax, YMin, YMax rather than min corner then max corner, and the four-value
    /// constructor takes its arguments in that same order.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 32)]
    public struct Rect2D
    {
        [FieldOffset(0)] public double m_dXMin;
        [FieldOffset(8)] public double m_dXMax;
        [FieldOffset(16)] public double m_dYMin;
        [FieldOffset(24)] public double m_dYMax;
    }

    /// <summary>
    /// 3×3, row-major; points are column vectors (p' = M·p), the translation in [0][2] and [1][2].
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 72)]
    public unsafe struct Matrix2D
    {
        /// <summary>
        /// Nine doubles make 72 bytes. Element (row, col) sits at index row*3 + col, so the X
        /// translation is index 2 and the Y translation is index 5.
        /// </summary>
        [FieldOffset(0)] public fixed double m_dMatVal[9];
    }
}

internal partial class Module1
{
    internal unsafe static DoublePair* ConstructDoublePair(DoublePair* self, double dPtX, double dPtY)
    {
        self->m_dPtX = dPtX;
        self->m_dPtY = dPtY;
        return self;
    }

    internal unsafe static double DoublePairGetX(DoublePair* self)
    {
        return self->m_dPtX;
    }

    internal unsafe static double DoublePairGetY(DoublePair* self)
    {
        return self->m_dPtY;
    }

    internal unsafe static void DestructDoublePair(DoublePair* self)
    {
    }

    internal unsafe static void DestructMatrix2D(Matrix2D* self)
    {
    }

    /// <summary>
    /// Builds an all-zero rectangle through the four-value overload.
    /// </summary>
    internal unsafe static Rect2D* ConstructRect2D(Rect2D* self)
    {
        return ConstructRect2D(self, 0.0, 0.0, 0.0, 0.0);
    }

    /// <summary>
    /// Copies all four bounds in one 32-byte struct assignment.
    /// </summary>
    internal unsafe static Rect2D* ConstructRect2D(Rect2D* self, Rect2D* rect)
    {
        *self = *rect;
        return self;
    }

    internal unsafe static Rect2D* ConstructRect2D(Rect2D* self, double dXMin, double dXMax, double dYMin, double dYMax)
    {
        self->m_dXMin = dXMin;
        self->m_dXMax = dXMax;
        self->m_dYMin = dYMin;
        self->m_dYMax = dYMax;
        return self;
    }

    internal unsafe static void Rect2DSetXMin(int self, double dXMin)
    {
        ((Rect2D*)self)->m_dXMin = dXMin;
    }

    internal unsafe static double Rect2DGetXMin(int self)
    {
        return Rect2DGetXMin((Rect2D*)self);
    }

    internal unsafe static double Rect2DGetXMin(Rect2D* self)
    {
        return self->m_dXMin;
    }

    internal unsafe static void Rect2DSetXMax(int self, double dXMax)
    {
        ((Rect2D*)self)->m_dXMax = dXMax;
    }

    internal unsafe static double Rect2DGetXMax(int self)
    {
        return ((Rect2D*)self)->m_dXMax;
    }

    internal unsafe static void Rect2DSetYMin(int self, double dYMin)
    {
        ((Rect2D*)self)->m_dYMin = dYMin;
    }

    internal unsafe static double Rect2DGetYMin(int self)
    {
        return Rect2DGetYMin((Rect2D*)self);
    }

    internal unsafe static double Rect2DGetYMin(Rect2D* self)
    {
        return self->m_dYMin;
    }

    internal unsafe static void Rect2DSetYMax(int self, double dYMax)
    {
        ((Rect2D*)self)->m_dYMax = dYMax;
    }

    internal unsafe static double Rect2DGetYMax(int self)
    {
        return ((Rect2D*)self)->m_dYMax;
    }

    internal unsafe static void DestructRect2D(Rect2D* self)
    {
    }

    /// <summary>
    /// Called through a count block: the word at byte 12 of the block holds the vector's address,
    /// which is passed on to DeleteVector2D.
    /// </summary>
    internal unsafe static void DisposeVector2D(boost.detail.sp_counted_base* a)
    {
        DeleteVector2D((Vector2D*)(*(int*)((int)a + 12)));
    }

    /// <summary>
    /// A null pointer does nothing. Otherwise the vector is torn down as a DoublePair, which its
    /// layout allows, and its 16 bytes are freed.
    /// </summary>
    internal unsafe static void DeleteVector2D(Vector2D* x)
    {
        if (x != null)
        {
            DestructDoublePair((DoublePair*)x);
            delete(x, 16u);
        }
    }
}
