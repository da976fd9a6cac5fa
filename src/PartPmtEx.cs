using System;
using System.Runtime.InteropServices;

using NestProfessor;

namespace NestBridge
{
   [ClassInterface(ClassInterfaceType.AutoDual)]
   [ComVisible(true)]
    public partial class PartPmtEx:DataEx,IDisposable
    {
        /// <summary>
        /// Keeps an 8-byte native holder of two 32-bit slots. Every accessor passes the first slot
        /// to Module1, and dispose reads the second.
        /// </summary>
        public unsafe PartPmtEx(boost.qn* ppPartPmt)
        {
            // Both slots start at zero so dispose skips ReleaseCountBlock when CopyPartPmtHolder
            // never fills the second one. A null allocation skips the zeroing.
            boost.qn* ppHolder = (boost.qn*)Module1.@new(8u);
            if (ppHolder != null)
            {
                *(int*)ppHolder = 0;
                *(int*)((byte*)ppHolder + 4) = 0;
            }
            // The field is stored before CopyPartPmtHolder so the finalizer can still free the
            // holder if CopyPartPmtHolder throws.
            m_ppPartPmt = ppHolder;
            Module1.CopyPartPmtHolder(ppHolder, ppPartPmt);
        }

        /// <summary>
        /// Makes a new native placement, one row by one column with no part, and holds it with
        /// DisposePartPmt as its dispose function.
        /// </summary>
        public unsafe PartPmtEx()
        {
            boost.qn* ppHolder = (boost.qn*)Module1.@new(8u);
            if (ppHolder != null)
            {
                *(int*)ppHolder = 0;
                *(int*)((byte*)ppHolder + 4) = 0;
            }
            m_ppPartPmt = ppHolder;
            NestProfessor.PartPmt* pPartPmt = (NestProfessor.PartPmt*)Module1.@new(48u);
            *pPartPmt = default;
            pPartPmt->m_iRowCount = 1;
            pPartPmt->m_iColumnCount = 1;
            Module1.ResetHolder(m_ppPartPmt, pPartPmt, (void*)(delegate*<boost.detail.sp_counted_base*, void>)&Module1.DisposePartPmt);
        }

        ~PartPmtEx()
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
            boost.qn* ppPartPmt = m_ppPartPmt;
            if (ppPartPmt != null)
            {
                // Only a nonzero second slot goes to ReleaseCountBlock, and the holder is freed
                // either way. Nulling the field makes a repeated call do nothing.
                uint iCounter = (uint)(*(int*)((byte*)ppPartPmt + 4));
                if (iCounter != 0)
                    Module1.ReleaseCountBlock(iCounter);
                Module1.delete(ppPartPmt, 8u);
                m_ppPartPmt = null;
            }
        }

        public override unsafe Int64 GetID()
        {
            return Module1.DataGetID(*(int*)m_ppPartPmt);
        }

        public override unsafe void SetID(Int64 iID)
        {
            Module1.DataSetID(*(int*)m_ppPartPmt, iID);
        }

        /// <summary>
        /// A new placement with this one's ID, rows, columns and spacing, holding the same part.
        /// </summary>
        public override unsafe DataEx Clone()
        {
            PartPmtEx clone = new PartPmtEx();
            PartPmt* pClone = (PartPmt*)*(int*)clone.m_ppPartPmt;
            *pClone = *(PartPmt*)*(int*)m_ppPartPmt;
            Module1.CopyPartHolder(&pClone->m_pPart, &((PartPmt*)*(int*)m_ppPartPmt)->m_pPart);
            return clone;
        }

        public unsafe int GetRowCount()
        {
            return Module1.PartPmtGetRowCount(*(int*)m_ppPartPmt);
        }

        public unsafe void SetRowCount(int iCount)
        {
            Module1.PartPmtSetRowCount(*(int*)m_ppPartPmt, iCount);
        }

        public unsafe int GetColCount()
        {
            return Module1.PartPmtGetColCount(*(int*)m_ppPartPmt);
        }

        public unsafe void SetColCount(int iCount)
        {
            Module1.PartPmtSetColCount(*(int*)m_ppPartPmt, iCount);
        }

        public unsafe double GetSpacingX()
        {
            return Module1.PartPmtGetSpacingX(*(int*)m_ppPartPmt);
        }

        public unsafe void SetSpacingX(double dSpacing)
        {
            Module1.PartPmtSetSpacingX(*(int*)m_ppPartPmt, dSpacing);
        }

        public unsafe double GetSpacingY()
        {
            return Module1.PartPmtGetSpacingY(*(int*)m_ppPartPmt);
        }

        public unsafe void SetSpacingY(double dSpacing)
        {
            Module1.PartPmtSetSpacingY(*(int*)m_ppPartPmt, dSpacing);
        }

        public unsafe bool IsGrid()
        {
            return Module1.PartPmtIsGrid(*(int*)m_ppPartPmt);
        }

#region 数据成员
        private unsafe boost.qn* m_ppPartPmt;
#endregion
    }
}
