/*
 * Wraps a native line-arc item list, and its element count is the only query it offers. Each
 * constructor allocates an 8-byte handle block and zeroes both 32-bit words before filling it. The
 * pointer constructor copies the caller's handle with CopyImpLineArcItemListHolder. The default
 * constructor builds a new 12-byte list and passes it to ResetImpLineArcItemListHolder. Size reads
 * through the first word. Release sends a non-zero second word to ReleaseCountBlock, deletes the
 * block and nulls the field, so a second Dispose does nothing.
 */
using System;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;

namespace NestBridge
{
	[ClassInterface(ClassInterfaceType.AutoDual), ComVisible(true)]
	public class ImpLineArcItemListEx : IDisposable
	{
		private unsafe boost.lq* m_ppImpLineArcItemList;

		public unsafe ImpLineArcItemListEx(boost.lq* ppImpLineArcItemList)
		{
			boost.lq* ppHolder = (boost.lq*)Module1.@new(8u);
			if (ppHolder != null)
			{
				*(int*)ppHolder = 0;
				*(int*)((byte*)ppHolder + 4) = 0;
			}
			this.m_ppImpLineArcItemList = ppHolder;
			Module1.CopyImpLineArcItemListHolder(ppHolder, ppImpLineArcItemList);
		}

		public unsafe ImpLineArcItemListEx()
		{
			boost.lq* ppHolder = (boost.lq*)Module1.@new(8u);
			NestProfessor.ImpLineArcItemList* pMem;
			NestProfessor.ImpLineArcItemList* pImpLineArcItemList;
			// Zeroing both words means that if the block is never filled, Release sees a zero
			// second word and skips ReleaseCountBlock.
			if (ppHolder != null)
			{
				*(int*)ppHolder = 0;
				*(int*)((byte*)ppHolder + 4) = 0;
			}
			this.m_ppImpLineArcItemList = ppHolder;
			// Allocation and construction are separate steps. If ConstructImpLineArcItemList
			// throws, bConstructed stays false and the finally deletes the 12 bytes.
			pMem = (NestProfessor.ImpLineArcItemList*)Module1.@new(12u);
			bool bConstructed = false;
			try
			{
				if (pMem != null)
				{
					pImpLineArcItemList = Module1.ConstructImpLineArcItemList(pMem);
					bConstructed = true;
				}
				else
				{
					// A null allocation is still passed to ResetImpLineArcItemListHolder, as a null
					// pointer.
					pImpLineArcItemList = null;
					bConstructed = true;
				}
			}
			finally
			{
				if (!bConstructed)
				{
					Module1.delete(pMem, 12u);
				}
			}
			Module1.ResetImpLineArcItemListHolder(this.m_ppImpLineArcItemList, pImpLineArcItemList);
		}

		private void Destroy()
		{
			this.Release();
		}

		private unsafe void Release()
		{
			boost.lq* ppImpLineArcItemList = this.m_ppImpLineArcItemList;
			if (ppImpLineArcItemList != null)
			{
				uint iCounter = (uint)(*(int*)((byte*)ppImpLineArcItemList + 4));
				if (iCounter != 0u)
				{
					Module1.ReleaseCountBlock(iCounter);
				}
				Module1.delete(ppImpLineArcItemList, 8u);
				this.m_ppImpLineArcItemList = null;
			}
		}

		public unsafe int Size()
		{
			return Module1.ImpLineArcItemListSize(*(int*)this.m_ppImpLineArcItemList);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				// Destroy only forwards to Release, so both branches end in the same cleanup.
				this.Destroy();
				return;
			}
			this.Release();
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
