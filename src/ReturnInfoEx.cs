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
			boost.rl* ppHolder = (boost.rl*)Module1.@new(8u);
			if (ppHolder != null)
			{
				*(int*)ppHolder = 0;
				*(int*)((byte*)ppHolder + 4) = 0;
			}
			this.m_ppReturnInfo = ppHolder;
			Module1.CopyReturnInfoHolder(ppHolder, ppReturnInfo);
		}

		/// <summary>
		/// This allocates its own 28-byte native object and passes returnInfo along to
		/// ConstructReturnInfo.
		/// </summary>
		public unsafe ReturnInfoEx(NestProfessor.ReturnInfo* returnInfo)
		{
			boost.rl* ppHolder = (boost.rl*)Module1.@new(8u);
			NestProfessor.ReturnInfo* pMem;
			NestProfessor.ReturnInfo* pReturnInfo;
			if (ppHolder != null)
			{
				*(int*)ppHolder = 0;
				*(int*)((byte*)ppHolder + 4) = 0;
			}
			this.m_ppReturnInfo = ppHolder;
			pMem = (NestProfessor.ReturnInfo*)Module1.@new(28u);
			bool bConstructed = false;
			try
			{
				if (pMem != null)
				{
					pReturnInfo = Module1.ConstructReturnInfo(pMem, returnInfo);
					bConstructed = true;
				}
				else
				{
					pReturnInfo = null;
					bConstructed = true;
				}
			}
			finally
			{
				// Only a throw from ConstructReturnInfo leaves bConstructed false. The finally then
				// frees the 28 raw bytes.
				if (!bConstructed)
				{
					Module1.delete(pMem, 28u);
				}
			}
			Module1.ResetReturnInfoHolder(this.m_ppReturnInfo, pReturnInfo);
		}

		public unsafe ReturnInfoEx()
		{
			boost.rl* ppHolder = (boost.rl*)Module1.@new(8u);
			NestProfessor.ReturnInfo* pMem;
			NestProfessor.ReturnInfo* pReturnInfo;
			if (ppHolder != null)
			{
				*(int*)ppHolder = 0;
				*(int*)((byte*)ppHolder + 4) = 0;
			}
			this.m_ppReturnInfo = ppHolder;
			pMem = (NestProfessor.ReturnInfo*)Module1.@new(28u);
			bool bConstructed = false;
			try
			{
				if (pMem != null)
				{
					pReturnInfo = Module1.ConstructReturnInfo(pMem);
					bConstructed = true;
				}
				else
				{
					pReturnInfo = null;
					bConstructed = true;
				}
			}
			finally
			{
				if (!bConstructed)
				{
					Module1.delete(pMem, 28u);
				}
			}
			Module1.ResetReturnInfoHolder(this.m_ppReturnInfo, pReturnInfo);
		}

		private void Destroy()
		{
			this.Release();
		}

		private unsafe void Release()
		{
			boost.rl* ppReturnInfo = this.m_ppReturnInfo;
			if (ppReturnInfo != null)
			{
				uint iCounter = (uint)(*(int*)((byte*)ppReturnInfo + 4));
				if (iCounter != 0u)
				{
					Module1.ReleaseCountBlock(iCounter);
				}
				Module1.delete(ppReturnInfo, 8u);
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
