/*
 * Wraps a native part placement list behind an 8-byte handle so COM clients can query, clear and
 * delete its entries. Both constructors allocate and zero the handle. One then fills it by copying
 * another holder, and the other builds a fresh 12-byte list and resets the holder to it. Size,
 * Clear and DeletePartPmtByID read the handle's first int and pass it to the native list
 * functions. Dispose releases the handle through ReleaseNativeList.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace NestBridge
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class PartPmtListEx : IDisposable
    {

        /// <summary>
        /// Points at the 8-byte handle; it is null only after release, or if the allocation
        /// returned null.
        /// </summary>
        unsafe private boost.qo* m_ppPartPmtList;

        public unsafe PartPmtListEx(boost.qo* ppPartPmtList)
        {
            boost.qo* pHandle = (boost.qo*)Module1.@new(8u);
            if (pHandle != null)
            {
                ((int*)pHandle)[0] = 0;
                ((int*)pHandle)[1] = 0;
            }
            m_ppPartPmtList = pHandle;
            // The copy goes into the freshly zeroed handle, so the caller's own holder stays
            // separate.
            Module1.CopyPartPmtListHolder(m_ppPartPmtList, ppPartPmtList);
        }

        public unsafe PartPmtListEx()
        {
            boost.qo* pHandle = (boost.qo*)Module1.@new(8u);
            if (pHandle != null)
            {
                ((int*)pHandle)[0] = 0;
                ((int*)pHandle)[1] = 0;
            }
            m_ppPartPmtList = pHandle;

            // If ConstructPartPmtList throws, the finally block frees the 12-byte block so it does
            // not leak; on success ownership passes to the handle through ResetPartPmtListHolder.
            NestProfessor.PartPmtList* pMem = (NestProfessor.PartPmtList*)Module1.@new(12u);
            NestProfessor.PartPmtList* partPmtList;
            bool constructed = false;
            try
            {
                // If the allocation returned null, the holder is reset to null instead of a list.
                partPmtList = pMem != null ? Module1.ConstructPartPmtList(pMem) : null;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                    Module1.delete(pMem, 12u);
            }
            Module1.ResetPartPmtListHolder(m_ppPartPmtList, partPmtList);
        }

        private void Destroy()
        {
            this.ReleaseNativeList();
        }

        unsafe private void ReleaseNativeList()
        {
            boost.qo* pHandle = m_ppPartPmtList;
            if (pHandle != null)
            {
                // The second int of the handle is passed to Module1.ReleaseCountBlock when nonzero;
                // a handle still zeroed from construction skips that call.
                uint iCounter = (uint)((int*)pHandle)[1];
                if (iCounter != 0u)
                    Module1.ReleaseCountBlock(iCounter);
                // Nulling the field after freeing makes any later call skip this whole block, so a
                // repeated Dispose does nothing.
                Module1.delete(pHandle, 8u);
                m_ppPartPmtList = null;
            }
        }

        unsafe public void DeletePartPmtByID(long iPartPmtID)
        {
            // The handle's first int is the list value the native functions take; the ID is passed
            // through unchanged.
            Module1.PartPmtListDeletePartPmtByID(*(int*)this.m_ppPartPmtList, iPartPmtID);
        }

        unsafe public int Size()
        {
            return (int)Module1.PartPmtListSize(*(int*)this.m_ppPartPmtList);
        }

        unsafe public void Clear()
        {
            Module1.PartPmtListClear(*(int*)this.m_ppPartPmtList);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches end in ReleaseNativeList, since Destroy only forwards to it.
            if (disposing)
            {
                this.Destroy();
            }
            else
            {
                this.ReleaseNativeList();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

}
