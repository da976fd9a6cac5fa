/*
 * Manages the two-word shared-ownership holders for parts, part lists, rectangles, top items,
 * paths, points and polygon lists. In each holder the first word points at the object and the
 * second at its reference count block. A holder is emptied by zeroing both words, swapped word by
 * word, and released by passing a non-zero count word to ReleaseCountBlock. The Dispose* methods
 * read the object pointer 12 bytes into a count block and hand it to the matching Delete*, which
 * tears the object down and frees it with a fixed size. Arrays of holders are allocated in 8-byte
 * slots, walked by cursors that move in 8-byte steps, released slot by slot, and rotated in place
 * by three reversals.
 */
using System.Runtime.InteropServices;
using NestProfessor;

internal partial class Module1
{
    /// <summary>
    /// Returns the destination unchanged and never reads the second argument, so nothing is stored
    /// into it. The other ConstructAnyPointer overloads below do the same for their own types.
    /// </summary>
    internal unsafe static boost.detail.sp_any_pointer* ConstructAnyPointer(boost.detail.sp_any_pointer* a, boost.qn* A_0) => a;

    internal unsafe static boost.detail.sp_any_pointer* ConstructAnyPointer(boost.detail.sp_any_pointer* a, PartPmt* A_0) => a;

    /// <summary>
    /// Returns null, so a request for this count block's deleter gets none. The typed and local
    /// forms below also return null whatever type_info they are given.
    /// </summary>
    internal unsafe static void* GetPartPmtUntypedDeleter(boost.detail.uz* a) => default;

    internal unsafe static void* GetPartPmtDeleter(boost.detail.uz* a, type_info* A_0) => default;

    internal unsafe static void* GetPartPmtLocalDeleter(boost.detail.uz* a, type_info* A_0) => default;

    /// <summary>
    /// Returns a as passed, even when the low bit of A_0 has just freed it. When that bit was set,
    /// the caller must not read through the result.
    /// </summary>
    internal unsafe static void* DestroyPartPmtListHolder(boost.qo* a, uint A_0)
    {
        // Second word is the count block; it is released only when not null, so an empty or reset
        // holder releases nothing.
        var num = *(int*)((int)a + 4);
        if (num != 0)
        {
            // The holder's words are not cleared after this release, so the same holder must be
            // reset, overwritten or freed before it is released again.
            ReleaseCountBlock((uint)num);
        }
        // Low bit of A_0 chooses whether the 8-byte holder itself is freed after its count is
        // released; without it only the reference is dropped.
        if ((A_0 & 1u) != 0)
        {
            delete(a, 8u);
        }
        return a;
    }

    /// <summary>
    /// Reads only the object word and adds no reference, so the returned pointer stays usable only
    /// while some holder still owns the object.
    /// </summary>
    internal unsafe static PartPmtList* GetPartPmtList(boost.qo* a)
    {
        return *(PartPmtList**)a;
    }

    /// <summary>
    /// Empty state is both words zero; the release helpers depend on a zero count word to skip
    /// releasing.
    /// </summary>
    internal unsafe static boost.qo* InitPartPmtListHolder(boost.qo* a)
    {
        *(int*)a = 0;
        *(int*)((int)a + 4) = 0;
        // Returns the same holder so the call can be used inline.
        return a;
    }

    internal unsafe static void SwapPartPmtListHolders(boost.qo* a, boost.qo* other)
    {
        // Swaps the object words and then the count words, keeping each object with its own count;
        // no count changes because ownership only moves.
        var partPmtList = *(PartPmtList**)a;
        *(int*)a = *(int*)other;
        *(PartPmtList**)other = partPmtList;
        // The count word is read from other before it is overwritten, using the same
        // temp-and-two-stores pattern as the object words. When a and other are the same holder,
        // both words therefore come back unchanged.
        var value = *(boost.detail.sp_counted_base**)((int)other + 4);
        *(int*)((int)other + 4) = *(int*)((int)a + 4);
        *(boost.detail.sp_counted_base**)((int)a + 4) = value;
    }

    internal unsafe static void DeallocatePartPmtHolders(std.vm* a, boost.qn* _Ptr, uint _Count)
    {
        // Frees storage for _Count holders of 8 bytes each; it must be the same count used when
        // allocating.
        Deallocate(_Ptr, _Count, 8u);
    }

    internal unsafe static boost.qn* AllocatePartPmtHolders(std.vm* a, uint _Count)
    {
        // Allocates raw space for _Count 8-byte holders without building them; the caller fills
        // each slot.
        return (boost.qn*)Allocate(_Count, 8u, _0_Newsize: true);
    }

    /// <summary>
    /// Allocates the same 8-byte slots as the std.vm overload and never reads its allocator
    /// argument.
    /// </summary>
    internal unsafe static boost.qn* AllocatePartPmtHolders(std.vq* a, uint _Count)
    {
        return (boost.qn*)Allocate(_Count, 8u, _0_Newsize: true);
    }

    /// <summary>
    /// Frees _Count slots of 8 bytes, so _Count must match the one used when allocating. The std.vq
    /// argument is not read.
    /// </summary>
    internal unsafe static void cgg(std.vq* a, boost.qn* _Ptr, uint _Count)
    {
        Deallocate(_Ptr, _Count, 8u);
    }

