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
			boost.ma* intPtr = (boost.ma*)Module1.@new(8u);
			boost.ma* ptr;
			if (intPtr != null)
			{
				*(int*)intPtr = 0;
				*(int*)((byte*)intPtr + 4) = 0;
				ptr = intPtr;
			}
			else
			{
				ptr = null;
			}
			this.m_ppImpDataList = ptr;
			Module1.CopyImpDataListHolder(ptr, ppImpDataList);
		}

		public unsafe ImpDataListEx()
		{
			boost.ma* intPtr = (boost.ma*)Module1.@new(8u);
			NestProfessor.ImpDataList* ptr;
			NestProfessor.ImpDataList* ptr2;
			boost.ma* ptr3;
			if (intPtr != null)
			{
				*(int*)intPtr = 0;
				*(int*)((byte*)intPtr + 4) = 0;
				ptr3 = intPtr;
			}
			else
			{
				ptr3 = null;
			}
			this.m_ppImpDataList = ptr3;
			// The native list is 12 bytes. flag makes the finally delete the raw memory only if
			// ConstructImpDataList throws.
			ptr = (NestProfessor.ImpDataList*)Module1.@new(12u);
			bool flag = false;
			try
			{
				if (ptr != null)
				{
					ptr2 = Module1.ConstructImpDataList(ptr);
					flag = true;
				}
				else
				{
					ptr2 = null;
					flag = true;
				}
			}
			finally
			{
				if (!flag)
				{
					Module1.delete((void*)ptr, 12u);
				}
			}
			Module1.ResetImpDataListHolder(this.m_ppImpDataList, ptr2);
		}

		private void Destroy()
		{
			this.Release();
		}

		private unsafe void Release()
		{
			boost.ma* ptr = this.m_ppImpDataList;
			if (ptr != null)
			{
				boost.ma* ptr2 = ptr;
				uint num = (uint)(*(int*)((byte*)ptr2 + 4));
				if (num != 0u)
				{
					Module1.ReleaseCountBlock(num);
				}
				Module1.delete((void*)ptr2, 8u);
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
