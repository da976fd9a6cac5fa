using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Swaps two shared handles laid out as an object pointer at offset 0 and a control block
    /// pointer at offset 4; both halves must move together, or a handle would point at one object
    /// while counting references for another.
    /// </summary>
    internal unsafe static void bln(boost.le* self, boost.le* other)
    {
        boost.detail.sp_counted_base* counter;
        NestProfessor.GlViewPort* pointer = *(NestProfessor.GlViewPort**)self;
        *(NestProfessor.GlViewPort**)self = *(NestProfessor.GlViewPort**)other;
        *(NestProfessor.GlViewPort**)other = pointer;
        // The control block is swapped through the 4-byte offset, so this layout holds only while
        // pointers are 4 bytes wide; on a 64-bit layout the second field starts at offset 8.
        counter = *(boost.detail.sp_counted_base**)((byte*)other + 4);
        *(boost.detail.sp_counted_base**)((byte*)other + 4) = *(boost.detail.sp_counted_base**)((byte*)self + 4);
        *(boost.detail.sp_counted_base**)((byte*)self + 4) = counter;
    }

    internal unsafe static std.ep* bfg(std.ep* self)
    {
        return self;
    }

    /// <summary>
    /// Swaps only the raw pointers; no control block is involved, so no count changes.
    /// </summary>
    internal unsafe static void blp(NestProfessor.GlViewPort** _Left, NestProfessor.GlViewPort** _Right)
    {
        NestProfessor.GlViewPort* x;
        x = *_Left;
        *_Left = *_Right;
        *_Right = x;
    }

    internal unsafe static NestProfessor.GlViewPort** blr(NestProfessor.GlViewPort** _Arg)
    {
        return _Arg;
    }

    internal unsafe static boost.detail.sp_any_pointer* blt(boost.detail.sp_any_pointer* self, boost.le* pointee)
    {
        return self;
    }

    internal unsafe static boost.detail.sp_any_pointer* blu(boost.detail.sp_any_pointer* self, NestProfessor.GlViewPort* pointee)
    {
        return self;
    }

    /// <summary>
    /// Always returns null, whatever the control block holds.
    /// </summary>
    internal unsafe static void* blv(boost.detail.lf* self)
    {
        return null;
    }

    /// <summary>
    /// Always returns null for any requested type.
    /// </summary>
    internal unsafe static void* blw(boost.detail.lf* self, type_info* typeInfo)
    {
        return null;
    }

    internal unsafe static void* blx(boost.detail.lf* self, type_info* typeInfo)
    {
        return null;
    }

    /// <summary>
    /// Disposes of the owned GlViewPort through the object pointer the control block keeps at
    /// offset 12.
    /// </summary>
    internal unsafe static void DisposeGlViewPort(boost.detail.lf* self)
    {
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
            DestructGlViewPort(x);
            delete(x, 88u);
        }
    }

    /// <summary>
    /// Runs DestructGlViewPort unconditionally, then frees the 88-byte block only when bit 0 of
    /// flags is set; the pointer is returned in both cases, though after freeing it must not be
    /// used.
    /// </summary>
    internal unsafe static void* bmd(NestProfessor.GlViewPort* self, uint flags)
    {
        DestructGlViewPort(self);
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
    internal unsafe static void bme(boost.lo* self)
    {
        uint num;
        num = *(uint*)((byte*)self + 4);
        // A zero control block means the handle never owned anything; skipping ReleaseCountBlock
        // here keeps empty handles from being released.
        if (num != 0L)
        {
            ReleaseCountBlock(num);
        }
    }

    internal unsafe static void bmf(boost.lp* self)
    {
        uint num;
        num = *(uint*)((byte*)self + 4);
        if (num != 0L)
        {
            ReleaseCountBlock(num);
        }
    }

    internal unsafe static void bmg(boost.lq* self)
    {
        uint num;
        num = *(uint*)((byte*)self + 4);
        if (num != 0L)
        {
            ReleaseCountBlock(num);
        }
    }

    internal unsafe static void bmh(boost.lr* self)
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
    internal unsafe static void* bmi(boost.lr* self, uint flags)
    {
        uint num;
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
    internal unsafe static NestProfessor.ImpData* bmj(boost.lr* self)
    {
        return *(NestProfessor.ImpData**)self;
    }

    /// <summary>
    /// Resets the handle to empty by zeroing both fields; it does not release the old reference, so
    /// call it only on storage that holds no live reference, or that reference is never released.
    /// </summary>
    internal unsafe static boost.lr* bml(boost.lr* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    /// <summary>
    /// A handle counts as empty when its object pointer is zero; the control block is not checked.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool bmm(boost.lq* self)
    {
        return *(int*)self == 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool bmp(boost.lo* self)
    {
        return *(int*)self == 0;
    }

    /// <summary>
    /// Same two-field swap for ImpData handles; no reference count changes because ownership is
    /// exchanged rather than copied.
    /// </summary>
    internal unsafe static void bms(boost.lr* self, boost.lr* other)
    {
        NestProfessor.ImpData* _Left;
        boost.detail.sp_counted_base* _Right;
        _Left = *(NestProfessor.ImpData**)self;
        *(NestProfessor.ImpData**)self = *(NestProfessor.ImpData**)other;
        *(NestProfessor.ImpData**)other = _Left;
        _Right = *(boost.detail.sp_counted_base**)((byte*)other + 4);
        *(boost.detail.sp_counted_base**)((byte*)other + 4) = *(boost.detail.sp_counted_base**)((byte*)self + 4);
        *(boost.detail.sp_counted_base**)((byte*)self + 4) = _Right;
    }

    internal unsafe static void bmu(NestProfessor.ImpData** _Left, NestProfessor.ImpData** _Right)
    {
        NestProfessor.ImpData* x;
        x = *_Left;
        *_Left = *_Right;
        *_Right = x;
    }

    internal unsafe static NestProfessor.ImpData** bmw(NestProfessor.ImpData** _Arg)
    {
        return _Arg;
    }

    internal unsafe static boost.detail.sp_any_pointer* bmz(boost.detail.sp_any_pointer* self, boost.lr* pointee)
    {
        return self;
    }

    internal unsafe static boost.detail.sp_any_pointer* bna(boost.detail.sp_any_pointer* self, NestProfessor.ImpData* pointee)
    {
        return self;
    }

    internal unsafe static void* bnb(boost.detail.ls* self)
    {
        return null;
    }

    internal unsafe static void* bnc(boost.detail.ls* self, type_info* typeInfo)
    {
        return null;
    }

    internal unsafe static void* bnd(boost.detail.ls* self, type_info* typeInfo)
    {
        return null;
    }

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
            DestructImpData(x);
            delete(x, 48u);
        }
    }

    /// <summary>
    /// DestructImpData always runs; the 48-byte block is freed only when bit 0 of flags is set.
    /// </summary>
    internal unsafe static void* bnj(NestProfessor.ImpData* self, uint flags)
    {
        DestructImpData(self);
        if ((flags & 1) != 0)
        {
            delete(self, 48u);
        }

        return self;
    }

    internal unsafe static void bnk(boost.ma* self)
    {
        uint num;
        num = *(uint*)((byte*)self + 4);
        if (num != 0L)
        {
            ReleaseCountBlock(num);
        }
    }

    internal unsafe static void* bnl(boost.ma* self, uint flags)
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

    internal unsafe static NestProfessor.ImpDataList* bnm(boost.ma* self)
    {
        return *(NestProfessor.ImpDataList**)self;
    }

    internal unsafe static boost.ma* bno(boost.ma* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    /// <summary>
    /// Same two-field swap for ImpDataList handles; the object pointer and the control block at
    /// offset 4 are exchanged as a pair.
    /// </summary>
    internal unsafe static void bnp(boost.ma* self, boost.ma* other)
    {
        NestProfessor.ImpDataList* _Left;
        boost.detail.sp_counted_base* _Right;
        _Left = *(NestProfessor.ImpDataList**)self;
        *(NestProfessor.ImpDataList**)self = *(NestProfessor.ImpDataList**)other;
        *(NestProfessor.ImpDataList**)other = _Left;
        _Right = *(boost.detail.sp_counted_base**)((byte*)other + 4);
        *(boost.detail.sp_counted_base**)((byte*)other + 4) = *(boost.detail.sp_counted_base**)((byte*)self + 4);
        *(boost.detail.sp_counted_base**)((byte*)self + 4) = _Right;
    }

    internal unsafe static void bnr(NestProfessor.ImpDataList** _Left, NestProfessor.ImpDataList** _Right)
    {
        NestProfessor.ImpDataList* x;
        x = *_Left;
        *_Left = *_Right;
        *_Right = x;
    }

    internal unsafe static NestProfessor.ImpDataList** bnt(NestProfessor.ImpDataList** _Arg)
    {
        return _Arg;
    }

    internal unsafe static boost.detail.sp_any_pointer* bnw(boost.detail.sp_any_pointer* self, boost.ma* pointee)
    {
        return self;
    }

    internal unsafe static boost.detail.sp_any_pointer* bnx(boost.detail.sp_any_pointer* self, NestProfessor.ImpDataList* pointee)
    {
        return self;
    }

    internal unsafe static void* bny(boost.detail.mj* self)
    {
        return null;
    }

    internal unsafe static void* bnz(boost.detail.mj* self, type_info* typeInfo)
    {
        return null;
    }

    internal unsafe static void* boa(boost.detail.mj* self, type_info* typeInfo)
    {
        return null;
    }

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

    internal unsafe static void* bog(NestProfessor.ImpDataList* self, uint flags)
    {
        DestructImpDataList(self);
        if ((flags & 1) != 0)
        {
            delete(self, 12u);
        }

        return self;
    }

    internal unsafe static void* boh(boost.lp* self, uint flags)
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

    internal unsafe static NestProfessor.ImpLineArcItem* boi(boost.lp* self)
    {
        return *(NestProfessor.ImpLineArcItem**)self;
    }

    internal unsafe static boost.lp* bmo(boost.lp* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    /// <summary>
    /// Same two-field swap for ImpLineArcItem handles.
    /// </summary>
    internal unsafe static void bok(boost.lp* self, boost.lp* other)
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

    internal unsafe static void bom(NestProfessor.ImpLineArcItem** _Left, NestProfessor.ImpLineArcItem** _Right)
    {
        NestProfessor.ImpLineArcItem* x;
        x = *_Left;
        *_Left = *_Right;
        *_Right = x;
    }

    internal unsafe static NestProfessor.ImpLineArcItem** boo(NestProfessor.ImpLineArcItem** _Arg)
    {
        return _Arg;
    }

    internal unsafe static boost.detail.sp_any_pointer* bor(boost.detail.sp_any_pointer* self, boost.lp* pointee)
    {
        return self;
    }

    internal unsafe static boost.detail.sp_any_pointer* bos(boost.detail.sp_any_pointer* self, NestProfessor.ImpLineArcItem* pointee)
    {
        return self;
    }

    internal unsafe static void* bot(boost.detail.ms* self)
    {
        return null;
    }

    internal unsafe static void* bou(boost.detail.ms* self, type_info* typeInfo)
    {
        return null;
    }

    internal unsafe static void* bov(boost.detail.ms* self, type_info* typeInfo)
    {
        return null;
    }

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

    internal unsafe static void* bpb(NestProfessor.ImpLineArcItem* self, uint flags)
    {
        DestructImpLineArcItem(self);
        if ((flags & 1) != 0)
        {
            delete(self, 36u);
        }

        return self;
    }

    internal unsafe static void* bpc(boost.lq* self, uint flags)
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

    internal unsafe static NestProfessor.ImpLineArcItemList* bpd(boost.lq* self)
    {
        return *(NestProfessor.ImpLineArcItemList**)self;
    }

    internal unsafe static boost.lq* bmn(boost.lq* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    /// <summary>
    /// Same two-field swap for ImpLineArcItemList handles.
    /// </summary>
    internal unsafe static void bpf(boost.lq* self, boost.lq* other)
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

    internal unsafe static void bph(NestProfessor.ImpLineArcItemList** _Left, NestProfessor.ImpLineArcItemList** _Right)
    {
        NestProfessor.ImpLineArcItemList* x;
        x = *_Left;
        *_Left = *_Right;
        *_Right = x;
    }

    internal unsafe static NestProfessor.ImpLineArcItemList** bpj(NestProfessor.ImpLineArcItemList** _Arg)
    {
        return _Arg;
    }

    internal unsafe static boost.detail.sp_any_pointer* bpm(boost.detail.sp_any_pointer* self, boost.lq* pointee)
    {
        return self;
    }

    internal unsafe static boost.detail.sp_any_pointer* bpn(boost.detail.sp_any_pointer* self, NestProfessor.ImpLineArcItemList* pointee)
    {
        return self;
    }

    internal unsafe static void* bpo(boost.detail.nj* self)
    {
        return null;
    }

    internal unsafe static void* bpp(boost.detail.nj* self, type_info* typeInfo)
    {
        return null;
    }

    internal unsafe static void* bpq(boost.detail.nj* self, type_info* typeInfo)
    {
        return null;
    }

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

    internal unsafe static void* bpw(NestProfessor.ImpLineArcItemList* self, uint flags)
    {
        DestructImpLineArcItemList(self);
        if ((flags & 1) != 0)
        {
            delete(self, 12u);
        }

        return self;
    }

    internal unsafe static void* bpx(boost.lc* self, uint flags)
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

    internal unsafe static NestProfessor.ImpPolyData* bpy(boost.lc* self)
    {
        return *(NestProfessor.ImpPolyData**)self;
    }

    internal unsafe static boost.lc* bkz(boost.lc* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    /// <summary>
    /// Same two-field swap for ImpPolyData handles.
    /// </summary>
    internal unsafe static void bqa(boost.lc* self, boost.lc* other)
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

    internal unsafe static void bqc(NestProfessor.ImpPolyData** _Left, NestProfessor.ImpPolyData** _Right)
    {
        NestProfessor.ImpPolyData* x;
        x = *_Left;
        *_Left = *_Right;
        *_Right = x;
    }

    internal unsafe static NestProfessor.ImpPolyData** bqe(NestProfessor.ImpPolyData** _Arg)
    {
        return _Arg;
    }

    internal unsafe static boost.detail.sp_any_pointer* bqh(boost.detail.sp_any_pointer* self, boost.lc* pointee)
    {
        return self;
    }

    internal unsafe static boost.detail.sp_any_pointer* bqi(boost.detail.sp_any_pointer* self, NestProfessor.ImpPolyData* pointee)
    {
        return self;
    }

    internal unsafe static void* bqj(boost.detail.ns* self)
    {
        return null;
    }

    internal unsafe static void* bqk(boost.detail.ns* self, type_info* typeInfo)
    {
        return null;
    }

    internal unsafe static void* bql(boost.detail.ns* self, type_info* typeInfo)
    {
        return null;
    }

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

    internal unsafe static void* bqr(NestProfessor.ImpPolyData* self, uint flags)
    {
        DestructImpPolyData(self);
        if ((flags & 1) != 0)
        {
            delete(self, 40u);
        }

        return self;
    }

    internal unsafe static void* bqs(boost.lo* self, uint flags)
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

    internal unsafe static NestProfessor.ImpPolyDataList* bqt(boost.lo* self)
    {
        return *(NestProfessor.ImpPolyDataList**)self;
    }

    internal unsafe static boost.lo* bmq(boost.lo* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    /// <summary>
    /// Same two-field swap for ImpPolyDataList handles.
    /// </summary>
    internal unsafe static void bqv(boost.lo* self, boost.lo* other)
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

    internal unsafe static void bqx(NestProfessor.ImpPolyDataList** _Left, NestProfessor.ImpPolyDataList** _Right)
    {
        NestProfessor.ImpPolyDataList* x;
        x = *_Left;
        *_Left = *_Right;
        *_Right = x;
    }

    internal unsafe static NestProfessor.ImpPolyDataList** bqz(NestProfessor.ImpPolyDataList** _Arg)
    {
        return _Arg;
    }

    internal unsafe static boost.detail.sp_any_pointer* brc(boost.detail.sp_any_pointer* self, boost.lo* pointee)
    {
        return self;
    }

    internal unsafe static boost.detail.sp_any_pointer* brd(boost.detail.sp_any_pointer* self, NestProfessor.ImpPolyDataList* pointee)
    {
        return self;
    }

    internal unsafe static void* bre(boost.detail.oi* self)
    {
        return null;
    }

    internal unsafe static void* brf(boost.detail.oi* self, type_info* typeInfo)
    {
        return null;
    }

    internal unsafe static void* brg(boost.detail.oi* self, type_info* typeInfo)
    {
        return null;
    }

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

    internal unsafe static void* brm(NestProfessor.ImpPolyDataList* self, uint flags)
    {
        DestructImpPolyDataList(self);
        if ((flags & 1) != 0)
        {
            delete(self, 12u);
        }

        return self;
    }

    internal unsafe static void* brn(boost.kf* self, uint flags)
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
    internal unsafe static void brp(boost.kf* self, boost.kf* other)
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

    internal unsafe static void brs(NestProfessor.LineItem** _Left, NestProfessor.LineItem** _Right)
    {
        NestProfessor.LineItem* x;
        x = *_Left;
        *_Left = *_Right;
        *_Right = x;
    }

    internal unsafe static NestProfessor.LineItem** bru(NestProfessor.LineItem** _Arg)
    {
        return _Arg;
    }

    internal unsafe static boost.detail.sp_any_pointer* brw(boost.detail.sp_any_pointer* self, boost.kf* pointee)
    {
        return self;
    }

    internal unsafe static boost.detail.sp_any_pointer* brx(boost.detail.sp_any_pointer* self, NestProfessor.LineItem* pointee)
    {
        return self;
    }

    internal unsafe static void* bry(boost.detail.kr* self)
    {
        return null;
    }

    internal unsafe static void* brz(boost.detail.kr* self, type_info* typeInfo)
    {
        return null;
    }

    internal unsafe static void* bsa(boost.detail.kr* self, type_info* typeInfo)
    {
        return null;
    }

    internal unsafe static void bsg(boost.pg* self)
    {
        uint num;
        num = *(uint*)((byte*)self + 4);
        if (num != 0L)
        {
            ReleaseCountBlock(num);
        }
    }

    internal unsafe static void bsh(boost.pi* self)
    {
        uint num;
        num = *(uint*)((byte*)self + 4);
        if (num != 0L)
        {
            ReleaseCountBlock(num);
        }
    }

    internal unsafe static void bsi(boost.ph* self)
    {
        uint num;
        num = *(uint*)((byte*)self + 4);
        if (num != 0L)
        {
            ReleaseCountBlock(num);
        }
    }

    internal unsafe static void bsj(boost.pj* self)
    {
        uint num;
        num = *(uint*)((byte*)self + 4);
        if (num != 0L)
        {
            ReleaseCountBlock(num);
        }
    }

    internal unsafe static void* bsk(boost.pg* self, uint flags)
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

    internal unsafe static void ReleaseMatHolder(boost.pk* self)
    {
        uint num;
        num = *(uint*)((byte*)self + 4);
        if (num != 0L)
        {
            ReleaseCountBlock(num);
        }
    }

    internal unsafe static NestProfessor.MatList* bsp(boost.pg* self)
    {
        return *(NestProfessor.MatList**)self;
    }

    internal unsafe static boost.pg* bsr(boost.pg* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    internal unsafe static NestProfessor.Mat* bss(boost.pk* self)
    {
        return *(NestProfessor.Mat**)self;
    }

    /// <summary>
    /// Same two-field swap for MatList handles.
    /// </summary>
    internal unsafe static void bsu(boost.pg* self, boost.pg* other)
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

    internal unsafe static void bta(NestProfessor.MatList** _Left, NestProfessor.MatList** _Right)
    {
        NestProfessor.MatList* x;
        x = *_Left;
        *_Left = *_Right;
        *_Right = x;
    }

    internal unsafe static boost.ph* bsm(boost.ph* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    internal unsafe static boost.pj* bsn(boost.pj* self)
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

    internal unsafe static NestProfessor.MatList** bth(NestProfessor.MatList** _Arg)
    {
        return _Arg;
    }

    internal unsafe static boost.detail.sp_any_pointer* btk(boost.detail.sp_any_pointer* self, boost.pg* pointee)
    {
        return self;
    }

    internal unsafe static boost.detail.sp_any_pointer* btl(boost.detail.sp_any_pointer* self, NestProfessor.MatList* pointee)
    {
        return self;
    }

    internal unsafe static void* btm(boost.detail.pv* self)
    {
        return null;
    }

    internal unsafe static void* btn(boost.detail.pv* self, type_info* typeInfo)
    {
        return null;
    }

    internal unsafe static void* bto(boost.detail.pv* self, type_info* typeInfo)
    {
        return null;
    }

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

    internal unsafe static void* btu(NestProfessor.MatList* self, uint flags)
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
    internal unsafe static void* btv(boost.ar* self, uint flags)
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
    internal unsafe static void btx(boost.ar* self, boost.ar* other)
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

    internal unsafe static void btz(NestProfessor.Matrix2D** _Left, NestProfessor.Matrix2D** _Right)
    {
        NestProfessor.Matrix2D* x;
        x = *_Left;
        *_Left = *_Right;
        *_Right = x;
    }

    internal unsafe static NestProfessor.Matrix2D** bub(NestProfessor.Matrix2D** _Arg)
    {
        return _Arg;
    }

    internal unsafe static boost.detail.sp_any_pointer* bud(boost.detail.sp_any_pointer* self, boost.ar* pointee)
    {
        return self;
    }

    internal unsafe static boost.detail.sp_any_pointer* bue(boost.detail.sp_any_pointer* self, NestProfessor.Matrix2D* pointee)
    {
        return self;
    }

    internal unsafe static void* buf(boost.detail.qe* self)
    {
        return null;
    }

    internal unsafe static void* bug(boost.detail.qe* self, type_info* typeInfo)
    {
        return null;
    }

    internal unsafe static void* buh(boost.detail.qe* self, type_info* typeInfo)
    {
        return null;
    }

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
            DestructMatrix2D(x);
            delete(x, 72u);
        }
    }

    /// <summary>
    /// DestructMatrix2D always runs; the 72 bytes are freed only when bit 0 of flags is set.
    /// </summary>
    internal unsafe static void* bun(NestProfessor.Matrix2D* self, uint flags)
    {
        DestructMatrix2D(self);
        if ((flags & 1) != 0)
        {
            delete(self, 72u);
        }

        return self;
    }

    internal unsafe static void ReleasePartHolder(boost.qm* self)
    {
        uint num;
        num = *(uint*)((byte*)self + 4);
        if (num != 0L)
        {
            ReleaseCountBlock(num);
        }
    }

    internal unsafe static void bup(boost.qn* self)
    {
        uint num;
        num = *(uint*)((byte*)self + 4);
        if (num != 0L)
        {
            ReleaseCountBlock(num);
        }
    }

    internal unsafe static void ReleasePartPmtListHolder(boost.qo* self)
    {
        uint num;
        num = *(uint*)((byte*)self + 4);
        if (num != 0L)
        {
            ReleaseCountBlock(num);
        }
    }

    internal unsafe static void bur(boost.qp* self)
    {
        uint num;
        num = *(uint*)((byte*)self + 4);
        if (num != 0L)
        {
            ReleaseCountBlock(num);
        }
    }

    internal unsafe static void bus(boost.qq* self)
    {
        uint num;
        num = *(uint*)((byte*)self + 4);
        if (num != 0L)
        {
            ReleaseCountBlock(num);
        }
    }

    internal unsafe static void but(boost.qr* self)
    {
        uint num;
        num = *(uint*)((byte*)self + 4);
        if (num != 0L)
        {
            ReleaseCountBlock(num);
        }
    }

    internal unsafe static void buu(boost.qs* self)
    {
        uint num;
        num = *(uint*)((byte*)self + 4);
        if (num != 0L)
        {
            ReleaseCountBlock(num);
        }
    }

    internal unsafe static void ReleaseNestPartHolder(boost.qt* self)
    {
        uint num;
        num = *(uint*)((byte*)self + 4);
        if (num != 0L)
        {
            ReleaseCountBlock(num);
        }
    }

    internal unsafe static void buw(boost.qu* self)
    {
        uint num;
        num = *(uint*)((byte*)self + 4);
        if (num != 0L)
        {
            ReleaseCountBlock(num);
        }
    }

    internal unsafe static void bux(boost.qv* self)
    {
        uint num;
        num = *(uint*)((byte*)self + 4);
        if (num != 0L)
        {
            ReleaseCountBlock(num);
        }
    }

    internal unsafe static void buy(boost.qw* self)
    {
        uint num;
        num = *(uint*)((byte*)self + 4);
        if (num != 0L)
        {
            ReleaseCountBlock(num);
        }
    }

    internal unsafe static void buz(boost.qz* self)
    {
        uint num;
        num = *(uint*)((byte*)self + 4);
        if (num != 0L)
        {
            ReleaseCountBlock(num);
        }
    }

    internal unsafe static void bva(boost.ra* self)
    {
        uint num;
        num = *(uint*)((byte*)self + 4);
        if (num != 0L)
        {
            ReleaseCountBlock(num);
        }
    }

    internal unsafe static void bvb(boost.rc* self)
    {
        uint num;
        num = *(uint*)((byte*)self + 4);
        if (num != 0L)
        {
            ReleaseCountBlock(num);
        }
    }

    internal unsafe static void bvc(boost.rd* self)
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
    internal static NestProfessor.DXFDWG_VERSION_TYPE bvd(NestBridge.DXFDWG_VERSION_TYPE_EX iDxfdwgVersion)
    {
        // Starts at the enum default so that a value with no case still returns something; that
        // default is not one of the mapped versions unless the engine enum puts one at zero.
        NestProfessor.DXFDWG_VERSION_TYPE result = default;
        switch (iDxfdwgVersion)
        {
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

    internal unsafe static void bve(boost.rb* self)
    {
        uint num;
        num = *(uint*)((byte*)self + 4);
        if (num != 0L)
        {
            ReleaseCountBlock(num);
        }
    }

    internal unsafe static void bvf(boost.qy* self)
    {
        uint num;
        num = *(uint*)((byte*)self + 4);
        if (num != 0L)
        {
            ReleaseCountBlock(num);
        }
    }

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
    internal unsafe static NestProfessor.NestParam* bvn(boost.qv* self)
    {
        return *(NestProfessor.NestParam**)self;
    }

    /// <summary>
    /// Returns the raw NestPriority pointer; the reference count is unchanged.
    /// </summary>
    internal unsafe static NestProfessor.NestPriority* bvr(boost.qs* self)
    {
        return *(NestProfessor.NestPriority**)self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool bvx(boost.qn* self)
    {
        return *(int*)self == 0;
    }

    /// <summary>
    /// Releases the NestParam handle's reference, then frees its 8 bytes only when bit 0 of flags
    /// is set.
    /// </summary>
    internal unsafe static void* bwa(boost.qv* self, uint flags)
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
}
