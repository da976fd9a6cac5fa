/*
 * Checks how long a native object handed to wrappers lives, and that disposing a wrapper twice
 * releases only once. CountingDispose is passed as the holder's dispose function, so a test can
 * see whether and when the object was destroyed. s_iDisposed is shared by both tests.
 */
using System;
using NestProfessor;
using Xunit;

namespace NestBridge.Tests
{
    public unsafe class LifetimeTests
    {
        /// <summary>
        /// Number of times a holder's last release has run CountingDispose.
        /// </summary>
        private static int s_iDisposed;

        private static void CountingDispose(boost.detail.sp_counted_base* a)
        {
            s_iDisposed++;
            Module1.DisposeRect2D((boost.detail.vr*)a);
        }

        [Fact]
        public void HandedInObjectLivesUntilEveryHolderIsDisposedThenGoesOnce()
        {
            Rect2D* pRect = Module1.ConstructRect2D((Rect2D*)Module1.@new(32u), 2.0, 10.0, 0.0, 3.0);
            var ppRect = Native.Holder<boost.av>(pRect, (void*)(delegate*<boost.detail.sp_counted_base*, void>)&CountingDispose);
            using (var rect = new Rect2DEx(ppRect))
            {
                // The wrapper took its own use of the holder, on top of the test's.
                Assert.Equal(2, Native.UseCount(ppRect));
                Assert.Equal(8.0, rect.GetWidth());
            }
            Assert.Equal(1, Native.UseCount(ppRect));
            // Disposing the wrapper dropped only its own use, so the rectangle is still alive and
            // readable.
            Assert.Equal(0, s_iDisposed);
            Assert.Equal(3.0, pRect->m_dYMax);

            Native.Free(ppRect);
            // Freeing the last holder runs the dispose function exactly once.
            Assert.Equal(1, s_iDisposed);
        }

        [Fact]
        public void DisposingAWrapperTwiceReleasesItsHolderOnce()
        {
            var wrappers = new Func<nint, IDisposable>[]
            {
                h => new AncillaryDataEx((boost.ax*)h), h => new ArcItemEx((boost.jg*)h), h => new ImpDataEx((boost.lr*)h),
                h => new ImpDataListEx((boost.ma*)h), h => new ImpLineArcItemEx((boost.lp*)h),
                h => new ImpLineArcItemListEx((boost.lq*)h), h => new ImpPolyDataEx((boost.lc*)h),
                h => new ImpPolyDataListEx((boost.lo*)h), h => new LineItemEx((boost.kf*)h), h => new MatListEx((boost.pg*)h),
                h => new PartEx((boost.qm*)h), h => new PartListEx((boost.rm*)h), h => new Poly2DListEx((boost.pi*)h),
                h => new PolyMatEx((boost.pj*)h), h => new Polygon2DEx((boost.ld*)h), h => new Rect2DEx((boost.av*)h),
                h => new RectMatEx((boost.ph*)h), h => new ReturnInfoEx((boost.rl*)h),
            };
            foreach (var make in wrappers)
            {
                // A holder over a bare block, cast in turn to each wrapper's holder type.
                var ppObject = Native.Holder<boost.av>(Module1.@new(32u), (void*)(delegate*<boost.detail.sp_counted_base*, void>)&CountingDispose);
                var wrapper = make((nint)ppObject);
                wrapper.Dispose();
                wrapper.Dispose();
                // The second Dispose released nothing, so only the test's use is left.
                Assert.Equal(1, Native.UseCount(ppObject));
                Native.Free(ppObject);
            }
            // The wrappers that make their own holder: a holder freed twice would be handed out twice.
            foreach (IDisposable wrapper in new IDisposable[] { new Point2DEx(), new Vector2DEx(3, 4), new Matrix2DEx() })
            {
                wrapper.Dispose();
                wrapper.Dispose();
                void* a = Module1.@new(8u), b = Module1.@new(8u);
                Assert.NotEqual((nint)a, (nint)b);
                Module1.delete(a, 8u);
                Module1.delete(b, 8u);
            }
        }
    }
}
