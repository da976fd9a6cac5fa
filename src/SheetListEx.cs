using System;
using System.Runtime.InteropServices;
using System.Drawing;

using NestProfessor;

namespace NestBridge
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class SheetListEx:IDisposable
    {
        /// <summary>
        /// Creates a new native sheet list in a 12-byte block, then passes the holder and that list
        /// to ResetSheetListHolder.
        /// </summary>
        public unsafe SheetListEx()
        {
            boost.qr* ppHolder = (boost.qr*)Module1.@new(8u);
            if (ppHolder != null)
            {
                *(int*)ppHolder = 0;
                *(int*)((byte*)ppHolder + 4) = 0;
            }
            m_ppSheetList = ppHolder;
            // The finally block frees the raw block only if ConstructSheetList throws, before the
            // exception leaves. On success the block is not freed here. When @new returns null,
            // null goes to ResetSheetListHolder.
            NestProfessor.SheetList* pMem = (NestProfessor.SheetList*)Module1.@new(12u);
            NestProfessor.SheetList* pSheetList = null;
            bool bConstructed = false;
            try
            {
                if (pMem != null)
                    pSheetList = Module1.ConstructSheetList(pMem);
                bConstructed = true;
            }
            finally
            {
                if (!bConstructed)
                    Module1.delete(pMem, 12u);
            }
            Module1.ResetSheetListHolder(m_ppSheetList, pSheetList);
        }

        /// <summary>
        /// Wraps an existing list through CopySheetListHolder instead of building one. The holder
        /// is stored first so the finalizer can free it if CopySheetListHolder throws.
        /// </summary>
        public unsafe SheetListEx(boost.qr* ppSheetList)
        {
            boost.qr* ppHolder = (boost.qr*)Module1.@new(8u);
            if (ppHolder != null)
            {
                *(int*)ppHolder = 0;
                *(int*)((byte*)ppHolder + 4) = 0;
            }
            m_ppSheetList = ppHolder;
            Module1.CopySheetListHolder(ppHolder, ppSheetList);
        }

        ~SheetListEx()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool bDisposing)
        {
            if (bDisposing)
            {// 客户端主动调用时
                DisposeNative();
            }
            else
            {// GC自动调用时
                dispose();
            }
        }

        private void DisposeNative()
        {
            dispose();
        }

        private unsafe void dispose()
        {
            boost.qr* ppSheetList = m_ppSheetList;
            if (ppSheetList != null)
            {
                // Only a nonzero second slot is passed to ReleaseCountBlock, and the holder is
                // freed regardless.
                uint iCounter = (uint)(*(int*)((byte*)ppSheetList + 4));
                if (iCounter != 0)
                    Module1.ReleaseCountBlock(iCounter);
                Module1.delete(ppSheetList, 8u);
                m_ppSheetList = null;
            }
        }

        public unsafe int Size()
        {
            // The (int) cast wraps sizes above int.MaxValue to negative values.
            return (int)Module1.SheetListSize(*(int*)m_ppSheetList);
        }

        public unsafe int GetSheetTotalCount()
        {
            return Module1.SheetListGetSheetTotalCount(*(int*)m_ppSheetList);
        }

        public unsafe int GetPartInstCount(Int64 iPartID)
        {
            return Module1.SheetListGetPartInstCount(*(int*)m_ppSheetList, iPartID);
        }

        public unsafe int GetSheetCount(Int64 iMatID)
        {
            return Module1.SheetListGetSheetCount(*(int*)m_ppSheetList,iMatID);
        }

        public unsafe int GetPartInstTotalCount()
        {
            return Module1.SheetListGetPartInstTotalCount(*(int*)m_ppSheetList);
        }

#region 数据成员
        private unsafe boost.qr* m_ppSheetList;
#endregion
    }
}
