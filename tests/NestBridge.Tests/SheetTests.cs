/*
 * Tests sheets, sheet lists and materials built by hand from native parts, placements and
 * materials behind reference-counted holders. NewPmt gives each placement a use of its part, and
 * NewSheet gives each sheet a use of its material and of each placement. The tests can then follow
 * every object's use count as wrappers, clones and lists are made and dropped. A placement stands
 * for rows times columns instances of its part. A sheet's own counts ignore its sheet count, while
 * a sheet list multiplies each sheet's figures by that count.
 */
using NestProfessor;
using Xunit;

namespace NestBridge.Tests
{
    public unsafe class SheetTests
    {
        private static boost.qm* NewPart(long iID)
        {
            Part* p = (Part*)Module1.@new(16u);
            *p = default;
            p->m_iID = iID;
            return Native.Holder<boost.qm>(p, (void*)(delegate*<boost.detail.sp_counted_base*, void>)&Module1.DisposePart);
        }

        private static boost.qn* NewPmt(boost.qm* ppPart, int iRows, int iCols)
        {
            PartPmt* p = (PartPmt*)Module1.@new(48u);
            *p = default;
            // Gives the placement its own use of the part holder, raising the part's count by one.
            Module1.CopyPartHolder(&p->m_pPart, ppPart);
            // Rows times columns is the number of part instances the placement counts for; for
            // example 3 × 2 = 6.
            p->m_iRowCount = iRows;
            p->m_iColumnCount = iCols;
            return Native.Holder<boost.qn>(p, (void*)(delegate*<boost.detail.sp_counted_base*, void>)&Module1.DisposePartPmt);
        }

        private static boost.pj* NewPolyMat(long iID)
        {
            PolyMat* p = (PolyMat*)Module1.@new(24u);
            *p = default;
            p->m_iID = iID;
            return Native.Holder<boost.pj>(p, (void*)(delegate*<boost.detail.aaw*, void>)&Module1.DisposePolyMat);
        }

        private static boost.ph* NewRectMat(long iID)
        {
            RectMat* p = (RectMat*)Module1.@new(24u);
            *p = default;
            p->m_iID = iID;
            return Native.Holder<boost.ph>(p, (void*)(delegate*<boost.detail.abl*, void>)&Module1.DisposeRectMat);
        }

        /// <summary>
        /// A sheet of the material with the placements; the sheet takes its own use of each holder.
        /// </summary>
        private static boost.qq* NewSheet(int iCount, void* ppMat, params nint[] pmts)
        {
            Sheet* p = (Sheet*)Module1.@new(40u);
            *p = default;
            p->m_iCount = iCount;
            // The sheet takes its own use of the material's holder.
            Module1.CopyHolder(&p->m_pMat, ppMat);
            // Builds an empty placement list and makes the sheet's list holder own it.
            Module1.ResetPartPmtListHolder(&p->m_pPartPmtList, Module1.ConstructPartPmtList((PartPmtList*)Module1.@new(12u)));
            foreach (nint pmt in pmts)
            {
                // Reads the list pointer from the first 4 bytes of the sheet's list holder. Each
                // push adds a use to the placement.
                Native.Push(*(int*)&p->m_pPartPmtList, (void*)pmt);
            }
            return Native.Holder<boost.qq>(p, (void*)(delegate*<boost.detail.sp_counted_base*, void>)&Module1.DisposeSheet);
        }

        /// <summary>
        /// Releases one use of each holder, in the order given.
        /// </summary>
        private static void Free(params nint[] holders)
        {
            foreach (nint h in holders)
            {
                Native.Free((void*)h);
            }
        }

        [Fact]
        public void SheetCountsPartInstancesOverItsPlacements()
        {
            var ppPart7 = NewPart(7);
            var ppPart9 = NewPart(9);
            var ppMat = NewPolyMat(100);
            var ppGrid = NewPmt(ppPart7, 3, 2);
            var ppOne = NewPmt(ppPart7, 1, 1);
            var ppSquare = NewPmt(ppPart9, 2, 2);
            var ppSheet = NewSheet(1, ppMat, (nint)ppGrid, (nint)ppOne, (nint)ppSquare);
            using (var sheet = new SheetEx(ppSheet))
            {
                // Part 7 has 3 × 2 = 6 in the grid plus 1 × 1 = 1, giving 7. Part 9 has 2 × 2 = 4.
                // Together that is 11.
                Assert.Equal(11, sheet.GetPartInstTotalCount());
                Assert.Equal(7, sheet.GetPartInstCount(7));
                Assert.Equal(4, sheet.GetPartInstCount(9));
                // A part with no placement counts 0.
                Assert.Equal(0, sheet.GetPartInstCount(5));
            }
            Free((nint)ppSheet, (nint)ppGrid, (nint)ppOne, (nint)ppSquare, (nint)ppMat, (nint)ppPart7, (nint)ppPart9);
        }

