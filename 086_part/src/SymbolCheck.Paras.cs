using System;
using QuabeVex.COBOL.Program;

/// <summary>
/// SymbolCheck's paragraphs: the checker's symbol table. NewSymbol makes a table and returns the
/// address of its header; every other entry takes that header (symptr, sisym, ...). The header
/// and its two blocks come from allocmem; numbers are big-endian (COMP-X).
/// Header: 0 pointer to the dictionary, 8 pointer to the index table (the hash buckets, 4 bytes
///   each: the offset of the chain's newest entry), 16 dictionary end (next free offset),
///   20 program, 24 program end, 28-35 class range, 36 external flag, 37 dictionary version,
///   38 context line, 42 dictionary context, 46 its line, 50 explicit context, 54-69 local block
///   (start, count, end, xcc), 70 current entry (the last one found, read or added).
/// Dictionary entry at its offset (offset 0 is no entry): 0 next in chain, 4 hash, 6 flags
///   (1 removed, 2 external, 4 local, 8 referenced), 7 name length, 8 program, 12 line, then the
///   17-byte symbol record the caller reads and writes: 16 type, 17 value, 21 ext, 25 group (the
///   entry this one belongs to, for qualification), 29 descriptor; the name from 33.
/// Names are found without regard to case, and '-' and '_' count as the same (mfchk_underscore
/// turns a COBOL name into a C one in place); lookupraw compares the bytes as they stand.
/// Lengths and offsets the caller passes by reference are 4-byte COMP-X, hashes 2 bytes.
/// Working storage keeps a copy of the last symbol found (0 entry, 4 hash, 6 record, 23 name
/// length, 24 name), which mfchk_symold hands back.
/// </summary>
public partial class SymbolCheck
{
	private const int HeaderSize = 80, InitialDictSize = 4096, IndexBuckets = 1021;
	private const int EntryRecord = 16, EntryGroup = 25, EntryDsc = 29, EntryName = 33, RecordSize = 17, FixedSize = 13;
	private const byte Removed = 1, External = 2, Local = 4, Referenced = 8;

	private static uint _MF_LOAD(byte[] b, int o, int n)
	{
		uint v = 0u;
		for (int i = 0; i < n; i++)
		{
			v = (v << 8) | b[o + i];
		}
		return v;
	}

	private static void _MF_STORE(byte[] b, int o, int n, uint v)
	{
		for (int i = n - 1; i >= 0; i--)
		{
			b[o + i] = (byte)v;
			v >>= 8;
		}
	}

	private static byte _MF_FOLD(byte c)
	{
		if (c >= (byte)'a' && c <= (byte)'z')
		{
			return (byte)(c - 32);
		}
		return c == (byte)'_' ? (byte)'-' : c;
	}

	// The hash of a name: i*11 + byte over the folded bytes, as the literal pool hashes.
	private static ushort _MF_HASH(byte[] b, int o, uint length)
	{
		uint hash = 0u;
		for (int i = 0; i < length; i++)
		{
			hash = hash * 11u + _MF_FOLD(b[o + i]);
		}
		return (ushort)hash;
	}

	private allocmem _MF_ALLOCMEM()
	{
		if (_MF_CIPTR_1 == null)
		{
			_MF_CIPTR_1 = Control.Load(typeof(allocmem).TypeHandle, this);
		}
		return (allocmem)_MF_CIPTR_1;
	}

	private static uint _MF_HGET(ref _MF_LCTYPE_1 _MF_LCDATA, int offset)
	{
		return _MF_LOAD(_MF_LCDATA.RefBytes, _MF_LCDATA.RefIndex + offset, 4);
	}

	private static void _MF_HSET(ref _MF_LCTYPE_1 _MF_LCDATA, int offset, uint value)
	{
		_MF_STORE(_MF_LCDATA.RefBytes, _MF_LCDATA.RefIndex + offset, 4, value);
	}

	// The block a pointer in the header points to (0 the dictionary, 8 the index table).
	private static Reference _MF_BLOCK(ref _MF_LCTYPE_1 _MF_LCDATA, int offset)
	{
		return new Reference(_MF_LCDATA.RefBytes, _MF_LCDATA.RefIndex, HeaderSize).GetPointer(offset, null);
	}

	private static uint _MF_BUCKET(Reference index, ushort hash)
	{
		return (uint)(index.Index + (hash % (index.Length / 4)) * 4);
	}

	// An entry offset that stands in the dictionary's used part.
	private static bool _MF_ISENTRY(ref _MF_LCTYPE_1 _MF_LCDATA, uint entry)
	{
		return entry >= 4u && entry < _MF_HGET(ref _MF_LCDATA, 16);
	}

	private static bool _MF_SAMENAME(Reference dict, uint entry, byte[] name, int offset, uint length, bool exact)
	{
		int e = dict.Index + (int)entry;
		if (dict.Bytes[e + 7] != length)
		{
			return false;
		}
		for (int i = 0; i < length; i++)
		{
			byte a = dict.Bytes[e + EntryName + i], b = name[offset + i];
			if (exact ? a != b : _MF_FOLD(a) != _MF_FOLD(b))
			{
				return false;
			}
		}
		return true;
	}

