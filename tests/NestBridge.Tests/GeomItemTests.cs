/*
 * Tests the geometry wrappers against native objects built by hand. Each test allocates records
 * with Module1.@new, wraps them in holders with its own or Module1's dispose functions, and hands
 * the holders to the Ex classes. After each wrapper is disposed, the tests free their own holders
 * and use Native.UseCount to check that the lists released the references they held.
 */
using NestProfessor;
using Xunit;

namespace NestBridge.Tests
{
    public unsafe class GeomItemTests
    {
        /// <summary>
        /// Unit square in counter-clockwise order, given as x0, y0, x1, y1 and so on; Cw is the
        /// same square in the reverse winding.
        /// </summary>
        private static readonly double[] Ccw = { 0, 0, 1, 0, 1, 1, 0, 1 };
        private static readonly double[] Cw = { 0, 0, 0, 1, 1, 1, 1, 0 };

        /// <summary>
        /// Clears the point-holder vector at byte 16 of the polygon, then frees its 28 bytes; the
        /// count block gives the polygon's address at byte 12.
        /// </summary>
        private static void DisposePolygon2D(boost.detail.sp_counted_base* a)
        {
            int p = *(int*)((int)a + 12);
            Module1.VectorClear(p + 16);
            Module1.delete((void*)p, 28u);
        }

        /// <summary>
        /// Uses the same layout as the polygon: an item vector at byte 16 and 28 bytes in all.
        /// </summary>
        private static void DisposeAncillaryData(boost.detail.sp_counted_base* a)
        {
            int p = *(int*)((int)a + 12);
            Module1.VectorClear(p + 16);
            Module1.delete((void*)p, 28u);
        }

        private static void DisposeLineItem(boost.detail.sp_counted_base* a)
        {
            Module1.delete((void*)*(int*)((int)a + 12), 24u);
        }

        private static void DisposeArcItem(boost.detail.sp_counted_base* a)
        {
            Module1.delete((void*)*(int*)((int)a + 12), 32u);
        }

        /// <summary>
        /// A holder of a new polygon with the ID and the vertices x0, y0, x1, y1, ...
        /// </summary>
        private static boost.ld* Polygon(long iID, double[] xy)
        {
            var p = (Polygon2D*)Module1.@new(28u);
            *p = default;
            p->m_iID = iID;
            // xy must hold an even count, since each step reads both xy[i] and xy[i + 1].
            for (int i = 0; i < xy.Length; i += 2)
            {
                var pt = (Point2D*)Module1.@new(16u);
                pt->m_dPtX = xy[i];
                pt->m_dPtY = xy[i + 1];
                var ppPt = Native.Holder<boost.au>(pt, (void*)(delegate*<boost.detail.zd*, void>)&Module1.DisposePoint2D);
                Native.Push((int)&p->m_ptList, ppPt);
                // The local holder is freed right after Push, so the polygon's vector is then what
                // keeps the point.
                Native.Free(ppPt);
            }
            return Native.Holder<boost.ld>(p, (void*)(delegate*<boost.detail.sp_counted_base*, void>)&DisposePolygon2D);
        }

        /// <summary>
        /// The polygon's vertices; each vertex holder must still have its own point's count block.
        /// </summary>
        private static double[] Vertices(boost.ld* pp)
        {
            std.aag* pts = &((Polygon2D*)*(int*)pp)->m_ptList;
            // Each holder is 8 bytes and yields two doubles, so the byte span divided by 4 is the
            // array length: 4 vertices span 32 bytes and give 8 values.
            var xy = new double[(pts->_Mylast - pts->_Myfirst) / 4];
            for (int i = 0; i < xy.Length; i += 2)
            {
                // Step i covers vertex i / 2, whose holder starts at byte (i / 2) * 8, which
                // equals i * 4.
                int* holder = (int*)(pts->_Myfirst + i * 4);
                // Word 0 of the holder is the point and word 1 its count block. Word 3 of the
                // block, at byte 12, is the address the disposer frees, so a reordering must move
                // holders whole.
                Assert.Equal(holder[0], ((int*)holder[1])[3]);
                xy[i] = ((Point2D*)holder[0])->m_dPtX;
                xy[i + 1] = ((Point2D*)holder[0])->m_dPtY;
            }
            return xy;
        }

