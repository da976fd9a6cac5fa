using System;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;

namespace NestBridge
{
	[ClassInterface(ClassInterfaceType.AutoDual), ComVisible(true)]
	public class Poly2DListEx : IDisposable
	{
		/// <summary>
		/// Accessors pass the first 32-bit word of the handle to native code. Release passes the
		/// second word to ReleaseCountBlock when it is non-zero.
		/// </summary>
		private unsafe boost.pi* m_ppPoly2DList;

		public unsafe Poly2DListEx(boost.pi* ppPoly2DList)
		{
			boost.pi* intPtr = (boost.pi*)Module1.@new(8u);
			boost.pi* ptr;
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
			this.m_ppPoly2DList = ptr;
			Module1.CopyPoly2DListHolder(ptr, ppPoly2DList);
		}

		public unsafe Poly2DListEx()
		{
			boost.pi* intPtr = (boost.pi*)Module1.@new(8u);
			NestProfessor.Poly2DList* ptr;
			NestProfessor.Poly2DList* ptr2;
			boost.pi* ptr3;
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
			this.m_ppPoly2DList = ptr3;
			// The native list is 12 bytes. If ConstructPoly2DList throws, flag stays false and the
			// finally frees the memory.
			ptr = (NestProfessor.Poly2DList*)Module1.@new(12u);
			bool flag = false;
			try
			{
				if (ptr != null)
				{
					ptr2 = Module1.ConstructPoly2DList(ptr);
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
					Module1.delete((void*)ptr, 12u);
				}
			}
			Module1.ResetPoly2DListHolder(this.m_ppPoly2DList, ptr2);
		}

		private void Destroy()
		{
			this.Release();
		}

		private unsafe void Release()
		{
			boost.pi* ptr = this.m_ppPoly2DList;
			if (ptr != null)
			{
				boost.pi* ptr2 = ptr;
				uint num = (uint)(*(int*)((byte*)ptr2 + 4));
				if (num != 0u)
				{
					Module1.ReleaseCountBlock(num);
				}
				Module1.delete((void*)ptr2, 8u);
				this.m_ppPoly2DList = null;
			}
		}

		public unsafe int Size()
		{
			return Module1.Poly2DListSize(*(int*)this.m_ppPoly2DList);
		}

		public unsafe int GetMaxAreaPoly()
		{
			return Module1.Poly2DListGetMaxAreaPoly(*(int*)this.m_ppPoly2DList);
		}

		/// <summary>
		/// iPolyID is a 64-bit long, unlike the int results of Size and GetMaxAreaPoly.
		/// </summary>
		public unsafe void DelPolygonByID(long iPolyID)
		{
			Module1.Poly2DListDelPolygonByID(*(int*)this.m_ppPoly2DList, iPolyID);
		}

		/// <summary>
		/// Clear leaves the handle block in place; only Dispose frees it.
		/// </summary>
		public unsafe void Clear()
		{
			Module1.Poly2DListClear(*(int*)this.m_ppPoly2DList);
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