	// Walks the name's chain (from its bucket, or after the entry "after") for the first entry of
	// that name; mode 1 compares exactly, 2 takes removed entries too, 4 only the current
	// program's. The name is in the First slot, its length in the Fourth; HashValue gets the hash.
	private uint _MF_SEARCH(ref _MF_LCTYPE_1 _MF_LCDATA, uint after, int mode)
	{
		uint length = _MF_LOAD(_MF_LCDATA.FourthBytes, _MF_LCDATA.FourthIndex, 4);
		_MF_LCDATA.HashValue = _MF_HASH(_MF_LCDATA.FirstBytes, _MF_LCDATA.FirstIndex, length);
		Reference dict = _MF_BLOCK(ref _MF_LCDATA, 0);
		Reference index = _MF_BLOCK(ref _MF_LCDATA, 8);
		uint entry = after != 0u
			? _MF_LOAD(dict.Bytes, dict.Index + (int)after, 4)
			: _MF_LOAD(index.Bytes, (int)_MF_BUCKET(index, _MF_LCDATA.HashValue), 4);
		while (entry != 0u)
		{
			int e = dict.Index + (int)entry;
			if (_MF_SAMENAME(dict, entry, _MF_LCDATA.FirstBytes, _MF_LCDATA.FirstIndex, length, (mode & 1) != 0)
				&& ((dict.Bytes[e + 6] & Removed) == 0 || (mode & 2) != 0)
				&& ((mode & 4) == 0 || _MF_LOAD(dict.Bytes, e + 8, 4) == _MF_HGET(ref _MF_LCDATA, 20)))
			{
				return entry;
			}
			entry = _MF_LOAD(dict.Bytes, e, 4);
		}
		return 0u;
	}

	// Whether one of the groups the entry belongs to is the entry "group" (when not 0) or has the
	// qualifier's name (qualifier in the Ninth slot, its length in the Sixth).
	private bool _MF_QUALIFIED(ref _MF_LCTYPE_1 _MF_LCDATA, Reference dict, uint entry, uint group)
	{
		uint up = _MF_LOAD(dict.Bytes, dict.Index + (int)entry + EntryGroup, 4);
		for (int depth = 0; depth < 255 && _MF_ISENTRY(ref _MF_LCDATA, up); depth++)
		{
			if (group != 0u ? up == group
				: _MF_SAMENAME(dict, up, _MF_LCDATA.NinthBytes, _MF_LCDATA.NinthIndex, _MF_LOAD(_MF_LCDATA.SixthBytes, _MF_LCDATA.SixthIndex, 4), false))
			{
				return true;
			}
			up = _MF_LOAD(dict.Bytes, dict.Index + (int)up + EntryGroup, 4);
		}
		return false;
	}

	// The next qualified entry of the name after "after" (0: from the bucket).
	private uint _MF_SEARCHQUAL(ref _MF_LCTYPE_1 _MF_LCDATA, uint after, uint group)
	{
		Reference dict = _MF_BLOCK(ref _MF_LCDATA, 0);
		uint entry = _MF_SEARCH(ref _MF_LCDATA, after, 0);
		while (entry != 0u && !_MF_QUALIFIED(ref _MF_LCDATA, dict, entry, group))
		{
			entry = _MF_SEARCH(ref _MF_LCDATA, entry, 0);
		}
		return entry;
	}

	// A symbol found: it becomes the current entry, is marked referenced and copied to working
	// storage.
	private void _MF_FOUND(ref _MF_LCTYPE_1 _MF_LCDATA, uint entry)
	{
		Reference dict = _MF_BLOCK(ref _MF_LCDATA, 0);
		int e = dict.Index + (int)entry;
		_MF_HSET(ref _MF_LCDATA, 70, entry);
		dict.Bytes[e + 6] |= Referenced;
		_MF_STORE(_MF_WSBLOCK, 0, 4, entry);
		Buffer.BlockCopy(dict.Bytes, e + 4, _MF_WSBLOCK, 4, 2);
		Buffer.BlockCopy(dict.Bytes, e + EntryRecord, _MF_WSBLOCK, 6, RecordSize);
		_MF_WSBLOCK[23] = dict.Bytes[e + 7];
		Buffer.BlockCopy(dict.Bytes, e + EntryName, _MF_WSBLOCK, 24, Math.Min((int)dict.Bytes[e + 7], 232));
		_MF_LCDATA._MF_RETTEMP = 0L;
	}

	private void _MF_INITDAT_0001F792(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		_MF_LCDATA.Flag = 0;
		_MF_LCDATA.HashValue = 0;
		_MF_LCDATA.ProgValue = 0u;
		_MF_LCDATA.ContextValue = 0u;
		_MF_LCDATA.ExtValue = 0u;
		_MF_LCDATA.DictOffset = 0u;
		_MF_LCDATA.ByteCount = 0u;
		_MF_LCDATA.ClassEnd = 0u;
		_MF_LCDATA.ContextLine = 0u;
		_MF_LCDATA.ClassLow = 0u;
		_MF_LCDATA.SavedRef = 0u;
		_MF_LCDATA.DictCtx = 0u;
		_MF_LCDATA.DictCtxLine = 0u;
		_MF_LCDATA.ExplicitCtx = 0u;
		_MF_LCDATA.ProgFlag = 0u;
		_MF_LCDATA.LocalBlockA = 0u;
		_MF_LCDATA.LocalBlockB = 0u;
		_MF_LCDATA.LocalBlockC = 0u;
		_MF_LCDATA._MF_RETTEMP = 0L;
	}

