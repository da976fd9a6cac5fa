/*
 * Native side of Matrix2DEx. It allocates an 8-byte holder and a 72-byte matrix, joins them
 * through ResetHolder with DisposeMatrix2D as the disposer, and edits the matrix in place. Rotate,
 * RotateByPt and SetScale each build an affine row pair and hand it to PreMultiply, so every new
 * transform is applied after those already in the matrix.
 */
using System;

namespace NestBridge
{
    public partial class Matrix2DEx
    {
        private static unsafe boost.ar* CreateSharedPtr() { return Module1.InitMatrix2DHolder((boost.ar*)Module1.@new(8u)); }
        private static unsafe NestProfessor.Matrix2D* CreateInst() { return (NestProfessor.Matrix2D*)Module1.@new(72u); }

        /// <summary>
        /// Makes the identity.
        /// </summary>
        private static unsafe NestProfessor.Matrix2D* Create(NestProfessor.Matrix2D* pMat)
        {
            // i % 4 is 0 only at indices 0, 4 and 8, which form the diagonal of the row-major 3×3.
            for (int i = 0; i < 9; i++)
            {
                pMat->m_dMatVal[i] = i % 4 == 0 ? 1.0 : 0.0;
            }
            return pMat;
        }

        private static unsafe NestProfessor.Matrix2D* Copy(NestProfessor.Matrix2D* pMat, NestProfessor.Matrix2D* mat)
        {
            *pMat = *mat;
            return pMat;
        }

        private static unsafe void SetSharedPtr(boost.ar* ppMat, NestProfessor.Matrix2D* pMat) { Module1.ResetHolder(ppMat, pMat, (void*)(delegate*<boost.detail.qe*, void>)&Module1.DisposeMatrix2D); }
        private static void ReleaseRef(int lRef) { Module1.ReleaseCountBlock((uint)lRef); }
        private static unsafe void delete(boost.ar* ppMat) { Module1.delete(ppMat, 8u); }
        /// <summary>
        /// The first word of the holder is the matrix address.
        /// </summary>
        private static unsafe NestProfessor.Matrix2D* GetMat(boost.ar* ppMat) { return (NestProfessor.Matrix2D*)*(int*)ppMat; }
        /// <summary>
        /// Uses the row-major index, so SetMatVal(p, 1, 2, v) writes index 5, the Y translation.
        /// </summary>
        private static unsafe void SetMatVal(NestProfessor.Matrix2D* pMat, short i, short j, double k) { pMat->m_dMatVal[i * 3 + j] = k; }
        private static unsafe double GetMatVal(NestProfessor.Matrix2D* pMat, short i, short j) { return pMat->m_dMatVal[i * 3 + j]; }

        /// <summary>
        /// M = R(a)·M: turns by dRotangle radians counter-clockwise about the origin.
        /// </summary>
        private static unsafe void Rotate(NestProfessor.Matrix2D* pMat, double dRotangle)
        {
            double c = Math.Cos(dRotangle), s = Math.Sin(dRotangle);
            // With a = π/2, c is 0 and s is 1, so (1, 0) maps to (0, 1).
            PreMultiply(pMat, c, -s, 0.0, s, c, 0.0);
        }

        /// <summary>
        /// M = T(x,y)·R(a)·T(−x,−y)·M: turns about (dX, dY).
        /// </summary>
        private static unsafe void RotateByPt(NestProfessor.Matrix2D* pMat, double dX, double dY, double dRotAngle)
        {
            double c = Math.Cos(dRotAngle), s = Math.Sin(dRotAngle);
            // Example: a = π/2 about (1, 0) gives tx = 1 and ty = −1, so the point (2, 0) goes to
            // (0·2 − 1·0 + 1, 1·2 + 0·0 − 1) = (1, 1).
            PreMultiply(pMat, c, -s, dX - c * dX + s * dY, s, c, dY - s * dX - c * dY);
        }

        /// <summary>
        /// M = S(f)·M: scales X and Y by dFactor.
        /// </summary>
        private static unsafe void SetScale(NestProfessor.Matrix2D* pMat, double dFactor)
        {
            // Because this pre-multiplies, a translation already in M is scaled too: a translation
            // of (3, 0) with factor 2 becomes (6, 0).
            PreMultiply(pMat, dFactor, 0.0, 0.0, 0.0, dFactor, 0.0);
        }

        /// <summary>
        /// M = A·M for A = [[a, b, tx], [c, d, ty], [0, 0, 1]]; the bottom row of M stays.
        /// </summary>
        private static unsafe void PreMultiply(NestProfessor.Matrix2D* pMat, double a, double b, double tx, double c, double d, double ty)
        {
            double* m = pMat->m_dMatVal;
            for (int j = 0; j < 3; j++)
            {
                // The column's old values are saved first. Writing m[j] before computing m[3 + j]
                // would feed the new top-row value into the second row.
                double m0 = m[j], m1 = m[3 + j], m2 = m[6 + j];
                m[j] = a * m0 + b * m1 + tx * m2;
                m[3 + j] = c * m0 + d * m1 + ty * m2;
            }
        }
    }
}
