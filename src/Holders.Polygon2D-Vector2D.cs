internal partial class Module1
{
	internal static unsafe global::boost.ld* CopyPolygon2DHolders(global::std.zn* self, global::boost.ld* _First, global::boost.ld* _Last, global::boost.ld* _Ptr)
	{
		// Takes the allocator from the owning object and forwards to the four-argument overload,
		// which does the copy.
		return CopyPolygon2DHolders(_First, _Last, _Ptr, GetPolygon2DAllocator((global::std.zo*)self));
	}

	internal static unsafe void DestroyPolygon2DHolders(global::boost.ld* _First, global::boost.ld* _Last, global::std.zq* _Al, global::std.bc _Param_2)
	{
		// Walks the range in 8-byte steps, one holder per step: the object pointer is at offset 0
		// and the count-block pointer at offset 4. Only the count block is released, and only when
		// it is non-zero. The holder memory and the pointed-to objects are left to the count block
		// and the caller.
		for (; (nint)_First != (nint)_Last; _First = (global::boost.ld*)((nint)_First + 8))
		{
			// A zero count field marks an empty holder, as written by InitPolygon2DHolder, so
			// there is nothing to release.
			if (*(int*)((nint)_First + 4) != 0)
			{
				ReleaseCountBlock((uint)*(int*)((nint)_First + 4));
			}
		}
	}

	/// <summary>
	/// Returns its argument unchanged. The "move" hands on the address; nothing is read or cleared.
	/// </summary>
	internal static unsafe global::NestProfessor.Poly2DList** MovePoly2DListPointer(global::NestProfessor.Poly2DList** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Swaps two holders field by field: first the object pointers at offset 0, then the
	/// count-block pointers at offset 4. No count is raised or lowered, so ownership just changes
	/// places.
	/// </summary>
	internal static unsafe void cqb(global::boost.ld* self, global::boost.ld* other)
	{
		global::NestProfessor.Polygon2D* _Ptr = *(global::NestProfessor.Polygon2D**)self;
		*(global::NestProfessor.Polygon2D**)self = *(global::NestProfessor.Polygon2D**)other;
		*(global::NestProfessor.Polygon2D**)other = _Ptr;
		// The count-block pointers are swapped on their own, so each holder ends up with the block
		// that belongs to its new object.
		global::boost.detail.sp_counted_base* _Uses = *(global::boost.detail.sp_counted_base**)((nint)other + 4);
		*(global::boost.detail.sp_counted_base**)((nint)other + 4) = *(global::boost.detail.sp_counted_base**)((nint)self + 4);
		*(global::boost.detail.sp_counted_base**)((nint)self + 4) = _Uses;
	}

	internal static unsafe global::boost.ld* CopyPolygon2DHolders(global::std.zn* self, global::std.zl _First, global::std.zl _Last, global::boost.ld* _Ptr)
	{
		// Same forwarding as the other CopyPolygon2DHolders overload, for a source range given by
		// iterator values rather than raw holder pointers.
		return CopyPolygon2DHolders(_First, _Last, _Ptr, GetPolygon2DAllocator((global::std.zo*)self));
	}

	internal static unsafe global::boost.ld* cqf(global::boost.ld* _First, global::boost.ld* _Mid, global::boost.ld* _Last)
	{
		// Forwards to the three-argument rotation and returns where the element that was at _First
		// now sits.
		return RotatePolygon2DHolders(_First, _Mid, _Last);
	}

	internal static unsafe global::boost.ld* cqg(global::boost.ld* _Arg)
	{
		// Returns the holder pointer unchanged.
		return _Arg;
	}

	internal static unsafe void ReleasePolygon2DHolder(global::std.zq* self, global::boost.ld* _Ptr)
	{
		// Releases the count block of a single holder, the same way as one step of
		// DestroyPolygon2DHolders. The holder's own memory is not freed here.
		if (*(int*)((nint)_Ptr + 4) != 0)
		{
			ReleaseCountBlock((uint)*(int*)((nint)_Ptr + 4));
		}
	}

	internal static unsafe global::boost.ld* cqj(global::boost.ld* _Src)
	{
		return _Src;
	}

	/// <summary>
	/// Stores _Src through _Dest and returns _Dest, so the caller can chain on the updated slot.
	/// </summary>
	internal static unsafe global::boost.ld** cql(global::boost.ld** _Dest, global::boost.ld* _Src)
	{
		*_Dest = _Src;
		return _Dest;
	}

	internal static unsafe void SwapPolygon2DPointers(global::NestProfessor.Polygon2D** _Left, global::NestProfessor.Polygon2D** _Right)
	{
		// Swaps only the raw object pointers. Unlike the holder swaps, no count-block field is
		// involved.
		global::NestProfessor.Polygon2D* _Tmp = *_Left;
		*_Left = *_Right;
		*_Right = _Tmp;
	}

	internal static unsafe global::boost.detail.sp_any_pointer* ConstructAnyPointer(global::boost.detail.sp_any_pointer* self, global::boost.pi* pointer)
	{
		// Writes nothing into self and only returns it.
		return self;
	}

	internal static unsafe global::boost.detail.sp_any_pointer* ConstructAnyPointer(global::boost.detail.sp_any_pointer* self, global::NestProfessor.Poly2DList* pointer)
	{
		return self;
	}

	internal static unsafe global::boost.ld* RotatePolygon2DHolders(global::boost.ld* _First, global::boost.ld* _Mid, global::boost.ld* _Last)
	{
		// When the first part is empty the range already has the wanted order, and the old first
		// element, now rotated to the end, is reported as _Last.
		if ((nint)_First == (nint)_Mid)
		{
			return _Last;
		}
		else if ((nint)_Mid == (nint)_Last)
		{
			// When the second part is empty nothing moves and _First keeps its place.
			return _First;
		}
		// Rotation by three reversals. With [A,B,C,D,E] and _Mid at C: the first reversal gives
		// [B,A], the second gives [E,D,C], and reversing the whole range gives [C,D,E,A,B].
		ReversePolygon2DHolders(_First, _Mid);
		ReversePolygon2DHolders(_Mid, _Last);
		ReversePolygon2DHolders(_First, _Last);
		// The new position of the old first element is _First plus the length of the second part,
		// in 8-byte holders. In the example, (_Last-_Mid)>>3 is 3, so the result points at A at
		// index 3.
		return (global::boost.ld*)((((nint)_Last - (nint)_Mid) >> 3) * 8 + (nint)_First);
	}

	internal static unsafe void cqt(global::std.zu* _Al, global::boost.ld* _Ptr)
	{
		// Same single-holder release as ReleasePolygon2DHolder. The first argument is not read.
		if (*(int*)((nint)_Ptr + 4) != 0)
		{
			ReleaseCountBlock((uint)*(int*)((nint)_Ptr + 4));
		}
	}

	/// <summary>
	/// Returns its argument unchanged. Passing the address is the whole move.
	/// </summary>
	internal static unsafe global::NestProfessor.Polygon2D** MovePolygon2DPointer(global::NestProfessor.Polygon2D** _Arg)
	{
		return _Arg;
	}

	internal static unsafe void* GetPoly2DListUntypedDeleter(global::boost.detail.zv* self)
	{
		// Returns null, so a query for an untyped deleter on this count block finds none.
		return null;
	}

	internal static unsafe void* GetPoly2DListDeleter(global::boost.detail.zv* self, global::type_info* typeInfo)
	{
		// Returns null whatever type is asked for.
		return null;
	}

	internal static unsafe void* GetPoly2DListLocalDeleter(global::boost.detail.zv* self, global::type_info* typeInfo)
	{
		return null;
	}

	internal static unsafe void DisposePoly2DList(global::boost.detail.zv* self)
	{
		// The managed object pointer sits at offset 12 of the count block. It is read as a 32-bit
		// value and handed to DeletePoly2DList, which destructs the object and frees it.
		DeletePoly2DList((global::NestProfessor.Poly2DList*)*(int*)((nint)self + 12));
	}

	internal static unsafe int Polygon2DIteratorDistance(global::std.zl* self, global::std.zm* _Right)
	{
		// Both iterators hold a plain address in their first 32 bits, and elements are 8-byte
		// holders. Two addresses 24 bytes apart give 3.
		return (*(int*)self - *(int*)_Right) >> 3;
	}

	internal static unsafe int Polygon2DIteratorDistance(global::std.zm* self, global::std.zm* _Right)
	{
		// Same element distance for two iterators of the same kind. A negative result means _Right
		// lies after self.
		return (*(int*)self - *(int*)_Right) >> 3;
	}

	/// <summary>
	/// Has no body and changes neither argument.
	/// </summary>
	internal static unsafe void crf(global::std.zm* self, global::std.zm* other)
	{
	}

	internal static unsafe void DeletePoly2DList(global::NestProfessor.Poly2DList* x)
	{
		// A null pointer is accepted and does nothing, so disposing a count block with no object
		// is harmless.
		if (x != null)
		{
			// Destructs the object before freeing its 12 bytes. Reversing the order would run the
			// destructor on freed memory.
			DestructPoly2DList(x);
			@delete((void*)x, 12u);
		}
	}

	/// <summary>
	/// Same three-reversal rotation as the three-argument RotatePolygon2DHolders but without the
	/// empty-part shortcuts. With an empty part it still returns the correct position, after swaps
	/// that cancel out.
	/// </summary>
	internal static unsafe global::boost.ld* RotatePolygon2DHolders(global::boost.ld* _First, global::boost.ld* _Mid, global::boost.ld* _Last, global::std.random_access_iterator_tag _Param_4)
	{
		// No empty-part checks here. If _First equals _Mid, the first reversal does nothing and
		// the last two undo each other, and the result is _Last.
		ReversePolygon2DHolders(_First, _Mid);
		ReversePolygon2DHolders(_Mid, _Last);
		ReversePolygon2DHolders(_First, _Last);
		return (global::boost.ld*)((((nint)_Last - (nint)_Mid) >> 3) * 8 + (nint)_First);
	}

	internal static unsafe void crk(global::std.zu* self, global::boost.ld* _Ptr)
	{
		if (*(int*)((nint)_Ptr + 4) != 0)
		{
			ReleaseCountBlock((uint)*(int*)((nint)_Ptr + 4));
		}
	}

	internal static unsafe void* DestroyPoly2DList(global::NestProfessor.Poly2DList* self, uint flags)
	{
		DestructPoly2DList(self);
		if ((flags & 1) != 0)
		{
			@delete((void*)self, 12u);
		}
		// Returns self even when the memory was just freed. Callers must not use it after a
		// freeing call.
		return self;
	}

	internal static unsafe void* DestroyPolygon2DHolder(global::boost.ld* self, uint flags)
	{
		// Releases the count block first, then frees the 8-byte holder itself only if bit 0 of
		// flags is set.
		if (*(int*)((nint)self + 4) != 0)
		{
			ReleaseCountBlock((uint)*(int*)((nint)self + 4));
		}
		if ((flags & 1) != 0)
		{
			@delete((void*)self, 8u);
		}
		return self;
	}

	internal static unsafe global::boost.ld* crn(global::std.zl* self)
	{
		// Reads the first pointer field of the iterator, which is the holder it points at.
		return *(global::boost.ld**)self;
	}

	internal static unsafe void ReversePolygon2DHolders(global::boost.ld* _First, global::boost.ld* _Last)
	{
		// An empty range is left as it is. Without this check, the first decrement would move
		// _Last before _First.
		if ((nint)_First != (nint)_Last)
		{
			while (true)
			{
				// _Last is exclusive, so it steps back onto the last unswapped element before each
				// swap.
				_Last = (global::boost.ld*)((nint)_Last - 8);
				// Stops when the two ends meet on the middle element of an odd-length range, which
				// stays in place.
				if ((nint)_First == (nint)_Last)
				{
					break;
				}
				// Swaps the object pointers as 32-bit values. This depends on holders being two
				// 32-bit fields in 8 bytes.
				global::NestProfessor.Polygon2D* _Tmp = (global::NestProfessor.Polygon2D*)*(int*)_First;
				*(int*)_First = *(int*)_Last;
				*(int*)_Last = (int)_Tmp;
				// Swaps the count-block pointers at offset 4 as well, keeping each pointer paired
				// with its own count. No counts change.
				global::boost.detail.sp_counted_base* _Ptmp = (global::boost.detail.sp_counted_base*)*(int*)((nint)_Last + 4);
				*(int*)((nint)_Last + 4) = *(int*)((nint)_First + 4);
				*(int*)((nint)_First + 4) = (int)_Ptmp;
				_First = (global::boost.ld*)((nint)_First + 8);
				// Stops when the ends cross on an even-length range. With 4 holders: swap 0/3,
				// then 1/2, then _First reaches index 2, which _Last also holds.
				if ((nint)_First == (nint)_Last)
				{
					break;
				}
			}
		}
	}

	internal static unsafe void crs(global::boost.ld* _Left, global::boost.ld* _Right)
	{
		// Swaps two holders field by field, with the same result as cqb and crv: object pointers
		// at offset 0, count pointers at offset 4.
		global::NestProfessor.Polygon2D* _Tmp = *(global::NestProfessor.Polygon2D**)_Left;
		*(global::NestProfessor.Polygon2D**)_Left = *(global::NestProfessor.Polygon2D**)_Right;
		*(global::NestProfessor.Polygon2D**)_Right = _Tmp;
		global::boost.detail.sp_counted_base* _Ptmp = *(global::boost.detail.sp_counted_base**)((nint)_Right + 4);
		*(global::boost.detail.sp_counted_base**)((nint)_Right + 4) = *(global::boost.detail.sp_counted_base**)((nint)_Left + 4);
		*(global::boost.detail.sp_counted_base**)((nint)_Left + 4) = _Ptmp;
	}

	internal static unsafe global::boost.ld* crt(global::boost.ld* _Arg)
	{
		// Returns the holder pointer unchanged.
		return _Arg;
	}

	internal static unsafe void crv(global::boost.ld* self, global::boost.ld* other)
	{
		// Swaps both fields of two holders without touching the counts. This is identical to cqb.
		global::NestProfessor.Polygon2D* _Ptr = *(global::NestProfessor.Polygon2D**)self;
		*(global::NestProfessor.Polygon2D**)self = *(global::NestProfessor.Polygon2D**)other;
		*(global::NestProfessor.Polygon2D**)other = _Ptr;
		global::boost.detail.sp_counted_base* _Uses = *(global::boost.detail.sp_counted_base**)((nint)other + 4);
		*(global::boost.detail.sp_counted_base**)((nint)other + 4) = *(global::boost.detail.sp_counted_base**)((nint)self + 4);
		*(global::boost.detail.sp_counted_base**)((nint)self + 4) = _Uses;
	}

	internal static unsafe void crx(global::boost.aae* self)
	{
		// Releases the count block held at offset 4, if one is set. The holder itself is not
		// freed.
		if (*(int*)((nint)self + 4) != 0)
		{
			ReleaseCountBlock((uint)*(int*)((nint)self + 4));
		}
	}

	internal static unsafe global::NestProfessor.Polygon2D* cry(global::boost.ld* self)
	{
		// Returns the stored object pointer. An empty holder gives null.
		return *(global::NestProfessor.Polygon2D**)self;
	}

	internal static unsafe global::NestProfessor.Polygon2D* crz(global::boost.ld* self)
	{
		// Same read of the object pointer as cry.
		return *(global::NestProfessor.Polygon2D**)self;
	}

	/// <summary>
	/// Both fields are set to zero: no object and no count block. The release paths then skip this
	/// holder.
	/// </summary>
	internal static unsafe global::boost.ld* InitPolygon2DHolder(global::boost.ld* self)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		return self;
	}

	internal static unsafe global::std.aag* csb(global::boost.aae* self)
	{
		// Returns the object pointer stored at offset 0 of the holder.
		return *(global::std.aag**)self;
	}

	internal static unsafe uint VectorSize(global::std.aag* self)
	{
		// A vector keeps its begin pointer at offset 0 and its end pointer at offset 4. The byte
		// difference divided by 8 is the element count: begin 1000 and end 1040 give 5.
		return (uint)((*(int*)((nint)self + 4) - *(int*)self) >> 3);
	}

	internal static unsafe global::boost.kf** cse(global::std.aah* self)
	{
		// Returns the address of the second pointer field, at offset 4, so the caller can read or
		// write it in place.
		return (global::boost.kf**)((nint)self + 4);
	}

	internal static unsafe global::boost.kf** csf(global::std.aah* self)
	{
		// Returns the address of the first pointer field, which is the object itself.
		return (global::boost.kf**)self;
	}

	internal static unsafe global::boost.kf** dyj(global::std.aah* self)
	{
		return (global::boost.kf**)self;
	}

	internal static unsafe global::std.aak* csh(global::std.aah* self)
	{
		// Reinterprets the object as the other type at the same address. No conversion is done.
		return (global::std.aak*)self;
	}

	internal static unsafe global::std.aak* dyk(global::std.aah* self)
	{
		return (global::std.aak*)self;
	}

	internal static unsafe global::std.aak* csi(global::std.aal* self)
	{
		// Same in-place reinterpretation as csh, starting from the other type.
		return (global::std.aak*)self;
	}

	internal static unsafe global::std.aak* dyl(global::std.aal* self)
	{
		return (global::std.aak*)self;
	}

	internal static unsafe global::boost.detail.sp_any_pointer* ConstructAnyPointer(global::boost.detail.sp_any_pointer* self, global::boost.ld* pointer)
	{
		// Writes nothing into self and only returns it.
		return self;
	}

	internal static unsafe global::boost.detail.sp_any_pointer* ConstructAnyPointer(global::boost.detail.sp_any_pointer* self, global::NestProfessor.Polygon2D* pointer)
	{
		return self;
	}

	internal static unsafe void* GetPolygon2DUntypedDeleter(global::boost.detail.aao* self)
	{
		// Returns null, so no untyped deleter is reported for this count block.
		return null;
	}

	internal static unsafe void* GetPolygon2DDeleter(global::boost.detail.aao* self, global::type_info* typeInfo)
	{
		// Returns null for any requested type.
		return null;
	}

	internal static unsafe void* GetPolygon2DLocalDeleter(global::boost.detail.aao* self, global::type_info* typeInfo)
	{
		return null;
	}

	internal static unsafe void* DestroyPolyMatHolder(global::boost.pj* self, uint flags)
	{
		// Releases the count block, then frees the 8-byte holder only when bit 0 of flags is set.
		// Self is returned either way.
		if (*(int*)((nint)self + 4) != 0)
		{
			ReleaseCountBlock((uint)*(int*)((nint)self + 4));
		}
		if ((flags & 1) != 0)
		{
			@delete((void*)self, 8u);
		}
		return self;
	}

	internal static unsafe global::NestProfessor.PolyMat* GetPolyMat(global::boost.pj* self)
	{
		// Returns the stored object pointer, or null for an empty holder.
		return *(global::NestProfessor.PolyMat**)self;
	}

	internal static unsafe void SwapPolyMatHolders(global::boost.pj* self, global::boost.pj* other)
	{
		// Swaps object pointers and count-block pointers between two holders, moving ownership
		// without changing any count.
		global::NestProfessor.PolyMat* _Ptr = *(global::NestProfessor.PolyMat**)self;
		*(global::NestProfessor.PolyMat**)self = *(global::NestProfessor.PolyMat**)other;
		*(global::NestProfessor.PolyMat**)other = _Ptr;
		global::boost.detail.sp_counted_base* _Uses = *(global::boost.detail.sp_counted_base**)((nint)other + 4);
		*(global::boost.detail.sp_counted_base**)((nint)other + 4) = *(global::boost.detail.sp_counted_base**)((nint)self + 4);
		*(global::boost.detail.sp_counted_base**)((nint)self + 4) = _Uses;
	}

	internal static unsafe void SwapPolyMatPointers(global::NestProfessor.PolyMat** _Left, global::NestProfessor.PolyMat** _Right)
	{
		// Swaps the raw pointers only.
		global::NestProfessor.PolyMat* _Tmp = *_Left;
		*_Left = *_Right;
		*_Right = _Tmp;
	}

	internal static unsafe global::NestProfessor.PolyMat** MovePolyMatPointer(global::NestProfessor.PolyMat** _Arg)
	{
		// Returns the argument unchanged. The move is just the address.
		return _Arg;
	}

	internal static unsafe global::boost.detail.sp_any_pointer* ConstructAnyPointer(global::boost.detail.sp_any_pointer* self, global::boost.pj* pointer)
	{
		// Stores nothing and only returns self.
		return self;
	}

	internal static unsafe global::boost.detail.sp_any_pointer* ConstructAnyPointer(global::boost.detail.sp_any_pointer* self, global::NestProfessor.PolyMat* pointer)
	{
		return self;
	}

	internal static unsafe void* GetPolyMatUntypedDeleter(global::boost.detail.aaw* self)
	{
		// Returns null, so no deleter is reported.
		return null;
	}

	internal static unsafe void* GetPolyMatDeleter(global::boost.detail.aaw* self, global::type_info* typeInfo)
	{
		// Returns null for any requested type.
		return null;
	}

	internal static unsafe void* GetPolyMatLocalDeleter(global::boost.detail.aaw* self, global::type_info* typeInfo)
	{
		return null;
	}

	internal static unsafe void DisposePolyMat(global::boost.detail.aaw* self)
	{
		// Reads the managed object pointer from offset 12 of the count block and hands it to
		// DeletePolyMat.
		DeletePolyMat((global::NestProfessor.PolyMat*)*(int*)((nint)self + 12));
	}

	internal static unsafe void* DestroyRect2DHolder(global::boost.av* self, uint flags)
	{
		// The same release-then-optional-free steps as the other Destroy...Holder methods, with
		// bit 0 of flags selecting the free of the 8-byte holder.
		if (*(int*)((nint)self + 4) != 0)
		{
			ReleaseCountBlock((uint)*(int*)((nint)self + 4));
		}
		if ((flags & 1) != 0)
		{
			@delete((void*)self, 8u);
		}
		return self;
	}

	/// <summary>
	/// Zeroes both fields, giving an empty holder that the release paths skip.
	/// </summary>
	internal static unsafe global::boost.av* InitRect2DHolder(global::boost.av* self)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		return self;
	}

	internal static unsafe void SwapRect2DHolders(global::boost.av* self, global::boost.av* other)
	{
		// Exchanges both fields of two holders, so ownership moves without any count changing.
		global::NestProfessor.Rect2D* _Ptr = *(global::NestProfessor.Rect2D**)self;
		*(global::NestProfessor.Rect2D**)self = *(global::NestProfessor.Rect2D**)other;
		*(global::NestProfessor.Rect2D**)other = _Ptr;
		global::boost.detail.sp_counted_base* _Uses = *(global::boost.detail.sp_counted_base**)((nint)other + 4);
		*(global::boost.detail.sp_counted_base**)((nint)other + 4) = *(global::boost.detail.sp_counted_base**)((nint)self + 4);
		*(global::boost.detail.sp_counted_base**)((nint)self + 4) = _Uses;
	}

	internal static unsafe void SwapRect2DPointers(global::NestProfessor.Rect2D** _Left, global::NestProfessor.Rect2D** _Right)
	{
		// Swaps the raw pointers only.
		global::NestProfessor.Rect2D* _Tmp = *_Left;
		*_Left = *_Right;
		*_Right = _Tmp;
	}

	internal static unsafe global::NestProfessor.Rect2D** MoveRect2DPointer(global::NestProfessor.Rect2D** _Arg)
	{
		// Returns the argument unchanged.
		return _Arg;
	}

	internal static unsafe void* DestroyRectMatHolder(global::boost.ph* self, uint flags)
	{
		// Releases the count block if one is set, then frees the 8-byte holder when bit 0 of flags
		// is set.
		if (*(int*)((nint)self + 4) != 0)
		{
			ReleaseCountBlock((uint)*(int*)((nint)self + 4));
		}
		if ((flags & 1) != 0)
		{
			@delete((void*)self, 8u);
		}
		return self;
	}

	internal static unsafe global::NestProfessor.RectMat* GetRectMat(global::boost.ph* self)
	{
		// Returns the stored object pointer, or null for an empty holder.
		return *(global::NestProfessor.RectMat**)self;
	}

	internal static unsafe void SwapRectMatHolders(global::boost.ph* self, global::boost.ph* other)
	{
		// Swaps the object pointers and the count-block pointers. No count changes.
		global::NestProfessor.RectMat* _Ptr = *(global::NestProfessor.RectMat**)self;
		*(global::NestProfessor.RectMat**)self = *(global::NestProfessor.RectMat**)other;
		*(global::NestProfessor.RectMat**)other = _Ptr;
		global::boost.detail.sp_counted_base* _Uses = *(global::boost.detail.sp_counted_base**)((nint)other + 4);
		*(global::boost.detail.sp_counted_base**)((nint)other + 4) = *(global::boost.detail.sp_counted_base**)((nint)self + 4);
		*(global::boost.detail.sp_counted_base**)((nint)self + 4) = _Uses;
	}

	internal static unsafe void SwapRectMatPointers(global::NestProfessor.RectMat** _Left, global::NestProfessor.RectMat** _Right)
	{
		// Swaps the raw pointers only.
		global::NestProfessor.RectMat* _Tmp = *_Left;
		*_Left = *_Right;
		*_Right = _Tmp;
	}

	internal static unsafe global::NestProfessor.RectMat** MoveRectMatPointer(global::NestProfessor.RectMat** _Arg)
	{
		// Returns the argument unchanged.
		return _Arg;
	}

	internal static unsafe global::boost.detail.sp_any_pointer* ConstructAnyPointer(global::boost.detail.sp_any_pointer* self, global::boost.ph* pointer)
	{
		// Stores nothing and only returns self.
		return self;
	}

	internal static unsafe global::boost.detail.sp_any_pointer* ConstructAnyPointer(global::boost.detail.sp_any_pointer* self, global::NestProfessor.RectMat* pointer)
	{
		return self;
	}

	internal static unsafe void* GetRectMatUntypedDeleter(global::boost.detail.abl* self)
	{
		// Returns null, so no deleter is reported.
		return null;
	}

	internal static unsafe void* GetRectMatDeleter(global::boost.detail.abl* self, global::type_info* typeInfo)
	{
		// Returns null for any requested type.
		return null;
	}

	internal static unsafe void* GetRectMatLocalDeleter(global::boost.detail.abl* self, global::type_info* typeInfo)
	{
		return null;
	}

	internal static unsafe void DisposeRectMat(global::boost.detail.abl* self)
	{
		// The managed pointer at offset 12 of the count block goes to DeleteRectMat.
		DeleteRectMat((global::NestProfessor.RectMat*)*(int*)((nint)self + 12));
	}

	internal static unsafe void* DestroyReturnInfoHolder(global::boost.rl* self, uint flags)
	{
		// Releases the count block, then frees the holder itself only when bit 0 of flags is set.
		if (*(int*)((nint)self + 4) != 0)
		{
			ReleaseCountBlock((uint)*(int*)((nint)self + 4));
		}
		if ((flags & 1) != 0)
		{
			@delete((void*)self, 8u);
		}
		return self;
	}

	internal static unsafe void ReleaseReturnInfoHolder(global::boost.rl* self)
	{
		// Releases only the count block and keeps the holder's memory. This suits holders that sit
		// inside another object or on the stack.
		if (*(int*)((nint)self + 4) != 0)
		{
			ReleaseCountBlock((uint)*(int*)((nint)self + 4));
		}
	}

	internal static unsafe global::NestProfessor.ReturnInfo* GetReturnInfo(global::boost.rl* self)
	{
		// Returns the stored object pointer, or null for an empty holder.
		return *(global::NestProfessor.ReturnInfo**)self;
	}

	/// <summary>
	/// Zeroes both fields so the holder counts as empty.
	/// </summary>
	internal static unsafe global::boost.rl* InitReturnInfoHolder(global::boost.rl* self)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		return self;
	}

	internal static unsafe void SwapReturnInfoHolders(global::boost.rl* self, global::boost.rl* other)
	{
		// Exchanges both fields of two holders. No count changes.
		global::NestProfessor.ReturnInfo* _Ptr = *(global::NestProfessor.ReturnInfo**)self;
		*(global::NestProfessor.ReturnInfo**)self = *(global::NestProfessor.ReturnInfo**)other;
		*(global::NestProfessor.ReturnInfo**)other = _Ptr;
		global::boost.detail.sp_counted_base* _Uses = *(global::boost.detail.sp_counted_base**)((nint)other + 4);
		*(global::boost.detail.sp_counted_base**)((nint)other + 4) = *(global::boost.detail.sp_counted_base**)((nint)self + 4);
		*(global::boost.detail.sp_counted_base**)((nint)self + 4) = _Uses;
	}

	internal static unsafe void SwapReturnInfoPointers(global::NestProfessor.ReturnInfo** _Left, global::NestProfessor.ReturnInfo** _Right)
	{
		// Swaps the raw pointers only.
		global::NestProfessor.ReturnInfo* _Tmp = *_Left;
		*_Left = *_Right;
		*_Right = _Tmp;
	}

	internal static unsafe global::NestProfessor.ReturnInfo** MoveReturnInfoPointer(global::NestProfessor.ReturnInfo** _Arg)
	{
		// Returns the argument unchanged.
		return _Arg;
	}

	internal static unsafe global::boost.detail.sp_any_pointer* ConstructAnyPointer(global::boost.detail.sp_any_pointer* self, global::boost.rl* pointer)
	{
		// Stores nothing and only returns self.
		return self;
	}

	internal static unsafe global::boost.detail.sp_any_pointer* ConstructAnyPointer(global::boost.detail.sp_any_pointer* self, global::NestProfessor.ReturnInfo* pointer)
	{
		return self;
	}

	internal static unsafe void* GetReturnInfoUntypedDeleter(global::boost.detail.abt* self)
	{
		// Returns null, so no deleter is reported.
		return null;
	}

	internal static unsafe void* GetReturnInfoDeleter(global::boost.detail.abt* self, global::type_info* typeInfo)
	{
		// Returns null for any requested type.
		return null;
	}

	internal static unsafe void* GetReturnInfoLocalDeleter(global::boost.detail.abt* self, global::type_info* typeInfo)
	{
		return null;
	}

	internal static unsafe void DisposeReturnInfo(global::boost.detail.abt* self)
	{
		// The managed pointer at offset 12 of the count block goes to DeleteReturnInfo.
		DeleteReturnInfo((global::NestProfessor.ReturnInfo*)*(int*)((nint)self + 12));
	}

	internal static unsafe void DeleteReturnInfo(global::NestProfessor.ReturnInfo* x)
	{
		// Null is allowed and does nothing. Otherwise the object is destructed, then its 28 bytes
		// are freed.
		if (x != null)
		{
			DestructReturnInfo(x);
			@delete((void*)x, 28u);
		}
	}

	internal static unsafe void* DestroyReturnInfo(global::NestProfessor.ReturnInfo* self, uint flags)
	{
		// Destructs the object, then frees its 28 bytes only when bit 0 of flags is set. The
		// returned self must not be used after a free.
		DestructReturnInfo(self);
		if ((flags & 1) != 0)
		{
			@delete((void*)self, 28u);
		}
		return self;
	}

	internal static unsafe void* DestroyReturnInfo_of_BuildRemnantMatHolder(global::boost.qy* self, uint flags)
	{
		// Releases the count block if set. Bit 0 of flags then selects freeing the 8-byte holder.
		if (*(int*)((nint)self + 4) != 0)
		{
			ReleaseCountBlock((uint)*(int*)((nint)self + 4));
		}
		if ((flags & 1) != 0)
		{
			@delete((void*)self, 8u);
		}
		return self;
	}

	internal static unsafe global::NestProfessor.ReturnInfo_of_BuildRemnantMat* GetReturnInfo_of_BuildRemnantMat(global::boost.qy* self)
	{
		// Returns the stored object pointer, or null for an empty holder.
		return *(global::NestProfessor.ReturnInfo_of_BuildRemnantMat**)self;
	}

	/// <summary>
	/// Zeroes both fields so release paths skip this holder.
	/// </summary>
	internal static unsafe global::boost.qy* InitReturnInfo_of_BuildRemnantMatHolder(global::boost.qy* self)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		return self;
	}

	internal static unsafe void SwapReturnInfo_of_BuildRemnantMatHolders(global::boost.qy* self, global::boost.qy* other)
	{
		// Swaps both fields between the holders, keeping each object paired with its count block.
		global::NestProfessor.ReturnInfo_of_BuildRemnantMat* _Ptr = *(global::NestProfessor.ReturnInfo_of_BuildRemnantMat**)self;
		*(global::NestProfessor.ReturnInfo_of_BuildRemnantMat**)self = *(global::NestProfessor.ReturnInfo_of_BuildRemnantMat**)other;
		*(global::NestProfessor.ReturnInfo_of_BuildRemnantMat**)other = _Ptr;
		global::boost.detail.sp_counted_base* _Uses = *(global::boost.detail.sp_counted_base**)((nint)other + 4);
		*(global::boost.detail.sp_counted_base**)((nint)other + 4) = *(global::boost.detail.sp_counted_base**)((nint)self + 4);
		*(global::boost.detail.sp_counted_base**)((nint)self + 4) = _Uses;
	}

	internal static unsafe void SwapReturnInfo_of_BuildRemnantMatPointers(global::NestProfessor.ReturnInfo_of_BuildRemnantMat** _Left, global::NestProfessor.ReturnInfo_of_BuildRemnantMat** _Right)
	{
		// Swaps the raw pointers only.
		global::NestProfessor.ReturnInfo_of_BuildRemnantMat* _Tmp = *_Left;
		*_Left = *_Right;
		*_Right = _Tmp;
	}

	internal static unsafe global::NestProfessor.ReturnInfo_of_BuildRemnantMat** MoveReturnInfo_of_BuildRemnantMatPointer(global::NestProfessor.ReturnInfo_of_BuildRemnantMat** _Arg)
	{
		// Returns the argument unchanged.
		return _Arg;
	}

	internal static unsafe global::boost.detail.sp_any_pointer* ConstructAnyPointer(global::boost.detail.sp_any_pointer* self, global::boost.qy* pointer)
	{
		// Stores nothing and only returns self.
		return self;
	}

	internal static unsafe global::boost.detail.sp_any_pointer* ConstructAnyPointer(global::boost.detail.sp_any_pointer* self, global::NestProfessor.ReturnInfo_of_BuildRemnantMat* pointer)
	{
		return self;
	}

	internal static unsafe void* GetReturnInfo_of_BuildRemnantMatUntypedDeleter(global::boost.detail.acb* self)
	{
		// Returns null, so no deleter is reported.
		return null;
	}

	internal static unsafe void* GetReturnInfo_of_BuildRemnantMatDeleter(global::boost.detail.acb* self, global::type_info* typeInfo)
	{
		// Returns null for any requested type.
		return null;
	}

	internal static unsafe void* GetReturnInfo_of_BuildRemnantMatLocalDeleter(global::boost.detail.acb* self, global::type_info* typeInfo)
	{
		return null;
	}

	internal static unsafe void DisposeReturnInfo_of_BuildRemnantMat(global::boost.detail.acb* self)
	{
		// The managed pointer at offset 12 of the count block goes to
		// DeleteReturnInfo_of_BuildRemnantMat.
		DeleteReturnInfo_of_BuildRemnantMat((global::NestProfessor.ReturnInfo_of_BuildRemnantMat*)*(int*)((nint)self + 12));
	}

	internal static unsafe void DeleteReturnInfo_of_BuildRemnantMat(global::NestProfessor.ReturnInfo_of_BuildRemnantMat* x)
	{
		// Null does nothing. Otherwise the object is destructed, then its 36 bytes are freed, in
		// that order.
		if (x != null)
		{
			DestructReturnInfo_of_BuildRemnantMat(x);
			@delete((void*)x, 36u);
		}
	}

	internal static unsafe void* DestroyReturnInfo_of_BuildRemnantMat(global::NestProfessor.ReturnInfo_of_BuildRemnantMat* self, uint flags)
	{
		// Destructs the object, then frees its 36 bytes when bit 0 of flags is set.
		DestructReturnInfo_of_BuildRemnantMat(self);
		if ((flags & 1) != 0)
		{
			@delete((void*)self, 36u);
		}
		return self;
	}

	internal static unsafe void* DestroyReturnInfo_of_CheckClosedBoundaryHolder(global::boost.rb* self, uint flags)
	{
		// Releases the count block if set, then frees the 8-byte holder when bit 0 of flags is
		// set.
		if (*(int*)((nint)self + 4) != 0)
		{
			ReleaseCountBlock((uint)*(int*)((nint)self + 4));
		}
		if ((flags & 1) != 0)
		{
			@delete((void*)self, 8u);
		}
		return self;
	}

	internal static unsafe global::NestProfessor.ReturnInfo_of_CheckClosedBoundary* GetReturnInfo_of_CheckClosedBoundary(global::boost.rb* self)
	{
		// Returns the stored object pointer, or null for an empty holder.
		return *(global::NestProfessor.ReturnInfo_of_CheckClosedBoundary**)self;
	}

	/// <summary>
	/// Zeroes both fields so the holder counts as empty.
	/// </summary>
	internal static unsafe global::boost.rb* InitReturnInfo_of_CheckClosedBoundaryHolder(global::boost.rb* self)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		return self;
	}

	internal static unsafe void SwapReturnInfo_of_CheckClosedBoundaryHolders(global::boost.rb* self, global::boost.rb* other)
	{
		// Exchanges both fields of two holders. No count changes.
		global::NestProfessor.ReturnInfo_of_CheckClosedBoundary* _Ptr = *(global::NestProfessor.ReturnInfo_of_CheckClosedBoundary**)self;
		*(global::NestProfessor.ReturnInfo_of_CheckClosedBoundary**)self = *(global::NestProfessor.ReturnInfo_of_CheckClosedBoundary**)other;
		*(global::NestProfessor.ReturnInfo_of_CheckClosedBoundary**)other = _Ptr;
		global::boost.detail.sp_counted_base* _Uses = *(global::boost.detail.sp_counted_base**)((nint)other + 4);
		*(global::boost.detail.sp_counted_base**)((nint)other + 4) = *(global::boost.detail.sp_counted_base**)((nint)self + 4);
		*(global::boost.detail.sp_counted_base**)((nint)self + 4) = _Uses;
	}

	internal static unsafe void SwapReturnInfo_of_CheckClosedBoundaryPointers(global::NestProfessor.ReturnInfo_of_CheckClosedBoundary** _Left, global::NestProfessor.ReturnInfo_of_CheckClosedBoundary** _Right)
	{
		// Swaps the raw pointers only.
		global::NestProfessor.ReturnInfo_of_CheckClosedBoundary* _Tmp = *_Left;
		*_Left = *_Right;
		*_Right = _Tmp;
	}

	internal static unsafe global::NestProfessor.ReturnInfo_of_CheckClosedBoundary** MoveReturnInfo_of_CheckClosedBoundaryPointer(global::NestProfessor.ReturnInfo_of_CheckClosedBoundary** _Arg)
	{
		// Returns the argument unchanged.
		return _Arg;
	}

	internal static unsafe global::boost.detail.sp_any_pointer* ConstructAnyPointer(global::boost.detail.sp_any_pointer* self, global::boost.rb* pointer)
	{
		// Stores nothing and only returns self.
		return self;
	}

	internal static unsafe global::boost.detail.sp_any_pointer* ConstructAnyPointer(global::boost.detail.sp_any_pointer* self, global::NestProfessor.ReturnInfo_of_CheckClosedBoundary* pointer)
	{
		return self;
	}

	internal static unsafe void* GetReturnInfo_of_CheckClosedBoundaryUntypedDeleter(global::boost.detail.ack* self)
	{
		// Returns null, so no deleter is reported.
		return null;
	}

	internal static unsafe void* GetReturnInfo_of_CheckClosedBoundaryDeleter(global::boost.detail.ack* self, global::type_info* typeInfo)
	{
		// Returns null for any requested type.
		return null;
	}

	internal static unsafe void* GetReturnInfo_of_CheckClosedBoundaryLocalDeleter(global::boost.detail.ack* self, global::type_info* typeInfo)
	{
		return null;
	}

	internal static unsafe void DisposeReturnInfo_of_CheckClosedBoundary(global::boost.detail.ack* self)
	{
		// The managed pointer at offset 12 of the count block goes to
		// DeleteReturnInfo_of_CheckClosedBoundary.
		DeleteReturnInfo_of_CheckClosedBoundary((global::NestProfessor.ReturnInfo_of_CheckClosedBoundary*)*(int*)((nint)self + 12));
	}

	internal static unsafe void DeleteReturnInfo_of_CheckClosedBoundary(global::NestProfessor.ReturnInfo_of_CheckClosedBoundary* x)
	{
		// Null does nothing. Otherwise the object is destructed, then its 20 bytes are freed.
		if (x != null)
		{
			DestructReturnInfo_of_CheckClosedBoundary(x);
			@delete((void*)x, 20u);
		}
	}

	internal static unsafe void* DestroyReturnInfo_of_CheckClosedBoundary(global::NestProfessor.ReturnInfo_of_CheckClosedBoundary* self, uint flags)
	{
		// Destructs the object, then frees its 20 bytes when bit 0 of flags is set.
		DestructReturnInfo_of_CheckClosedBoundary(self);
		if ((flags & 1) != 0)
		{
			@delete((void*)self, 20u);
		}
		return self;
	}

	internal static unsafe void* DestroySheetHolder(global::boost.qq* self, uint flags)
	{
		// Releases the count block if set, then frees the 8-byte holder when bit 0 of flags is
		// set.
		if (*(int*)((nint)self + 4) != 0)
		{
			ReleaseCountBlock((uint)*(int*)((nint)self + 4));
		}
		if ((flags & 1) != 0)
		{
			@delete((void*)self, 8u);
		}
		return self;
	}

	internal static unsafe global::NestProfessor.Sheet* GetSheet(global::boost.qq* self)
	{
		// Returns the stored object pointer, or null for an empty holder.
		return *(global::NestProfessor.Sheet**)self;
	}

	/// <summary>
	/// Zeroes both fields so the holder counts as empty.
	/// </summary>
	internal static unsafe global::boost.qq* InitSheetHolder(global::boost.qq* self)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		return self;
	}

	internal static unsafe void SwapSheetHolders(global::boost.qq* self, global::boost.qq* other)
	{
		// Exchanges both fields of two holders. No count changes.
		global::NestProfessor.Sheet* _Ptr = *(global::NestProfessor.Sheet**)self;
		*(global::NestProfessor.Sheet**)self = *(global::NestProfessor.Sheet**)other;
		*(global::NestProfessor.Sheet**)other = _Ptr;
		global::boost.detail.sp_counted_base* _Uses = *(global::boost.detail.sp_counted_base**)((nint)other + 4);
		*(global::boost.detail.sp_counted_base**)((nint)other + 4) = *(global::boost.detail.sp_counted_base**)((nint)self + 4);
		*(global::boost.detail.sp_counted_base**)((nint)self + 4) = _Uses;
	}

	internal static unsafe void SwapSheetPointers(global::NestProfessor.Sheet** _Left, global::NestProfessor.Sheet** _Right)
	{
		// Swaps the raw pointers only.
		global::NestProfessor.Sheet* _Tmp = *_Left;
		*_Left = *_Right;
		*_Right = _Tmp;
	}

	internal static unsafe global::NestProfessor.Sheet** MoveSheetPointer(global::NestProfessor.Sheet** _Arg)
	{
		// Returns the argument unchanged.
		return _Arg;
	}

	internal static unsafe global::boost.detail.sp_any_pointer* ConstructAnyPointer(global::boost.detail.sp_any_pointer* self, global::boost.qq* pointer)
	{
		// Stores nothing and only returns self.
		return self;
	}

	internal static unsafe global::boost.detail.sp_any_pointer* ConstructAnyPointer(global::boost.detail.sp_any_pointer* self, global::NestProfessor.Sheet* pointer)
	{
		return self;
	}

	internal static unsafe void* GetSheetUntypedDeleter(global::boost.detail.act* self)
	{
		// Returns null, so no deleter is reported.
		return null;
	}

	internal static unsafe void* GetSheetDeleter(global::boost.detail.act* self, global::type_info* typeInfo)
	{
		// Returns null for any requested type.
		return null;
	}

	internal static unsafe void* GetSheetLocalDeleter(global::boost.detail.act* self, global::type_info* typeInfo)
	{
		return null;
	}

	internal static unsafe void* DestroySheetListHolder(global::boost.qr* self, uint flags)
	{
		// Releases the count block if set, then frees the 8-byte holder when bit 0 of flags is
		// set.
		if (*(int*)((nint)self + 4) != 0)
		{
			ReleaseCountBlock((uint)*(int*)((nint)self + 4));
		}
		if ((flags & 1) != 0)
		{
			@delete((void*)self, 8u);
		}
		return self;
	}

	internal static unsafe global::NestProfessor.SheetList* GetSheetList(global::boost.qr* self)
	{
		// Returns the stored object pointer, or null for an empty holder.
		return *(global::NestProfessor.SheetList**)self;
	}

	/// <summary>
	/// Zeroes both fields so the holder counts as empty.
	/// </summary>
	internal static unsafe global::boost.qr* InitSheetListHolder(global::boost.qr* self)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		return self;
	}

	internal static unsafe void SwapSheetListHolders(global::boost.qr* self, global::boost.qr* other)
	{
		// Exchanges both fields of two holders. No count changes.
		global::NestProfessor.SheetList* _Ptr = *(global::NestProfessor.SheetList**)self;
		*(global::NestProfessor.SheetList**)self = *(global::NestProfessor.SheetList**)other;
		*(global::NestProfessor.SheetList**)other = _Ptr;
		global::boost.detail.sp_counted_base* _Uses = *(global::boost.detail.sp_counted_base**)((nint)other + 4);
		*(global::boost.detail.sp_counted_base**)((nint)other + 4) = *(global::boost.detail.sp_counted_base**)((nint)self + 4);
		*(global::boost.detail.sp_counted_base**)((nint)self + 4) = _Uses;
	}

	internal static unsafe void SwapSheetListPointers(global::NestProfessor.SheetList** _Left, global::NestProfessor.SheetList** _Right)
	{
		// Swaps the raw pointers only.
		global::NestProfessor.SheetList* _Tmp = *_Left;
		*_Left = *_Right;
		*_Right = _Tmp;
	}

	internal static unsafe global::NestProfessor.SheetList** MoveSheetListPointer(global::NestProfessor.SheetList** _Arg)
	{
		// Returns the argument unchanged.
		return _Arg;
	}

	internal static unsafe global::boost.detail.sp_any_pointer* ConstructAnyPointer(global::boost.detail.sp_any_pointer* self, global::boost.qr* pointer)
	{
		// Stores nothing and only returns self.
		return self;
	}

	internal static unsafe global::boost.detail.sp_any_pointer* ConstructAnyPointer(global::boost.detail.sp_any_pointer* self, global::NestProfessor.SheetList* pointer)
	{
		return self;
	}

	internal static unsafe void* GetSheetListUntypedDeleter(global::boost.detail.adh* self)
	{
		// Returns null, so no deleter is reported.
		return null;
	}

	internal static unsafe void* GetSheetListDeleter(global::boost.detail.adh* self, global::type_info* typeInfo)
	{
		// Returns null for any requested type.
		return null;
	}

	internal static unsafe void* GetSheetListLocalDeleter(global::boost.detail.adh* self, global::type_info* typeInfo)
	{
		return null;
	}

	internal static unsafe void DisposeSheetList(global::boost.detail.adh* self)
	{
		// The managed pointer at offset 12 of the count block goes to DeleteSheetList.
		DeleteSheetList((global::NestProfessor.SheetList*)*(int*)((nint)self + 12));
	}

	internal static unsafe void DeleteSheetList(global::NestProfessor.SheetList* x)
	{
		// Null does nothing. Otherwise the object is destructed, then its 12 bytes are freed.
		if (x != null)
		{
			DestructSheetList(x);
			@delete((void*)x, 12u);
		}
	}

	internal static unsafe void* DestroySheetList(global::NestProfessor.SheetList* self, uint flags)
	{
		// Destructs the object, then frees its 12 bytes only when bit 0 of flags is set.
		DestructSheetList(self);
		if ((flags & 1) != 0)
		{
			@delete((void*)self, 12u);
		}
		return self;
	}

	internal static global::System.Double NormalizeAngle(global::System.Double dAngle)
	{
		global::System.Double _Ret;
		// Turns the angle into a fraction of a full turn, shifted by half a turn, so the
		// fractional part below maps onto the range from -π up to π.
		global::System.Double _Dbl = dAngle / global::System.Math.PI * 0.5 + 0.5;
		// Keeps only the fractional part and scales it back to radians. For 3π/2: the shifted
		// fraction is 1.25, its fractional part is 0.25, and 0.25·2π−π gives −π/2.
		_Ret = (_Dbl - global::System.Math.Floor(_Dbl)) * 2 * global::System.Math.PI - global::System.Math.PI;
		// The mapping can land exactly on −π, for example with an input of π, which gives 1.0 and
		// fraction 0. Results within 1e-9 of −π are reported as π, so the range is (−π, π].
		if (global::System.Math.Abs(_Ret + global::System.Math.PI) < 1e-009)
		{
			return global::System.Math.PI;
		}
		return _Ret;
	}

	internal static global::System.Boolean IsEqual(global::System.Double d1, global::System.Double d2, global::System.Double dTol)
	{
		// The comparison is strict: a difference exactly equal to dTol counts as unequal.
		// IsEqual(1.0, 1.05, 0.1) is true.
		return global::System.Math.Abs(d1 - d2) < dTol ? true : false;
	}

	internal static unsafe global::NestProfessor.Vector2D* ConstructVector2D(global::NestProfessor.Vector2D* self, global::System.Double dPtX, global::System.Double dPtY)
	{
		// Builds the vector through the DoublePair constructor. This relies on the x component at
		// offset 0 and y at offset 8, which the other vector methods read directly.
		ConstructDoublePair((global::NestProfessor.DoublePair*)self, dPtX, dPtY);
		return self;
	}

	/// <summary>
	/// Scales both components in place. s = 0 gives the zero vector, and a negative s reverses the
	/// direction.
	/// </summary>
	internal static unsafe void Vector2DMultiplicationAssignment(global::NestProfessor.Vector2D* self, global::System.Double s)
	{
		*(double*)self = *(double*)self * s;
		*(double*)((nint)self + 8) = *(double*)((nint)self + 8) * s;
	}

	/// <summary>
	/// The vector runs from the start point to the end point: (1,2) to (4,6) gives (3,4).
	/// </summary>
	internal static unsafe void Vector2DSetVector(global::NestProfessor.Vector2D* self, global::System.Double dStartPtX, global::System.Double dStartPtY, global::System.Double dEndPtX, global::System.Double dEndPtY)
	{
		*(double*)self = dEndPtX - dStartPtX;
		*(double*)((nint)self + 8) = dEndPtY - dStartPtY;
	}

	internal static unsafe global::System.Boolean Vector2DIsPerpendicular(global::NestProfessor.Vector2D* self, global::NestProfessor.Vector2D* vect, global::System.Double dTol)
	{
		// Uses the dot product against an absolute tolerance, not one scaled by length. (1,0) and
		// (0,1) give 0, which passes for any positive dTol, while long vectors need a larger dTol
		// for the same angle.
		return global::System.Math.Abs(DoublePairGetX((global::NestProfessor.DoublePair*)vect) * *(double*)self + DoublePairGetY((global::NestProfessor.DoublePair*)vect) * *(double*)((nint)self + 8) - 0) < dTol ? true : false;
	}

	internal static unsafe global::System.Boolean Vector2DIsParallel(global::NestProfessor.Vector2D* self, global::NestProfessor.Vector2D* vect, global::System.Double dTol)
	{
		// Uses the 2D cross product, self.x·vect.y − self.y·vect.x, against an absolute tolerance.
		// Vectors pointing the same way and opposite ways both pass, as do zero vectors.
		return global::System.Math.Abs(DoublePairGetY((global::NestProfessor.DoublePair*)vect) * *(double*)self - DoublePairGetX((global::NestProfessor.DoublePair*)vect) * *(double*)((nint)self + 8) - 0) < dTol ? true : false;
	}

	internal static unsafe global::System.Double Vector2DAngleTo(global::NestProfessor.Vector2D* self, global::NestProfessor.Vector2D* vect)
	{
		// Subtracts the direction angles of the two vectors, each taken from Atan2 of y over x.
		// The difference can fall outside one turn, which NormalizeAngle folds back.
		global::System.Double _Dbl = global::System.Math.Atan2(*(double*)((nint)vect + 8), *(double*)vect) - global::System.Math.Atan2(*(double*)((nint)self + 8), *(double*)self);
		// The result is signed in (−π, π], counter-clockwise positive: from (1,0) to (0,1) gives
		// π/2, and from (0,1) to (1,0) gives −π/2.
		return NormalizeAngle(_Dbl);
	}

	internal static unsafe void Vector2DNormalize(global::NestProfessor.Vector2D* self)
	{
		// Local _x holds the second (y) component and _y the first (x) component. The length below
		// does not depend on that order.
		global::System.Double _x = *(double*)((nint)self + 8);
		global::System.Double _y = *(double*)self;
		// Euclidean length. For (3,4) this is 5, and the vector becomes (0.6,0.8). A zero vector
		// divides 0 by 0, so both components become NaN.
		global::System.Double _dist = global::System.Math.Sqrt(_y * _y + _x * _x);
		*(double*)self = _y / _dist;
		*(double*)((nint)self + 8) = _x / _dist;
	}

	internal static unsafe global::System.Double Vector2DDotProduct(global::NestProfessor.Vector2D* self, global::NestProfessor.Vector2D* vect)
	{
		// Sum of componentwise products: (1,2)·(3,4) = 3 + 8 = 11. It is zero for perpendicular
		// vectors, as used by Vector2DIsPerpendicular.
		return DoublePairGetX((global::NestProfessor.DoublePair*)vect) * *(double*)self + DoublePairGetY((global::NestProfessor.DoublePair*)vect) * *(double*)((nint)self + 8);
	}

	internal static unsafe global::System.Double Vector2DCrossProduct(global::NestProfessor.Vector2D* self, global::NestProfessor.Vector2D* vect)
	{
		// Signed area term self.x·vect.y − self.y·vect.x. (1,0)×(0,1) = 1 is positive when vect
		// lies counter-clockwise from self, and swapping the arguments flips the sign.
		return DoublePairGetY((global::NestProfessor.DoublePair*)vect) * *(double*)self - DoublePairGetX((global::NestProfessor.DoublePair*)vect) * *(double*)((nint)self + 8);
	}

	internal static unsafe void* DestroyVector2DHolder(global::boost.at* self, uint flags)
	{
		// Releases the count block if set, then frees the 8-byte holder when bit 0 of flags is
		// set. Self is returned either way.
		if (*(int*)((nint)self + 4) != 0)
		{
			ReleaseCountBlock((uint)*(int*)((nint)self + 4));
		}
		if ((flags & 1) != 0)
		{
			@delete((void*)self, 8u);
		}
		return self;
	}

	/// <summary>
	/// Zeroes the object pointer and the count pointer, giving an empty holder that release paths
	/// skip.
	/// </summary>
	internal static unsafe global::boost.at* InitVector2DHolder(global::boost.at* self)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		return self;
	}
}