	// A plain lookup found the entry: its address to unaddr (Sixth), its offset to unoffset
	// (Seventh), its hash to unhash (Tenth).
	private bool _MF_PERFORM_128914_60(ref _MF_LCTYPE_1 _MF_LCDATA, uint entry)
	{
		Reference dict = _MF_BLOCK(ref _MF_LCDATA, 0);
		new Reference(_MF_LCDATA.SixthBytes, _MF_LCDATA.SixthIndex, 8).PutPointer(entry == 0u ? null : dict.Add((int)entry), null);
		_MF_STORE(_MF_LCDATA.SeventhBytes, _MF_LCDATA.SeventhIndex, 4, entry);
		_MF_STORE(_MF_LCDATA.TenthBytes, _MF_LCDATA.TenthIndex, 2, _MF_LCDATA.HashValue);
		if (entry == 0u)
		{
			return _MF_PERFORM_128914_25(ref _MF_LCDATA);
		}
		_MF_FOUND(ref _MF_LCDATA, entry);
		return true;
	}

	// Execute: the program called by its own name has nothing to do.
	private bool _MF_PERFORM_128914_99(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		_MF_LCDATA._MF_RETTEMP = 0L;
		return true;
	}

	// NewSymbol: a new, empty table; returns its header's address (0 when no memory could be had).
	private bool _MF_PERFORM_128914_98(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		allocmem mem = _MF_ALLOCMEM();
		long header = mem.AllocateBlock((uint)HeaderSize);
		long dict = mem.AllocateBlock((uint)InitialDictSize);
		long index = mem.AllocateBlock((uint)IndexBuckets * 4u);
		if (header == 0L || dict == 0L || index == 0L)
		{
			_MF_LCDATA._MF_RETTEMP = 0L;
			return true;
		}
		Reference h = Reference.GetReference(header, 0, this);
		h.PutPointer(0, Reference.GetReference(dict, 0, this), null);
		h.PutPointer(8, Reference.GetReference(index, 0, this), null);
		_MF_STORE(h.Bytes, h.Index + 16, 4, 4u);
		_MF_LCDATA._MF_RETTEMP = header;
		return true;
	}

	// mfchk_symold: the last symbol found, from working storage; 911 when there is none.
	private bool _MF_PERFORM_128914_97(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		if (_MF_LOAD(_MF_WSBLOCK, 0, 4) == 0u)
		{
			return _MF_PERFORM_128914_25(ref _MF_LCDATA);
		}
		_MF_LCDATA.ContextValue = _MF_LOAD(_MF_WSBLOCK, 0, 4);
		_MF_LCDATA.HashValue = (ushort)_MF_LOAD(_MF_WSBLOCK, 4, 2);
		_MF_LCDATA.Flag = _MF_WSBLOCK[6];
		_MF_LCDATA.ByteCount = _MF_LOAD(_MF_WSBLOCK, 7, 4);
		_MF_LCDATA.ClassEnd = _MF_LOAD(_MF_WSBLOCK, 11, 4);
		_MF_LCDATA.ExtValue = _MF_LOAD(_MF_WSBLOCK, 15, 4);
		_MF_LCDATA._MF_RETTEMP = 0L;
		return true;
	}

	// mfchk_symidyver: the dictionary version is set from sitype, which gets the one before.
	private bool _MF_PERFORM_128914_96(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte old = _MF_LCDATA.RefBytes[_MF_LCDATA.RefIndex + 37];
		_MF_LCDATA.RefBytes[_MF_LCDATA.RefIndex + 37] = _MF_LCDATA.Flag;
		_MF_LCDATA.Flag = old;
		_MF_LCDATA._MF_RETTEMP = 0L;
		return true;
	}

	// mfchk_symclose: the table's blocks and header go back to allocmem.
	private bool _MF_PERFORM_128914_95(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		allocmem mem = _MF_ALLOCMEM();
		mem.freeblock(_MF_BLOCK(ref _MF_LCDATA, 0));
		mem.freeblock(_MF_BLOCK(ref _MF_LCDATA, 8));
		mem.freeblock(new Reference(_MF_LCDATA.RefBytes, _MF_LCDATA.RefIndex));
		return true;
	}

	// mfchk_underscore: the name of the entry at symoffset gets '_' for '-'.
	private bool _MF_PERFORM_128914_94(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		if (!_MF_ISENTRY(ref _MF_LCDATA, _MF_LCDATA.ProgFlag))
		{
			return true;
		}
		Reference dict = _MF_BLOCK(ref _MF_LCDATA, 0);
		int e = dict.Index + (int)_MF_LCDATA.ProgFlag;
		for (int i = 0; i < dict.Bytes[e + 7]; i++)
		{
			if (dict.Bytes[e + EntryName + i] == (byte)'-')
			{
				dict.Bytes[e + EntryName + i] = (byte)'_';
			}
		}
		return true;
	}

