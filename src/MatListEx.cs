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
			boost.pg* ppHolder = (boost.pg*)Module1.@new(8u);
			if (ppHolder != null)
			{
				*(int*)ppHolder = 0;
				*(int*)((byte*)ppHolder + 4) = 0;
			}
			this.m_ppMatList = ppHolder;
			Module1.CopyMatListHolder(ppHolder, ppMatList);
		}

		public unsafe MatListEx()
		{
			boost.pg* ppHolder = (boost.pg*)Module1.@new(8u);
			NestProfessor.MatList* pMem;
			NestProfessor.MatList* pMatList;
			if (ppHolder != null)
			{
				*(int*)ppHolder = 0;
				*(int*)((byte*)ppHolder + 4) = 0;
			}
			this.m_ppMatList = ppHolder;
			// Only a throw from ConstructMatList leaves bConstructed false, which makes the finally
			// free the 12 bytes.
			pMem = (NestProfessor.MatList*)Module1.@new(12u);
			bool bConstructed = false;
			try
			{
				if (pMem != null)
				{
					pMatList = Module1.ConstructMatList(pMem);
					bConstructed = true;
				}
				else
				{
					pMatList = null;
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
			Module1.ResetMatListHolder(this.m_ppMatList, pMatList);
		}

		private void Destroy()
		{
			this.Release();
		}

		private unsafe void Release()
		{
			boost.pg* ppMatList = this.m_ppMatList;
			if (ppMatList != null)
			{
				// The 8-byte block is deleted whether or not this word is zero.
				uint iCounter = (uint)(*(int*)((byte*)ppMatList + 4));
				if (iCounter != 0u)
				{
					Module1.ReleaseCountBlock(iCounter);
				}
				Module1.delete(ppMatList, 8u);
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
