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
			boost.rm* ppHolder = (boost.rm*)Module1.@new(8u);
			if (ppHolder != null)
			{
				*(int*)ppHolder = 0;
				*(int*)((byte*)ppHolder + 4) = 0;
			}
			this.m_ppPartList = ppHolder;
			Module1.CopyPartListHolder(ppHolder, ppPartList);
		}

		public unsafe PartListEx()
		{
			boost.rm* ppHolder = (boost.rm*)Module1.@new(8u);
			NestProfessor.PartList* pMem;
			NestProfessor.PartList* pPartList;
			if (ppHolder != null)
			{
				*(int*)ppHolder = 0;
				*(int*)((byte*)ppHolder + 4) = 0;
			}
			this.m_ppPartList = ppHolder;
			// The native list is 12 bytes. Only a throw from ConstructPartList leaves bConstructed
			// false, and then the finally frees the memory.
			pMem = (NestProfessor.PartList*)Module1.@new(12u);
			bool bConstructed = false;
			try
			{
				if (pMem != null)
				{
					pPartList = Module1.ConstructPartList(pMem);
					bConstructed = true;
				}
				else
				{
					pPartList = null;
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
			Module1.ResetPartListHolder(this.m_ppPartList, pPartList);
		}

		private void Destroy()
		{
			this.Release();
		}

		private unsafe void Release()
		{
			boost.rm* ppPartList = this.m_ppPartList;
			if (ppPartList != null)
			{
				uint iCounter = (uint)(*(int*)((byte*)ppPartList + 4));
				if (iCounter != 0u)
				{
					Module1.ReleaseCountBlock(iCounter);
				}
				Module1.delete(ppPartList, 8u);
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
