/*
 * Provides callable file-handling entry points (open, create, close, read, write, delete,
 * directory, rename, copy, replace, locate, name splitting and joining, status and others) that
 * share one working-storage byte block per instance. Every public entry point follows the same
 * path: it makes a fresh _MF_LCTYPE_1, runs _MF_INITDAT_FHRSUB, binds the caller's Reference
 * arguments to array/offset pairs in that struct, runs one _MF_PERFORM_FHRSUB routine and returns
 * _MF_LCDATA._MF_RETTEMP. ProgramExit runs in a finally block, so it happens on the exception path
 * as well. The helper routines address fields of _MF_WSBLOCK by fixed byte offsets and keep
 * multi-byte numbers big-endian, so that block and the instance fields carry state from one call
 * to the next.
 */
namespace QuabeVex.COBOL.FileHandler {
[QuabeVex.COBOL.Info.SettingsAttribute(16387, 6148, 0)]
[QuabeVex.COBOL.Info.CallableAttribute()]
public partial class FHRSUB : QuabeVex.COBOL.Program.IObjectControl
{
  /// <summary>
  /// Instance fields outlive a single call, unlike the per-call _MF_LCTYPE_1, so any value left
  /// here by one entry point is still visible to the next call on the same object.
  /// </summary>
  private byte workByte1;
  private ulong workLong1;
  private int ASYNC_00019F9C;
  private uint CCIEND_00019FD9;
  private ushort workShort1;
  private ulong workLong2;
  private byte workByte2;
  private byte workByte3;
  private ushort workShort2;
  /// <summary>
  /// Cleared to 0 by _MF_PERFORM_FHRSUB_42 once it has applied its mask.
  /// </summary>
  private byte maskFlag;
  private byte workByte4;
  private byte workByte5;
  /// <summary>
  /// Set by _MF_PERFORM_FHRSUB_79 to 1 when a table entry matched the name at offset 552 and to 0
  /// otherwise; read it only after that routine has run.
  /// </summary>
  private byte entryFound;
  /// <summary>
  /// One-based position used by _MF_PERFORM_FHRSUB_79; after the search it holds the matching
  /// entry's position, or the entry count plus one when nothing matched.
  /// </summary>
  private byte entryIndex;
  private byte workByte6;
  private byte workByte7;
  private byte workByte8;
  private byte workByte9;
  private byte workByte10;
  private ushort workShort3;
  /// <summary>
  /// Result of _MF_PERFORM_FHRSUB_127: the two-byte value of the matched entry, or 1 when no usable
  /// entry was found.
  /// </summary>
  private ushort tableValue;
  /// <summary>
  /// One-based scan position for _MF_PERFORM_FHRSUB_127; it is a ushort so it can reach 256, the
  /// value that marks "no match" after the 255-entry scan.
  /// </summary>
  private ushort tableIndex;
  private uint workInt1;
  private byte workByte11;
  private byte workByte12;
  private byte workByte13;
  private byte workByte14;
  private byte workByte15;
  private byte workByte16;
  private byte workByte17;
  private ushort workShort4;
  private byte workByte18;
  private byte workByte19;
  private byte workByte20;
  private byte workByte21;
  private byte workByte22;
  private byte workByte23;
  private byte workByte24;
  private byte workByte25;
  private uint workInt2;
  private byte workByte26;
  private byte workByte27;
  private byte workByte28;
  private ushort workShort5;
  private byte workByte29;
  private byte workByte30;
  private byte workByte31;
  private byte workByte32;
  private byte workByte33;
  private uint workInt3;
  private byte workByte34;
  private ushort workShort6;
  private byte workByte35;
  private ushort workShort7;
  private ushort workShort8;
  private uint workInt4;
  private uint workInt5;
  private uint workInt6;
  private uint workInt7;
  /// <summary>
  /// Backing field for the public _MF_CONTROL property; the property adds no checks, so whatever is
  /// assigned is stored as is.
  /// </summary>
  private QuabeVex.COBOL.Program.ObjectControl _MF_control;
  private long _MF_IPPTR_1;
  private long _MF_IPPTR_2;
  private long _MF_IPPTR_3;
  private long _MF_IPPTR_4;
  private long _MF_IPPTR_5;
  private long _MF_IPPTR_6;
  private long _MF_IPPTR_7;
  private long _MF_IPPTR_8;
  private long _MF_IPPTR_9;
  private long _MF_IPPTR_10;
  private long _MF_IPPTR_11;
  private long _MF_IPPTR_12;
  private long _MF_IPPTR_13;
  private long _MF_IPPTR_14;
  private long _MF_IPPTR_15;
  private long _MF_IPPTR_16;
  private long _MF_IPPTR_17;
  private long _MF_IPPTR_18;
  private long _MF_IPPTR_19;
  private long _MF_IPPTR_20;
  private long _MF_IPPTR_21;
  private long _MF_IPPTR_22;
  private long _MF_IPPTR_23;
  private long _MF_IPPTR_24;
  private long _MF_IPPTR_25;
  private long _MF_IPPTR_26;
  private long _MF_IPPTR_27;
  private long _MF_IPPTR_28;
  private long _MF_IPPTR_29;
  private long _MF_IPPTR_30;
  private long _MF_IPPTR_31;
  private long _MF_IPPTR_32;
  private long _MF_IPPTR_33;
  private long _MF_IPPTR_34;
  private QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_1;
  private QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_2;
  /// <summary>
  /// Zero after construction; _MF_CANCEL unregisters _MF_WSBLOCK only when this is nonzero, then
  /// sets it back to 0, so a second cancel does nothing.
  /// </summary>
  private int _MF_FIRST_TIME_1;
  /// <summary>
  /// Per-instance working storage of 20880 bytes, zero-filled by the constructor. Helpers read
  /// numbers from it big-endian: the bytes 0x00 0x00 0x01 0x2C at four consecutive offsets are read
  /// as 300.
  /// </summary>
  private byte[] _MF_WSBLOCK;
  /// <summary>
  /// Static, so one array is shared by every FHRSUB instance rather than held per object.
  /// </summary>
  private static readonly byte[] _MF_LITBLOCK;
  /// <summary>
  /// Virtual accessor pair for _MF_control; a subclass may override it, so code that needs the
  /// stored object should go through this property.
  /// </summary>
  public virtual QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL {
    get {
      return this._MF_control;
    }
    set {
      this._MF_control = value;
    }
  }
  [System.Runtime.CompilerServices.SpecialNameAttribute()]
  internal void _MF_DUMMY() {
  }
  /// <summary>
  /// The _MF_PERFORM_FHRSUB routines share one signature of ten ref parameters so any of them can
  /// call another with the same locals; this one uses only _MF_LCDATA and returns false. It ANDs
  /// one byte of the caller-bound maskTargetData with 254, which clears bit 0: a target byte of 55
  /// (0x37) becomes 54 (0x36).
  /// </summary>
  [System.Runtime.CompilerServices.SpecialNameAttribute()]
  private bool _MF_PERFORM_FHRSUB_42( ref uint _MF_LCLOC_2R_55, ref byte _MF_LCLOC_2R_56, ref byte _MF_LCLOC_2R_57, ref byte _MF_LCLOC_2R_58, ref byte _MF_LCLOC_2R_59, ref byte _MF_LCLOC_2R_60, ref byte _MF_LCLOC_2R_61, ref byte _MF_LCLOC_2R_62, ref byte _MF_LCLOC_2R_63, ref _MF_LCTYPE_1 _MF_LCDATA ) {
    // The mask is stored in working storage first because the loop below reads it back from there.
    this._MF_WSBLOCK[11025] = 254;
    // With the counter starting at 0 and the limit at 1, the loop body runs exactly once, masking
    // a single byte at maskTargetOffset.
    int _MF_I_00010130 = 0;
    int _MF_I_00010128 = 1;
    while ( true ) {
      if ( _MF_I_00010128 <= _MF_I_00010130 ) {
        break;
      }
      // maskTargetData must already point at caller memory; an unbound (null) array here raises a
      // NullReferenceException.
      _MF_LCDATA.maskTargetData[_MF_LCDATA.maskTargetOffset + _MF_I_00010130] &= this._MF_WSBLOCK[11025 + _MF_I_00010130];
      _MF_I_00010130 = 1 + _MF_I_00010130;
    }
    // The flag is reset only after the mask has been applied, so a failure in the loop leaves it
    // unchanged.
    this.maskFlag = 0;
    return false;
  }
  /// <summary>
  /// Linear search of a name table in working storage. The entry count is the single byte at 10624,
  /// so there are at most 255 entries; entries start at 10626 and are 17 bytes apart, and the first
  /// 16 bytes of each entry are compared with the 16 bytes at offset 552. Entry 3, for example,
  /// starts at 10626 + 2 * 17 = 10660. The first match wins, so a duplicate name later in the table
  /// is never reached.
  /// </summary>
  [System.Runtime.CompilerServices.SpecialNameAttribute()]
  private bool _MF_PERFORM_FHRSUB_79( ref uint _MF_LCLOC_2R_55, ref byte _MF_LCLOC_2R_56, ref byte _MF_LCLOC_2R_57, ref byte _MF_LCLOC_2R_58, ref byte _MF_LCLOC_2R_59, ref byte _MF_LCLOC_2R_60, ref byte _MF_LCLOC_2R_61, ref byte _MF_LCLOC_2R_62, ref byte _MF_LCLOC_2R_63, ref _MF_LCTYPE_1 _MF_LCDATA ) {
    this.entryIndex = 1;
    while ( true ) {
      bool _MF_COND_00010152 = true;
      // The comparison runs only while entryIndex is within the count; once it passes the count
      // the condition stays true and the loop stops without reading past the last entry. With a
      // count of 0 the loop exits at once with entryIndex 1.
      if ( !( this.entryIndex > this._MF_WSBLOCK[10624] ) ) _MF_COND_00010152 = QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha( this._MF_WSBLOCK, 10626 + ( this.entryIndex - 1 ) * 17, this._MF_WSBLOCK, 552, 16, 255 ) == 0;
      if ( _MF_COND_00010152 ) {
        break;
      }
      this.entryIndex++;
    }
    // entryIndex can exceed the count only when the loop ran out of entries; with a count of 3 and
    // no match it ends at 4, giving entryFound 0.
    if ( this.entryIndex <= this._MF_WSBLOCK[10624] ) {
      this.entryFound = 1;
    } else {
      this.entryFound = 0;
    }
    return false;
  }
  /// <summary>
  /// Passes working-storage bytes 15457 and 15459 by reference to CBL_XB0, so the call works on
  /// those bytes in place rather than on copies; the routine returns false.
  /// </summary>
  [System.Runtime.CompilerServices.SpecialNameAttribute()]
  private bool _MF_PERFORM_FHRSUB_111( ref uint _MF_LCLOC_2R_55, ref byte _MF_LCLOC_2R_56, ref byte _MF_LCLOC_2R_57, ref byte _MF_LCLOC_2R_58, ref byte _MF_LCLOC_2R_59, ref byte _MF_LCLOC_2R_60, ref byte _MF_LCLOC_2R_61, ref byte _MF_LCLOC_2R_62, ref byte _MF_LCLOC_2R_63, ref _MF_LCTYPE_1 _MF_LCDATA ) {
    QuabeVex.COBOL.Runtime.XB0API.CBL_XB0( ref this._MF_WSBLOCK[15457], ref this._MF_WSBLOCK[15459] );
    return false;
  }
  /// <summary>
  /// Does no work and returns false.
  /// </summary>
  [System.Runtime.CompilerServices.SpecialNameAttribute()]
  private bool _MF_PERFORM_FHRSUB_113( ref uint _MF_LCLOC_2R_55, ref byte _MF_LCLOC_2R_56, ref byte _MF_LCLOC_2R_57, ref byte _MF_LCLOC_2R_58, ref byte _MF_LCLOC_2R_59, ref byte _MF_LCLOC_2R_60, ref byte _MF_LCLOC_2R_61, ref byte _MF_LCLOC_2R_62, ref byte _MF_LCLOC_2R_63, ref _MF_LCTYPE_1 _MF_LCDATA ) {
    return false;
  }
  /// <summary>
  /// Makes two CBL_XB0 calls in a fixed order, first pairing byte 15456 with 15459 and then byte
  /// 15457 with 15458; both pass the bytes by reference, so the second call sees any change made by
  /// the first.
  /// </summary>
  [System.Runtime.CompilerServices.SpecialNameAttribute()]
  private bool _MF_PERFORM_FHRSUB_118( ref uint _MF_LCLOC_2R_55, ref byte _MF_LCLOC_2R_56, ref byte _MF_LCLOC_2R_57, ref byte _MF_LCLOC_2R_58, ref byte _MF_LCLOC_2R_59, ref byte _MF_LCLOC_2R_60, ref byte _MF_LCLOC_2R_61, ref byte _MF_LCLOC_2R_62, ref byte _MF_LCLOC_2R_63, ref _MF_LCTYPE_1 _MF_LCDATA ) {
    QuabeVex.COBOL.Runtime.XB0API.CBL_XB0( ref this._MF_WSBLOCK[15456], ref this._MF_WSBLOCK[15459] );
    QuabeVex.COBOL.Runtime.XB0API.CBL_XB0( ref this._MF_WSBLOCK[15457], ref this._MF_WSBLOCK[15458] );
    return false;
  }
  /// <summary>
  /// Searches 255 fixed 11-byte entries starting at 12376. In each entry, byte 0 is a flag, bytes
  /// 1-4 and 5-8 are two big-endian 32-bit keys, and bytes 9-10 are a big-endian 16-bit value. An
  /// entry matches when both keys equal the four bytes at firstKeyOffset and secondKeyOffset; entry
  /// 2, for instance, has its first key at 12388-12391. The search stops at the first key match
  /// even when that entry's flag is not 1, so a later entry with the same keys is not considered.
  /// </summary>
  [System.Runtime.CompilerServices.SpecialNameAttribute()]
  private bool _MF_PERFORM_FHRSUB_127( ref uint _MF_LCLOC_2R_55, ref byte _MF_LCLOC_2R_56, ref byte _MF_LCLOC_2R_57, ref byte _MF_LCLOC_2R_58, ref byte _MF_LCLOC_2R_59, ref byte _MF_LCLOC_2R_60, ref byte _MF_LCLOC_2R_61, ref byte _MF_LCLOC_2R_62, ref byte _MF_LCLOC_2R_63, ref _MF_LCTYPE_1 _MF_LCDATA ) {
    this.tableIndex = 1;
    while ( true ) {
      bool _MF_COND_00010346 = true;
      // Past entry 255 the condition stays true, which ends the loop with tableIndex at 256 as the
      // "not found" marker.
      if ( !( this.tableIndex > 255 ) ) {
        _MF_COND_00010346 = false;
        // The second key is compared only when the first key already matches. A top byte of 128 or
        // more makes the shifted sum negative as an int, but both sides are built the same way, so
        // the equality test is still exact.
        if ( ( ( this._MF_WSBLOCK[12377 + ( this.tableIndex - 1 ) * 11] << 24 ) + ( this._MF_WSBLOCK[12378 + ( this.tableIndex - 1 ) * 11] << 16 ) + ( this._MF_WSBLOCK[12379 + ( this.tableIndex - 1 ) * 11] << 8 ) + this._MF_WSBLOCK[12380 + ( this.tableIndex - 1 ) * 11] ) == ( ( _MF_LCDATA.firstKeyData[_MF_LCDATA.firstKeyOffset] << 24 ) + ( _MF_LCDATA.firstKeyData[_MF_LCDATA.firstKeyOffset + 1] << 16 ) + ( _MF_LCDATA.firstKeyData[_MF_LCDATA.firstKeyOffset + 2] << 8 ) + _MF_LCDATA.firstKeyData[_MF_LCDATA.firstKeyOffset + 3] ) ) _MF_COND_00010346 = ( ( this._MF_WSBLOCK[12381 + ( this.tableIndex - 1 ) * 11] << 24 ) + ( this._MF_WSBLOCK[12382 + ( this.tableIndex - 1 ) * 11] << 16 ) + ( this._MF_WSBLOCK[12383 + ( this.tableIndex - 1 ) * 11] << 8 ) + this._MF_WSBLOCK[12384 + ( this.tableIndex - 1 ) * 11] ) == ( ( _MF_LCDATA.secondKeyData[_MF_LCDATA.secondKeyOffset] << 24 ) + ( _MF_LCDATA.secondKeyData[_MF_LCDATA.secondKeyOffset + 1] << 16 ) + ( _MF_LCDATA.secondKeyData[_MF_LCDATA.secondKeyOffset + 2] << 8 ) + _MF_LCDATA.secondKeyData[_MF_LCDATA.secondKeyOffset + 3] );
      }
      if ( _MF_COND_00010346 ) {
        break;
      }
      this.tableIndex++;
    }
    bool _MF_COND_00010376 = false;
    // The bounds check keeps the 256 "not found" marker from being used to index an entry.
    if ( !( this.tableIndex > 255 ) ) _MF_COND_00010376 = this._MF_WSBLOCK[12376 + ( this.tableIndex - 1 ) * 11] == 1;
    if ( _MF_COND_00010376 ) {
      // Reads the value bytes big-endian: 0x01 then 0x2C give 300.
      this.tableValue = (ushort) ( ( this._MF_WSBLOCK[12385 + ( this.tableIndex - 1 ) * 11] << 8 ) + this._MF_WSBLOCK[12386 + ( this.tableIndex - 1 ) * 11] );
    } else {
      // Both outcomes, no key match and a match whose flag byte is not 1, yield the default of 1,
      // so callers cannot tell them apart from tableValue alone.
      this.tableValue = 1;
    }
    return false;
  }
  /// <summary>
  /// Returns true when _MF_PERFORM_FHRSUB_131 returns true. Otherwise it returns true only if byte
  /// 5732 is 1 and either _MF_PERFORM_FHRSUB_130 returns true, or byte 15447 is not 7 and
  /// _MF_PERFORM_FHRSUB_129 returns true; in every other case it returns false.
  /// </summary>
  [System.Runtime.CompilerServices.SpecialNameAttribute()]
  private bool _MF_PERFORM_FHRSUB_132( ref uint _MF_LCLOC_2R_55, ref byte _MF_LCLOC_2R_56, ref byte _MF_LCLOC_2R_57, ref byte _MF_LCLOC_2R_58, ref byte _MF_LCLOC_2R_59, ref byte _MF_LCLOC_2R_60, ref byte _MF_LCLOC_2R_61, ref byte _MF_LCLOC_2R_62, ref byte _MF_LCLOC_2R_63, ref _MF_LCTYPE_1 _MF_LCDATA ) {
    if ( ! this._MF_PERFORM_FHRSUB_131( ref _MF_LCLOC_2R_55, ref _MF_LCLOC_2R_56, ref _MF_LCLOC_2R_57, ref _MF_LCLOC_2R_58, ref _MF_LCLOC_2R_59, ref _MF_LCLOC_2R_60, ref _MF_LCLOC_2R_61, ref _MF_LCLOC_2R_62, ref _MF_LCLOC_2R_63, ref _MF_LCDATA ) ) {
      // Short-circuiting sets which routines run: _130 is called only when byte 5732 is 1, and
      // _129 only when _130 returned false and byte 15447 is not 7. Reordering the operands would
      // change which side effects happen.
      if ( this._MF_WSBLOCK[5732] == 1 && ( this._MF_PERFORM_FHRSUB_130( ref _MF_LCLOC_2R_55, ref _MF_LCLOC_2R_56, ref _MF_LCLOC_2R_57, ref _MF_LCLOC_2R_58, ref _MF_LCLOC_2R_59, ref _MF_LCLOC_2R_60, ref _MF_LCLOC_2R_61, ref _MF_LCLOC_2R_62, ref _MF_LCLOC_2R_63, ref _MF_LCDATA ) || this._MF_WSBLOCK[15447] != 7 && this._MF_PERFORM_FHRSUB_129( ref _MF_LCLOC_2R_55, ref _MF_LCLOC_2R_56, ref _MF_LCLOC_2R_57, ref _MF_LCLOC_2R_58, ref _MF_LCLOC_2R_59, ref _MF_LCLOC_2R_60, ref _MF_LCLOC_2R_61, ref _MF_LCLOC_2R_62, ref _MF_LCLOC_2R_63, ref _MF_LCDATA ) ) ) {
      } else {
        return false;
      }
    }
    return true;
  }
  /// <summary>
  /// Passes four Reference views into working storage to CBL_XD0: 8 bytes at 520, 4 at 440, 2 at
  /// 2592 and 2 at 2594. These are references, not copies, so whatever the call writes lands
  /// directly in _MF_WSBLOCK. Returns false.
  /// </summary>
  [System.Runtime.CompilerServices.SpecialNameAttribute()]
  private bool _MF_PERFORM_FHRSUB_145( ref uint _MF_LCLOC_2R_55, ref byte _MF_LCLOC_2R_56, ref byte _MF_LCLOC_2R_57, ref byte _MF_LCLOC_2R_58, ref byte _MF_LCLOC_2R_59, ref byte _MF_LCLOC_2R_60, ref byte _MF_LCLOC_2R_61, ref byte _MF_LCLOC_2R_62, ref byte _MF_LCLOC_2R_63, ref _MF_LCTYPE_1 _MF_LCDATA ) {
    QuabeVex.COBOL.Runtime.XD0API.CBL_XD0( new QuabeVex.COBOL.Program.Reference( this._MF_WSBLOCK, 520, 8 ), new QuabeVex.COBOL.Program.Reference( this._MF_WSBLOCK, 440, 4 ), new QuabeVex.COBOL.Program.Reference( this._MF_WSBLOCK, 2592, 2 ), new QuabeVex.COBOL.Program.Reference( this._MF_WSBLOCK, 2594, 2 ) );
    return false;
  }
  /// <summary>
  /// Chooses one of two stored 32-bit big-endian values by the caller-bound selector byte: 0 picks
  /// offsets 16552-16555, and any nonzero value picks 16556-16559. Only the low 16 bits are kept,
  /// stored big-endian at 11048-11049. For example, bytes 00 01 02 03 give 66051 (0x00010203), so
  /// 11048 becomes 0x02 and 11049 becomes 0x03, and the upper half is dropped.
  /// </summary>
  [System.Runtime.CompilerServices.SpecialNameAttribute()]
  private bool _MF_PERFORM_FHRSUB_148( ref uint _MF_LCLOC_2R_55, ref byte _MF_LCLOC_2R_56, ref byte _MF_LCLOC_2R_57, ref byte _MF_LCLOC_2R_58, ref byte _MF_LCLOC_2R_59, ref byte _MF_LCLOC_2R_60, ref byte _MF_LCLOC_2R_61, ref byte _MF_LCLOC_2R_62, ref byte _MF_LCLOC_2R_63, ref _MF_LCTYPE_1 _MF_LCDATA ) {
    if ( _MF_LCDATA.selectorData[_MF_LCDATA.selectorOffset] == 0 ) {
      int storedValue = ( this._MF_WSBLOCK[16552] << 24 ) + ( this._MF_WSBLOCK[16553] << 16 ) + ( this._MF_WSBLOCK[16554] << 8 ) + this._MF_WSBLOCK[16555];
      this._MF_WSBLOCK[11048] = (byte) ( storedValue >> 8 );
      this._MF_WSBLOCK[11049] = (byte) storedValue;
    } else {
      int storedValue = ( this._MF_WSBLOCK[16556] << 24 ) + ( this._MF_WSBLOCK[16557] << 16 ) + ( this._MF_WSBLOCK[16558] << 8 ) + this._MF_WSBLOCK[16559];
      this._MF_WSBLOCK[11048] = (byte) ( storedValue >> 8 );
      this._MF_WSBLOCK[11049] = (byte) storedValue;
    }
    return false;
  }
  /// <summary>
  /// Sets working-storage byte 387 to 1 and returns false.
  /// </summary>
  [System.Runtime.CompilerServices.SpecialNameAttribute()]
  private bool _MF_PERFORM_FHRSUB_170( ref uint _MF_LCLOC_2R_55, ref byte _MF_LCLOC_2R_56, ref byte _MF_LCLOC_2R_57, ref byte _MF_LCLOC_2R_58, ref byte _MF_LCLOC_2R_59, ref byte _MF_LCLOC_2R_60, ref byte _MF_LCLOC_2R_61, ref byte _MF_LCLOC_2R_62, ref byte _MF_LCLOC_2R_63, ref _MF_LCTYPE_1 _MF_LCDATA ) {
    this._MF_WSBLOCK[387] = 1;
    return false;
  }
  /// <summary>
  /// Returns true when _MF_PERFORM_FHRSUB_194 returns true. Otherwise it returns true only if
  /// workValue7 is 0 and _MF_PERFORM_FHRSUB_193 returns true; _193 is not called at all when
  /// workValue7 is nonzero.
  /// </summary>
  [System.Runtime.CompilerServices.SpecialNameAttribute()]
  private bool _MF_PERFORM_FHRSUB_195( ref uint _MF_LCLOC_2R_55, ref byte _MF_LCLOC_2R_56, ref byte _MF_LCLOC_2R_57, ref byte _MF_LCLOC_2R_58, ref byte _MF_LCLOC_2R_59, ref byte _MF_LCLOC_2R_60, ref byte _MF_LCLOC_2R_61, ref byte _MF_LCLOC_2R_62, ref byte _MF_LCLOC_2R_63, ref _MF_LCTYPE_1 _MF_LCDATA ) {
    if ( ! this._MF_PERFORM_FHRSUB_194( ref _MF_LCLOC_2R_55, ref _MF_LCLOC_2R_56, ref _MF_LCLOC_2R_57, ref _MF_LCLOC_2R_58, ref _MF_LCLOC_2R_59, ref _MF_LCLOC_2R_60, ref _MF_LCLOC_2R_61, ref _MF_LCLOC_2R_62, ref _MF_LCLOC_2R_63, ref _MF_LCDATA ) ) {
      if ( _MF_LCDATA.workValue7 == 0 && this._MF_PERFORM_FHRSUB_193( ref _MF_LCLOC_2R_55, ref _MF_LCLOC_2R_56, ref _MF_LCLOC_2R_57, ref _MF_LCLOC_2R_58, ref _MF_LCLOC_2R_59, ref _MF_LCLOC_2R_60, ref _MF_LCLOC_2R_61, ref _MF_LCLOC_2R_62, ref _MF_LCLOC_2R_63, ref _MF_LCDATA ) ) {
      } else {
        return false;
      }
    }
    return true;
  }
  /// <summary>
  /// Builds the return code from the big-endian 16-bit value at bytes 410-411 (0x00, 0x23 gives
  /// 35). This is the value fs_status hands back to its caller.
  /// </summary>
  [System.Runtime.CompilerServices.SpecialNameAttribute()]
  private bool _MF_PERFORM_FHRSUB_198( ref uint _MF_LCLOC_2R_55, ref byte _MF_LCLOC_2R_56, ref byte _MF_LCLOC_2R_57, ref byte _MF_LCLOC_2R_58, ref byte _MF_LCLOC_2R_59, ref byte _MF_LCLOC_2R_60, ref byte _MF_LCLOC_2R_61, ref byte _MF_LCLOC_2R_62, ref byte _MF_LCLOC_2R_63, ref _MF_LCTYPE_1 _MF_LCDATA ) {
    _MF_LCDATA._MF_RETTEMP = ( this._MF_WSBLOCK[410] << 8 ) + this._MF_WSBLOCK[411];
    return true;
  }
  /// <summary>
  /// Each call gets a new _MF_LCTYPE_1, so pointer bindings from one call never carry into the
  /// next; only _MF_WSBLOCK and the instance fields persist. The order is initialisation, then
  /// binding the two References as request and response, then _MF_PERFORM_FHRSUB_1 with 0 as its
  /// tenth argument. FHREDIR_FUNC and mts_region_fs_name enter the same routine with other
  /// constants.
  /// </summary>
  [QuabeVex.COBOL.Info.CallableAttribute()]
  public int bm( QuabeVex.COBOL.Program.Reference param11, QuabeVex.COBOL.Program.Reference param12 ) {
    _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
    uint _MF_LCLOC_04EC = 0;
    byte _MF_LCLOC_2R_107 = 0, _MF_LCLOC_2R_108 = 0, _MF_LCLOC_2R_109 = 0, _MF_LCLOC_2R_110 = 0, _MF_LCLOC_2R_111 = 0, _MF_LCLOC_2R_112 = 0, _MF_LCLOC_2R_113 = 0, _MF_LCLOC_2R_114 = 0;
    try {
      this._MF_INITDAT_FHRSUB( ref _MF_LCDATA );
      QuabeVex.COBOL.Program.Reference.SetAddressToPointer( param11 , ref _MF_LCDATA.requestData , ref _MF_LCDATA.requestOffset );
      QuabeVex.COBOL.Program.Reference.SetAddressToPointer( param12 , ref _MF_LCDATA.responseData , ref _MF_LCDATA.responseOffset );
      // The routine's bool result is discarded; the caller sees only the _MF_RETTEMP value the
      // chain leaves behind.
      if ( ! this._MF_PERFORM_FHRSUB_1( ref _MF_LCLOC_04EC, ref _MF_LCLOC_2R_107, ref _MF_LCLOC_2R_108, ref _MF_LCLOC_2R_109, ref _MF_LCLOC_2R_110, ref _MF_LCLOC_2R_111, ref _MF_LCLOC_2R_112, ref _MF_LCLOC_2R_113, ref _MF_LCLOC_2R_114, 0, ref _MF_LCDATA ) ) {
      }
    } finally {
      // This sits in finally so the run-unit exit is reported even when an exception propagates;
      // in that case the return statement below is not reached.
      QuabeVex.COBOL.Program.Control.ProgramExit( _MF_LCDATA._MF_THREAD_ID );
    }
    // Returns whatever the called routines stored in _MF_RETTEMP during this call.
    return _MF_LCDATA._MF_RETTEMP;
  }
  [QuabeVex.COBOL.Info.CallableAttribute()]
  public int FHREDIR_FUNC( QuabeVex.COBOL.Program.Reference param11, QuabeVex.COBOL.Program.Reference param12 ) {
    _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
    uint _MF_LCLOC_04EC = 0;
    byte _MF_LCLOC_2R_107 = 0, _MF_LCLOC_2R_108 = 0, _MF_LCLOC_2R_109 = 0, _MF_LCLOC_2R_110 = 0, _MF_LCLOC_2R_111 = 0, _MF_LCLOC_2R_112 = 0, _MF_LCLOC_2R_113 = 0, _MF_LCLOC_2R_114 = 0;
    try {
      this._MF_INITDAT_FHRSUB( ref _MF_LCDATA );
      QuabeVex.COBOL.Program.Reference.SetAddressToPointer( param11 , ref _MF_LCDATA.requestData , ref _MF_LCDATA.requestOffset );
      QuabeVex.COBOL.Program.Reference.SetAddressToPointer( param12 , ref _MF_LCDATA.responseData , ref _MF_LCDATA.responseOffset );
      if ( ! this._MF_PERFORM_FHRSUB_1( ref _MF_LCLOC_04EC, ref _MF_LCLOC_2R_107, ref _MF_LCLOC_2R_108, ref _MF_LCLOC_2R_109, ref _MF_LCLOC_2R_110, ref _MF_LCLOC_2R_111, ref _MF_LCLOC_2R_112, ref _MF_LCLOC_2R_113, ref _MF_LCLOC_2R_114, 196608, ref _MF_LCDATA ) ) {
      }
    } finally {
      QuabeVex.COBOL.Program.Control.ProgramExit( _MF_LCDATA._MF_THREAD_ID );
    }
    return _MF_LCDATA._MF_RETTEMP;
  }
  [QuabeVex.COBOL.Info.CallableAttribute()]
  public int mts_region_fs_name( QuabeVex.COBOL.Program.Reference param11 ) {
    _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
    uint _MF_LCLOC_04EC = 0;
    byte _MF_LCLOC_2R_107 = 0, _MF_LCLOC_2R_108 = 0, _MF_LCLOC_2R_109 = 0, _MF_LCLOC_2R_110 = 0, _MF_LCLOC_2R_111 = 0, _MF_LCLOC_2R_112 = 0, _MF_LCLOC_2R_113 = 0, _MF_LCLOC_2R_114 = 0;
    try {
      this._MF_INITDAT_FHRSUB( ref _MF_LCDATA );
      QuabeVex.COBOL.Program.Reference.SetAddressToPointer( param11 , ref _MF_LCDATA.regionNameData , ref _MF_LCDATA.regionNameOffset );
      if ( ! this._MF_PERFORM_FHRSUB_1( ref _MF_LCLOC_04EC, ref _MF_LCLOC_2R_107, ref _MF_LCLOC_2R_108, ref _MF_LCLOC_2R_109, ref _MF_LCLOC_2R_110, ref _MF_LCLOC_2R_111, ref _MF_LCLOC_2R_112, ref _MF_LCLOC_2R_113, ref _MF_LCLOC_2R_114, 262144, ref _MF_LCDATA ) ) {
      }
    } finally {
      QuabeVex.COBOL.Program.Control.ProgramExit( _MF_LCDATA._MF_THREAD_ID );
    }
    return _MF_LCDATA._MF_RETTEMP;
  }
  [QuabeVex.COBOL.Info.CallableAttribute()]
  public int FS_OPEN_FILE( QuabeVex.COBOL.Program.Reference param11, ref byte param12, ref byte param13, ref byte param14, QuabeVex.COBOL.Program.Reference param15 ) {
    _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
    uint _MF_LCLOC_04EC = 0;
    byte _MF_LCLOC_2R_115 = 0, _MF_LCLOC_2R_116 = 0, _MF_LCLOC_2R_117 = 0, _MF_LCLOC_2R_118 = 0, _MF_LCLOC_2R_119 = 0;
    try {
      this._MF_INITDAT_FHRSUB( ref _MF_LCDATA );
      QuabeVex.COBOL.Program.Reference.SetAddressToPointer( param11 , ref _MF_LCDATA.fileNameData , ref _MF_LCDATA.fileNameOffset );
      QuabeVex.COBOL.Program.Reference.SetAddressToPointer( param15 , ref _MF_LCDATA.fileHandleData , ref _MF_LCDATA.fileHandleOffset );
      if ( ! this._MF_PERFORM_FHRSUB_47( ref _MF_LCLOC_04EC, ref param12, ref param13, ref param14, ref _MF_LCLOC_2R_115, ref _MF_LCLOC_2R_116, ref _MF_LCLOC_2R_117, ref _MF_LCLOC_2R_118, ref _MF_LCLOC_2R_119, ref _MF_LCDATA ) ) {
      }
    } finally {
      QuabeVex.COBOL.Program.Control.ProgramExit( _MF_LCDATA._MF_THREAD_ID );
    }
    return _MF_LCDATA._MF_RETTEMP;
  }
  [QuabeVex.COBOL.Info.CallableAttribute()]
  public int FS_CREATE_FILE( QuabeVex.COBOL.Program.Reference param11, ref byte param12, ref byte param13, ref byte param14, QuabeVex.COBOL.Program.Reference param15 ) {
    _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
    uint _MF_LCLOC_04EC = 0;
    byte _MF_LCLOC_2R_115 = 0, _MF_LCLOC_2R_116 = 0, _MF_LCLOC_2R_117 = 0, _MF_LCLOC_2R_118 = 0, _MF_LCLOC_2R_119 = 0;
    try {
      this._MF_INITDAT_FHRSUB( ref _MF_LCDATA );
      QuabeVex.COBOL.Program.Reference.SetAddressToPointer( param11 , ref _MF_LCDATA.fileNameData , ref _MF_LCDATA.fileNameOffset );
      QuabeVex.COBOL.Program.Reference.SetAddressToPointer( param15 , ref _MF_LCDATA.fileHandleData , ref _MF_LCDATA.fileHandleOffset );
      if ( ! this._MF_PERFORM_FHRSUB_39( ref _MF_LCLOC_04EC, ref param12, ref param13, ref param14, ref _MF_LCLOC_2R_115, ref _MF_LCLOC_2R_116, ref _MF_LCLOC_2R_117, ref _MF_LCLOC_2R_118, ref _MF_LCLOC_2R_119, ref _MF_LCDATA ) ) {
      }
    } finally {
      QuabeVex.COBOL.Program.Control.ProgramExit( _MF_LCDATA._MF_THREAD_ID );
    }
    return _MF_LCDATA._MF_RETTEMP;
  }
  [QuabeVex.COBOL.Info.CallableAttribute()]
  public int FS_CLOSE_FILE( QuabeVex.COBOL.Program.Reference param11 ) {
    _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
    uint _MF_LCLOC_04EC = 0;
    byte _MF_LCLOC_2R_115 = 0, _MF_LCLOC_2R_116 = 0, _MF_LCLOC_2R_117 = 0, _MF_LCLOC_2R_118 = 0, _MF_LCLOC_2R_119 = 0, _MF_LCLOC_2R_120 = 0, _MF_LCLOC_2R_121 = 0, _MF_LCLOC_2R_122 = 0;
    try {
      this._MF_INITDAT_FHRSUB( ref _MF_LCDATA );
      QuabeVex.COBOL.Program.Reference.SetAddressToPointer( param11 , ref _MF_LCDATA.fileHandleData , ref _MF_LCDATA.fileHandleOffset );
      if ( ! this._MF_PERFORM_FHRSUB_38( ref _MF_LCLOC_04EC, ref _MF_LCLOC_2R_115, ref _MF_LCLOC_2R_116, ref _MF_LCLOC_2R_117, ref _MF_LCLOC_2R_118, ref _MF_LCLOC_2R_119, ref _MF_LCLOC_2R_120, ref _MF_LCLOC_2R_121, ref _MF_LCLOC_2R_122, ref _MF_LCDATA ) ) {
      }
    } finally {
      QuabeVex.COBOL.Program.Control.ProgramExit( _MF_LCDATA._MF_THREAD_ID );
    }
    return _MF_LCDATA._MF_RETTEMP;
  }
  [QuabeVex.COBOL.Info.CallableAttribute()]
  public int FS_READ_FILE( QuabeVex.COBOL.Program.Reference param11, QuabeVex.COBOL.Program.Reference param12, QuabeVex.COBOL.Program.Reference param13, ref byte param14, QuabeVex.COBOL.Program.Reference param15 ) {
    _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
    uint _MF_LCLOC_04EC = 0;
    byte _MF_LCLOC_2R_119 = 0, _MF_LCLOC_2R_120 = 0, _MF_LCLOC_2R_121 = 0, _MF_LCLOC_2R_122 = 0, _MF_LCLOC_2R_123 = 0, _MF_LCLOC_2R_124 = 0, _MF_LCLOC_2R_125 = 0;
    try {
      this._MF_INITDAT_FHRSUB( ref _MF_LCDATA );
      QuabeVex.COBOL.Program.Reference.SetAddressToPointer( param11 , ref _MF_LCDATA.fileHandleData , ref _MF_LCDATA.fileHandleOffset );
      QuabeVex.COBOL.Program.Reference.SetAddressToPointer( param12 , ref _MF_LCDATA.recordData , ref _MF_LCDATA.recordOffset );
      QuabeVex.COBOL.Program.Reference.SetAddressToPointer( param13 , ref _MF_LCDATA.recordLengthData , ref _MF_LCDATA.recordLengthOffset );
      QuabeVex.COBOL.Program.Reference.SetAddressToPointer( param15 , ref _MF_LCDATA.ioStatusData , ref _MF_LCDATA.ioStatusOffset );
      // The local byte list is reordered around param14, so the caller's byte sits in the fifth
      // ref slot of _MF_PERFORM_FHRSUB_35.
      if ( ! this._MF_PERFORM_FHRSUB_35( ref _MF_LCLOC_04EC, ref _MF_LCLOC_2R_120, ref _MF_LCLOC_2R_121, ref _MF_LCLOC_2R_122, ref param14, ref _MF_LCLOC_2R_119, ref _MF_LCLOC_2R_123, ref _MF_LCLOC_2R_124, ref _MF_LCLOC_2R_125, ref _MF_LCDATA ) ) {
      }
    } finally {
      QuabeVex.COBOL.Program.Control.ProgramExit( _MF_LCDATA._MF_THREAD_ID );
    }
    return _MF_LCDATA._MF_RETTEMP;
  }
  [QuabeVex.COBOL.Info.CallableAttribute()]
  public int FS_WRITE_FILE( QuabeVex.COBOL.Program.Reference param11, QuabeVex.COBOL.Program.Reference param12, QuabeVex.COBOL.Program.Reference param13, ref byte param14, QuabeVex.COBOL.Program.Reference param15 ) {
    _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
    uint _MF_LCLOC_04EC = 0;
    byte _MF_LCLOC_2R_119 = 0, _MF_LCLOC_2R_120 = 0, _MF_LCLOC_2R_121 = 0, _MF_LCLOC_2R_122 = 0, _MF_LCLOC_2R_123 = 0, _MF_LCLOC_2R_124 = 0, _MF_LCLOC_2R_125 = 0;
    try {
      this._MF_INITDAT_FHRSUB( ref _MF_LCDATA );
      QuabeVex.COBOL.Program.Reference.SetAddressToPointer( param11 , ref _MF_LCDATA.fileHandleData , ref _MF_LCDATA.fileHandleOffset );
      QuabeVex.COBOL.Program.Reference.SetAddressToPointer( param12 , ref _MF_LCDATA.recordData , ref _MF_LCDATA.recordOffset );
      QuabeVex.COBOL.Program.Reference.SetAddressToPointer( param13 , ref _MF_LCDATA.recordLengthData , ref _MF_LCDATA.recordLengthOffset );
      QuabeVex.COBOL.Program.Reference.SetAddressToPointer( param15 , ref _MF_LCDATA.ioStatusData , ref _MF_LCDATA.ioStatusOffset );
      if ( ! this._MF_PERFORM_FHRSUB_33( ref _MF_LCLOC_04EC, ref _MF_LCLOC_2R_120, ref _MF_LCLOC_2R_121, ref _MF_LCLOC_2R_122, ref param14, ref _MF_LCLOC_2R_119, ref _MF_LCLOC_2R_123, ref _MF_LCLOC_2R_124, ref _MF_LCLOC_2R_125, ref _MF_LCDATA ) ) {
      }
    } finally {
      QuabeVex.COBOL.Program.Control.ProgramExit( _MF_LCDATA._MF_THREAD_ID );
    }
    return _MF_LCDATA._MF_RETTEMP;
  }
  [QuabeVex.COBOL.Info.CallableAttribute()]
  public int FS_DELETE_FILE( QuabeVex.COBOL.Program.Reference param11 ) {
    _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
    uint _MF_LCLOC_04EC = 0;
    byte _MF_LCLOC_2R_115 = 0, _MF_LCLOC_2R_116 = 0, _MF_LCLOC_2R_117 = 0, _MF_LCLOC_2R_118 = 0, _MF_LCLOC_2R_119 = 0, _MF_LCLOC_2R_120 = 0, _MF_LCLOC_2R_121 = 0, _MF_LCLOC_2R_122 = 0;
    try {
      this._MF_INITDAT_FHRSUB( ref _MF_LCDATA );
      QuabeVex.COBOL.Program.Reference.SetAddressToPointer( param11 , ref _MF_LCDATA.fileNameData , ref _MF_LCDATA.fileNameOffset );
      if ( ! this._MF_PERFORM_FHRSUB_32( ref _MF_LCLOC_04EC, ref _MF_LCLOC_2R_115, ref _MF_LCLOC_2R_116, ref _MF_LCLOC_2R_117, ref _MF_LCLOC_2R_118, ref _MF_LCLOC_2R_119, ref _MF_LCLOC_2R_120, ref _MF_LCLOC_2R_121, ref _MF_LCLOC_2R_122, ref _MF_LCDATA ) ) {
      }
    } finally {
      QuabeVex.COBOL.Program.Control.ProgramExit( _MF_LCDATA._MF_THREAD_ID );
    }
    return _MF_LCDATA._MF_RETTEMP;
  }
  [QuabeVex.COBOL.Info.CallableAttribute()]
  public int FS_DELETE_DIR( QuabeVex.COBOL.Program.Reference param11 ) {
    _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
    uint _MF_LCLOC_04EC = 0;
    byte _MF_LCLOC_2R_115 = 0, _MF_LCLOC_2R_116 = 0, _MF_LCLOC_2R_117 = 0, _MF_LCLOC_2R_118 = 0, _MF_LCLOC_2R_119 = 0, _MF_LCLOC_2R_120 = 0, _MF_LCLOC_2R_121 = 0, _MF_LCLOC_2R_122 = 0;
    try {
      this._MF_INITDAT_FHRSUB( ref _MF_LCDATA );
      QuabeVex.COBOL.Program.Reference.SetAddressToPointer( param11 , ref _MF_LCDATA.fileNameData , ref _MF_LCDATA.fileNameOffset );
      if ( ! this._MF_PERFORM_FHRSUB_30( ref _MF_LCLOC_04EC, ref _MF_LCLOC_2R_115, ref _MF_LCLOC_2R_116, ref _MF_LCLOC_2R_117, ref _MF_LCLOC_2R_118, ref _MF_LCLOC_2R_119, ref _MF_LCLOC_2R_120, ref _MF_LCLOC_2R_121, ref _MF_LCLOC_2R_122, ref _MF_LCDATA ) ) {
      }
    } finally {
      QuabeVex.COBOL.Program.Control.ProgramExit( _MF_LCDATA._MF_THREAD_ID );
    }
    return _MF_LCDATA._MF_RETTEMP;
  }
  [QuabeVex.COBOL.Info.CallableAttribute()]
  public int FS_CREATE_DIR( QuabeVex.COBOL.Program.Reference param11 ) {
    _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
    uint _MF_LCLOC_04EC = 0;
    byte _MF_LCLOC_2R_115 = 0, _MF_LCLOC_2R_116 = 0, _MF_LCLOC_2R_117 = 0, _MF_LCLOC_2R_118 = 0, _MF_LCLOC_2R_119 = 0, _MF_LCLOC_2R_120 = 0, _MF_LCLOC_2R_121 = 0, _MF_LCLOC_2R_122 = 0;
    try {
      this._MF_INITDAT_FHRSUB( ref _MF_LCDATA );
      QuabeVex.COBOL.Program.Reference.SetAddressToPointer( param11 , ref _MF_LCDATA.fileNameData , ref _MF_LCDATA.fileNameOffset );
      if ( ! this._MF_PERFORM_FHRSUB_29( ref _MF_LCLOC_04EC, ref _MF_LCLOC_2R_115, ref _MF_LCLOC_2R_116, ref _MF_LCLOC_2R_117, ref _MF_LCLOC_2R_118, ref _MF_LCLOC_2R_119, ref _MF_LCLOC_2R_120, ref _MF_LCLOC_2R_121, ref _MF_LCLOC_2R_122, ref _MF_LCDATA ) ) {
      }
    } finally {
      QuabeVex.COBOL.Program.Control.ProgramExit( _MF_LCDATA._MF_THREAD_ID );
    }
    return _MF_LCDATA._MF_RETTEMP;
  }
  [QuabeVex.COBOL.Info.CallableAttribute()]
  public int FS_CHECK_FILE_EXIST( QuabeVex.COBOL.Program.Reference param11, QuabeVex.COBOL.Program.Reference param12 ) {
    _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
    uint _MF_LCLOC_04EC = 0;
    byte _MF_LCLOC_2R_115 = 0, _MF_LCLOC_2R_116 = 0, _MF_LCLOC_2R_117 = 0, _MF_LCLOC_2R_118 = 0, _MF_LCLOC_2R_119 = 0, _MF_LCLOC_2R_120 = 0, _MF_LCLOC_2R_121 = 0, _MF_LCLOC_2R_122 = 0;
    try {
      this._MF_INITDAT_FHRSUB( ref _MF_LCDATA );
      QuabeVex.COBOL.Program.Reference.SetAddressToPointer( param11 , ref _MF_LCDATA.fileNameData , ref _MF_LCDATA.fileNameOffset );
      QuabeVex.COBOL.Program.Reference.SetAddressToPointer( param12 , ref _MF_LCDATA.existResultData , ref _MF_LCDATA.existResultOffset );
      if ( ! this._MF_PERFORM_FHRSUB_28( ref _MF_LCLOC_04EC, ref _MF_LCLOC_2R_115, ref _MF_LCLOC_2R_116, ref _MF_LCLOC_2R_117, ref _MF_LCLOC_2R_118, ref _MF_LCLOC_2R_119, ref _MF_LCLOC_2R_120, ref _MF_LCLOC_2R_121, ref _MF_LCLOC_2R_122, ref _MF_LCDATA ) ) {
      }
    } finally {
      QuabeVex.COBOL.Program.Control.ProgramExit( _MF_LCDATA._MF_THREAD_ID );
    }
    return _MF_LCDATA._MF_RETTEMP;
  }
  [QuabeVex.COBOL.Info.CallableAttribute()]
  public int FS_RENAME_FILE( QuabeVex.COBOL.Program.Reference param11, QuabeVex.COBOL.Program.Reference param12 ) {
    _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
    uint _MF_LCLOC_04EC = 0;
    byte _MF_LCLOC_2R_115 = 0, _MF_LCLOC_2R_116 = 0, _MF_LCLOC_2R_117 = 0, _MF_LCLOC_2R_118 = 0, _MF_LCLOC_2R_119 = 0, _MF_LCLOC_2R_120 = 0, _MF_LCLOC_2R_121 = 0, _MF_LCLOC_2R_122 = 0;
    try {
      this._MF_INITDAT_FHRSUB( ref _MF_LCDATA );
      QuabeVex.COBOL.Program.Reference.SetAddressToPointer( param11 , ref _MF_LCDATA.fileNameData , ref _MF_LCDATA.fileNameOffset );
      QuabeVex.COBOL.Program.Reference.SetAddressToPointer( param12 , ref _MF_LCDATA.secondNameData , ref _MF_LCDATA.secondNameOffset );
      if ( ! this._MF_PERFORM_FHRSUB_27( ref _MF_LCLOC_04EC, ref _MF_LCLOC_2R_115, ref _MF_LCLOC_2R_116, ref _MF_LCLOC_2R_117, ref _MF_LCLOC_2R_118, ref _MF_LCLOC_2R_119, ref _MF_LCLOC_2R_120, ref _MF_LCLOC_2R_121, ref _MF_LCLOC_2R_122, ref _MF_LCDATA ) ) {
      }
    } finally {
      QuabeVex.COBOL.Program.Control.ProgramExit( _MF_LCDATA._MF_THREAD_ID );
    }
    return _MF_LCDATA._MF_RETTEMP;
  }
  [QuabeVex.COBOL.Info.CallableAttribute()]
  public int FS_COPY_FILE( QuabeVex.COBOL.Program.Reference param11, QuabeVex.COBOL.Program.Reference param12 ) {
    _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
    uint _MF_LCLOC_04EC = 0;
    byte _MF_LCLOC_2R_115 = 0, _MF_LCLOC_2R_116 = 0, _MF_LCLOC_2R_117 = 0, _MF_LCLOC_2R_118 = 0, _MF_LCLOC_2R_119 = 0, _MF_LCLOC_2R_120 = 0, _MF_LCLOC_2R_121 = 0, _MF_LCLOC_2R_122 = 0;
    try {
      this._MF_INITDAT_FHRSUB( ref _MF_LCDATA );
      QuabeVex.COBOL.Program.Reference.SetAddressToPointer( param11 , ref _MF_LCDATA.fileNameData , ref _MF_LCDATA.fileNameOffset );
      QuabeVex.COBOL.Program.Reference.SetAddressToPointer( param12 , ref _MF_LCDATA.secondNameData , ref _MF_LCDATA.secondNameOffset );
      if ( ! this._MF_PERFORM_FHRSUB_24( ref _MF_LCLOC_04EC, ref _MF_LCLOC_2R_115, ref _MF_LCLOC_2R_116, ref _MF_LCLOC_2R_117, ref _MF_LCLOC_2R_118, ref _MF_LCLOC_2R_119, ref _MF_LCLOC_2R_120, ref _MF_LCLOC_2R_121, ref _MF_LCLOC_2R_122, ref _MF_LCDATA ) ) {
      }
    } finally {
      QuabeVex.COBOL.Program.Control.ProgramExit( _MF_LCDATA._MF_THREAD_ID );
    }
    return _MF_LCDATA._MF_RETTEMP;
  }
  [QuabeVex.COBOL.Info.CallableAttribute()]
  public int FS_REPLACE_FILE( QuabeVex.COBOL.Program.Reference param11, QuabeVex.COBOL.Program.Reference param12, QuabeVex.COBOL.Program.Reference param13, QuabeVex.COBOL.Program.Reference param14 ) {
    _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
    uint _MF_LCLOC_04EC = 0;
    byte _MF_LCLOC_2R_115 = 0, _MF_LCLOC_2R_116 = 0, _MF_LCLOC_2R_117 = 0, _MF_LCLOC_2R_118 = 0, _MF_LCLOC_2R_119 = 0, _MF_LCLOC_2R_120 = 0, _MF_LCLOC_2R_121 = 0, _MF_LCLOC_2R_122 = 0;
    try {
      this._MF_INITDAT_FHRSUB( ref _MF_LCDATA );
      QuabeVex.COBOL.Program.Reference.SetAddressToPointer( param11 , ref _MF_LCDATA.fileNameData , ref _MF_LCDATA.fileNameOffset );
      QuabeVex.COBOL.Program.Reference.SetAddressToPointer( param12 , ref _MF_LCDATA.secondNameData , ref _MF_LCDATA.secondNameOffset );
      QuabeVex.COBOL.Program.Reference.SetAddressToPointer( param13 , ref _MF_LCDATA.thirdNameData , ref _MF_LCDATA.thirdNameOffset );
      QuabeVex.COBOL.Program.Reference.SetAddressToPointer( param14 , ref _MF_LCDATA.fourthNameData , ref _MF_LCDATA.fourthNameOffset );
      if ( ! this._MF_PERFORM_FHRSUB_23( ref _MF_LCLOC_04EC, ref _MF_LCLOC_2R_115, ref _MF_LCLOC_2R_116, ref _MF_LCLOC_2R_117, ref _MF_LCLOC_2R_118, ref _MF_LCLOC_2R_119, ref _MF_LCLOC_2R_120, ref _MF_LCLOC_2R_121, ref _MF_LCLOC_2R_122, ref _MF_LCDATA ) ) {
      }
    } finally {
      QuabeVex.COBOL.Program.Control.ProgramExit( _MF_LCDATA._MF_THREAD_ID );
    }
    return _MF_LCDATA._MF_RETTEMP;
  }
  [QuabeVex.COBOL.Info.CallableAttribute()]
  public int FS_LOCATE_FILE( QuabeVex.COBOL.Program.Reference param11, ref byte param12, QuabeVex.COBOL.Program.Reference param13, ref byte param14, ref byte param15 ) {
    _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
    uint _MF_LCLOC_04EC = 0;
    byte _MF_LCLOC_2R_116 = 0, _MF_LCLOC_2R_117 = 0, _MF_LCLOC_2R_118 = 0, _MF_LCLOC_2R_119 = 0, _MF_LCLOC_2R_120 = 0;
    try {
      this._MF_INITDAT_FHRSUB( ref _MF_LCDATA );
      QuabeVex.COBOL.Program.Reference.SetAddressToPointer( param11 , ref _MF_LCDATA.locateNameData , ref _MF_LCDATA.locateNameOffset );
      QuabeVex.COBOL.Program.Reference.SetAddressToPointer( param13 , ref _MF_LCDATA.locateResultData , ref _MF_LCDATA.locateResultOffset );
      if ( ! this._MF_PERFORM_FHRSUB_20( ref _MF_LCLOC_04EC, ref _MF_LCLOC_2R_116, ref _MF_LCLOC_2R_117, ref _MF_LCLOC_2R_118, ref _MF_LCLOC_2R_119, ref param12, ref param14, ref param15, ref _MF_LCLOC_2R_120, ref _MF_LCDATA ) ) {
      }
    } finally {
      QuabeVex.COBOL.Program.Control.ProgramExit( _MF_LCDATA._MF_THREAD_ID );
    }
    return _MF_LCDATA._MF_RETTEMP;
  }
  [QuabeVex.COBOL.Info.CallableAttribute()]
  public int FS_GET_OS_INFO( QuabeVex.COBOL.Program.Reference param11 ) {
    _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
    uint _MF_LCLOC_04EC = 0;
    byte _MF_LCLOC_2R_115 = 0, _MF_LCLOC_2R_116 = 0, _MF_LCLOC_2R_117 = 0, _MF_LCLOC_2R_118 = 0, _MF_LCLOC_2R_119 = 0, _MF_LCLOC_2R_120 = 0, _MF_LCLOC_2R_121 = 0, _MF_LCLOC_2R_122 = 0;
    try {
      this._MF_INITDAT_FHRSUB( ref _MF_LCDATA );
      QuabeVex.COBOL.Program.Reference.SetAddressToPointer( param11 , ref _MF_LCDATA.osInfoData , ref _MF_LCDATA.osInfoOffset );
      if ( ! this._MF_PERFORM_FHRSUB_18( ref _MF_LCLOC_04EC, ref _MF_LCLOC_2R_115, ref _MF_LCLOC_2R_116, ref _MF_LCLOC_2R_117, ref _MF_LCLOC_2R_118, ref _MF_LCLOC_2R_119, ref _MF_LCLOC_2R_120, ref _MF_LCLOC_2R_121, ref _MF_LCLOC_2R_122, ref _MF_LCDATA ) ) {
      }
    } finally {
      QuabeVex.COBOL.Program.Control.ProgramExit( _MF_LCDATA._MF_THREAD_ID );
    }
    return _MF_LCDATA._MF_RETTEMP;
  }
  [QuabeVex.COBOL.Info.CallableAttribute()]
  public int FS_GET_FS_VERSION( QuabeVex.COBOL.Program.Reference param11, ref byte param12 ) {
    _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
    uint _MF_LCLOC_04EC = 0;
    byte _MF_LCLOC_2R_117 = 0, _MF_LCLOC_2R_118 = 0, _MF_LCLOC_2R_119 = 0, _MF_LCLOC_2R_120 = 0, _MF_LCLOC_2R_121 = 0, _MF_LCLOC_2R_122 = 0, _MF_LCLOC_2R_123 = 0;
    try {
      this._MF_INITDAT_FHRSUB( ref _MF_LCDATA );
      QuabeVex.COBOL.Program.Reference.SetAddressToPointer( param11 , ref _MF_LCDATA.fileNameData , ref _MF_LCDATA.fileNameOffset );
      if ( ! this._MF_PERFORM_FHRSUB_17( ref _MF_LCLOC_04EC, ref _MF_LCLOC_2R_117, ref _MF_LCLOC_2R_118, ref _MF_LCLOC_2R_119, ref param12, ref _MF_LCLOC_2R_120, ref _MF_LCLOC_2R_121, ref _MF_LCLOC_2R_122, ref _MF_LCLOC_2R_123, ref _MF_LCDATA ) ) {
      }
    } finally {
      QuabeVex.COBOL.Program.Control.ProgramExit( _MF_LCDATA._MF_THREAD_ID );
    }
    return _MF_LCDATA._MF_RETTEMP;
  }
  [QuabeVex.COBOL.Info.CallableAttribute()]
  public int FS_GET_FHREDIR_CONFIG( QuabeVex.COBOL.Program.Reference param11, QuabeVex.COBOL.Program.Reference param12, ref byte param13 ) {
    _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
    uint _MF_LCLOC_04EC = 0;
    byte _MF_LCLOC_2R_115 = 0, _MF_LCLOC_2R_116 = 0, _MF_LCLOC_2R_117 = 0, _MF_LCLOC_2R_118 = 0, _MF_LCLOC_2R_119 = 0, _MF_LCLOC_2R_120 = 0, _MF_LCLOC_2R_121 = 0;
    try {
      this._MF_INITDAT_FHRSUB( ref _MF_LCDATA );
      QuabeVex.COBOL.Program.Reference.SetAddressToPointer( param11 , ref _MF_LCDATA.fileNameData , ref _MF_LCDATA.fileNameOffset );
      QuabeVex.COBOL.Program.Reference.SetAddressToPointer( param12 , ref _MF_LCDATA.secondNameData , ref _MF_LCDATA.secondNameOffset );
      if ( ! this._MF_PERFORM_FHRSUB_16( ref _MF_LCLOC_04EC, ref _MF_LCLOC_2R_115, ref _MF_LCLOC_2R_116, ref _MF_LCLOC_2R_117, ref param13, ref _MF_LCLOC_2R_118, ref _MF_LCLOC_2R_119, ref _MF_LCLOC_2R_120, ref _MF_LCLOC_2R_121, ref _MF_LCDATA ) ) {
      }
    } finally {
      QuabeVex.COBOL.Program.Control.ProgramExit( _MF_LCDATA._MF_THREAD_ID );
    }
    return _MF_LCDATA._MF_RETTEMP;
  }
  [QuabeVex.COBOL.Info.CallableAttribute()]
  public int FS_SET_REMOTE_SUPPORT( ref byte param11 ) {
    _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
    uint _MF_LCLOC_04EC = 0;
    byte _MF_LCLOC_2R_115 = 0, _MF_LCLOC_2R_116 = 0, _MF_LCLOC_2R_117 = 0, _MF_LCLOC_2R_118 = 0, _MF_LCLOC_2R_119 = 0, _MF_LCLOC_2R_120 = 0, _MF_LCLOC_2R_121 = 0;
    try {
      this._MF_INITDAT_FHRSUB( ref _MF_LCDATA );
      if ( ! this._MF_PERFORM_FHRSUB_15( ref _MF_LCLOC_04EC, ref _MF_LCLOC_2R_115, ref _MF_LCLOC_2R_116, ref _MF_LCLOC_2R_117, ref param11, ref _MF_LCLOC_2R_118, ref _MF_LCLOC_2R_119, ref _MF_LCLOC_2R_120, ref _MF_LCLOC_2R_121, ref _MF_LCDATA ) ) {
      }
    } finally {
      QuabeVex.COBOL.Program.Control.ProgramExit( _MF_LCDATA._MF_THREAD_ID );
    }
    return _MF_LCDATA._MF_RETTEMP;
  }
  [QuabeVex.COBOL.Info.CallableAttribute()]
  public int FS_RESNAME( QuabeVex.COBOL.Program.Reference param11, QuabeVex.COBOL.Program.Reference param12 ) {
    _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
    uint _MF_LCLOC_04EC = 0;
    byte _MF_LCLOC_2R_115 = 0, _MF_LCLOC_2R_116 = 0, _MF_LCLOC_2R_117 = 0, _MF_LCLOC_2R_118 = 0, _MF_LCLOC_2R_119 = 0, _MF_LCLOC_2R_120 = 0, _MF_LCLOC_2R_121 = 0, _MF_LCLOC_2R_122 = 0;
    try {
      this._MF_INITDAT_FHRSUB( ref _MF_LCDATA );
      QuabeVex.COBOL.Program.Reference.SetAddressToPointer( param11 , ref _MF_LCDATA.fileNameData , ref _MF_LCDATA.fileNameOffset );
      QuabeVex.COBOL.Program.Reference.SetAddressToPointer( param12 , ref _MF_LCDATA.secondNameData , ref _MF_LCDATA.secondNameOffset );
      if ( ! this._MF_PERFORM_FHRSUB_14( ref _MF_LCLOC_04EC, ref _MF_LCLOC_2R_115, ref _MF_LCLOC_2R_116, ref _MF_LCLOC_2R_117, ref _MF_LCLOC_2R_118, ref _MF_LCLOC_2R_119, ref _MF_LCLOC_2R_120, ref _MF_LCLOC_2R_121, ref _MF_LCLOC_2R_122, ref _MF_LCDATA ) ) {
      }
    } finally {
      QuabeVex.COBOL.Program.Control.ProgramExit( _MF_LCDATA._MF_THREAD_ID );
    }
    return _MF_LCDATA._MF_RETTEMP;
  }
  [QuabeVex.COBOL.Info.CallableAttribute()]
  public int FS_91( QuabeVex.COBOL.Program.Reference param11, ref byte param12, QuabeVex.COBOL.Program.Reference param13 ) {
    _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
    uint _MF_LCLOC_04EC = 0;
    byte _MF_LCLOC_2R_118 = 0, _MF_LCLOC_2R_119 = 0, _MF_LCLOC_2R_120 = 0, _MF_LCLOC_2R_121 = 0, _MF_LCLOC_2R_122 = 0, _MF_LCLOC_2R_123 = 0, _MF_LCLOC_2R_124 = 0;
    try {
      this._MF_INITDAT_FHRSUB( ref _MF_LCDATA );
      QuabeVex.COBOL.Program.Reference.SetAddressToPointer( param11 , ref _MF_LCDATA.function91InputData , ref _MF_LCDATA.function91InputOffset );
      QuabeVex.COBOL.Program.Reference.SetAddressToPointer( param13 , ref _MF_LCDATA.function91OutputData , ref _MF_LCDATA.function91OutputOffset );
      if ( ! this._MF_PERFORM_FHRSUB_13( ref _MF_LCLOC_04EC, ref _MF_LCLOC_2R_118, ref _MF_LCLOC_2R_119, ref _MF_LCLOC_2R_120, ref _MF_LCLOC_2R_121, ref _MF_LCLOC_2R_122, ref _MF_LCLOC_2R_123, ref _MF_LCLOC_2R_124, ref param12, ref _MF_LCDATA ) ) {
      }
    } finally {
      QuabeVex.COBOL.Program.Control.ProgramExit( _MF_LCDATA._MF_THREAD_ID );
    }
    return _MF_LCDATA._MF_RETTEMP;
  }
  [QuabeVex.COBOL.Info.CallableAttribute()]
  public int FS_8C( QuabeVex.COBOL.Program.Reference param11, QuabeVex.COBOL.Program.Reference param12, QuabeVex.COBOL.Program.Reference param13, QuabeVex.COBOL.Program.Reference param14 ) {
    _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
    uint _MF_LCLOC_04EC = 0;
    byte _MF_LCLOC_2R_117 = 0, _MF_LCLOC_2R_118 = 0, _MF_LCLOC_2R_119 = 0, _MF_LCLOC_2R_120 = 0, _MF_LCLOC_2R_121 = 0, _MF_LCLOC_2R_122 = 0, _MF_LCLOC_2R_123 = 0, _MF_LCLOC_2R_124 = 0;
    try {
      this._MF_INITDAT_FHRSUB( ref _MF_LCDATA );
      QuabeVex.COBOL.Program.Reference.SetAddressToPointer( param11 , ref _MF_LCDATA.pathPart1Data , ref _MF_LCDATA.pathPart1Offset );
      QuabeVex.COBOL.Program.Reference.SetAddressToPointer( param12 , ref _MF_LCDATA.pathPart2Data , ref _MF_LCDATA.pathPart2Offset );
      QuabeVex.COBOL.Program.Reference.SetAddressToPointer( param13 , ref _MF_LCDATA.pathPart3Data , ref _MF_LCDATA.pathPart3Offset );
      QuabeVex.COBOL.Program.Reference.SetAddressToPointer( param14 , ref _MF_LCDATA.pathPart4Data , ref _MF_LCDATA.pathPart4Offset );
      if ( ! this._MF_PERFORM_FHRSUB_12( ref _MF_LCLOC_04EC, ref _MF_LCLOC_2R_117, ref _MF_LCLOC_2R_118, ref _MF_LCLOC_2R_119, ref _MF_LCLOC_2R_120, ref _MF_LCLOC_2R_121, ref _MF_LCLOC_2R_122, ref _MF_LCLOC_2R_123, ref _MF_LCLOC_2R_124, ref _MF_LCDATA ) ) {
      }
    } finally {
      QuabeVex.COBOL.Program.Control.ProgramExit( _MF_LCDATA._MF_THREAD_ID );
    }
    return _MF_LCDATA._MF_RETTEMP;
  }
  [QuabeVex.COBOL.Info.CallableAttribute()]
  public int FS_8D( QuabeVex.COBOL.Program.Reference param11, QuabeVex.COBOL.Program.Reference param12, QuabeVex.COBOL.Program.Reference param13, QuabeVex.COBOL.Program.Reference param14 ) {
    _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
    uint _MF_LCLOC_04EC = 0;
    byte _MF_LCLOC_2R_117 = 0, _MF_LCLOC_2R_118 = 0, _MF_LCLOC_2R_119 = 0, _MF_LCLOC_2R_120 = 0, _MF_LCLOC_2R_121 = 0, _MF_LCLOC_2R_122 = 0, _MF_LCLOC_2R_123 = 0, _MF_LCLOC_2R_124 = 0;
    try {
      this._MF_INITDAT_FHRSUB( ref _MF_LCDATA );
      QuabeVex.COBOL.Program.Reference.SetAddressToPointer( param11 , ref _MF_LCDATA.pathPart1Data , ref _MF_LCDATA.pathPart1Offset );
      QuabeVex.COBOL.Program.Reference.SetAddressToPointer( param12 , ref _MF_LCDATA.pathPart2Data , ref _MF_LCDATA.pathPart2Offset );
      QuabeVex.COBOL.Program.Reference.SetAddressToPointer( param13 , ref _MF_LCDATA.pathPart3Data , ref _MF_LCDATA.pathPart3Offset );
      QuabeVex.COBOL.Program.Reference.SetAddressToPointer( param14 , ref _MF_LCDATA.pathPart4Data , ref _MF_LCDATA.pathPart4Offset );
      if ( ! this._MF_PERFORM_FHRSUB_5( ref _MF_LCLOC_04EC, ref _MF_LCLOC_2R_117, ref _MF_LCLOC_2R_118, ref _MF_LCLOC_2R_119, ref _MF_LCLOC_2R_120, ref _MF_LCLOC_2R_121, ref _MF_LCLOC_2R_122, ref _MF_LCLOC_2R_123, ref _MF_LCLOC_2R_124, ref _MF_LCDATA ) ) {
      }
    } finally {
      QuabeVex.COBOL.Program.Control.ProgramExit( _MF_LCDATA._MF_THREAD_ID );
    }
    return _MF_LCDATA._MF_RETTEMP;
  }
  [QuabeVex.COBOL.Info.CallableAttribute()]
  public int FS_SPLIT_FILENAME( QuabeVex.COBOL.Program.Reference param11, QuabeVex.COBOL.Program.Reference param12 ) {
    _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
    uint _MF_LCLOC_04EC = 0;
    byte _MF_LCLOC_2R_115 = 0, _MF_LCLOC_2R_116 = 0, _MF_LCLOC_2R_117 = 0, _MF_LCLOC_2R_118 = 0, _MF_LCLOC_2R_119 = 0, _MF_LCLOC_2R_120 = 0, _MF_LCLOC_2R_121 = 0, _MF_LCLOC_2R_122 = 0;
    try {
      this._MF_INITDAT_FHRSUB( ref _MF_LCDATA );
      QuabeVex.COBOL.Program.Reference.SetAddressToPointer( param12 , ref _MF_LCDATA.pathPart1Data , ref _MF_LCDATA.pathPart1Offset );
      QuabeVex.COBOL.Program.Reference.SetAddressToPointer( param11 , ref _MF_LCDATA.fullPathData , ref _MF_LCDATA.fullPathOffset );
      if ( ! this._MF_PERFORM_FHRSUB_2( ref _MF_LCLOC_04EC, ref _MF_LCLOC_2R_115, ref _MF_LCLOC_2R_116, ref _MF_LCLOC_2R_117, ref _MF_LCLOC_2R_118, ref _MF_LCLOC_2R_119, ref _MF_LCLOC_2R_120, ref _MF_LCLOC_2R_121, ref _MF_LCLOC_2R_122, ref _MF_LCDATA ) ) {
      }
    } finally {
      QuabeVex.COBOL.Program.Control.ProgramExit( _MF_LCDATA._MF_THREAD_ID );
    }
    return _MF_LCDATA._MF_RETTEMP;
  }
  [QuabeVex.COBOL.Info.CallableAttribute()]
  public int FS_JOIN_FILENAME( QuabeVex.COBOL.Program.Reference param11, QuabeVex.COBOL.Program.Reference param12, QuabeVex.COBOL.Program.Reference param13, QuabeVex.COBOL.Program.Reference param14, QuabeVex.COBOL.Program.Reference param15 ) {
    _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
    uint _MF_LCLOC_04EC = 0;
    byte _MF_LCLOC_2R_116 = 0, _MF_LCLOC_2R_117 = 0, _MF_LCLOC_2R_118 = 0, _MF_LCLOC_2R_119 = 0, _MF_LCLOC_2R_120 = 0, _MF_LCLOC_2R_121 = 0, _MF_LCLOC_2R_122 = 0, _MF_LCLOC_2R_123 = 0;
    try {
      this._MF_INITDAT_FHRSUB( ref _MF_LCDATA );
      QuabeVex.COBOL.Program.Reference.SetAddressToPointer( param12 , ref _MF_LCDATA.pathPart1Data , ref _MF_LCDATA.pathPart1Offset );
      QuabeVex.COBOL.Program.Reference.SetAddressToPointer( param14 , ref _MF_LCDATA.pathPart3Data , ref _MF_LCDATA.pathPart3Offset );
      QuabeVex.COBOL.Program.Reference.SetAddressToPointer( param15 , ref _MF_LCDATA.pathPart4Data , ref _MF_LCDATA.pathPart4Offset );
      QuabeVex.COBOL.Program.Reference.SetAddressToPointer( param13 , ref _MF_LCDATA.pathPart5Data , ref _MF_LCDATA.pathPart5Offset );
      QuabeVex.COBOL.Program.Reference.SetAddressToPointer( param11 , ref _MF_LCDATA.fullPathData , ref _MF_LCDATA.fullPathOffset );
      if ( ! this._MF_PERFORM_FHRSUB_43( ref _MF_LCLOC_04EC, ref _MF_LCLOC_2R_116, ref _MF_LCLOC_2R_117, ref _MF_LCLOC_2R_118, ref _MF_LCLOC_2R_119, ref _MF_LCLOC_2R_120, ref _MF_LCLOC_2R_121, ref _MF_LCLOC_2R_122, ref _MF_LCLOC_2R_123, ref _MF_LCDATA ) ) {
      }
    } finally {
      QuabeVex.COBOL.Program.Control.ProgramExit( _MF_LCDATA._MF_THREAD_ID );
    }
    return _MF_LCDATA._MF_RETTEMP;
  }
  [QuabeVex.COBOL.Info.CallableAttribute()]
  public int FHR_STOP() {
    _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
    uint _MF_LCLOC_04EC = 0;
    byte _MF_LCLOC_2R_107 = 0, _MF_LCLOC_2R_108 = 0, _MF_LCLOC_2R_109 = 0, _MF_LCLOC_2R_110 = 0, _MF_LCLOC_2R_111 = 0, _MF_LCLOC_2R_112 = 0, _MF_LCLOC_2R_113 = 0, _MF_LCLOC_2R_114 = 0;
    try {
      this._MF_INITDAT_FHRSUB( ref _MF_LCDATA );
      if ( ! this._MF_PERFORM_FHRSUB_48( ref _MF_LCLOC_04EC, ref _MF_LCLOC_2R_107, ref _MF_LCLOC_2R_108, ref _MF_LCLOC_2R_109, ref _MF_LCLOC_2R_110, ref _MF_LCLOC_2R_111, ref _MF_LCLOC_2R_112, ref _MF_LCLOC_2R_113, ref _MF_LCLOC_2R_114, ref _MF_LCDATA ) ) {
      }
    } finally {
      QuabeVex.COBOL.Program.Control.ProgramExit( _MF_LCDATA._MF_THREAD_ID );
    }
    return _MF_LCDATA._MF_RETTEMP;
  }
  [QuabeVex.COBOL.Info.CallableAttribute()]
  public int fs_status() {
    _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
    uint _MF_LCLOC_04EC = 0;
    byte _MF_LCLOC_2R_107 = 0, _MF_LCLOC_2R_108 = 0, _MF_LCLOC_2R_109 = 0, _MF_LCLOC_2R_110 = 0, _MF_LCLOC_2R_111 = 0, _MF_LCLOC_2R_112 = 0, _MF_LCLOC_2R_113 = 0, _MF_LCLOC_2R_114 = 0;
    try {
      this._MF_INITDAT_FHRSUB( ref _MF_LCDATA );
      if ( ! this._MF_PERFORM_FHRSUB_198( ref _MF_LCLOC_04EC, ref _MF_LCLOC_2R_107, ref _MF_LCLOC_2R_108, ref _MF_LCLOC_2R_109, ref _MF_LCLOC_2R_110, ref _MF_LCLOC_2R_111, ref _MF_LCLOC_2R_112, ref _MF_LCLOC_2R_113, ref _MF_LCLOC_2R_114, ref _MF_LCDATA ) ) {
      }
    } finally {
      QuabeVex.COBOL.Program.Control.ProgramExit( _MF_LCDATA._MF_THREAD_ID );
    }
    return _MF_LCDATA._MF_RETTEMP;
  }
  [QuabeVex.COBOL.Info.CallableAttribute()]
  public int fhr_cm( QuabeVex.COBOL.Program.Reference param11, QuabeVex.COBOL.Program.Reference param12 ) {
    _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
    uint _MF_LCLOC_04EC = 0;
    byte _MF_LCLOC_2R_119 = 0, _MF_LCLOC_2R_120 = 0, _MF_LCLOC_2R_121 = 0, _MF_LCLOC_2R_122 = 0, _MF_LCLOC_2R_123 = 0, _MF_LCLOC_2R_124 = 0, _MF_LCLOC_2R_125 = 0, _MF_LCLOC_2R_126 = 0;
    try {
      this._MF_INITDAT_FHRSUB( ref _MF_LCDATA );
      QuabeVex.COBOL.Program.Reference.SetAddressToPointer( param11 , ref _MF_LCDATA.commandData , ref _MF_LCDATA.commandOffset );
      QuabeVex.COBOL.Program.Reference.SetAddressToPointer( param12 , ref _MF_LCDATA.commandResultData , ref _MF_LCDATA.commandResultOffset );
      if ( ! this._MF_PERFORM_FHRSUB_199( ref _MF_LCLOC_04EC, ref _MF_LCLOC_2R_119, ref _MF_LCLOC_2R_120, ref _MF_LCLOC_2R_121, ref _MF_LCLOC_2R_122, ref _MF_LCLOC_2R_123, ref _MF_LCLOC_2R_124, ref _MF_LCLOC_2R_125, ref _MF_LCLOC_2R_126, ref _MF_LCDATA ) ) {
      }
    } finally {
      QuabeVex.COBOL.Program.Control.ProgramExit( _MF_LCDATA._MF_THREAD_ID );
    }
    return _MF_LCDATA._MF_RETTEMP;
  }
  [QuabeVex.COBOL.Info.CallableAttribute()]
  public int fs_commserr( QuabeVex.COBOL.Program.Reference param11, uint param12, ref uint param13 ) {
    _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
    byte _MF_LCLOC_04D8 = 0, _MF_LCLOC_2R_109 = 0, _MF_LCLOC_2R_110 = 0, _MF_LCLOC_2R_111 = 0, _MF_LCLOC_2R_112 = 0, _MF_LCLOC_2R_113 = 0, _MF_LCLOC_2R_114 = 0, _MF_LCLOC_2R_115 = 0;
    try {
      this._MF_INITDAT_FHRSUB( ref _MF_LCDATA );
      QuabeVex.COBOL.Program.Reference.SetAddressToPointer( param11 , ref _MF_LCDATA.commsErrorData , ref _MF_LCDATA.commsErrorOffset );
      _MF_LCDATA.commsErrorCode = param12;
      if ( ! this._MF_PERFORM_FHRSUB_201( ref param13, ref _MF_LCLOC_04D8, ref _MF_LCLOC_2R_109, ref _MF_LCLOC_2R_110, ref _MF_LCLOC_2R_111, ref _MF_LCLOC_2R_112, ref _MF_LCLOC_2R_113, ref _MF_LCLOC_2R_114, ref _MF_LCLOC_2R_115, ref _MF_LCDATA ) ) {
      }
    } finally {
      QuabeVex.COBOL.Program.Control.ProgramExit( _MF_LCDATA._MF_THREAD_ID );
    }
    return _MF_LCDATA._MF_RETTEMP;
  }
  /// <summary>
  /// Undoes a registration of _MF_WSBLOCK, guarded by _MF_FIRST_TIME_1 so the unregister step runs
  /// at most once per registration.
  /// </summary>
  public void _MF_CANCEL() {
    if ( _MF_FIRST_TIME_1 != 0 ) {
      QuabeVex.COBOL.Program.Control.UnRegisterMem( _MF_WSBLOCK , this );
      _MF_FIRST_TIME_1 = 0;
    }
  }
  /// <summary>
  /// Starts with _MF_FIRST_TIME_1 at 0 and a zero-filled 20880-byte block; the highest offset the
  /// helpers here use, 16559, lies inside it.
  /// </summary>
  public FHRSUB() {
    this._MF_FIRST_TIME_1 = 0;
    this._MF_WSBLOCK = new byte[20880];
  }
  /// <summary>
  /// Per-call frame for linkage data: each Data/Offset pair is a view into caller memory set by
  /// SetAddressToPointer, and pairs an entry point does not bind stay null and 0. Helpers that read
  /// firstKeyData, secondKeyData, maskTargetData or selectorData rely on those being bound earlier
  /// in the same call.
  /// </summary>
  [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
  private struct _MF_LCTYPE_1 {
    public uint workValue1;
    public uint workValue2;
    public uint workValue3;
    public uint workValue4;
    public uint workValue5;
    public uint workValue6;
    /// <summary>
    /// Read by _MF_PERFORM_FHRSUB_195 to decide whether _MF_PERFORM_FHRSUB_193 is tried.
    /// </summary>
    public uint workValue7;
    public byte[] linkArea1Data;
    public int linkArea1Offset;
    public byte[] secondKeyData;
    public int secondKeyOffset;
    public byte[] linkArea2Data;
    public int linkArea2Offset;
    public byte[] linkArea3Data;
    public int linkArea3Offset;
    public byte[] linkArea4Data;
    public int linkArea4Offset;
    public byte[] firstKeyData;
    public int firstKeyOffset;
    public byte[] linkArea5Data;
    public int linkArea5Offset;
    public byte[] linkArea6Data;
    public int linkArea6Offset;
    public byte[] maskTargetData;
    public int maskTargetOffset;
    public byte[] linkArea7Data;
    public int linkArea7Offset;
    public byte[] linkArea8Data;
    public int linkArea8Offset;
    public byte[] linkArea9Data;
    public int linkArea9Offset;
    public byte[] selectorData;
    public int selectorOffset;
    public byte[] linkArea10Data;
    public int linkArea10Offset;
    public byte[] linkArea11Data;
    public int linkArea11Offset;
    public byte[] linkArea12Data;
    public int linkArea12Offset;
    public byte[] linkArea13Data;
    public int linkArea13Offset;
    public byte[] linkArea14Data;
    public int linkArea14Offset;
    public byte[] linkArea15Data;
    public int linkArea15Offset;
    public byte[] linkArea16Data;
    public int linkArea16Offset;
    public byte[] linkArea17Data;
    public int linkArea17Offset;
    public byte[] linkArea18Data;
    public int linkArea18Offset;
    public byte[] linkArea19Data;
    public int linkArea19Offset;
    public byte[] linkArea20Data;
    public int linkArea20Offset;
    public byte[] linkArea21Data;
    public int linkArea21Offset;
    public byte[] requestData;
    public int requestOffset;
    public byte[] responseData;
    public int responseOffset;
    public byte[] linkArea22Data;
    public int linkArea22Offset;
    public byte[] linkArea23Data;
    public int linkArea23Offset;
    public byte[] linkArea24Data;
    public int linkArea24Offset;
    public byte[] linkArea25Data;
    public int linkArea25Offset;
    /// <summary>
    /// Holds the by-value error code handed to fs_commserr.
    /// </summary>
    public uint commsErrorCode;
    public byte[] commsErrorData;
    public int commsErrorOffset;
    public byte[] linkArea26Data;
    public int linkArea26Offset;
    public byte[] linkArea27Data;
    public int linkArea27Offset;
    public byte[] _MF_LINK_CALTAB;
    public int _MF_LNKO_CALTAB;
    public byte[] fileNameData;
    public int fileNameOffset;
    public byte[] secondNameData;
    public int secondNameOffset;
    public byte[] thirdNameData;
    public int thirdNameOffset;
    public byte[] fourthNameData;
    public int fourthNameOffset;
    public byte[] fileHandleData;
    public int fileHandleOffset;
    public byte[] recordData;
    public int recordOffset;
    public byte[] recordLengthData;
    public int recordLengthOffset;
    public byte[] existResultData;
    public int existResultOffset;
    public byte[] locateNameData;
    public int locateNameOffset;
    public byte[] locateResultData;
    public int locateResultOffset;
    public byte[] ioStatusData;
    public int ioStatusOffset;
    public byte[] linkArea28Data;
    public int linkArea28Offset;
    public byte[] linkArea29Data;
    public int linkArea29Offset;
    public byte[] linkArea30Data;
    public int linkArea30Offset;
    public byte[] commandData;
    public int commandOffset;
    public byte[] commandResultData;
    public int commandResultOffset;
    public byte[] pathPart1Data;
    public int pathPart1Offset;
    public byte[] pathPart2Data;
    public int pathPart2Offset;
    public byte[] pathPart3Data;
    public int pathPart3Offset;
    public byte[] pathPart4Data;
    public int pathPart4Offset;
    public byte[] pathPart5Data;
    public int pathPart5Offset;
    public byte[] fullPathData;
    public int fullPathOffset;
    public byte[] function91InputData;
    public int function91InputOffset;
    public byte[] function91OutputData;
    public int function91OutputOffset;
    public byte[] osInfoData;
    public int osInfoOffset;
    public byte[] regionNameData;
    public int regionNameOffset;
    public byte[] linkArea31Data;
    public int linkArea31Offset;
    public byte[] linkArea32Data;
    public int linkArea32Offset;
    public byte[] linkArea33Data;
    public int linkArea33Offset;
    public byte[] _MF_LCBLOCK;
    /// <summary>
    /// Return value of every entry point; a routine must store here for the caller to see a result,
    /// as _MF_PERFORM_FHRSUB_198 does.
    /// </summary>
    public int _MF_RETTEMP;
    /// <summary>
    /// Passed to ProgramExit in each entry point's finally block.
    /// </summary>
    public QuabeVex.COBOL.Program.RunUnitThread _MF_THREAD_ID;
  }
}
}
