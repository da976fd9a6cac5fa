/*
 * Wraps a native ImpData object for COM callers and exposes only its part ID. Each constructor
 * first allocates an 8-byte handle block and zeroes both 32-bit words, then fills it. The pointer
 * constructor copies the caller's handle with CopyImpDataHolder, and the default constructor
 * attaches a newly built object with ResetImpDataHolder. The part-ID calls pass the first word to
 * native code. Dispose and Destroy both end in Release, which frees the block and nulls the field,
 * so a second call finds null and does nothing.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;

namespace NestBridge
{
	[ClassInterface(ClassInterfaceType.AutoDual), ComVisible(true)]
	public class ImpDataEx : IDisposable
	{
		/// <summary>
		/// Set in the constructor and nulled by Release. SetPartID and GetPartID dereference it, so
		/// they must not run after Dispose.
		/// </summary>
		private unsafe boost.lr* m_ppImpData;

		public unsafe ImpDataEx(boost.lr* ppImpData)
		{
			boost.lr* ppHolder = (boost.lr*)Module1.@new(8u);
			if (ppHolder != null)
			{
				*(int*)ppHolder = 0;
				*(int*)((byte*)ppHolder + 4) = 0;
			}
			this.m_ppImpData = ppHolder;
			Module1.CopyImpDataHolder(ppHolder, ppImpData);
		}

		/// <summary>
		/// This builds a new 48-byte native object and attaches it to a fresh handle. The pointer
		/// constructor instead passes an existing handle to CopyImpDataHolder.
		/// </summary>
		public unsafe ImpDataEx()
		{
			boost.lr* ppHolder = (boost.lr*)Module1.@new(8u);
			NestProfessor.ImpData* pMem;
			NestProfessor.ImpData* pImpData;
			if (ppHolder != null)
			{
				*(int*)ppHolder = 0;
				*(int*)((byte*)ppHolder + 4) = 0;
			}
			this.m_ppImpData = ppHolder;
			pMem = (NestProfessor.ImpData*)Module1.@new(48u);
			bool bConstructed = false;
			try
			{
				if (pMem != null)
				{
					pImpData = Module1.ConstructImpData(pMem);
					bConstructed = true;
				}
				else
				{
					pImpData = null;
					bConstructed = true;
				}
			}
			finally
			{
				if (!bConstructed)
				{
					// This runs only when ConstructImpData throws, so the raw 48 bytes are not
					// leaked.
					Module1.delete(pMem, 48u);
				}
			}
			// This runs after the finally, so a null pointer from a failed 48-byte allocation is
			// still passed to ResetImpDataHolder.
			Module1.ResetImpDataHolder(this.m_ppImpData, pImpData);
		}

		private void Destroy()
		{
			this.Release();
		}

		private unsafe void Release()
		{
			boost.lr* ppImpData = this.m_ppImpData;
			if (ppImpData != null)
			{
				uint iCounter = (uint)(*(int*)((byte*)ppImpData + 4));
				if (iCounter != 0u)
				{
					Module1.ReleaseCountBlock(iCounter);
				}
				Module1.delete(ppImpData, 8u);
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
