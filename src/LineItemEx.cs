/*
 * Exposes one native line item to COM, with its length and base angle, through an 8-byte holder.
 * The constructor allocates the holder, zeroes it and fills it from a caller's holder. Each
 * accessor passes the holder's first word, the native item address, to a Module1 call. GetType
 * returns the line tag that GlViewPortEx.DrawGeomItem checks before casting to this class.
 * GetLineItem gives other bridge code the raw address. Release passes any nonzero second word to
 * Module1.ReleaseCountBlock, frees the holder and nulls the field.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

using System.Security;

namespace NestBridge
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class LineItemEx : GeomItemEx, IDisposable
    {
        unsafe public LineItemEx(boost.kf* ppLineItem) 
        {
            // Both holder words are zeroed first, so destruct skips Module1.ReleaseCountBlock when
            // CopyLineItemHolder never set the second word.
            m_ppLineItem = (boost.kf*)Module1.@new(8);
            if (m_ppLineItem != null)
            {
                *((int*)m_ppLineItem) = 0;
                *((int*)(&((int*)m_ppLineItem)[1])) = 0;
            }
            else
            {
                m_ppLineItem = null;
            }
            // destruct frees only the block allocated above and never ppLineItem.
            Module1.CopyLineItemHolder(m_ppLineItem, ppLineItem);
        }

        ~LineItemEx()
        {
            Dispose(false);
        }

        [HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // OnDispose only calls destruct, so explicit disposal and finalization release the
            // holder identically.
            if (disposing)
                OnDispose();
            else
                destruct();
        }

        private void OnDispose()
        {
            destruct();
            return;
        }

        private unsafe void destruct()
        {
            boost.kf* pHolder = m_ppLineItem;
            if (pHolder == null)
                return;
            // Only a nonzero second word is released. A holder whose second word stayed at its
            // zeroed value skips the call.
            uint counter = (uint)*((int*)pHolder + 1);
            if (counter != 0)
                Module1.ReleaseCountBlock(counter);
            Module1.delete(pHolder, 8);
            m_ppLineItem = null;
        }

		/// <summary>
		/// GlViewPortEx.DrawGeomItem casts to LineItemEx only on GEOMITEM_EX_LINE. A different tag
		/// would lead it to an ArcItemEx cast or to skipping the item.
		/// </summary>
		public override NestBridge.GEOMITEM_TYPE_EX GetType() 
        {
            return NestBridge.GEOMITEM_TYPE_EX.GEOMITEM_EX_LINE;
        }

        unsafe public double GetLength() 
        {
            // The accessors dereference the holder without a null check. They must not run after
            // Dispose has nulled the field.
            return Module1.LineItemGetLength(*((int*)m_ppLineItem));
        }

        unsafe public void SetLength(double dLength) 
        {
            Module1.LineItemSetLength(*((int*)m_ppLineItem), dLength);
        }

        unsafe public double GetBaseAngle() 
        {
            return Module1.LineItemGetBaseAngle(*((int*)m_ppLineItem));
        }

        unsafe public void SetBaseAngle(double dAngle) 
        {
            Module1.LineItemSetBaseAngle(*((int*)m_ppLineItem), dAngle);
        }

        /// <summary>
        /// The native line item: the first word of the holder.
        /// </summary>
        internal unsafe int GetLineItem()
        {
            // The int is the native item address and stays valid only while this object holds its
            // holder.
            return *((int*)m_ppLineItem);
        }

        unsafe private boost.kf* m_ppLineItem;


        #region IDispose

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

    }
}
