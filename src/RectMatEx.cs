using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;

namespace NestBridge
{
	[ClassInterface(ClassInterfaceType.AutoDual), ComVisible(true)]
	public class RectMatEx : MatEx, IDisposable
	{
		private unsafe boost.ph* m_ppRectMat;

		public unsafe RectMatEx(boost.ph* ppRectMat)
		{
			boost.ph* ppHolder = (boost.ph*)Module1.@new(8u);
			if (ppHolder != null)
			{
				*(int*)ppHolder = 0;
				*(int*)((byte*)ppHolder + 4) = 0;
			}
			this.m_ppRectMat = ppHolder;
			// CopyRectMatHolder receives both the new handle block and the caller's handle. This
			// constructor does not release the caller's handle.
			Module1.CopyRectMatHolder(ppHolder, ppRectMat);
		}

		private void Destroy()
		{
			this.Release();
		}

		private unsafe void Release()
		{
			boost.ph* ppRectMat = this.m_ppRectMat;
			if (ppRectMat != null)
			{
				uint iCounter = (uint)(*(int*)((byte*)ppRectMat + 4));
				if (iCounter != 0u)
				{
					Module1.ReleaseCountBlock(iCounter);
				}
				Module1.delete(ppRectMat, 8u);
				this.m_ppRectMat = null;
			}
		}

		/// <summary>
		/// The type is fixed per class: a RectMatEx always reports MAT_EX_RECT without calling
		/// native code.
		/// </summary>
		public virtual MAT_TYPE_EX GetMatType()
		{
			return MAT_TYPE_EX.MAT_EX_RECT;
		}

		/// <summary>
		/// PolyMatEx uses the same MatSetCount and MatGetCount calls, so both classes store the
		/// count through the first handle word.
		/// </summary>
		public virtual unsafe void SetCount(int iCount)
		{
			Module1.MatSetCount(*(int*)this.m_ppRectMat, iCount);
		}

		public virtual unsafe int GetCount()
		{
			return Module1.MatGetCount(*(int*)this.m_ppRectMat);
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
