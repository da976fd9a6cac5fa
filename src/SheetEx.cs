/*
 * Wraps a native sheet for COM clients through an 8-byte holder. The holder's first 32-bit slot
 * points at the sheet and is passed to each native accessor, and its second slot goes to
 * ReleaseCountBlock when the wrapper is disposed. A wrapper either copies an existing holder
 * through CopySheetHolder or builds a fresh 40-byte sheet with its own placement list. Clone
 * starts from a fresh wrapper, overwrites its sheet with this one's, and then sets the material
 * and placement list holders again. Dispose and the finalizer share dispose, which frees the
 * holder once and nulls the field.
 */
using System;
using System.Runtime.InteropServices;

using NestProfessor;

namespace NestBridge
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public partial class SheetEx:DataEx,IDisposable
    {
        public unsafe SheetEx(boost.qq* ppSheet)
        {
            // Zeroing the slots first and storing the field before CopySheetHolder lets the
            // finalizer free the holder, skipping ReleaseCountBlock, if CopySheetHolder throws.
            boost.qq* ppHolder = (boost.qq*)Module1.@new(8u);
            if (ppHolder != null)
            {
                *(int*)ppHolder = 0;
                *(int*)((byte*)ppHolder + 4) = 0;
            }
            m_ppSheet = ppHolder;
            Module1.CopySheetHolder(ppHolder, ppSheet);
        }

        /// <summary>
        /// Makes a new native sheet, count 1 with an empty placement list and no material, and
        /// holds it with DisposeSheet as its dispose function.
        /// </summary>
        public unsafe SheetEx()
        {
            boost.qq* ppHolder = (boost.qq*)Module1.@new(8u);
            if (ppHolder != null)
            {
                *(int*)ppHolder = 0;
                *(int*)((byte*)ppHolder + 4) = 0;
            }
            m_ppSheet = ppHolder;
            // Zeroing the sheet first leaves its placement list holder empty when
            // ResetPartPmtListHolder fills it.
            NestProfessor.Sheet* pSheet = (NestProfessor.Sheet*)Module1.@new(40u);
            *pSheet = default;
            pSheet->m_iCount = 1;
            // The new placement list goes into the sheet's own holder field before ResetHolder
            // hands the sheet to m_ppSheet.
            Module1.ResetPartPmtListHolder(&pSheet->m_pPartPmtList, Module1.ConstructPartPmtList((NestProfessor.PartPmtList*)Module1.@new(12u)));
            Module1.ResetHolder(m_ppSheet, pSheet, (void*)(delegate*<boost.detail.sp_counted_base*, void>)&Module1.DisposeSheet);
        }

        ~SheetEx()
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

        /// <summary>
        /// Only a nonzero second slot reaches ReleaseCountBlock. The holder is freed either way and
        /// the field is nulled, so a second call does nothing.
        /// </summary>
        private unsafe void dispose()
        {
            boost.qq* ppSheet = m_ppSheet;
            if (ppSheet != null)
            {
                uint iCounter = (uint)(*(int*)((byte*)ppSheet + 4));
                if (iCounter != 0)
                    Module1.ReleaseCountBlock(iCounter);
                Module1.delete(ppSheet, 8u);
                m_ppSheet = null;
            }
        }

        public override unsafe Int64 GetID()
        {
            return Module1.DataGetID(*(int*)m_ppSheet);
        }

        public override unsafe void SetID(Int64 iID)
        {
            Module1.DataSetID(*(int*)m_ppSheet, iID);
        }

        /// <summary>
        /// A new sheet with this one's ID, count and flag, holding the same material and placement
        /// list; its own empty placement list is let go.
        /// </summary>
        public override unsafe DataEx Clone()
        {
            SheetEx clone = new SheetEx();
            Sheet* pSheet = (Sheet*)*(int*)m_ppSheet;
            Sheet* pClone = (Sheet*)*(int*)clone.m_ppSheet;
            // This must come before the byte copy below, which overwrites m_pPartPmtList; done
            // later, the fresh list from the constructor could no longer be released.
            Module1.ReleasePartPmtListHolder(&pClone->m_pPartPmtList);
            *pClone = *pSheet;
            // The byte copy also copied both holder fields as raw slots, so each is set again from
            // this sheet's field through its holder copy routine.
            Module1.CopyHolder(&pClone->m_pMat, &pSheet->m_pMat);
            Module1.CopyPartPmtListHolder(&pClone->m_pPartPmtList, &pSheet->m_pPartPmtList);
            return clone;
        }

        public unsafe void SetCount(int iCount)
        {
            Module1.SheetSetCount(*(int*)m_ppSheet, iCount);
        }

        public unsafe int GetCount()
        {
            return Module1.SheetGetCount(*(int*)m_ppSheet);
        }

        public unsafe void SetIsChangedSheetManually(bool bChangedSheetManually)
        {
            Module1.SheetSetIsChangedSheetManually(*(int*)m_ppSheet, bChangedSheetManually);
        }

        public unsafe bool GetIsChangedSheetManually()
        {
            return Module1.SheetGetIsChangedSheetManually(*(int*)m_ppSheet);
        }

        public unsafe int GetPartInstTotalCount()
        {
            return Module1.SheetGetPartInstTotalCount(*(int*)m_ppSheet);
        }

        /// <summary>
        /// The count comes from the native sheet for the given part ID; this wrapper adds no lookup
        /// or check of its own.
        /// </summary>
        public unsafe int GetPartInstCount(Int64 iPartID)
        {
            return Module1.SheetGetPartInstCount(*(int*)m_ppSheet, iPartID);
        }

#region 数据成员
        private unsafe boost.qq* m_ppSheet;
#endregion
    }
}
