/*
 * Wraps a native poly-data list for COM callers and exposes only its size. Both constructors
 * allocate an 8-byte handle block and zero its two 32-bit words. One then copies a caller's handle
 * into it with CopyImpPolyDataListHolder. The other constructs a 12-byte native list and attaches
 * it with ResetImpPolyDataListHolder. Size passes the first word to native code. Release frees the
 * block, hands a non-zero second word to ReleaseCountBlock and nulls the field, so repeated
 * Dispose calls stop at the null check.
 */
using System;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;

namespace NestBridge
{
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[ComVisible(true)]
	public class ImpPolyDataListEx : IDisposable
	{
		private unsafe boost.lo* m_ppImpPolyDataList;

		public unsafe ImpPolyDataListEx(boost.lo* ppImpPolyDataList)
		{
			boost.lo* ppHolder = (boost.lo*)Module1.@new(8u);
			if (ppHolder != null)
			{
				*(int*)ppHolder = 0;
				*(int*)((byte*)ppHolder + 4) = 0;
			}
			this.m_ppImpPolyDataList = ppHolder;
			Module1.CopyImpPolyDataListHolder(ppHolder, ppImpPolyDataList);
		}

		public unsafe ImpPolyDataListEx()
		{
			boost.lo* ppHolder = (boost.lo*)Module1.@new(8u);
			NestProfessor.ImpPolyDataList* pMem;
			NestProfessor.ImpPolyDataList* pImpPolyDataList;
			if (ppHolder != null)
			{
				*(int*)ppHolder = 0;
				*(int*)((byte*)ppHolder + 4) = 0;
			}
			this.m_ppImpPolyDataList = ppHolder;
			pMem = (NestProfessor.ImpPolyDataList*)Module1.@new(12u);
			bool bConstructed = false;
			try
			{
				// Only a throw from ConstructImpPolyDataList leaves bConstructed false. The finally
				// then frees the 12 raw bytes.
				if (pMem != null)
				{
					pImpPolyDataList = Module1.ConstructImpPolyDataList(pMem);
					bConstructed = true;
				}
				else
				{
					pImpPolyDataList = null;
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
			// This step comes after the try/finally, so it is skipped when construction throws and
			// the exception propagates out of the constructor.
			Module1.ResetImpPolyDataListHolder(this.m_ppImpPolyDataList, pImpPolyDataList);
		}

		private void Destroy()
		{
			this.Release();
		}

		private unsafe void Release()
		{
			boost.lo* ppImpPolyDataList = this.m_ppImpPolyDataList;
			if (ppImpPolyDataList != null)
			{
				uint iCounter = (uint)(*(int*)((byte*)ppImpPolyDataList + 4));
				if (iCounter != 0u)
				{
					Module1.ReleaseCountBlock(iCounter);
				}
				Module1.delete(ppImpPolyDataList, 8u);
				this.m_ppImpPolyDataList = null;
			}
		}

		/// <summary>
		/// Size dereferences the handle field, which Release sets to null, so it must not be called
		/// after Dispose.
		/// </summary>
		public unsafe int Size()
		{
			return Module1.ImpPolyDataListSize(*(int*)this.m_ppImpPolyDataList);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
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
