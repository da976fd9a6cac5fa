/*
 * Declares ImpData, ImpLineArcItem and ImpPolyData only by the fields Module1 reads, plus 12-byte
 * list structs that wrap a std.aag at offset 0. Record helpers take the record's address as an int
 * and read or write one field at a fixed offset. List helpers pass the list's address straight to
 * VectorSize and VectorClear, so the std.aag must stay the first field.
 */
using System.Runtime.InteropServices;
using NestProfessor;

namespace NestProfessor
{
    [StructLayout(LayoutKind.Explicit, Size = 48)]
    public struct ImpData
    {
        /// <summary>
        /// Only the 64-bit part ID at byte 8 is mapped; these helpers touch none of the other bytes
        /// of the 48.
        /// </summary>
        [FieldOffset(8)] public long m_iPartID;
    }

    /// <summary>
    /// Vector of ImpData holders.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 12)]
    public struct ImpDataList
    {
        [FieldOffset(0)] public std.aag m_impDataList;
    }

    [StructLayout(LayoutKind.Explicit, Size = 36)]
    public struct ImpLineArcItem
    {
        [FieldOffset(4)] public int m_iColor;
    }

    /// <summary>
    /// Vector of ImpLineArcItem holders.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 12)]
    public struct ImpLineArcItemList
    {
        [FieldOffset(0)] public std.aag m_impLineArcItemList;
    }

    [StructLayout(LayoutKind.Explicit, Size = 40)]
    public struct ImpPolyData
    {
        [FieldOffset(4)] public int m_iColor;
    }

    /// <summary>
    /// Vector of ImpPolyData holders.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 12)]
    public struct ImpPolyDataList
    {
        [FieldOffset(0)] public std.aag m_impPolyDataList;
    }
}

internal partial class Module1
{
    /// <summary>
    /// Sets the part ID to 0 and leaves every other byte as it was.
    /// </summary>
    internal unsafe static ImpData* ConstructImpData(ImpData* self)
    {
        self->m_iPartID = 0;
        return self;
    }

    /// <summary>
    /// ImpData owns nothing, so there is nothing to tear down.
    /// </summary>
    internal unsafe static void DestructImpData(ImpData* self)
    {
    }

    /// <summary>
    /// self is the record's address as an int, and the 64-bit ID is stored at byte 8 of it.
    /// </summary>
    internal unsafe static void ImpDataSetPartID(int self, long iPartID)
    {
        ((ImpData*)self)->m_iPartID = iPartID;
    }

    internal unsafe static long ImpDataGetPartID(int self)
    {
        return ((ImpData*)self)->m_iPartID;
    }

    internal unsafe static ImpDataList* ConstructImpDataList(ImpDataList* self)
    {
        // Zeros every field of the std.aag before any element is added.
        self->m_impDataList = default;
        return self;
    }

    internal unsafe static int ImpDataListSize(int self) => VectorSize(self);

    internal unsafe static void ImpDataListClear(int self) => VectorClear(self);

    /// <summary>
    /// Teardown only empties the vector through VectorClear on the list's own address; the list
    /// struct itself is not freed here.
    /// </summary>
    internal unsafe static void DestructImpDataList(ImpDataList* self) => VectorClear((int)self);

    /// <summary>
    /// OLE colour, 0x00BBGGRR.
    /// </summary>
    internal unsafe static int ImpLineArcItemGetColor(int self)
    {
        // Reads the 32-bit colour at byte 4. For example, pure red reads back as 0x000000FF, which
        // is 255.
        return ((ImpLineArcItem*)self)->m_iColor;
    }

    internal unsafe static void DestructImpLineArcItem(ImpLineArcItem* self)
    {
    }

    internal unsafe static ImpLineArcItemList* ConstructImpLineArcItemList(ImpLineArcItemList* self)
    {
        self->m_impLineArcItemList = default;
        return self;
    }

    internal unsafe static int ImpLineArcItemListSize(int self) => VectorSize(self);

    internal unsafe static void DestructImpLineArcItemList(ImpLineArcItemList* self) => VectorClear((int)self);

    /// <summary>
    /// OLE colour, 0x00BBGGRR.
    /// </summary>
    internal unsafe static int ImpPolyDataGetColor(int self)
    {
        return ((ImpPolyData*)self)->m_iColor;
    }

    internal unsafe static void DestructImpPolyData(ImpPolyData* self)
    {
    }

    internal unsafe static ImpPolyDataList* ConstructImpPolyDataList(ImpPolyDataList* self)
    {
        self->m_impPolyDataList = default;
        return self;
    }

    internal unsafe static int ImpPolyDataListSize(int self) => VectorSize(self);

    internal unsafe static void DestructImpPolyDataList(ImpPolyDataList* self) => VectorClear((int)self);
}
