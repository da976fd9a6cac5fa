/*
 * Tests the nesting wrappers for priorities, results, parts, placements and nested parts, and the
 * lists that hold them. Items builds zeroed native objects behind holders, writes an ID at byte
 * offset 8 and pushes each holder into a native list. IDs reads those IDs straight from the list's
 * storage, and Free checks that releasing the list left each item with only the test's use.
 * Wrappers built from a raw pointer must copy, wrappers built from a holder must share, and Clone
 * must give an independent object.
 */
using System;
using System.Linq;
using NestProfessor;
using Xunit;

namespace NestBridge.Tests
{
    public unsafe class NestingTests
    {
        // PartTopItem has no dispose function of its own.
        private static void DeleteTopItem(boost.detail.sp_counted_base* a) => Module1.delete((void*)*(int*)((int)a + 12), 4u);

        /// <summary>
        /// Turns a dispose function pointer into the untyped pointer that Native.Holder takes.
        /// </summary>
        private static void* Fn(delegate*<boost.detail.sp_counted_base*, void> f) => f;

        /// <summary>
        /// Pushes into the list a holder over a new zeroed object of size bytes for each ID (the ID
        /// written at 8 when the object has room); gives our own holders back.
        /// </summary>
        private static nint[] Items(int list, uint size, void* dispose, params long[] ids)
        {
            var items = new nint[ids.Length];
            for (int i = 0; i < ids.Length; i++)
            {
                var p = Module1.@new(size);
                // Zeroing makes every field the tests don't set read as 0.
                new Span<byte>(p, (int)size).Clear();
                // Objects under 16 bytes have no room for an ID at offset 8, so their IDs are
                // never written.
                if (size >= 16u)
                {
                    *(long*)((byte*)p + 8) = ids[i];
                }
                // Every holder is typed as boost.qm whatever the object is; the dispose function
                // passed in decides how the object is destroyed.
                items[i] = (nint)Native.Holder<boost.qm>(p, dispose);
                Native.Push(list, (void*)items[i]);
            }
            return items;
        }

        private static long[] IDs(int list)
        {
            var v = (std.aag*)list;
            // The list's storage runs from _Myfirst to _Mylast in 8-byte elements, so the element
            // count is the byte span divided by 8. The first 4 bytes of each element are passed to
            // DataGetID.
            return Enumerable.Range(0, (v->_Mylast - v->_Myfirst) / 8).Select(i => Module1.DataGetID(*(int*)(v->_Myfirst + i * 8))).ToArray();
        }

        private static void Free(void* list, nint[] items)
        {
            Native.Free(list);
            foreach (var h in items)
            {
                // The list released its own copies.
                Assert.Equal(1, Native.UseCount((void*)h));
                Native.Free((void*)h);
            }
        }

        [Fact]
        public void NestPriority_ValuesAndCopy()
        {
            using var p = new NestPriorityEx();
            using var q = new NestPriorityEx(7);
            using var min = NestPriorityEx.MinPriority();
            using var max = NestPriorityEx.MaxPriority();
            // A default priority is 1, the same as MinPriority, and MaxPriority is 10.
            Assert.Equal(new[] { 1, 7, 1, 10 }, new[] { p.GetVal(), q.GetVal(), min.GetVal(), max.GetVal() });
            p.SetVal(4);
            Assert.Equal(4, p.GetVal());
            var n = (NestPriority*)Module1.@new(4u);
            n->m_iVal = 5;
            using var c = new NestPriorityEx(n);
            // Written after the copy was made, so the wrapper still reads 5.
            n->m_iVal = 6;
            Assert.Equal(5, c.GetVal());
            Module1.delete(n, 4u);
        }

        [Fact]
        public void ReturnInfo_FlagAndCopy()
        {
            using (var r = new ReturnInfoEx())
            {
                // A new result starts out as a success.
                Assert.True(r.IsSuccess());
                r.IsSuccess(false);
                Assert.False(r.IsSuccess());
            }
            // Built after r let its object go, so it reuses the freed block.
            var n = Module1.ConstructReturnInfo((ReturnInfo*)Module1.@new(28u));
            n->m_bSuccess = false;
            using var c = new ReturnInfoEx(n);
            // The pointer constructor copied the flag, so this later write is not seen.
            n->m_bSuccess = true;
            Assert.False(c.IsSuccess());
            Module1.DeleteReturnInfo(n);
        }

        [Fact]
        public void Part_IDAndClone()
        {
            using var p = new PartEx();
            p.SetID(42);
            using var c = Assert.IsType<PartEx>(p.Clone());
            // The clone keeps the ID but is a separate object: setting its ID leaves the original
            // at 42.
            Assert.Equal(42, c.GetID());
            c.SetID(5);
            Assert.Equal(42, p.GetID());
            Assert.Equal(5, c.GetID());
        }

        [Fact]
        public void PartList_SizeAndExist()
        {
            int list = (int)Module1.ConstructPartList((PartList*)Module1.@new(12u));
            // Three 16-byte parts with IDs 1, 2 and 3 at offset 8.
            var items = Items(list, 16u, Fn(&Module1.DisposePart), 1, 2, 3);
            var h = Native.Holder<boost.rm>((void*)list, Fn(&Module1.DisposePartList));
            using (var l = new PartListEx(h))
            {
                Assert.Equal(3, l.Size());
                Assert.True(l.PartExist(3));
                Assert.False(l.PartExist(9));
            }
            Free(h, items);
        }

