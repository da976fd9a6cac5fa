namespace NestBridge.Tests
{
    /// <summary>
    /// Builds native objects to hand in, as a caller of the library would: holders over objects
    /// with their types' dispose functions, and lists of such holders.
    /// </summary>
    internal static unsafe class Native
    {
        /// <summary>
        /// A new 8-byte holder that owns obj; dispose is the type's count-block dispose function.
        /// </summary>
        public static T* Holder<T>(void* obj, void* dispose) where T : unmanaged
        {
            int* holder = (int*)Module1.@new(8u);
            holder[0] = 0;
            holder[1] = 0;
            Module1.ResetHolder(holder, obj, dispose);
            return (T*)holder;
        }

        /// <summary>
        /// Appends a copy of the holder to the vector of holders at address vec (12 bytes: first,
        /// last, end of storage), growing its storage as std::vector does.
        /// </summary>
        public static void Push(int vec, void* holder)
        {
            var v = (std.aag*)vec;
            if (v->_Mylast == v->_Myend)
            {
                int iCount = (v->_Mylast - v->_Myfirst) >> 3;
                int iCapacity = iCount == 0 ? 4 : iCount * 2;
                int storage = (int)Module1.Allocate((uint)iCapacity, 8u, true);
                if (iCount != 0)
                {
                    System.Buffer.MemoryCopy((void*)v->_Myfirst, (void*)storage, iCount * 8, iCount * 8);
                    Module1.Deallocate((void*)v->_Myfirst, (uint)((v->_Myend - v->_Myfirst) >> 3), 8u);
                }
                v->_Myfirst = storage;
                v->_Mylast = storage + iCount * 8;
                v->_Myend = storage + iCapacity * 8;
            }
            Module1.CopyHolder((void*)v->_Mylast, holder);
            v->_Mylast += 8;
        }

        /// <summary>
        /// Releases a holder made by Holder and frees its 8 bytes, as the wrappers' Dispose does.
        /// </summary>
        public static void Free(void* holder)
        {
            int block = ((int*)holder)[1];
            if (block != 0)
            {
                Module1.ReleaseCountBlock((uint)block);
            }
            Module1.delete(holder, 8u);
        }

        /// <summary>
        /// Use count of the holder's count block.
        /// </summary>
        public static int UseCount(void* holder)
        {
            return ((int*)((int*)holder)[1])[1];
        }
    }
}
