/*
 * Declares the nesting records and their list structs at fixed byte offsets, with Module1 helpers
 * that read or write one field through the record's address passed as an int. Each record type
 * kept behind a shared holder has a Dispose/Delete pair. Dispose receives the count block, reads
 * the object address from the word at byte 12 and hands it to Delete, which frees the record's
 * exact size. List structs wrap a std.aag whose _Myfirst, _Mylast and _Myend are byte addresses of
 * 8-byte holder slots.
 */
using System.Runtime.InteropServices;
using NestProfessor;

namespace NestBridge
{
    public enum PART_ROT_STYLE_EX
    {
    }
}

namespace NestProfessor
{
    public enum PART_ROT_STYLE
    {
    }

    [StructLayout(LayoutKind.Explicit, Size = 4)]
    public struct NestPriority
    {
        /// <summary>
        /// One int at byte 0 fills the whole 4-byte record.
        /// </summary>
        [FieldOffset(0)] public int m_iVal;
    }

    [StructLayout(LayoutKind.Explicit, Size = 28)]
    public struct ReturnInfo
    {
        /// <summary>
        /// The flag is a bool at byte 4, marshalled as one byte (U1) by the accessors below.
        /// </summary>
        [FieldOffset(4)] public bool m_bSuccess;
    }

    [StructLayout(LayoutKind.Explicit, Size = 36)]
    public struct ReturnInfo_of_BuildRemnantMat
    {
        [FieldOffset(4)] public bool m_bSuccess;
    }

    [StructLayout(LayoutKind.Explicit, Size = 20)]
    public struct ReturnInfo_of_CheckClosedBoundary
    {
        [FieldOffset(4)] public bool m_bSuccess;
    }

    /// <summary>
    /// Data object with no fields of its own.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 16)]
    public struct Part
    {
        [FieldOffset(8)] public long m_iID;
    }

    /// <summary>
    /// Vector of Part holders.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 12)]
    public struct PartList
    {
        [FieldOffset(0)] public std.aag m_partList;
    }

    /// <summary>
    /// Data object: one part placed once, or as a grid of rows × columns.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 48)]
    public struct PartPmt
    {
        [FieldOffset(8)] public long m_iID;
        /// <summary>
        /// Holder of the placed part, taking the 8 bytes from 16 to 23. DeletePartPmt releases it
        /// before freeing the placement.
        /// </summary>
        [FieldOffset(16)] public boost.qm m_pPart;
        /// <summary>
        /// Row and column counts sit at bytes 24 and 28 and the spacings as doubles at 32 and 40,
        /// so the record ends at byte 48.
        /// </summary>
        [FieldOffset(24)] public int m_iRowCount;
        [FieldOffset(28)] public int m_iColumnCount;
        [FieldOffset(32)] public double m_dSpacingX;
        [FieldOffset(40)] public double m_dSpacingY;
    }

    /// <summary>
    /// Vector of PartPmt holders.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 12)]
    public struct PartPmtList
    {
        [FieldOffset(0)] public std.aag m_partPmtList;
    }

    /// <summary>
    /// Vector of PartTopItem holders.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 12)]
    public struct PartTopItemList
    {
        [FieldOffset(0)] public std.aag m_partTopItemList;
    }

    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public struct NestPart
    {
        [FieldOffset(8)] public long m_iID;
        /// <summary>
        /// Nest count at byte 16 and rotation style at byte 20, each 4 bytes, complete the 24-byte
        /// record after the ID at byte 8.
        /// </summary>
        [FieldOffset(16)] public int m_iNestCount;
        [FieldOffset(20)] public PART_ROT_STYLE m_iRotStyle;
    }

    /// <summary>
    /// Vector of NestPart holders.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 12)]
    public struct NestPartList
    {
        [FieldOffset(0)] public std.aag m_nestPartList;
    }
}

internal partial class Module1
{
    internal unsafe static NestPriority* ConstructNestPriority(NestPriority* self)
    {
        // A new priority starts at 1, the value of MinPriority.
        self->m_iVal = 1;
        return self;
    }

    internal unsafe static NestPriority* ConstructNestPriority(NestPriority* self, int iVal)
    {
        self->m_iVal = iVal;
        return self;
    }

    internal unsafe static int NestPriorityGetVal(int self)
    {
        return ((NestPriority*)self)->m_iVal;
    }

    internal unsafe static int NestPriorityGetVal(NestPriority* self)
    {
        return self->m_iVal;
    }

    internal unsafe static void NestPrioritySetVal(int self, int iVal)
    {
        ((NestPriority*)self)->m_iVal = iVal;
    }

    /// <summary>
    /// Entry point stored with a NestPriority holder: the word at byte 12 of the count block holds
    /// the priority's address.
    /// </summary>
    internal unsafe static void DisposeNestPriority(boost.detail.sp_counted_base* a)
    {
        DeleteNestPriority((NestPriority*)(*(int*)((int)a + 12)));
    }

    internal unsafe static void DeleteNestPriority(NestPriority* x)
    {
        if (x != null)
        {
            // A null pointer is ignored; the 4 bytes freed match NestPriority's size.
            delete(x, 4u);
        }
    }

