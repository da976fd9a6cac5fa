/*
 * Raster modes for viewport drawing, mapped name for name onto tagRopMode.
 */
namespace NestBridge
{
    public enum ROP_MODE_EX
    {
        ROP_EX_COPY,
        ROP_EX_NORMAL,
        ROP_EX_XOR,
    }
}