    /// <summary>
    /// Returns its pointer unchanged; cgl and several other three-letter helpers below do the same.
    /// </summary>
    internal unsafe static boost.qn* cgk(boost.qn* _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static boost.qn* cgl(boost.qn* _Arg)
    {
        return _Arg;
    }

    internal unsafe static void DestroyPartPmtHolders(boost.qn* _First, boost.qn* _Last, std.vm* _Al)
    {
        var ptr = _First;
        // An empty range is skipped. _Last must be reachable from _First in whole 8-byte steps,
        // because the loop stops only on an exact match.
        if (_First != _Last)
        {
            do
            {
                // Releases each 8-byte holder in [_First,_Last) once; the range stays as is, so
                // the slots must be freed or overwritten next, not released again.
                var num = *(int*)((int)ptr + 4);
                if (num != 0)
                {
                    ReleaseCountBlock((uint)num);
                }
                // Steps one whole holder. Example: a 3-holder range of 24 bytes takes three
                // passes.
                ptr = (boost.qn*)((int)ptr + 8);
            } while (ptr != _Last);
        }
    }

    internal unsafe static void SwapPartPmtListPointers(PartPmtList** _Left, PartPmtList** _Right)
    {
        // Swaps only the raw pointers; no counts are touched.
        var partPmtList = *(PartPmtList**)_Left;
        *(PartPmtList**)_Left = *(PartPmtList**)_Right;
        *(PartPmtList**)_Right = partPmtList;
    }

    /// <summary>
    /// Forwards to the four-argument CopyPartPmtHolders, taking the allocator from a viewed as
    /// std.vk, and returns that overload's result.
    /// </summary>
    internal unsafe static boost.qn* CopyPartPmtHolders(std.vj* a, boost.qn* _First, boost.qn* _Last, boost.qn* _Ptr)
    {
        return CopyPartPmtHolders(_First, _Last, _Ptr, GetPartPmtAllocator((std.vk*)a));
    }

    /// <summary>
    /// Moves the cursor by _Off holders by shifting _Off left 3 to get bytes. For example, _Off = 2
    /// adds 16 and _Off = -1 moves back 8. Returns the same cursor so calls can chain.
    /// </summary>
    internal unsafe static std.vh* AdvancePartPmtIterator(std.vh* a, int _Off)
    {
        *(boost.qn**)a = (boost.qn*)((int)(*(boost.qn**)a) + (_Off << 3));
        return a;
    }

    /// <summary>
    /// Same 8-byte stepping for the std.vi cursor. A zero offset leaves it where it is.
    /// </summary>
    internal unsafe static std.vi* AdvancePartPmtIterator(std.vi* a, int _Off)
    {
        *(boost.qn**)a = (boost.qn*)((int)(*(boost.qn**)a) + (_Off << 3));
        return a;
    }

    /// <summary>
    /// Runs the same release loop as the three-argument DestroyPartPmtHolders, but advances _First
    /// directly instead of a copy. The std.bc argument only selects this overload and is never
    /// read.
    /// </summary>
    internal unsafe static void DestroyPartPmtHolders(boost.qn* _First, boost.qn* _Last, std.vm* _Al, std.bc _)
    {
        if (_First != _Last)
        {
            do
            {
                var num = *(int*)((int)_First + 4);
                if (num != 0)
                {
                    ReleaseCountBlock((uint)num);
                }
                _First = (boost.qn*)((int)_First + 8);
            } while (_First != _Last);
        }
    }

    /// <summary>
    /// Returns _Arg as is; the pointer it refers to is neither moved nor cleared.
    /// </summary>
    internal unsafe static PartPmtList** MovePartPmtListPointer(PartPmtList** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Takes the std.vh cursors by value and forwards them to the overload that accepts cursors,
    /// with the allocator taken from a.
    /// </summary>
    internal unsafe static boost.qn* CopyPartPmtHolders(std.vj* a, std.vh _First, std.vh _Last, boost.qn* _Ptr)
    {
        return CopyPartPmtHolders(_First, _Last, _Ptr, GetPartPmtAllocator((std.vk*)a));
    }

    /// <summary>
    /// Passes straight to the three-argument RotatePartPmtHolders, whose empty-half checks apply,
    /// and returns where the old first holder ends up.
    /// </summary>
    internal unsafe static boost.qn* chd(boost.qn* _First, boost.qn* _Mid, boost.qn* _Last)
    {
        return RotatePartPmtHolders(_First, _Mid, _Last);
    }

    internal unsafe static boost.detail.sp_any_pointer* ConstructAnyPointer(boost.detail.sp_any_pointer* a, boost.av* A_0) => a;

    internal unsafe static boost.detail.sp_any_pointer* ConstructAnyPointer(boost.detail.sp_any_pointer* a, Rect2D* A_0) => a;

    /// <summary>
    /// Drops one reference from the holder at _Ptr when its count word is non-zero, without reading
    /// the allocator a. The slot keeps its old words afterwards.
    /// </summary>
    internal unsafe static void ReleasePartPmtHolder(std.vm* a, boost.qn* _Ptr)
    {
        var num = *(int*)((int)_Ptr + 4);
        if (num != 0)
        {
            ReleaseCountBlock((uint)num);
        }
    }

    /// <summary>
    /// Returns _Src unchanged.
    /// </summary>
    internal unsafe static boost.qn* chj(boost.qn* _Src)
    {
        return _Src;
    }

    /// <summary>
    /// Stores _Src into the pointer at _Dest and returns _Dest. No count is added or released, so
    /// ownership does not move with the pointer.
    /// </summary>
    internal unsafe static boost.qn** chl(boost.qn** _Dest, boost.qn* _Src)
    {
        *(boost.qn**)_Dest = _Src;
        return _Dest;
    }

    /// <summary>
    /// Returns null, as do the typed and local Rect2D deleter getters below.
    /// </summary>
    internal unsafe static void* GetRect2DUntypedDeleter(boost.detail.vr* a) => default;

    internal unsafe static void* GetRect2DDeleter(boost.detail.vr* a, type_info* A_0) => default;

    internal unsafe static void* GetRect2DLocalDeleter(boost.detail.vr* a, type_info* A_0) => default;

    internal unsafe static void DisposeRect2D(boost.detail.vr* a)
    {
        // Object pointer sits 12 bytes into the count block; it is passed on to be destroyed and
        // freed once the last reference goes.
        DeleteRect2D((Rect2D*)(*(int*)((int)a + 12)));
    }

    internal unsafe static boost.detail.sp_any_pointer* ConstructAnyPointer(boost.detail.sp_any_pointer* a, boost.qo* A_0) => a;

    internal unsafe static boost.detail.sp_any_pointer* ConstructAnyPointer(boost.detail.sp_any_pointer* a, PartPmtList* A_0) => a;

    internal unsafe static boost.qn* RotatePartPmtHolders(boost.qn* _First, boost.qn* _Mid, boost.qn* _Last)
    {
        // Empty left half means nothing moves, so the old first element is now at _Last.
        if (_First == _Mid)
        {
            return _Last;
        }
        // Empty right half means nothing moves and the old first element stays at _First.
        if (_Mid == _Last)
        {
            return _First;
        }
        // Example with holders A B C D E and _Mid at C. Reversing the left half gives B A, and
        // reversing the right half gives E D C, so the range reads B A E D C. Reversing the whole
        // range then gives C D E A B, with A at index 3.
        ReversePartPmtHolders(_First, _Mid);
        ReversePartPmtHolders(_Mid, _Last);
        ReversePartPmtHolders(_First, _Last);
        // Rotates [_First,_Last) by three reversals so _Mid becomes the first element; returns
        // where the old first element lands. Example: 5 elements with _Mid at index 2 gives a
        // result at index 3, since (5-2)=3 slots of 8 bytes.
        return (boost.qn*)(((int)_Last - (int)_Mid >> 3) * 8 + (int)_First);
    }

    /// <summary>
    /// Null is allowed and does nothing; otherwise the object is torn down and its 32 bytes freed.
    /// </summary>
    internal unsafe static void DeleteRect2D(Rect2D* x)
    {
        if (x != null)
        {
            // The teardown runs before delete, so the object is torn down while its storage is
            // still live.
            DestructRect2D(x);
            delete(x, 32u);
        }
    }

    /// <summary>
    /// Releases the holder's count word when it is non-zero, like ReleasePartPmtHolder, but is
    /// reached through a std.vq allocator that is never read.
    /// </summary>
    internal unsafe static void cia(std.vq* _Al, boost.qn* _Ptr)
    {
        var num = *(int*)((int)_Ptr + 4);
        if (num != 0)
        {
            ReleaseCountBlock((uint)num);
        }
    }

    /// <summary>
    /// Always runs the teardown; the 32 bytes are freed only when the low bit of A_0 is set.
    /// </summary>
    internal unsafe static void* DestroyRect2D(Rect2D* a, uint A_0)
    {
        // The teardown runs whatever A_0 is, so a caller that passes 0 only ends the object's life
        // and keeps the storage.
        DestructRect2D(a);
        if ((A_0 & 1u) != 0)
        {
            delete(a, 32u);
        }
        return a;
    }

    /// <summary>
    /// Returns null, as do the typed and local PartPmtList deleter getters that follow.
    /// </summary>
    internal unsafe static void* GetPartPmtListUntypedDeleter(boost.detail.vs* a) => default;

    internal unsafe static void* GetPartPmtListDeleter(boost.detail.vs* a, type_info* A_0) => default;

    internal unsafe static void* GetPartPmtListLocalDeleter(boost.detail.vs* a, type_info* A_0) => default;

    internal unsafe static void DisposePartPmtList(boost.detail.vs* a)
    {
        // Reads the list pointer 12 bytes into the count block and deletes it. A null in that word
        // is passed on and ignored by DeletePartPmtList.
        DeletePartPmtList((PartPmtList*)(*(int*)((int)a + 12)));
    }

    internal unsafe static int PartPmtIteratorDistance(std.vh* a, std.vi* _Right)
    {
        // Distance in holders between two cursors; a 24-byte gap gives 3. The left cursor must
        // come at or after the right one for a non-negative result.
        return (int)(*(boost.qn**)a) - (int)(*(boost.qn**)_Right) >> 3;
    }

    /// <summary>
    /// Divides the byte difference by 8 with an arithmetic shift, so the sign is kept. For example,
    /// a left cursor 16 bytes before the right one gives -2.
    /// </summary>
    internal unsafe static int PartPmtIteratorDistance(std.vi* a, std.vi* _Right)
    {
        return (int)(*(boost.qn**)a) - (int)(*(boost.qn**)_Right) >> 3;
    }

    internal unsafe static void cin(std.vi* a, std.vi* A_0)
    {
    }

    internal unsafe static boost.qn* cio(boost.qn* _Arg)
    {
        return _Arg;
    }

    internal unsafe static void DeletePartPmtList(PartPmtList* x)
    {
        // Null is accepted and does nothing, so a count block whose object word is zero can still
        // be disposed.
        if (x != null)
        {
            DestructPartPmtList(x);
            // Size given to delete must match the object's 12-byte allocation.
            delete(x, 12u);
        }
    }

    /// <summary>
    /// The tag argument only selects this overload and is never read.
    /// </summary>
    internal unsafe static boost.qn* RotatePartPmtHolders(boost.qn* _First, boost.qn* _Mid, boost.qn* _Last, std.random_access_iterator_tag _)
    {
        ReversePartPmtHolders(_First, _Mid);
        ReversePartPmtHolders(_Mid, _Last);
        // Same three-reversal rotation as the three-argument RotatePartPmtHolders but without the
        // empty-range checks, so both halves must be non-empty or the reversals are merely no-ops
        // with the same result.
        ReversePartPmtHolders(_First, _Last);
        // With _Mid equal to _Last the offset is 0 and _First is returned. With _First equal to
        // _Mid the whole range is reversed twice, leaving it as it was, and _Last is returned;
        // both results match the checked form.
        return (boost.qn*)(((int)_Last - (int)_Mid >> 3) * 8 + (int)_First);
    }

    /// <summary>
    /// Performs the same conditional release as cia for a std.vq allocator. Both holder words stay
    /// in place afterwards.
    /// </summary>
    internal unsafe static void cit(std.vq* a, boost.qn* _Ptr)
    {
        var num = *(int*)((int)_Ptr + 4);
        if (num != 0)
        {
            ReleaseCountBlock((uint)num);
        }
    }

    internal unsafe static void* DestroyPartPmtList(PartPmtList* a, uint A_0)
    {
        // The teardown always runs. The 12-byte object is freed only when the low bit of A_0 is
        // set, and a is returned either way.
        DestructPartPmtList(a);
        if ((A_0 & 1u) != 0)
        {
            delete(a, 12u);
        }
        return a;
    }

    internal unsafe static boost.qn* civ(std.vh* a)
    {
        // Reads the holder pointer held by the std.vh cursor, giving the slot it currently points
        // at.
        return *(boost.qn**)a;
    }

    internal unsafe static void ReversePartPmtHolders(boost.qn* _First, boost.qn* _Last)
    {
        // Example with four holders A B C D: the first pass steps _Last onto D and swaps it with
        // A. The second pass steps _Last onto C and swaps it with B, then _First moves onto C and
        // the loop ends. With A B C, the first pass swaps A and C; on the next pass _Last steps
        // back onto B, where _First already is, so the break fires.
        if (_First != _Last)
        {
            do
            {
                // Steps _Last back one 8-byte slot before comparing, so an odd count stops with
                // the middle element untouched and an even count stops when the two cursors meet.
                _Last = (boost.qn*)((int)_Last - 8);
                if (_First == _Last)
                {
                    break;
                }
                // Swaps both words of each 8-byte slot, the object pointer and the count pointer,
                // so each pointer stays paired with its own count.
                var partPmt = (PartPmt*)*(int*)_First;
                *(int*)_First = *(int*)_Last;
                *(int*)_Last = (int)partPmt;
                var value = (boost.detail.sp_counted_base*)*(int*)((int)_Last + 4);
                *(int*)((int)_Last + 4) = *(int*)((int)_First + 4);
                *(int*)((int)_First + 4) = (int)value;
                // Advances only after the swap so the next pass compares the moved cursors.
                _First = (boost.qn*)((int)_First + 8);
            } while (_First != _Last);
        }
    }

    /// <summary>
    /// Swaps two whole 8-byte holders, object word and count word. Counts do not change, and each
    /// pointer stays with its own block.
    /// </summary>
    internal unsafe static void cja(boost.qn* _Left, boost.qn* _Right)
    {
        var partPmt = *(PartPmt**)_Left;
        *(boost.qn**)_Left = *(boost.qn**)_Right;
        *(PartPmt**)_Right = partPmt;
        var value = *(boost.detail.sp_counted_base**)((int)_Right + 4);
        *(int*)((int)_Right + 4) = *(int*)((int)_Left + 4);
        *(boost.detail.sp_counted_base**)((int)_Left + 4) = value;
    }

    internal unsafe static boost.qn* cjb(boost.qn* _Arg)
    {
        return _Arg;
    }

    internal unsafe static void cjd(boost.qn* a, boost.qn* b)
    {
        // Performs the same two-word swap as cja, under the parameter names a and b.
        var partPmt = *(PartPmt**)a;
        *(boost.qn**)a = *(boost.qn**)b;
        *(PartPmt**)b = partPmt;
        var value = *(boost.detail.sp_counted_base**)((int)b + 4);
        *(int*)((int)b + 4) = *(int*)((int)a + 4);
        *(boost.detail.sp_counted_base**)((int)a + 4) = value;
    }

    internal unsafe static void* DestroyPartPmtRectHolder(boost.rc* a, uint A_0)
    {
        // Follows the same pattern as DestroyPartPmtListHolder: drop the reference if the count
        // word is set, then free the 8-byte holder only when the low bit of A_0 is set.
        var num = *(int*)((int)a + 4);
        if (num != 0)
        {
            ReleaseCountBlock((uint)num);
        }
        if ((A_0 & 1u) != 0)
        {
            delete(a, 8u);
        }
        return a;
    }

    internal unsafe static PartPmtRect* GetPartPmtRect(boost.rc* a)
    {
        // Reads the object word without adding a reference.
        return *(PartPmtRect**)a;
    }

    internal unsafe static boost.rc* InitPartPmtRectHolder(boost.rc* a)
    {
        *(int*)a = 0;
        *(int*)((int)a + 4) = 0;
        return a;
    }

    internal unsafe static void SwapPartPmtRectHolders(boost.rc* a, boost.rc* other)
    {
        // Swaps the object words, then the count words, so both holders keep consistent pairs and
        // no count changes.
        var partPmtRect = *(PartPmtRect**)a;
        *(int*)a = *(int*)other;
        *(PartPmtRect**)other = partPmtRect;
        var value = *(boost.detail.sp_counted_base**)((int)other + 4);
        *(int*)((int)other + 4) = *(int*)((int)a + 4);
        *(boost.detail.sp_counted_base**)((int)a + 4) = value;
    }

    internal unsafe static void SwapPartPmtRectPointers(PartPmtRect** _Left, PartPmtRect** _Right)
    {
        // Exchanges only the raw rectangle pointers; no count block is touched.
        var partPmtRect = *(PartPmtRect**)_Left;
        *(PartPmtRect**)_Left = *(PartPmtRect**)_Right;
        *(PartPmtRect**)_Right = partPmtRect;
    }

    internal unsafe static PartPmtRect** MovePartPmtRectPointer(PartPmtRect** _Arg)
    {
        return _Arg;
    }

    internal unsafe static boost.detail.sp_any_pointer* ConstructAnyPointer(boost.detail.sp_any_pointer* a, boost.rc* A_0) => a;

    internal unsafe static boost.detail.sp_any_pointer* ConstructAnyPointer(boost.detail.sp_any_pointer* a, PartPmtRect* A_0) => a;

    /// <summary>
    /// Returns null, as do the typed and local PartPmtRect deleter getters below.
    /// </summary>
    internal unsafe static void* GetPartPmtRectUntypedDeleter(boost.detail.wb* a) => default;

    internal unsafe static void* GetPartPmtRectDeleter(boost.detail.wb* a, type_info* A_0) => default;

    internal unsafe static void* GetPartPmtRectLocalDeleter(boost.detail.wb* a, type_info* A_0) => default;

    internal unsafe static void DisposePartPmtRect(boost.detail.wb* a)
    {
        // Reads the object pointer at offset 12 of the count block and deletes it. A null in that
        // word does nothing.
        DeletePartPmtRect((PartPmtRect*)(*(int*)((int)a + 12)));
    }

    internal unsafe static void DeletePartPmtRect(PartPmtRect* x)
    {
        if (x != null)
        {
            DestructPartPmtRect(x);
            // Whole object is 40 bytes; freeing uses the same size it was allocated with.
            delete(x, 40u);
        }
    }

    internal unsafe static void* DestroyPartPmtRect(PartPmtRect* a, uint A_0)
    {
        // The teardown always runs, and the 40 bytes are freed only when the low bit of A_0 is
        // set.
        DestructPartPmtRect(a);
        if ((A_0 & 1u) != 0)
        {
            delete(a, 40u);
        }
        return a;
    }

    internal unsafe static void* DestroyPartPmtRectListHolder(boost.rd* a, uint A_0)
    {
        // Drops the list's reference only when the count word is non-zero, so an empty holder
        // releases nothing.
        var num = *(int*)((int)a + 4);
        if (num != 0)
        {
            ReleaseCountBlock((uint)num);
        }
        if ((A_0 & 1u) != 0)
        {
            delete(a, 8u);
        }
        return a;
    }

    internal unsafe static PartPmtRectList* GetPartPmtRectList(boost.rd* a)
    {
        // Returns the raw list pointer with no reference added.
        return *(PartPmtRectList**)a;
    }

    internal unsafe static boost.rd* InitPartPmtRectListHolder(boost.rd* a)
    {
        *(int*)a = 0;
        *(int*)((int)a + 4) = 0;
        return a;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsPartPmtRectHolderEmpty(boost.rc* a)
    {
        // True when the holder's object word is zero, meaning it holds nothing; the count word is
        // not checked.
        return *(int*)a == 0;
    }

    internal unsafe static void SwapPartPmtRectListHolders(boost.rd* a, boost.rd* other)
    {
        // Swaps the two words of each holder in step, so each list stays with its own count.
        var partPmtRectList = *(PartPmtRectList**)a;
        *(int*)a = *(int*)other;
        *(PartPmtRectList**)other = partPmtRectList;
        var value = *(boost.detail.sp_counted_base**)((int)other + 4);
        *(int*)((int)other + 4) = *(int*)((int)a + 4);
        *(boost.detail.sp_counted_base**)((int)a + 4) = value;
    }

    internal unsafe static void SwapPartPmtRectListPointers(PartPmtRectList** _Left, PartPmtRectList** _Right)
    {
        var partPmtRectList = *(PartPmtRectList**)_Left;
        *(PartPmtRectList**)_Left = *(PartPmtRectList**)_Right;
        *(PartPmtRectList**)_Right = partPmtRectList;
    }

    internal unsafe static PartPmtRectList** MovePartPmtRectListPointer(PartPmtRectList** _Arg)
    {
        return _Arg;
    }

    internal unsafe static boost.detail.sp_any_pointer* ConstructAnyPointer(boost.detail.sp_any_pointer* a, boost.rd* A_0) => a;

    internal unsafe static boost.detail.sp_any_pointer* ConstructAnyPointer(boost.detail.sp_any_pointer* a, PartPmtRectList* A_0) => a;

    /// <summary>
    /// Returns null, as do the typed and local PartPmtRectList deleter getters below.
    /// </summary>
    internal unsafe static void* GetPartPmtRectListUntypedDeleter(boost.detail.wr* a) => default;

    internal unsafe static void* GetPartPmtRectListDeleter(boost.detail.wr* a, type_info* A_0) => default;

    internal unsafe static void* GetPartPmtRectListLocalDeleter(boost.detail.wr* a, type_info* A_0) => default;

    internal unsafe static void DisposePartPmtRectList(boost.detail.wr* a)
    {
        // Passes the list pointer from offset 12 of the count block to DeletePartPmtRectList,
        // which ignores null.
        DeletePartPmtRectList((PartPmtRectList*)(*(int*)((int)a + 12)));
    }

    internal unsafe static void DeletePartPmtRectList(PartPmtRectList* x)
    {
        if (x != null)
        {
            DestructPartPmtRectList(x);
            // A PartPmtRectList is freed as 12 bytes, the same size DestroyPartPmtRectList uses.
            delete(x, 12u);
        }
    }

    internal unsafe static void* DestroyPartPmtRectList(PartPmtRectList* a, uint A_0)
    {
        // The teardown always runs; the 12 bytes are freed only when the low bit of A_0 is set.
        DestructPartPmtRectList(a);
        if ((A_0 & 1u) != 0)
        {
            delete(a, 12u);
        }
        return a;
    }

    internal unsafe static void ReleasePartTopItemHolder(boost.wz* a)
    {
        // Drops the reference but leaves both words in place, unlike DestroyPartTopItemHolder,
        // which can also free the holder. The holder must be reset or overwritten before it is
        // released again.
        var num = *(int*)((int)a + 4);
        if (num != 0)
        {
            ReleaseCountBlock((uint)num);
        }
    }

    internal unsafe static void* DestroyPartTopItemHolder(boost.wz* a, uint A_0)
    {
        // Releases the count before the optional delete, so the count word is read while the
        // holder's storage is still valid.
        var num = *(int*)((int)a + 4);
        if (num != 0)
        {
            ReleaseCountBlock((uint)num);
        }
        if ((A_0 & 1u) != 0)
        {
            delete(a, 8u);
        }
        return a;
    }

    internal unsafe static PartTopItem* GetPartTopItem(boost.wz* a)
    {
        return *(PartTopItem**)a;
    }

    internal unsafe static boost.wz* InitPartTopItemHolder(boost.wz* a)
    {
        *(int*)a = 0;
        *(int*)((int)a + 4) = 0;
        return a;
    }

    internal unsafe static void SwapPartTopItemHolders(boost.wz* a, boost.wz* other)
    {
        // Swaps object words and then count words, moving ownership without any count changes.
        var partTopItem = *(PartTopItem**)a;
        *(int*)a = *(int*)other;
        *(PartTopItem**)other = partTopItem;
        var value = *(boost.detail.sp_counted_base**)((int)other + 4);
        *(int*)((int)other + 4) = *(int*)((int)a + 4);
        *(boost.detail.sp_counted_base**)((int)a + 4) = value;
    }

    internal unsafe static void SwapPartTopItemPointers(PartTopItem** _Left, PartTopItem** _Right)
    {
        var partTopItem = *(PartTopItem**)_Left;
        *(PartTopItem**)_Left = *(PartTopItem**)_Right;
        *(PartTopItem**)_Right = partTopItem;
    }

    internal unsafe static PartTopItem** MovePartTopItemPointer(PartTopItem** _Arg)
    {
        return _Arg;
    }

    internal unsafe static boost.detail.sp_any_pointer* ConstructAnyPointer(boost.detail.sp_any_pointer* a, boost.wz* A_0) => a;

    internal unsafe static boost.detail.sp_any_pointer* ConstructAnyPointer(boost.detail.sp_any_pointer* a, PartTopItem* A_0) => a;

    /// <summary>
    /// Returns null, as do the typed and local PartTopItem deleter getters below.
    /// </summary>
    internal unsafe static void* GetPartTopItemUntypedDeleter(boost.detail.xa* a) => default;

    internal unsafe static void* GetPartTopItemDeleter(boost.detail.xa* a, type_info* A_0) => default;

    internal unsafe static void* GetPartTopItemLocalDeleter(boost.detail.xa* a, type_info* A_0) => default;

    internal unsafe static void* DestroyPartTopItemListHolder(boost.qp* a, uint A_0)
    {
        // Releases when the count word is non-zero, then frees the 8-byte holder only when the low
        // bit of A_0 is set.
        var num = *(int*)((int)a + 4);
        if (num != 0)
        {
            ReleaseCountBlock((uint)num);
        }
        if ((A_0 & 1u) != 0)
        {
            delete(a, 8u);
        }
        return a;
    }

    internal unsafe static PartTopItemList* GetPartTopItemList(boost.qp* a)
    {
        return *(PartTopItemList**)a;
    }

    internal unsafe static boost.qp* InitPartTopItemListHolder(boost.qp* a)
    {
        *(int*)a = 0;
        *(int*)((int)a + 4) = 0;
        return a;
    }

    internal unsafe static void SwapPartTopItemListHolders(boost.qp* a, boost.qp* other)
    {
        // Swaps both words in step, so each list keeps its own count block.
        var partTopItemList = *(PartTopItemList**)a;
        *(int*)a = *(int*)other;
        *(PartTopItemList**)other = partTopItemList;
        var value = *(boost.detail.sp_counted_base**)((int)other + 4);
        *(int*)((int)other + 4) = *(int*)((int)a + 4);
        *(boost.detail.sp_counted_base**)((int)a + 4) = value;
    }

    internal unsafe static void SwapPartTopItemListPointers(PartTopItemList** _Left, PartTopItemList** _Right)
    {
        var partTopItemList = *(PartTopItemList**)_Left;
        *(PartTopItemList**)_Left = *(PartTopItemList**)_Right;
        *(PartTopItemList**)_Right = partTopItemList;
    }

    internal unsafe static PartTopItemList** MovePartTopItemListPointer(PartTopItemList** _Arg)
    {
        return _Arg;
    }

    internal unsafe static boost.detail.sp_any_pointer* ConstructAnyPointer(boost.detail.sp_any_pointer* a, boost.qp* A_0) => a;

    internal unsafe static boost.detail.sp_any_pointer* ConstructAnyPointer(boost.detail.sp_any_pointer* a, PartTopItemList* A_0) => a;

    /// <summary>
    /// Returns null, as do the typed and local PartTopItemList deleter getters below.
    /// </summary>
    internal unsafe static void* GetPartTopItemListUntypedDeleter(boost.detail.xr* a) => default;

    internal unsafe static void* GetPartTopItemListDeleter(boost.detail.xr* a, type_info* A_0) => default;

    internal unsafe static void* GetPartTopItemListLocalDeleter(boost.detail.xr* a, type_info* A_0) => default;

    internal unsafe static void DisposePartTopItemList(boost.detail.xr* a)
    {
        // Reads the list pointer 12 bytes into the count block and deletes it; null is ignored by
        // DeletePartTopItemList.
        DeletePartTopItemList((PartTopItemList*)(*(int*)((int)a + 12)));
    }

    internal unsafe static void DeletePartTopItemList(PartTopItemList* x)
    {
        if (x != null)
        {
            DestructPartTopItemList(x);
            // A PartTopItemList is freed as 12 bytes, the same size DestroyPartTopItemList uses.
            delete(x, 12u);
        }
    }

    internal unsafe static void* DestroyPartTopItemList(PartTopItemList* a, uint A_0)
    {
        DestructPartTopItemList(a);
        if ((A_0 & 1u) != 0)
        {
            delete(a, 12u);
        }
        return a;
    }

    internal unsafe static void* DestroyPath2DHolder(boost.qz* a, uint A_0)
    {
        // Follows the same release-then-optional-free sequence for a Path2D holder. An empty
        // holder releases nothing.
        var num = *(int*)((int)a + 4);
        if (num != 0)
        {
            ReleaseCountBlock((uint)num);
        }
        if ((A_0 & 1u) != 0)
        {
            delete(a, 8u);
        }
        return a;
    }

    internal unsafe static Path2D* GetPath2D(boost.qz* a)
    {
        return *(Path2D**)a;
    }

    internal unsafe static boost.qz* InitPath2DHolder(boost.qz* a)
    {
        *(int*)a = 0;
        *(int*)((int)a + 4) = 0;
        return a;
    }

    internal unsafe static void SwapPath2DHolders(boost.qz* a, boost.qz* other)
    {
        // Swaps object and count words together, so each path stays with its own count.
        var path2D = *(Path2D**)a;
        *(int*)a = *(int*)other;
        *(Path2D**)other = path2D;
        var value = *(boost.detail.sp_counted_base**)((int)other + 4);
        *(int*)((int)other + 4) = *(int*)((int)a + 4);
        *(boost.detail.sp_counted_base**)((int)a + 4) = value;
    }

    internal unsafe static void SwapPath2DPointers(Path2D** _Left, Path2D** _Right)
    {
        var path2D = *(Path2D**)_Left;
        *(Path2D**)_Left = *(Path2D**)_Right;
        *(Path2D**)_Right = path2D;
    }

    internal unsafe static Path2D** MovePath2DPointer(Path2D** _Arg)
    {
        return _Arg;
    }

    internal unsafe static boost.detail.sp_any_pointer* ConstructAnyPointer(boost.detail.sp_any_pointer* a, boost.qz* A_0) => a;

    internal unsafe static boost.detail.sp_any_pointer* ConstructAnyPointer(boost.detail.sp_any_pointer* a, Path2D* A_0) => a;

    /// <summary>
    /// Returns null, as do the typed and local Path2D deleter getters below.
    /// </summary>
    internal unsafe static void* GetPath2DUntypedDeleter(boost.detail.yd* a) => default;

    internal unsafe static void* GetPath2DDeleter(boost.detail.yd* a, type_info* A_0) => default;

    internal unsafe static void* GetPath2DLocalDeleter(boost.detail.yd* a, type_info* A_0) => default;

    internal unsafe static void* DestroyPath2DListHolder(boost.ra* a, uint A_0)
    {
        // Releases the Path2DList reference only for a non-zero count word, then frees the holder
        // when the low bit of A_0 is set.
        var num = *(int*)((int)a + 4);
        if (num != 0)
        {
            ReleaseCountBlock((uint)num);
        }
        if ((A_0 & 1u) != 0)
        {
            delete(a, 8u);
        }
        return a;
    }

    internal unsafe static Path2DList* GetPath2DList(boost.ra* a)
    {
        return *(Path2DList**)a;
    }

    internal unsafe static boost.ra* InitPath2DListHolder(boost.ra* a)
    {
        *(int*)a = 0;
        *(int*)((int)a + 4) = 0;
        return a;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsPath2DHolderEmpty(boost.qz* a)
    {
        // Uses the same object-word test as IsPartPmtRectHolderEmpty, for a Path2D holder; the
        // count word is not read.
        return *(int*)a == 0;
    }

    internal unsafe static void SwapPath2DListHolders(boost.ra* a, boost.ra* other)
    {
        var path2DList = *(Path2DList**)a;
        *(int*)a = *(int*)other;
        *(Path2DList**)other = path2DList;
        var value = *(boost.detail.sp_counted_base**)((int)other + 4);
        *(int*)((int)other + 4) = *(int*)((int)a + 4);
        *(boost.detail.sp_counted_base**)((int)a + 4) = value;
    }

    internal unsafe static void SwapPath2DListPointers(Path2DList** _Left, Path2DList** _Right)
    {
        var path2DList = *(Path2DList**)_Left;
        *(Path2DList**)_Left = *(Path2DList**)_Right;
        *(Path2DList**)_Right = path2DList;
    }

    internal unsafe static Path2DList** MovePath2DListPointer(Path2DList** _Arg)
    {
        return _Arg;
    }

    internal unsafe static boost.detail.sp_any_pointer* ConstructAnyPointer(boost.detail.sp_any_pointer* a, boost.ra* A_0) => a;

    internal unsafe static boost.detail.sp_any_pointer* ConstructAnyPointer(boost.detail.sp_any_pointer* a, Path2DList* A_0) => a;

    /// <summary>
    /// Returns null, as do the typed and local Path2DList deleter getters below.
    /// </summary>
    internal unsafe static void* GetPath2DListUntypedDeleter(boost.detail.yv* a) => default;

    internal unsafe static void* GetPath2DListDeleter(boost.detail.yv* a, type_info* A_0) => default;

    internal unsafe static void* GetPath2DListLocalDeleter(boost.detail.yv* a, type_info* A_0) => default;

    internal unsafe static void DisposePath2DList(boost.detail.yv* a)
    {
        // Deletes the list whose pointer sits 12 bytes into the count block; null does nothing.
        DeletePath2DList((Path2DList*)(*(int*)((int)a + 12)));
    }

    internal unsafe static void DeletePath2DList(Path2DList* x)
    {
        if (x != null)
        {
            DestructPath2DList(x);
            delete(x, 12u);
        }
    }

    internal unsafe static void* DestroyPath2DList(Path2DList* a, uint A_0)
    {
        // The teardown always runs, and the 12 bytes are freed only when the low bit of A_0 is
        // set.
        DestructPath2DList(a);
        if ((A_0 & 1u) != 0)
        {
            delete(a, 12u);
        }
        return a;
    }

    /// <summary>
    /// Adds the vector's X to the double at offset 0 and its Y to the double at offset 8, updating
    /// the point in place. Example: point (1,2) plus vector (3,-1) gives (4,1).
    /// </summary>
    internal unsafe static void Point2DAdditionAssignment(Point2D* a, Vector2D* vec)
    {
        *(double*)a = DoublePairGetX((DoublePair*)vec) + *(double*)a;
        *(double*)((int)a + 8) = DoublePairGetY((DoublePair*)vec) + *(double*)((int)a + 8);
    }

    internal unsafe static void* DestroyPoint2DHolder(boost.au* a, uint A_0)
    {
        var num = *(int*)((int)a + 4);
        if (num != 0)
        {
            ReleaseCountBlock((uint)num);
        }
        if ((A_0 & 1u) != 0)
        {
            delete(a, 8u);
        }
        return a;
    }

    internal unsafe static void ReleasePoint2DHolder(boost.au* a)
    {
        // Drops the point's reference and leaves both words as they were, so the holder must be
        // reset before reuse.
        var num = *(int*)((int)a + 4);
        if (num != 0)
        {
            ReleaseCountBlock((uint)num);
        }
    }

    internal unsafe static boost.au* InitPoint2DHolder(boost.au* a)
    {
        *(int*)a = 0;
        *(int*)((int)a + 4) = 0;
        return a;
    }

    internal unsafe static Vector2D* GetVector2D(boost.at* a)
    {
        // Reads only the object word; the caller gets a plain pointer without adding a reference.
        return *(Vector2D**)a;
    }

    internal unsafe static void SwapPoint2DHolders(boost.au* a, boost.au* other)
    {
        // Swaps object and count words in step; no reference count changes.
        var point2D = *(Point2D**)a;
        *(int*)a = *(int*)other;
        *(Point2D**)other = point2D;
        var value = *(boost.detail.sp_counted_base**)((int)other + 4);
        *(int*)((int)other + 4) = *(int*)((int)a + 4);
        *(boost.detail.sp_counted_base**)((int)a + 4) = value;
    }

    internal unsafe static void SwapPoint2DPointers(Point2D** _Left, Point2D** _Right)
    {
        var point2D = *(Point2D**)_Left;
        *(Point2D**)_Left = *(Point2D**)_Right;
        *(Point2D**)_Right = point2D;
    }

    internal unsafe static Point2D** MovePoint2DPointer(Point2D** _Arg)
    {
        return _Arg;
    }

    internal unsafe static boost.detail.sp_any_pointer* ConstructAnyPointer(boost.detail.sp_any_pointer* a, boost.au* A_0) => a;

    internal unsafe static boost.detail.sp_any_pointer* ConstructAnyPointer(boost.detail.sp_any_pointer* a, Point2D* A_0) => a;

    /// <summary>
    /// Returns null, as do the typed and local Point2D deleter getters below.
    /// </summary>
    internal unsafe static void* GetPoint2DUntypedDeleter(boost.detail.zd* a) => default;

    internal unsafe static void* GetPoint2DDeleter(boost.detail.zd* a, type_info* A_0) => default;

    internal unsafe static void* GetPoint2DLocalDeleter(boost.detail.zd* a, type_info* A_0) => default;

    internal unsafe static void DisposePoint2D(boost.detail.zd* a)
    {
        // Reads the point pointer 12 bytes into the count block and deletes it; null is ignored.
        DeletePoint2D((Point2D*)(*(int*)((int)a + 12)));
    }

    internal unsafe static void DeletePoint2D(Point2D* x)
    {
        if (x != null)
        {
            // The point is torn down through the DoublePair teardown before its storage is freed.
            DestructDoublePair((DoublePair*)x);
            // Point object is 16 bytes, two doubles.
            delete(x, 16u);
        }
    }

    internal unsafe static void* DestroyPoint2D(Point2D* a, uint A_0)
    {
        // Performs the same DoublePair teardown as DeletePoint2D, with no null check. The 16 bytes
        // are freed only when the low bit of A_0 is set.
        DestructDoublePair((DoublePair*)a);
        if ((A_0 & 1u) != 0)
        {
            delete(a, 16u);
        }
        return a;
    }

    internal unsafe static void* DestroyPoly2DListHolder(boost.pi* a, uint A_0)
    {
        // Releases the Poly2DList reference when the count word is non-zero, then frees the 8-byte
        // holder when the low bit of A_0 is set.
        var num = *(int*)((int)a + 4);
        if (num != 0)
        {
            ReleaseCountBlock((uint)num);
        }
        if ((A_0 & 1u) != 0)
        {
            delete(a, 8u);
        }
        return a;
    }

    internal unsafe static Poly2DList* GetPoly2DList(boost.pi* a)
    {
        return *(Poly2DList**)a;
    }

    internal unsafe static boost.pi* InitPoly2DListHolder(boost.pi* a)
    {
        *(int*)a = 0;
        *(int*)((int)a + 4) = 0;
        return a;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsPolygon2DHolderEmpty(boost.ld* a)
    {
        // Treats a zero object word as empty and does not read the count word.
        return *(int*)a == 0;
    }

    internal unsafe static std.zl* AdvancePolygon2DIterator(std.zl* a, int _Off)
    {
        *(boost.ld**)a = (boost.ld*)((int)(*(boost.ld**)a) + (_Off << 3));
        return a;
    }

    internal unsafe static void SwapPoly2DListHolders(boost.pi* a, boost.pi* other)
    {
        // Swaps object and count words together, so each polygon list keeps its own count.
        var poly2DList = *(Poly2DList**)a;
        *(int*)a = *(int*)other;
        *(Poly2DList**)other = poly2DList;
        var value = *(boost.detail.sp_counted_base**)((int)other + 4);
        *(int*)((int)other + 4) = *(int*)((int)a + 4);
        *(boost.detail.sp_counted_base**)((int)a + 4) = value;
    }

    internal unsafe static std.zm* AdvancePolygon2DIterator(std.zm* a, int _Off)
    {
        *(boost.ld**)a = (boost.ld*)((int)(*(boost.ld**)a) + (_Off << 3));
        return a;
    }

    internal unsafe static void DeallocatePolygon2DHolders(std.zq* a, boost.ld* _Ptr, uint _Count)
    {
        // Frees _Count slots of 8 bytes, so _Count must equal the one passed to
        // AllocatePolygon2DHolders.
        Deallocate(_Ptr, _Count, 8u);
    }

    internal unsafe static boost.ld* AllocatePolygon2DHolders(std.zq* a, uint _Count)
    {
        // Reserves raw space for _Count 8-byte holders without initialising them; the caller fills
        // each slot.
        return (boost.ld*)Allocate(_Count, 8u, _0_Newsize: true);
    }

    internal unsafe static boost.ld* AllocatePolygon2DHolders(std.zu* a, uint _Count)
    {
        // Allocates the same way as the std.zq overload and never reads its allocator argument.
        return (boost.ld*)Allocate(_Count, 8u, _0_Newsize: true);
    }

    internal unsafe static void DeallocatePolygon2DHolders(std.zu* a, boost.ld* _Ptr, uint _Count)
    {
        // Frees with the same 8-byte size and count rule as the std.zq overload.
        Deallocate(_Ptr, _Count, 8u);
    }

    internal unsafe static boost.ld* cpo(boost.ld* _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static boost.ld* cpp(boost.ld* _Arg)
    {
        return _Arg;
    }

    internal unsafe static void DestroyPolygon2DHolders(boost.ld* _First, boost.ld* _Last, std.zq* _Al)
    {
        var ptr = _First;
        // Performs the same slot-by-slot release as DestroyPartPmtHolders, over 8-byte polygon
        // holders. The slots keep their words afterwards.
        if (_First != _Last)
        {
            do
            {
                // Releases each polygon-list holder in order; empty ranges release nothing.
                var num = *(int*)((int)ptr + 4);
                if (num != 0)
                {
                    ReleaseCountBlock((uint)num);
                }
                // Advances by exactly one holder. _Last must lie a whole number of 8-byte steps
                // from _First for the loop to end.
                ptr = (boost.ld*)((int)ptr + 8);
            } while (ptr != _Last);
        }
    }

    internal unsafe static void SwapPoly2DListPointers(Poly2DList** _Left, Poly2DList** _Right)
    {
        // Exchanges the raw list pointers with no count changes, matching the other Swap*Pointers
        // helpers.
        var poly2DList = *(Poly2DList**)_Left;
        *(Poly2DList**)_Left = *(Poly2DList**)_Right;
        *(Poly2DList**)_Right = poly2DList;
    }
}
