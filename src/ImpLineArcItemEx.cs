/*
 * Wraps a native line-arc item for COM callers and exposes only its color. The constructor
 * allocates an 8-byte handle block, zeroes both 32-bit words and lets CopyImpLineArcItemHolder
 * fill it from the caller's handle. GetColor reads through the first word, and Release frees the
 * block and nulls the field.
 */
using System;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;

namespace NestBridge
{
	[ClassInterface(ClassInterfaceType.AutoDual), ComVisible(true)]
	public class ImpLineArcItemEx : IDisposable
	{
		private unsafe boost.lp* m_ppImpLineArcItem;

		public unsafe ImpLineArcItemEx(boost.lp* ppImpLineArcItem)
		{
			boost.lp* ppHolder = (boost.lp*)Module1.@new(8u);
			if (ppHolder != null)
			{
				*(int*)ppHolder = 0;
				*(int*)((byte*)ppHolder + 4) = 0;
			}
			this.m_ppImpLineArcItem = ppHolder;
			Module1.CopyImpLineArcItemHolder(ppHolder, ppImpLineArcItem);
		}

		private void Destroy()
		{
			this.Release();
		}

		private unsafe void Release()
		{
			boost.lp* ppImpLineArcItem = this.m_ppImpLineArcItem;
			if (ppImpLineArcItem != null)
			{
				// The second handle word goes to ReleaseCountBlock only when it is non-zero. The
				// 8-byte block is deleted either way.
				uint iCounter = (uint)(*(int*)((byte*)ppImpLineArcItem + 4));
				if (iCounter != 0u)
				{
					Module1.ReleaseCountBlock(iCounter);
				}
				Module1.delete(ppImpLineArcItem, 8u);
				this.m_ppImpLineArcItem = null;
			}
		}

		public unsafe Color GetColor()
		{
			// ColorTranslator.FromOle reads the native int as an OLE color with red in the low
			// byte, so 0x0000FF comes back as red.
			return ColorTranslator.FromOle(Module1.ImpLineArcItemGetColor(*(int*)this.m_ppImpLineArcItem));
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				this.Destroy();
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