    /// <summary>
    /// A new return info reports success until told otherwise.
    /// </summary>
    internal unsafe static ReturnInfo* ConstructReturnInfo(ReturnInfo* self)
    {
        *self = default;
        // default clears all 28 bytes first, so the success flag is the only field set.
        self->m_bSuccess = true;
        return self;
    }

    /// <summary>
    /// Copies all 28 bytes of other, flag included.
    /// </summary>
    internal unsafe static ReturnInfo* ConstructReturnInfo(ReturnInfo* self, ReturnInfo* other)
    {
        *self = *other;
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ReturnInfoIsSuccess(int self)
    {
        return ((ReturnInfo*)self)->m_bSuccess;
    }

    /// <summary>
    /// This overload shares the getter's name but stores the flag.
    /// </summary>
    internal unsafe static void ReturnInfoIsSuccess(int self, [MarshalAs(UnmanagedType.U1)] bool bSuccess)
    {
        ((ReturnInfo*)self)->m_bSuccess = bSuccess;
    }

    internal unsafe static void DestructReturnInfo(ReturnInfo* self)
    {
    }

    /// <summary>
    /// The part's address is the word at byte 12 of the count block.
    /// </summary>
    internal unsafe static void DisposePart(boost.detail.sp_counted_base* a)
    {
        DeletePart((Part*)(*(int*)((int)a + 12)));
    }

    internal unsafe static void DeletePart(Part* x)
    {
        if (x != null)
        {
            delete(x, 16u);
        }
    }

    /// <summary>
    /// default zeros the vector's three pointers, leaving an empty list with no storage.
    /// </summary>
    internal unsafe static PartList* ConstructPartList(PartList* self)
    {
        *self = default;
        return self;
    }

    internal unsafe static int PartListSize(int self)
    {
        return VectorSize(self);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool PartListPartExist(int self, long iPartID)
    {
        // FindByID gives the element's index or −1, so any index, 0 included, means found.
        return FindByID(self, iPartID) != -1;
    }

    internal unsafe static void DisposePartList(boost.detail.sp_counted_base* a)
    {
        DeletePartList((PartList*)(*(int*)((int)a + 12)));
    }

    internal unsafe static void DeletePartList(PartList* x)
    {
        if (x != null)
        {
            // The elements are released before the 12-byte list struct is freed, because freeing
            // the struct first would lose the vector's pointers.
            VectorClear((int)x);
            delete(x, 12u);
        }
    }

    internal unsafe static int PartPmtGetRowCount(int self)
    {
        return ((PartPmt*)self)->m_iRowCount;
    }

    internal unsafe static void PartPmtSetRowCount(int self, int iCount)
    {
        ((PartPmt*)self)->m_iRowCount = iCount;
    }

    internal unsafe static int PartPmtGetColCount(int self)
    {
        return ((PartPmt*)self)->m_iColumnCount;
    }

    internal unsafe static void PartPmtSetColCount(int self, int iCount)
    {
        ((PartPmt*)self)->m_iColumnCount = iCount;
    }

    internal unsafe static double PartPmtGetSpacingX(int self)
    {
        return ((PartPmt*)self)->m_dSpacingX;
    }

    internal unsafe static void PartPmtSetSpacingX(int self, double dSpacing)
    {
        ((PartPmt*)self)->m_dSpacingX = dSpacing;
    }

    internal unsafe static double PartPmtGetSpacingY(int self)
    {
        return ((PartPmt*)self)->m_dSpacingY;
    }

    internal unsafe static void PartPmtSetSpacingY(int self, double dSpacing)
    {
        ((PartPmt*)self)->m_dSpacingY = dSpacing;
    }

    /// <summary>
    /// A grid has more than one row or more than one column.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool PartPmtIsGrid(int self)
    {
        // Examples: 1×1 and 0×0 are single placements, while 1×3 or 2×1 is a grid.
        return ((PartPmt*)self)->m_iRowCount > 1 || ((PartPmt*)self)->m_iColumnCount > 1;
    }

    internal unsafe static void DisposePartPmt(boost.detail.sp_counted_base* a)
    {
        // The placement's address is the word at byte 12 of the count block.
        DeletePartPmt((PartPmt*)(*(int*)((int)a + 12)));
    }

    /// <summary>
    /// Releases the placement's part holder, then frees the 48 bytes.
    /// </summary>
    internal unsafe static void DeletePartPmt(PartPmt* x)
    {
        if (x != null)
        {
            // Must come before delete, because once the 48 bytes are freed the holder at byte 16
            // can no longer be read.
            ReleasePartHolder(&x->m_pPart);
            delete(x, 48u);
        }
    }

    internal unsafe static PartPmtList* ConstructPartPmtList(PartPmtList* self)
    {
        *self = default;
        return self;
    }

    internal unsafe static uint PartPmtListSize(int self)
    {
        return VectorSize((std.aag*)self);
    }

    /// <summary>
    /// Releases every placement and keeps the storage.
    /// </summary>
    internal unsafe static void PartPmtListClear(int self)
    {
        std.aag* v = (std.aag*)self;
        // Releases each holder from _Myfirst up to, but not including, _Mylast; the next line then
        // marks the vector empty without touching _Myend.
        DestroyPartPmtHolders((boost.qn*)v->_Myfirst, (boost.qn*)v->_Mylast, null);
        v->_Mylast = v->_Myfirst;
    }

    /// <summary>
    /// Turns the placement with the ID to the end of the vector and releases it there; an unknown
    /// ID changes nothing.
    /// </summary>
    internal unsafe static void PartPmtListDeletePartPmtByID(int self, long iPartPmtID)
    {
        // An unknown ID gives −1, which skips every change below.
        int i = FindByID(self, iPartPmtID);
        if (i != -1)
        {
            std.aag* v = (std.aag*)self;
            // Slots are 8 bytes, so index i starts i * 8 bytes past _Myfirst; index 1, for
            // example, starts at byte 8.
            boost.qn* ptr = (boost.qn*)(v->_Myfirst + i * 8);
            // Example: with holders A B C D and B found, rotating the range from B to the end by
            // one slot gives A C D B, and the others keep their order.
            RotatePartPmtHolders(ptr, (boost.qn*)((int)ptr + 8), (boost.qn*)v->_Mylast);
            // Only the last slot, which now holds the found placement, is released.
            DestroyPartPmtHolders((boost.qn*)(v->_Mylast - 8), (boost.qn*)v->_Mylast, null);
            // _Mylast is a byte address, so stepping back one holder means subtracting 8.
            v->_Mylast -= 8;
        }
    }

    internal unsafe static void DestructPartPmtList(PartPmtList* self)
    {
        std.aag* v = (std.aag*)self;
        // Every live holder is released before the block it sits in is handed back.
        DestroyPartPmtHolders((boost.qn*)v->_Myfirst, (boost.qn*)v->_Mylast, null);
        // Capacity in slots is the byte span up to _Myend shifted right by 3, so a 64-byte block
        // gives 8 slots.
        DeallocatePartPmtHolders(null, (boost.qn*)v->_Myfirst, (uint)(v->_Myend - v->_Myfirst) >> 3);
        *v = default;
    }

    internal unsafe static PartTopItemList* ConstructPartTopItemList(PartTopItemList* self)
    {
        *self = default;
        return self;
    }

    internal unsafe static uint PartTopItemListSize(int self)
    {
        return VectorSize((std.aag*)self);
    }

    internal unsafe static void PartTopItemListClear(int self)
    {
        // Unlike PartPmtListClear, this goes through the shared VectorClear on the list address.
        VectorClear(self);
    }

    internal unsafe static void DestructPartTopItemList(PartTopItemList* self)
    {
        VectorClear((int)self);
    }

    internal unsafe static void NestPartSetNestCount(int self, int iNestCount)
    {
        ((NestPart*)self)->m_iNestCount = iNestCount;
    }

    internal unsafe static int NestPartGetNestCount(int self)
    {
        return ((NestPart*)self)->m_iNestCount;
    }

    internal unsafe static void NestPartSetRotStyle(int self, PART_ROT_STYLE iRotStyle)
    {
        ((NestPart*)self)->m_iRotStyle = iRotStyle;
    }

    internal unsafe static PART_ROT_STYLE NestPartGetRotStyle(int self)
    {
        return ((NestPart*)self)->m_iRotStyle;
    }

    internal unsafe static void DisposeNestPart(boost.detail.sp_counted_base* a)
    {
        DeleteNestPart((NestPart*)(*(int*)((int)a + 12)));
    }

    internal unsafe static void DeleteNestPart(NestPart* x)
    {
        if (x != null)
        {
            // Frees the 24 bytes of a NestPart and skips a null pointer.
            delete(x, 24u);
        }
    }

    internal unsafe static NestPartList* ConstructNestPartList(NestPartList* self)
    {
        *self = default;
        return self;
    }

    internal unsafe static uint NestPartListSize(int self)
    {
        return VectorSize((std.aag*)self);
    }

    /// <summary>
    /// Removes the nest part with the ID; an unknown ID changes nothing.
    /// </summary>
    internal unsafe static void NestPartListDelNestPartByID(int self, long iID)
    {
        int i = FindByID(self, iID);
        if (i != -1)
        {
            // Removal goes through VectorErase by index, unlike PartPmtListDeletePartPmtByID,
            // which rotates the holder to the end and destroys it there itself.
            VectorErase(self, i);
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool NestPartListNestPartExist(int self, long iPartID)
    {
        return FindByID(self, iPartID) != -1;
    }

    internal unsafe static void DisposeNestPartList(boost.detail.sp_counted_base* a)
    {
        DeleteNestPartList((NestPartList*)(*(int*)((int)a + 12)));
    }

    internal unsafe static void DeleteNestPartList(NestPartList* x)
    {
        if (x != null)
        {
            // Frees the elements first and then the 12-byte list struct, in the same order as
            // DeletePartList.
            VectorClear((int)x);
            delete(x, 12u);
        }
    }
}
