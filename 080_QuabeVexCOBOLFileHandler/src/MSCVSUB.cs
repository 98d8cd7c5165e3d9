/*
 * Reads from a byte-stream file into caller-supplied items, steps a read position through the data
 * by lengths found in it, and fetches a message and prints it in lines of up to 80 columns. The
 * routines share state only through _MF_WSBLOCK, a few scalar fields and the _MF_LCTYPE_1 struct
 * of array/offset pairs, which each routine takes by ref so that repointing an item is seen by its
 * callers. _MF_INITDAT_0000015A has to run before the others: it fills working storage once and
 * binds the external item on every call. Every bool routine here returns true as soon as a routine
 * it performs returns true, so one true ends the whole chain; false lets the caller go on.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Runtime;
using QuabeVex.COBOL.Program;
namespace QuabeVex.COBOL.FileHandler
{
[Callable][Settings(16387, 7172, 0)][Charset("ASCII")]public partial class MSCVSUB : IObjectControl
    {
     /// <summary>
     /// Backing store for _MF_CONTROL; the property reads and writes it with no other logic.
     /// </summary>
     [DebuggerBrowsable(DebuggerBrowsableState.Never)]
     private ObjectControl _MF_control;
     [DebuggerBrowsable(DebuggerBrowsableState.Never)] protected internal IObjectControl _MF_CIPTR_1;
     [DebuggerBrowsable(DebuggerBrowsableState.Never)] protected internal IObjectControl _MF_CIPTR_2;
     [DebuggerBrowsable(DebuggerBrowsableState.Never)] protected internal IObjectControl _MF_CIPTR_3;
     [DebuggerBrowsable(DebuggerBrowsableState.Never)] protected internal IObjectControl _MF_CIPTR_4;
     [DebuggerBrowsable(DebuggerBrowsableState.Never)] protected internal IObjectControl _MF_CIPTR_5;
     [DebuggerBrowsable(DebuggerBrowsableState.Never)] protected internal IObjectControl _MF_CIPTR_6;
     [DebuggerBrowsable(DebuggerBrowsableState.Never)] protected internal IObjectControl _MF_CIPTR_7;
     [DebuggerBrowsable(DebuggerBrowsableState.Never)] protected internal IObjectControl _MF_CIPTR_8;
     [DebuggerBrowsable(DebuggerBrowsableState.Never)] protected internal IObjectControl _MF_CIPTR_9;
     [DebuggerBrowsable(DebuggerBrowsableState.Never)] protected internal IObjectControl _MF_CIPTR_10;
     [DebuggerBrowsable(DebuggerBrowsableState.Never)]
     public virtual ObjectControl _MF_CONTROL { get { return _MF_control; }  set { _MF_control = value; } }
     /// <summary>
     /// Zero until _MF_INITDAT_0000015A first fills working storage. The constructor and _MF_CANCEL
     /// set it back to zero, so the next init fills it again.
     /// </summary>
     [DebuggerBrowsable(DebuggerBrowsableState.Never)]
     private int _MF_FIRST_TIME_1;
     /// <summary>
     /// The 600-byte working storage, written WS[n] for byte n in these comments. Fields overlap:
     /// WS[55..56] are the low two bytes of the 4-byte read count WS[53..56], and WS[61..64] are
     /// the low four bytes of the 8-byte offset WS[57..64]. Both are passed to CBL_READ_FILE, so
     /// setting WS[55..56] sets the count. WS[65..68] is the bound the offset is compared against,
     /// and WS[44] is set to 1 when a scan ends.
     /// </summary>
     [DebuggerBrowsable(DebuggerBrowsableState.Never)]
     private byte[] _MF_WSBLOCK;
     /// <summary>
     /// Shared constants that this file only reads, either by copying from an offset or by
     /// comparing against one.
     /// </summary>
     [DebuggerBrowsable(DebuggerBrowsableState.Never)]
     private static readonly byte[] _MF_LITBLOCK;
     /// <summary>
     /// Array/offset pairs that address caller-supplied items. Routines take the struct by ref, so
     /// when _MF_PERFORM_346_5 repoints _MF_ADDR_5, the caller and later routines see the new area.
     /// </summary>
     [StructLayout(LayoutKind.Auto)]
     private struct _MF_LCTYPE_1
         {
         /// <summary>
         /// Rebound on every call of _MF_INITDAT_0000015A to the 12-byte external item
         /// STATISTICS-AREA.
         /// </summary>
         public byte[] _MF_ADDR;
         public int _MF_ADDO;
         /// <summary>
         /// Output in _MF_PERFORM_346_10 and _MF_PERFORM_346_20 happens only when byte 10 of this
         /// item is zero. Bytes 21 and 41 are tested by the byte-test helpers.
         /// </summary>
         public byte[] _MF_ADDR_1;
         public int _MF_ADDO_1;
         /// <summary>
         /// Byte 5 selects the branch in _MF_PERFORM_346_9. Bytes 92..95 and 96..99 receive a
         /// length from _MF_PERFORM_346_5.
         /// </summary>
         public byte[] _MF_ADDR_2;
         public int _MF_ADDO_2;
         /// <summary>
         /// Holds big-endian fields: a flag at 8, 4-byte values at 88, 92 and 96, an 8-byte counter
         /// at 144 and an 8-byte pointer at 160. The value at 96 is the length used to blank
         /// _MF_ADDR_5.
         /// </summary>
         public byte[] _MF_ADDR_3;
         public int _MF_ADDO_3;
         public byte[] _MF_ADDR_4;
         public int _MF_ADDO_4;
         /// <summary>
         /// The current data item: CBL_READ_FILE reads into it, and most routines read its first
         /// bytes as a length or code.
         /// </summary>
         public byte[] _MF_ADDR_5;
         public int _MF_ADDO_5;
         public byte[] _MF_ADDR_6;
         public int _MF_ADDO_6;
         }
     /// <summary>
     /// Column at which the current message line is cut, counted from 1 and at most 80.
     /// </summary>
     private byte _MF_1_NL;
     /// <summary>
     /// Lowest column the backward space scan may reach: 1 for the first line, 0 for later ones.
     /// </summary>
     private ushort _MF_2_START;
     /// <summary>
     /// Number of bytes _MF_PERFORM_346_22 writes from WS[320].
     /// </summary>
     private ushort _MF_3_LEN;
     /// <summary>
     /// Set to 1 once _MF_PERFORM_346_21 has filled WS[320..599]; _MF_PERFORM_346_20 prints only
     /// while it is 1.
     /// </summary>
     private byte _MF_4_FIRST;
     private byte _MF_5_WMD;
     /// <summary>
     /// Return code of the last cursor, read or message call. It is tested only after
     /// CBL_NLS_GET_MSG.
     /// </summary>
     internal int _MF_6_RETCODE;
    /// <summary>
    /// Shows the 8-byte unsigned value at WS[0..7] at the cursor position held in WS[70..71]. It
    /// does so only when byte 21 of _MF_ADDR_1 is 1 or 3 and its byte 10 is zero.
    /// </summary>
    private void _MF_PERFORM_346_10(ref _MF_LCTYPE_1 _MF_LCDATA)
      {
      byte[] _MF_ADDR = _MF_WSBLOCK;
      if (NOISY_00016372(_MF_LCDATA._MF_ADDR_1, _MF_LCDATA._MF_ADDO_1) || Field21Is3(_MF_LCDATA._MF_ADDR_1, _MF_LCDATA._MF_ADDO_1))
        {
        if (_MF_LCDATA._MF_ADDR_1[_MF_LCDATA._MF_ADDO_1 + 10] == 0)
          {
          _MF_6_RETCODE = ScreenAPI.CBL_SET_CSR_POS(new Reference(_MF_ADDR, 70, 2, -1744830464));
          // Modulo 10^10 keeps the low ten digits so the value fits the 10-byte edited field at
          // WS[12]. For example, 12345678901 is edited as 2345678901.
          Edited.Store64bitNumericEdited((long)Comp5.Load64bitU(_MF_ADDR, 0, 8) % 10000000000L, _MF_ADDR, 12, 10, _MF_LITBLOCK, 0, 2, _MF_LITBLOCK, 2);
          ConsoleIO.Write(_MF_ADDR, 12, 10, this);
          }
        }
      }
    /// <summary>
    /// Loops while the offset WS[61..64] is below the bound WS[65..68]. Each pass adds one to the
    /// counter at _MF_ADDR_3+144, takes the read count from _MF_ADDR_3+96 and performs
    /// _MF_PERFORM_346_4. A nonzero first byte in _MF_ADDR_5 then ends the method with the result
    /// of _MF_PERFORM_346_14. Leaving through the loop condition sets WS[44] and returns false.
    /// </summary>
    private bool _MF_PERFORM_346_13(ref _MF_LCTYPE_1 _MF_LCDATA)
      {
      byte[] _MF_ADDR = _MF_WSBLOCK;
      while ((uint)(_MF_ADDR[61] << 24 | _MF_ADDR[62] << 16 | _MF_ADDR[63] << 8 | _MF_ADDR[64]) < (uint)(_MF_ADDR[65] << 24 | _MF_ADDR[66] << 16 | _MF_ADDR[67] << 8 | _MF_ADDR[68]))
        {
        byte[] _MF_INADDR_5;
        int _MF_INADO;
        int _MF_OUTADO;
        byte[] _MF_OUTADDR_5;
        int _MF_UPPER;
        long _MF_LONGTMP;
        long _MF_ACCUM;
        _MF_INADDR_5 = _MF_LCDATA._MF_ADDR_3;
        _MF_INADO = _MF_LCDATA._MF_ADDO_3 + 144;
        _MF_OUTADDR_5 = _MF_INADDR_5;
        // The eight bytes at offset 144 are gathered into one big-endian number by shifting in
        // seven more bytes after the first.
        _MF_UPPER = _MF_INADO + 7;
        _MF_ACCUM = _MF_OUTADDR_5[_MF_INADO];
        do
          {
          _MF_LONGTMP = _MF_ACCUM << 8;
          _MF_ACCUM = _MF_LONGTMP | _MF_OUTADDR_5[++_MF_INADO];
          }
        while (_MF_INADO != _MF_UPPER);
        // The carry crosses all eight bytes once the sum is written back, so ...00 FF becomes
        // ...01 00.
        ++_MF_ACCUM;
        _MF_INADDR_5 = _MF_LCDATA._MF_ADDR_3;
        _MF_INADO = _MF_LCDATA._MF_ADDO_3 + 144;
        _MF_OUTADDR_5 = _MF_INADDR_5;
        // Written back from the last byte toward the first, which keeps the big-endian order.
        _MF_UPPER = _MF_INADO + 8;
        _MF_LONGTMP = _MF_ACCUM;
        do
          {
          _MF_OUTADDR_5[--_MF_UPPER] = (byte)_MF_LONGTMP;
          _MF_LONGTMP >>= 8;
          }
        while (_MF_UPPER != _MF_INADO);
        _MF_INADDR_5 = _MF_LCDATA._MF_ADDR_3;
        _MF_INADO = _MF_LCDATA._MF_ADDO_3 + 96;
        _MF_OUTADDR_5 = _MF_INADDR_5;
        _MF_UPPER = _MF_INADO + 3;
        int _MF_INTTMP;
        _MF_INTTMP = _MF_OUTADDR_5[_MF_INADO];
        do
          {
          _MF_INTTMP <<= 8;
          _MF_INTTMP |= _MF_OUTADDR_5[++_MF_INADO];
          }
        while (_MF_INADO != _MF_UPPER);
        _MF_OUTADDR_5 = _MF_ADDR;
        // Only the low 16 bits reach WS[55..56], the low half of the read count. For example,
        // 70000 (0x11170) is stored as 0x1170, which is 4464.
        _MF_INADO = _MF_INTTMP;
        _MF_OUTADDR_5[56] = (byte)_MF_INADO;
        _MF_OUTADDR_5[55] = (byte)(_MF_INADO >>= 8);
        if (_MF_PERFORM_346_4(ref _MF_LCDATA))
          {
          return true;
          }
        if (_MF_LCDATA._MF_ADDR_5[_MF_LCDATA._MF_ADDO_5] != 0)
          {
        if (_MF_PERFORM_346_14(ref _MF_LCDATA))
        {
          return true;
        }
          return false;
          }
        }
      _MF_ADDR[44] = 1;
      return false;
      }
    /// <summary>
    /// Runs the _MF_PERFORM_346_7 scan. Unless that scan set WS[44], the length it left in WS[8..9]
    /// becomes the read count; the method then performs _MF_PERFORM_346_14, blanks _MF_ADDR_5 and
    /// performs _MF_PERFORM_346_4.
    /// </summary>
    private bool _MF_PERFORM_346_12(ref _MF_LCTYPE_1 _MF_LCDATA)
      {
      byte[] _MF_ADDR = _MF_WSBLOCK;
      if (!_MF_PERFORM_346_7(ref _MF_LCDATA))
        {
        if (_MF_ADDR[44] != 1)
          {
          uint _MF_A;
          uint _MF_UPPER;
          // Read through Comp5 as a 2-byte unsigned, then written into WS[55..56] high byte first,
          // so the value moves between the two encodings by value.
          _MF_A = Comp5.Load32bitU(_MF_ADDR, 8, 2);
          byte[] _MF_OUTADDR_5;
          int _MF_OUTADO;
          _MF_OUTADDR_5 = _MF_ADDR;
          _MF_OUTADO = (int)_MF_A;
          _MF_OUTADDR_5[56] = (byte)_MF_OUTADO;
          _MF_OUTADDR_5[55] = (byte)(_MF_OUTADO >>= 8);
          if (_MF_PERFORM_346_14(ref _MF_LCDATA))
            {
            return true;
            }
          byte[] _MF_INADDR_5;
          int _MF_INADO;
          // When byte 8 of _MF_ADDR_3 is set, the count is saved as four big-endian bytes at
          // _MF_ADDR_3+88 before the check below can replace it. A count of 3 is saved as 00 00 00
          // 03.
          if (_MF_LCDATA._MF_ADDR_3[_MF_LCDATA._MF_ADDO_3 + 8] != 0)
            {
            _MF_A = (uint)(_MF_ADDR[55] << 8 | _MF_ADDR[56]);
            _MF_INADDR_5 = _MF_LCDATA._MF_ADDR_3;
            _MF_INADO = _MF_LCDATA._MF_ADDO_3 + 88;
            _MF_OUTADDR_5 = _MF_INADDR_5;
            _MF_UPPER = (uint)(_MF_INADO + 4);
            do
              {
              _MF_OUTADDR_5[--_MF_UPPER] = (byte)_MF_A;
              _MF_A >>= 8;
              }
            while (_MF_UPPER != _MF_INADO);
            }
          // A count under 5 is replaced by the 2-byte literal at offset 5. This happens after the
          // save above, so only WS[55..56] sees the replacement.
          if ((uint)(_MF_ADDR[55] << 8 | _MF_ADDR[56]) < ((uint)5))
            {
            Alphanumeric.CopyBlock(_MF_ADDR, 55, _MF_LITBLOCK, 5, 2);
            }
          // Fills _MF_ADDR_5 with spaces for the big-endian length at _MF_ADDR_3+96 before
          // _MF_PERFORM_346_4 runs.
          Alphanumeric.InitBlock(_MF_LCDATA._MF_ADDR_5, _MF_LCDATA._MF_ADDO_5, (byte)32, _MF_LCDATA._MF_ADDR_3[_MF_LCDATA._MF_ADDO_3 + 96] << 24 | _MF_LCDATA._MF_ADDR_3[_MF_LCDATA._MF_ADDO_3 + 97] << 16 | _MF_LCDATA._MF_ADDR_3[_MF_LCDATA._MF_ADDO_3 + 98] << 8 | _MF_LCDATA._MF_ADDR_3[_MF_LCDATA._MF_ADDO_3 + 99]);
          if (_MF_PERFORM_346_4(ref _MF_LCDATA))
            {
            return true;
            }
          }
        return false;
        }
      // When _MF_PERFORM_346_7 returns true, that result goes straight up and none of the steps
      // above run.
      return true;
      }
    /// <summary>
    /// While the offset is below the bound, it sets the read count from the literal at 15, performs
    /// _MF_PERFORM_346_4, then takes the item's first two bytes as the next count. Once the offset
    /// has reached the bound, it only sets the end flag.
    /// </summary>
    private bool _MF_PERFORM_346_11(ref _MF_LCTYPE_1 _MF_LCDATA)
      {
      byte[] _MF_ADDR = _MF_WSBLOCK;
      if ((uint)(_MF_ADDR[61] << 24 | _MF_ADDR[62] << 16 | _MF_ADDR[63] << 8 | _MF_ADDR[64]) < (uint)(_MF_ADDR[65] << 24 | _MF_ADDR[66] << 16 | _MF_ADDR[67] << 8 | _MF_ADDR[68]))
        {
        Alphanumeric.CopyBlock(_MF_ADDR, 55, _MF_LITBLOCK, 15, 2);
        if (_MF_PERFORM_346_4(ref _MF_LCDATA))
          {
          return true;
          }
        // When byte 41 of _MF_ADDR_1 is 1 and the item's first two bytes equal the literal at 17,
        // processing ends through WS[44].
        if (Field41Is1(_MF_LCDATA._MF_ADDR_1, _MF_LCDATA._MF_ADDO_1) && Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_ADDR_5, _MF_LCDATA._MF_ADDO_5, _MF_LITBLOCK, 17, 2) == 0)
          {
          _MF_ADDR[44] = 1;
          }
        // WS[44] may already be 1 from an earlier routine, and then this branch is skipped as
        // well.
        if (_MF_ADDR[44] == 0)
          {
          Buffer.BlockCopy(_MF_LCDATA._MF_ADDR_5, _MF_LCDATA._MF_ADDO_5, _MF_ADDR, 55, 2);
          if (_MF_PERFORM_346_14(ref _MF_LCDATA))
            {
            return true;
            }
          byte[] _MF_INADDR_5;
          int _MF_INADO;
          // The count is read from _MF_ADDR_5 again only after _MF_PERFORM_346_14, so it reflects
          // what that routine left there. It is stored as four big-endian bytes at _MF_ADDR_3+88.
          if (_MF_LCDATA._MF_ADDR_3[_MF_LCDATA._MF_ADDO_3 + 8] != 0)
            {
            _MF_INADDR_5 = _MF_LCDATA._MF_ADDR_5;
            _MF_INADO = _MF_LCDATA._MF_ADDO_5;
            byte[] _MF_OUTADDR_5;
            int _MF_UPPER;
            uint _MF_A;
            _MF_OUTADDR_5 = _MF_INADDR_5;
            _MF_UPPER = _MF_INADO + 1;
            _MF_A = _MF_OUTADDR_5[_MF_INADO];
            do
              {
              _MF_A <<= 8;
              _MF_A |= _MF_OUTADDR_5[++_MF_INADO];
              }
            while (_MF_INADO != _MF_UPPER);
            _MF_INADDR_5 = _MF_LCDATA._MF_ADDR_3;
            _MF_INADO = _MF_LCDATA._MF_ADDO_3 + 88;
            _MF_OUTADDR_5 = _MF_INADDR_5;
            _MF_UPPER = _MF_INADO + 4;
            do
              {
              _MF_OUTADDR_5[--_MF_UPPER] = (byte)_MF_A;
              _MF_A >>= 8;
              }
            while (_MF_UPPER != _MF_INADO);
            }
          Alphanumeric.InitBlock(_MF_LCDATA._MF_ADDR_5, _MF_LCDATA._MF_ADDO_5, (byte)32, _MF_LCDATA._MF_ADDR_3[_MF_LCDATA._MF_ADDO_3 + 96] << 24 | _MF_LCDATA._MF_ADDR_3[_MF_LCDATA._MF_ADDO_3 + 97] << 16 | _MF_LCDATA._MF_ADDR_3[_MF_LCDATA._MF_ADDO_3 + 98] << 8 | _MF_LCDATA._MF_ADDR_3[_MF_LCDATA._MF_ADDO_3 + 99]);
          if (_MF_PERFORM_346_4(ref _MF_LCDATA))
            {
            return true;
            }
          }
        }
      else
        {
        _MF_ADDR[44] = 1;
        }
      return false;
      }
    /// <summary>
    /// Chooses by byte 5 of _MF_ADDR_2: 1 runs _MF_PERFORM_346_11, 2 runs _MF_PERFORM_346_12 and 3
    /// runs _MF_PERFORM_346_13. Any other value does nothing and returns false.
    /// </summary>
    private bool _MF_PERFORM_346_9(ref _MF_LCTYPE_1 _MF_LCDATA)
      {
      byte[] _MF_ADDR = _MF_WSBLOCK;
      byte _MF_CASETMP;
      _MF_CASETMP = _MF_LCDATA._MF_ADDR_2[_MF_LCDATA._MF_ADDO_2 + 5];
      if (_MF_CASETMP == 1)
        {
        if (_MF_PERFORM_346_11(ref _MF_LCDATA))
        {
          return true;
        }
        }
      else if (_MF_CASETMP == 2)
        {
        if (_MF_PERFORM_346_12(ref _MF_LCDATA))
        {
          return true;
        }
        }
      else if (_MF_CASETMP == 3)
        {
        if (_MF_PERFORM_346_13(ref _MF_LCDATA))
        {
          return true;
        }
        }
      return false;
      }
    /// <summary>
    /// Moves the offset WS[61..64] forward by lengths read from _MF_ADDR_5. Each pass reads with
    /// the literal-15 count and tests the item's 2-byte value. A value of 2 leads to a second read,
    /// whose value either ends the scan (65535) or, less 4, advances the offset. Any other value,
    /// less 3, is kept in WS[8..9] for a read with the literal-9 count.
    /// </summary>
    private bool _MF_PERFORM_346_7(ref _MF_LCTYPE_1 _MF_LCDATA)
      {
      byte[] _MF_ADDR = _MF_WSBLOCK;
      while (true)
        {
        byte[] _MF_OUTADDR_5;
        int _MF_OUTADO;
        Alphanumeric.CopyBlock(_MF_ADDR, 55, _MF_LITBLOCK, 15, 2);
        if (_MF_PERFORM_346_4(ref _MF_LCDATA))
          {
          return true;
          }
        if (Comp5.Load32bitU(_MF_LCDATA._MF_ADDR_5, _MF_LCDATA._MF_ADDO_5, 2) == 2)
          {
          if (_MF_PERFORM_346_4(ref _MF_LCDATA))
            {
            return true;
            }
          // 65535 ends the scan: WS[44] is set and the offset moves back four bytes, for example
          // from 1000 to 996.
          if (Comp5.Load32bitU(_MF_LCDATA._MF_ADDR_5, _MF_LCDATA._MF_ADDO_5, 2) == 65535)
            {
            _MF_ADDR[44] = 1;
            _MF_OUTADDR_5 = _MF_ADDR;
            _MF_OUTADO = (_MF_ADDR[61] << 24 | _MF_ADDR[62] << 16 | _MF_ADDR[63] << 8 | _MF_ADDR[64]) - 4;
            _MF_OUTADDR_5[64] = (byte)_MF_OUTADO;
            _MF_OUTADDR_5[63] = (byte)(_MF_OUTADO >>= 8);
            _MF_OUTADDR_5[62] = (byte)(_MF_OUTADO >>= 8);
            _MF_OUTADDR_5[61] = (byte)(_MF_OUTADO >>= 8);
            }
          else
            {
            // Stores the value less 4 back into the item and adds it to the offset; 10 becomes 6
            // and an offset of 100 becomes 106. The loop then starts over.
            Comp5.Store16bit((short)(Comp5.Load32bitU(_MF_LCDATA._MF_ADDR_5, _MF_LCDATA._MF_ADDO_5, 2) - 4), _MF_LCDATA._MF_ADDR_5, _MF_LCDATA._MF_ADDO_5);
            _MF_OUTADDR_5 = _MF_ADDR;
            _MF_OUTADO = (_MF_ADDR[61] << 24 | _MF_ADDR[62] << 16 | _MF_ADDR[63] << 8 | _MF_ADDR[64]) + (int)Comp5.Load32bitU(_MF_LCDATA._MF_ADDR_5, _MF_LCDATA._MF_ADDO_5, 2);
            _MF_OUTADDR_5[64] = (byte)_MF_OUTADO;
            _MF_OUTADDR_5[63] = (byte)(_MF_OUTADO >>= 8);
            _MF_OUTADDR_5[62] = (byte)(_MF_OUTADO >>= 8);
            _MF_OUTADDR_5[61] = (byte)(_MF_OUTADO >>= 8);
            continue;
            }
          // Reached only after the 65535 case. It leaves the while loop, so the method returns
          // false.
          break;
          }
        // WS[8..9] becomes the item's value less 3; for example, 20 gives 17.
        Buffer.BlockCopy(_MF_LCDATA._MF_ADDR_5, _MF_LCDATA._MF_ADDO_5, _MF_ADDR, 8, 2);
        Comp5.Store16bit((short)(Comp5.Load32bitU(_MF_ADDR, 8, 2) - 3), _MF_ADDR, 8);
        Alphanumeric.CopyBlock(_MF_ADDR, 55, _MF_LITBLOCK, 9, 2);
        if (_MF_PERFORM_346_4(ref _MF_LCDATA))
          {
          return true;
          }
        // A nonzero first byte stops the scan with the offset unchanged. Otherwise the offset
        // grows by WS[8..9], so 100 + 17 gives 117, and the loop repeats.
        if (_MF_LCDATA._MF_ADDR_5[_MF_LCDATA._MF_ADDO_5] != 0)
          {
          break;
          }
        _MF_OUTADDR_5 = _MF_ADDR;
        _MF_OUTADO = (_MF_ADDR[61] << 24 | _MF_ADDR[62] << 16 | _MF_ADDR[63] << 8 | _MF_ADDR[64]) + (int)Comp5.Load32bitU(_MF_ADDR, 8, 2);
        _MF_OUTADDR_5[64] = (byte)_MF_OUTADO;
        _MF_OUTADDR_5[63] = (byte)(_MF_OUTADO >>= 8);
        _MF_OUTADDR_5[62] = (byte)(_MF_OUTADO >>= 8);
        _MF_OUTADDR_5[61] = (byte)(_MF_OUTADO >>= 8);
        }
      return false;
      }
    /// <summary>
    /// Performs _MF_PERFORM_346_4 with the literal-33 count. If the item's first byte is 3, the
    /// 2-byte value after that byte, less 3, is stored back and added to the offset; a value of 50
    /// becomes 47 and moves the offset from 200 to 247.
    /// </summary>
    private bool _MF_PERFORM_346_19(ref _MF_LCTYPE_1 _MF_LCDATA)
      {
      byte[] _MF_ADDR = _MF_WSBLOCK;
      byte[] _MF_OUTADDR_5;
      int _MF_OUTADO;
      Alphanumeric.CopyBlock(_MF_ADDR, 55, _MF_LITBLOCK, 33, 2);
      if (!_MF_PERFORM_346_4(ref _MF_LCDATA))
        {
        if (_MF_LCDATA._MF_ADDR_5[_MF_LCDATA._MF_ADDO_5] == 3)
          {
          Comp5.Store16bit((short)(Comp5.Load32bitU(_MF_LCDATA._MF_ADDR_5, _MF_LCDATA._MF_ADDO_5 + 1, 2) - 3), _MF_LCDATA._MF_ADDR_5, _MF_LCDATA._MF_ADDO_5 + 1);
          _MF_OUTADDR_5 = _MF_ADDR;
          _MF_OUTADO = (_MF_ADDR[61] << 24 | _MF_ADDR[62] << 16 | _MF_ADDR[63] << 8 | _MF_ADDR[64]) + (int)Comp5.Load32bitU(_MF_LCDATA._MF_ADDR_5, _MF_LCDATA._MF_ADDO_5 + 1, 2);
          _MF_OUTADDR_5[64] = (byte)_MF_OUTADO;
          _MF_OUTADDR_5[63] = (byte)(_MF_OUTADO >>= 8);
          _MF_OUTADDR_5[62] = (byte)(_MF_OUTADO >>= 8);
          _MF_OUTADDR_5[61] = (byte)(_MF_OUTADO >>= 8);
          // The && short-circuits, so the second _MF_PERFORM_346_4 runs only while the new offset
          // is below the 2-byte limit at WS[36..37].
          if ((uint)(_MF_ADDR[61] << 24 | _MF_ADDR[62] << 16 | _MF_ADDR[63] << 8 | _MF_ADDR[64]) < Comp5.Load32bitU(_MF_ADDR, 36, 2) && _MF_PERFORM_346_4(ref _MF_LCDATA))
            {
            return true;
            }
          }
        return false;
        }
      return true;
      }
    /// <summary>
    /// Resets the offset WS[61..64] from a 4-byte literal. It then runs _MF_PERFORM_346_15 when
    /// byte 41 of _MF_ADDR_1 is 3 or _MF_PERFORM_346_16 when it is 1; other values run neither.
    /// </summary>
    private bool _MF_PERFORM_346_6(ref _MF_LCTYPE_1 _MF_LCDATA)
      {
      byte[] _MF_ADDR = _MF_WSBLOCK;
      Alphanumeric.CopyBlock(_MF_ADDR, 61, _MF_LITBLOCK, 29, 4);
      if (Field41Is3(_MF_LCDATA._MF_ADDR_1, _MF_LCDATA._MF_ADDO_1))
        {
        if (_MF_PERFORM_346_15(ref _MF_LCDATA))
          {
          return true;
          }
        }
      else if (Field41Is1(_MF_LCDATA._MF_ADDR_1, _MF_LCDATA._MF_ADDO_1) && _MF_PERFORM_346_16(ref _MF_LCDATA))
        {
        return true;
        }
      return false;
      }
    /// <summary>
    /// Copies the item's leading 2-byte big-endian value, as a 4-byte length, to five fields of
    /// _MF_ADDR_2 and _MF_ADDR_3. If that length exceeds WS[24..27], it calls XD0API.CBL_XD0 twice
    /// with WS[28..35], WS[24..27], WS[22..23] and a code in WS[8..9], then repoints _MF_ADDR_5.
    /// </summary>
    private void _MF_PERFORM_346_5(ref _MF_LCTYPE_1 _MF_LCDATA)
      {
      byte[] _MF_ADDR = _MF_WSBLOCK;
      byte[] _MF_INADDR_5;
      int _MF_INADO;
      int _MF_OUTADO;
      byte[] _MF_OUTADDR_5;
      int _MF_UPPER;
      uint _MF_A;
      _MF_INADDR_5 = _MF_LCDATA._MF_ADDR_5;
      _MF_INADO = _MF_LCDATA._MF_ADDO_5;
      _MF_OUTADDR_5 = _MF_INADDR_5;
      _MF_UPPER = _MF_INADO + 1;
      // The same two bytes are read again before each store. The value is at most 65535, so the
      // cast to int never goes negative.
      _MF_A = _MF_OUTADDR_5[_MF_INADO];
      do
        {
        _MF_A <<= 8;
        _MF_A |= _MF_OUTADDR_5[++_MF_INADO];
        }
      while (_MF_INADO != _MF_UPPER);
      _MF_INADDR_5 = _MF_LCDATA._MF_ADDR_2;
      _MF_INADO = _MF_LCDATA._MF_ADDO_2 + 96;
      _MF_OUTADDR_5 = _MF_INADDR_5;
      _MF_UPPER = _MF_INADO + 4;
      // Stored from the last byte back, so 300 (0x012C) becomes 00 00 01 2C.
      _MF_OUTADO = (int)_MF_A;
      do
        {
        _MF_OUTADDR_5[--_MF_UPPER] = (byte)_MF_OUTADO;
        _MF_OUTADO >>= 8;
        }
      while (_MF_UPPER != _MF_INADO);
      _MF_INADDR_5 = _MF_LCDATA._MF_ADDR_5;
      _MF_INADO = _MF_LCDATA._MF_ADDO_5;
      _MF_OUTADDR_5 = _MF_INADDR_5;
      _MF_UPPER = _MF_INADO + 1;
      _MF_A = _MF_OUTADDR_5[_MF_INADO];
      do
        {
        _MF_A <<= 8;
        _MF_A |= _MF_OUTADDR_5[++_MF_INADO];
        }
      while (_MF_INADO != _MF_UPPER);
      _MF_INADDR_5 = _MF_LCDATA._MF_ADDR_2;
      _MF_INADO = _MF_LCDATA._MF_ADDO_2 + 92;
      _MF_OUTADDR_5 = _MF_INADDR_5;
      _MF_UPPER = _MF_INADO + 4;
      _MF_OUTADO = (int)_MF_A;
      do
        {
        _MF_OUTADDR_5[--_MF_UPPER] = (byte)_MF_OUTADO;
        _MF_OUTADO >>= 8;
        }
      while (_MF_UPPER != _MF_INADO);
      _MF_INADDR_5 = _MF_LCDATA._MF_ADDR_5;
      _MF_INADO = _MF_LCDATA._MF_ADDO_5;
      _MF_OUTADDR_5 = _MF_INADDR_5;
      _MF_UPPER = _MF_INADO + 1;
      _MF_A = _MF_OUTADDR_5[_MF_INADO];
      do
        {
        _MF_A <<= 8;
        _MF_A |= _MF_OUTADDR_5[++_MF_INADO];
        }
      while (_MF_INADO != _MF_UPPER);
      _MF_INADDR_5 = _MF_LCDATA._MF_ADDR_3;
      _MF_INADO = _MF_LCDATA._MF_ADDO_3 + 96;
      _MF_OUTADDR_5 = _MF_INADDR_5;
      _MF_UPPER = _MF_INADO + 4;
      _MF_OUTADO = (int)_MF_A;
      do
        {
        _MF_OUTADDR_5[--_MF_UPPER] = (byte)_MF_OUTADO;
        _MF_OUTADO >>= 8;
        }
      while (_MF_UPPER != _MF_INADO);
      _MF_INADDR_5 = _MF_LCDATA._MF_ADDR_5;
      _MF_INADO = _MF_LCDATA._MF_ADDO_5;
      _MF_OUTADDR_5 = _MF_INADDR_5;
      _MF_UPPER = _MF_INADO + 1;
      _MF_A = _MF_OUTADDR_5[_MF_INADO];
      do
        {
        _MF_A <<= 8;
        _MF_A |= _MF_OUTADDR_5[++_MF_INADO];
        }
      while (_MF_INADO != _MF_UPPER);
      _MF_INADDR_5 = _MF_LCDATA._MF_ADDR_3;
      _MF_INADO = _MF_LCDATA._MF_ADDO_3 + 92;
      _MF_OUTADDR_5 = _MF_INADDR_5;
      _MF_UPPER = _MF_INADO + 4;
      _MF_OUTADO = (int)_MF_A;
      do
        {
        _MF_OUTADDR_5[--_MF_UPPER] = (byte)_MF_OUTADO;
        _MF_OUTADO >>= 8;
        }
      while (_MF_UPPER != _MF_INADO);
      _MF_INADDR_5 = _MF_LCDATA._MF_ADDR_5;
      _MF_INADO = _MF_LCDATA._MF_ADDO_5;
      _MF_OUTADDR_5 = _MF_INADDR_5;
      _MF_UPPER = _MF_INADO + 1;
      _MF_A = _MF_OUTADDR_5[_MF_INADO];
      do
        {
        _MF_A <<= 8;
        _MF_A |= _MF_OUTADDR_5[++_MF_INADO];
        }
      while (_MF_INADO != _MF_UPPER);
      _MF_INADDR_5 = _MF_LCDATA._MF_ADDR_3;
      _MF_INADO = _MF_LCDATA._MF_ADDO_3 + 88;
      _MF_OUTADDR_5 = _MF_INADDR_5;
      _MF_UPPER = _MF_INADO + 4;
      _MF_OUTADO = (int)_MF_A;
      do
        {
        _MF_OUTADDR_5[--_MF_UPPER] = (byte)_MF_OUTADO;
        _MF_OUTADO >>= 8;
        }
      while (_MF_UPPER != _MF_INADO);
      _MF_INADDR_5 = _MF_LCDATA._MF_ADDR_5;
      _MF_INADO = _MF_LCDATA._MF_ADDO_5;
      _MF_OUTADDR_5 = _MF_INADDR_5;
      _MF_UPPER = _MF_INADO + 1;
      _MF_A = _MF_OUTADDR_5[_MF_INADO];
      do
        {
        _MF_A <<= 8;
        _MF_A |= _MF_OUTADDR_5[++_MF_INADO];
        }
      while (_MF_INADO != _MF_UPPER);
      // Lengths equal to or below the 4-byte size at WS[24..27] leave _MF_ADDR_5 where it is.
      if (_MF_A > (uint)(_MF_ADDR[24] << 24 | _MF_ADDR[25] << 16 | _MF_ADDR[26] << 8 | _MF_ADDR[27]))
        {
        Alphanumeric.CopyBlock(_MF_ADDR, 8, _MF_LITBLOCK, 9, 2);
        XD0API.CBL_XD0(new Reference(_MF_ADDR, 28, 8, -1627389952), new Reference(_MF_ADDR, 24, 4, 168345603), new Reference(_MF_ADDR, 22, 2, 168017921), new Reference(_MF_ADDR, 8, 2, 168017921));
        _MF_INADDR_5 = _MF_LCDATA._MF_ADDR_5;
        _MF_INADO = _MF_LCDATA._MF_ADDO_5;
        _MF_OUTADDR_5 = _MF_INADDR_5;
        _MF_UPPER = _MF_INADO + 1;
        _MF_A = _MF_OUTADDR_5[_MF_INADO];
        do
          {
          _MF_A <<= 8;
          _MF_A |= _MF_OUTADDR_5[++_MF_INADO];
          }
        while (_MF_INADO != _MF_UPPER);
        _MF_OUTADDR_5 = _MF_ADDR;
        _MF_UPPER = (int)_MF_A;
        // The item's length becomes the new size in WS[24..27] before the second call, which uses
        // the literal-55 code.
        _MF_OUTADDR_5[27] = (byte)_MF_UPPER;
        _MF_OUTADDR_5[26] = (byte)(_MF_UPPER >>= 8);
        _MF_OUTADDR_5[25] = (byte)(_MF_UPPER >>= 8);
        _MF_OUTADDR_5[24] = (byte)(_MF_UPPER >>= 8);
        Alphanumeric.CopyBlock(_MF_ADDR, 8, _MF_LITBLOCK, 55, 2);
        XD0API.CBL_XD0(new Reference(_MF_ADDR, 28, 8, -1627389952), new Reference(_MF_ADDR, 24, 4, 168345603), new Reference(_MF_ADDR, 22, 2, 168017921), new Reference(_MF_ADDR, 8, 2, 168017921));
        Reference _MF_REFTEMP_R2_1;
        // The pointer in WS[28..35] becomes the new _MF_ADDR_5 and is also saved at
        // _MF_ADDR_3+160. Because _MF_LCDATA is passed by ref, the caller keeps this binding.
        _MF_REFTEMP_R2_1 = Reference.GetReference((long)Comp5.Load64bitU(_MF_ADDR, 28, 8), 0, this);
        _MF_LCDATA._MF_ADDR_5 = _MF_REFTEMP_R2_1.Bytes;
        _MF_LCDATA._MF_ADDO_5 = _MF_REFTEMP_R2_1.Index;
        Comp5.Store64bit((long)Comp5.Load64bitU(_MF_ADDR, 28, 8), _MF_LCDATA._MF_ADDR_3, _MF_LCDATA._MF_ADDO_3 + 160);
        }
      }
    /// <summary>
    /// Sets the count from the literal at 55 and calls CBL_READ_FILE into _MF_ADDR_5. The call
    /// takes the handle WS[45..48], offset WS[57..64], count WS[53..56] and flags byte WS[161]. The
    /// offset's low four bytes are then copied into WS[65..68], the bound that the scans test.
    /// </summary>
    private void _MF_PERFORM_346_3(ref _MF_LCTYPE_1 _MF_LCDATA)
      {
      byte[] _MF_ADDR = _MF_WSBLOCK;
      Alphanumeric.CopyBlock(_MF_ADDR, 55, _MF_LITBLOCK, 55, 2);
      _MF_6_RETCODE = ByteStreamAPI.CBL_READ_FILE(new Reference(_MF_ADDR, 45, 4, -1744830464), new Reference(_MF_ADDR, 57, 8, -1744830464), new Reference(_MF_ADDR, 53, 4, 168345603), ref _MF_ADDR[161], new Reference(_MF_LCDATA._MF_ADDR_5, _MF_LCDATA._MF_ADDO_5, 1, -1744830464));
      Buffer.BlockCopy(_MF_ADDR, 61, _MF_ADDR, 65, 4);
      }
    private void _MF_PERFORM_346_22(ref _MF_LCTYPE_1 _MF_LCDATA)
      {
      byte[] _MF_ADDR = _MF_WSBLOCK;
      int _MF_CASETMP;
      _MF_CASETMP = _MF_3_LEN;
      if (_MF_5_WMD == 1)
        {
        ConsoleIO.WriteLine(_MF_ADDR, 320, _MF_CASETMP, this);
        }
      else
        ConsoleIO.Write(_MF_ADDR, 320, _MF_CASETMP, this);
      }
    /// <summary>
    /// Blanks the 280-byte area WS[320..599], then fetches a message into it with CBL_NLS_GET_MSG.
    /// The call passes the fields at WS[224], WS[232], WS[240], WS[248..257] and WS[264..313]; the
    /// message length sits at WS[254..255] inside the group at WS[248].
    /// </summary>
    private void _MF_PERFORM_346_21(ref _MF_LCTYPE_1 _MF_LCDATA)
      {
      byte[] _MF_ADDR = _MF_WSBLOCK;
      Alphanumeric.InitBlock(_MF_ADDR, 320, (byte)32, 280);
      _MF_6_RETCODE = NLSMessageAPI.CBL_NLS_GET_MSG(new Reference(_MF_ADDR, 224, 1, -1744830464), new Reference(_MF_ADDR, 232, 8, -1744830464), new Reference(_MF_ADDR, 240, 4, -1744830464), new Reference(_MF_ADDR, 248, 10, -1744830464), new Reference(_MF_ADDR, 320, 280, -1744830464), new Reference(_MF_ADDR, 264, 50, -1744830464));
      // On a nonzero return code, a 35-byte literal padded to 280 bytes replaces the text, and the
      // length comes from the literal at 118.
      if (0 != _MF_6_RETCODE)
        {
        Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 83, _MF_ADDR, 320, 35, 280);
        Alphanumeric.CopyBlock(_MF_ADDR, 254, _MF_LITBLOCK, 118, 2);
        }
      // Marks a message as present whether or not the fetch succeeded.
      _MF_4_FIRST = 1;
      // Unless the length equals the literal at 55, the text shifts left one byte and the length
      // drops by one, so 41 becomes 40.
      if (Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, 254, _MF_LITBLOCK, 55, 2) != 0)
        {
        Alphanumeric.MoveAlphaToAlpha(_MF_ADDR, 320 + 1, _MF_ADDR, 320, 279, 280);
        int _MF_INTTMP;
        _MF_INTTMP = (_MF_ADDR[254] << 8 | _MF_ADDR[255]) - 1;
        byte[] _MF_OUTADDR_5;
        int _MF_OUTADO;
        _MF_OUTADDR_5 = _MF_ADDR;
        _MF_OUTADO = _MF_INTTMP;
        _MF_OUTADDR_5[255] = (byte)_MF_OUTADO;
        _MF_OUTADDR_5[254] = (byte)(_MF_OUTADO >>= 8);
        }
      }
    /// <summary>
    /// When byte 10 of _MF_ADDR_1 is zero, prints the message in lines of at most 80 columns, each
    /// cut at the last space found. If WS[250..251] equals the literal at 55, _MF_4_FIRST is
    /// cleared and nothing is printed.
    /// </summary>
    private void _MF_PERFORM_346_20(ref _MF_LCTYPE_1 _MF_LCDATA)
      {
      byte[] _MF_ADDR = _MF_WSBLOCK;
      if (_MF_LCDATA._MF_ADDR_1[_MF_LCDATA._MF_ADDO_1 + 10] == 0)
        {
        if (Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, 250, _MF_LITBLOCK, 55, 2) == 0)
          {
          _MF_4_FIRST = 0;
          }
        else
          {
          _MF_PERFORM_346_21(ref _MF_LCDATA);
          }
        if (_MF_4_FIRST == 1)
          {
          _MF_2_START = 1;
          do
            {
            // Stops once the remaining length WS[254..255] fits in 80 columns; that last piece is
            // printed after the loop.
            if ((uint)(_MF_ADDR[254] << 8 | _MF_ADDR[255]) <= ((uint)80))
              {
              break;
              }
            _MF_1_NL = 80;
            int _MF_SUBSCRIPT;
            byte[] _MF_OPERAND_1;
            int _MF_OPERANDO_1;
            byte[] _MF_RESULT_1;
            int _MF_RESULTO_1;
            // Scans back from column 80 for a space. Adding 0xff to the byte _MF_1_NL wraps it, so
            // each step lowers it by one, and the scan also stops at column _MF_2_START.
            while (true)
              {
              _MF_OPERAND_1 = _MF_ADDR;
              _MF_OPERANDO_1 = 320;
              _MF_SUBSCRIPT = _MF_1_NL - 1;
              if (_MF_OPERAND_1[_MF_OPERANDO_1 + _MF_SUBSCRIPT] == 32 || _MF_1_NL == _MF_2_START)
                {
                break;
                }
              _MF_1_NL += 0xff;
              }
            // A value of 0 can arise only when _MF_2_START is 0 and no space was found; the cut is
            // then made at the full width of 80.
            if (_MF_1_NL == 0)
              {
              _MF_1_NL = 80;
              }
            // Prints columns 1 through _MF_1_NL, so with a space at column 75 the line is 75 bytes
            // and ends in that space.
            _MF_3_LEN = _MF_1_NL;
            _MF_PERFORM_346_22(ref _MF_LCDATA);
            // With _MF_2_START at 0, the move's destination is WS[319]: the byte at the cut lands
            // there and the text after the cut starts at WS[320].
            _MF_2_START = 0;
            _MF_OPERAND_1 = _MF_ADDR;
            _MF_OPERANDO_1 = 320;
            _MF_SUBSCRIPT = _MF_1_NL - 1;
            _MF_RESULT_1 = _MF_ADDR;
            _MF_RESULTO_1 = 320;
            int _MF_TEMP_N;
            _MF_TEMP_N = 280;
            int _MF_TEMP_N2;
            // The guards throw if a reference-modified length would be negative. Here the lengths
            // are 281 - _MF_1_NL and 281.
            _MF_TEMP_N2 = _MF_TEMP_N - _MF_SUBSCRIPT;
            if (_MF_TEMP_N2 < 0)
              {
              throw new COBOLRefModOverflowException();
              }
            _MF_TEMP_N = _MF_TEMP_N2;
            _MF_TEMP_N2 = _MF_OPERANDO_1 + _MF_SUBSCRIPT;
            int _MF_TEMP_N3;
            _MF_TEMP_N3 = _MF_2_START - 1;
            int _MF_TEMP_N4;
            _MF_TEMP_N4 = 280;
            int _MF_TEMP_N5;
            _MF_TEMP_N5 = _MF_TEMP_N4 - _MF_TEMP_N3;
            if (_MF_TEMP_N5 < 0)
              {
              throw new COBOLRefModOverflowException();
              }
            _MF_TEMP_N4 = _MF_TEMP_N5;
            Alphanumeric.MoveAlphaToAlpha(_MF_OPERAND_1, _MF_TEMP_N2, _MF_RESULT_1, _MF_RESULTO_1 + _MF_TEMP_N3, _MF_TEMP_N, _MF_TEMP_N4);
            _MF_OPERAND_1 = _MF_ADDR;
            _MF_OPERANDO_1 = 320;
            _MF_SUBSCRIPT = _MF_2_START;
            Alphanumeric.InitBlock(_MF_OPERAND_1, _MF_OPERANDO_1, (byte)32, _MF_SUBSCRIPT);
            int _MF_INTTMP;
            // The new remaining length is the old length minus the printed columns plus
            // _MF_2_START; for example, 100 - 75 + 0 gives 25.
            _MF_INTTMP = (_MF_ADDR[254] << 8 | _MF_ADDR[255]) - _MF_1_NL;
            byte[] _MF_OUTADDR_5;
            int _MF_OUTADO;
            _MF_OUTADDR_5 = _MF_ADDR;
            _MF_OUTADO = _MF_INTTMP;
            _MF_OUTADDR_5[255] = (byte)_MF_OUTADO;
            _MF_OUTADDR_5[254] = (byte)(_MF_OUTADO >>= 8);
            _MF_INTTMP = (_MF_ADDR[254] << 8 | _MF_ADDR[255]) + _MF_2_START;
            _MF_OUTADDR_5 = _MF_ADDR;
            _MF_OUTADO = _MF_INTTMP;
            _MF_OUTADDR_5[255] = (byte)_MF_OUTADO;
            _MF_OUTADDR_5[254] = (byte)(_MF_OUTADO >>= 8);
            }
          while (true);
          // Prints what is left, blanks the area and sets WS[264..265] from the literal at 55.
          _MF_3_LEN = (ushort)(_MF_ADDR[254] << 8 | _MF_ADDR[255]);
          _MF_PERFORM_346_22(ref _MF_LCDATA);
          Alphanumeric.InitBlock(_MF_ADDR, 320, (byte)32, 280);
          Alphanumeric.CopyBlock(_MF_ADDR, 264, _MF_LITBLOCK, 55, 2);
          }
        }
      }
    /// <summary>
    /// Sets WS[256..257] from the literal at 55, then prints the message through
    /// _MF_PERFORM_346_20.
    /// </summary>
    private void _MF_PERFORM_346_0(ref _MF_LCTYPE_1 _MF_LCDATA)
      {
      byte[] _MF_ADDR = _MF_WSBLOCK;
      Alphanumeric.CopyBlock(_MF_ADDR, 256, _MF_LITBLOCK, 55, 2);
      _MF_PERFORM_346_20(ref _MF_LCDATA);
      }
 private bool MatchesLiteral11(byte[] _MF_ADDR, int _MF_ADDO) { return Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, _MF_ADDO, _MF_LITBLOCK, 11, 2) == 0; }
 /// <summary>
 /// Each helper tests one byte of an item at a fixed offset: offset 21 against 1 or 3, and offset
 /// 41 against 1 through 4.
 /// </summary>
 private bool NOISY_00016372(byte[] _MF_ADDR, int _MF_ADDO) { return _MF_ADDR[_MF_ADDO + 21] == 1; }
 private bool Field21Is3(byte[] _MF_ADDR, int _MF_ADDO) { return _MF_ADDR[_MF_ADDO + 21] == 3; }
 private bool Field41Is1(byte[] _MF_ADDR, int _MF_ADDO) { return _MF_ADDR[_MF_ADDO + 41] == 1; }
 private bool Field41Is2(byte[] _MF_ADDR, int _MF_ADDO) { return _MF_ADDR[_MF_ADDO + 41] == 2; }
 private bool Field41Is3(byte[] _MF_ADDR, int _MF_ADDO) { return _MF_ADDR[_MF_ADDO + 41] == 3; }
 private bool Field41Is4(byte[] _MF_ADDR, int _MF_ADDO) { return _MF_ADDR[_MF_ADDO + 41] == 4; }
    /// <summary>
    /// The first call after construction or _MF_CANCEL fills working storage with spaces, then sets
    /// zeros, WS[69] and the message parameters from literals. Every call, not only the first,
    /// rebinds _MF_ADDR to the external item.
    /// </summary>
    private void _MF_INITDAT_0000015A(ref _MF_LCTYPE_1 _MF_LCDATA)
      {
      byte[] _MF_ADDR = _MF_WSBLOCK;
      if (_MF_FIRST_TIME_1 == 0)
        {
        _MF_FIRST_TIME_1 = 1;
        Alphanumeric.InitBlock(_MF_ADDR, 0, (byte)32, 600);
        Alphanumeric.InitBlock(_MF_ADDR, 22, (byte)0, 2);
        // These bytes are zeroed rather than left as spaces, so the read count WS[53..56] and
        // offset WS[57..64] both start at 0.
        Alphanumeric.InitBlock(_MF_ADDR, 53, (byte)0, 12);
        _MF_ADDR[69] = 10;
        byte[] _MF_INADDR_5;
        Alphanumeric.CopyBlock(_MF_ADDR, 160, _MF_INADDR_5 = _MF_LITBLOCK, 124, 4);
        _MF_1_NL = 0;
        _MF_2_START = 0;
        _MF_3_LEN = 0;
        _MF_ADDR[224] = 32;
        Alphanumeric.CopyBlock(_MF_ADDR, 232, _MF_INADDR_5, 128, 8);
        Alphanumeric.CopyBlock(_MF_ADDR, 240, _MF_INADDR_5, 136, 4);
        _MF_4_FIRST = 0;
        Alphanumeric.CopyBlock(_MF_ADDR, 248, _MF_INADDR_5, 9, 2);
        Alphanumeric.CopyBlock(_MF_ADDR, 252, _MF_INADDR_5, 140, 2);
        Alphanumeric.InitBlock(_MF_ADDR, 256, (byte)0, 2);
        _MF_5_WMD = 0;
        _MF_6_RETCODE = 0;
        }
      Reference _MF_REFTEMP_4_1;
      _MF_REFTEMP_4_1 = ExternalData.GetExternalData("STATISTICS-AREA", 12, this);
      _MF_LCDATA._MF_ADDR = _MF_REFTEMP_4_1.Bytes;
      _MF_LCDATA._MF_ADDO = _MF_REFTEMP_4_1.Index;
      }
        /// <summary>
        /// Clears only the first-time flag; working storage keeps its bytes until the next init
        /// overwrites them.
        /// </summary>
        public void _MF_CANCEL()
      {
      if (_MF_FIRST_TIME_1 != 0)
        {
        _MF_FIRST_TIME_1 = 0;
        }
      }
/// <summary>
/// The array starts as all zeros and gets its start values only when _MF_INITDAT_0000015A first
/// runs.
/// </summary>
public MSCVSUB()
  {
  _MF_FIRST_TIME_1 = 0;
  _MF_WSBLOCK = new byte[600];
  }
}
}
