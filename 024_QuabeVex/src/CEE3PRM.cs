/*
 * Fills an 80-byte parameter area from the process command line and sets a 12-byte feedback area,
 * using the shared external block MF-LE-EXTERNAL as the staging slot. _CEE3PRM drives everything.
 * _MF_INITDAT_000000A9 sets up working storage once and binds the external area on each call.
 * _MF_PERFORM_169_1 loads the text when the feedback area matches the literal fill pattern, and
 * _MF_PERFORM_169_2 converts both areas through CODESET when parentCodeset is 1. All steps share
 * the 4400-byte _MF_WSBLOCK at fixed offsets, and flag bits there decide whether _MF_PERFORM_169_3
 * and its helpers render the feedback into a text line at offset 2016.
 */
using System;
using System.Reflection;
using QuabeVex.COBOL.FileHandler;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;

[assembly: AssemblyVersion("4.0.0.0")]

[Settings(0, 19620, 0)]
[Callable]
[Charset("ASCII")]
public partial class CEE3PRM : IObjectControl
{
    private short reservedShort;
    private ushort reservedWord1;
    private ushort reservedWord2;
    private byte codesetFlag;
    private byte parentCodeset;
    private uint severity;
    private uint messageNumber;
    private uint loopIndex;
    private uint hexPosition;
    private uint hexLength;
    private byte highNibble;
    private byte lowNibble;
    private byte highDigit;
    private byte lowDigit;
    private uint savedReturnCode;
    private int reserved;
    /// <summary>
    /// Result returned by _CEE3PRM. The CODESET calls and the loop in _MF_PERFORM_169_7 overwrite
    /// it, so the feedback branch saves it first and restores it afterwards.
    /// </summary>
    internal int returnCode;

    private ObjectControl _MF_control;
    protected internal IObjectControl _MF_CIPTR_1;
    protected internal IObjectControl _MF_CIPTR_2;
    protected internal IObjectControl _MF_CIPTR_3;
    protected internal IObjectControl _MF_CIPTR_4;
    protected internal IObjectControl _MF_CIPTR_5;
    protected internal IObjectControl _MF_CIPTR_6;
    protected internal IObjectControl _MF_CIPTR_7;
    private int _MF_FIRST_TIME_1;
    /// <summary>
    /// Working storage allocated per instance, addressed by fixed offsets: for example 2016 for the
    /// 1000-byte message line and 4384 for the copied feedback.
    /// </summary>
    private byte[] _MF_WSBLOCK;
    private static readonly byte[] _MF_LITBLOCK;

    public virtual ObjectControl _MF_CONTROL
    {
        get { return _MF_control; }
        set { _MF_control = value; }
    }

    [Callable]
    public int _CEE3PRM(Reference parm, Reference FC)
    {
        _MF_LCTYPE_1 lcd = default(_MF_LCTYPE_1);
        RunUnitThread runUnitThread = null;
        try
        {
            runUnitThread = Control.ProgramEnter(this);
            _MF_INITDAT_000000A9(ref lcd);
            lcd.parmBytes = parm.Bytes;
            lcd.parmOffset = parm.Index;
            lcd._MF_LINK_FC = FC.Bytes;
            lcd._MF_LNKO_FC = FC.Index;
            byte[] ws = _MF_WSBLOCK;

            // A caller without a feedback buffer gets working storage offset 0 bound in its place,
            // so later steps can write feedback unconditionally. _MF_PERFORM_169_2 recognises this
            // address and clears the link again.
            if (lcd._MF_LINK_FC == null)
            {
                lcd._MF_LINK_FC = ws;
                lcd._MF_LNKO_FC = 0;
            }

            _MF_PERFORM_169_0(ref lcd);
            // The 12 feedback bytes are compared against one literal byte repeated. The command
            // line is loaded only when every byte matches.
            if (Alphanumeric.CompareAlphaToAllAlpha(lcd._MF_LINK_FC, lcd._MF_LNKO_FC, _MF_LITBLOCK, 29, 12, 1) == 0)
            {
                _MF_PERFORM_169_1(ref lcd);
            }

            _MF_PERFORM_169_2(ref lcd);

            // Bit 256 of the 32-bit word at 52 gates the report, and first-time initialization
            // zeroes that word. The report also needs bit 1 and a zero word at 48; the comparison
            // is unsigned, so 0 >= x holds only for 0.
            if ((Comp5.Load32bitU(ws, 52, 4) & 256u) != 0u)
            {
                savedReturnCode = (uint)returnCode;
                if ((Comp5.Load32bitU(ws, 52, 4) & 1u) != 0u &&
                    (0u >= Comp5.Load32bitU(ws, 48, 4)))
                {
                    messageNumber = 0u;
                    severity = 99u;
                    if (lcd._MF_LINK_FC != null)
                    {
                        // The 12 feedback bytes are copied to 4384 so that _MF_PERFORM_169_3 can
                        // decode them.
                        Buffer.BlockCopy(lcd._MF_LINK_FC, lcd._MF_LNKO_FC, ws, 4384, 12);
                        _MF_PERFORM_169_3(ref lcd);
                    }

                    // Keeps the last nine digits of the saved code as a display number; for
                    // example, 1234567890 becomes 234567890.
                    Display.Store32bitLSE((int)savedReturnCode % 1000000000, ws, 720, 9);
                    Alphanumeric.InitBlock(ws, 2016, (byte)64, 1000);
                    Buffer.BlockCopy(_MF_LITBLOCK, 30, ws, 2016, 5);
                    Buffer.BlockCopy(ws, 720, ws, 2021, 10);
                    _MF_PERFORM_169_4(ref lcd);
                }
                returnCode = (int)savedReturnCode;
            }
        }
        finally
        {
            Control.ProgramExit(runUnitThread);
        }
        return returnCode;
    }

