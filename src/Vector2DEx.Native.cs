/*
 * Native side of Vector2DEx, built like Point2DEx: an 8-byte holder is joined by ResetHolder to a
 * 16-byte vector with DisposeVector2D as the disposer. Components are read through the DoublePair
 * helpers, and the angle and length are changed on the vector itself.
 */
using System;

namespace NestBridge
{
    public partial class Vector2DEx
    {
        private static unsafe boost.at* CreateSharedPtr() { return Module1.InitVector2DHolder((boost.at*)Module1.@new(8u)); }
        private static unsafe NestProfessor.Vector2D* CreateInst() { return (NestProfessor.Vector2D*)Module1.@new(16u); }
        private static unsafe void Create(NestProfessor.Vector2D* pVec, double dPtX, double dPtY) { Module1.ConstructVector2D(pVec, dPtX, dPtY); }
        private static unsafe void SetSharedPtr(boost.at* ppVect, NestProfessor.Vector2D* pVec) { Module1.ResetHolder(ppVect, pVec, (void*)(delegate*<boost.detail.sp_counted_base*, void>)&Module1.DisposeVector2D); }
        private static void ReleaseRef(int lRef) { Module1.ReleaseCountBlock((uint)lRef); }
        private static unsafe void delete(boost.at* ppVect) { Module1.delete(ppVect, 8u); }
        /// <summary>
        /// The vector address is the first word of the holder.
        /// </summary>
        private static unsafe NestProfessor.Vector2D* GetVect(boost.at* ppVect) { return (NestProfessor.Vector2D*)*(int*)ppVect; }
        private static unsafe void X(NestProfessor.Vector2D* pVec, double dX) { pVec->m_dPtX = dX; }
        private static unsafe double X(NestProfessor.Vector2D* pVec) { return Module1.DoublePairGetX((NestProfessor.DoublePair*)pVec); }
        private static unsafe void Y(NestProfessor.Vector2D* pVec, double dY) { pVec->m_dPtY = dY; }
        private static unsafe double Y(NestProfessor.Vector2D* pVec) { return Module1.DoublePairGetY((NestProfessor.DoublePair*)pVec); }

        /// <summary>
        /// Keeps the length and turns the vector to dVal radians from the positive X axis.
        /// </summary>
        private static unsafe void SetAngle(NestProfessor.Vector2D* pVec, double dVal)
        {
            // The length is computed first because both new components depend on it: (3, 4) has
            // length 5, and angle 0 turns it into (5, 0).
            double dLength = Math.Sqrt(pVec->m_dPtX * pVec->m_dPtX + pVec->m_dPtY * pVec->m_dPtY);
            // A zero vector has length 0 and stays (0, 0) whatever the angle.
            pVec->m_dPtX = dLength * Math.Cos(dVal);
            pVec->m_dPtY = dLength * Math.Sin(dVal);
        }

        /// <summary>
        /// Delegates to Module1.Vector2DNormalize with the same vector pointer.
        /// </summary>
        private static unsafe void Normalize(NestProfessor.Vector2D* pVec) { Module1.Vector2DNormalize(pVec); }
    }
}
