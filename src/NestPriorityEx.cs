using System;
using System.Runtime.InteropServices;

using NestProfessor;

namespace NestBridge
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class NestPriorityEx:IDisposable
    {
        /// <summary>
        /// Three constructors build a new 4-byte native priority and store it via
        /// ResetNestPriorityHolder. The last one wraps an existing holder via
        /// CopyNestPriorityHolder.
        /// </summary>
        public unsafe NestPriorityEx()
        {
            boost.qs* ppHolder = (boost.qs*)Module1.@new(8u);
            if (ppHolder != null)
            {
                *(int*)ppHolder = 0;
                *(int*)((byte*)ppHolder + 4) = 0;
            }
            m_ppNestPriority = ppHolder;
            // The try/finally frees the raw 4-byte block only if ConstructNestPriority throws.
            // After ConstructNestPriority returns, this method does not free it. A null allocation
            // sends null to ResetNestPriorityHolder.
            NestProfessor.NestPriority* pMem = (NestProfessor.NestPriority*)Module1.@new(4u);
            NestProfessor.NestPriority* pNestPriority = null;
            bool bConstructed = false;
            try
            {
                if (pMem != null)
                    pNestPriority = Module1.ConstructNestPriority(pMem);
                bConstructed = true;
            }
            finally
            {
                if (!bConstructed)
                    Module1.delete(pMem, 4u);
            }
            Module1.ResetNestPriorityHolder(m_ppNestPriority, pNestPriority);
        }

        public unsafe NestPriorityEx(NestProfessor.NestPriority* nestPriority)
        {
            boost.qs* ppHolder = (boost.qs*)Module1.@new(8u);
            if (ppHolder != null)
            {
                *(int*)ppHolder = 0;
                *(int*)((byte*)ppHolder + 4) = 0;
            }
            m_ppNestPriority = ppHolder;
            // The wrapper holds a new 4-byte object that ConstructNestPriority builds from the
            // value NestPriorityGetVal reads out of nestPriority. ResetNestPriorityHolder receives
            // that new object and never nestPriority itself.
            NestProfessor.NestPriority* pMem = (NestProfessor.NestPriority*)Module1.@new(4u);
            NestProfessor.NestPriority* pNestPriority = null;
            bool bConstructed = false;
            try
            {
                if (pMem != null)
                    pNestPriority = Module1.ConstructNestPriority(pMem, Module1.NestPriorityGetVal(nestPriority));
                bConstructed = true;
            }
            finally
            {
                if (!bConstructed)
                    Module1.delete(pMem, 4u);
            }
            Module1.ResetNestPriorityHolder(m_ppNestPriority, pNestPriority);
        }

        public unsafe NestPriorityEx(int iNestPriority)
        {
            boost.qs* ppHolder = (boost.qs*)Module1.@new(8u);
            if (ppHolder != null)
            {
                *(int*)ppHolder = 0;
                *(int*)((byte*)ppHolder + 4) = 0;
            }
            m_ppNestPriority = ppHolder;
            NestProfessor.NestPriority* pMem = (NestProfessor.NestPriority*)Module1.@new(4u);
            NestProfessor.NestPriority* pNestPriority = null;
            bool bConstructed = false;
            try
            {
                // iNestPriority is passed to ConstructNestPriority as given, with no range check in
                // this wrapper. MinPriority and MaxPriority use 1 and 10.
                if (pMem != null)
                    pNestPriority = Module1.ConstructNestPriority(pMem, iNestPriority);
                bConstructed = true;
            }
            finally
            {
                if (!bConstructed)
                    Module1.delete(pMem, 4u);
            }
            Module1.ResetNestPriorityHolder(m_ppNestPriority, pNestPriority);
        }

        public unsafe NestPriorityEx(boost.qs* ppNestPriority)
        {
            boost.qs* ppHolder = (boost.qs*)Module1.@new(8u);
            if (ppHolder != null)
            {
                *(int*)ppHolder = 0;
                *(int*)((byte*)ppHolder + 4) = 0;
            }
            m_ppNestPriority = ppHolder;
            Module1.CopyNestPriorityHolder(ppHolder, ppNestPriority);
        }

        ~NestPriorityEx()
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
            boost.qs* ppNestPriority = m_ppNestPriority;
            if (ppNestPriority != null)
            {
                // A zero second slot skips ReleaseCountBlock. Clearing the field makes a repeated
                // dispose do nothing.
                uint iCounter = (uint)(*(int*)((byte*)ppNestPriority + 4));
                if (iCounter != 0)
                    Module1.ReleaseCountBlock(iCounter);
                Module1.delete(ppNestPriority, 8u);
                m_ppNestPriority = null;
            }
        }

        /// <summary>
        /// Each call returns a new wrapper around priority 1, the counterpart of MaxPriority's 10,
        /// so each result needs its own Dispose.
        /// </summary>
        public static NestPriorityEx MinPriority()
        {
            return new NestPriorityEx(1);
        }

        public static NestPriorityEx MaxPriority()
        {
            return new NestPriorityEx(10);
        }

        public unsafe int GetVal()
        {
            return Module1.NestPriorityGetVal(*(int*)m_ppNestPriority);
        }

        public unsafe void SetVal(int iVal)
        {
            Module1.NestPrioritySetVal(*(int*)m_ppNestPriority, iVal);
        }

#region 数据成员
        private unsafe boost.qs* m_ppNestPriority;
#endregion
    }
}
