using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;

namespace NestBridge
{
	[ClassInterface(ClassInterfaceType.AutoDual), ComVisible(true)]
	public class ReturnInfoEx : IDisposable
	{
		private unsafe boost.rl* m_ppReturnInfo;

		/// <summary>
		/// This constructor passes the caller's handle to CopyReturnInfoHolder. The other two build
		/// a new native object and attach it with ResetReturnInfoHolder.
		/// </summary>
		public unsafe ReturnInfoEx(boost.rl* ppReturnInfo)
		{
			boost.rl* intPtr = (boost.rl*)Module1.@new(8u);
			boost.rl* ptr;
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
			this.m_ppReturnInfo = ptr;
			Module1.CopyReturnInfoHolder(ptr, ppReturnInfo);
		}

		/// <summary>
		/// This allocates its own 28-byte native object and passes returnInfo along to
		/// ConstructReturnInfo.
		/// </summary>
		public unsafe ReturnInfoEx(NestProfessor.ReturnInfo* returnInfo)
		{
			boost.rl* intPtr = (boost.rl*)Module1.@new(8u);
			NestProfessor.ReturnInfo* ptr;
			NestProfessor.ReturnInfo* ptr2;
			boost.rl* ptr3;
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
			this.m_ppReturnInfo = ptr3;
			ptr = (NestProfessor.ReturnInfo*)Module1.@new(28u);
			bool flag = false;
			try
			{
				if (ptr != null)
				{
					ptr2 = Module1.ConstructReturnInfo(ptr, returnInfo);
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
				// Only a throw from ConstructReturnInfo leaves flag false. The finally then frees
				// the 28 raw bytes.
				if (!flag)
				{
					Module1.delete((void*)ptr, 28u);
				}
			}
			Module1.ResetReturnInfoHolder(this.m_ppReturnInfo, ptr2);
		}

		public unsafe ReturnInfoEx()
		{
			boost.rl* intPtr = (boost.rl*)Module1.@new(8u);
			NestProfessor.ReturnInfo* ptr;
			NestProfessor.ReturnInfo* ptr2;
			boost.rl* ptr3;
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
			this.m_ppReturnInfo = ptr3;
			ptr = (NestProfessor.ReturnInfo*)Module1.@new(28u);
			bool flag = false;
			try
			{
				if (ptr != null)
				{
					ptr2 = Module1.ConstructReturnInfo(ptr);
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
					Module1.delete((void*)ptr, 28u);
				}
			}
			Module1.ResetReturnInfoHolder(this.m_ppReturnInfo, ptr2);
		}

		private void Destroy()
		{
			this.Release();
		}

		private unsafe void Release()
		{
			boost.rl* ptr = this.m_ppReturnInfo;
			if (ptr != null)
			{
				boost.rl* ptr2 = ptr;
				uint num = (uint)(*(int*)((byte*)ptr2 + 4));
				if (num != 0u)
				{
					Module1.ReleaseCountBlock(num);
				}
				Module1.delete((void*)ptr2, 8u);
				this.m_ppReturnInfo = null;
			}
		}

		/// <summary>
		/// U1 marshals the result as a one-byte bool instead of the default four-byte BOOL.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool IsSuccess()
		{
			return Module1.ReturnInfoIsSuccess(*(int*)this.m_ppReturnInfo);
		}

		/// <summary>
		/// This setter overload shares its name with the getter. Both call ReturnInfoIsSuccess and
		/// are told apart by the bool argument.
		/// </summary>
		public unsafe void IsSuccess([MarshalAs(UnmanagedType.U1)] bool bSuccess)
		{
			Module1.ReturnInfoIsSuccess(*(int*)this.m_ppReturnInfo, bSuccess);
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
