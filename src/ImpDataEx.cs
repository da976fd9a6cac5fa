using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;

namespace NestBridge
{
	[ClassInterface(ClassInterfaceType.AutoDual), ComVisible(true)]
	public class ImpDataEx : IDisposable
	{
		private unsafe boost.lr* m_ppImpData;

		public unsafe ImpDataEx(boost.lr* ppImpData)
		{
			boost.lr* intPtr = (boost.lr*)Module1.@new(8u);
			boost.lr* ptr;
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
			this.m_ppImpData = ptr;
			Module1.CopyImpDataHolder(ptr, ppImpData);
		}

		/// <summary>
		/// This builds a new 48-byte native object and attaches it to a fresh handle. The pointer
		/// constructor instead passes an existing handle to CopyImpDataHolder.
		/// </summary>
		public unsafe ImpDataEx()
		{
			boost.lr* intPtr = (boost.lr*)Module1.@new(8u);
			NestProfessor.ImpData* ptr;
			NestProfessor.ImpData* ptr2;
			boost.lr* ptr3;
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
			this.m_ppImpData = ptr3;
			ptr = (NestProfessor.ImpData*)Module1.@new(48u);
			bool flag = false;
			try
			{
				if (ptr != null)
				{
					ptr2 = Module1.ConstructImpData(ptr);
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
					// This runs only when ConstructImpData throws, so the raw 48 bytes are not
					// leaked.
					Module1.delete((void*)ptr, 48u);
				}
			}
			Module1.ResetImpDataHolder(this.m_ppImpData, ptr2);
		}

		private void Destroy()
		{
			this.Release();
		}

		private unsafe void Release()
		{
			boost.lr* ptr = this.m_ppImpData;
			if (ptr != null)
			{
				boost.lr* ptr2 = ptr;
				// Release deletes the 8-byte block even when this word is zero.
				uint num = (uint)(*(int*)((byte*)ptr2 + 4));
				if (num != 0u)
				{
					Module1.ReleaseCountBlock(num);
				}
				Module1.delete((void*)ptr2, 8u);
				this.m_ppImpData = null;
			}
		}

		public unsafe void SetPartID(long iPartID)
		{
			Module1.ImpDataSetPartID(*(int*)this.m_ppImpData, iPartID);
		}

		public unsafe long GetPartID()
		{
			return Module1.ImpDataGetPartID(*(int*)this.m_ppImpData);
		}

		/// <summary>
		/// Both branches call Release, so the flag does not change what gets freed.
		/// </summary>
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
