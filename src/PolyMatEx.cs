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
			boost.pj* intPtr = (boost.pj*)Module1.@new(8u);
			boost.pj* ptr;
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
			this.m_ppPolyMat = ptr;
			// CopyPolyMatHolder receives both the new handle block and ppPolyMat. This constructor
			// does not release ppPolyMat.
			Module1.CopyPolyMatHolder(ptr, ppPolyMat);
		}

		private void Destroy()
		{
			this.Release();
		}

		private unsafe void Release()
		{
			boost.pj* ptr = this.m_ppPolyMat;
			if (ptr != null)
			{
				boost.pj* ptr2 = ptr;
				uint num = (uint)(*(int*)((byte*)ptr2 + 4));
				if (num != 0u)
				{
					Module1.ReleaseCountBlock(num);
				}
				Module1.delete((void*)ptr2, 8u);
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
