/*
 * Exposes a native 2D point to COM clients, kept behind a holder from CreateSharedPtr and filled
 * by SetSharedPtr. X and Y each come as a one-argument setter and a no-argument getter. Both
 * forward to native overloads on the GetPt result. Release frees the holder on Dispose or in the
 * finalizer.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace NestBridge
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisibleAttribute(true)]
    public partial class Point2DEx : IDisposable
    {
        private unsafe boost.au* m_ppPt;

        public unsafe Point2DEx(double dPtX, double dPtY)
        {
            m_ppPt = CreateSharedPtr();
            var pPt = CreateInst();
            // The instance is initialized with the coordinates before SetSharedPtr stores it in
            // the holder.
            Create(pPt, dPtX, dPtY);
            SetSharedPtr( m_ppPt, pPt );
        }

        public unsafe Point2DEx()
        {
            m_ppPt = CreateSharedPtr();
            var pPt = CreateInst();
            // The parameterless constructor places the point at the origin, (0.0, 0.0).
            Create(pPt, 0.0, 0.0);
            SetSharedPtr( m_ppPt, pPt );
        }

        ~Point2DEx()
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
            boost.au* lSharedPtr = m_ppPt;
            if (lSharedPtr != null)
            {
                var lRef = lSharedPtr->com;

                // A zero com skips ReleaseRef, but the holder is still deleted and the field
                // nulled, so later calls to Release do nothing.
                if (lRef != 0)
                {
                    ReleaseRef(lRef);
                }

                delete(lSharedPtr);
                m_ppPt = null;
            }
        }

        public unsafe void X(double dX) { X(GetPt(m_ppPt), dX); }
        public unsafe double X() { return X(GetPt(m_ppPt)); }
		public unsafe void Y(double dY) { Y(GetPt(m_ppPt), dY); }
		public unsafe double Y() { return Y(GetPt(m_ppPt)); }
    }
}
