using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;

namespace NestBridge
{
	[ClassInterface(ClassInterfaceType.AutoDual), ComVisible(true)]
	public partial class PartEx : DataEx, IDisposable
	{
		/// <summary>
		/// Native accessors take the first 32-bit word of the handle. On release, ReleaseCountBlock
		/// gets the second word if it is non-zero.
		/// </summary>
		private unsafe boost.qm* m_ppPart;

		/// <summary>
		/// CopyPartHolder receives both the new block and ppPart. This wrapper does not release
		/// ppPart.
		/// </summary>
		public unsafe PartEx(boost.qm* ppPart)
		{
			boost.qm* ppHolder = (boost.qm*)Module1.@new(8u);
			if (ppHolder != null)
			{
				*(int*)ppHolder = 0;
				*(int*)((byte*)ppHolder + 4) = 0;
			}
			this.m_ppPart = ppHolder;
			Module1.CopyPartHolder(ppHolder, ppPart);
		}

		/// <summary>
		/// Makes a new native part with ID 0 and holds it with DisposePart as its dispose function.
		/// </summary>
		public unsafe PartEx()
		{
			boost.qm* ppHolder = (boost.qm*)Module1.@new(8u);
			if (ppHolder != null)
			{
				*(int*)ppHolder = 0;
				*(int*)((byte*)ppHolder + 4) = 0;
			}
			this.m_ppPart = ppHolder;
			NestProfessor.Part* pPart = (NestProfessor.Part*)Module1.@new(16u);
			*pPart = default;
			Module1.ResetHolder(this.m_ppPart, pPart, (void*)(delegate*<boost.detail.sp_counted_base*, void>)&Module1.DisposePart);
		}

		private void Destroy()
		{
			this.Release();
		}

		private unsafe void Release()
		{
			boost.qm* ppPart = this.m_ppPart;
			if (ppPart != null)
			{
				// ReleaseCountBlock runs only for a non-zero second word. The block itself is
				// deleted regardless.
				uint iCounter = (uint)(*(int*)((byte*)ppPart + 4));
				if (iCounter != 0u)
				{
					Module1.ReleaseCountBlock(iCounter);
				}
				Module1.delete(ppPart, 8u);
				this.m_ppPart = null;
			}
		}

		public override unsafe long GetID()
		{
			return Module1.DataGetID(*(int*)this.m_ppPart);
		}

		public override unsafe void SetID(long iID)
		{
			Module1.DataSetID(*(int*)this.m_ppPart, iID);
		}

		public override DataEx Clone()
		{
			PartEx clone = new PartEx();
			clone.SetID(this.GetID());
			return clone;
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
