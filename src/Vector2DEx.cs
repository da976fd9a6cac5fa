/*
 * Exposes a native 2D vector to COM clients, held behind a holder from CreateSharedPtr and
 * SetSharedPtr and released on Dispose or finalization. X, Y, SetAngle and Normalize forward to
 * native overloads. Length, Angle, SetVector and MultiplicationAssignment read or write the m_dPtX
 * and m_dPtY fields of the GetVect result directly in managed code.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace NestBridge
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisibleAttribute(true)]
    public partial class Vector2DEx : IDisposable
    {
        private unsafe boost.at* m_ppVect;

        /// <summary>
        /// This is the only constructor, so every vector starts from explicitly given components.
        /// </summary>
        public unsafe Vector2DEx(double dPtX, double dPtY)
        {
            m_ppVect = CreateSharedPtr();
            var pVec = CreateInst();
            Create(pVec, dPtX, dPtY);
            SetSharedPtr( m_ppVect, pVec );
        }

        ~Vector2DEx()
        {
            Dispose(false);
        }

        [HandleProcessCorruptedStateExceptions]
        unsafe protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                Release();
                return;
            }

            Release();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private unsafe void Release()
        {
            boost.at* lSharedPtr = m_ppVect;
            if (lSharedPtr != null)
            {
                var lRef = lSharedPtr->com;

                // When com is zero, ReleaseRef is skipped, but the holder is still deleted and the
                // field nulled below.
                if (lRef != 0)
                {
                    ReleaseRef(lRef);
                }

                delete(lSharedPtr);
                m_ppVect = null;
            }
        }



        public unsafe void X(double dX) { X(GetVect(m_ppVect), dX); }
        public unsafe double X() { return X(GetVect(m_ppVect)); }
        public unsafe void Y(double dY) { Y(GetVect(m_ppVect), dY); }
        public unsafe double Y() { return Y(GetVect(m_ppVect)); }
        /// <summary>
        /// Euclidean length: components (3, 4) give sqrt(9 + 16) = 5.
        /// </summary>
        public unsafe double Length() { NestProfessor.Vector2D *pVec = GetVect(m_ppVect); return Math.Sqrt(pVec->m_dPtX * pVec->m_dPtX + pVec->m_dPtY * pVec->m_dPtY); }
        /// <summary>
        /// Atan2 returns radians between -π and π, measured from the positive x axis; components
        /// (0, 1) give π/2.
        /// </summary>
        public unsafe double Angle() { NestProfessor.Vector2D *pVec = GetVect(m_ppVect); return Math.Atan2(pVec->m_dPtY, pVec->m_dPtX); }
        public unsafe void SetAngle(double dVal) { SetAngle(GetVect(m_ppVect), dVal); }
        /// <summary>
        /// Stores end minus start, discarding the old components: start (1, 2) and end (4, 6) give
        /// (3, 4).
        /// </summary>
        public unsafe void SetVector(double dStartPtX, double dStartPtY, double dEndPtX, double dEndPtY) { NestProfessor.Vector2D *vect = GetVect(m_ppVect); vect->m_dPtX = dEndPtX - dStartPtX; vect->m_dPtY = dEndPtY - dStartPtY; }
        public unsafe void Normalize() { Normalize(GetVect(m_ppVect)); }
        /// <summary>
        /// Scales both components in place; (3, 4) multiplied by 2 becomes (6, 8).
        /// </summary>
        public unsafe void MultiplicationAssignment(double dLength) { NestProfessor.Vector2D *vect = GetVect(m_ppVect); vect->m_dPtX *= dLength; vect->m_dPtY *= dLength;}
    }
}
