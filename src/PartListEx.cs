using System;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;

namespace NestBridge
{
	[ClassInterface(ClassInterfaceType.AutoDual), ComVisible(true)]
	public class PartListEx : IDisposable
	{
		/// <summary>
		/// Accessors pass the first handle word to native code. Release passes the second word to
		/// ReleaseCountBlock when it is non-zero.
		/// </summary>
		private unsafe boost.rm* m_ppPartList;

		public unsafe PartListEx(boost.rm* ppPartList)
		{
			boost.rm* intPtr = (boost.rm*)Module1.@new(8u);
			boost.rm* ptr;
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
			this.m_ppPartList = ptr;
			Module1.CopyPartListHolder(ptr, ppPartList);
		}

		public unsafe PartListEx()
		{
			boost.rm* intPtr = (boost.rm*)Module1.@new(8u);
			NestProfessor.PartList* ptr;
			NestProfessor.PartList* ptr2;
			boost.rm* ptr3;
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
			this.m_ppPartList = ptr3;
			// The native list is 12 bytes. Only a throw from ConstructPartList leaves flag false,
			// and then the finally frees the memory.
			ptr = (NestProfessor.PartList*)Module1.@new(12u);
			bool flag = false;
			try
			{
				if (ptr != null)
				{
					ptr2 = Module1.ConstructPartList(ptr);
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
			Module1.ResetPartListHolder(this.m_ppPartList, ptr2);
		}

		private void Destroy()
		{
			this.Release();
		}

		private unsafe void Release()
		{
			boost.rm* ptr = this.m_ppPartList;
			if (ptr != null)
			{
				boost.rm* ptr2 = ptr;
				uint num = (uint)(*(int*)((byte*)ptr2 + 4));
				if (num != 0u)
				{
					Module1.ReleaseCountBlock(num);
				}
				Module1.delete((void*)ptr2, 8u);
				this.m_ppPartList = null;
			}
		}

		public unsafe int Size()
		{
			return Module1.PartListSize(*(int*)this.m_ppPartList);
		}

		/// <summary>
		/// U1 makes the bool a single byte for COM and interop callers, instead of a four-byte
		/// BOOL.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool PartExist(long iPartID)
		{
			// iPartID is forwarded unchanged; PartListPartExist decides whether the ID exists.
			return Module1.PartListPartExist(*(int*)this.m_ppPartList, iPartID);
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
