// Stand-in for std::vector of holders (12 bytes: first, last, end of storage; 8-byte holders), the
// steps that the native lists take on it.
internal partial class Module1
{
    /// <summary>
    /// Number of holders in the vector at address vec.
    /// </summary>
    internal unsafe static int VectorSize(int vec)
    {
        return (int)VectorSize((std.aag*)vec);
    }

    /// <summary>
    /// Releases every holder, frees the storage and leaves the vector empty.
    /// </summary>
    internal unsafe static void VectorClear(int vec)
    {
        std.aag* v = (std.aag*)vec;
        DestroyPolygon2DHolders((boost.ld*)v->_Myfirst, (boost.ld*)v->_Mylast, null, default);
        if (v->_Myfirst != 0)
        {
            Deallocate((void*)v->_Myfirst, (uint)(v->_Myend - v->_Myfirst) >> 3, 8u);
        }
        v->_Myfirst = v->_Mylast = v->_Myend = 0;
    }

    /// <summary>
    /// Releases the holder at index and moves the ones after it down by one.
    /// </summary>
    internal unsafe static void VectorErase(int vec, int index)
    {
        std.aag* v = (std.aag*)vec;
        int* holder = (int*)(v->_Myfirst + index * 8);
        if (holder[1] != 0)
        {
            ReleaseCountBlock((uint)holder[1]);
        }
        System.Buffer.MemoryCopy(holder + 2, holder, v->_Mylast - (int)holder, v->_Mylast - (int)(holder + 2));
        v->_Mylast -= 8;
    }
}
