using System;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;

namespace NestBridge
{
	[ClassInterface(ClassInterfaceType.AutoDual), ComVisible(true)]
	public class MatListEx : IDisposable
	{
		/// <summary>
		/// The first handle word goes to MatListSize, MatListDelMatByID and the other accessors. On
		/// release, the second word goes to ReleaseCountBlock if it is non-zero.
		/// </summary>
		private unsafe boost.pg* m_ppMatList;

		public unsafe MatListEx(boost.pg* ppMatList)
		{
			boost.pg* intPtr = (boost.pg*)Module1.@new(8u);
			boost.pg* ptr;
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
			this.m_ppMatList = ptr;
			Module1.CopyMatListHolder(ptr, ppMatList);
		}

		public unsafe MatListEx()
		{
			boost.pg* intPtr = (boost.pg*)Module1.@new(8u);
			NestProfessor.MatList* ptr;
			NestProfessor.MatList* ptr2;
			boost.pg* ptr3;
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
			this.m_ppMatList = ptr3;
			// Only a throw from ConstructMatList leaves flag false, which makes the finally free
			// the 12 bytes.
			ptr = (NestProfessor.MatList*)Module1.@new(12u);
			bool flag = false;
			try
			{
				if (ptr != null)
				{
					ptr2 = Module1.ConstructMatList(ptr);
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
			Module1.ResetMatListHolder(this.m_ppMatList, ptr2);
		}

		private void Destroy()
		{
			this.Release();
		}

		private unsafe void Release()
		{
			boost.pg* ptr = this.m_ppMatList;
			if (ptr != null)
			{
				boost.pg* ptr2 = ptr;
				// The 8-byte block is deleted whether or not this word is zero.
				uint num = (uint)(*(int*)((byte*)ptr2 + 4));
				if (num != 0u)
				{
					Module1.ReleaseCountBlock(num);
				}
				Module1.delete((void*)ptr2, 8u);
				this.m_ppMatList = null;
			}
		}

		public unsafe int Size()
		{
			return Module1.MatListSize(*(int*)this.m_ppMatList);
		}

		/// <summary>
		/// iID is forwarded unchanged, so MatListDelMatByID decides what happens with an unknown
		/// ID.
		/// </summary>
		public unsafe void DelMatByID(long iID)
		{
			Module1.MatListDelMatByID(*(int*)this.m_ppMatList, iID);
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
