using System;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;

/// <summary>
/// allocmem's paragraphs: the checker's memory blocks, taken from the run unit with CBL_ALLOC_MEM
/// and counted in TotalAllocated. AllocateBlock, allocmems and mfchk_getkey return the block's
/// address (0 when no memory could be had); expandmem and the key entries take a pointer item
/// (the caller's 8-byte POINTER), freeblock the block itself. The local block holds the pointer
/// item of CBL_ALLOC_MEM at 0.
/// </summary>
public partial class allocmem
{
	// flags bit of CBL_ALLOC_MEM: the memory belongs to the calling thread
	private const uint ThreadMemory = 4u;

	// mfchk_checkmem: the bytes allocated and not yet freed.
	private bool _MF_PERFORM_111243_3(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		_MF_LCDATA._MF_RETTEMP = TotalAllocated;
		return true;
	}

	// mfchk_freekey: frees the block the key points to and clears the key.
	private bool _MF_PERFORM_111243_4(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		Reference key = new Reference(_MF_LCDATA.KeyBytes, _MF_LCDATA.KeyIndex, 8);
		Reference block = key.GetPointer(null);
		if (block.IsNull)
		{
			return true;
		}
		if (MemoryAPI.CBL_FREE_MEM(key) == 0)
		{
			TotalAllocated -= block.Length;
		}
		key.PutPointer(null, null);
		return true;
	}

	// mfchk_allockey: a block of RequestedSize whose address goes into the key; returns the
	// CBL_ALLOC_MEM status.
	private bool _MF_PERFORM_111243_7(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		Reference key = new Reference(_MF_LCDATA.KeyBytes, _MF_LCDATA.KeyIndex, 8);
		_MF_LCDATA._MF_RETTEMP = MemoryAPI.CBL_ALLOC_MEM(key, _MF_LCDATA.RequestedSize, 0u);
		if (_MF_LCDATA._MF_RETTEMP == 0L)
		{
			TotalAllocated += _MF_LCDATA.RequestedSize;
		}
		return true;
	}

	// mfchk_getkey: a new, empty key (a pointer item in memory of its own) for mfchk_allockey.
	private bool _MF_PERFORM_111243_8(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		_MF_LCDATA.RequestedSize = 8u;
		return _MF_PERFORM_111243_15(ref _MF_LCDATA);
	}

	// freeblock: the block goes back to the run unit.
	private bool _MF_PERFORM_111243_10(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		if (_MF_LCDATA.SourceBytes == null)
		{
			return true;
		}
		long address = Reference.GetPointer64(_MF_LCDATA.SourceBytes, _MF_LCDATA.SourceIndex, 0, this);
		if (MemoryAPI.CBL_FREE_MEM(new IntPtr(address)) == 0)
		{
			TotalAllocated -= _MF_LCDATA.SourceBytes.Length - _MF_LCDATA.SourceIndex;
		}
		return true;
	}

	// expandmem: a block of NewSize takes the place of the one the pointer item points to; what
	// the old block held is copied (as far as it fits) and the old block is freed. When no memory
	// can be had the old block stays.
	private bool _MF_PERFORM_111243_11(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		Reference item = new Reference(_MF_LCDATA.SourceBytes, _MF_LCDATA.SourceIndex, 8);
		Reference old = item.GetPointer(null);
		Reference ptr = new Reference(_MF_LCDATA._MF_LCBLOCK, 0, 8);
		if (MemoryAPI.CBL_ALLOC_MEM(ptr, _MF_LCDATA.NewSize, 0u) != 0)
		{
			return true;
		}
		TotalAllocated += _MF_LCDATA.NewSize;
		Reference grown = ptr.GetPointer(null);
		if (!old.IsNull)
		{
			Buffer.BlockCopy(old.Bytes, old.Index, grown.Bytes, grown.Index, Math.Min(old.Length, (int)_MF_LCDATA.NewSize));
			if (MemoryAPI.CBL_FREE_MEM(item) == 0)
			{
				TotalAllocated -= old.Length;
			}
		}
		item.PutPointer(grown, null);
		return true;
	}

	// allocmems: a block of RequestedSize owned by the calling thread; returns its address.
	private bool _MF_PERFORM_111243_14(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		Reference ptr = new Reference(_MF_LCDATA._MF_LCBLOCK, 0, 8);
		if (MemoryAPI.CBL_ALLOC_MEM(ptr, _MF_LCDATA.RequestedSize, ThreadMemory) == 0)
		{
			TotalAllocated += _MF_LCDATA.RequestedSize;
			_MF_LCDATA._MF_RETTEMP = ptr.GetPointerValue(null).ToInt64();
		}
		return true;
	}

	// AllocateBlock: a block of RequestedSize owned by the run unit; returns its address.
	private bool _MF_PERFORM_111243_15(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		Reference ptr = new Reference(_MF_LCDATA._MF_LCBLOCK, 0, 8);
		if (MemoryAPI.CBL_ALLOC_MEM(ptr, _MF_LCDATA.RequestedSize, 0u) == 0)
		{
			TotalAllocated += _MF_LCDATA.RequestedSize;
			_MF_LCDATA._MF_RETTEMP = ptr.GetPointerValue(null).ToInt64();
		}
		return true;
	}
}
