/*
 * Checks the managed geometry wrappers for points, vectors, 3x3 matrices and rectangles against
 * known values. Matrix results are checked by mapping sample points through the raw entries with
 * AssertMaps. This pins down the row-major layout and the order in which Rotate, RotateByPt and
 * SetScale combine with what the matrix already holds. The last tests build native blocks by hand
 * to tell constructors that copy a native object apart from those that share it through a holder.
 */
using System;
using NestProfessor;
using Xunit;

namespace NestBridge.Tests
{
    public unsafe class Geometry2DTests
    {
        /// <summary>
        /// Treats (x, y) as the homogeneous point (x, y, 1). Row 0 gives the new x, row 1 the new
        /// y, and column 2 adds the translation. Both sides are compared to 9 decimal places to
        /// absorb rounding in sine and cosine.
        /// </summary>
        private static void AssertMaps(Matrix2DEx m, double x, double y, double dExpX, double dExpY)
        {
            Assert.Equal(dExpX, m.GetMatVal(0, 0) * x + m.GetMatVal(0, 1) * y + m.GetMatVal(0, 2), 9);
            Assert.Equal(dExpY, m.GetMatVal(1, 0) * x + m.GetMatVal(1, 1) * y + m.GetMatVal(1, 2), 9);
        }

        [Fact]
        public void PointReadsBackAndSettersChangeOneCoordinate()
        {
            using var pt = new Point2DEx(3.0, 4.0);
            Assert.Equal(3.0, pt.X());
            Assert.Equal(4.0, pt.Y());
            pt.X(-1.5);
            Assert.Equal(-1.5, pt.X());
            Assert.Equal(4.0, pt.Y());
            pt.Y(7.0);
            Assert.Equal(7.0, pt.Y());

            using var origin = new Point2DEx();
            Assert.Equal(0.0, origin.X());
            Assert.Equal(0.0, origin.Y());
        }

        [Fact]
        public void VectorLengthAngleSetAngleSetVectorNormalizeAndScale()
        {
            using var v = new Vector2DEx(3.0, 4.0);
            Assert.Equal(5.0, v.Length(), 9);
            Assert.Equal(Math.Atan2(4.0, 3.0), v.Angle(), 9);

            // Keeps the length 5 and turns the vector straight up, so (3, 4) becomes (0, 5).
            v.SetAngle(Math.PI / 2);
            Assert.Equal(5.0, v.Length(), 9);
            Assert.Equal(0.0, v.X(), 9);
            Assert.Equal(5.0, v.Y(), 9);

            // Gives the end point minus the start point: (4 - 1, 6 - 2) = (3, 4).
            v.SetVector(1.0, 2.0, 4.0, 6.0);
            Assert.Equal(3.0, v.X());
            Assert.Equal(4.0, v.Y());

            v.MultiplicationAssignment(2.0);
            Assert.Equal(6.0, v.X());
            Assert.Equal(8.0, v.Y());

            // After scaling to (6, 8) the length is 10, so normalizing divides both parts by 10.
            v.Normalize();
            Assert.Equal(1.0, v.Length(), 9);
            Assert.Equal(0.6, v.X(), 9);
            Assert.Equal(0.8, v.Y(), 9);
        }

        [Fact]
        public void NewMatrixIsIdentityAndValuesRoundTrip()
        {
            using var m = new Matrix2DEx();
            for (short i = 0; i < 3; i++)
                for (short j = 0; j < 3; j++)
                    Assert.Equal(i == j ? 1.0 : 0.0, m.GetMatVal(i, j));
            m.SetMatVal(1, 2, 4.5);
            Assert.Equal(4.5, m.GetMatVal(1, 2));
            Assert.Equal(0.0, m.GetMatVal(2, 1));
        }

        [Fact]
        public void RotateRotateByPtAndSetScaleMapPoints()
        {
            using (var m = new Matrix2DEx())
            {
                // A positive angle turns counter-clockwise, so (1, 0) goes to (0, 1).
                m.Rotate(Math.PI / 2);
                AssertMaps(m, 1.0, 0.0, 0.0, 1.0);
            }
            using (var m = new Matrix2DEx())
            {
                // A half turn about (1, 1) reflects the origin through that point, landing at (2,
                // 2).
                m.RotateByPt(1.0, 1.0, Math.PI);
                AssertMaps(m, 0.0, 0.0, 2.0, 2.0);
            }
            using (var m = new Matrix2DEx())
            {
                m.SetScale(2.0);
                AssertMaps(m, 1.5, -3.0, 3.0, -6.0);
            }
        }