    private void _MF_PERFORM_169_1(ref _MF_LCTYPE_1 lcd)
    {
        // The command line is loaded into the shared external area only when the 100-byte slot at
        // offset 24 is not already above the fill pattern. The string is then written back, so
        // both hold the same converted text.
        if (Alphanumeric.CompareAlphaToAllAlpha(lcd.externalBytes, lcd.externalOffset + 24, _MF_LITBLOCK, 20, 100, 1) >= 0)
        {
            Helper.MoveStringToAlphaE(lcd.externalBytes, lcd.externalOffset + 24, 100, CommandLine.GetCommandLine(this), this);
            CommandLine.SetCommandLine(Helper.MoveAlphaEToString(lcd.externalBytes, lcd.externalOffset + 24, 100, this), this);
        }
        // The parm receives the first 80 of the 100 staged bytes, whether or not the slot was
        // reloaded above.
        Buffer.BlockCopy(lcd.externalBytes, lcd.externalOffset + 24, lcd.parmBytes, lcd.parmOffset, 80);
        // If any of the 20 bytes past those 80 differs from the fill pattern, the text did not
        // fit. The feedback is then set field by field from literals, with byte 4 set to 73.
        if (Alphanumeric.CompareAlphaToAllAlpha(lcd.externalBytes, lcd.externalOffset + 24 + 80, _MF_LITBLOCK, 20, 20, 1) != 0)
        {
            Alphanumeric.CopyBlock(lcd._MF_LINK_FC, lcd._MF_LNKO_FC, _MF_LITBLOCK, 21, 2);
            Alphanumeric.CopyBlock(lcd._MF_LINK_FC, lcd._MF_LNKO_FC + 2, _MF_LITBLOCK, 23, 2);
            Buffer.BlockCopy(_MF_LITBLOCK, 25, lcd._MF_LINK_FC, lcd._MF_LNKO_FC + 5, 3);
            lcd._MF_LINK_FC[lcd._MF_LNKO_FC + 4] = 73;
        }
    }

    private void _MF_PERFORM_169_2(ref _MF_LCTYPE_1 lcd)
    {
        byte[] ws = _MF_WSBLOCK;
        // Conversion runs only when parentCodeset is 1. Each CODESET instance is loaded lazily and
        // cached in its own field, and the selector placed at 2008 differs between the two calls
        // (literal offsets 12 and 16).
        if (parentisascii_000100E3())
        {
            codesetFlag = 0;
            Alphanumeric.CopyBlock(ws, 2008, _MF_LITBLOCK, 12, 4);
            if (_MF_CIPTR_2 == null)
            {
                _MF_CIPTR_2 = Control.Load(typeof(CODESET).TypeHandle, this);
            }
            // Converts feedback bytes 5-7. Its code lands in returnCode but is overwritten by the
            // second call.
            returnCode = ((CODESET)_MF_CIPTR_2)._CODESET(ref codesetFlag,
                new Reference(ws, 2008, 4, 168345603),
                new Reference(lcd._MF_LINK_FC, lcd._MF_LNKO_FC + 5, 3, -1207959552));

            codesetFlag = 0;
            Alphanumeric.CopyBlock(ws, 2008, _MF_LITBLOCK, 16, 4);
            if (_MF_CIPTR_3 == null)
            {
                _MF_CIPTR_3 = Control.Load(typeof(CODESET).TypeHandle, this);
            }
            returnCode = ((CODESET)_MF_CIPTR_3)._CODESET(ref codesetFlag,
                new Reference(ws, 2008, 4, 168345603),
                new Reference(lcd.parmBytes, lcd.parmOffset, 80, -1207959552));
        }
        // Clears the link when it was bound to working storage at entry, so _CEE3PRM skips copying
        // feedback that no caller supplied.
        if (Reference.CompareAddressToAddress(ws, 0, lcd._MF_LINK_FC, lcd._MF_LNKO_FC) == true)
        {
            lcd._MF_LINK_FC = null;
        }
    }

