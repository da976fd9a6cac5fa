/*
 * Exposes one native arc item to COM, with its radius, base angle and sweep angle, through an
 * 8-byte holder. The constructor allocates the holder, zeroes it and fills it from a caller's
 * holder. Every accessor passes the holder's first word, the native item address, to a Module1
 * call. GetType returns the arc tag that GlViewPortEx.DrawGeomItem checks before it casts a
 * GeomItemEx to this class. GetArcItem hands the raw address to other bridge code. Release frees
 * the holder after any nonzero count word has been passed to Module1.ReleaseCountBlock.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

using System.Security;

namespace NestBridge
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ArcItemEx : GeomItemEx, IDisposable
    {
        unsafe public ArcItemEx(boost.jg* ppArcItem) 
        {
            // Both holder words are zeroed first, so destruct skips Module1.ReleaseCountBlock when
            // CopyArcItemHolder never set the second word.
            m_ppArcItem = (boost.jg*)Module1.@new(8);
            if (m_ppArcItem != null)
            {
                *((int*)m_ppArcItem) = 0;
                *((int*)(&((int*)m_ppArcItem)[1])) = 0;
            }
            else
            {
                m_ppArcItem = null;
            }
            // destruct frees only the block allocated above and never ppArcItem.
            Module1.CopyArcItemHolder(m_ppArcItem, ppArcItem);
        }

        ~ArcItemEx()
        {
            Dispose(false);
        }

        [HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches call destruct, so disposal and finalization release the same way.
            if (disposing)
                destruct();
            else
                destruct();
        }

        private unsafe void destruct()
        {
            boost.jg* pHolder = m_ppArcItem;
            if (pHolder == null)
                return;
            // A zero second word means no count block was set, so no release call is made.
            uint counter = (uint)*((int*)pHolder + 1);
            if (counter != 0)
                Module1.ReleaseCountBlock(counter);
            Module1.delete(pHolder, 8);
            m_ppArcItem = null;
        }
        /// <summary>
        /// GlViewPortEx.DrawGeomItem casts to ArcItemEx only when it sees GEOMITEM_EX_ARC. With
        /// another tag, that method would try a LineItemEx cast or skip the item.
        /// </summary>
        public override NestBridge.GEOMITEM_TYPE_EX GetType()
        {
            return NestBridge.GEOMITEM_TYPE_EX.GEOMITEM_EX_ARC;
        }

        unsafe public double GetRadius() 
        {
            // The accessors dereference the holder with no null check. They may run only before
            // Dispose, because destruct sets the field to null.
            return Module1.ArcItemGetRadius(*((int*)m_ppArcItem));
        }

        unsafe public void SetRadius(double dRadius) 
        {
            Module1.ArcItemSetRadius(*((int*)m_ppArcItem), dRadius);
        }
        unsafe public void SetBaseAngle(double dAngle) 
        {
            Module1.ArcItemSetBaseAngle(*((int*)m_ppArcItem), dAngle);
        }
        unsafe public double GetBaseAngle() 
        {
            return Module1.ArcItemGetBaseAngle(*((int*)m_ppArcItem));
        }

        unsafe public double GetSweepAngle() 
        {
            return Module1.ArcItemGetSweepAngle(*((int*)m_ppArcItem));
        }
        unsafe public void SetSweepAngle(double dAngle) 
        {
            Module1.ArcItemSetSweepAngle(*((int*)m_ppArcItem), dAngle);
        }

        /// <summary>
        /// The native arc item: the first word of the holder.
        /// </summary>
        internal unsafe int GetArcItem()
        {
            // The address is returned as an int and is valid only while this object is undisposed
            // and the holder still owns the item.
            return *((int*)m_ppArcItem);
        }

        unsafe private boost.jg* m_ppArcItem;


        #region IDispose

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
