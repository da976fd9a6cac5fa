using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

using System.Security;

namespace NestBridge
{
    /// <summary>
    /// COM-visible wrapper around one native rectangle. It reaches the native side through an
    /// 8-byte holder of two 32-bit words. The first word goes to every accessor, and the second
    /// goes to Module1.ReleaseCountBlock on release when it is nonzero.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class Rect2DEx : IDisposable
    {
        unsafe private boost.av* m_ppRect2D;
        unsafe public Rect2DEx(NestProfessor.Rect2D* rect2D) 
        {
            // Both holder words are zeroed before ResetRect2DHolder fills them, so destruct skips
            // Module1.ReleaseCountBlock when the second word was never set.
            m_ppRect2D = (boost.av*)Module1.@new(8);
            if (m_ppRect2D != null)
            {
                *((int*)m_ppRect2D) = 0;
                *((int*)(&((int*)m_ppRect2D)[1])) = 0;
            }
            else
                m_ppRect2D = null;
            // The native rectangle takes 32 bytes, and the same size must be passed to
            // Module1.delete in the finally block below.
            NestProfessor.Rect2D* pRect2D = (NestProfessor.Rect2D*)Module1.@new(32);
            NestProfessor.Rect2D* pCreated;
            bool bConstructed = false;
            try
            {
                if (pRect2D != null)
                    pCreated = Module1.ConstructRect2D(pRect2D, rect2D);
                else
                    pCreated = null;
                // This is reached only if ConstructRect2D returns. If ConstructRect2D throws,
                // bConstructed stays false and the finally frees the raw 32-byte block while the
                // exception propagates.
                bConstructed = true;
            }
            finally
            {
                if (!bConstructed)
                    Module1.delete(pRect2D, 32);
            }
            // When the 32-byte allocation returned null, pCreated is null and that null is what
            // ResetRect2DHolder receives.
            Module1.ResetRect2DHolder(m_ppRect2D, pCreated);
        }
        /// <summary>
        /// This wraps an existing holder through CopyRect2DHolder instead of creating a new
        /// rectangle. destruct frees only this object's own 8-byte holder, never ppRect2D.
        /// </summary>
        unsafe public Rect2DEx(boost.av* ppRect2D) 
        {
            m_ppRect2D = (boost.av*)Module1.@new(8);
            if (m_ppRect2D != null)
            {
                *((int*)m_ppRect2D) = 0;
                *((int*)(&((int*)m_ppRect2D)[1])) = 0;
            }
            else
            {
                m_ppRect2D = null;
            }
            Module1.CopyRect2DHolder(m_ppRect2D, ppRect2D);
        }
        /// <summary>
        /// The arguments come in XMin, XMax, YMin, YMax order, not as corner pairs.
        /// </summary>
        unsafe public Rect2DEx(double dXMin, double dXMax, double dYMin, double dYMax)
        {
            m_ppRect2D = (boost.av*)Module1.@new(8);
            if (m_ppRect2D != null)
            {
                *((int*)m_ppRect2D) = 0;
                *((int*)(&((int*)m_ppRect2D)[1])) = 0;
            }
            else
            {
                m_ppRect2D = null;
            }
            NestProfessor.Rect2D* pRect2D = (NestProfessor.Rect2D*)Module1.@new(32);
            NestProfessor.Rect2D* pCreated;
            bool bConstructed = false;
            try
            {
                if (pRect2D != null)
                    pCreated = Module1.ConstructRect2D(pRect2D, dXMin, dXMax, dYMin, dYMax);
                else
                    pCreated = null;
                bConstructed = true;
            }
            finally
            {
                if (!bConstructed)
                    Module1.delete(pRect2D, 32);
            }
            Module1.ResetRect2DHolder(m_ppRect2D, pCreated);
        }

        unsafe public Rect2DEx()
        {
            m_ppRect2D = (boost.av*)Module1.@new(8);
            if (m_ppRect2D != null)
            {
                *((int*)m_ppRect2D) = 0;
                *((int*)(&((int*)m_ppRect2D)[1])) = 0;
            }
            else
            {
                m_ppRect2D = null;
            }
            NestProfessor.Rect2D* pRect2D = (NestProfessor.Rect2D*)Module1.@new(32);
            NestProfessor.Rect2D* pCreated;
            bool bConstructed = false;
            try
            {
                if (pRect2D != null)
                    pCreated = Module1.ConstructRect2D(pRect2D);
                else
                    pCreated = null;
                bConstructed = true;
            }
            finally
            {
                if (!bConstructed)
                    Module1.delete(pRect2D, 32);
            }
            Module1.ResetRect2DHolder(m_ppRect2D, pCreated);
        }

        /// <summary>
        /// The finalizer runs only when Dispose() was not called, because Dispose suppresses
        /// finalization.
        /// </summary>
        ~Rect2DEx()
        {
            Dispose(false);
        }

        /// <summary>
        /// Both branches end in destruct, so explicit disposal and finalization free the same
        /// memory.
        /// </summary>
        [HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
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

        /// <summary>
        /// The second holder word is read as unsigned and handed to ReleaseCountBlock only when
        /// nonzero, and then the 8-byte holder is freed with the size it was allocated with.
        /// </summary>
        private unsafe void destruct()
        {
            boost.av* pHolder = m_ppRect2D;
            if (pHolder == null)
                return;
            uint counter = (uint)*((int*)pHolder + 1);
            if (counter != 0)
                Module1.ReleaseCountBlock(counter);
            Module1.delete(pHolder, 8);
            m_ppRect2D = null;
        }

		unsafe public void SetXMin(double dXMin) 
        {
            Module1.Rect2DSetXMin(*((int*)m_ppRect2D), dXMin);
        }

        unsafe public double GetXMin() 
        {
            return Module1.Rect2DGetXMin(*((int*)m_ppRect2D));
        }

		unsafe public void SetXMax(double dXMax) 
        {
            Module1.Rect2DSetXMax(*((int*)m_ppRect2D), dXMax);
        }

        unsafe public double GetXMax() 
        {
             return Module1.Rect2DGetXMax(*((int*)m_ppRect2D));
        }

		unsafe public void SetYMin(double dYMin) 
        {
            Module1.Rect2DSetYMin(*((int*)m_ppRect2D), dYMin);
        }

        unsafe public double GetYMin() 
        {
            return Module1.Rect2DGetYMin(*((int*)m_ppRect2D));
        }

		unsafe public void SetYMax(double dYMax) 
        {
            Module1.Rect2DSetYMax(*((int*)m_ppRect2D), dYMax);
        }

        unsafe public double GetYMax() 
        {
            return Module1.Rect2DGetYMax(*((int*)m_ppRect2D));
        }

        /// <summary>
        /// Width is XMax minus XMin of the same native rectangle, so XMin 2 and XMax 10 give 8. If
        /// XMin exceeds XMax, the negative value is returned as is.
        /// </summary>
        unsafe public double GetWidth() 
        {
            double dXMax = Module1.Rect2DGetXMax(*((int*)m_ppRect2D));
            NestProfessor.Rect2D* pRect = (NestProfessor.Rect2D*)*((int*)m_ppRect2D);
            return dXMax - Module1.Rect2DGetXMin(pRect);
        }
		/// <summary>
		/// This mirrors GetWidth on the Y axis: YMin 1.5 and YMax 4 give 2.5.
		/// </summary>
		unsafe public double GetHeight() 
        {
            double dYMax = Module1.Rect2DGetYMax(*((int*)m_ppRect2D));
            NestProfessor.Rect2D* pRect = (NestProfessor.Rect2D*)*((int*)m_ppRect2D);
            return dYMax - Module1.Rect2DGetYMin(pRect);
        }


        #region IDispose

        /// <summary>
        /// SuppressFinalize keeps the finalizer from running destruct a second time on a holder
        /// already freed.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
