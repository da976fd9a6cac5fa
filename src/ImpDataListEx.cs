using System;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;

namespace NestBridge
{
	[ClassInterface(ClassInterfaceType.AutoDual), ComVisible(true)]
	public class ImpDataListEx : IDisposable
	{
		/// <summary>
		/// Native accessors take the first 32-bit word of the handle. On release, ReleaseCountBlock
		/// gets the second word if it is non-zero.
		/// </summary>
		private unsafe boost.ma* m_ppImpDataList;

		public unsafe ImpDataListEx(boost.ma* ppImpDataList)
		{
			boost.ma* ppHolder = (boost.ma*)Module1.@new(8u);
			if (ppHolder != null)
			{
				*(int*)ppHolder = 0;
				*(int*)((byte*)ppHolder + 4) = 0;
			}
			this.m_ppImpDataList = ppHolder;
			Module1.CopyImpDataListHolder(ppHolder, ppImpDataList);
		}

		public unsafe ImpDataListEx()
		{
			boost.ma* ppHolder = (boost.ma*)Module1.@new(8u);
			NestProfessor.ImpDataList* pMem;
			NestProfessor.ImpDataList* pImpDataList;
			if (ppHolder != null)
			{
				*(int*)ppHolder = 0;
				*(int*)((byte*)ppHolder + 4) = 0;
			}
			this.m_ppImpDataList = ppHolder;
			// The native list is 12 bytes. bConstructed makes the finally delete the raw memory
			// only if ConstructImpDataList throws.
			pMem = (NestProfessor.ImpDataList*)Module1.@new(12u);
			bool bConstructed = false;
			try
			{
				if (pMem != null)
				{
					pImpDataList = Module1.ConstructImpDataList(pMem);
					bConstructed = true;
				}
				else
				{
					pImpDataList = null;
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
			Module1.ResetImpDataListHolder(this.m_ppImpDataList, pImpDataList);
		}

		private void Destroy()
		{
			this.Release();
		}

		private unsafe void Release()
		{
			boost.ma* ppImpDataList = this.m_ppImpDataList;
			if (ppImpDataList != null)
			{
				uint iCounter = (uint)(*(int*)((byte*)ppImpDataList + 4));
				if (iCounter != 0u)
				{
					Module1.ReleaseCountBlock(iCounter);
				}
				Module1.delete(ppImpDataList, 8u);
				this.m_ppImpDataList = null;
			}
		}

		public unsafe int Size()
		{
			return Module1.ImpDataListSize(*(int*)this.m_ppImpDataList);
		}

		/// <summary>
		/// Clear only calls ImpDataListClear and leaves the handle block in place, so Size can
		/// still be called afterwards.
		/// </summary>
		public unsafe void Clear()
		{
			Module1.ImpDataListClear(*(int*)this.m_ppImpDataList);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				this.Release();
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