	// mfchk_addentry: adds the name (ptr2, its length in ptr3) with the symbol record ptr4 at the
	// dictionary's end, first in its chain; its offset goes to symptrend (0 when there is no room).
	// The dictionary grows through allocmem's expandmem when full.
	private bool _MF_PERFORM_128914_93(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		uint length = _MF_LOAD(_MF_LCDATA.SixthBytes, _MF_LCDATA.SixthIndex, 4);
		uint end = _MF_HGET(ref _MF_LCDATA, 16);
		_MF_STORE(_MF_LCDATA.TenthBytes, _MF_LCDATA.TenthIndex, 4, 0u);
		if (length == 0u || length > 255u)
		{
			return true;
		}
		Reference dict = _MF_BLOCK(ref _MF_LCDATA, 0);
		if (end + EntryName + length > dict.Length)
		{
			_MF_ALLOCMEM().expandmem(new Reference(_MF_LCDATA.RefBytes, _MF_LCDATA.RefIndex, 8), (uint)Math.Max(dict.Length * 2, (int)(end + EntryName + length)));
			dict = _MF_BLOCK(ref _MF_LCDATA, 0);
			if (end + EntryName + length > dict.Length)
			{
				return true;
			}
		}
		ushort hash = _MF_HASH(_MF_LCDATA.FourthBytes, _MF_LCDATA.FourthIndex, length);
		Reference index = _MF_BLOCK(ref _MF_LCDATA, 8);
		uint bucket = _MF_BUCKET(index, hash);
		int e = dict.Index + (int)end;
		_MF_STORE(dict.Bytes, e, 4, _MF_LOAD(index.Bytes, (int)bucket, 4));
		_MF_STORE(dict.Bytes, e + 4, 2, hash);
		dict.Bytes[e + 6] = (byte)((_MF_LCDATA.RefBytes[_MF_LCDATA.RefIndex + 36] != 0 ? External : 0)
			| (_MF_HGET(ref _MF_LCDATA, 54) != 0u && _MF_HGET(ref _MF_LCDATA, 62) == 0u ? Local : 0));
		dict.Bytes[e + 7] = (byte)length;
		_MF_STORE(dict.Bytes, e + 8, 4, _MF_HGET(ref _MF_LCDATA, 20));
		_MF_STORE(dict.Bytes, e + 12, 4, _MF_HGET(ref _MF_LCDATA, 38));
		if (_MF_LCDATA.SeventhBytes != null)
		{
			Buffer.BlockCopy(_MF_LCDATA.SeventhBytes, _MF_LCDATA.SeventhIndex, dict.Bytes, e + EntryRecord, RecordSize);
		}
		Buffer.BlockCopy(_MF_LCDATA.FourthBytes, _MF_LCDATA.FourthIndex, dict.Bytes, e + EntryName, (int)length);
		_MF_STORE(index.Bytes, (int)bucket, 4, end);
		_MF_HSET(ref _MF_LCDATA, 16, end + EntryName + length);
		_MF_HSET(ref _MF_LCDATA, 70, end);
		_MF_STORE(_MF_LCDATA.TenthBytes, _MF_LCDATA.TenthIndex, 4, end);
		return true;
	}

	// mfchk_updatefix: the current entry's fixed part (type, value, ext, group) from symsdata.
	private bool _MF_PERFORM_128914_92(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		uint entry = _MF_HGET(ref _MF_LCDATA, 70);
		if (_MF_ISENTRY(ref _MF_LCDATA, entry))
		{
			Reference dict = _MF_BLOCK(ref _MF_LCDATA, 0);
			Buffer.BlockCopy(_MF_LCDATA.FourthBytes, _MF_LCDATA.FourthIndex, dict.Bytes, dict.Index + (int)entry + EntryRecord, FixedSize);
		}
		return true;
	}

	// mfchk_updatedsc: the current entry's record goes to unsymsdata, then its descriptor is
	// taken from symsdata.
	private bool _MF_PERFORM_128914_91(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		uint entry = _MF_HGET(ref _MF_LCDATA, 70);
		if (_MF_ISENTRY(ref _MF_LCDATA, entry))
		{
			Reference dict = _MF_BLOCK(ref _MF_LCDATA, 0);
			int e = dict.Index + (int)entry;
			Buffer.BlockCopy(dict.Bytes, e + EntryRecord, _MF_LCDATA.SixthBytes, _MF_LCDATA.SixthIndex, RecordSize);
			Buffer.BlockCopy(_MF_LCDATA.FourthBytes, _MF_LCDATA.FourthIndex + FixedSize, dict.Bytes, e + EntryDsc, RecordSize - FixedSize);
		}
		return true;
	}

	// mfchk_removecell: the entry at currptr is no longer found (it stays in its chain).
	private bool _MF_PERFORM_128914_90(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		uint entry = _MF_LOAD(_MF_LCDATA.FourthBytes, _MF_LCDATA.FourthIndex, 4);
		if (_MF_ISENTRY(ref _MF_LCDATA, entry))
		{
			Reference dict = _MF_BLOCK(ref _MF_LCDATA, 0);
			dict.Bytes[dict.Index + (int)entry + 6] |= Removed;
		}
		return true;
	}