        [Fact]
        public void PartPmt_GridAndClone()
        {
            using var p = new PartPmtEx();
            Assert.False(p.IsGrid());
            p.SetRowCount(3);
            p.SetColCount(2);
            p.SetSpacingX(1.5);
            p.SetSpacingY(2.5);
            Assert.Equal((3, 2, 1.5, 2.5), (p.GetRowCount(), p.GetColCount(), p.GetSpacingX(), p.GetSpacingY()));
            Assert.True(p.IsGrid());
            p.SetRowCount(1);
            // A single row with two columns still counts as a grid.
            Assert.True(p.IsGrid());
            p.SetID(4);
            using var c = Assert.IsType<PartPmtEx>(p.Clone());
            c.SetColCount(5);
            // The clone copied the ID, row count and spacing. Only its own column count changed to
            // 5, and the original keeps 2.
            Assert.Equal((4L, 1, 5, 1.5, 2.5), (c.GetID(), c.GetRowCount(), c.GetColCount(), c.GetSpacingX(), c.GetSpacingY()));
            Assert.Equal(2, p.GetColCount());
        }

        [Fact]
        public void PartPmtList_DeleteByIDAndClear()
        {
            int list = (int)Module1.ConstructPartPmtList((PartPmtList*)Module1.@new(12u));
            // Four 48-byte placements with IDs 1 to 4.
            var items = Items(list, 48u, Fn(&Module1.DisposePartPmt), 1, 2, 3, 4);
            // Placement 2 holds a part; removing the placement lets the part go.
            var part = Native.Holder<boost.qm>(Module1.@new(16u), Fn(&Module1.DisposePart));
            // Reads placement 2's object pointer from the first 4 bytes of its holder and gives
            // its part field a use of the part holder. This raises the part's count to 2.
            Module1.CopyPartHolder(&((PartPmt*)*(int*)items[1])->m_pPart, part);
            var h = Native.Holder<boost.qo>((void*)list, (void*)(delegate*<boost.detail.vs*, void>)&Module1.DisposePartPmtList);
            using (var l = new PartPmtListEx(h))
            {
                // No placement has ID 9, so nothing is removed.
                l.DeletePartPmtByID(9);
                Assert.Equal(4, l.Size());
                l.DeletePartPmtByID(2);
                Assert.Equal(new long[] { 1, 3, 4 }, IDs(list));
                // The list released placement 2, but the test's use keeps the placement alive, and
                // with it the placement's use of the part.
                Assert.Equal(1, Native.UseCount((void*)items[1]));
                Assert.Equal(2, Native.UseCount(part));
                // Freeing the last use destroys placement 2, which releases its use of the part.
                Native.Free((void*)items[1]);
                Assert.Equal(1, Native.UseCount(part));
                l.Clear();
                Assert.Equal(0, l.Size());
            }
            Native.Free(part);
            // Placement 2 is already freed, so only the other three are checked and freed.
            Free(h, new[] { items[0], items[2], items[3] });
        }

        [Fact]
        public void PartTopItemList_SizeAndClear()
        {
            int list = (int)Module1.ConstructPartTopItemList((PartTopItemList*)Module1.@new(12u));
            // 4-byte items are too small for an ID, so the zero IDs are never written.
            var items = Items(list, 4u, Fn(&DeleteTopItem), 0, 0);
            var h = Native.Holder<boost.qp>((void*)list, (void*)(delegate*<boost.detail.xr*, void>)&Module1.DisposePartTopItemList);
            using (var l = new PartTopItemListEx(h))
            {
                Assert.Equal(2, l.Size());
                l.Clear();
                Assert.Equal(0, l.Size());
                // Clear released the list's use of each item.
                Assert.Equal(1, Native.UseCount((void*)items[0]));
            }
            Free(h, items);
        }

        [Fact]
        public void NestPart_FieldsAndClone()
        {
            var n = (NestPart*)Module1.@new(24u);
            *n = default;
            // The holder shares n, so the setters write straight into it, as the check on
            // m_iNestCount shows.
            var h = Native.Holder<boost.qt>(n, Fn(&Module1.DisposeNestPart));
            using (var p = new NestPartEx(h))
            {
                p.SetID(7);
                p.SetNestCount(5);
                p.SetRotStyle((PART_ROT_STYLE_EX)2);
                Assert.Equal((7L, 5, (PART_ROT_STYLE_EX)2), (p.GetID(), p.GetNestCount(), p.GetRotStyle()));
                Assert.Equal(5, n->m_iNestCount);
                using (var c = Assert.IsType<NestPartEx>(p.Clone()))
                {
                    // Changing the clone's count leaves the original at 5.
                    c.SetNestCount(6);
                    Assert.Equal((7L, 6, (PART_ROT_STYLE_EX)2), (c.GetID(), c.GetNestCount(), c.GetRotStyle()));
                    Assert.Equal(5, p.GetNestCount());
                }
            }
            Native.Free(h);
        }

        [Fact]
        public void NestPartList_DeleteAndExist()
        {
            int list = (int)Module1.ConstructNestPartList((NestPartList*)Module1.@new(12u));
            var items = Items(list, 24u, Fn(&Module1.DisposeNestPart), 1, 2, 3);
            var h = Native.Holder<boost.qu>((void*)list, Fn(&Module1.DisposeNestPartList));
            using (var l = new NestPartListEx(h))
            {
                Assert.True(l.NestPartExist(2));
                // No nested part has ID 9, so all three remain.
                l.DelNestPartByID(9);
                Assert.Equal(3, l.Size());
                l.DelNestPartByID(1);
                Assert.False(l.NestPartExist(1));
                Assert.Equal(new long[] { 2, 3 }, IDs(list));
                // The list released part 1, leaving only the test's use.
                Assert.Equal(1, Native.UseCount((void*)items[0]));
            }
            Free(h, items);
        }
    }
}
