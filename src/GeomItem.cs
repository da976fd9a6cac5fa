using System.Runtime.InteropServices;
using NestProfessor;

namespace NestBridge
{
    public enum GEOMITEM_TYPE_EX
    {
        GEOMITEM_EX_LINE,
        GEOMITEM_EX_ARC,
    }

    /// <summary>
    /// Base of the line and arc item wrappers; GetType tells which one an item is.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public abstract class GeomItemEx
    {
        public abstract new GEOMITEM_TYPE_EX GetType();
    }
}

namespace NestProfessor
{
    /// <summary>
    /// Data object; [16] vector of Point2D holders, the vertices.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 28)]
    public struct Polygon2D
    {
        [FieldOffset(8)] public long m_iID;
        [FieldOffset(16)] public std.aag m_ptList;
    }

    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public struct LineItem
    {
        [FieldOffset(8)] public double m_dLength;
        [FieldOffset(16)] public double m_dBaseAngle;
    }

    [StructLayout(LayoutKind.Explicit, Size = 32)]
    public struct ArcItem
    {
        [FieldOffset(8)] public double m_dRadius;
        [FieldOffset(16)] public double m_dBaseAngle;
        [FieldOffset(24)] public double m_dSweepAngle;
    }

    /// <summary>
    /// Data object; [16] vector of item holders.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 28)]
    public struct AncillaryData
    {
        [FieldOffset(8)] public long m_iID;
        [FieldOffset(16)] public std.aag m_itemList;
    }

    /// <summary>
    /// Vector of Polygon2D holders.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 12)]
    public struct Poly2DList
    {
        [FieldOffset(0)] public std.aag m_polyList;
    }
}

internal partial class Module1
{
    /// <summary>
    /// Vertex count of a polygon's point vector.
    /// </summary>
    internal unsafe static uint Polygon2DGetPtCount(int self)
    {
        return VectorSize((std.aag*)self);
    }

    /// <summary>
    /// Twice the signed shoelace area of a polygon's vertices: positive when they run
    /// counter-clockwise.
    /// </summary>
    internal unsafe static double TwiceSignedArea(int self)
    {
        std.aag* pts = (std.aag*)(self + 16);
        int iCount = (int)VectorSize(pts);
        double dArea = 0;
        for (int i = 0; i < iCount; i++)
        {
            Point2D* pt = (Point2D*)*(int*)(pts->_Myfirst + i * 8);
            Point2D* next = (Point2D*)*(int*)(pts->_Myfirst + (i + 1) % iCount * 8);
            dArea += pt->m_dPtX * next->m_dPtY - next->m_dPtX * pt->m_dPtY;
        }
        return dArea;
    }

    internal unsafe static bool Polygon2DIsCCW(int self)
    {
        return TwiceSignedArea(self) > 0;
    }

    /// <summary>
    /// Reverses the vertices when they run clockwise.
    /// </summary>
    internal unsafe static void Polygon2DAdjustToCCW(int self)
    {
        if (!Polygon2DIsCCW(self))
        {
            std.aag* pts = (std.aag*)(self + 16);
            ReversePolygon2DHolders((boost.ld*)pts->_Myfirst, (boost.ld*)pts->_Mylast);
        }
    }

    internal unsafe static double LineItemGetLength(int self)
    {
        return *(double*)(self + 8);
    }

    internal unsafe static void LineItemSetLength(int self, double dLength)
    {
        *(double*)(self + 8) = dLength;
    }

    internal unsafe static double LineItemGetBaseAngle(int self)
    {
        return *(double*)(self + 16);
    }

    internal unsafe static void LineItemSetBaseAngle(int self, double dAngle)
    {
        *(double*)(self + 16) = dAngle;
    }

    internal unsafe static double ArcItemGetRadius(int self)
    {
        return *(double*)(self + 8);
    }

    internal unsafe static void ArcItemSetRadius(int self, double dRadius)
    {
        *(double*)(self + 8) = dRadius;
    }

    internal unsafe static double ArcItemGetBaseAngle(int self)
    {
        return *(double*)(self + 16);
    }

    internal unsafe static void ArcItemSetBaseAngle(int self, double dAngle)
    {
        *(double*)(self + 16) = dAngle;
    }

    internal unsafe static double ArcItemGetSweepAngle(int self)
    {
        return *(double*)(self + 24);
    }

    internal unsafe static void ArcItemSetSweepAngle(int self, double dAngle)
    {
        *(double*)(self + 24) = dAngle;
    }

    /// <summary>
    /// Item count of an ancillary data's item vector.
    /// </summary>
    internal unsafe static uint AncillaryDataCount(int self)
    {
        return VectorSize((std.aag*)self);
    }

    /// <summary>
    /// Releases every item of an ancillary data's item vector.
    /// </summary>
    internal unsafe static void AncillaryDataClear(int self)
    {
        VectorClear(self);
    }

    /// <summary>
    /// Empty list.
    /// </summary>
    internal unsafe static Poly2DList* ConstructPoly2DList(Poly2DList* self)
    {
        *(int*)self = 0;
        *(int*)((int)self + 4) = 0;
        *(int*)((int)self + 8) = 0;
        return self;
    }

    internal unsafe static int Poly2DListSize(int self)
    {
        return VectorSize(self);
    }

    /// <summary>
    /// Index of the polygon with the largest area (the shoelace area's magnitude), or -1 when the
    /// list is empty. Of equal areas the first wins.
    /// </summary>
    internal unsafe static int Poly2DListGetMaxAreaPoly(int self)
    {
        int iMax = -1;
        double dMaxArea = 0;
        int iCount = VectorSize(self);
        for (int i = 0; i < iCount; i++)
        {
            double dArea = System.Math.Abs(TwiceSignedArea(*(int*)(((std.aag*)self)->_Myfirst + i * 8)));
            if (iMax == -1 || dArea > dMaxArea)
            {
                iMax = i;
                dMaxArea = dArea;
            }
        }
        return iMax;
    }

    /// <summary>
    /// Removes the polygon with the ID; an unknown ID changes nothing.
    /// </summary>
    internal unsafe static void Poly2DListDelPolygonByID(int self, long iPolyID)
    {
        int i = FindByID(self, iPolyID);
        if (i != -1)
        {
            VectorErase(self, i);
        }
    }

    internal unsafe static void Poly2DListClear(int self)
    {
        VectorClear(self);
    }

    internal unsafe static void DestructPoly2DList(Poly2DList* self)
    {
        VectorClear((int)self);
    }
}
