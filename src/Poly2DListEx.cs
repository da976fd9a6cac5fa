/*
 * Gives COM callers a handle on a native 2D polygon list. They can get its count, run a max-area
 * query, delete a polygon by ID and clear the list. The pointer constructor copies an existing
 * handle into a freshly zeroed 8-byte block with CopyPoly2DListHolder. The default constructor
 * builds a new 12-byte list and attaches it with ResetPoly2DListHolder after its try/finally.
 * Release deletes the block and nulls the field, so a second Dispose finds null and returns at
 * once.
 */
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
			boost.pi* ppHolder = (boost.pi*)Module1.@new(8u);
			if (ppHolder != null)
			{
				*(int*)ppHolder = 0;
				*(int*)((byte*)ppHolder + 4) = 0;
			}
			this.m_ppPoly2DList = ppHolder;
			Module1.CopyPoly2DListHolder(ppHolder, ppPoly2DList);
		}

		public unsafe Poly2DListEx()
		{
			boost.pi* ppHolder = (boost.pi*)Module1.@new(8u);
			NestProfessor.Poly2DList* pMem;
			NestProfessor.Poly2DList* pPoly2DList;
			if (ppHolder != null)
			{
				*(int*)ppHolder = 0;
				*(int*)((byte*)ppHolder + 4) = 0;
			}
			this.m_ppPoly2DList = ppHolder;
			// The native list is 12 bytes. If ConstructPoly2DList throws, bConstructed stays false
			// and the finally frees the memory.
			pMem = (NestProfessor.Poly2DList*)Module1.@new(12u);
			bool bConstructed = false;
			try
			{
				if (pMem != null)
				{
					pPoly2DList = Module1.ConstructPoly2DList(pMem);
					bConstructed = true;
				}
				else
				{
					pPoly2DList = null;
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
			Module1.ResetPoly2DListHolder(this.m_ppPoly2DList, pPoly2DList);
		}

		private void Destroy()
		{
			this.Release();
		}

		private unsafe void Release()
		{
			boost.pi* ppPoly2DList = this.m_ppPoly2DList;
			if (ppPoly2DList != null)
			{
				uint iCounter = (uint)(*(int*)((byte*)ppPoly2DList + 4));
				if (iCounter != 0u)
				{
					Module1.ReleaseCountBlock(iCounter);
				}
				Module1.delete(ppPoly2DList, 8u);
				this.m_ppPoly2DList = null;
			}
		}

		public unsafe int Size()
		{
			return Module1.Poly2DListSize(*(int*)this.m_ppPoly2DList);
		}

		/// <summary>
		/// The int comes straight from Poly2DListGetMaxAreaPoly. This wrapper does not check it
		/// against Size and has no special case for an empty list.
		/// </summary>
		public unsafe int GetMaxAreaPoly()
		{
			return Module1.Poly2DListGetMaxAreaPoly(*(int*)this.m_ppPoly2DList);
		}

		/// <summary>
		/// iPolyID is forwarded unchanged, so Poly2DListDelPolygonByID decides what happens with an
		/// unknown ID.
		/// </summary>
		public unsafe void DelPolygonByID(long iPolyID)
		{
			Module1.Poly2DListDelPolygonByID(*(int*)this.m_ppPoly2DList, iPolyID);
		}

		/// <summary>
		/// Clear leaves the handle block allocated, so Size and the other accessors can still be
		/// called until Dispose.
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
