namespace NestBridge
{
    public partial class GlViewPortEx
    {
        /// <summary>
        /// Passes the item's native object to the native line draw call.
        /// </summary>
        unsafe private void DrawLineItem(LineItemEx lineItem)
        {
            Module1.GlViewPortDrawLineItem(*((int*)m_ppGlViewPort), lineItem.GetLineItem());
        }

        /// <summary>
        /// Passes the item's native object to the native arc draw call.
        /// </summary>
        unsafe private void DrawArcItem(ArcItemEx arcItem)
        {
            Module1.GlViewPortDrawArcItem(*((int*)m_ppGlViewPort), arcItem.GetArcItem());
        }
    }
}