        [Fact]
        public void NewSheetHoldsCountAndFlag()
        {
            using (var sheet = new SheetEx())
            {
                // A new sheet has count 1, the flag off and no placements.
                Assert.Equal(1, sheet.GetCount());
                Assert.False(sheet.GetIsChangedSheetManually());
                Assert.Equal(0, sheet.GetPartInstTotalCount());
                sheet.SetCount(4);
                sheet.SetIsChangedSheetManually(true);
                Assert.Equal(4, sheet.GetCount());
                Assert.True(sheet.GetIsChangedSheetManually());
            }
        }

        [Fact]
        public void ClonesCopyTheSheetAndPlacementAndHoldTheirMaterialPlacementsAndPart()
        {
            var ppPart = NewPart(7);
            var ppMat = NewPolyMat(100);
            var ppPmt = NewPmt(ppPart, 3, 2);
            var ppSheet = NewSheet(4, ppMat, (nint)ppPmt);
            SheetEx clone;
            using (var sheet = new SheetEx(ppSheet))
            {
                sheet.SetID(3);
                sheet.SetIsChangedSheetManually(true);
                // The clone copies the ID, count and flag, but setting its count to 9 leaves the
                // original at 4.
                clone = Assert.IsType<SheetEx>(sheet.Clone());
                clone.SetCount(9);
                Assert.Equal(4, sheet.GetCount());
            }
            using (var pmt = new PartPmtEx(ppPmt))
            using (var pmtClone = (PartPmtEx)pmt.Clone())
            {
                // Three uses of the part: the test's, the placement's and the placement clone's.
                // Cloning a placement therefore gives the copy its own use of the part holder.
                Assert.Equal(3, Native.UseCount(ppPart));
            }
            // The sheet clone still holds the material and its placement list, so these frees
            // destroy neither.
            Free((nint)ppSheet, (nint)ppPmt);
            Assert.Equal(2, Native.UseCount(ppMat));
            // The clone's instance counts come from its one 3 × 2 placement and ignore its count
            // of 9.
            Assert.Equal((3L, 9, true, 6, 6), (clone.GetID(), clone.GetCount(), clone.GetIsChangedSheetManually(), clone.GetPartInstTotalCount(), clone.GetPartInstCount(7)));
            clone.Dispose();
            // Disposing the clone, the last holder of its placements, releases the material and,
            // through the placement, the part.
            Assert.Equal(1, Native.UseCount(ppMat));
            Assert.Equal(1, Native.UseCount(ppPart));
            Free((nint)ppMat, (nint)ppPart);
        }

        [Fact]
        public void DisposingTheLastSheetHolderReleasesItsMaterialAndPlacements()
        {
            var ppPart = NewPart(7);
            var ppMat = NewPolyMat(100);
            var ppPmt = NewPmt(ppPart, 3, 2);
            var ppSheet = NewSheet(1, ppMat, (nint)ppPmt);
            // The sheet's list still holds the placement, so the part keeps two uses: the test's
            // and the placement's.
            Free((nint)ppPmt);
            Assert.Equal(2, Native.UseCount(ppMat));
            Assert.Equal(2, Native.UseCount(ppPart));

            // The wrapper's dispose drops only its own use, and the test's holder keeps the sheet
            // and everything under it alive.
            new SheetEx(ppSheet).Dispose();
            Assert.Equal(2, Native.UseCount(ppPart));
            // Freeing the last sheet holder destroys the sheet, releasing the material and the
            // placement. The placement in turn releases the part.
            Free((nint)ppSheet);
            Assert.Equal(1, Native.UseCount(ppMat));
            Assert.Equal(1, Native.UseCount(ppPart));
            Free((nint)ppMat, (nint)ppPart);
        }

