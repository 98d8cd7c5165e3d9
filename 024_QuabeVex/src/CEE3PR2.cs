/*
 * Copies the process command line into a caller's buffer that starts with a 2-byte length prefix,
 * and keeps one captured copy in a shared named area so later calls reuse it. The entry method
 * stores the caller's length, buffer and feedback references in a per-call struct. When no
 * feedback area is passed, it uses the first 12 bytes of the 24-byte working block instead. It
 * then calls _MF_PERFORM_169_0, runs the capture-and-copy step only while all 12 feedback bytes
 * equal one repeated literal byte, and always runs the code-set step. Integers live in byte arrays
 * as big-endian values and are read and written one byte at a time.
 */
using System;

[QuabeVex.COBOL.Info.Callable]
[QuabeVex.COBOL.Info.Settings(0, 19620, 0)]
[QuabeVex.COBOL.Info.Charset("ASCII")]
public partial class CEE3PR2 : QuabeVex.COBOL.Program.IObjectControl {
    private ushort reserved;
    /// <summary>
    /// Passed by ref to CODESET and set to 0 before each of those calls.
    /// </summary>
    private byte codesetFlag;
    /// <summary>
    /// Only the value 1 turns on the code-set calls through parentisascii, and it is zeroed on
    /// first initialisation.
    /// </summary>
    private byte parentAsciiFlag;
    /// <summary>
    /// Returned by the entry method. It is set only on first initialisation and by CODESET, so a
    /// call that skips CODESET returns the value left from earlier.
    /// </summary>
    internal int returnCode;
    /// <summary>
    /// Passes the feedback token and the copied text through CODESET when parentisascii holds, then
    /// drops the per-call fallback reference.
    /// </summary>
    private void _MF_PERFORM_169_2(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        bool _MF_R = true;
        byte[] _MF_AS = _MF_WSBLOCK;
        if (parentisascii()) {
            codesetFlag = 0;
            // The first CODESET call gets a 4-byte literal in working bytes 16-19 and works on the
            // 3 feedback bytes at offset 5.
            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_AS, 16, _MF_LITBLOCK, 0, 4);
            returnCode = ((QuabeVex.COBOL.FileHandler.CODESET)(_MF_CIPTR_1 ?? (_MF_CIPTR_1 = ((QuabeVex.COBOL.Program.IObjectControl)QuabeVex.COBOL.Program.Control.Load( typeof( QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this)))))._CODESET(ref this.codesetFlag, new QuabeVex.COBOL.Program.Reference(_MF_AS, 16, 4, 0x0A08C003), new QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3, unchecked((int)0xB8000000)));
            this.codesetFlag = 0;
            byte[] _MF_NM = _MF_LCDATA.parmBytes; byte[] _MF_TBY; int _MF_TDO, _MF_TIF, _MF_TIN;
            // Reads the buffer's 2-byte prefix as a signed big-endian value: the sbyte cast
            // sign-extends the first byte, and the loop adds the second, so bytes 0x00 0x2A give
            // 42.
            _MF_TDO = _MF_LCDATA.parmOffset; _MF_TBY = _MF_NM; _MF_TIF = ( _MF_TDO + 1); _MF_TIN = (sbyte) _MF_TBY[_MF_TDO];
            do {
               _MF_TIN = ( _MF_TIN << 8 ) + _MF_TBY[ ++_MF_TDO ];
            } while (_MF_TDO != _MF_TIF);
            // Writes that length as 4 big-endian bytes into working bytes 16-19, replacing the
            // literal. For example, 42 becomes 00 00 00 2A, and a negative prefix fills the upper
            // bytes with 0xFF.
            _MF_TDO = _MF_TIN; _MF_TBY = _MF_AS; _MF_TBY[19] = (byte)_MF_TDO; _MF_TBY[18] = (byte)(_MF_TDO = _MF_TDO >> 8); _MF_TBY[17] = (byte)(_MF_TDO = _MF_TDO >> 8); _MF_TBY[16] = (byte)(_MF_TDO >> 8);
            // Passes the whole 100-byte text area after the prefix, and this result replaces the
            // first call's returnCode.
            returnCode = ((QuabeVex.COBOL.FileHandler.CODESET)(_MF_CIPTR_2 ?? (_MF_CIPTR_2 = ((QuabeVex.COBOL.Program.IObjectControl)QuabeVex.COBOL.Program.Control.Load( typeof( QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this)))))._CODESET(ref this.codesetFlag, new QuabeVex.COBOL.Program.Reference(_MF_AS, 16, 4, 0x0A08C003), new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.parmBytes, _MF_LCDATA.parmOffset + 2, 100, unchecked((int)0xB8000000)));
        }
        // True only when the feedback reference is the 12-byte working fallback set by the entry
        // method.
        if ((QuabeVex.COBOL.Program.Reference.CompareAddressToAddress(_MF_AS, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC) == _MF_R)) {
            _MF_LCDATA._MF_LINK_FC = null;
        }
    }
    /// <summary>
    /// Fills the caller's buffer from the captured command line and reports the character count
    /// through the length field.
    /// </summary>
    private void _MF_PERFORM_169_1(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] _MF_AS = _MF_WSBLOCK;
        byte[] _MF_TBY; int _MF_TDO, _MF_TIF, _MF_TIN;
        // The command line is captured only when the saved area still compares at or below the
        // repeated fill literal. Later calls reuse the text and count already in the shared block.
        if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.externalBytes, _MF_LCDATA.externalOffset + 24, _MF_LITBLOCK, 4, 100, 1) >= 0)) {
            // Stores the command line in 100 bytes at external offset 24, then sets the program's
            // command line to the text read back from those bytes, so both hold the same text.
            QuabeVex.COBOL.Program.Helper.MoveStringToAlphaE(_MF_LCDATA.externalBytes, _MF_LCDATA.externalOffset + 24, 100, QuabeVex.COBOL.Program.CommandLine.GetCommandLine( this), this);
            QuabeVex.COBOL.Program.CommandLine.SetCommandLine(QuabeVex.COBOL.Program.Helper.MoveAlphaEToString(_MF_LCDATA.externalBytes, _MF_LCDATA.externalOffset + 24, 100, this), this);
            // Sets the 4-byte count at external offset 124 from a literal before trimming starts.
            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA.externalBytes, _MF_LCDATA.externalOffset + 124, _MF_LITBLOCK, 5, 4);
            // Trims trailing bytes. Each pass stops when the byte at count-1 is above 64 or the
            // count equals the literal at 9; otherwise it decrements the count. For example, a
            // count of 10 whose bytes 9 and 8 are 32 and 88 stops at 9.
            while (true) {
                byte[] _MF_A = _MF_LCDATA.externalBytes;
                int _MF_O = _MF_LCDATA.externalOffset + 24;
                _MF_TDO = _MF_LCDATA.externalOffset + 124; _MF_TBY = _MF_LCDATA.externalBytes; _MF_TIF = ( _MF_TDO + 3); _MF_TIN = (sbyte) _MF_TBY[_MF_TDO];
                do {
                   _MF_TIN = ( _MF_TIN << 8 ) + _MF_TBY[ ++_MF_TDO ];
                } while (_MF_TDO != _MF_TIF);
                _MF_TDO = (_MF_TIN + -1);
                if (((_MF_A[_MF_O + _MF_TDO] > 64) || (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.externalBytes, _MF_LCDATA.externalOffset + 124, _MF_LITBLOCK, 9, 4) == 0))) {
                    break;
                }
                _MF_TDO = _MF_LCDATA.externalOffset + 124; _MF_TBY = _MF_LCDATA.externalBytes; _MF_TIF = ( _MF_TDO + 3); _MF_TIN = (sbyte) _MF_TBY[_MF_TDO];
                do {
                   _MF_TIN = ( _MF_TIN << 8 ) + _MF_TBY[ ++_MF_TDO ];
                } while (_MF_TDO != _MF_TIF);
                _MF_TIN = (_MF_TIN + -1);
                // Stores the decremented count back big-endian, filling from the last byte toward
                // the first.
                _MF_TDO = _MF_LCDATA.externalOffset + 124; _MF_TBY = _MF_LCDATA.externalBytes; _MF_TIF = ( _MF_TDO + 4);
                do {
                   _MF_TBY[--_MF_TIF] = (byte)_MF_TIN; _MF_TIN = _MF_TIN >> 8;
                } while (_MF_TIF != _MF_TDO);
            }
        }
        // Reads the caller's 4-byte length. Zero or less skips the copy, and only the count is
        // written back at the end.
        _MF_TDO = _MF_LCDATA.lengthOffset; _MF_TBY = _MF_LCDATA.lengthBytes; _MF_TIF = ( _MF_TDO + 3); _MF_TIN = (sbyte) _MF_TBY[_MF_TDO];
        do {
           _MF_TIN = ( _MF_TIN << 8 ) + _MF_TBY[ ++_MF_TDO ];
        } while (_MF_TDO != _MF_TIF);
        if ((_MF_TIN > 0)) {
            _MF_TDO = _MF_LCDATA.externalOffset + 124; _MF_TBY = _MF_LCDATA.externalBytes; _MF_TIF = ( _MF_TDO + 3); _MF_TIN = (sbyte) _MF_TBY[_MF_TDO];
            do {
               _MF_TIN = ( _MF_TIN << 8 ) + _MF_TBY[ ++_MF_TDO ];
            } while (_MF_TDO != _MF_TIF);
            long _MF_CUR = _MF_TIN;
            _MF_TDO = _MF_LCDATA.lengthOffset; _MF_TBY = _MF_LCDATA.lengthBytes; _MF_TIF = ( _MF_TDO + 3); _MF_TIN = (sbyte) _MF_TBY[_MF_TDO];
            do {
               _MF_TIN = ( _MF_TIN << 8 ) + _MF_TBY[ ++_MF_TDO ];
            } while (_MF_TDO != _MF_TIF);
            // Two bytes of the caller's length go to the prefix, so with a length of 50 a count of
            // 48 fits and 49 fails.
            if ((_MF_CUR > (_MF_TIN - 2L))) {
                // Writes fixed literal bytes 0-3 and 5-7 and byte 73 at offset 4 into the feedback
                // area, then returns without updating the length field.
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 13, 2);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 15, 2);
                Buffer.BlockCopy(_MF_LITBLOCK, 17, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
                _MF_LCDATA._MF_LINK_FC[ _MF_LCDATA._MF_LNKO_FC + 4] = 73;
                return;
            }
            _MF_TDO = _MF_LCDATA.externalOffset + 124; _MF_TBY = _MF_LCDATA.externalBytes; _MF_TIF = ( _MF_TDO + 3); _MF_TIN = (sbyte) _MF_TBY[_MF_TDO];
            do {
               _MF_TIN = ( _MF_TIN << 8 ) + _MF_TBY[ ++_MF_TDO ];
            } while (_MF_TDO != _MF_TIF);
            // Copies count bytes of the stored text into the 100-byte area that follows the
            // prefix.
            QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlphaE(_MF_LCDATA.externalBytes, _MF_LCDATA.externalOffset + 24, _MF_LCDATA.parmBytes, _MF_LCDATA.parmOffset + 2, _MF_TIN, 100);
            _MF_TDO = _MF_LCDATA.externalOffset + 124; _MF_TBY = _MF_LCDATA.externalBytes; _MF_TIF = ( _MF_TDO + 3); _MF_TIN = (sbyte) _MF_TBY[_MF_TDO];
            do {
               _MF_TIN = ( _MF_TIN << 8 ) + _MF_TBY[ ++_MF_TDO ];
            } while (_MF_TDO != _MF_TIF);
            // Stores the count as the 2-byte big-endian prefix, keeping only its low 16 bits.
            _MF_TDO = _MF_LCDATA.parmOffset; _MF_TBY = _MF_LCDATA.parmBytes; _MF_TIF = ( _MF_TDO + 2);
            do {
               _MF_TBY[--_MF_TIF] = (byte)_MF_TIN; _MF_TIN = _MF_TIN >> 8;
            } while (_MF_TIF != _MF_TDO);
        }
        // Reports the trimmed count through the length field on every path except the early
        // return.
        Buffer.BlockCopy(_MF_LCDATA.externalBytes, _MF_LCDATA.externalOffset + 124, _MF_LCDATA.lengthBytes, _MF_LCDATA.lengthOffset, 4);
    }
    /// <summary>
    /// ProgramExit sits in the finally, so it runs even when a step throws, and the method then
    /// returns returnCode.
    /// </summary>
    [QuabeVex.COBOL.Info.Callable]
    public int _CEE3PR2(QuabeVex.COBOL.Program.Reference _MF_PASSED_AS, QuabeVex.COBOL.Program.Reference _MF_PASSED_by, QuabeVex.COBOL.Program.Reference FC) {
        _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
        QuabeVex.COBOL.Program.RunUnitThread _MF_RUUID = default(QuabeVex.COBOL.Program.RunUnitThread);
        try {
            _MF_RUUID = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
            _MF_INITDAT_000000A9(ref _MF_LCDATA);
            QuabeVex.COBOL.Program.Reference _MF_TMP_REF;
            _MF_TMP_REF = _MF_PASSED_by;
            _MF_LCDATA.parmBytes = _MF_TMP_REF.Bytes;
            _MF_LCDATA.parmOffset = _MF_TMP_REF.Index;
            _MF_TMP_REF = _MF_PASSED_AS;
            _MF_LCDATA.lengthBytes = _MF_TMP_REF.Bytes;
            _MF_LCDATA.lengthOffset = _MF_TMP_REF.Index;
            _MF_TMP_REF = FC;
            _MF_LCDATA._MF_LINK_FC = _MF_TMP_REF.Bytes;
            _MF_LCDATA._MF_LNKO_FC = _MF_TMP_REF.Index;
            byte[] _MF_AS = _MF_WSBLOCK;
            // With no feedback area passed, later steps write into the first 12 working bytes
            // instead.
            if (_MF_LCDATA._MF_LINK_FC == null) {
                byte[] _MF_TMP_REF_2 = _MF_AS;
                int _MF_TMP_INT = 0;
                _MF_LCDATA._MF_LINK_FC = _MF_TMP_REF_2;
                _MF_LCDATA._MF_LNKO_FC = _MF_TMP_INT;
            }
            _MF_PERFORM_169_0(ref _MF_LCDATA);
            // Runs the capture step only when all 12 feedback bytes equal the repeated literal
            // byte at 20. With any other feedback the code-set step still runs.
            if ((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 20, (12), 1) == 0)) {
                _MF_PERFORM_169_1(ref _MF_LCDATA);
            }
            _MF_PERFORM_169_2(ref _MF_LCDATA);
        }
        finally {
            QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUUID);
        }
        return returnCode;
    }
    private bool checkSecondByte(byte[] _MF_ADDR, int _MF_ADDO)
    {
        return (_MF_ADDR[ _MF_ADDO + 1] == 232);
    }
    private bool parentisascii()
    {
        return ((1 == parentAsciiFlag));
    }
    /// <summary>
    /// Zeroes the scalar fields on the first call or after _MF_CANCEL. On every call it binds the
    /// 24797-byte external area named MF-LE-EXTERNAL, which keeps the text at offset 24 and the
    /// count at 124.
    /// </summary>
    private void _MF_INITDAT_000000A9(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] _MF_AS = _MF_WSBLOCK;
        if ((_MF_FIRST_TIME_1 == 0)) {
            _MF_FIRST_TIME_1 = 1;
            reserved = 0;
            codesetFlag = 0;
            parentAsciiFlag = 0;
            returnCode = 0;
        }
        QuabeVex.COBOL.Program.Reference _external_ref = QuabeVex.COBOL.Program.ExternalData.GetExternalData("MF-LE-EXTERNAL", 24797, this);
        _MF_LCDATA.externalBytes = _external_ref.Bytes;
        _MF_LCDATA.externalOffset = _external_ref.Index;
    }
    public virtual QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL {
        get { return _MF_control; }
        set { _MF_control = value; }
    }
    protected QuabeVex.COBOL.Program.ObjectControl _MF_control;
    private struct _MF_LCTYPE_1 {
        public byte[] externalBytes;
        public int externalOffset;
        public byte[] parmBytes;
        public int parmOffset;
        public byte[] lengthBytes;
        public int lengthOffset;
        public byte[] _MF_LINK_FC;
        public int _MF_LNKO_FC;
    }
    /// <summary>
    /// Each CODESET instance is loaded on first use through ?? and reused by later calls on this
    /// object.
    /// </summary>
    protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_1, _MF_CIPTR_2, _MF_CIPTR_3, _MF_CIPTR_4;
    private int _MF_FIRST_TIME_1;
    private byte[] _MF_WSBLOCK;
    static private readonly byte[] _MF_LITBLOCK;
    /// <summary>
    /// Clears the first-time flag so the next call zeroes the fields again. The working block bytes
    /// are left unchanged.
    /// </summary>
    public void _MF_CANCEL() {
        if (_MF_FIRST_TIME_1 != 0) {
            _MF_FIRST_TIME_1 = 0;
        }
    }
    /// <summary>
    /// Working bytes 0-11 serve as the fallback feedback area and bytes 16-19 as the CODESET
    /// parameter.
    /// </summary>
    public CEE3PR2() {
        _MF_FIRST_TIME_1 = 0;
        _MF_WSBLOCK = new byte[24];
    }
}