        [Fact]
        public void TransformsApplyAfterWhatTheMatrixAlreadyHolds()
        {
            using var m = new Matrix2DEx();
            m.SetMatVal(0, 2, 1.0);          // translate by (1, 0)
            m.Rotate(Math.PI / 2);           // then turn about the origin
            AssertMaps(m, 0.0, 0.0, 0.0, 1.0);
            m.SetScale(3.0);
            // The scale acts on the result so far: the origin, already at (0, 1), moves to (0, 3).
            AssertMaps(m, 0.0, 0.0, 0.0, 3.0);
            m.RotateByPt(0.0, 2.0, Math.PI); // then half a turn about (0, 2)
            AssertMaps(m, 0.0, 0.0, 0.0, 1.0);
            // Trace for (1, 0): translate to (2, 0), turn to (0, 2), scale to (0, 6), then a half
            // turn about (0, 2) gives (0, 2·2 - 6) = (0, -2).
            AssertMaps(m, 1.0, 0.0, 0.0, -2.0);
        }

        [Fact]
        public void MatrixFromNativeKeepsItsOwnCopyAndOutlivesDisposedOnes()
        {
            var pMat = (Matrix2D*)Module1.@new(72u);
            // Fills the entries with 0 to 8 in row-major order, so entry (i, j) holds 3i + j.
            for (int i = 0; i < 9; i++)
                pMat->m_dMatVal[i] = i;
            using (var m = new Matrix2DEx(pMat))
            {
                // The wrapper copied the values at construction, so this write does not show
                // through: (1, 2) still reads 5 and (2, 1) reads 7.
                pMat->m_dMatVal[5] = 99.0;
                Assert.Equal(5.0, m.GetMatVal(1, 2));
                Assert.Equal(7.0, m.GetMatVal(2, 1));
            }
            Module1.delete(pMat, 72u);

            // The disposed matrices went back to the heap; new ones must still be usable.
            for (int n = 0; n < 3; n++)
            {
                using var m = new Matrix2DEx();
                m.SetScale(2.0);
                Assert.Equal(2.0, m.GetMatVal(1, 1));
            }
        }

        [Fact]
        public void RectConstructorsSettersAndSize()
        {
            // Arguments are x-min, x-max, y-min, y-max, so the width is 10 - 2 and the height is 4
            // - 1.5.
            using (var r = new Rect2DEx(2.0, 10.0, 1.5, 4.0))
            {
                Assert.Equal(2.0, r.GetXMin());
                Assert.Equal(10.0, r.GetXMax());
                Assert.Equal(1.5, r.GetYMin());
                Assert.Equal(4.0, r.GetYMax());
                Assert.Equal(8.0, r.GetWidth());
                Assert.Equal(2.5, r.GetHeight());
            }
            using (var r = new Rect2DEx())
            {
                Assert.Equal(0.0, r.GetWidth());
                Assert.Equal(0.0, r.GetYMin());
                r.SetXMin(1.0);
                // Setters don't reorder the bounds, so an x-max below x-min gives a negative
                // width: -2 - 1 = -3.
                r.SetXMax(-2.0);
                r.SetYMin(3.0);
                r.SetYMax(7.0);
                Assert.Equal(-3.0, r.GetWidth());
                Assert.Equal(4.0, r.GetHeight());
            }
        }

        [Fact]
        public void RectFromPointerCopiesButFromHolderShares()
        {
            Rect2D* pRect = Module1.ConstructRect2D((Rect2D*)Module1.@new(32u), 1.0, 2.0, 3.0, 4.0);
            using (var r = new Rect2DEx(pRect))
            {
                // The raw-pointer constructor copied the rectangle, so the wrapper does not see
                // this write.
                pRect->m_dXMax = 9.0;
                Assert.Equal(2.0, r.GetXMax());
                Assert.Equal(4.0, r.GetYMax());
            }
            // From here the holder owns pRect: its dispose function runs when the last holder
            // goes, so pRect is never deleted directly.
            var ppRect = Native.Holder<boost.av>(pRect, (void*)(delegate*<boost.detail.vr*, void>)&Module1.DisposeRect2D);
            using (var r = new Rect2DEx(ppRect))
            {
                // The holder constructor shares the object: it sees the earlier write of 9, and
                // its own setter changes pRect.
                Assert.Equal(9.0, r.GetXMax());
                r.SetYMin(-1.0);
                Assert.Equal(-1.0, pRect->m_dYMin);
            }
            Native.Free(ppRect);
        }
    }
}
