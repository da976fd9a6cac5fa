/*
 * Exercises the ImpData wrappers and their lists over native objects kept alive by
 * reference-counted holders. Helpers build each native item in a fresh block and wrap it in a
 * holder with its dispose function. HandIn then pushes the items into a native list, and the
 * wrappers take the list's own holder. Each test checks use counts step by step: a wrapper or a
 * list adds one use, and once it is gone every item must be back to the test's single reference.
 */
using System.Drawing;
using NestProfessor;
using Xunit;

namespace NestBridge.Tests
{
    public unsafe class ImpDataTests
    {
        /// <summary>
        /// ARGB value of pure red. Items store 0x0000FF, which as an OLE colour (low byte is red)
        /// means red, so GetColor must convert it.
        /// </summary>
        private static readonly int s_iRed = Color.FromArgb(255, 0, 0).ToArgb();

        private static boost.lr* NewImpData()
        {
            return Native.Holder<boost.lr>(Module1.ConstructImpData((ImpData*)Module1.@new(48u)), (void*)(delegate*<boost.detail.ls*, void>)&Module1.DisposeImpData);
        }

        private static boost.lp* NewLineArcItem(int iColor)
        {
            var p = (ImpLineArcItem*)Module1.@new(36u);
            p->m_iColor = iColor;
            return Native.Holder<boost.lp>(p, (void*)(delegate*<boost.detail.ms*, void>)&Module1.DisposeImpLineArcItem);
        }

        private static boost.lc* NewPolyData(int iColor)
        {
            var p = (ImpPolyData*)Module1.@new(40u);
            p->m_iColor = iColor;
            return Native.Holder<boost.lc>(p, (void*)(delegate*<boost.detail.ns*, void>)&Module1.DisposeImpPolyData);
        }

        /// <summary>
        /// Pushes a copy of each item into the 12-byte list and gives a holder over the list.
        /// </summary>
        private static T* HandIn<T>(void* list, void* dispose, params nint[] items) where T : unmanaged
        {
            foreach (var item in items)
            {
                // Each push gives the list its own use of the item's holder, raising the item's
                // count by one.
                Native.Push((int)list, (void*)item);
            }
            return Native.Holder<T>(list, dispose);
        }

        /// <summary>
        /// After the list is gone, only the test's own reference to each item is left.
        /// </summary>
        private static void AssertReleasedAndFree(params nint[] items)
        {
            foreach (var item in items)
            {
                // A count of 1 shows the list or wrapper released its use. Freeing this last
                // reference then runs the item's dispose function.
                Assert.Equal(1, Native.UseCount((void*)item));
                Native.Free((void*)item);
            }
        }

        [Fact]
        public void ImpDataPartIDReadsBack()
        {
            using var d = new ImpDataEx();
            Assert.Equal(0L, d.GetPartID());
            // A value above 32 bits checks that the whole 64-bit ID is kept.
            d.SetPartID(1L << 40);
            Assert.Equal(1L << 40, d.GetPartID());
        }

        [Fact]
        public void ImpDataListSizeAndClearReleasesItems()
        {
            using (var empty = new ImpDataListEx())
            {
                Assert.Equal(0, empty.Size());
            }
            nint[] items = { (nint)NewImpData(), (nint)NewImpData(), (nint)NewImpData() };
            var pList = HandIn<boost.ma>(Module1.ConstructImpDataList((ImpDataList*)Module1.@new(12u)), (void*)(delegate*<boost.detail.mj*, void>)&Module1.DisposeImpDataList, items);
            using (var list = new ImpDataListEx(pList))
            {
                Assert.Equal(3, list.Size());
                // Clear releases the items while the list itself is still alive, which is why the
                // counts are checked inside the using block.
                list.Clear();
                Assert.Equal(0, list.Size());
                AssertReleasedAndFree(items);
            }
            Native.Free(pList);
        }

        [Fact]
        public void HandedInItemsGiveTheirOleColourAndDisposeReleasesOnlyTheirOwnReference()
        {
            var pLine = NewLineArcItem(0x0000FF);
            var pPoly = NewPolyData(0x0000FF);
            using (var line = new ImpLineArcItemEx(pLine))
            using (var poly = new ImpPolyDataEx(pPoly))
            {
                Assert.Equal(s_iRed, line.GetColor().ToArgb());
                Assert.Equal(s_iRed, poly.GetColor().ToArgb());
                // One use is the test's and the other is the wrapper's. Disposing the wrapper must
                // drop only its own.
                Assert.Equal(2, Native.UseCount(pLine));
            }
            AssertReleasedAndFree((nint)pLine, (nint)pPoly);
        }

        [Fact]
        public void LineArcItemAndPolyDataListSizes()
        {
            using (var lines = new ImpLineArcItemListEx())
            using (var polys = new ImpPolyDataListEx())
            {
                Assert.Equal(0, lines.Size());
                Assert.Equal(0, polys.Size());
            }
            nint[] lineItems = { (nint)NewLineArcItem(0), (nint)NewLineArcItem(0) };
            nint[] polyItems = { (nint)NewPolyData(0) };
            var pLines = HandIn<boost.lq>(Module1.ConstructImpLineArcItemList((ImpLineArcItemList*)Module1.@new(12u)), (void*)(delegate*<boost.detail.nj*, void>)&Module1.DisposeImpLineArcItemList, lineItems);
            var pPolys = HandIn<boost.lo>(Module1.ConstructImpPolyDataList((ImpPolyDataList*)Module1.@new(12u)), (void*)(delegate*<boost.detail.oi*, void>)&Module1.DisposeImpPolyDataList, polyItems);
            using (var lines = new ImpLineArcItemListEx(pLines))
            using (var polys = new ImpPolyDataListEx(pPolys))
            {
                Assert.Equal(2, lines.Size());
                Assert.Equal(1, polys.Size());
            }
            // Freeing each list's last holder disposes the list, which releases its items. Only
            // after this are the items back to one use.
            Native.Free(pLines);
            Native.Free(pPolys);
            AssertReleasedAndFree(lineItems);
            AssertReleasedAndFree(polyItems);
        }

        [Fact]
        public void DisposingTheLastReferenceToAListReleasesItsItems()
        {
            nint[] items = { (nint)NewImpData() };
            var pList = HandIn<boost.ma>(Module1.ConstructImpDataList((ImpDataList*)Module1.@new(12u)), (void*)(delegate*<boost.detail.mj*, void>)&Module1.DisposeImpDataList, items);
            var list = new ImpDataListEx(pList);
            // The wrapper keeps its own use of the list, so freeing the test's holder leaves the
            // list alive. The item therefore still has two uses: the test's and the list's.
            Native.Free(pList);
            Assert.Equal(2, Native.UseCount((void*)items[0]));
            // Disposing the wrapper drops the list's last reference, which destroys the list and
            // releases the item.
            list.Dispose();
            AssertReleasedAndFree(items);
            // A new empty list must still work after the old list's blocks went back to the heap.
            using var again = new ImpDataListEx();
            Assert.Equal(0, again.Size());
        }
    }
}