        [Fact]
        public void SheetListWeighsEverySheetByItsCount()
        {
            var ppPart7 = NewPart(7);
            var ppPart9 = NewPart(9);
            var ppMat100 = NewPolyMat(100);
            var ppMat200 = NewRectMat(200);
            var ppGrid = NewPmt(ppPart7, 3, 2);
            var ppOne = NewPmt(ppPart7, 1, 1);
            var ppSquare = NewPmt(ppPart9, 2, 2);
            // Sheet A has count 2, material 100 and 6 of part 7. Sheet B has count 3, material
            // 200, 1 of part 7 and 4 of part 9. Sheet C has count 4, material 100 and no
            // placements.
            var ppSheetA = NewSheet(2, ppMat100, (nint)ppGrid);
            var ppSheetB = NewSheet(3, ppMat200, (nint)ppOne, (nint)ppSquare);
            var ppSheetC = NewSheet(4, ppMat100);
            SheetList* pList = Module1.ConstructSheetList((SheetList*)Module1.@new(12u));
            var ppList = Native.Holder<boost.qr>(pList, (void*)(delegate*<boost.detail.adh*, void>)&Module1.DisposeSheetList);
            Native.Push((int)pList, ppSheetA);
            Native.Push((int)pList, ppSheetB);
            Native.Push((int)pList, ppSheetC);
            using (var list = new SheetListEx(ppList))
            {
                Assert.Equal(3, list.Size());
                // The sheet total is 2 + 3 + 4 = 9. Each per-part figure multiplies a sheet's
                // instances by that sheet's count.
                Assert.Equal(9, list.GetSheetTotalCount());
                Assert.Equal(2 * 6 + 3 * 1, list.GetPartInstCount(7));
                Assert.Equal(3 * 4, list.GetPartInstCount(9));
                Assert.Equal(0, list.GetPartInstCount(5));
                // Sheets A and C both use material 100, so their counts add up.
                Assert.Equal(2 + 4, list.GetSheetCount(100));
                Assert.Equal(3, list.GetSheetCount(200));
                Assert.Equal(0, list.GetSheetCount(300));
                Assert.Equal(2 * 6 + 3 * 5 + 4 * 0, list.GetPartInstTotalCount());
            }
            // Freeing the list releases its use of each sheet, leaving sheet A with only the
            // test's use.
            Free((nint)ppList);
            Assert.Equal(1, Native.UseCount(ppSheetA));
            Free((nint)ppSheetA, (nint)ppSheetB, (nint)ppSheetC, (nint)ppGrid, (nint)ppOne, (nint)ppSquare,
                (nint)ppMat100, (nint)ppMat200, (nint)ppPart7, (nint)ppPart9);
        }

        [Fact]
        public void MatListDeletesOnlyTheMaterialWithTheID()
        {
            var ppPoly = NewPolyMat(1);
            var ppRect = NewRectMat(2);
            MatList* pList = Module1.ConstructMatList((MatList*)Module1.@new(12u));
            var ppList = Native.Holder<boost.pg>(pList, (void*)(delegate*<boost.detail.pv*, void>)&Module1.DisposeMatList);
            Native.Push((int)pList, ppPoly);
            Native.Push((int)pList, ppRect);
            using (var list = new MatListEx(ppList))
            {
                Assert.Equal(2, list.Size());
                // No material has ID 99, so nothing is removed.
                list.DelMatByID(99);
                Assert.Equal(2, list.Size());
                list.DelMatByID(1);
                Assert.Equal(1, list.Size());
                // The list released the poly material, while the rect material keeps two uses: the
                // test's and the list's.
                Assert.Equal(1, Native.UseCount(ppPoly));
                Assert.Equal(2, Native.UseCount(ppRect));
            }
            Free((nint)ppList);
            Assert.Equal(1, Native.UseCount(ppRect));
            Free((nint)ppPoly, (nint)ppRect);
        }

        [Fact]
        public void MatsReportTheirTypeAndHoldTheirCount()
        {
            var ppPoly = NewPolyMat(1);
            var ppRect = NewRectMat(2);
            using (var poly = new PolyMatEx(ppPoly))
            using (var rect = new RectMatEx(ppRect))
            {
                poly.SetCount(3);
                rect.SetCount(5);
                // Each material reports the kind it was built as.
                Assert.Equal(MAT_TYPE_EX.MAT_EX_POLY, poly.GetMatType());
                Assert.Equal(MAT_TYPE_EX.MAT_EX_RECT, rect.GetMatType());
                Assert.Equal(3, poly.GetCount());
                Assert.Equal(5, rect.GetCount());
            }
            Free((nint)ppPoly, (nint)ppRect);
        }
    }
}