	// mfchk_reinstatecell: a removed entry is found again.
	private bool _MF_PERFORM_128914_89(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		uint entry = _MF_LOAD(_MF_LCDATA.FourthBytes, _MF_LCDATA.FourthIndex, 4);
		if (_MF_ISENTRY(ref _MF_LCDATA, entry))
		{
			Reference dict = _MF_BLOCK(ref _MF_LCDATA, 0);
			dict.Bytes[dict.Index + (int)entry + 6] &= unchecked((byte)~Removed);
		}
		return true;
	}

	// mfchk_lookup: the newest entry of the name; 911 when there is none.
	private bool _MF_PERFORM_128914_88(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		return _MF_PERFORM_128914_60(ref _MF_LCDATA, _MF_SEARCH(ref _MF_LCDATA, 0u, 0));
	}

	// mfchk_lookuplocal: only the current program's entries.
	private bool _MF_PERFORM_128914_87(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		return _MF_PERFORM_128914_60(ref _MF_LCDATA, _MF_SEARCH(ref _MF_LCDATA, 0u, 4));
	}

	// mfchk_lookupagain: the next (older) entry of the name after the current one.
	private bool _MF_PERFORM_128914_86(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		uint current = _MF_HGET(ref _MF_LCDATA, 70);
		return _MF_PERFORM_128914_60(ref _MF_LCDATA, _MF_ISENTRY(ref _MF_LCDATA, current) ? _MF_SEARCH(ref _MF_LCDATA, current, 0) : 0u);
	}

	// mfchk_lookupanext: as lookupagain, removed entries included.
	private bool _MF_PERFORM_128914_85(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		uint current = _MF_HGET(ref _MF_LCDATA, 70);
		return _MF_PERFORM_128914_60(ref _MF_LCDATA, _MF_ISENTRY(ref _MF_LCDATA, current) ? _MF_SEARCH(ref _MF_LCDATA, current, 2) : 0u);
	}

	// mfchk_lookupresume: the next entry of the name after the one in unoffset.
	private bool _MF_PERFORM_128914_84(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		uint after = _MF_LOAD(_MF_LCDATA.SeventhBytes, _MF_LCDATA.SeventhIndex, 4);
		return _MF_PERFORM_128914_60(ref _MF_LCDATA, _MF_ISENTRY(ref _MF_LCDATA, after) ? _MF_SEARCH(ref _MF_LCDATA, after, 0) : 0u);
	}

	// mfchk_lookupraw: the bytes as they stand, removed entries included.
	private bool _MF_PERFORM_128914_83(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		return _MF_PERFORM_128914_60(ref _MF_LCDATA, _MF_SEARCH(ref _MF_LCDATA, 0u, 3));
	}

	// mfchk_lookupqual: the entry of the name within a group of the qualifier's name (NAME OF
	// GROUP); its hash to unhash. 911 when there is none, 914 when more than one qualifies (the
	// first stays current).
	private bool _MF_PERFORM_128914_82(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		uint entry = _MF_SEARCHQUAL(ref _MF_LCDATA, 0u, 0u);
		_MF_STORE(_MF_LCDATA.EleventhBytes, _MF_LCDATA.EleventhIndex, 2, _MF_LCDATA.HashValue);
		if (entry == 0u)
		{
			return _MF_PERFORM_128914_25(ref _MF_LCDATA);
		}
		_MF_FOUND(ref _MF_LCDATA, entry);
		if (_MF_SEARCHQUAL(ref _MF_LCDATA, entry, 0u) != 0u)
		{
			return _MF_PERFORM_128914_4(ref _MF_LCDATA);
		}
		return true;
	}

	// mfchk_lookupqualref: the entry of the name within the group whose offset is in refData; its
	// hash to hash.
	private bool _MF_PERFORM_128914_81(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		uint group = _MF_LOAD(_MF_LCDATA.SixthBytes, _MF_LCDATA.SixthIndex, 4);
		uint entry = group == 0u ? 0u : _MF_SEARCHQUAL(ref _MF_LCDATA, 0u, group);
		_MF_STORE(_MF_LCDATA.NinthBytes, _MF_LCDATA.NinthIndex, 2, _MF_LCDATA.HashValue);
		if (entry == 0u)
		{
			return _MF_PERFORM_128914_25(ref _MF_LCDATA);
		}
		_MF_FOUND(ref _MF_LCDATA, entry);
		return true;
	}

	// mfchk_lookupretry: the next qualified entry after the current one.
	private bool _MF_PERFORM_128914_80(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		uint current = _MF_HGET(ref _MF_LCDATA, 70);
		uint entry = _MF_ISENTRY(ref _MF_LCDATA, current) ? _MF_SEARCHQUAL(ref _MF_LCDATA, current, 0u) : 0u;
		if (entry == 0u)
		{
			return _MF_PERFORM_128914_25(ref _MF_LCDATA);
		}
		_MF_FOUND(ref _MF_LCDATA, entry);
		return true;
	}

