/*
 * Wraps one native ancillary-data object for COM clients through an 8-byte holder of two 32-bit
 * words, which the constructor allocates, zeroes and fills from the caller's holder. The first
 * word is the native object address used by the ID, Count and Clear calls. The second word is read
 * on release and, when nonzero, passed to Module1.ReleaseCountBlock before the holder is freed.
 * The finalizer and Dispose both end in destruct, which nulls the field so a repeated call returns
 * at once.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

using System.Security;

namespace NestBridge
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class AncillaryDataEx : DataEx, IDisposable
    {
        unsafe public AncillaryDataEx(boost.ax* ppAncillaryData) 
        {
            // Both holder words are zeroed first, so destruct skips Module1.ReleaseCountBlock when
            // CopyAncillaryDataHolder never set the second word.
            m_ppAncillaryData = (boost.ax*)Module1.@new(8);
            if (m_ppAncillaryData != null)
            {
                *((int*)m_ppAncillaryData) = 0;
                *((int*)(&((int*)m_ppAncillaryData)[1])) = 0;
            }
            else
            {
                m_ppAncillaryData = null;
            }
            // destruct later frees only the 8-byte block allocated above and never touches
            // ppAncillaryData.
            Module1.CopyAncillaryDataHolder(m_ppAncillaryData, ppAncillaryData);
        }

        ~AncillaryDataEx()
        {
            Dispose(false);
        }

        [HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches call destruct, so explicit disposal and finalization release the
            // holder the same way.
            if (disposing)
                destruct();
            else
                destruct();
        }

        private unsafe void destruct()
        {
            boost.ax* pHolder = m_ppAncillaryData;
            if (pHolder == null)
                return;
            uint counter = (uint)*((int*)pHolder + 1);
            if (counter != 0)
                Module1.ReleaseCountBlock(counter);
            Module1.delete(pHolder, 8);
            m_ppAncillaryData = null;
        }

		[return: MarshalAs(UnmanagedType.I8)]
        unsafe public override Int64 GetID() 
        {
            // GetID and SetID pass the native address unchanged, while Count and Clear add 16
            // bytes to it.
            return Module1.DataGetID(*((int*)m_ppAncillaryData));
        }

        unsafe public override void SetID([MarshalAs(UnmanagedType.I8)] Int64 iID) 
        {
            Module1.DataSetID(*((int*)m_ppAncillaryData), iID);
        }
        unsafe public int Count() 
        {
            // The 16 is added to the address as an int, so a first word of 0x1000 reaches
            // AncillaryDataCount as 0x1010.
            return (int)Module1.AncillaryDataCount(*((int*)m_ppAncillaryData) + 16);
        }

        unsafe public void Clear() 
        {
            Module1.AncillaryDataClear(*((int*)m_ppAncillaryData) + 16);
        }


        unsafe private boost.ax* m_ppAncillaryData;



        #region IDispose

        public void Dispose()
        {
            Dispose(true);
            // Suppressing finalization keeps the finalizer from running destruct a second time,
            // although destruct's null check would also make that second run return early.
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
