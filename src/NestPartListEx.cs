using System;
using System.Runtime.InteropServices;
using System.Drawing;

using NestProfessor;

namespace NestBridge
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class NestPartListEx:IDisposable
    {
        /// <summary>
        /// Builds a new native list in a 12-byte block and passes it, along with the holder, to
        /// ResetNestPartListHolder.
        /// </summary>
        public unsafe NestPartListEx()
        {
            boost.qu* ppHolder = (boost.qu*)Module1.@new(8u);
            if (ppHolder != null)
            {
                *(int*)ppHolder = 0;
                *(int*)((byte*)ppHolder + 4) = 0;
            }
            m_ppNestPartList = ppHolder;
            // The finally block frees the raw block only if ConstructNestPartList throws. A null
            // allocation leaves the list null, and null still reaches ResetNestPartListHolder.
            NestProfessor.NestPartList* pMem = (NestProfessor.NestPartList*)Module1.@new(12u);
            NestProfessor.NestPartList* pNestPartList = null;
            bool bConstructed = false;
            try
            {
                if (pMem != null)
                    pNestPartList = Module1.ConstructNestPartList(pMem);
                bConstructed = true;
            }
            finally
            {
                if (!bConstructed)
                    Module1.delete(pMem, 12u);
            }
            Module1.ResetNestPartListHolder(m_ppNestPartList, pNestPartList);
        }

        /// <summary>
        /// Wraps an existing list via CopyNestPartListHolder. The holder is stored first so the
        /// finalizer frees it if CopyNestPartListHolder throws.
        /// </summary>
        public unsafe NestPartListEx(boost.qu* ppNestPartList)
        {
            boost.qu* ppHolder = (boost.qu*)Module1.@new(8u);
            if (ppHolder != null)
            {
                *(int*)ppHolder = 0;
                *(int*)((byte*)ppHolder + 4) = 0;
            }
            m_ppNestPartList = ppHolder;
            Module1.CopyNestPartListHolder(ppHolder, ppNestPartList);
        }

        ~NestPartListEx()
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
            boost.qu* ppNestPartList = m_ppNestPartList;
            if (ppNestPartList != null)
            {
                // A zero second slot skips ReleaseCountBlock. The 8-byte holder is freed either way
                // and the field is nulled.
                uint iCounter = (uint)(*(int*)((byte*)ppNestPartList + 4));
                if (iCounter != 0)
                    Module1.ReleaseCountBlock(iCounter);
                Module1.delete(ppNestPartList, 8u);
                m_ppNestPartList = null;
            }
        }

        public unsafe int Size()
        {
            // The (int) cast wraps counts above int.MaxValue to negative values.
            return (int)Module1.NestPartListSize(*(int*)m_ppNestPartList);
        }

        public unsafe void DelNestPartByID(Int64 iID)
        {
            Module1.NestPartListDelNestPartByID(*(int*)m_ppNestPartList, iID);
        }

        public unsafe bool NestPartExist(Int64 iPartID)
        {
            return Module1.NestPartListNestPartExist(*(int*)m_ppNestPartList, iPartID);
        }

#region 数据成员
        private unsafe boost.qu* m_ppNestPartList;
#endregion
    }
}
