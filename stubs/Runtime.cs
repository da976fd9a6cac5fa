// Stand-in for the C++ runtime and library code that the native layout calls: operator new and
// sized delete, the std allocator, and boost's shared-pointer machinery (count blocks, holder copy
// and reset). Pointers are kept in 32-bit words, so every native object lives in one region
// reserved below 2 GiB.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using NestProfessor;

internal partial class Module1
{
    private static readonly object s_heapLock = new object();
    private static readonly Dictionary<uint, Stack<IntPtr>> s_freeBlocks = new Dictionary<uint, Stack<IntPtr>>();
    private static IntPtr s_heapNext;
    private static IntPtr s_heapEnd;

    private const long HeapSize = 1L << 30;

    [DllImport("libc", SetLastError = true)]
    private static extern IntPtr mmap(IntPtr addr, UIntPtr length, int prot, int flags, int fd, IntPtr offset);

    /// <summary>
    /// Reserves the region once, at the first low address that is free.
    /// </summary>
    private static void ReserveHeap()
    {
        const int PROT_READ_WRITE = 3, MAP_PRIVATE = 0x02, MAP_ANONYMOUS = 0x20, MAP_NORESERVE = 0x4000, MAP_FIXED_NOREPLACE = 0x100000;
        for (long hint = 0x10000000; hint + HeapSize <= 0x80000000L; hint += 0x10000000)
        {
            IntPtr p = mmap((IntPtr)hint, (UIntPtr)(ulong)HeapSize, PROT_READ_WRITE,
                MAP_PRIVATE | MAP_ANONYMOUS | MAP_NORESERVE | MAP_FIXED_NOREPLACE, -1, IntPtr.Zero);
            if (p == (IntPtr)hint)
            {
                s_heapNext = p;
                s_heapEnd = p + (nint)HeapSize;
                return;
            }
        }
        throw new OutOfMemoryException("no free address range below 2 GiB");
    }

    /// <summary>
    /// operator new: a block of the given size from the low region; freed blocks are reused by size.
    /// </summary>
    internal unsafe static void* @new(uint size)
    {
        lock (s_heapLock)
        {
            if (s_freeBlocks.TryGetValue(size, out var blocks) && blocks.Count > 0)
            {
                return (void*)blocks.Pop();
            }
            if (s_heapNext == IntPtr.Zero)
            {
                ReserveHeap();
            }
            nint rounded = (nint)Math.Max(8u, (size + 7u) & ~7u);
            if ((long)(s_heapEnd - s_heapNext) < rounded)
            {
                throw new OutOfMemoryException();
            }
            IntPtr p = s_heapNext;
            s_heapNext += rounded;
            return (void*)p;
        }
    }

    /// <summary>
    /// Sized operator delete; null is ignored.
    /// </summary>
    internal unsafe static void delete(void* p, uint size)
    {
        if (p == null)
        {
            return;
        }
        lock (s_heapLock)
        {
            if (!s_freeBlocks.TryGetValue(size, out var blocks))
            {
                s_freeBlocks[size] = blocks = new Stack<IntPtr>();
            }
            blocks.Push((IntPtr)p);
        }
    }

    /// <summary>
    /// std allocator: raw storage for count elements of size bytes.
    /// </summary>
    internal unsafe static void* Allocate(uint count, uint size, bool _0_Newsize)
    {
        return @new(count * size);
    }

    internal unsafe static void Deallocate(void* p, uint count, uint size)
    {
        delete(p, count * size);
    }

    internal unsafe static std.vm* GetPartPmtAllocator(std.vk* a)
    {
        return (std.vm*)a;
    }

    internal unsafe static std.zq* GetPolygon2DAllocator(std.zo* a)
    {
        return (std.zq*)a;
    }

    /// <summary>
    /// A new count block for obj, with use = weak = 1 and the type's dispose function.
    /// </summary>
    internal unsafe static int NewCountBlock(void* obj, void* dispose)
    {
        int* block = (int*)@new(24u);
        block[0] = 0;
        block[1] = 1;
        block[2] = 1;
        block[3] = (int)obj;
        *(void**)(block + 4) = dispose;
        return (int)block;
    }

    /// <summary>
    /// Releases one use of a count block: the last use disposes of the object, the last weak
    /// reference frees the block.
    /// </summary>
    internal unsafe static void ReleaseCountBlock(uint block)
    {
        int* counts = (int*)block;
        if (Interlocked.Decrement(ref counts[1]) == 0)
        {
            ((delegate*<void*, void>)*(void**)(counts + 4))(counts);
            if (Interlocked.Decrement(ref counts[2]) == 0)
            {
                delete(counts, 24u);
            }
        }
    }