	// mfchk_readentry: the record of the entry at symsym (0: the current one) into unsymsym.
	private bool _MF_PERFORM_128914_79(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		uint entry = _MF_LOAD(_MF_LCDATA.FourthBytes, _MF_LCDATA.FourthIndex, 4);
		if (entry == 0u)
		{
			entry = _MF_HGET(ref _MF_LCDATA, 70);
		}
		if (!_MF_ISENTRY(ref _MF_LCDATA, entry))
		{
			return _MF_PERFORM_128914_25(ref _MF_LCDATA);
		}
		Reference dict = _MF_BLOCK(ref _MF_LCDATA, 0);
		Buffer.BlockCopy(dict.Bytes, dict.Index + (int)entry + EntryRecord, _MF_LCDATA.SixthBytes, _MF_LCDATA.SixthIndex, RecordSize);
		_MF_FOUND(ref _MF_LCDATA, entry);
		return true;
	}

	// mfchk_readrawentry: the whole entry at symidValue, as it stands, into symsym; returns its
	// length.
	private bool _MF_PERFORM_128914_78(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		if (!_MF_ISENTRY(ref _MF_LCDATA, _MF_LCDATA.DictOffset))
		{
			return _MF_PERFORM_128914_25(ref _MF_LCDATA);
		}
		Reference dict = _MF_BLOCK(ref _MF_LCDATA, 0);
		int e = dict.Index + (int)_MF_LCDATA.DictOffset;
		int size = EntryName + dict.Bytes[e + 7];
		Buffer.BlockCopy(dict.Bytes, e, _MF_LCDATA.SixthBytes, _MF_LCDATA.SixthIndex, size);
		_MF_LCDATA._MF_RETTEMP = size;
		return true;
	}

	// The current entry's name into dictname (upper case when asked) and, with '-' for '_', as the
	// source writes it into asource; the lengths to dictnameLen and asourceLen.
	private bool _MF_READNAME(ref _MF_LCTYPE_1 _MF_LCDATA, bool upper)
	{
		uint entry = _MF_HGET(ref _MF_LCDATA, 70);
		if (!_MF_ISENTRY(ref _MF_LCDATA, entry))
		{
			return _MF_PERFORM_128914_25(ref _MF_LCDATA);
		}
		Reference dict = _MF_BLOCK(ref _MF_LCDATA, 0);
		int e = dict.Index + (int)entry;
		int length = dict.Bytes[e + 7];
		for (int i = 0; i < length; i++)
		{
			byte c = dict.Bytes[e + EntryName + i];
			_MF_LCDATA.FourthBytes[_MF_LCDATA.FourthIndex + i] = upper && c >= (byte)'a' && c <= (byte)'z' ? (byte)(c - 32) : c;
			_MF_LCDATA.SeventhBytes[_MF_LCDATA.SeventhIndex + i] = c == (byte)'_' ? (byte)'-' : c;
		}
		_MF_STORE(_MF_LCDATA.SixthBytes, _MF_LCDATA.SixthIndex, 4, (uint)length);
		_MF_STORE(_MF_LCDATA.TenthBytes, _MF_LCDATA.TenthIndex, 4, (uint)length);
		_MF_LCDATA._MF_RETTEMP = 0L;
		return true;
	}

	// mfchk_readdictnameupper
	private bool _MF_PERFORM_128914_77(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		return _MF_READNAME(ref _MF_LCDATA, true);
	}

	// mfchk_readdictname
	private bool _MF_PERFORM_128914_76(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		return _MF_READNAME(ref _MF_LCDATA, false);
	}

	// mfchk_pointchain: the entry after chain in its hash chain (0 at the end).
	private bool _MF_PERFORM_128914_75(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		if (!_MF_ISENTRY(ref _MF_LCDATA, _MF_LCDATA.DictOffset))
		{
			_MF_LCDATA.DictOffset = 0u;
			return true;
		}
		Reference dict = _MF_BLOCK(ref _MF_LCDATA, 0);
		_MF_LCDATA.DictOffset = _MF_LOAD(dict.Bytes, dict.Index + (int)_MF_LCDATA.DictOffset, 4);
		return true;
	}

	// mfchk_savehash: the newest entry of the hash's chain into symptrsave.
	private bool _MF_PERFORM_128914_74(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		Reference index = _MF_BLOCK(ref _MF_LCDATA, 8);
		_MF_LCDATA.ByteCount = _MF_LOAD(index.Bytes, (int)_MF_BUCKET(index, _MF_LCDATA.HashValue), 4);
		return true;
	}

	// mfchk_restorehash: the chain starts again at the saved entry, so what was added to it
	// since the save is no longer found.
	private bool _MF_PERFORM_128914_73(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		Reference index = _MF_BLOCK(ref _MF_LCDATA, 8);
		_MF_STORE(index.Bytes, (int)_MF_BUCKET(index, _MF_LCDATA.HashValue), 4, _MF_LCDATA.ByteCount);
		return true;
	}

