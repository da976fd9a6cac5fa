/*
 * Wraps one native imported-polygon data object for COM, exposing only its color. The 8-byte
 * holder is allocated, zeroed and filled from the caller's holder in the constructor. Its first
 * word is the native address passed to ImpPolyDataGetColor. On release, a nonzero second word goes
 * to Module1.ReleaseCountBlock before the holder is freed. The field is then nulled, so repeated
 * disposal does nothing.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

using System.Security;

namespace NestBridge
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ImpPolyDataEx : IDisposable
    {
		unsafe public ImpPolyDataEx(boost.lc* ppImpPolyData) 
        {
            // Both holder words are zeroed first, so destruct skips Module1.ReleaseCountBlock when
            // CopyImpPolyDataHolder never set the second word.
            m_ppImpPolyData = (boost.lc*)Module1.@new(8);
            if (m_ppImpPolyData != null)
            {
                *((int*)m_ppImpPolyData) = 0;
                *((int*)(&((int*)m_ppImpPolyData)[1])) = 0;
            }
            else
            {
                m_ppImpPolyData = null;
            }
            // destruct later frees only the block allocated above and never ppImpPolyData.
            Module1.CopyImpPolyDataHolder(m_ppImpPolyData, ppImpPolyData);
        }

        ~ImpPolyDataEx()
        {
            Dispose(false);
        }

        [HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Explicit disposal goes through OnDispose, which only calls destruct, so both paths
            // release identically.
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
            boost.lc* pHolder = m_ppImpPolyData;
            if (pHolder == null)
                return;
            // The second word is read as unsigned. Zero means no count block exists.
            uint counter = (uint)*((int*)pHolder + 1);
            if (counter != 0)
                Module1.ReleaseCountBlock(counter);
            Module1.delete(pHolder, 8);
            m_ppImpPolyData = null;
        }

        unsafe public System.Drawing.Color GetColor() 
        {
            // The native color value is decoded with FromOle, the inverse of the ToOle encoding
            // that GlViewPortEx uses when sending colors.
            return System.Drawing.ColorTranslator.FromOle(Module1.ImpPolyDataGetColor(*((int*)m_ppImpPolyData)));
        }


        unsafe private boost.lc* m_ppImpPolyData;



        #region IDispose

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
