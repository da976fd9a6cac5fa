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
		/// <summary>
		/// The handle block holds two 32-bit words. Size and the other accessors pass the first
		/// word to native code, and Release checks the second.
		/// </summary>
		private unsafe boost.lq* m_ppImpLineArcItemList;

		public unsafe ImpLineArcItemListEx(boost.lq* ppImpLineArcItemList)
		{
			boost.lq* intPtr = (boost.lq*)Module1.@new(8u);
			boost.lq* ptr;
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
			this.m_ppImpLineArcItemList = ptr;
			Module1.CopyImpLineArcItemListHolder(ptr, ppImpLineArcItemList);
		}

		public unsafe ImpLineArcItemListEx()
		{
			boost.lq* intPtr = (boost.lq*)Module1.@new(8u);
			NestProfessor.ImpLineArcItemList* ptr;
			NestProfessor.ImpLineArcItemList* ptr2;
			boost.lq* ptr3;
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
			this.m_ppImpLineArcItemList = ptr3;
			// Allocation and construction are separate steps. If ConstructImpLineArcItemList
			// throws, flag stays false and the finally deletes the 12 bytes.
			ptr = (NestProfessor.ImpLineArcItemList*)Module1.@new(12u);
			bool flag = false;
			try
			{
				if (ptr != null)
				{
					ptr2 = Module1.ConstructImpLineArcItemList(ptr);
					flag = true;
				}
				else
				{
					// A null allocation is still passed to ResetImpLineArcItemListHolder, as a null
					// pointer.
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
			Module1.ResetImpLineArcItemListHolder(this.m_ppImpLineArcItemList, ptr2);
		}

		private void Destroy()
		{
			this.Release();
		}

		private unsafe void Release()
		{
			boost.lq* ptr = this.m_ppImpLineArcItemList;
			if (ptr != null)
			{
				boost.lq* ptr2 = ptr;
				uint num = (uint)(*(int*)((byte*)ptr2 + 4));
				if (num != 0u)
				{
					Module1.ReleaseCountBlock(num);
				}
				Module1.delete((void*)ptr2, 8u);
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
