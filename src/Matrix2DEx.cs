/*
 * Exposes a native matrix to COM clients through an auto-dual class interface, keeping it behind a
 * holder made by CreateSharedPtr and filled by SetSharedPtr. Each public method fetches the matrix
 * from the holder with GetMat and forwards to a same-named native overload. Release frees the
 * holder, either through Dispose or from the finalizer.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace NestBridge
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisibleAttribute(true)]
    public partial class Matrix2DEx : IDisposable
    {
        private unsafe boost.ar* m_ppMat;

        /// <summary>
        /// Stores the result of Copy on a fresh CreateInst instance and mat, so the holder is
        /// filled before any method can use it.
        /// </summary>
        public unsafe Matrix2DEx(NestProfessor.Matrix2D* mat)
        {
            m_ppMat = CreateSharedPtr();
            SetSharedPtr( m_ppMat, Copy(CreateInst(), mat) );
        }

        public unsafe Matrix2DEx()
        {
            m_ppMat = CreateSharedPtr();
            SetSharedPtr(m_ppMat, Create(CreateInst()));
        }

        ~Matrix2DEx()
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
            // Release has already run at this point, so the finalizer is suppressed and will not
            // call it again.
            GC.SuppressFinalize(this);
        }

        private unsafe void Release()
        {
            boost.ar* lSharedPtr = m_ppMat;
            if (lSharedPtr != null)
            {
                var lRef = lSharedPtr->com;

                // When com is zero, ReleaseRef is skipped, but the holder itself is still deleted.
                if (lRef != 0)
                {
                    ReleaseRef(lRef);
                }

                delete(lSharedPtr);
                // Clearing the field makes any later Release a no-op instead of deleting the
                // holder twice.
                m_ppMat = null;
            }
        }



        public unsafe void SetMatVal(short i, short j, double k) { SetMatVal(GetMat(m_ppMat), i, j, k); }
        public unsafe double GetMatVal(short i, short j) { return GetMatVal(GetMat(m_ppMat), i, j); }
        public unsafe void Rotate(double dRotangle) { Rotate(GetMat(m_ppMat), dRotangle); }
        public unsafe void RotateByPt(double dX, double dY, double dRotAngle) { RotateByPt(GetMat(m_ppMat), dX, dY, dRotAngle); }
        public unsafe void SetScale(double dFactor) { SetScale(GetMat(m_ppMat), dFactor); }
    }
}
