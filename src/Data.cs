using System;
using System.Runtime.InteropServices;

namespace NestBridge
{
    /// <summary>
    /// Base of the wrappers over native data objects, which carry an ID.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public abstract class DataEx
    {
        public abstract Int64 GetID();

        public abstract void SetID(Int64 iID);

        /// <summary>
        /// A copy of the native object in a new wrapper of the same kind; the kinds that do not
        /// override it give null.
        /// </summary>
        public virtual DataEx Clone()
        {
            return null;
        }
    }
}

/// <summary>
/// The native data objects (Part, PartPmt, NestPart, Sheet, Mat, Polygon2D, AncillaryData) start
/// with word 0 and the ID at 8; their own fields follow from 16.
/// </summary>
internal partial class Module1
{
    internal unsafe static long DataGetID(int self)
    {
        return *(long*)(self + 8);
    }

    internal unsafe static void DataSetID(int self, long iID)
    {
        *(long*)(self + 8) = iID;
    }

    /// <summary>
    /// Index of the first holder in the vector whose data object has the ID, or -1.
    /// </summary>
    internal unsafe static int FindByID(int vec, long iID)
    {
        int iCount = VectorSize(vec);
        for (int i = 0; i < iCount; i++)
        {
            if (DataGetID(*(int*)(((std.aag*)vec)->_Myfirst + i * 8)) == iID)
            {
                return i;
            }
        }
        return -1;
    }
}
