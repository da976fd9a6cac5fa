/*
 * Native side of Point2DEx. It allocates an 8-byte holder and a 16-byte point, fills the point
 * through ConstructDoublePair, and joins the two through ResetHolder with DisposePoint2D as the
 * disposer. Setters write fields directly while getters go through DoublePairGetX and
 * DoublePairGetY; both reach the same bytes because Point2D and DoublePair share one layout.
 */
namespace NestBridge
{
    public partial class Point2DEx
    {
        private static unsafe boost.au* CreateSharedPtr() { return Module1.InitPoint2DHolder((boost.au*)Module1.@new(8u)); }
        private static unsafe NestProfessor.Point2D* CreateInst() { return (NestProfessor.Point2D*)Module1.@new(16u); }
        private static unsafe void Create(NestProfessor.Point2D* pPt, double dPtX, double dPtY) { Module1.ConstructDoublePair((NestProfessor.DoublePair*)pPt, dPtX, dPtY); }
        private static unsafe void SetSharedPtr(boost.au* ppPt, NestProfessor.Point2D* pPt) { Module1.ResetHolder(ppPt, pPt, (void*)(delegate*<boost.detail.zd*, void>)&Module1.DisposePoint2D); }
        private static void ReleaseRef(int lRef) { Module1.ReleaseCountBlock((uint)lRef); }
        private static unsafe void delete(boost.au* ppPt) { Module1.delete(ppPt, 8u); }
        /// <summary>
        /// The point address is the first word of the holder.
        /// </summary>
        private static unsafe NestProfessor.Point2D* GetPt(boost.au* ppPt) { return (NestProfessor.Point2D*)*(int*)ppPt; }
        private static unsafe void X(NestProfessor.Point2D* pPt, double dX) { pPt->m_dPtX = dX; }
        private static unsafe double X(NestProfessor.Point2D* pPt) { return Module1.DoublePairGetX((NestProfessor.DoublePair*)pPt); }
        private static unsafe void Y(NestProfessor.Point2D* pPt, double dY) { pPt->m_dPtY = dY; }
        private static unsafe double Y(NestProfessor.Point2D* pPt) { return Module1.DoublePairGetY((NestProfessor.DoublePair*)pPt); }
    }
}
