/*
 * Tests the viewport wrapper against the native viewport, which here stores its settings and the
 * items last drawn in its 88-byte block and renders nothing. State reads the wrapper's private
 * m_ppGlViewPort field by reflection, unboxes the pointer and dereferences it once to reach that
 * block, so the checks see what the native calls recorded. The item test builds native line and
 * arc objects behind holders whose dispose functions free them. The last test checks that
 * disposing frees the block by getting the same address back from the allocator.
 */
using System;
using System.Drawing;
using System.Reflection;
using NestProfessor;
using Xunit;

namespace NestBridge.Tests
{
    public unsafe class GlViewPortTests
    {
        private static readonly FieldInfo s_holder = typeof(GlViewPortEx).GetField("m_ppGlViewPort", BindingFlags.NonPublic | BindingFlags.Instance);

        private static GlViewPort* State(GlViewPortEx vp) => (GlViewPort*)*(int*)Pointer.Unbox(s_holder.GetValue(vp));

        /// <summary>
        /// Dispose function for the line holder: word 12 of the count block is the object word, and
        /// 24 bytes is the LineItem size.
        /// </summary>
        private static void DeleteLine(boost.detail.sp_counted_base* a) => Module1.delete((void*)*(int*)((byte*)a + 12), 24u);

        /// <summary>
        /// Same as DeleteLine, with the 32-byte ArcItem size.
        /// </summary>
        private static void DeleteArc(boost.detail.sp_counted_base* a) => Module1.delete((void*)*(int*)((byte*)a + 12), 32u);

        [Fact]
        public void InitEnvAnswersWhetherAWindowWasGiven()
        {
            Assert.True(new GlViewPortEx().InitEnv((IntPtr)0x1234, 0.1, 10.0));
            Assert.False(new GlViewPortEx().InitEnv(IntPtr.Zero, 0.1, 10.0));
        }

        [Fact]
        public void RenderingCallsAnswerTrue()
        {
            var vp = new GlViewPortEx();
            vp.InitEnv((IntPtr)0x1234, 0.1, 10.0);
            Assert.True(vp.BindRendContext());
            Assert.True(vp.ZoomViewPort(2.0, 10.0, 20.0));
            Assert.True(vp.PanViewPort(5.0, -5.0));
            Assert.True(vp.ClearScreen());
            Assert.True(vp.SetBackgroundColor(Color.Red));
            Assert.True(vp.SetDrawColor(Color.Blue));
            Assert.True(vp.SetLineStipple(true, 2, 0xF0F0));
            vp.DrawCoordinate(0.0, 0.0, 0.5, true);
            vp.DrawCross(1.0, 1.0, 4.0, 0.0);
            Assert.True(vp.SwapBuffers());
            vp.ReleaseResource();
            // The assertion expects red in the low byte with no alpha (0x0000FF), not the ARGB
            // order 0xFFFF0000 that Color.ToArgb gives.
            Assert.Equal(0x0000FFu, State(vp)->m_iBackgroundColor);
        }

        [Fact]
        public void SetRopMapsEachModeOntoTheNativeOne()
        {
            var vp = new GlViewPortEx();
            Assert.True(vp.SetROP(ROP_MODE_EX.ROP_EX_XOR));
            Assert.Equal(tagRopMode.ROP_XOR, State(vp)->m_ropMode);
            Assert.True(vp.SetROP(ROP_MODE_EX.ROP_EX_NORMAL));
            Assert.Equal(tagRopMode.ROP_NORMAL, State(vp)->m_ropMode);
            Assert.True(vp.SetROP(ROP_MODE_EX.ROP_EX_COPY));
            Assert.Equal(tagRopMode.ROP_COPY, State(vp)->m_ropMode);
        }

        [Fact]
        public void LineWidthStartsAtOneAndKeepsWhatIsSet()
        {
            var vp = new GlViewPortEx();
            // Starts at 1 because ConstructGlViewPort zeroes the block and then sets the line
            // width to 1.
            Assert.Equal(1, vp.GetLineWidth());
            Assert.True(vp.SetLineWidth(3));
            Assert.Equal(3, vp.GetLineWidth());
        }

        [Fact]
        public void DrawGeomItemReachesTheDrawCallForTheItemsKind()
        {
            var pLine = (LineItem*)Module1.@new(24u);
            *pLine = default;
            var pArc = (ArcItem*)Module1.@new(32u);
            *pArc = default;
            var ppLine = Native.Holder<boost.kf>(pLine, (void*)(delegate*<boost.detail.sp_counted_base*, void>)&DeleteLine);
            var ppArc = Native.Holder<boost.jg>(pArc, (void*)(delegate*<boost.detail.sp_counted_base*, void>)&DeleteArc);
            var vp = new GlViewPortEx();
            using (var line = new LineItemEx(ppLine))
            using (var arc = new ArcItemEx(ppArc))
            {
                vp.DrawGeomItem(line);
                Assert.Equal((int)pLine, State(vp)->m_iDrawnLine);
                // The arc slot is still 0 from the constructor's zeroing, so the line reached only
                // the line draw call.
                Assert.Equal(0, State(vp)->m_iDrawnArc);
                vp.DrawGeomItem(arc);
                Assert.Equal((int)pArc, State(vp)->m_iDrawnArc);
                Assert.Equal((int)pLine, State(vp)->m_iDrawnLine);
            }
            Native.Free(ppLine);
            Native.Free(ppArc);
        }

        [Fact]
        public void ReleasingTheViewportFreesItsNativeBlock()
        {
            // Finishing pending finalizers first keeps other frees from changing which block the
            // allocator hands out next.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            var vp = new GlViewPortEx();
            var pViewPort = State(vp);
            // Calls Dispose(false) directly and then suppresses the finalizer, so the block is
            // freed exactly once.
            typeof(GlViewPortEx).GetMethod("Dispose", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(vp, new object[] { false });
            GC.SuppressFinalize(vp);
            // This check relies on the allocator reusing the block that was just freed for the
            // next request of the same 88 bytes.
            void* p = Module1.@new(88u);
            Assert.Equal((int)pViewPort, (int)p);
            Module1.delete(p, 88u);
        }
    }
}