	// mfchk_restorehashglobal: the chain drops its local entries from the front; the new start
	// goes to symptrsave.
	private bool _MF_PERFORM_128914_72(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		Reference dict = _MF_BLOCK(ref _MF_LCDATA, 0);
		Reference index = _MF_BLOCK(ref _MF_LCDATA, 8);
		uint bucket = _MF_BUCKET(index, _MF_LCDATA.HashValue);
		uint entry = _MF_LOAD(index.Bytes, (int)bucket, 4);
		while (entry != 0u && (dict.Bytes[dict.Index + (int)entry + 6] & Local) != 0)
		{
			entry = _MF_LOAD(dict.Bytes, dict.Index + (int)entry, 4);
		}
		_MF_STORE(index.Bytes, (int)bucket, 4, entry);
		_MF_LCDATA.ByteCount = entry;
		return true;
	}

	// mfchk_setprog: the program new entries belong to, and where it ends.
	private bool _MF_PERFORM_128914_71(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		_MF_HSET(ref _MF_LCDATA, 20, _MF_LCDATA.ProgValue);
		_MF_HSET(ref _MF_LCDATA, 24, _MF_LCDATA.ContextLine);
		return true;
	}

	// mfchk_getprog
	private bool _MF_PERFORM_128914_70(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		_MF_LCDATA.ProgValue = _MF_HGET(ref _MF_LCDATA, 20);
		return true;
	}

	// mfchk_setext: entries added from now on are external.
	private bool _MF_PERFORM_128914_69(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		_MF_LCDATA.RefBytes[_MF_LCDATA.RefIndex + 36] = 1;
		return true;
	}

	// mfchk_setint: entries added from now on are internal.
	private bool _MF_PERFORM_128914_68(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		_MF_LCDATA.RefBytes[_MF_LCDATA.RefIndex + 36] = 0;
		return true;
	}

	// mfchk_setclsrange: the class's first entry and its end.
	private bool _MF_PERFORM_128914_67(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		_MF_HSET(ref _MF_LCDATA, 28, _MF_LCDATA.ProgValue);
		_MF_HSET(ref _MF_LCDATA, 32, _MF_LCDATA.ClassLow);
		return true;
	}

	// mfchk_getdictend
	private bool _MF_PERFORM_128914_66(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		_MF_LCDATA.ContextValue = _MF_HGET(ref _MF_LCDATA, 16);
		return true;
	}

	// mfchk_converttodictoffset: disym is an entry in the dictionary (a block of its own, so the
	// entry's index in it is its offset).
	private bool _MF_PERFORM_128914_65(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		_MF_LCDATA.ContextValue = (uint)_MF_LCDATA.RefIndex;
		return true;
	}

	// mfchk_getdictptr: the dictionary's address into pos.
	private bool _MF_PERFORM_128914_64(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		new Reference(_MF_LCDATA.SecondBytes, _MF_LCDATA.SecondIndex, 8).PutPointer(_MF_BLOCK(ref _MF_LCDATA, 0), null);
		return true;
	}

	// mfchk_getindextableptr: the index table's address into pos.
	private bool _MF_PERFORM_128914_63(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		new Reference(_MF_LCDATA.ThirdBytes, _MF_LCDATA.ThirdIndex, 8).PutPointer(_MF_BLOCK(ref _MF_LCDATA, 8), null);
		return true;
	}

	// mfchk_getindextablesize: the number of hash buckets.
	private bool _MF_PERFORM_128914_62(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		_MF_LCDATA.ContextValue = (uint)(_MF_BLOCK(ref _MF_LCDATA, 8).Length / 4);
		return true;
	}

	// mfchk_setdictend: the dictionary ends at disym again (which gets the old end): the entries
	// from there on are cleared and leave their chains (a chain holds its newest entries first).
	private bool _MF_PERFORM_128914_59(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		uint end = _MF_LCDATA.ContextValue;
		uint old = _MF_HGET(ref _MF_LCDATA, 16);
		_MF_LCDATA.ContextValue = old;
		if (end < 4u || end >= old)
		{
			return true;
		}
		Reference dict = _MF_BLOCK(ref _MF_LCDATA, 0);
		Reference index = _MF_BLOCK(ref _MF_LCDATA, 8);
		for (int bucket = index.Index; bucket + 4 <= index.Index + index.Length; bucket += 4)
		{
			uint entry = _MF_LOAD(index.Bytes, bucket, 4);
			while (entry >= end)
			{
				entry = _MF_LOAD(dict.Bytes, dict.Index + (int)entry, 4);
			}
			_MF_STORE(index.Bytes, bucket, 4, entry);
		}
		Array.Clear(dict.Bytes, dict.Index + (int)end, (int)(old - end));
		_MF_HSET(ref _MF_LCDATA, 16, end);
		if (_MF_HGET(ref _MF_LCDATA, 70) >= end)
		{
			_MF_HSET(ref _MF_LCDATA, 70, 0u);
		}
		return true;
	}

	// mfchk_setcontextline: the source line new entries are given.
	private bool _MF_PERFORM_128914_58(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		_MF_HSET(ref _MF_LCDATA, 38, _MF_LCDATA.DictCtxLine);
		return true;
	}

