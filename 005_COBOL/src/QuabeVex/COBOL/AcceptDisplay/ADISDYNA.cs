/*
 * Scans bytes supplied by the caller one at a time and matches the 20-byte working-storage field
 * at offset 1080 against literals and a sorted 46-entry table. Each comparison on that field
 * follows a call to _MF_PERFORM_1106_6. run_dyna binds the four Reference arguments into a
 * per-call _MF_LCTYPE_1 and then performs steps 0 to 3 in order. Every step reads and writes the
 * same instance fields, so the cursor, the flags and the token field carry from one step to the
 * next. Bytes are read through _MF_PERFORM_1106_5, which takes its limit from
 * separators_arrayLINKAGE and its data from keyboard_arrayLINKAGE. The final value of
 * ADIS_DYN_FUNC_VAR_NUMERIC_00001043 goes back to the caller in position_ok.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;

namespace QuabeVex.COBOL.AcceptDisplay
{

[QuabeVex.COBOL.Info.Callable]
[Settings(16387, 6404, 0)]
[QuabeVex.COBOL.Info.Charset("ASCII")]
public partial class ADISDYNA : QuabeVex.COBOL.Program.IObjectControl
{
#region declared Working Storage
    private byte Kk0b_00000B31;
    /// <summary>
    /// Mode flag: _MF_PERFORM_1106_1 sets it to 1 after each non-literal token and clears it when
    /// the two-byte literal at literal offset 102 is first seen. _MF_PERFORM_1106_10 and _11 read
    /// ahead only while it is nonzero.
    /// </summary>
    private byte FILLER_ADISDYNA0_WS1_00001038;
    /// <summary>
    /// 1-based read cursor into the keyboard_arrayLINKAGE bytes. _MF_PERFORM_1106_5 treats 0 like
    /// end of input. The value persists across calls because initialisation runs on the first entry
    /// only.
    /// </summary>
    private ushort ADIS_DYN_00001039;
    /// <summary>
    /// Byte most recently read by _MF_PERFORM_1106_5, or 255 when the cursor is zero or past the
    /// limit.
    /// </summary>
    private byte ADIS_DYN_FUNC_TOKEN_0000103B;
    /// <summary>
    /// Result code of the read-ahead in _MF_PERFORM_1106_10 and _11: 3, 4, 5 or 34 depending on
    /// which literal matched, or a copy of the mode flag when no read-ahead happens.
    /// </summary>
    private byte ADIS_DYN_FUNC_FOUND_0000103E;
    private byte ADIS_DYN_FUNC_KEYBOARD_SEPARA_0000103F;
    private byte ADIS_DYN_FUNC_KEYBOARD_IGNORE_00001040;
    /// <summary>
    /// Scratch byte. During read-ahead it holds the saved cursor. In _MF_PERFORM_1106_8 it holds
    /// the value decoded from the token, or 255 when nothing matched.
    /// </summary>
    private byte tempa_00002FCE;
    private byte tempb_0000300E;
    /// <summary>
    /// Set to 1 when the literal at literal offset 102 is seen. A repeat of that literal while this
    /// is still 1 raises ADIS_DYN_FUNC_VAR_NUMERIC_00001043 instead.
    /// </summary>
    private byte ADIS_DYN_FUNC_QUOTE_00001042;
    /// <summary>
    /// Set to 1 in three cases: a token missing from the table, a read-ahead in _MF_PERFORM_1106_10
    /// that matches neither literal, or a repeated literal at 102. run_dyna hands the final value
    /// back through position_ok.
    /// </summary>
    private byte ADIS_DYN_FUNC_VAR_NUMERIC_00001043;
    /// <summary>
    /// Midpoint last probed by the binary search in _MF_PERFORM_1106_1. It holds the matching entry
    /// number at the moment _MF_PERFORM_1106_7 is performed.
    /// </summary>
    private int ADIS_DYN_FUNC_SEARCH_INDEX;
#endregion
#region generated data members
    /// <summary>
    /// Value returned by run_dyna; first-call initialisation sets it to 0.
    /// </summary>
    internal int RET_0_00000454;
#endregion Generated Data Members
    [DebuggerBrowsable (DebuggerBrowsableState.Never)] private QuabeVex.COBOL.Program.ObjectControl _MF_control;
    /// <summary>
    /// 0 until _MF_INITDAT_00000452 runs, then 1 until _MF_CANCEL clears it; it gates the one-time
    /// initialisation.
    /// </summary>
    [DebuggerBrowsable (DebuggerBrowsableState.Never)] private int _MF_FIRST_TIME_1;
    /// <summary>
    /// 1184-byte working storage. Table entry k starts at 2+(k-1)*22, and the 20-byte token field
    /// sits at 1080.
    /// </summary>
    [DebuggerBrowsable (DebuggerBrowsableState.Never)] private byte[] _MF_WSBLOCK;
    /// <summary>
    /// Read-only literal source for comparisons, for digit loading and for the initial
    /// working-storage contents.
    /// </summary>
    [DebuggerBrowsable (DebuggerBrowsableState.Never)] private static readonly byte[] _MF_LITBLOCK;
    [DebuggerBrowsable (DebuggerBrowsableState.Never)] public virtual QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL
    {get {return _MF_control;} set {_MF_control = value;}}
    /// <summary>
    /// _11: when the mode flag is set, reads one token ahead. Matching the three-byte literal at 3
    /// gives FOUND 3, and matching the one at 6 gives 34. With neither, FOUND stays 4 and the
    /// cursor is rewound so the token is read again later. With the flag clear, FOUND becomes 0 and
    /// nothing is read.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_1106_11(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
byte[] _MF_THIS_MEMBER = _MF_WSBLOCK;
        if (FILLER_ADISDYNA0_WS1_00001038!=(byte)0)
        { 
          ADIS_DYN_FUNC_FOUND_0000103E = 4;
          tempa_00002FCE = (byte)ADIS_DYN_00001039;
          _MF_PERFORM_1106_6(ref _MF_LCDATA);
          if ( Alphanumeric.CompareAlphaToAlpha(_MF_THIS_MEMBER, 1080, _MF_LITBLOCK, 3, 20, 3) == 0)
         {
            ADIS_DYN_FUNC_FOUND_0000103E = 3;
          } else if ( Alphanumeric.CompareAlphaToAlpha(_MF_THIS_MEMBER, 1080, _MF_LITBLOCK, 6, 20, 3) == 0)
         {
            ADIS_DYN_FUNC_FOUND_0000103E = 34;
          } else

          {
            ADIS_DYN_00001039 = tempa_00002FCE;
          }
        }

        else
        {
          ADIS_DYN_FUNC_FOUND_0000103E = FILLER_ADISDYNA0_WS1_00001038;
        }
    }

    /// <summary>
    /// _10: copies the mode flag into FOUND and reads ahead only when it is nonzero. The six-byte
    /// literal at 9 gives 4 and the four-byte literal at 15 gives 5. Anything else rewinds the
    /// cursor and raises ADIS_DYN_FUNC_VAR_NUMERIC_00001043.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_1106_10(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
byte[] _MF_THIS_MEMBER = _MF_WSBLOCK;
        ADIS_DYN_FUNC_FOUND_0000103E = FILLER_ADISDYNA0_WS1_00001038;
        if (ADIS_DYN_FUNC_FOUND_0000103E!=(byte)0)
        { 
          tempa_00002FCE = (byte)ADIS_DYN_00001039;
          _MF_PERFORM_1106_6(ref _MF_LCDATA);
          if ( Alphanumeric.CompareAlphaToAlpha(_MF_THIS_MEMBER, 1080, _MF_LITBLOCK, 9, 20, 6) == 0)
         {
            ADIS_DYN_FUNC_FOUND_0000103E = 4;
          } else if ( Alphanumeric.CompareAlphaToAlpha(_MF_THIS_MEMBER, 1080, _MF_LITBLOCK, 15, 20, 4) == 0)
         {
            ADIS_DYN_FUNC_FOUND_0000103E = 5;
          } else
             {
             ADIS_DYN_00001039 = tempa_00002FCE;
             ADIS_DYN_FUNC_VAR_NUMERIC_00001043 = 1;

            }

        }
    }

    [SpecialName]
    private void _MF_PERFORM_1106_9(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
byte[] _MF_THIS_MEMBER = _MF_WSBLOCK;
    }

    /// <summary>
    /// _8: reads a token, and reads one more if the first equals the two-byte literal at 39. It
    /// then performs _12 and maps the token to a number in tempa_00002FCE, trying the first table,
    /// then the second, else giving 255.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_1106_8(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
byte[] _MF_THIS_MEMBER = _MF_WSBLOCK;
        _MF_PERFORM_1106_6(ref _MF_LCDATA);
        if ( Alphanumeric.CompareAlphaToAlpha(_MF_THIS_MEMBER, 1080, _MF_LITBLOCK, 39, 20, 2) == 0)
        {
          _MF_PERFORM_1106_6(ref _MF_LCDATA);
        }
        _MF_PERFORM_1106_12(ref _MF_LCDATA);

        // Each first-table entry is one digit byte followed directly by its name. For example, 41
        // holds the digit and 42..46 the five-byte name, so the next entry starts at 41+1+5 = 47.
        // The last entry ends at 81+1+5 = 87, where the second table begins.
        int[] digitOffsets = new int[] { 41, 47, 52, 58, 63, 67, 75, 81 };
        int[] digitNameLengths = new int[] { 5, 4, 5, 4, 3, 7, 5, 5 };
        for (int entry = 0; entry < digitOffsets.Length; entry++)
        {
          int offset = digitOffsets[entry];
          // A token matches an entry when it equals either the lone digit byte or the name that
          // follows it.
          if ( Alphanumeric.CompareAlphaToAlpha(_MF_THIS_MEMBER, 1080, _MF_LITBLOCK, offset, 20, 1) == 0 ||
               Alphanumeric.CompareAlphaToAlpha(_MF_THIS_MEMBER, 1080, _MF_LITBLOCK, offset + 1, 20, digitNameLengths[entry]) == 0)
          {
            // The entry's digit byte is loaded as an unsigned display number and narrowed to a
            // byte.
            QuabeVex.COBOL.Program.BigDecimal digit = QuabeVex.COBOL.Program.BigDecimal.LoadDisplayU(_MF_LITBLOCK, offset, 1, 0);
            tempa_00002FCE = QuabeVex.COBOL.Program.BigDecimal.GetUByte(digit, 2, 0);
            return;
          }
        }

        // The second table's literals lie end to end from 87 with lengths 1,1,2,2,2,2,2,2, ending
        // at 101. A match at entry n yields 8+n, so results run from 8 to 15; for example, the
        // literal at 91 is entry 3 and gives 11.
        int[] nameOffsets = new int[] { 87, 88, 89, 91, 93, 95, 97, 99 };
        int[] nameLengths = new int[] { 1, 1, 2, 2, 2, 2, 2, 2 };
        for (int entry = 0; entry < nameOffsets.Length; entry++)
        {
          if ( Alphanumeric.CompareAlphaToAlpha(_MF_THIS_MEMBER, 1080, _MF_LITBLOCK, nameOffsets[entry], 20, nameLengths[entry]) == 0)
          {
            tempa_00002FCE = (byte)(8 + entry);
            return;
          }
        }

        // 255 marks a token that matched neither table.
        tempa_00002FCE = 255;
    }

    /// <summary>
    /// _5: reads the next input byte. The limit is the big-endian 16-bit count in the first two
    /// bytes of separators_arrayLINKAGE; bytes 0x00,0x0C give 12, so cursor values 1..12 can be
    /// read. A cursor of 13, or of 0, yields 255 and leaves the cursor unchanged.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_1106_5(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
byte[] _MF_THIS_MEMBER = _MF_WSBLOCK;
        ushort tempm_00003036 = ADIS_DYN_00001039;
        byte[] lengthBytes = _MF_LCDATA.LINK_FIELD_ADISDYNA_1_00001044_Bytes;
        int lengthIndex = _MF_LCDATA.LINK_FIELD_ADISDYNA_1_00001044_Index;
        int tempa_00003042 = (lengthBytes[lengthIndex] << 8) + lengthBytes[lengthIndex + 1];
        if ( tempm_00003036 > tempa_00003042 || ADIS_DYN_00001039 == 0)
        { 
          ADIS_DYN_FUNC_TOKEN_0000103B = (byte)255;
        } else
        {
        // The cursor is 1-based: cursor 1 reads the byte at the reference's own index and then
        // advances to 2.
        ADIS_DYN_FUNC_TOKEN_0000103B = _MF_LCDATA.FILLER_ADISDYNA_3_00001045_Bytes[_MF_LCDATA.FILLER_ADISDYNA_3_00001045_Index + (ADIS_DYN_00001039 - 1)];
        ADIS_DYN_00001039 = (ushort)(ADIS_DYN_00001039 + 1);
        }

    }

    /// <summary>
    /// _4: skips space (32), comma (44) and equals sign (61). It leaves the first other byte, or
    /// the 255 end marker, in ADIS_DYN_FUNC_TOKEN_0000103B.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_1106_4(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
byte[] _MF_THIS_MEMBER = _MF_WSBLOCK;
        do
        {
          _MF_PERFORM_1106_5(ref _MF_LCDATA);
          if ( ADIS_DYN_FUNC_TOKEN_0000103B != 32 &&
                  ADIS_DYN_FUNC_TOKEN_0000103B != 44 &&
                  ADIS_DYN_FUNC_TOKEN_0000103B != 61)
             {
             break;

            }

        } while (ADIS_DYN_FUNC_TOKEN_0000103B != (byte)0xFF);

    }

    /// <summary>
    /// _1: main scan loop, which exits only when the token field equals the all-literal at 101. The
    /// two-byte literal at 102 either clears the mode flag and sets the quote byte, or raises the
    /// error byte if the quote byte is already set. Any other token is looked up in the table,
    /// performing _7 on a hit, after which the quote byte is cleared and the mode flag set. Each
    /// pass ends by reading the next token.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_1106_1(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
byte[] _MF_THIS_MEMBER = _MF_WSBLOCK;
        _MF_PERFORM_1106_6(ref _MF_LCDATA);
        FILLER_ADISDYNA0_WS1_00001038 = 1;

        while (true)
      {
        if ( Alphanumeric.CompareAlphaToAllAlpha(_MF_THIS_MEMBER, 1080, _MF_LITBLOCK, 101, 20, 1) == 0)
           {
           break;

        }

            if ( Alphanumeric.CompareAlphaToAlpha(_MF_THIS_MEMBER, 1080, _MF_LITBLOCK, 102, 20, 2) == 0)
             {
              if (ADIS_DYN_FUNC_QUOTE_00001042 == 1)
              { 
                ADIS_DYN_FUNC_VAR_NUMERIC_00001043 = 1;

              } else
                 {
                 FILLER_ADISDYNA0_WS1_00001038 = 0;
                 ADIS_DYN_FUNC_QUOTE_00001042 = 1;

                }

            }

            else
            {
            // Binary search over the 46 entries, which must be in ascending order because an entry
            // below the token moves the low bound up. The first probe is 47/2 = 23; if entry 23
            // sorts below the token, low becomes 24 and the next probe is (24+46)/2 = 35.
            int searchLow = 1;
            int searchHigh = 46;
            int searchSum = 47;
            bool searchFound = false;
            while (true)
            {
              searchSum = (int)((uint)searchSum / 2u);
              ADIS_DYN_FUNC_SEARCH_INDEX = searchSum;
              // Bounds have crossed, so the token is absent: the error byte is raised and _7 is
              // not performed.
              if (searchLow > searchHigh)
              {
                ADIS_DYN_FUNC_VAR_NUMERIC_00001043 = 1;
                break;
              }

              // Entry 23 starts at 2+22*22 = 486; only the first 20 bytes of an entry are compared
              // with the token field.
              int searchCompare = Alphanumeric.CompareAlphaToAlpha(_MF_THIS_MEMBER, 2 + (ADIS_DYN_FUNC_SEARCH_INDEX - 1) * 22, _MF_THIS_MEMBER, 1080, 20);
              if (searchCompare == 0)
              {
                searchFound = true;
                break;
              }

              if (searchCompare < 0)
              {
                searchLow = ADIS_DYN_FUNC_SEARCH_INDEX + 1;
                searchSum = searchHigh + searchLow;
              }
              else
              {
                searchHigh = ADIS_DYN_FUNC_SEARCH_INDEX - 1;
                searchSum = searchLow + searchHigh;
              }
            }

            if (searchFound)
            {
              _MF_PERFORM_1106_7(ref _MF_LCDATA);
            }
            // Both flags are reset after every non-literal token, whether it was found or not.
            ADIS_DYN_FUNC_QUOTE_00001042 = 0;
            FILLER_ADISDYNA0_WS1_00001038 = 1;
            }
            _MF_PERFORM_1106_6(ref _MF_LCDATA);
      }
    }

    /// <summary>
    /// Holds this instance's monitor for the whole run, because every step shares instance fields
    /// and working storage. It binds each Reference as a byte array plus an index, then performs
    /// steps 0 to 3 in order.
    /// </summary>
    [QuabeVex.COBOL.Info.Callable]
    public int run_dyna(ref byte position_okLINKAGE           
                                         , QuabeVex.COBOL.Program.Reference token_stringLINKAGE           
                                                                         , QuabeVex.COBOL.Program.Reference separators_stringLINKAGE           
                                                                                                       , QuabeVex.COBOL.Program.Reference separators_arrayLINKAGE           
                                                                                                                                     , QuabeVex.COBOL.Program.Reference keyboard_arrayLINKAGE           
                                                      )
    {
    _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
    QuabeVex.COBOL.Program.RunUnitThread _MF_RUNUNIT_ID_1 = default(QuabeVex.COBOL.Program.RunUnitThread);
    bool _MF_WSEMFLAG_1 = false;
    // The flag turns true only if the lock is taken, so the finally block releases only a lock it
    // holds.
    System.Threading.Monitor.Enter(this, ref _MF_WSEMFLAG_1);
    try
    {
        _MF_RUNUNIT_ID_1 = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
        // Initialises on the first call only; later calls keep the cursor and flags left by the
        // previous run.
        _MF_INITDAT_00000452(ref _MF_LCDATA);

        QuabeVex.COBOL.Program.Reference _MF_TEMP_PREF;
	_MF_TEMP_PREF = token_stringLINKAGE;
	_MF_LCDATA.FILLER_ADISDYNA_1_00001044_Bytes = _MF_TEMP_PREF.Bytes;
	_MF_LCDATA.FILLER_ADISDYNA_1_00001044_Index = _MF_TEMP_PREF.Index;

	_MF_TEMP_PREF = separators_stringLINKAGE;
	_MF_LCDATA.FILLER_ADISDYNA_2_00001046_Bytes = _MF_TEMP_PREF.Bytes;
	_MF_LCDATA.FILLER_ADISDYNA_2_00001046_Index = _MF_TEMP_PREF.Index;

	_MF_TEMP_PREF = separators_arrayLINKAGE;
	_MF_LCDATA.LINK_FIELD_ADISDYNA_1_00001044_Bytes = _MF_TEMP_PREF.Bytes;
	_MF_LCDATA.LINK_FIELD_ADISDYNA_1_00001044_Index = _MF_TEMP_PREF.Index;

	_MF_TEMP_PREF = keyboard_arrayLINKAGE;
	_MF_LCDATA.FILLER_ADISDYNA_3_00001045_Bytes = _MF_TEMP_PREF.Bytes;
	_MF_LCDATA.FILLER_ADISDYNA_3_00001045_Index = _MF_TEMP_PREF.Index;

	// The incoming position_ok is stored here but overwritten before the method returns.
	_MF_LCDATA.FILLER_ADISDYNA_0_00001038 = position_okLINKAGE;


        byte[] _MF_THIS_MEMBER = _MF_WSBLOCK;

            _MF_PERFORM_1106_0(ref _MF_LCDATA);
            _MF_PERFORM_1106_1(ref _MF_LCDATA);
            _MF_PERFORM_1106_2(ref _MF_LCDATA);
            _MF_PERFORM_1106_3(ref _MF_LCDATA);
	    _MF_LCDATA.FILLER_ADISDYNA_0_00001038 = ADIS_DYN_FUNC_VAR_NUMERIC_00001043;
    }
    finally
    {
        if(_MF_WSEMFLAG_1)
            System.Threading.Monitor.Exit(this);

        QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUNUNIT_ID_1);
    }
	    // Written back after the lock is released. If any step throws, this line is skipped and
	    // the caller's byte keeps its old value.
	    position_okLINKAGE = _MF_LCDATA.FILLER_ADISDYNA_0_00001038;
        return RET_0_00000454;
}



    /// <summary>
    /// Runs only while _MF_FIRST_TIME_1 is 0. It fills working storage with spaces and copies the
    /// 1012-byte table block from literal offset 106 to offset 0. It then copies three more literal
    /// blocks, to 1112, 1128 and 1160, and zeroes the scalar fields.
    /// </summary>
    [SpecialName]
    private void _MF_INITDAT_00000452(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
byte[] _MF_THIS_MEMBER = _MF_WSBLOCK;
        if (_MF_FIRST_TIME_1 == 0)
        {
            _MF_FIRST_TIME_1 = 1;

        Alphanumeric.InitBlock(_MF_THIS_MEMBER, 0, (byte)32, 1184);

        Kk0b_00000B31 = 0;

        Alphanumeric.CopyBlock(_MF_THIS_MEMBER, 0, _MF_LITBLOCK, 106, 1012);

        ADIS_DYN_FUNC_FOUND_0000103E = 0;

        ADIS_DYN_00001039 = 0;

        ADIS_DYN_FUNC_TOKEN_0000103B = 0;

        FILLER_ADISDYNA0_WS1_00001038 = 0;

        ADIS_DYN_FUNC_VAR_NUMERIC_00001043 = 0;

        ADIS_DYN_FUNC_KEYBOARD_IGNORE_00001040 = 0;

        tempa_00002FCE = 0;

        tempb_0000300E = 0;

        ADIS_DYN_FUNC_QUOTE_00001042 = 0;

        Alphanumeric.CopyBlock(_MF_THIS_MEMBER, 1112, _MF_LITBLOCK, 1118, 10);

        Alphanumeric.CopyBlock(_MF_THIS_MEMBER, 1128, _MF_LITBLOCK, 1128, 10);

        ADIS_DYN_FUNC_KEYBOARD_SEPARA_0000103F = 0;

        Alphanumeric.CopyBlock(_MF_THIS_MEMBER, 1160, _MF_LITBLOCK, 1138, 24);

        RET_0_00000454 = 0;

        }
    }


    /// <summary>
    /// Clearing the first-time flag makes the next run_dyna call re-initialise working storage and
    /// fields.
    /// </summary>
    public void _MF_CANCEL()
    {
      if (_MF_FIRST_TIME_1 != 0)
      {

      _MF_FIRST_TIME_1 = 0;
      }
    }

/// <summary>
/// Working storage is allocated per instance; its contents are set on the first run_dyna call.
/// </summary>
public ADISDYNA()
{
	this._MF_FIRST_TIME_1 = 0 ;
	this._MF_WSBLOCK = new byte[ 1184 ] ;
}
    /// <summary>
    /// Per-call linkage: each Reference is kept as its byte array and starting index, so the steps
    /// index the caller's buffers. position_ok travels as a byte copy.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    private struct _MF_LCTYPE_1
    {

        public byte FILLER_ADISDYNA_0_00001038;

        public byte[] FILLER_ADISDYNA_1_00001044_Bytes;
        public int FILLER_ADISDYNA_1_00001044_Index;

        public byte[] FILLER_ADISDYNA_2_00001046_Bytes;
        public int FILLER_ADISDYNA_2_00001046_Index;

        public byte[] LINK_FIELD_ADISDYNA_1_00001044_Bytes;
        public int LINK_FIELD_ADISDYNA_1_00001044_Index;

        public byte[] FILLER_ADISDYNA_3_00001045_Bytes;
        public int FILLER_ADISDYNA_3_00001045_Index;

    }
}
}
