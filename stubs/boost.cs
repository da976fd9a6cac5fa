// Stand-in for the C++ library types that the native layout names (boost shared pointers and
// their count blocks, std vectors, allocators, iterators and tags, the runtime's type_info and the
// Win32 window handle). Only their sizes matter to the code; pointers are 32-bit words.
using System.Runtime.InteropServices;

/// <summary>Run-time type record of the C++ runtime; only its address is ever passed.</summary>
public struct type_info { }

/// <summary>Win32 window handle; only its address is ever passed.</summary>
public struct HWND__ { }

namespace boost
{
    // Holder (shared pointer): word 0 = object, word 4 = count block (0 = none).
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct aae { }
    /// <summary>
    /// Copying one of these holder structs only copies its two words, so no use count changes,
    /// unlike a boost shared pointer, whose copy adds a reference.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 8)] public struct ar { [FieldOffset(0)] public int px; [FieldOffset(4)] public int com; }
    [StructLayout(LayoutKind.Explicit, Size = 8)] public struct at { [FieldOffset(0)] public int px; [FieldOffset(4)] public int com; }
    [StructLayout(LayoutKind.Explicit, Size = 8)] public struct au { [FieldOffset(0)] public int px; [FieldOffset(4)] public int com; }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct av { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct ax { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct jg { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct kf { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct lc { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct ld { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct le { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct lo { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct lp { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct lq { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct lr { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct ma { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct pg { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct ph { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct pi { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct pj { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct pk { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct qm { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct qn { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct qo { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct qp { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct qq { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct qr { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct qs { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct qt { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct qu { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct qv { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct qw { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct qx { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct qy { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct qz { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct ra { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct rb { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct rc { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct rd { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct rl { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct rm { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct wz { }
}

namespace boost.detail
{
    /// <summary>
    /// Count block, 24 bytes: [0] 0, [4] use count, [8] weak count, [12] object word, [16] the
    /// dispose function's pointer (8 bytes).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct sp_counted_base { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct sp_any_pointer { }
    // The count blocks of each held type share the layout of sp_counted_base.
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct aao { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct aaw { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct abl { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct abt { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct acb { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct ack { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct act { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct adh { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct kr { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct lf { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct ls { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct mj { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct ms { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct nj { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct ns { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct oi { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct pv { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct qe { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct uz { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct vr { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct vs { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct wb { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct wr { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct xa { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct xr { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct yd { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct yv { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct zd { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct zv { }
}

namespace std
{
    // Vectors of holders, 12 bytes: [0] first, [4] last, [8] end of storage.
    public struct aag { public int _Myfirst; public int _Mylast; public int _Myend; }
    /// <summary>
    /// These vector layouts have no fields, only the 12-byte size, unlike std::vector, which owns
    /// and frees its storage; only aag exposes the three words.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 12)] public struct aah { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] public struct aak { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] public struct aal { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] public struct vj { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] public struct vk { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] public struct zn { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] public struct zo { }
    // Iterators: one 32-bit word, the element address.
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct vh { }
    /// <summary>
    /// Iterator layouts with no members, only a 4-byte size, unlike the std iterators, which can be
    /// dereferenced and advanced.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct vi { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct zl { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct zm { }
    // Allocators and tags: empty.
    public struct vm { }
    public struct vq { }
    public struct zq { }
    public struct zu { }
    public struct bc { }
    public struct ep { }
    public struct random_access_iterator_tag { }
}