	// mfchk_setdictcontext: the dictionary context and its line.
	private bool _MF_PERFORM_128914_57(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		_MF_HSET(ref _MF_LCDATA, 42, _MF_LCDATA.DictCtx);
		_MF_HSET(ref _MF_LCDATA, 46, _MF_LCDATA.DictCtxLine);
		return true;
	}

	// mfchk_setdictcontextline: as setdictcontext, and the line is also the context line.
	private bool _MF_PERFORM_128914_56(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		_MF_PERFORM_128914_57(ref _MF_LCDATA);
		return _MF_PERFORM_128914_58(ref _MF_LCDATA);
	}

	// mfchk_getdictcontext: the dictionary context and its line (8 bytes) into pos.
	private bool _MF_PERFORM_128914_55(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		Buffer.BlockCopy(_MF_LCDATA.RefBytes, _MF_LCDATA.RefIndex + 42, _MF_LCDATA.TwelfthBytes, _MF_LCDATA.TwelfthIndex, 8);
		return true;
	}

	// mfchk_setdictcontext2: the dictionary context and its line back from what getdictcontext gave.
	private bool _MF_PERFORM_128914_54(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		Buffer.BlockCopy(_MF_LCDATA.TwelfthBytes, _MF_LCDATA.TwelfthIndex, _MF_LCDATA.RefBytes, _MF_LCDATA.RefIndex + 42, 8);
		return true;
	}

	// mfchk_setcontextexplicit
	private bool _MF_PERFORM_128914_53(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		_MF_HSET(ref _MF_LCDATA, 50, _MF_LCDATA.ExplicitCtx);
		return true;
	}

	// mfchk_initlocalblock: a local block starts at the dictionary's end; entries added in it are
	// local until mfchk_endlocalblock.
	private bool _MF_PERFORM_128914_52(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		_MF_HSET(ref _MF_LCDATA, 54, _MF_HGET(ref _MF_LCDATA, 16));
		_MF_HSET(ref _MF_LCDATA, 58, 0u);
		_MF_HSET(ref _MF_LCDATA, 62, 0u);
		_MF_HSET(ref _MF_LCDATA, 66, 0u);
		return true;
	}

	// mfchk_setlocalblock: the local block's count.
	private bool _MF_PERFORM_128914_51(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		_MF_HSET(ref _MF_LCDATA, 58, _MF_LCDATA.LocalBlockA);
		return true;
	}

	// mfchk_endlocalblock: the local block's end and its xcc.
	private bool _MF_PERFORM_128914_50(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		_MF_HSET(ref _MF_LCDATA, 62, _MF_LCDATA.LocalBlockB);
		_MF_HSET(ref _MF_LCDATA, 66, _MF_LCDATA.LocalBlockC);
		return true;
	}

	// mfchk_gethash: the hash of symstring (up to its first space or NUL) into hh.
	private bool _MF_PERFORM_128914_49(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		uint length = 0u;
		while (_MF_LCDATA.EighthIndex + length < _MF_LCDATA.EighthBytes.Length && length < 255u
			&& _MF_LCDATA.EighthBytes[_MF_LCDATA.EighthIndex + length] > (byte)' ')
		{
			length++;
		}
		_MF_STORE(_MF_LCDATA.TenthBytes, _MF_LCDATA.TenthIndex, 2, _MF_HASH(_MF_LCDATA.EighthBytes, _MF_LCDATA.EighthIndex, length));
		return true;
	}

	// mfchk_resetxref: no entry counts as referenced any more.
	private bool _MF_PERFORM_128914_48(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		Reference dict = _MF_BLOCK(ref _MF_LCDATA, 0);
		uint end = _MF_HGET(ref _MF_LCDATA, 16);
		for (uint entry = 4u; entry < end; entry += (uint)(EntryName + dict.Bytes[dict.Index + (int)entry + 7]))
		{
			dict.Bytes[dict.Index + (int)entry + 6] &= unchecked((byte)~Referenced);
		}
		return true;
	}

	// mfchk_restoredict: puts the table pos back as it was saved: the dictionary ends at jsymptr
	// again, posValue is the current entry and eh the external flag; each gets the value it
	// replaces.
	private bool _MF_PERFORM_128914_47(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		uint saved = _MF_LCDATA.ContextValue;
		byte external = _MF_LCDATA.Flag;
		_MF_LCDATA.RefBytes = _MF_LCDATA.FifthBytes;
		_MF_LCDATA.RefIndex = _MF_LCDATA.FifthIndex;
		uint current = _MF_HGET(ref _MF_LCDATA, 70);
		_MF_LCDATA.ContextValue = _MF_LCDATA.SavedRef;
		_MF_PERFORM_128914_59(ref _MF_LCDATA);
		_MF_LCDATA.SavedRef = _MF_LCDATA.ContextValue;
		_MF_HSET(ref _MF_LCDATA, 70, _MF_ISENTRY(ref _MF_LCDATA, saved) ? saved : 0u);
		_MF_LCDATA.ContextValue = current;
		_MF_LCDATA.Flag = _MF_LCDATA.RefBytes[_MF_LCDATA.RefIndex + 36];
		_MF_LCDATA.RefBytes[_MF_LCDATA.RefIndex + 36] = external;
		_MF_LCDATA._MF_RETTEMP = 0L;
		return true;
	}
}
