using System;
using System.Runtime.InteropServices;
using System.Drawing;

using NestProfessor;

namespace NestBridge
{
   [ClassInterface(ClassInterfaceType.AutoDual)]
   [ComVisible(true)]
    public class PartTopItemListEx:IDisposable
    {
        /// <summary>
        /// Builds a new native list in a 12-byte block, then passes the holder and that list to
        /// ResetPartTopItemListHolder.
        /// </summary>
        public unsafe PartTopItemListEx()
        {
            boost.qp* ppHolder = (boost.qp*)Module1.@new(8u);
            if (ppHolder != null)
            {
                *(int*)ppHolder = 0;
                *(int*)((byte*)ppHolder + 4) = 0;
            }
            m_ppPartTopItemList = ppHolder;
            // If ConstructPartTopItemList throws, the finally block frees the raw 12-byte block.
            // Once ConstructPartTopItemList returns, the block is no longer freed here. A null
            // allocation leaves the list null, and null is passed to ResetPartTopItemListHolder.
            NestProfessor.PartTopItemList* pMem = (NestProfessor.PartTopItemList*)Module1.@new(12u);
            NestProfessor.PartTopItemList* pPartTopItemList = null;
            bool bConstructed = false;
            try
            {
                if (pMem != null)
                    pPartTopItemList = Module1.ConstructPartTopItemList(pMem);
                bConstructed = true;
            }
            finally
            {
                if (!bConstructed)
                    Module1.delete(pMem, 12u);
            }
            Module1.ResetPartTopItemListHolder(m_ppPartTopItemList, pPartTopItemList);
        }

        /// <summary>
        /// Wraps an existing list through CopyPartTopItemListHolder. The zeroed holder is stored
        /// before CopyPartTopItemListHolder so the finalizer can free it if
        /// CopyPartTopItemListHolder throws.
        /// </summary>
        public unsafe PartTopItemListEx(boost.qp* ppPartTopItemList)
        {
            boost.qp* ppHolder = (boost.qp*)Module1.@new(8u);
            if (ppHolder != null)
            {
                *(int*)ppHolder = 0;
                *(int*)((byte*)ppHolder + 4) = 0;
            }
            m_ppPartTopItemList = ppHolder;
            Module1.CopyPartTopItemListHolder(ppHolder, ppPartTopItemList);
        }

        ~PartTopItemListEx()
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
            boost.qp* ppPartTopItemList = m_ppPartTopItemList;
            if (ppPartTopItemList != null)
            {
                uint iCounter = (uint)(*(int*)((byte*)ppPartTopItemList + 4));
                if (iCounter != 0)
                    Module1.ReleaseCountBlock(iCounter);
                Module1.delete(ppPartTopItemList, 8u);
                m_ppPartTopItemList = null;
            }
        }

        public unsafe int Size()
        {
            // The (int) cast wraps a size above int.MaxValue to a negative value.
            return (int)Module1.PartTopItemListSize(*(int*)m_ppPartTopItemList);
        }

        public unsafe void Clear()
        {
            Module1.PartTopItemListClear(*(int*)m_ppPartTopItemList);
        }

#region 数据成员
        private unsafe boost.qp* m_ppPartTopItemList;
#endregion
    }
}
