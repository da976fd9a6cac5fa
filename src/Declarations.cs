/*
 * Declares the DXF/DWG version enums on both sides of the bridge and fixed-size opaque native
 * structs, plus Module1 teardown helpers for some of them. The two list teardowns hand the
 * struct's own address to VectorClear, and the other teardowns do nothing.
 */
using System.Runtime.InteropServices;
using NestProfessor;

namespace NestBridge
{
    /// <summary>
    /// Members follow DXFDWG_VERSION_TYPE in the same order, so both enums give R12 the value 0,
    /// 2010 the value 1 and 2013 the value 2. A cast between the two enums keeps its meaning only
    /// while the orders match.
    /// </summary>
    public enum DXFDWG_VERSION_TYPE_EX
    {
        DXFDWG_VERSION_EX_R12,
        DXFDWG_VERSION_EX_2010,
        DXFDWG_VERSION_EX_2013,
    }
}

namespace NestProfessor
{
    public enum DXFDWG_VERSION_TYPE
    {
        DXFDWG_VERSION_R12,
        DXFDWG_VERSION_2010,
        DXFDWG_VERSION_2013,
    }

    // Native types that the files name only in holder and list helpers.
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct NestParam { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct PartTopItem { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct Path2D { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] public struct Path2DList { }
    [StructLayout(LayoutKind.Sequential, Size = 40)] public struct PartPmtRect { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] public struct PartPmtRectList { }
}

internal partial class Module1
{
    internal unsafe static void DestructPartPmtRect(PartPmtRect* self)
    {
    }

    internal unsafe static void DestructPartPmtRectList(PartPmtRectList* self)
    {
        VectorClear((int)self);
    }

    internal unsafe static void DestructPath2DList(Path2DList* self)
    {
        VectorClear((int)self);
    }

    internal unsafe static void DestructReturnInfo_of_BuildRemnantMat(ReturnInfo_of_BuildRemnantMat* self)
    {
    }

    internal unsafe static void DestructReturnInfo_of_CheckClosedBoundary(ReturnInfo_of_CheckClosedBoundary* self)
    {
    }
}
