using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Swaps two shared handles laid out as an object pointer at offset 0 and a control block
    /// pointer at offset 4; both halves must move together, or a handle would point at one object
    /// while counting references for another.
    /// </summary>
    internal unsafe static void SwapGlViewPortHolders(boost.le* self, boost.le* other)
    {
        // Traced: with self holding (A, cbA) and other holding (B, cbB), the first three
        // statements give self B and other A, and the next three give self cbB and other cbA. Each
        // control block is still held by the same number of handles, so no count is adjusted.
        boost.detail.sp_counted_base* counter;
        // The temporary keeps self's object pointer before it is overwritten; without it the first
        // assignment would lose A, and both handles would end up holding B.
        NestProfessor.GlViewPort* pointer = *(NestProfessor.GlViewPort**)self;
        *(NestProfessor.GlViewPort**)self = *(NestProfessor.GlViewPort**)other;
        *(NestProfessor.GlViewPort**)other = pointer;
        // The control block is swapped through the 4-byte offset, so this layout holds only while
        // pointers are 4 bytes wide; on a 64-bit layout the second field starts at offset 8.
        counter = *(boost.detail.sp_counted_base**)((byte*)other + 4);
        *(boost.detail.sp_counted_base**)((byte*)other + 4) = *(boost.detail.sp_counted_base**)((byte*)self + 4);
        *(boost.detail.sp_counted_base**)((byte*)self + 4) = counter;
    }

    /// <summary>
    /// Hands back the pointer it receives and writes nothing through it.
    /// </summary>
    internal unsafe static std.ep* bfg(std.ep* self)
    {
        return self;
    }

    /// <summary>
    /// Swaps only the raw pointers; no control block is involved, so no count changes.
    /// </summary>
    internal unsafe static void SwapGlViewPortPointers(NestProfessor.GlViewPort** _Left, NestProfessor.GlViewPort** _Right)
    {
        // Three-step exchange through x. When both arguments are the same address, the slot ends
        // up with its original value.
        NestProfessor.GlViewPort* x;
        x = *_Left;
        *_Left = *_Right;
        *_Right = x;
    }

    /// <summary>
    /// Returns the very slot it is given; the pointer stored there stays where it is and is not set
    /// to null.
    /// </summary>
    internal unsafe static NestProfessor.GlViewPort** MoveGlViewPortPointer(NestProfessor.GlViewPort** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Returns self as passed; neither self nor pointee is read or written.
    /// </summary>
    internal unsafe static boost.detail.sp_any_pointer* ConstructAnyPointer(boost.detail.sp_any_pointer* self, boost.le* pointee)
    {
        return self;
    }

    internal unsafe static boost.detail.sp_any_pointer* ConstructAnyPointer(boost.detail.sp_any_pointer* self, NestProfessor.GlViewPort* pointee)
    {
        return self;
    }

    /// <summary>
    /// Always returns null, whatever the control block holds.
    /// </summary>
    internal unsafe static void* GetGlViewPortUntypedDeleter(boost.detail.lf* self)
    {
        return null;
    }

    /// <summary>
    /// Always returns null for any requested type.
    /// </summary>
    internal unsafe static void* GetGlViewPortDeleter(boost.detail.lf* self, type_info* typeInfo)
    {
        return null;
    }

    /// <summary>
    /// Like GetGlViewPortDeleter, this answers null for every typeInfo, and self is never read.
    /// </summary>
    internal unsafe static void* GetGlViewPortLocalDeleter(boost.detail.lf* self, type_info* typeInfo)
    {
        return null;
    }

    /// <summary>
    /// Disposes of the owned GlViewPort through the object pointer the control block keeps at
    /// offset 12.
    /// </summary>
    internal unsafe static void DisposeGlViewPort(boost.detail.lf* self)
    {
        // The word at offset 12 of the control block is taken as the owned GlViewPort. A zero
        // there reaches DeleteGlViewPort, which skips it, so disposing a block that holds no
        // object destroys nothing.
        DeleteGlViewPort((NestProfessor.GlViewPort*)*(int*)((byte*)self + 12));
    }

    /// <summary>
    /// Destroys a GlViewPort with DestructGlViewPort and frees its 88 bytes; a null pointer is
    /// ignored, so releasing an empty slot is harmless.
    /// </summary>
    internal unsafe static void DeleteGlViewPort(NestProfessor.GlViewPort* x)
    {
        if (x != null)
        {
            // Destruction comes first, while the object's memory still belongs to it; freeing
            // first would hand DestructGlViewPort storage that has already been released.
            DestructGlViewPort(x);
            // The 88 passed here must stay in step with the size used by DestroyGlViewPort and
            // with the native object's size.
            delete(x, 88u);
        }
    }

    /// <summary>
    /// Runs DestructGlViewPort unconditionally, then frees the 88-byte block only when bit 0 of
    /// flags is set; the pointer is returned in both cases, though after freeing it must not be
    /// used.
    /// </summary>
    internal unsafe static void* DestroyGlViewPort(NestProfessor.GlViewPort* self, uint flags)
    {
        DestructGlViewPort(self);
        // Traced: flags 1 and 3 have bit 0 set and free the block, while flags 0 and 2 leave the
        // memory to the caller, so destruction and freeing can be done as separate steps.
        if ((flags & 1) != 0)
        {
            delete(self, 88u);
        }

        return self;
    }

    /// <summary>
    /// Releases the handle's reference: the control block word at offset 4 is passed to
    /// ReleaseCountBlock only when it is nonzero, so an empty handle releases nothing.
    /// </summary>
    internal unsafe static void ReleaseImpPolyDataListHolder(boost.lo* self)
    {
        uint num;
        // The word is read as an unsigned number rather than as a typed pointer; only its zero
        // test matters here, and ReleaseCountBlock receives it unchanged.
        num = *(uint*)((byte*)self + 4);
        // A zero control block means the handle never owned anything; skipping ReleaseCountBlock
        // here keeps empty handles from being released.
        if (num != 0L)
        {
            ReleaseCountBlock(num);
        }
    }

    /// <summary>
    /// Same release as ReleaseImpPolyDataListHolder, for an ImpLineArcItem handle. The object
    /// pointer at offset 0 is never read, and neither field is cleared afterwards, so a second call
    /// on the same handle would pass the same control block to ReleaseCountBlock again.
    /// </summary>
    internal unsafe static void ReleaseImpLineArcItemHolder(boost.lp* self)
    {
        uint num;
        num = *(uint*)((byte*)self + 4);
        if (num != 0L)
        {
            ReleaseCountBlock(num);
        }
    }

    /// <summary>
    /// For ImpLineArcItemList handles. A handle zeroed by InitImpLineArcItemListHolder fails the
    /// nonzero test and releases nothing.
    /// </summary>
    internal unsafe static void ReleaseImpLineArcItemListHolder(boost.lq* self)
    {
        uint num;
        num = *(uint*)((byte*)self + 4);
        if (num != 0L)
        {
            ReleaseCountBlock(num);
        }
    }

    /// <summary>
    /// The release half of DestroyImpDataHolder without the optional free, for ImpData handles
    /// whose own storage stays with whoever owns it.
    /// </summary>
    internal unsafe static void ReleaseImpDataHolder(boost.lr* self)
    {
        uint num;
        num = *(uint*)((byte*)self + 4);
        if (num != 0L)
        {
            ReleaseCountBlock(num);
        }
    }

    /// <summary>
    /// Releases the held reference, then frees the 8-byte handle itself only when bit 0 of flags is
    /// set; with the bit clear, only the release happens and the storage stays with the caller.
    /// </summary>
    internal unsafe static void* DestroyImpDataHolder(boost.lr* self, uint flags)
    {
        uint num;
        // The release comes before the free, so offset 4 is read while the handle's storage still
        // exists; in the reverse order that word would be read from freed memory.
        num = *(uint*)((byte*)self + 4);
        if (num != 0L)
        {
            ReleaseCountBlock(num);
        }

        // Bit 0 selects freeing the handle's own storage; the size 8 matches the two 4-byte
        // fields.
        if ((flags & 1) != 0)
        {
            delete(self, 8u);
        }

        return self;
    }

    /// <summary>
    /// Returns the raw ImpData pointer without touching the count; it stays valid only while some
    /// handle still holds a reference.
    /// </summary>
    internal unsafe static NestProfessor.ImpData* GetImpData(boost.lr* self)
    {
        // There is no empty check: a zeroed handle gives null here, so callers test the result
        // before using it.
        return *(NestProfessor.ImpData**)self;
    }

    /// <summary>
    /// Resets the handle to empty by zeroing both fields; it does not release the old reference, so
    /// call it only on storage that holds no live reference, or that reference is never released.
    /// </summary>
    internal unsafe static boost.lr* InitImpDataHolder(boost.lr* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    /// <summary>
    /// A handle counts as empty when its object pointer is zero; the control block is not checked.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsImpLineArcItemListHolderEmpty(boost.lq* self)
    {
        return *(int*)self == 0;
    }

    /// <summary>
    /// Tests only the object pointer, as IsImpLineArcItemListHolderEmpty does. A handle just zeroed
    /// by InitImpPolyDataListHolder reports true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsImpPolyDataListHolderEmpty(boost.lo* self)
    {
        return *(int*)self == 0;
    }

    /// <summary>
    /// Same two-field swap for ImpData handles; no reference count changes because ownership is
    /// exchanged rather than copied.
    /// </summary>
    internal unsafe static void SwapImpDataHolders(boost.lr* self, boost.lr* other)
    {
        // There is one temporary per field: _Left carries self's object pointer and _Right carries
        // other's control block, and each is written back into the opposite handle.
        NestProfessor.ImpData* _Left;
        boost.detail.sp_counted_base* _Right;
        _Left = *(NestProfessor.ImpData**)self;
        *(NestProfessor.ImpData**)self = *(NestProfessor.ImpData**)other;
        *(NestProfessor.ImpData**)other = _Left;
        _Right = *(boost.detail.sp_counted_base**)((byte*)other + 4);
        *(boost.detail.sp_counted_base**)((byte*)other + 4) = *(boost.detail.sp_counted_base**)((byte*)self + 4);
        *(boost.detail.sp_counted_base**)((byte*)self + 4) = _Right;
    }

    /// <summary>
    /// Traced: with *_Left = P and *_Right = Q, afterwards *_Left = Q and *_Right = P. No control
    /// block exists at this level, so nothing is counted.
    /// </summary>
    internal unsafe static void SwapImpDataPointers(NestProfessor.ImpData** _Left, NestProfessor.ImpData** _Right)
    {
        NestProfessor.ImpData* x;
        x = *_Left;
        *_Left = *_Right;
        *_Right = x;
    }

    /// <summary>
    /// Returns _Arg itself; the ImpData pointer it addresses is left in place, not cleared.
    /// </summary>
    internal unsafe static NestProfessor.ImpData** MoveImpDataPointer(NestProfessor.ImpData** _Arg)
    {
        return _Arg;
    }

    internal unsafe static boost.detail.sp_any_pointer* ConstructAnyPointer(boost.detail.sp_any_pointer* self, boost.lr* pointee)
    {
        return self;
    }

    internal unsafe static boost.detail.sp_any_pointer* ConstructAnyPointer(boost.detail.sp_any_pointer* self, NestProfessor.ImpData* pointee)
    {
        return self;
    }

    /// <summary>
    /// Deleter queries on ImpData control blocks answer null, as those for GlViewPort do, and the
    /// block is not read.
    /// </summary>
    internal unsafe static void* GetImpDataUntypedDeleter(boost.detail.ls* self)
    {
        return null;
    }

    internal unsafe static void* GetImpDataDeleter(boost.detail.ls* self, type_info* typeInfo)
    {
        return null;
    }

    internal unsafe static void* GetImpDataLocalDeleter(boost.detail.ls* self, type_info* typeInfo)
    {
        return null;
    }

    /// <summary>
    /// Reads the ImpData pointer kept at offset 12 of the control block and passes it to
    /// DeleteImpData. The control block itself is not freed here.
    /// </summary>
    internal unsafe static void DisposeImpData(boost.detail.ls* self)
    {
        DeleteImpData((NestProfessor.ImpData*)*(int*)((byte*)self + 12));
    }

    /// <summary>
    /// Destroys an ImpData with DestructImpData and frees 48 bytes; a null pointer is skipped.
    /// </summary>
    internal unsafe static void DeleteImpData(NestProfessor.ImpData* x)
    {
        if (x != null)
        {
            // DestructImpData runs on the live object before delete returns its 48 bytes, the same
            // size DestroyImpData frees when bit 0 is set.
            DestructImpData(x);
            delete(x, 48u);
        }
    }

    /// <summary>
    /// DestructImpData always runs; the 48-byte block is freed only when bit 0 of flags is set.
    /// </summary>
    internal unsafe static void* DestroyImpData(NestProfessor.ImpData* self, uint flags)
    {
        DestructImpData(self);
        if ((flags & 1) != 0)
        {
            delete(self, 48u);
        }

        return self;
    }

    /// <summary>
    /// Releases an ImpDataList handle's reference when offset 4 is nonzero. Both words keep their
    /// values afterwards, so InitImpDataListHolder is the step that makes the storage read as empty
    /// again.
    /// </summary>
    internal unsafe static void ReleaseImpDataListHolder(boost.ma* self)
    {
        uint num;
        num = *(uint*)((byte*)self + 4);
        if (num != 0L)
        {
            ReleaseCountBlock(num);
        }
    }

    /// <summary>
    /// Traced: flags 0 releases only; flags 1 releases and frees the 8-byte handle. An empty handle
    /// with flags 1 still has its storage freed, because the free does not depend on the zero test.
    /// </summary>
    internal unsafe static void* DestroyImpDataListHolder(boost.ma* self, uint flags)
    {
        uint num;
        num = *(uint*)((byte*)self + 4);
        if (num != 0L)
        {
            ReleaseCountBlock(num);
        }

        if ((flags & 1) != 0)
        {
            delete(self, 8u);
        }

        return self;
    }

    /// <summary>
    /// Object pointer at offset 0, with no change to the count. The list stays alive only while
    /// some handle still references it.
    /// </summary>
    internal unsafe static NestProfessor.ImpDataList* GetImpDataList(boost.ma* self)
    {
        return *(NestProfessor.ImpDataList**)self;
    }

    /// <summary>
    /// Both words are overwritten without the old control block being read, so a live reference
    /// held in this storage would never reach ReleaseCountBlock.
    /// </summary>
    internal unsafe static boost.ma* InitImpDataListHolder(boost.ma* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    /// <summary>
    /// Same two-field swap for ImpDataList handles; the object pointer and the control block at
    /// offset 4 are exchanged as a pair.
    /// </summary>
    internal unsafe static void SwapImpDataListHolders(boost.ma* self, boost.ma* other)
    {
        // The pointers are exchanged first and the control blocks second, each through its own
        // temporary, so the order of the two halves does not affect the result.
        NestProfessor.ImpDataList* _Left;
        boost.detail.sp_counted_base* _Right;
        _Left = *(NestProfessor.ImpDataList**)self;
        *(NestProfessor.ImpDataList**)self = *(NestProfessor.ImpDataList**)other;
        *(NestProfessor.ImpDataList**)other = _Left;
        _Right = *(boost.detail.sp_counted_base**)((byte*)other + 4);
        *(boost.detail.sp_counted_base**)((byte*)other + 4) = *(boost.detail.sp_counted_base**)((byte*)self + 4);
        *(boost.detail.sp_counted_base**)((byte*)self + 4) = _Right;
    }

    internal unsafe static void SwapImpDataListPointers(NestProfessor.ImpDataList** _Left, NestProfessor.ImpDataList** _Right)
    {
        NestProfessor.ImpDataList* x;
        x = *_Left;
        *_Left = *_Right;
        *_Right = x;
    }

    internal unsafe static NestProfessor.ImpDataList** MoveImpDataListPointer(NestProfessor.ImpDataList** _Arg)
    {
        return _Arg;
    }

    internal unsafe static boost.detail.sp_any_pointer* ConstructAnyPointer(boost.detail.sp_any_pointer* self, boost.ma* pointee)
    {
        return self;
    }

    internal unsafe static boost.detail.sp_any_pointer* ConstructAnyPointer(boost.detail.sp_any_pointer* self, NestProfessor.ImpDataList* pointee)
    {
        return self;
    }

    internal unsafe static void* GetImpDataListUntypedDeleter(boost.detail.mj* self)
    {
        return null;
    }

    internal unsafe static void* GetImpDataListDeleter(boost.detail.mj* self, type_info* typeInfo)
    {
        return null;
    }

    internal unsafe static void* GetImpDataListLocalDeleter(boost.detail.mj* self, type_info* typeInfo)
    {
        return null;
    }

    /// <summary>
    /// Offset 12 of the control block holds the ImpDataList. DeleteImpDataList destructs it and
    /// frees 12 bytes, skipping a zero pointer.
    /// </summary>
    internal unsafe static void DisposeImpDataList(boost.detail.mj* self)
    {
        DeleteImpDataList((NestProfessor.ImpDataList*)*(int*)((byte*)self + 12));
    }

    /// <summary>
    /// Destroys an ImpDataList with DestructImpDataList and frees 12 bytes; null is skipped.
    /// </summary>
    internal unsafe static void DeleteImpDataList(NestProfessor.ImpDataList* x)
    {
        if (x != null)
        {
            DestructImpDataList(x);
            delete(x, 12u);
        }
    }

    /// <summary>
    /// Destruction runs for every flags value; traced: flags 0 leaves the 12 bytes to the caller,
    /// and flags 1 frees them.
    /// </summary>
    internal unsafe static void* DestroyImpDataList(NestProfessor.ImpDataList* self, uint flags)
    {
        DestructImpDataList(self);
        if ((flags & 1) != 0)
        {
            delete(self, 12u);
        }

        return self;
    }

    /// <summary>
    /// Releases an ImpLineArcItem handle's reference, if it has one, using the same offset-4 test
    /// as ReleaseImpLineArcItemHolder, then frees the handle when bit 0 of flags is set.
    /// </summary>
    internal unsafe static void* DestroyImpLineArcItemHolder(boost.lp* self, uint flags)
    {
        uint num;
        num = *(uint*)((byte*)self + 4);
        if (num != 0L)
        {
            ReleaseCountBlock(num);
        }

        if ((flags & 1) != 0)
        {
            delete(self, 8u);
        }

        return self;
    }

    /// <summary>
    /// Raw object pointer from offset 0, with no count change; null for a zeroed handle.
    /// </summary>
    internal unsafe static NestProfessor.ImpLineArcItem* GetImpLineArcItem(boost.lp* self)
    {
        return *(NestProfessor.ImpLineArcItem**)self;
    }

    /// <summary>
    /// After this call, the release helpers' offset-4 test sees the handle as empty, so destroying
    /// it releases nothing.
    /// </summary>
    internal unsafe static boost.lp* InitImpLineArcItemHolder(boost.lp* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    /// <summary>
    /// Same two-field swap for ImpLineArcItem handles.
    /// </summary>
    internal unsafe static void SwapImpLineArcItemHolders(boost.lp* self, boost.lp* other)
    {
        NestProfessor.ImpLineArcItem* _Left;
        boost.detail.sp_counted_base* _Right;
        _Left = *(NestProfessor.ImpLineArcItem**)self;
        *(NestProfessor.ImpLineArcItem**)self = *(NestProfessor.ImpLineArcItem**)other;
        *(NestProfessor.ImpLineArcItem**)other = _Left;
        _Right = *(boost.detail.sp_counted_base**)((byte*)other + 4);
        *(boost.detail.sp_counted_base**)((byte*)other + 4) = *(boost.detail.sp_counted_base**)((byte*)self + 4);
        *(boost.detail.sp_counted_base**)((byte*)self + 4) = _Right;
    }

    internal unsafe static void SwapImpLineArcItemPointers(NestProfessor.ImpLineArcItem** _Left, NestProfessor.ImpLineArcItem** _Right)
    {
        NestProfessor.ImpLineArcItem* x;
        x = *_Left;
        *_Left = *_Right;
        *_Right = x;
    }

    internal unsafe static NestProfessor.ImpLineArcItem** MoveImpLineArcItemPointer(NestProfessor.ImpLineArcItem** _Arg)
    {
        return _Arg;
    }

    internal unsafe static boost.detail.sp_any_pointer* ConstructAnyPointer(boost.detail.sp_any_pointer* self, boost.lp* pointee)
    {
        return self;
    }

    internal unsafe static boost.detail.sp_any_pointer* ConstructAnyPointer(boost.detail.sp_any_pointer* self, NestProfessor.ImpLineArcItem* pointee)
    {
        return self;
    }

    internal unsafe static void* GetImpLineArcItemUntypedDeleter(boost.detail.ms* self)
    {
        return null;
    }

    internal unsafe static void* GetImpLineArcItemDeleter(boost.detail.ms* self, type_info* typeInfo)
    {
        return null;
    }

    internal unsafe static void* GetImpLineArcItemLocalDeleter(boost.detail.ms* self, type_info* typeInfo)
    {
        return null;
    }

    /// <summary>
    /// Deletes the ImpLineArcItem whose pointer sits at offset 12 of the control block;
    /// DeleteImpLineArcItem then frees 36 bytes.
    /// </summary>
    internal unsafe static void DisposeImpLineArcItem(boost.detail.ms* self)
    {
        DeleteImpLineArcItem((NestProfessor.ImpLineArcItem*)*(int*)((byte*)self + 12));
    }

    /// <summary>
    /// Destroys an ImpLineArcItem with DestructImpLineArcItem and frees 36 bytes; null is skipped.
    /// </summary>
    internal unsafe static void DeleteImpLineArcItem(NestProfessor.ImpLineArcItem* x)
    {
        if (x != null)
        {
            DestructImpLineArcItem(x);
            delete(x, 36u);
        }
    }

    /// <summary>
    /// Destruction does not depend on flags, so each object is to go through this once. Bit 0
    /// decides only whether its 36 bytes are freed as well.
    /// </summary>
    internal unsafe static void* DestroyImpLineArcItem(NestProfessor.ImpLineArcItem* self, uint flags)
    {
        DestructImpLineArcItem(self);
        if ((flags & 1) != 0)
        {
            delete(self, 36u);
        }

        return self;
    }

    /// <summary>
    /// The same release-then-free as the other holder destroyers, for ImpLineArcItemList handles.
    /// </summary>
    internal unsafe static void* DestroyImpLineArcItemListHolder(boost.lq* self, uint flags)
    {
        uint num;
        num = *(uint*)((byte*)self + 4);
        if (num != 0L)
        {
            ReleaseCountBlock(num);
        }

        if ((flags & 1) != 0)
        {
            delete(self, 8u);
        }

        return self;
    }

    internal unsafe static NestProfessor.ImpLineArcItemList* GetImpLineArcItemList(boost.lq* self)
    {
        return *(NestProfessor.ImpLineArcItemList**)self;
    }

    /// <summary>
    /// After this call the object word is zero, so IsImpLineArcItemListHolderEmpty returns true for
    /// the handle.
    /// </summary>
    internal unsafe static boost.lq* InitImpLineArcItemListHolder(boost.lq* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    /// <summary>
    /// Same two-field swap for ImpLineArcItemList handles.
    /// </summary>
    internal unsafe static void SwapImpLineArcItemListHolders(boost.lq* self, boost.lq* other)
    {
        NestProfessor.ImpLineArcItemList* _Left;
        boost.detail.sp_counted_base* _Right;
        _Left = *(NestProfessor.ImpLineArcItemList**)self;
        *(NestProfessor.ImpLineArcItemList**)self = *(NestProfessor.ImpLineArcItemList**)other;
        *(NestProfessor.ImpLineArcItemList**)other = _Left;
        _Right = *(boost.detail.sp_counted_base**)((byte*)other + 4);
        *(boost.detail.sp_counted_base**)((byte*)other + 4) = *(boost.detail.sp_counted_base**)((byte*)self + 4);
        *(boost.detail.sp_counted_base**)((byte*)self + 4) = _Right;
    }

    internal unsafe static void SwapImpLineArcItemListPointers(NestProfessor.ImpLineArcItemList** _Left, NestProfessor.ImpLineArcItemList** _Right)
    {
        NestProfessor.ImpLineArcItemList* x;
        x = *_Left;
        *_Left = *_Right;
        *_Right = x;
    }

    internal unsafe static NestProfessor.ImpLineArcItemList** MoveImpLineArcItemListPointer(NestProfessor.ImpLineArcItemList** _Arg)
    {
        return _Arg;
    }

    internal unsafe static boost.detail.sp_any_pointer* ConstructAnyPointer(boost.detail.sp_any_pointer* self, boost.lq* pointee)
    {
        return self;
    }

    internal unsafe static boost.detail.sp_any_pointer* ConstructAnyPointer(boost.detail.sp_any_pointer* self, NestProfessor.ImpLineArcItemList* pointee)
    {
        return self;
    }

    internal unsafe static void* GetImpLineArcItemListUntypedDeleter(boost.detail.nj* self)
    {
        return null;
    }

    internal unsafe static void* GetImpLineArcItemListDeleter(boost.detail.nj* self, type_info* typeInfo)
    {
        return null;
    }

    internal unsafe static void* GetImpLineArcItemListLocalDeleter(boost.detail.nj* self, type_info* typeInfo)
    {
        return null;
    }

    /// <summary>
    /// Offset 12 of the control block gives the ImpLineArcItemList, which DeleteImpLineArcItemList
    /// destructs and frees.
    /// </summary>
    internal unsafe static void DisposeImpLineArcItemList(boost.detail.nj* self)
    {
        DeleteImpLineArcItemList((NestProfessor.ImpLineArcItemList*)*(int*)((byte*)self + 12));
    }

    /// <summary>
    /// Destroys an ImpLineArcItemList with DestructImpLineArcItemList and frees 12 bytes; null is
    /// skipped.
    /// </summary>
    internal unsafe static void DeleteImpLineArcItemList(NestProfessor.ImpLineArcItemList* x)
    {
        if (x != null)
        {
            DestructImpLineArcItemList(x);
            delete(x, 12u);
        }
    }

    /// <summary>
    /// Traced: flags 1 destructs and frees 12 bytes; flags 0 destructs and leaves the memory to the
    /// caller.
    /// </summary>
    internal unsafe static void* DestroyImpLineArcItemList(NestProfessor.ImpLineArcItemList* self, uint flags)
    {
        DestructImpLineArcItemList(self);
        if ((flags & 1) != 0)
        {
            delete(self, 12u);
        }

        return self;
    }

    /// <summary>
    /// Release of an ImpPolyData handle when offset 4 is nonzero, then, on bit 0, freeing of the
    /// handle itself.
    /// </summary>
    internal unsafe static void* DestroyImpPolyDataHolder(boost.lc* self, uint flags)
    {
        uint num;
        num = *(uint*)((byte*)self + 4);
        if (num != 0L)
        {
            ReleaseCountBlock(num);
        }

        if ((flags & 1) != 0)
        {
            delete(self, 8u);
        }

        return self;
    }

    /// <summary>
    /// Returns the ImpPolyData pointer held at offset 0; it is not checked for zero and the count
    /// is not changed.
    /// </summary>
    internal unsafe static NestProfessor.ImpPolyData* GetImpPolyData(boost.lc* self)
    {
        return *(NestProfessor.ImpPolyData**)self;
    }

    /// <summary>
    /// Zeroes an ImpPolyData handle in place. It is meant for fresh or already released storage,
    /// because the previous control block is discarded unread.
    /// </summary>
    internal unsafe static boost.lc* InitImpPolyDataHolder(boost.lc* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    /// <summary>
    /// Same two-field swap for ImpPolyData handles.
    /// </summary>
    internal unsafe static void SwapImpPolyDataHolders(boost.lc* self, boost.lc* other)
    {
        NestProfessor.ImpPolyData* _Left;
        boost.detail.sp_counted_base* _Right;
        _Left = *(NestProfessor.ImpPolyData**)self;
        *(NestProfessor.ImpPolyData**)self = *(NestProfessor.ImpPolyData**)other;
        *(NestProfessor.ImpPolyData**)other = _Left;
        _Right = *(boost.detail.sp_counted_base**)((byte*)other + 4);
        *(boost.detail.sp_counted_base**)((byte*)other + 4) = *(boost.detail.sp_counted_base**)((byte*)self + 4);
        *(boost.detail.sp_counted_base**)((byte*)self + 4) = _Right;
    }

    /// <summary>
    /// Exchanges two bare ImpPolyData pointers. Each count is unchanged because no control block is
    /// touched.
    /// </summary>
    internal unsafe static void SwapImpPolyDataPointers(NestProfessor.ImpPolyData** _Left, NestProfessor.ImpPolyData** _Right)
    {
        NestProfessor.ImpPolyData* x;
        x = *_Left;
        *_Left = *_Right;
        *_Right = x;
    }

    internal unsafe static NestProfessor.ImpPolyData** MoveImpPolyDataPointer(NestProfessor.ImpPolyData** _Arg)
    {
        return _Arg;
    }

    internal unsafe static boost.detail.sp_any_pointer* ConstructAnyPointer(boost.detail.sp_any_pointer* self, boost.lc* pointee)
    {
        return self;
    }

    internal unsafe static boost.detail.sp_any_pointer* ConstructAnyPointer(boost.detail.sp_any_pointer* self, NestProfessor.ImpPolyData* pointee)
    {
        return self;
    }

    internal unsafe static void* GetImpPolyDataUntypedDeleter(boost.detail.ns* self)
    {
        return null;
    }

    internal unsafe static void* GetImpPolyDataDeleter(boost.detail.ns* self, type_info* typeInfo)
    {
        return null;
    }

    internal unsafe static void* GetImpPolyDataLocalDeleter(boost.detail.ns* self, type_info* typeInfo)
    {
        return null;
    }

    /// <summary>
    /// Hands the ImpPolyData stored at control block offset 12 to DeleteImpPolyData, which frees 40
    /// bytes after destruction.
    /// </summary>
    internal unsafe static void DisposeImpPolyData(boost.detail.ns* self)
    {
        DeleteImpPolyData((NestProfessor.ImpPolyData*)*(int*)((byte*)self + 12));
    }

    /// <summary>
    /// Destroys an ImpPolyData with DestructImpPolyData and frees 40 bytes; null is skipped.
    /// </summary>
    internal unsafe static void DeleteImpPolyData(NestProfessor.ImpPolyData* x)
    {
        if (x != null)
        {
            DestructImpPolyData(x);
            delete(x, 40u);
        }
    }

    /// <summary>
    /// Flags bit 0 selects the 40-byte free; DestructImpPolyData runs first in every case.
    /// </summary>
    internal unsafe static void* DestroyImpPolyData(NestProfessor.ImpPolyData* self, uint flags)
    {
        DestructImpPolyData(self);
        if ((flags & 1) != 0)
        {
            delete(self, 40u);
        }

        return self;
    }

    /// <summary>
    /// The same release and optional 8-byte free, for ImpPolyDataList handles.
    /// </summary>
    internal unsafe static void* DestroyImpPolyDataListHolder(boost.lo* self, uint flags)
    {
        uint num;
        num = *(uint*)((byte*)self + 4);
        if (num != 0L)
        {
            ReleaseCountBlock(num);
        }

        if ((flags & 1) != 0)
        {
            delete(self, 8u);
        }

        return self;
    }

    /// <summary>
    /// The list pointer is returned raw; it stays valid only while some handle keeps its reference.
    /// </summary>
    internal unsafe static NestProfessor.ImpPolyDataList* GetImpPolyDataList(boost.lo* self)
    {
        return *(NestProfessor.ImpPolyDataList**)self;
    }

    /// <summary>
    /// Both words become zero, which IsImpPolyDataListHolderEmpty and ReleaseImpPolyDataListHolder
    /// both read as empty.
    /// </summary>
    internal unsafe static boost.lo* InitImpPolyDataListHolder(boost.lo* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    /// <summary>
    /// Same two-field swap for ImpPolyDataList handles.
    /// </summary>
    internal unsafe static void SwapImpPolyDataListHolders(boost.lo* self, boost.lo* other)
    {
        NestProfessor.ImpPolyDataList* _Left;
        boost.detail.sp_counted_base* _Right;
        _Left = *(NestProfessor.ImpPolyDataList**)self;
        *(NestProfessor.ImpPolyDataList**)self = *(NestProfessor.ImpPolyDataList**)other;
        *(NestProfessor.ImpPolyDataList**)other = _Left;
        _Right = *(boost.detail.sp_counted_base**)((byte*)other + 4);
        *(boost.detail.sp_counted_base**)((byte*)other + 4) = *(boost.detail.sp_counted_base**)((byte*)self + 4);
        *(boost.detail.sp_counted_base**)((byte*)self + 4) = _Right;
    }

    internal unsafe static void SwapImpPolyDataListPointers(NestProfessor.ImpPolyDataList** _Left, NestProfessor.ImpPolyDataList** _Right)
    {
        NestProfessor.ImpPolyDataList* x;
        x = *_Left;
        *_Left = *_Right;
        *_Right = x;
    }

    internal unsafe static NestProfessor.ImpPolyDataList** MoveImpPolyDataListPointer(NestProfessor.ImpPolyDataList** _Arg)
    {
        return _Arg;
    }

    internal unsafe static boost.detail.sp_any_pointer* ConstructAnyPointer(boost.detail.sp_any_pointer* self, boost.lo* pointee)
    {
        return self;
    }

    internal unsafe static boost.detail.sp_any_pointer* ConstructAnyPointer(boost.detail.sp_any_pointer* self, NestProfessor.ImpPolyDataList* pointee)
    {
        return self;
    }

    internal unsafe static void* GetImpPolyDataListUntypedDeleter(boost.detail.oi* self)
    {
        return null;
    }

    internal unsafe static void* GetImpPolyDataListDeleter(boost.detail.oi* self, type_info* typeInfo)
    {
        return null;
    }

    internal unsafe static void* GetImpPolyDataListLocalDeleter(boost.detail.oi* self, type_info* typeInfo)
    {
        return null;
    }

    /// <summary>
    /// Reads the ImpPolyDataList at offset 12 of the control block and deletes it; a zero pointer
    /// is skipped inside DeleteImpPolyDataList.
    /// </summary>
    internal unsafe static void DisposeImpPolyDataList(boost.detail.oi* self)
    {
        DeleteImpPolyDataList((NestProfessor.ImpPolyDataList*)*(int*)((byte*)self + 12));
    }

    /// <summary>
    /// Destroys an ImpPolyDataList with DestructImpPolyDataList and frees 12 bytes; null is
    /// skipped.
    /// </summary>
    internal unsafe static void DeleteImpPolyDataList(NestProfessor.ImpPolyDataList* x)
    {
        if (x != null)
        {
            DestructImpPolyDataList(x);
            delete(x, 12u);
        }
    }

    /// <summary>
    /// Traced: flags 0 destructs only; flags 1 destructs and then frees the list's 12 bytes.
    /// </summary>
    internal unsafe static void* DestroyImpPolyDataList(NestProfessor.ImpPolyDataList* self, uint flags)
    {
        DestructImpPolyDataList(self);
        if ((flags & 1) != 0)
        {
            delete(self, 12u);
        }

        return self;
    }

    /// <summary>
    /// Releases a LineItem handle's reference, if it has one, and frees the 8-byte handle when bit
    /// 0 of flags is set.
    /// </summary>
    internal unsafe static void* DestroyLineItemHolder(boost.kf* self, uint flags)
    {
        uint num;
        num = *(uint*)((byte*)self + 4);
        if (num != 0L)
        {
            ReleaseCountBlock(num);
        }

        if ((flags & 1) != 0)
        {
            delete(self, 8u);
        }

        return self;
    }

    /// <summary>
    /// Same two-field swap for LineItem handles.
    /// </summary>
    internal unsafe static void SwapLineItemHolders(boost.kf* self, boost.kf* other)
    {
        NestProfessor.LineItem* _Left;
        boost.detail.sp_counted_base* _Right;
        _Left = *(NestProfessor.LineItem**)self;
        *(NestProfessor.LineItem**)self = *(NestProfessor.LineItem**)other;
        *(NestProfessor.LineItem**)other = _Left;
        _Right = *(boost.detail.sp_counted_base**)((byte*)other + 4);
        *(boost.detail.sp_counted_base**)((byte*)other + 4) = *(boost.detail.sp_counted_base**)((byte*)self + 4);
        *(boost.detail.sp_counted_base**)((byte*)self + 4) = _Right;
    }

    /// <summary>
    /// Traced: if *_Left is L and *_Right is M, afterwards *_Left is M and *_Right is L.
    /// </summary>
    internal unsafe static void SwapLineItemPointers(NestProfessor.LineItem** _Left, NestProfessor.LineItem** _Right)
    {
        NestProfessor.LineItem* x;
        x = *_Left;
        *_Left = *_Right;
        *_Right = x;
    }

    internal unsafe static NestProfessor.LineItem** MoveLineItemPointer(NestProfessor.LineItem** _Arg)
    {
        return _Arg;
    }

    internal unsafe static boost.detail.sp_any_pointer* ConstructAnyPointer(boost.detail.sp_any_pointer* self, boost.kf* pointee)
    {
        return self;
    }

    internal unsafe static boost.detail.sp_any_pointer* ConstructAnyPointer(boost.detail.sp_any_pointer* self, NestProfessor.LineItem* pointee)
    {
        return self;
    }

    /// <summary>
    /// LineItem deleter queries answer null, like the others in this file.
    /// </summary>
    internal unsafe static void* GetLineItemUntypedDeleter(boost.detail.kr* self)
    {
        return null;
    }

    internal unsafe static void* GetLineItemDeleter(boost.detail.kr* self, type_info* typeInfo)
    {
        return null;
    }

    internal unsafe static void* GetLineItemLocalDeleter(boost.detail.kr* self, type_info* typeInfo)
    {
        return null;
    }

    /// <summary>
    /// Releases a MatList handle's reference only when its control-block word is nonzero.
    /// </summary>
    internal unsafe static void ReleaseMatListHolder(boost.pg* self)
    {
        uint num;
        num = *(uint*)((byte*)self + 4);
        if (num != 0L)
        {
            ReleaseCountBlock(num);
        }
    }

    /// <summary>
    /// The same release test for a Poly2DList handle. Offset 0 is not read, so an object pointer
    /// left behind there does not matter to the release.
    /// </summary>
    internal unsafe static void ReleasePoly2DListHolder(boost.pi* self)
    {
        uint num;
        num = *(uint*)((byte*)self + 4);
        if (num != 0L)
        {
            ReleaseCountBlock(num);
        }
    }

    /// <summary>
    /// The same release body for a handle of rectangular material, as the name has it; its Init
    /// counterpart is InitRectMatHolder.
    /// </summary>
    internal unsafe static void ReleaseRectMatHolder(boost.ph* self)
    {
        uint num;
        num = *(uint*)((byte*)self + 4);
        if (num != 0L)
        {
            ReleaseCountBlock(num);
        }
    }

    /// <summary>
    /// The same release body, paired with InitPolyMatHolder for the zeroing step.
    /// </summary>
    internal unsafe static void ReleasePolyMatHolder(boost.pj* self)
    {
        uint num;
        num = *(uint*)((byte*)self + 4);
        if (num != 0L)
        {
            ReleaseCountBlock(num);
        }
    }

    /// <summary>
    /// Releases the MatList reference, then frees the 8-byte handle when bit 0 of flags is set.
    /// </summary>
    internal unsafe static void* DestroyMatListHolder(boost.pg* self, uint flags)
    {
        uint num;
        num = *(uint*)((byte*)self + 4);
        if (num != 0L)
        {
            ReleaseCountBlock(num);
        }

        if ((flags & 1) != 0)
        {
            delete(self, 8u);
        }

        return self;
    }

    /// <summary>
    /// The same release test for a Mat handle, the handle type that bss and btb read from.
    /// </summary>
    internal unsafe static void ReleaseMatHolder(boost.pk* self)
    {
        uint num;
        num = *(uint*)((byte*)self + 4);
        if (num != 0L)
        {
            ReleaseCountBlock(num);
        }
    }

    /// <summary>
    /// Returns the MatList pointer at offset 0 with no count change; null for a zeroed handle.
    /// </summary>
    internal unsafe static NestProfessor.MatList* GetMatList(boost.pg* self)
    {
        return *(NestProfessor.MatList**)self;
    }

    /// <summary>
    /// Zeroes a MatList handle; the old control block is dropped unread, so this belongs only on
    /// storage without a live reference.
    /// </summary>
    internal unsafe static boost.pg* InitMatListHolder(boost.pg* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    /// <summary>
    /// Reads the word at offset 0 of the handle as a Mat pointer, leaving the count unchanged; btb
    /// does the same.
    /// </summary>
    internal unsafe static NestProfessor.Mat* bss(boost.pk* self)
    {
        return *(NestProfessor.Mat**)self;
    }

    /// <summary>
    /// Same two-field swap for MatList handles.
    /// </summary>
    internal unsafe static void SwapMatListHolders(boost.pg* self, boost.pg* other)
    {
        NestProfessor.MatList* _Left;
        boost.detail.sp_counted_base* _Right;
        _Left = *(NestProfessor.MatList**)self;
        *(NestProfessor.MatList**)self = *(NestProfessor.MatList**)other;
        *(NestProfessor.MatList**)other = _Left;
        _Right = *(boost.detail.sp_counted_base**)((byte*)other + 4);
        *(boost.detail.sp_counted_base**)((byte*)other + 4) = *(boost.detail.sp_counted_base**)((byte*)self + 4);
        *(boost.detail.sp_counted_base**)((byte*)self + 4) = _Right;
    }

    internal unsafe static void SwapMatListPointers(NestProfessor.MatList** _Left, NestProfessor.MatList** _Right)
    {
        NestProfessor.MatList* x;
        x = *_Left;
        *_Left = *_Right;
        *_Right = x;
    }

    /// <summary>
    /// Zeroes both words so that a later ReleaseRectMatHolder does nothing.
    /// </summary>
    internal unsafe static boost.ph* InitRectMatHolder(boost.ph* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    /// <summary>
    /// Zeroes both words so that a later ReleasePolyMatHolder does nothing.
    /// </summary>
    internal unsafe static boost.pj* InitPolyMatHolder(boost.pj* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    internal unsafe static NestProfessor.Mat* btb(boost.pk* self)
    {
        return *(NestProfessor.Mat**)self;
    }

    internal static void btf()
    {
    }

    internal static void btg()
    {
    }

    /// <summary>
    /// Returns the same MatList slot; the pointer in it is neither copied out nor cleared.
    /// </summary>
    internal unsafe static NestProfessor.MatList** MoveMatListPointer(NestProfessor.MatList** _Arg)
    {
        return _Arg;
    }

    internal unsafe static boost.detail.sp_any_pointer* ConstructAnyPointer(boost.detail.sp_any_pointer* self, boost.pg* pointee)
    {
        return self;
    }

    internal unsafe static boost.detail.sp_any_pointer* ConstructAnyPointer(boost.detail.sp_any_pointer* self, NestProfessor.MatList* pointee)
    {
        return self;
    }

    internal unsafe static void* GetMatListUntypedDeleter(boost.detail.pv* self)
    {
        return null;
    }

    internal unsafe static void* GetMatListDeleter(boost.detail.pv* self, type_info* typeInfo)
    {
        return null;
    }

    internal unsafe static void* GetMatListLocalDeleter(boost.detail.pv* self, type_info* typeInfo)
    {
        return null;
    }

    /// <summary>
    /// Passes the MatList at control block offset 12 to DeleteMatList, which skips a zero pointer.
    /// </summary>
    internal unsafe static void DisposeMatList(boost.detail.pv* self)
    {
        DeleteMatList((NestProfessor.MatList*)*(int*)((byte*)self + 12));
    }

    /// <summary>
    /// Destroys a MatList with DestructMatList and frees 12 bytes; null is skipped.
    /// </summary>
    internal unsafe static void DeleteMatList(NestProfessor.MatList* x)
    {
        if (x != null)
        {
            DestructMatList(x);
            delete(x, 12u);
        }
    }

    /// <summary>
    /// Destructs the MatList in every case; the 12 bytes are freed only when flags has bit 0 set.
    /// </summary>
    internal unsafe static void* DestroyMatList(NestProfessor.MatList* self, uint flags)
    {
        DestructMatList(self);
        if ((flags & 1) != 0)
        {
            delete(self, 12u);
        }

        return self;
    }

    /// <summary>
    /// Releases the Matrix2D handle's reference and frees its 8 bytes when bit 0 of flags is set.
    /// </summary>
    internal unsafe static void* DestroyMatrix2DHolder(boost.ar* self, uint flags)
    {
        uint num;
        num = *(uint*)((byte*)self + 4);
        if (num != 0L)
        {
            ReleaseCountBlock(num);
        }

        if ((flags & 1) != 0)
        {
            delete(self, 8u);
        }

        return self;
    }

    /// <summary>
    /// Zeroes a Matrix2D handle without releasing it; use it only on storage that holds no live
    /// reference.
    /// </summary>
    internal unsafe static boost.ar* InitMatrix2DHolder(boost.ar* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    /// <summary>
    /// Same two-field swap for Matrix2D handles.
    /// </summary>
    internal unsafe static void SwapMatrix2DHolders(boost.ar* self, boost.ar* other)
    {
        NestProfessor.Matrix2D* _Left;
        boost.detail.sp_counted_base* _Right;
        _Left = *(NestProfessor.Matrix2D**)self;
        *(NestProfessor.Matrix2D**)self = *(NestProfessor.Matrix2D**)other;
        *(NestProfessor.Matrix2D**)other = _Left;
        _Right = *(boost.detail.sp_counted_base**)((byte*)other + 4);
        *(boost.detail.sp_counted_base**)((byte*)other + 4) = *(boost.detail.sp_counted_base**)((byte*)self + 4);
        *(boost.detail.sp_counted_base**)((byte*)self + 4) = _Right;
    }

    /// <summary>
    /// Bare exchange of two Matrix2D pointers, with no control block involved.
    /// </summary>
    internal unsafe static void SwapMatrix2DPointers(NestProfessor.Matrix2D** _Left, NestProfessor.Matrix2D** _Right)
    {
        NestProfessor.Matrix2D* x;
        x = *_Left;
        *_Left = *_Right;
        *_Right = x;
    }

    internal unsafe static NestProfessor.Matrix2D** MoveMatrix2DPointer(NestProfessor.Matrix2D** _Arg)
    {
        return _Arg;
    }

    internal unsafe static boost.detail.sp_any_pointer* ConstructAnyPointer(boost.detail.sp_any_pointer* self, boost.ar* pointee)
    {
        return self;
    }

    internal unsafe static boost.detail.sp_any_pointer* ConstructAnyPointer(boost.detail.sp_any_pointer* self, NestProfessor.Matrix2D* pointee)
    {
        return self;
    }

    internal unsafe static void* GetMatrix2DUntypedDeleter(boost.detail.qe* self)
    {
        return null;
    }

    internal unsafe static void* GetMatrix2DDeleter(boost.detail.qe* self, type_info* typeInfo)
    {
        return null;
    }

    internal unsafe static void* GetMatrix2DLocalDeleter(boost.detail.qe* self, type_info* typeInfo)
    {
        return null;
    }

    /// <summary>
    /// Deletes the Matrix2D whose pointer sits at offset 12 of the control block.
    /// </summary>
    internal unsafe static void DisposeMatrix2D(boost.detail.qe* self)
    {
        DeleteMatrix2D((NestProfessor.Matrix2D*)*(int*)((byte*)self + 12));
    }

    /// <summary>
    /// Destroys a Matrix2D with DestructMatrix2D and frees 72 bytes; null is skipped.
    /// </summary>
    internal unsafe static void DeleteMatrix2D(NestProfessor.Matrix2D* x)
    {
        if (x != null)
        {
            // DestructMatrix2D runs while the 72 bytes are still allocated; delete then returns
            // them.
            DestructMatrix2D(x);
            delete(x, 72u);
        }
    }

    /// <summary>
    /// DestructMatrix2D always runs; the 72 bytes are freed only when bit 0 of flags is set.
    /// </summary>
    internal unsafe static void* DestroyMatrix2D(NestProfessor.Matrix2D* self, uint flags)
    {
        DestructMatrix2D(self);
        if ((flags & 1) != 0)
        {
            delete(self, 72u);
        }

        return self;
    }

    /// <summary>
    /// The release helpers from here down share one body and differ only in the handle's pointer
    /// type, so a change to the release rule has to be made in each of them.
    /// </summary>
    internal unsafe static void ReleasePartHolder(boost.qm* self)
    {
        uint num;
        num = *(uint*)((byte*)self + 4);
        if (num != 0L)
        {
            ReleaseCountBlock(num);
        }
    }

    /// <summary>
    /// The release for PartPmt handles; IsPartPmtHolderEmpty tests the other word, offset 0.
    /// </summary>
    internal unsafe static void ReleasePartPmtHolder(boost.qn* self)
    {
        uint num;
        num = *(uint*)((byte*)self + 4);
        if (num != 0L)
        {
            ReleaseCountBlock(num);
        }
    }

    /// <summary>
    /// The same release body for a PartPmtList handle.
    /// </summary>
    internal unsafe static void ReleasePartPmtListHolder(boost.qo* self)
    {
        uint num;
        num = *(uint*)((byte*)self + 4);
        if (num != 0L)
        {
            ReleaseCountBlock(num);
        }
    }

    /// <summary>
    /// The same release body for a PartTopItemList handle.
    /// </summary>
    internal unsafe static void ReleasePartTopItemListHolder(boost.qp* self)
    {
        uint num;
        num = *(uint*)((byte*)self + 4);
        if (num != 0L)
        {
            ReleaseCountBlock(num);
        }
    }

    /// <summary>
    /// The same release body for a Sheet handle.
    /// </summary>
    internal unsafe static void ReleaseSheetHolder(boost.qq* self)
    {
        uint num;
        num = *(uint*)((byte*)self + 4);
        if (num != 0L)
        {
            ReleaseCountBlock(num);
        }
    }

    /// <summary>
    /// The same release body for a SheetList handle.
    /// </summary>
    internal unsafe static void ReleaseSheetListHolder(boost.qr* self)
    {
        uint num;
        num = *(uint*)((byte*)self + 4);
        if (num != 0L)
        {
            ReleaseCountBlock(num);
        }
    }

    /// <summary>
    /// Releases the NestPriority handle, after which a pointer obtained earlier from
    /// GetNestPriority is no longer covered by this handle's reference.
    /// </summary>
    internal unsafe static void ReleaseNestPriorityHolder(boost.qs* self)
    {
        uint num;
        num = *(uint*)((byte*)self + 4);
        if (num != 0L)
        {
            ReleaseCountBlock(num);
        }
    }

    /// <summary>
    /// The same release body for a NestPart handle.
    /// </summary>
    internal unsafe static void ReleaseNestPartHolder(boost.qt* self)
    {
        uint num;
        num = *(uint*)((byte*)self + 4);
        if (num != 0L)
        {
            ReleaseCountBlock(num);
        }
    }

    /// <summary>
    /// The same release body for a NestPartList handle.
    /// </summary>
    internal unsafe static void ReleaseNestPartListHolder(boost.qu* self)
    {
        uint num;
        num = *(uint*)((byte*)self + 4);
        if (num != 0L)
        {
            ReleaseCountBlock(num);
        }
    }

    /// <summary>
    /// Releases the NestParam handle. DestroyNestParamHolder runs the same test and can also free
    /// the handle.
    /// </summary>
    internal unsafe static void ReleaseNestParamHolder(boost.qv* self)
    {
        uint num;
        num = *(uint*)((byte*)self + 4);
        if (num != 0L)
        {
            ReleaseCountBlock(num);
        }
    }

    /// <summary>
    /// The same release body applied to a boost.qw handle.
    /// </summary>
    internal unsafe static void buy(boost.qw* self)
    {
        uint num;
        num = *(uint*)((byte*)self + 4);
        if (num != 0L)
        {
            ReleaseCountBlock(num);
        }
    }

    /// <summary>
    /// The same release body for a Path2D handle.
    /// </summary>
    internal unsafe static void ReleasePath2DHolder(boost.qz* self)
    {
        uint num;
        num = *(uint*)((byte*)self + 4);
        if (num != 0L)
        {
            ReleaseCountBlock(num);
        }
    }

    /// <summary>
    /// The same release body for a Path2DList handle.
    /// </summary>
    internal unsafe static void ReleasePath2DListHolder(boost.ra* self)
    {
        uint num;
        num = *(uint*)((byte*)self + 4);
        if (num != 0L)
        {
            ReleaseCountBlock(num);
        }
    }

    /// <summary>
    /// The same release body for a PartPmtRect handle.
    /// </summary>
    internal unsafe static void ReleasePartPmtRectHolder(boost.rc* self)
    {
        uint num;
        num = *(uint*)((byte*)self + 4);
        if (num != 0L)
        {
            ReleaseCountBlock(num);
        }
    }

    /// <summary>
    /// The same release body for a PartPmtRectList handle.
    /// </summary>
    internal unsafe static void ReleasePartPmtRectListHolder(boost.rd* self)
    {
        uint num;
        num = *(uint*)((byte*)self + 4);
        if (num != 0L)
        {
            ReleaseCountBlock(num);
        }
    }

    /// <summary>
    /// Maps the bridge's drawing export version to the engine's version setting; only R12, 2010 and
    /// 2013 have a case, and any other value returns default(NestProfessor.DXFDWG_VERSION_TYPE),
    /// which is the enum member whose underlying value is zero.
    /// </summary>
    internal static NestProfessor.DXFDWG_VERSION_TYPE ToDxfdwgVersionType(NestBridge.DXFDWG_VERSION_TYPE_EX iDxfdwgVersion)
    {
        // Starts at the enum default so that a value with no case still returns something; that
        // default is not one of the mapped versions unless the engine enum puts one at zero.
        NestProfessor.DXFDWG_VERSION_TYPE result = default;
        switch (iDxfdwgVersion)
        {
            // Each case maps by name, not by numeric value, so the two enums may number their
            // members differently; traced: DXFDWG_VERSION_EX_2010 returns DXFDWG_VERSION_2010
            // whatever integers stand behind the two names.
            case NestBridge.DXFDWG_VERSION_TYPE_EX.DXFDWG_VERSION_EX_R12:
                result = NestProfessor.DXFDWG_VERSION_TYPE.DXFDWG_VERSION_R12;
                break;
            case NestBridge.DXFDWG_VERSION_TYPE_EX.DXFDWG_VERSION_EX_2010:
                result = NestProfessor.DXFDWG_VERSION_TYPE.DXFDWG_VERSION_2010;
                break;
            case NestBridge.DXFDWG_VERSION_TYPE_EX.DXFDWG_VERSION_EX_2013:
                result = NestProfessor.DXFDWG_VERSION_TYPE.DXFDWG_VERSION_2013;
                break;
        }

        return result;
    }

    /// <summary>
    /// The same release body for the handle of the CheckClosedBoundary return information.
    /// </summary>
    internal unsafe static void ReleaseReturnInfo_of_CheckClosedBoundaryHolder(boost.rb* self)
    {
        uint num;
        num = *(uint*)((byte*)self + 4);
        if (num != 0L)
        {
            ReleaseCountBlock(num);
        }
    }

    /// <summary>
    /// The same release body for the handle of the BuildRemnantMat return information.
    /// </summary>
    internal unsafe static void ReleaseReturnInfo_of_BuildRemnantMatHolder(boost.qy* self)
    {
        uint num;
        num = *(uint*)((byte*)self + 4);
        if (num != 0L)
        {
            ReleaseCountBlock(num);
        }
    }

    /// <summary>
    /// The same release body for a boost.qx handle, the handle type bvl tests for emptiness.
    /// </summary>
    internal unsafe static void bvg(boost.qx* self)
    {
        uint num;
        num = *(uint*)((byte*)self + 4);
        if (num != 0L)
        {
            ReleaseCountBlock(num);
        }
    }

    /// <summary>
    /// Empty when the object pointer at offset 0 is zero.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool bvl(boost.qx* self)
    {
        return *(int*)self == 0;
    }

    /// <summary>
    /// Returns the raw NestParam pointer; the reference count is unchanged.
    /// </summary>
    internal unsafe static NestProfessor.NestParam* GetNestParam(boost.qv* self)
    {
        return *(NestProfessor.NestParam**)self;
    }

    /// <summary>
    /// Returns the raw NestPriority pointer; the reference count is unchanged.
    /// </summary>
    internal unsafe static NestProfessor.NestPriority* GetNestPriority(boost.qs* self)
    {
        return *(NestProfessor.NestPriority**)self;
    }

    /// <summary>
    /// True when the PartPmt handle's object word is zero; the control-block word is not consulted.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsPartPmtHolderEmpty(boost.qn* self)
    {
        return *(int*)self == 0;
    }

    /// <summary>
    /// Releases the NestParam handle's reference, then frees its 8 bytes only when bit 0 of flags
    /// is set.
    /// </summary>
    internal unsafe static void* DestroyNestParamHolder(boost.qv* self, uint flags)
    {
        uint num;
        // As in the other holder destroyers, the release test reads offset 4 before any free, so
        // the handle's fields are read while its storage still exists.
        num = *(uint*)((byte*)self + 4);
        if (num != 0L)
        {
            ReleaseCountBlock(num);
        }

        if ((flags & 1) != 0)
        {
            delete(self, 8u);
        }

        return self;
    }
}
