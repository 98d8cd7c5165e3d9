/*
 * Emits a fixed sequence of text records through the GARDELIO file handler when the
 * MFU-TEST-RESULTS area requests it. Each call re-binds the MFU-TEST-RESULTS and MFU-GLOBALS
 * external areas. On the first call it also sets up a 64008-byte working block holding a record
 * buffer, a status field and a 216-byte control block. aaj fills the 265-byte field from the
 * results area and issues operation 1. It then builds each record in the buffer with a two-byte
 * literal prefix and issues operation 243 for each one. Values come from the MFUPIDM and MFUPIDS
 * environment variables and from both external areas. It finishes with operation 128. _MF_CANCEL
 * issues 128 again when a control-block byte is below 128 and forces reinitialisation.
 */
using QuabeVex.COBOL.FileHandler;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace QuabeVex.COBOL.QUADARO.@internal 
{

[Callable]
[Settings(49155, 7172, 0)]
[Charset("ASCII")]
public partial class quadaro_pidfile : IObjectControl
{
	private int currentKeyIndex;
	internal long runnerStatus;
	
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private ObjectControl _MF_control;
	
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_1;
	
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_2;
	
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_3;
	
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private int _MF_FIRST_TIME_1;
	
	/// <summary>
	/// Layout by offset: bytes 0–63487 are the record buffer, 63488 holds the two-byte status,
	/// 63496 holds a 20-byte environment value, 63520 holds the 265-byte field, and 63792–64007 is
	/// the control block passed to EXTFH.
	/// </summary>
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private byte[] _MF_WSBLOCK;
	
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private static readonly byte[] _MF_LITBLOCK;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public virtual ObjectControl _MF_CONTROL {
        get {
            return _MF_control;
        }
        set {
            _MF_control = value;
        }
    }

    /// <summary>
    /// Per-call references into the two external data areas, refreshed on every entry so that
    /// offsets are never carried between calls.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    private struct _MF_LCTYPE_1
    {
        public byte[] testResults;
        public int testResultsOffset;
        public byte[] globals;
        public int globalsOffset;
    }
    [System.Runtime.CompilerServices.SpecialName]
    private void CallFileHandler(int _MF_FHPARAM, ref quadaro_pidfile._MF_LCTYPE_1 _MF_LCDATA) {
        {
            // The GARDELIO instance is loaded lazily on first use and then reused through
            // _MF_CIPTR_1.
            IObjectControl _MF_fHInstance = _MF_CIPTR_1;
            if (_MF_fHInstance == null) {
                _MF_CIPTR_1 = Control.Load(typeof(GARDELIO).TypeHandle, this);
                _MF_fHInstance = _MF_CIPTR_1;
            }
            GARDELIO _MF_fHFacade = (GARDELIO)_MF_fHInstance;
            // Byte 68 of the control block is fixed at 250, and byte 69 carries the caller's
            // operation number. EXTFH reads both as its two-byte first argument.
            _MF_WSBLOCK[63792 + 68] = 250;
            _MF_WSBLOCK[63792 + 69] = ((byte)(_MF_FHPARAM));
            _MF_fHFacade.EXTFH(new Reference(_MF_WSBLOCK, 63792+68, 2), new Reference(_MF_WSBLOCK, 63792, 216));
            // The result is copied into the field at 63488, which IsFileStatusSuccess compares
            // against a two-byte literal.
            Helper.MoveStatus(_MF_WSBLOCK, 63792, _MF_WSBLOCK, 63488);
        }
    }
    [Callable]
    public long aaj()
    {
        _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
        RunUnitThread _MF_TD = default(RunUnitThread);
        try {
            _MF_TD = Control.ProgramEnter(this);
            _MF_INITDAT_00133FFA(ref _MF_LCDATA);
            byte[] _MF_WSB_LOCAL = _MF_WSBLOCK;	// Use local copy of WS block for optimization
            // Nothing is emitted unless byte 8180 of the results area is 'y' or 'Y'. In that case
            // runnerStatus is returned unchanged.
            if (IsPidFileRequested(_MF_LCDATA.testResults, _MF_LCDATA.testResultsOffset)) {
                Alphanumeric.InitBlock(_MF_WSB_LOCAL, 63520, ((byte)(' ')), 265);
                // The source length is read from offset 8436. The value is space-padded or cut to
                // 265 bytes, so a length of 10 leaves 255 trailing spaces.
                Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.testResults, _MF_LCDATA.testResultsOffset+8181, _MF_WSB_LOCAL, 63520, ((int)(Comp5.Load32bitU(_MF_LCDATA.testResults, _MF_LCDATA.testResultsOffset+8436, 4))), 265);
                _MF_WSB_LOCAL[63792 + 28] = 1;
                // These re-store the addresses of the 265-byte field and the record buffer into
                // the control block on every call, not only at first initialisation.
                Comp5.Store64bit(Reference.GetPointer64(_MF_WSB_LOCAL, 63520, 0, this), _MF_WSB_LOCAL, 63792 + 168);
                Comp5.Store64bit(Reference.GetPointer64(_MF_WSB_LOCAL, 0, 0, this), _MF_WSB_LOCAL, 63792 + 160);
                CallFileHandler(1, ref _MF_LCDATA);
                _MF_PERFORM_1261562_0(ref _MF_LCDATA);
                Alphanumeric.InitBlock(_MF_WSB_LOCAL, 63496, ((byte)(' ')), 20);
                // Both areas are blanked before every record so that bytes from the previous,
                // longer record do not remain in this one.
                Alphanumeric.InitBlock(_MF_WSB_LOCAL, 0, ((byte)(' ')), 63488);
                EnvVar.SetName("MFUPIDM", this);
                string mainPid = EnvVar.GetEnvVar(this);
                // If reading the variable raises an exception, the 20-byte field stays all spaces.
                // The scan below then finds length 0, and the record holds only the two-byte
                // prefix.
                if (EnvVar.IsOnException(this))
                {
                }
                else
                {
                    Helper.MoveStringToAlpha(_MF_WSB_LOCAL, 63496, 20, mainPid, this);
                }
                int pointer = 0;
                Alphanumeric.CopyBlock(_MF_WSB_LOCAL, pointer, _MF_LITBLOCK, 28, 2);
                pointer = 2 + pointer;
                int length;
                // The scan stops at the first space within 20 bytes: a value of "4711" followed by
                // spaces gives length 4, and the record becomes the prefix plus "4711".
                for (length = 0; length < 20; length++) {
                    if (' ' == _MF_WSB_LOCAL[63496 + length]) break;
                }
                Alphanumeric.CopyBlock(_MF_WSB_LOCAL, pointer, _MF_WSB_LOCAL, 63496, length);
                // The two-byte field at control-block offset 62 is set to 1 before every operation
                // 243.
                CompX.Store32bitU(1u, _MF_WSB_LOCAL, 63792 + 62, 2);
                CallFileHandler(243, ref _MF_LCDATA);
                Alphanumeric.InitBlock(_MF_WSB_LOCAL, 63496, ((byte)(' ')), 20);
                Alphanumeric.InitBlock(_MF_WSB_LOCAL, 0, ((byte)(' ')), 63488);
                EnvVar.SetName("MFUPIDS", this);
                string secondPid = EnvVar.GetEnvVar(this);
                if (EnvVar.IsOnException(this))
                {
                }
                else
                {
                    Helper.MoveStringToAlpha(_MF_WSB_LOCAL, 63496, 20, secondPid, this);
                }
                pointer = 0;
                Alphanumeric.CopyBlock(_MF_WSB_LOCAL, pointer, _MF_LITBLOCK, 30, 2);
                pointer = 2 + pointer;
                for (length = 0; length < 20; length++) {
                    if (' ' == _MF_WSB_LOCAL[63496 + length]) break;
                }
                Alphanumeric.CopyBlock(_MF_WSB_LOCAL, pointer, _MF_WSB_LOCAL, 63496, length);
                CompX.Store32bitU(1u, _MF_WSB_LOCAL, 63792 + 62, 2);
                CallFileHandler(243, ref _MF_LCDATA);
                Alphanumeric.InitBlock(_MF_WSB_LOCAL, 0, ((byte)(' ')), 63488);
                // The length is read from globals offset 2303, and the text starts at offset 2048.
                // Copying stops at the first space or at that length, whichever comes first.
                int sourceLength = (int)Comp5.Load32bitU(_MF_LCDATA.globals, _MF_LCDATA.globalsOffset + 2303, 4);
                pointer = 0;
                Alphanumeric.CopyBlock(_MF_WSB_LOCAL, pointer, _MF_LITBLOCK, 32, 2);
                pointer = 2 + pointer;
                for (length = 0; length < sourceLength; length++) {
                    if (' ' == _MF_LCDATA.globals[_MF_LCDATA.globalsOffset + 2048 + length]) break;
                }
                // The copy is capped at 63486 bytes, which is the buffer size minus the two-byte
                // prefix, so it cannot run past the record buffer.
                int count = 63488 - pointer; if (length < count) { count = length; }
                Alphanumeric.CopyBlock(_MF_WSB_LOCAL, pointer, _MF_LCDATA.globals, _MF_LCDATA.globalsOffset + 2048, count);
                CompX.Store32bitU(1u, _MF_WSB_LOCAL, 63792 + 62, 2);
                CallFileHandler(243, ref _MF_LCDATA);
                Alphanumeric.InitBlock(_MF_WSB_LOCAL, 0, ((byte)(' ')), 63488);
                // This record copies from results offset 462 using the signed length at offset
                // 1486, with no space trimming and only the 63486-byte cap.
                sourceLength = Comp5.Load32bitS(_MF_LCDATA.testResults, _MF_LCDATA.testResultsOffset + 1486, 4);
                pointer = 0;
                Alphanumeric.CopyBlock(_MF_WSB_LOCAL, pointer, _MF_LITBLOCK, 34, 2);
                pointer = 2 + pointer;
                count = 63488 - pointer; if (sourceLength < count) { count = sourceLength; }
                Alphanumeric.CopyBlock(_MF_WSB_LOCAL, pointer, _MF_LCDATA.testResults, _MF_LCDATA.testResultsOffset + 462, count);
                CompX.Store32bitU(1u, _MF_WSB_LOCAL, 63792 + 62, 2);
                CallFileHandler(243, ref _MF_LCDATA);
                Alphanumeric.InitBlock(_MF_WSB_LOCAL, 0, ((byte)(' ')), 63488);
                // Results byte 1528 being 'y' or 'Y' selects the 15-byte literal, and any other
                // value selects the 16-byte one.
                if (IsResultOptionSet(_MF_LCDATA.testResults, _MF_LCDATA.testResultsOffset)) {
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 36, _MF_WSB_LOCAL, 0, 15, 63488);
                } else {
                    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 51, _MF_WSB_LOCAL, 0, 16, 63488);
                }
                
                CompX.Store32bitU(1u, _MF_WSB_LOCAL, 63792 + 62, 2);
                CallFileHandler(243, ref _MF_LCDATA);
                Alphanumeric.InitBlock(_MF_WSB_LOCAL, 0, ((byte)(' ')), 63488);
                pointer = 0;
                Alphanumeric.CopyBlock(_MF_WSB_LOCAL, pointer, _MF_LITBLOCK, 67, 2);
                pointer = 2 + pointer;
                // Up to 30 bytes from results offset 8 are copied, stopping at the first space.
                for (length = 0; length < 30; length++) {
                    if (' ' == _MF_LCDATA.testResults[_MF_LCDATA.testResultsOffset + 8 + length]) break;
                }
                Alphanumeric.CopyBlock(_MF_WSB_LOCAL, pointer, _MF_LCDATA.testResults, _MF_LCDATA.testResultsOffset + 8, length);
                CompX.Store32bitU(1u, _MF_WSB_LOCAL, 63792 + 62, 2);
                CallFileHandler(243, ref _MF_LCDATA);
                // Operation 128 follows the last record.
                CallFileHandler(128, ref _MF_LCDATA);
            }
        } finally {
            Control.ProgramExit(_MF_TD);
        }
        return runnerStatus;
    }
    [System.Runtime.CompilerServices.SpecialName]
    private bool IsResultOptionSet(byte[] _MF_ADDR, int _MF_ADDO) {
        // Accepts either case of the letter: 121 is 'y' and 89 is 'Y' in ASCII.
        bool _MF_TMP_2261784 = _MF_ADDR[_MF_ADDO+1528-0] == 121;
        if (!_MF_TMP_2261784) {
            _MF_TMP_2261784 = _MF_ADDR[_MF_ADDO+1528-0] == 89;
        }
        return _MF_TMP_2261784;
    }
    [System.Runtime.CompilerServices.SpecialName]
    private bool IsPidFileRequested(byte[] _MF_ADDR, int _MF_ADDO) {
        // Same test as IsResultOptionSet, but on results byte 8180, the flag that gates all of
        // aaj.
        bool _MF_TMP_2261784 = _MF_ADDR[_MF_ADDO+8180-0] == 121;
        if (!_MF_TMP_2261784) {
            _MF_TMP_2261784 = _MF_ADDR[_MF_ADDO+8180-0] == 89;
        }
        return _MF_TMP_2261784;
    }
    [System.Runtime.CompilerServices.SpecialName]
    private bool IsFileStatusSuccess() {
        // Status is compared against the two bytes at literal offset 69, so it works only after a
        // CallFileHandler call has filled 63488.
        return Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 63488, _MF_LITBLOCK, 69, 2) == 0;
    }
    [System.Runtime.CompilerServices.SpecialName]
    private void _MF_INITDAT_00133FFA(ref quadaro_pidfile._MF_LCTYPE_1 _MF_LCDATA) {
        {
            byte[] _MF_WSB_LOCAL = _MF_WSBLOCK;	// Use local copy of WS block for optimization
            // Only the first entry, or the first after _MF_CANCEL, blanks the block and loads the
            // 216-byte control-block template. Later entries keep the buffer and control-block
            // state.
            if (_MF_FIRST_TIME_1 == 0) {
                _MF_FIRST_TIME_1 = 1;
                Alphanumeric.InitBlock(_MF_WSB_LOCAL, 0, ((byte)(' ')), 64008);
                Alphanumeric.CopyBlock(_MF_WSB_LOCAL, 63792, _MF_LITBLOCK, 71, 216);
                Comp5.Store64bit(Reference.GetPointer64(_MF_WSB_LOCAL, 63520, 0, this), _MF_WSB_LOCAL, 63792 + 168);
                Comp5.Store64bit(Reference.GetPointer64(_MF_WSB_LOCAL, 0, 0, this), _MF_WSB_LOCAL, 63792 + 160);
                currentKeyIndex = 0;
                runnerStatus = 0;
            }
            
            // Both external areas are looked up by name on every entry, including those after
            // first initialisation.
            Reference _MF_TMP_2261895 = ExternalData.GetExternalData("MFU-TEST-RESULTS", 79365058, this);
            _MF_LCDATA.testResults = _MF_TMP_2261895.Bytes;
            _MF_LCDATA.testResultsOffset = _MF_TMP_2261895.Index;
            Reference _MF_TMP_2262046 = ExternalData.GetExternalData("MFU-GLOBALS", 268318, this);
            _MF_LCDATA.globals = _MF_TMP_2262046.Bytes;
            _MF_LCDATA.globalsOffset = _MF_TMP_2262046.Index;
        }
    }
    public void _MF_CANCEL() {
        {
            if (_MF_FIRST_TIME_1 != 0) {
                // Operation 128 is sent only when control-block byte 7 is below 128. This call
                // uses its own lazily loaded instance in _MF_CIPTR_3 and does not copy the status.
                if (128 > _MF_WSBLOCK[63792 + 7]) {
                    IObjectControl _MF_fHInstance = _MF_CIPTR_3;
                    if (_MF_fHInstance == null) {
                        _MF_CIPTR_3 = Control.Load(typeof(GARDELIO).TypeHandle, this);
                        _MF_fHInstance = _MF_CIPTR_3;
                    }
                    GARDELIO _MF_fHFacade = (GARDELIO)_MF_fHInstance;
                    _MF_WSBLOCK[63792 + 68] = 250;
                    _MF_WSBLOCK[63792 + 69] = 128;
                    _MF_fHFacade.EXTFH(new Reference(_MF_WSBLOCK, 63792+68, 2), new Reference(_MF_WSBLOCK, 63792, 216));
                }
                // Resetting the flag makes the next entry reinitialise the whole working block.
                _MF_FIRST_TIME_1 = 0;
            }
        }
    }
    public quadaro_pidfile() {
        {
            _MF_FIRST_TIME_1 = 0;
            // The block is allocated once per instance; reinitialisation overwrites its contents
            // but never reallocates it.
            _MF_WSBLOCK = new byte[64008];
        }
    }
}
}