        [Fact]
        public void PolygonKeepsItsIDAndCountsItsVertices()
        {
            var pp = Polygon(1, Ccw);
            using (var poly = new Polygon2DEx(pp))
            {
                poly.SetID(42);
                Assert.Equal(42, poly.GetID());
                Assert.Equal(4, poly.GetPtCount());
            }
            Native.Free(pp);
        }

        [Fact]
        public void IsCCWFollowsTheWinding()
        {
            var ppCcw = Polygon(1, Ccw);
            var ppCw = Polygon(2, Cw);
            using (var ccw = new Polygon2DEx(ppCcw))
            using (var cw = new Polygon2DEx(ppCw))
            {
                Assert.True(ccw.IsCCW());
                Assert.False(cw.IsCCW());
            }
            Native.Free(ppCcw);
            Native.Free(ppCw);
        }

        [Fact]
        public void AdjustToCCWReversesAClockwisePolygonOnly()
        {
            var ppCcw = Polygon(1, Ccw);
            var ppCw = Polygon(2, Cw);
            using (var ccw = new Polygon2DEx(ppCcw))
            using (var cw = new Polygon2DEx(ppCw))
            {
                cw.AdjustToCCW();
                Assert.True(cw.IsCCW());
                // Reversing the clockwise order 0,0 0,1 1,1 1,0 gives exactly this list.
                Assert.Equal(new double[] { 1, 0, 1, 1, 0, 1, 0, 0 }, Vertices(ppCw));
                ccw.AdjustToCCW();
                // An already counter-clockwise polygon keeps its vertices in the same order.
                Assert.Equal(Ccw, Vertices(ppCcw));
            }
            Native.Free(ppCcw);
            Native.Free(ppCw);
        }

        [Fact]
        public void LineItemIsALineWithLengthAndBaseAngle()
        {
            var p = (LineItem*)Module1.@new(24u);
            *p = default;
            // The zeroed 24-byte LineItem gets DisposeLineItem, which only frees the bytes.
            var pp = Native.Holder<boost.kf>(p, (void*)(delegate*<boost.detail.sp_counted_base*, void>)&DisposeLineItem);
            using (var line = new LineItemEx(pp))
            {
                Assert.Equal(GEOMITEM_TYPE_EX.GEOMITEM_EX_LINE, ((GeomItemEx)line).GetType());
                line.SetLength(5.0);
                line.SetBaseAngle(0.5);
                Assert.Equal(5.0, line.GetLength());
                Assert.Equal(0.5, line.GetBaseAngle());
            }
            Native.Free(pp);
        }

        [Fact]
        public void ArcItemIsAnArcWithRadiusBaseAndSweepAngle()
        {
            var p = (ArcItem*)Module1.@new(32u);
            *p = default;
            var pp = Native.Holder<boost.jg>(p, (void*)(delegate*<boost.detail.sp_counted_base*, void>)&DisposeArcItem);
            using (var arc = new ArcItemEx(pp))
            {
                Assert.Equal(GEOMITEM_TYPE_EX.GEOMITEM_EX_ARC, ((GeomItemEx)arc).GetType());
                arc.SetRadius(2.0);
                arc.SetBaseAngle(0.25);
                arc.SetSweepAngle(1.5);
                Assert.Equal(2.0, arc.GetRadius());
                Assert.Equal(0.25, arc.GetBaseAngle());
                Assert.Equal(1.5, arc.GetSweepAngle());
            }
            Native.Free(pp);
        }