    private void _MF_PERFORM_169_3(ref _MF_LCTYPE_1 lcd)
    {
        byte[] ws = _MF_WSBLOCK;
        Alphanumeric.InitBlock(ws, 2016, (byte)64, 1000);
        // Bytes 0-1 and 2-3 are read as big-endian signed 16-bit values, reduced modulo 10000 and
        // edited into 4 characters at 712 and 716. For example, bytes 0x01 0x2C give 300.
        Edited.Store32bitNumericEditedE((((sbyte)ws[4384] << 8) + ws[4385]) % 10000, ws, 712, 4, _MF_LITBLOCK, 0, 2, _MF_LITBLOCK, 2);
        Edited.Store32bitNumericEditedE((((sbyte)ws[4386] << 8) + ws[4387]) % 10000, ws, 716, 4, _MF_LITBLOCK, 0, 2, _MF_LITBLOCK, 2);
        _MF_PERFORM_169_6(ref lcd);
        // Feedback bytes 8-11 form a big-endian 32-bit value stored at 3116, which
        // _MF_PERFORM_169_7 renders as eight table characters.
        Comp5.Store32bit(((((((sbyte)ws[4392] << 8) + ws[4393]) << 8) + ws[4394]) << 8) + ws[4395], ws, 3116);
        _MF_PERFORM_169_7(ref lcd);

        // Builds the line at 2016 from literal pieces, the two edited numbers, two characters for
        // byte 4, bytes 5-7 as they are, and the 16 bytes at 3016 (eight rendered characters plus
        // fill).
        Buffer.BlockCopy(_MF_LITBLOCK, 5, ws, 2016, 4);
        Buffer.BlockCopy(ws, 712, ws, 2020, 4);
        ws[2024] = 122;
        Buffer.BlockCopy(ws, 716, ws, 2025, 4);
        Buffer.BlockCopy(_MF_LITBLOCK, 9, ws, 2029, 3);
        Buffer.BlockCopy(ws, 3124, ws, 2032, 2);
        ws[2034] = 122;
        Buffer.BlockCopy(ws, 4389, ws, 2035, 3);
        Buffer.BlockCopy(_MF_LITBLOCK, 9, ws, 2038, 3);
        Buffer.BlockCopy(ws, 3016, ws, 2041, 16);
        _MF_PERFORM_169_4(ref lcd);
    }

    private void _MF_PERFORM_169_6(ref _MF_LCTYPE_1 lcd)
    {
        byte[] ws = _MF_WSBLOCK;
        Alphanumeric.InitBlock(ws, 3124, (byte)64, 2);
        // Exactly one byte is rendered, so _MF_PERFORM_169_8 leaves hexPosition at 2 and two
        // characters are moved to 3124.
        hexLength = 1u;
        Alphanumeric.MoveAlphaToAlphaE(ws, 4388, ws, 3226, 1, 100);
        hexLength = 1u;
        _MF_PERFORM_169_8(ref lcd);
        Alphanumeric.MoveAlphaToAlphaE(ws, 3126, ws, 3124, (int)hexPosition, 2);
    }

    private void _MF_PERFORM_169_7(ref _MF_LCTYPE_1 lcd)
    {
        byte[] ws = _MF_WSBLOCK;
        Alphanumeric.InitBlock(ws, 3016, (byte)64, 100);
        // Fills positions right to left. Each pass writes the table entry at 696 chosen by the low
        // four bits, then divides the value by 16. For 0x12345678, the eight positions receive
        // entries 1 through 8 from left to right.
        for (loopIndex = 8u; loopIndex != 0u; loopIndex--)
        {
            // Storing 15 and ANDing byte by byte yields value & 15 whatever the byte order,
            // because both words share one layout.
            Comp5.Store32bit(15, ws, 3120);
            for (int i = 0; i < 4; i++)
            {
                ws[3120 + i] &= ws[3116 + i];
            }
            // returnCode is cleared on each pass, and the caller's saved copy restores it.
            returnCode = 0;

            int target = (int)loopIndex - 1;
            if (target >= 100 || target < 0)
            {
                throw new COBOLSubscriptOverflowException();
            }
            int digit = (int)Comp5.Load32bitU(ws, 3120, 4);
            if (digit >= 16 || digit < 0)
            {
                throw new COBOLSubscriptOverflowException();
            }
            ws[3016 + target] = ws[696 + digit];
            Comp5.Store32bit((int)(Comp5.Load32bitU(ws, 3116, 4) / 16u), ws, 3116);
        }
    }