    /// <summary>
    /// Copies a holder into a fresh one: both words, and one more use of the count block.
    /// </summary>
    internal unsafe static void CopyHolder(void* a, void* other)
    {
        int* to = (int*)a;
        int* from = (int*)other;
        to[0] = from[0];
        to[1] = from[1];
        if (to[1] != 0)
        {
            Interlocked.Increment(ref ((int*)to[1])[1]);
        }
    }

    /// <summary>
    /// Points a holder at a new object with a new count block; what it held before is released.
    /// </summary>
    internal unsafe static void ResetHolder(void* a, void* obj, void* dispose)
    {
        int* holder = (int*)a;
        int old = holder[1];
        holder[0] = (int)obj;
        holder[1] = NewCountBlock(obj, dispose);
        if (old != 0)
        {
            ReleaseCountBlock((uint)old);
        }
    }

    /// <summary>
    /// Copies the holders of [first, last) into raw storage at dest, one more use each; returns
    /// the end of the copy.
    /// </summary>
    internal unsafe static void* CopyHolders(void* first, void* last, void* dest)
    {
        for (int p = (int)first, d = (int)dest; p != (int)last; p += 8, d += 8)
        {
            CopyHolder((void*)d, (void*)p);
            dest = (void*)(d + 8);
        }
        return dest;
    }

    internal unsafe static boost.qn* CopyPartPmtHolders(boost.qn* _First, boost.qn* _Last, boost.qn* _Ptr, std.vm* _Al) => (boost.qn*)CopyHolders(_First, _Last, _Ptr);
    internal unsafe static boost.qn* CopyPartPmtHolders(std.vh _First, std.vh _Last, boost.qn* _Ptr, std.vm* _Al) => (boost.qn*)CopyHolders((void*)*(int*)&_First, (void*)*(int*)&_Last, _Ptr);
    internal unsafe static boost.ld* CopyPolygon2DHolders(boost.ld* _First, boost.ld* _Last, boost.ld* _Ptr, std.zq* _Al) => (boost.ld*)CopyHolders(_First, _Last, _Ptr);
    internal unsafe static boost.ld* CopyPolygon2DHolders(std.zl _First, std.zl _Last, boost.ld* _Ptr, std.zq* _Al) => (boost.ld*)CopyHolders((void*)*(int*)&_First, (void*)*(int*)&_Last, _Ptr);

    // Holder copies.
    internal unsafe static void CopyAncillaryDataHolder(boost.ax* a, boost.ax* other) => CopyHolder(a, other);
    internal unsafe static void CopyArcItemHolder(boost.jg* a, boost.jg* other) => CopyHolder(a, other);
    internal unsafe static void CopyImpDataHolder(boost.lr* a, boost.lr* other) => CopyHolder(a, other);
    internal unsafe static void CopyImpDataListHolder(boost.ma* a, boost.ma* other) => CopyHolder(a, other);
    internal unsafe static void CopyImpLineArcItemHolder(boost.lp* a, boost.lp* other) => CopyHolder(a, other);
    internal unsafe static void CopyImpLineArcItemListHolder(boost.lq* a, boost.lq* other) => CopyHolder(a, other);
    internal unsafe static void CopyImpPolyDataHolder(boost.lc* a, boost.lc* other) => CopyHolder(a, other);
    internal unsafe static void CopyImpPolyDataListHolder(boost.lo* a, boost.lo* other) => CopyHolder(a, other);
    internal unsafe static void CopyLineItemHolder(boost.kf* a, boost.kf* other) => CopyHolder(a, other);
    internal unsafe static void CopyMatListHolder(boost.pg* a, boost.pg* other) => CopyHolder(a, other);
    internal unsafe static void CopyNestPartHolder(boost.qt* a, boost.qt* other) => CopyHolder(a, other);
    internal unsafe static void CopyNestPartListHolder(boost.qu* a, boost.qu* other) => CopyHolder(a, other);
    internal unsafe static void CopyNestPriorityHolder(boost.qs* a, boost.qs* other) => CopyHolder(a, other);
    internal unsafe static void CopyPartHolder(boost.qm* a, boost.qm* other) => CopyHolder(a, other);
    internal unsafe static void CopyPartListHolder(boost.rm* a, boost.rm* other) => CopyHolder(a, other);
    internal unsafe static void CopyPartPmtHolder(boost.qn* a, boost.qn* other) => CopyHolder(a, other);
    internal unsafe static void CopyPartPmtListHolder(boost.qo* a, boost.qo* other) => CopyHolder(a, other);
    internal unsafe static void CopyPartTopItemListHolder(boost.qp* a, boost.qp* other) => CopyHolder(a, other);
    internal unsafe static void CopyPoly2DListHolder(boost.pi* a, boost.pi* other) => CopyHolder(a, other);
    internal unsafe static void CopyPolygon2DHolder(boost.ld* a, boost.ld* other) => CopyHolder(a, other);
    internal unsafe static void CopyPolyMatHolder(boost.pj* a, boost.pj* other) => CopyHolder(a, other);
    internal unsafe static void CopyRect2DHolder(boost.av* a, boost.av* other) => CopyHolder(a, other);
    internal unsafe static void CopyRectMatHolder(boost.ph* a, boost.ph* other) => CopyHolder(a, other);
    internal unsafe static void CopyReturnInfoHolder(boost.rl* a, boost.rl* other) => CopyHolder(a, other);
    internal unsafe static void CopySheetHolder(boost.qq* a, boost.qq* other) => CopyHolder(a, other);
    internal unsafe static void CopySheetListHolder(boost.qr* a, boost.qr* other) => CopyHolder(a, other);

