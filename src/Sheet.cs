using System.Runtime.InteropServices;
using NestProfessor;

namespace NestBridge
{
    public enum MAT_TYPE_EX
    {
        MAT_EX_POLY,
        MAT_EX_RECT,
    }

    /// <summary>
    /// Base of the material wrappers.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public abstract class MatEx
    {
    }
}

namespace NestProfessor
{
    /// <summary>
    /// Data object: a sheet of a material, used count times, with the placements on it.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 40)]
    public struct Sheet
    {
        [FieldOffset(8)] public long m_iID;
        [FieldOffset(16)] public int m_iCount;
        [FieldOffset(20)] public bool m_bChangedSheetManually;
        [FieldOffset(24)] public boost.pk m_pMat;
        [FieldOffset(32)] public boost.qo m_pPartPmtList;
    }

    /// <summary>
    /// Vector of Sheet holders.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 12)]
    public struct SheetList
    {
        [FieldOffset(0)] public std.aag m_sheetList;
    }

    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public struct Mat
    {
        [FieldOffset(8)] public long m_iID;
        [FieldOffset(16)] public int m_iCount;
    }

    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public struct PolyMat
    {
        [FieldOffset(8)] public long m_iID;
        [FieldOffset(16)] public int m_iCount;
    }

    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public struct RectMat
    {
        [FieldOffset(8)] public long m_iID;
        [FieldOffset(16)] public int m_iCount;
    }

    /// <summary>
    /// Vector of Mat holders.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 12)]
    public struct MatList
    {
        [FieldOffset(0)] public std.aag m_matList;
    }
}

internal partial class Module1
{
    internal unsafe static void SheetSetCount(int self, int iCount)
    {
        ((Sheet*)self)->m_iCount = iCount;
    }

    internal unsafe static int SheetGetCount(int self)
    {
        return ((Sheet*)self)->m_iCount;
    }

    internal unsafe static void SheetSetIsChangedSheetManually(int self, [MarshalAs(UnmanagedType.U1)] bool bChangedSheetManually)
    {
        ((Sheet*)self)->m_bChangedSheetManually = bChangedSheetManually;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool SheetGetIsChangedSheetManually(int self)
    {
        return ((Sheet*)self)->m_bChangedSheetManually;
    }

    /// <summary>
    /// Part instances on one sheet: rows × columns of every placement.
    /// </summary>
    internal unsafe static int SheetGetPartInstTotalCount(int self)
    {
        std.aag* v = (std.aag*)*(int*)&((Sheet*)self)->m_pPartPmtList;
        int iCount = 0;
        for (int p = v->_Myfirst; p != v->_Mylast; p += 8)
        {
            PartPmt* pPartPmt = (PartPmt*)*(int*)p;
            iCount += pPartPmt->m_iRowCount * pPartPmt->m_iColumnCount;
        }
        return iCount;
    }

    /// <summary>
    /// Part instances on one sheet from the placements of the part with the ID.
    /// </summary>
    internal unsafe static int SheetGetPartInstCount(int self, long iPartID)
    {
        std.aag* v = (std.aag*)*(int*)&((Sheet*)self)->m_pPartPmtList;
        int iCount = 0;
        for (int p = v->_Myfirst; p != v->_Mylast; p += 8)
        {
            PartPmt* pPartPmt = (PartPmt*)*(int*)p;
            if (DataGetID(*(int*)&pPartPmt->m_pPart) == iPartID)
            {
                iCount += pPartPmt->m_iRowCount * pPartPmt->m_iColumnCount;
            }
        }
        return iCount;
    }

    internal unsafe static void DisposeSheet(boost.detail.sp_counted_base* a)
    {
        DeleteSheet((Sheet*)(*(int*)((int)a + 12)));
    }

    /// <summary>
    /// Releases the sheet's material and placement list holders, then frees the 40 bytes.
    /// </summary>
    internal unsafe static void DeleteSheet(Sheet* x)
    {
        if (x != null)
        {
            ReleaseMatHolder(&x->m_pMat);
            ReleasePartPmtListHolder(&x->m_pPartPmtList);
            delete(x, 40u);
        }
    }

    internal unsafe static SheetList* ConstructSheetList(SheetList* self)
    {
        *self = default;
        return self;
    }

    internal unsafe static uint SheetListSize(int self)
    {
        return VectorSize((std.aag*)self);
    }

    /// <summary>
    /// Sum of the sheets' counts.
    /// </summary>
    internal unsafe static int SheetListGetSheetTotalCount(int self)
    {
        std.aag* v = (std.aag*)self;
        int iCount = 0;
        for (int p = v->_Myfirst; p != v->_Mylast; p += 8)
        {
            iCount += SheetGetCount(*(int*)p);
        }
        return iCount;
    }

    /// <summary>
    /// Instances of the part over all sheets, each sheet weighed by its count.
    /// </summary>
    internal unsafe static int SheetListGetPartInstCount(int self, long iPartID)
    {
        std.aag* v = (std.aag*)self;
        int iCount = 0;
        for (int p = v->_Myfirst; p != v->_Mylast; p += 8)
        {
            iCount += SheetGetCount(*(int*)p) * SheetGetPartInstCount(*(int*)p, iPartID);
        }
        return iCount;
    }

    /// <summary>
    /// Sum of the counts of the sheets of the material with the ID.
    /// </summary>
    internal unsafe static int SheetListGetSheetCount(int self, long iMatID)
    {
        std.aag* v = (std.aag*)self;
        int iCount = 0;
        for (int p = v->_Myfirst; p != v->_Mylast; p += 8)
        {
            if (DataGetID(*(int*)&((Sheet*)*(int*)p)->m_pMat) == iMatID)
            {
                iCount += SheetGetCount(*(int*)p);
            }
        }
        return iCount;
    }

    /// <summary>
    /// Part instances over all sheets, each sheet weighed by its count.
    /// </summary>
    internal unsafe static int SheetListGetPartInstTotalCount(int self)
    {
        std.aag* v = (std.aag*)self;
        int iCount = 0;
        for (int p = v->_Myfirst; p != v->_Mylast; p += 8)
        {
            iCount += SheetGetCount(*(int*)p) * SheetGetPartInstTotalCount(*(int*)p);
        }
        return iCount;
    }

    internal unsafe static void DestructSheetList(SheetList* self)
    {
        VectorClear((int)self);
    }

    internal unsafe static void MatSetCount(int self, int iCount)
    {
        ((Mat*)self)->m_iCount = iCount;
    }

    internal unsafe static int MatGetCount(int self)
    {
        return ((Mat*)self)->m_iCount;
    }

    internal unsafe static void DeletePolyMat(PolyMat* x)
    {
        if (x != null)
        {
            delete(x, 24u);
        }
    }

    internal unsafe static void DeleteRectMat(RectMat* x)
    {
        if (x != null)
        {
            delete(x, 24u);
        }
    }

    internal unsafe static MatList* ConstructMatList(MatList* self)
    {
        *self = default;
        return self;
    }

    internal unsafe static int MatListSize(int self)
    {
        return VectorSize(self);
    }

    /// <summary>
    /// Removes the material with the ID; an unknown ID changes nothing.
    /// </summary>
    internal unsafe static void MatListDelMatByID(int self, long iID)
    {
        int i = FindByID(self, iID);
        if (i != -1)
        {
            VectorErase(self, i);
        }
    }

    internal unsafe static void DestructMatList(MatList* self)
    {
        VectorClear((int)self);
    }
}