    private void _MF_PERFORM_169_8(ref _MF_LCTYPE_1 lcd)
    {
        byte[] ws = _MF_WSBLOCK;
        Alphanumeric.InitBlock(ws, 3126, (byte)64, 100);
        highDigit = 0;
        lowDigit = 0;
        // hexPosition starts one pair past the end and drops by 2 per byte, so byte k is written
        // at characters 2k-1 and 2k. For hexLength 1, it goes from 3 to 1.
        hexPosition = hexLength * 2u + 1u;
        for (loopIndex = hexLength; loopIndex >= 1u; loopIndex--)
        {
            hexPosition -= 2u;
            Buffer.BlockCopy(ws, 3226 + (int)loopIndex - 1, ws, 3326, 1);
            byte value = ws[3326];
            // Each nibble is shifted to 1..16, and that value minus one indexes the 16-entry table
            // at 3329. For example, 0xA7 picks entries 10 and 7.
            highNibble = (byte)(value / 16);
            lowNibble = (byte)(value % 16);
            highDigit = (byte)((1 + highNibble) % 100);
            lowDigit = (byte)((1 + lowNibble) % 100);

            int index = highDigit - 1;
            if (index >= 16 || index < 0)
            {
                throw new COBOLSubscriptOverflowException();
            }
            ws[3327] = ws[3329 + index];

            index = lowDigit - 1;
            if (index >= 16 || index < 0)
            {
                throw new COBOLSubscriptOverflowException();
            }
            ws[3328] = ws[3329 + index];

            Buffer.BlockCopy(ws, 3327, ws, 3126 + (int)hexPosition - 1, 2);
        }
        // On return, hexPosition holds the count of characters produced, which _MF_PERFORM_169_6
        // uses as the move length.
        hexPosition = hexLength * 2u;
    }

    private bool IsSecondByte232(byte[] address, int offset)
    {
        // True when the byte after offset equals 232.
        return address[offset + 1] == 232;
    }

    private bool parentisascii_000100E3()
    {
        return 1 == parentCodeset;
    }

    void _MF_INITDAT_000000A9(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] ws = _MF_WSBLOCK;
        // Runs only on the first call after construction or _MF_CANCEL. The same 16 literal bytes
        // seed both lookup tables, at 696 and 3329.
        if (_MF_FIRST_TIME_1 == 0)
        {
            _MF_FIRST_TIME_1 = 1;
            Alphanumeric.CopyBlock(ws, 16, _MF_LITBLOCK, 35, 8);
            ws[24] = 213;
            Alphanumeric.InitBlock(ws, 52, (byte)0, 4);
            Alphanumeric.CopyBlock(ws, 696, _MF_LITBLOCK, 43, 16);
            reservedShort = 0;
            reservedWord1 = 0;
            reservedWord2 = 0;
            codesetFlag = 0;
            parentCodeset = 0;
            severity = 0u;
            messageNumber = 0u;
            loopIndex = 0u;
            hexPosition = 0u;
            hexLength = 0u;
            highNibble = 0;
            lowNibble = 0;
            Alphanumeric.CopyBlock(ws, 3329, _MF_LITBLOCK, 43, 16);
            highDigit = 0;
            lowDigit = 0;
            savedReturnCode = 0u;
            returnCode = 0;
        }

        // Bound on every call, outside the first-time guard, so each call's local data holds the
        // external area.
        Reference val = ExternalData.GetExternalData("MF-LE-EXTERNAL", 24797, this);
        _MF_LCDATA.externalBytes = val.Bytes;
        _MF_LCDATA.externalOffset = val.Index;
    }

    public void _MF_CANCEL()
    {
        // Clearing the flag makes the next call rerun first-time initialization; working storage
        // is kept, not reallocated.
        if (_MF_FIRST_TIME_1 != 0)
        {
            _MF_FIRST_TIME_1 = 0;
        }
    }

    public CEE3PRM()
    {
        _MF_FIRST_TIME_1 = 0;
        _MF_WSBLOCK = new byte[4400];
    }

    /// <summary>
    /// Per-call addresses of the external area and the caller's parm and feedback buffers, each
    /// held as an array plus an offset.
    /// </summary>
    private struct _MF_LCTYPE_1
    {
        public byte[] externalBytes;
        public int externalOffset;
        public byte[] parmBytes;
        public int parmOffset;
        public byte[] _MF_LINK_FC;
        public int _MF_LNKO_FC;
    }
}
