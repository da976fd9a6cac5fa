using System;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;

namespace NestBridge
{
	/// <summary>
	/// AutoDual builds a dual COM interface from the public members. Reordering or removing them
	/// breaks COM clients that bind early.
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[ComVisible(true)]
	public class ImpPolyDataListEx : IDisposable
	{
		private unsafe boost.lo* m_ppImpPolyDataList;

		public unsafe ImpPolyDataListEx(boost.lo* ppImpPolyDataList)
		{
			// Both words of the 8-byte handle block start at zero. If allocation returns null, the
			// field stays null and Release skips it.
			boost.lo* intPtr = (boost.lo*)Module1.@new(8u);
			boost.lo* ptr;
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
			this.m_ppImpPolyDataList = ptr;
			Module1.CopyImpPolyDataListHolder(ptr, ppImpPolyDataList);
		}

		public unsafe ImpPolyDataListEx()
		{
			boost.lo* intPtr = (boost.lo*)Module1.@new(8u);
			NestProfessor.ImpPolyDataList* ptr;
			NestProfessor.ImpPolyDataList* ptr2;
			boost.lo* ptr3;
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
			this.m_ppImpPolyDataList = ptr3;
			ptr = (NestProfessor.ImpPolyDataList*)Module1.@new(12u);
			bool flag = false;
			try
			{
				// Only a throw from ConstructImpPolyDataList leaves flag false. The finally then
				// frees the 12 raw bytes.
				if (ptr != null)
				{
					ptr2 = Module1.ConstructImpPolyDataList(ptr);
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
			Module1.ResetImpPolyDataListHolder(this.m_ppImpPolyDataList, ptr2);
		}

		private void Destroy()
		{
			this.Release();
		}

		private unsafe void Release()
		{
			boost.lo* ptr = this.m_ppImpPolyDataList;
			if (ptr != null)
			{
				boost.lo* ptr2 = ptr;
				uint num = (uint)(*(int*)((byte*)ptr2 + 4));
				if (num != 0u)
				{
					Module1.ReleaseCountBlock(num);
				}
				Module1.delete((void*)ptr2, 8u);
				this.m_ppImpPolyDataList = null;
			}
		}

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