    // Holder resets, each with its type's dispose function.
    internal unsafe static void ResetGlViewPortHolder(boost.le* a, GlViewPort* p) => ResetHolder(a, p, (void*)(delegate*<boost.detail.lf*, void>)&DisposeGlViewPort);
    internal unsafe static void ResetImpDataHolder(boost.lr* a, ImpData* p) => ResetHolder(a, p, (void*)(delegate*<boost.detail.ls*, void>)&DisposeImpData);
    internal unsafe static void ResetImpDataListHolder(boost.ma* a, ImpDataList* p) => ResetHolder(a, p, (void*)(delegate*<boost.detail.mj*, void>)&DisposeImpDataList);
    internal unsafe static void ResetImpLineArcItemListHolder(boost.lq* a, ImpLineArcItemList* p) => ResetHolder(a, p, (void*)(delegate*<boost.detail.nj*, void>)&DisposeImpLineArcItemList);
    internal unsafe static void ResetImpPolyDataListHolder(boost.lo* a, ImpPolyDataList* p) => ResetHolder(a, p, (void*)(delegate*<boost.detail.oi*, void>)&DisposeImpPolyDataList);
    internal unsafe static void ResetMatListHolder(boost.pg* a, MatList* p) => ResetHolder(a, p, (void*)(delegate*<boost.detail.pv*, void>)&DisposeMatList);
    internal unsafe static void ResetPartPmtListHolder(boost.qo* a, PartPmtList* p) => ResetHolder(a, p, (void*)(delegate*<boost.detail.vs*, void>)&DisposePartPmtList);
    internal unsafe static void ResetPartTopItemListHolder(boost.qp* a, PartTopItemList* p) => ResetHolder(a, p, (void*)(delegate*<boost.detail.xr*, void>)&DisposePartTopItemList);
    internal unsafe static void ResetPoly2DListHolder(boost.pi* a, Poly2DList* p) => ResetHolder(a, p, (void*)(delegate*<boost.detail.zv*, void>)&DisposePoly2DList);
    internal unsafe static void ResetRect2DHolder(boost.av* a, Rect2D* p) => ResetHolder(a, p, (void*)(delegate*<boost.detail.vr*, void>)&DisposeRect2D);
    internal unsafe static void ResetReturnInfoHolder(boost.rl* a, ReturnInfo* p) => ResetHolder(a, p, (void*)(delegate*<boost.detail.abt*, void>)&DisposeReturnInfo);
    internal unsafe static void ResetSheetListHolder(boost.qr* a, SheetList* p) => ResetHolder(a, p, (void*)(delegate*<boost.detail.adh*, void>)&DisposeSheetList);
    internal unsafe static void ResetNestPartListHolder(boost.qu* a, NestPartList* p) => ResetHolder(a, p, (void*)(delegate*<boost.detail.sp_counted_base*, void>)&DisposeNestPartList);
    internal unsafe static void ResetNestPriorityHolder(boost.qs* a, NestPriority* p) => ResetHolder(a, p, (void*)(delegate*<boost.detail.sp_counted_base*, void>)&DisposeNestPriority);
    internal unsafe static void ResetPartListHolder(boost.rm* a, PartList* p) => ResetHolder(a, p, (void*)(delegate*<boost.detail.sp_counted_base*, void>)&DisposePartList);
}
