using NestProfessor;
using Xunit;

namespace NestBridge.Tests
{
    public unsafe class LifetimeTests
    {
        /// <summary>
        /// Counts dispose calls; static, so it is shared by every test in this class.
        /// </summary>
        private static int s_iDisposed;

        private static void CountingDispose(boost.detail.sp_counted_base* a)
        {
            s_iDisposed++;
            // Counting only; Module1.chp still does the release.
            Module1.chp((boost.detail.vr*)a);
        }

        [Fact]
        public void HandedInObjectLivesUntilEveryHolderIsDisposedThenGoesOnce()
        {
            Rect2D* pRect = Module1.dds((Rect2D*)Module1.@new(32u), 2.0, 10.0, 0.0, 3.0);
            var ppRect = Native.Holder<boost.av>(pRect, (void*)(delegate*<boost.detail.sp_counted_base*, void>)&CountingDispose);
            using (var rect = new Rect2DEx(ppRect))
            {
                // The wrapper took its own reference, raising the count from 1 to 2.
                Assert.Equal(2, Native.UseCount(ppRect));
                Assert.Equal(8.0, rect.GetWidth());
            }
            Assert.Equal(1, Native.UseCount(ppRect));
            // Disposing the wrapper drops only its own reference; the rectangle stays intact.
            Assert.Equal(0, s_iDisposed);
            Assert.Equal(3.0, pRect->m_dYMax);

            Native.Free(ppRect);
            // Freeing the last holder runs the dispose function exactly once.
            Assert.Equal(1, s_iDisposed);
        }
    }
}
