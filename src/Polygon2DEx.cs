/*
 * Wraps one native 2D polygon for COM through an 8-byte holder that the constructor allocates,
 * zeroes and fills from a caller's holder. The holder's first word is the native address that the
 * ID, orientation and point-count calls use. GetPtCount adds 16 bytes to that address, while the
 * other calls pass it unchanged. On release, a nonzero second word goes to
 * Module1.ReleaseCountBlock, the holder is freed and the field is nulled.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

using System.Security;

namespace NestBridge
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class Polygon2DEx : DataEx, IDisposable
    {
        unsafe public Polygon2DEx(boost.ld* ppPolygon2D) 
        {
            // Both holder words are zeroed first, so destruct skips Module1.ReleaseCountBlock when
            // CopyPolygon2DHolder never set the second word.
            m_ppPolygon2D = (boost.ld*)Module1.@new(8);
            if (m_ppPolygon2D != null)
            {
                *((int*)m_ppPolygon2D) = 0;
                *((int*)(&((int*)m_ppPolygon2D)[1])) = 0;
            }
            else
            {
                m_ppPolygon2D = null;
            }
            // destruct later frees only the block allocated above and never ppPolygon2D.
            Module1.CopyPolygon2DHolder(m_ppPolygon2D, ppPolygon2D);
        }

        ~Polygon2DEx()
        {
            Dispose(false);
        }

        [HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both routes end in destruct, so disposal and finalization release the same way.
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
            boost.ld* pHolder = m_ppPolygon2D;
            if (pHolder == null)
                return;
            // Only a nonzero second word goes to ReleaseCountBlock.
            uint counter = (uint)*((int*)pHolder + 1);
            if (counter != 0)
                Module1.ReleaseCountBlock(counter);
            Module1.delete(pHolder, 8);
            m_ppPolygon2D = null;
        }

		[return: MarshalAs(UnmanagedType.I8)]
        unsafe public override Int64 GetID() 
        {
            return Module1.DataGetID(*((int*)m_ppPolygon2D));
        }

        unsafe public override void SetID([MarshalAs(UnmanagedType.I8)] Int64 iID) 
        {
            Module1.DataSetID(*((int*)m_ppPolygon2D), iID);
        }

        unsafe public int GetPtCount() 
        {
            // The 16 is added to the address as an int. A first word of 0x2000 therefore reaches
            // Polygon2DGetPtCount as 0x2010.
            return (int)Module1.Polygon2DGetPtCount(*((int*)m_ppPolygon2D) + 16);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public bool IsCCW() 
        {
            // IsCCW and AdjustToCCW receive the unadjusted address, the same one used by GetID and
            // SetID.
            return Module1.Polygon2DIsCCW(*((int*)m_ppPolygon2D));
        }

        unsafe public void AdjustToCCW() 
        {
            Module1.Polygon2DAdjustToCCW(*((int*)m_ppPolygon2D));
        }



        unsafe private boost.ld* m_ppPolygon2D;


        #region IDispose

        public void Dispose()
        {
            Dispose(true);
            // Suppressing finalization keeps destruct from running again from the finalizer after
            // explicit disposal.
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
