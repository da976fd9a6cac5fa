/*
 * Wraps a native nest part for COM clients through an 8-byte holder. The holder's first 32-bit
 * slot is passed to every native accessor, and its second slot goes to ReleaseCountBlock on
 * disposal. A wrapper either copies an existing holder through CopyNestPartHolder or is made by
 * Clone, which copies the native part's bytes into a new 24-byte block. Dispose and the finalizer
 * both end in dispose, which frees the holder once and nulls the field, so accessors are usable
 * only before that.
 */
using System;
using System.Runtime.InteropServices;

using NestProfessor;

namespace NestBridge
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class NestPartEx:DataEx,IDisposable
    {
        public unsafe NestPartEx(boost.qt* ppNestPart)
        {
            // The zeroed holder is stored before CopyNestPartHolder so the finalizer can free it,
            // skipping ReleaseCountBlock, if CopyNestPartHolder throws.
            boost.qt* ppHolder = (boost.qt*)Module1.@new(8u);
            if (ppHolder != null)
            {
                *(int*)ppHolder = 0;
                *(int*)((byte*)ppHolder + 4) = 0;
            }
            m_ppNestPart = ppHolder;
            Module1.CopyNestPartHolder(ppHolder, ppNestPart);
        }

        ~NestPartEx()
        {
            // Runs only when Dispose was not called, since Dispose suppresses finalization.
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Both branches end in dispose, so explicit disposal and finalization free the same native
        /// holder.
        /// </summary>
        protected virtual void Dispose(bool bDisposing)
        {
            if (bDisposing)
            {// 客户端主动调用时
                DisposeNative();
            }
            else
            {// GC自动调用时
                dispose();
            }
        }

        private void DisposeNative()
        {
            dispose();
        }

        private unsafe void dispose()
        {
            boost.qt* ppNestPart = m_ppNestPart;
            if (ppNestPart != null)
            {
                // Only a nonzero second slot goes to ReleaseCountBlock. The field is then nulled so
                // later Dispose calls do nothing.
                uint iCounter = (uint)(*(int*)((byte*)ppNestPart + 4));
                if (iCounter != 0)
                    Module1.ReleaseCountBlock(iCounter);
                Module1.delete(ppNestPart, 8u);
                m_ppNestPart = null;
            }
        }

        public override unsafe Int64 GetID()
        {
            return Module1.DataGetID(*(int*)m_ppNestPart);
        }

        public override unsafe void SetID(Int64 iID)
        {
            Module1.DataSetID(*(int*)m_ppNestPart, iID);
        }

        /// <summary>
        /// A new nest part with this one's ID, nest count and rotation style.
        /// </summary>
        public override unsafe DataEx Clone()
        {
            boost.qt ppNestPart = default;
            // The 24-byte block gets a byte-for-byte copy of this part's native object.
            // ResetHolder then puts it in the zeroed local holder, with DisposeNestPart as its
            // dispose function.
            NestPart* pNestPart = (NestPart*)Module1.@new(24u);
            *pNestPart = *(NestPart*)*(int*)m_ppNestPart;
            Module1.ResetHolder(&ppNestPart, pNestPart, (void*)(delegate*<boost.detail.sp_counted_base*, void>)&Module1.DisposeNestPart);
            NestPartEx clone = new NestPartEx(&ppNestPart);
            // The stack-local holder is released only after the clone's constructor has copied it
            // through CopyNestPartHolder; in the reverse order the clone would copy a released
            // holder.
            Module1.ReleaseNestPartHolder(&ppNestPart);
            return clone;
        }

        public unsafe void SetNestCount(int iNestCount)
        {
            Module1.NestPartSetNestCount(*(int*)m_ppNestPart, iNestCount);
        }

        public unsafe int GetNestCount()
        {
            return Module1.NestPartGetNestCount(*(int*)m_ppNestPart);
        }

        public unsafe void SetRotStyle(PART_ROT_STYLE_EX iRotStyle)
        {
            // The rotation style crosses between the two enums by numeric value, so their members
            // must keep matching values.
            Module1.NestPartSetRotStyle(*(int*)m_ppNestPart,(PART_ROT_STYLE)iRotStyle);
        }

        public unsafe PART_ROT_STYLE_EX GetRotStyle()
        {
            return (PART_ROT_STYLE_EX)Module1.NestPartGetRotStyle(*(int*)m_ppNestPart);
        }

#region 数据成员
        private unsafe boost.qt* m_ppNestPart;
#endregion
    }
}