        [Fact]
        public void AncillaryDataCountsItsItemsAndClearReleasesThem()
        {
            var p = (AncillaryData*)Module1.@new(28u);
            *p = default;
            // Keeps the test's own holders so their counts can be checked after Clear.
            var items = new boost.kf*[3];
            for (int i = 0; i < 3; i++)
            {
                var item = (LineItem*)Module1.@new(24u);
                items[i] = Native.Holder<boost.kf>(item, (void*)(delegate*<boost.detail.sp_counted_base*, void>)&DisposeLineItem);
                Native.Push((int)&p->m_itemList, items[i]);
            }
            var pp = Native.Holder<boost.ax>(p, (void*)(delegate*<boost.detail.sp_counted_base*, void>)&DisposeAncillaryData);
            using (var data = new AncillaryDataEx(pp))
            {
                data.SetID(9);
                Assert.Equal(9, data.GetID());
                Assert.Equal(3, data.Count());
                data.Clear();
                Assert.Equal(0, data.Count());
            }
            foreach (var item in items)
            {
                // Only the test's own holder should remain, which shows Clear released the list's
                // reference.
                Assert.Equal(1, Native.UseCount(item));
                Native.Free(item);
            }
            Native.Free(pp);
        }

        [Fact]
        public void NewPoly2DListIsEmpty()
        {
            using (var list = new Poly2DListEx())
            {
                Assert.Equal(0, list.Size());
                // −1 stands for no polygon in an empty list.
                Assert.Equal(-1, list.GetMaxAreaPoly());
            }
        }

        /// <summary>
        /// Hands in a list of three squares with IDs 1, 2, 3 and sides 1, 3, 2, runs the job, then
        /// checks that disposing of the list released every polygon.
        /// </summary>
        private static void WithHandedInList(System.Action<Poly2DListEx, boost.ld*[]> job)
        {
            var p = Module1.ConstructPoly2DList((Poly2DList*)Module1.@new(12u));
            var polys = new boost.ld*[3];
            // The areas are 1, 9 and 4, so the largest polygon is at index 1, with ID 2.
            double[] sides = { 1, 3, 2 };
            for (int i = 0; i < 3; i++)
            {
                double s = sides[i];
                polys[i] = Polygon(i + 1, new double[] { 0, 0, s, 0, s, s, 0, s });
                Native.Push((int)p, polys[i]);
            }
            var pp = Native.Holder<boost.pi>(p, (void*)(delegate*<boost.detail.zv*, void>)&Module1.DisposePoly2DList);
            using (var list = new Poly2DListEx(pp))
            {
                job(list, polys);
            }
            // Freeing the list's holder runs DisposePoly2DList, after which each polygon should be
            // held only by the test.
            Native.Free(pp);
            foreach (var poly in polys)
            {
                Assert.Equal(1, Native.UseCount(poly));
                Native.Free(poly);
            }
        }

        [Fact]
        public void Poly2DListFindsItsLargestPolygon()
        {
            WithHandedInList((list, polys) =>
            {
                Assert.Equal(3, list.Size());
                // GetMaxAreaPoly gives a position, not an ID: 1 here is the 3×3 square with ID 2.
                Assert.Equal(1, list.GetMaxAreaPoly());
            });
        }

        [Fact]
        public void DelPolygonByIDRemovesThatPolygonOnly()
        {
            WithHandedInList((list, polys) =>
            {
                // ID 99 is not in the list, so nothing changes.
                list.DelPolygonByID(99);
                Assert.Equal(3, list.Size());
                list.DelPolygonByID(2);
                Assert.Equal(2, list.Size());
                Assert.Equal(1, Native.UseCount(polys[1]));
                // The polygon with ID 3 is still held by both the list and the test, hence a count
                // of 2.
                Assert.Equal(2, Native.UseCount(polys[2]));
                // After ID 2 is removed the list holds areas 1 and 4, so the largest is now ID 3,
                // at index 1.
                Assert.Equal(1, list.GetMaxAreaPoly());
            });
        }

        [Fact]
        public void Poly2DListClearReleasesEveryPolygon()
        {
            WithHandedInList((list, polys) =>
            {
                list.Clear();
                Assert.Equal(0, list.Size());
                // polys[0] being held only by the test shows that Clear released the list's
                // reference.
                Assert.Equal(1, Native.UseCount(polys[0]));
            });
        }
    }
}
