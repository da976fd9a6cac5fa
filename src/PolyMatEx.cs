using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;

namespace NestBridge
{
	[ClassInterface(ClassInterfaceType.AutoDual), ComVisible(true)]
	public class PolyMatEx : MatEx, IDisposable
	{
		private unsafe boost.pj* m_ppPolyMat;

		public unsafe PolyMatEx(boost.pj* ppPolyMat)
		{
			boost.pj* ppHolder = (boost.pj*)Module1.@new(8u);
			if (ppHolder != null)
			{
				*(int*)ppHolder = 0;
				*(int*)((byte*)ppHolder + 4) = 0;
			}
			this.m_ppPolyMat = ppHolder;
			// CopyPolyMatHolder receives both the new handle block and ppPolyMat. This constructor
			// does not release ppPolyMat.
			Module1.CopyPolyMatHolder(ppHolder, ppPolyMat);
		}

		private void Destroy()
		{
			this.Release();
		}

		private unsafe void Release()
		{
			boost.pj* ppPolyMat = this.m_ppPolyMat;
			if (ppPolyMat != null)
			{
				uint iCounter = (uint)(*(int*)((byte*)ppPolyMat + 4));
				if (iCounter != 0u)
				{
					Module1.ReleaseCountBlock(iCounter);
				}
				Module1.delete(ppPolyMat, 8u);
				this.m_ppPolyMat = null;
			}
		}

		/// <summary>
		/// The type is fixed per class: a PolyMatEx always reports MAT_EX_POLY.
		/// </summary>
		public virtual MAT_TYPE_EX GetMatType()
		{
			return MAT_TYPE_EX.MAT_EX_POLY;
		}

		/// <summary>
		/// RectMatEx uses the same MatSetCount and MatGetCount calls, so the count goes through the
		/// first handle word in both classes.
		/// </summary>
		public virtual unsafe void SetCount(int iCount)
		{
			Module1.MatSetCount(*(int*)this.m_ppPolyMat, iCount);
		}

		public virtual unsafe int GetCount()
		{
			return Module1.MatGetCount(*(int*)this.m_ppPolyMat);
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
