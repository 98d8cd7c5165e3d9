/*
 * Runs a command line as a separate run unit through CBL_EXEC_RUN_UNIT, then checks for a file
 * whose name sits in the shared MFU-GLOBALS area, repeating the run up to a count read from the
 * caller's options. quadaro_fork_cmdline binds the caller's options, command and display areas
 * into a per-call struct. _MF_PERFORM_1261562_8 then echoes or traces the command, copies it into
 * instance working storage and performs the first run in _MF_PERFORM_1261562_3;
 * _MF_PERFORM_1261562_4 holds the repeat loop. Instance fields and the 11832-byte working storage
 * keep their values between calls and are reset on the first entry after construction or
 * _MF_CANCEL. _MF_PERFORM_1261562_2 exports trace environment variables when a config file named
 * from the options exists.
 */
namespace QuabeVex.COBOL.QUADARO.@internal
{
    using System;
    using QuabeVex.COBOL.Info;
    using QuabeVex.COBOL.Program;


    [CallableAttribute]
    [SettingsAttribute(0xc003, 0x1c04, 0x00000000)]
    [CharsetAttribute("ASCII")]
    public partial class quadaro_fork : QuabeVex.COBOL.Program.IObjectControl
    {
        /// <summary>
        /// Length handed to every CBL_EXEC_RUN_UNIT call together with the 8192-byte command buffer
        /// at working-storage offset 0; it is set from the caller's commandLength before the first
        /// run.
        /// </summary>
        private uint runCommandLength;
        /// <summary>
        /// Passed into each run call through an 8-byte buffer and read back afterwards, so a repeat
        /// run in _MF_PERFORM_1261562_4 receives whatever the previous run left;
        /// _MF_PERFORM_1261562_3 zeroes it before the first run.
        /// </summary>
        private UInt64 processId;
        /// <summary>
        /// Passed as the stack-size argument of each run call; first-time init sets it to 0.
        /// </summary>
        private uint stackSize;
        /// <summary>
        /// First-time init sets it to 0 and _MF_PERFORM_1261562_3 sets it to 1 before the first
        /// run; the repeat loop reuses whatever value is left.
        /// </summary>
        private uint flags_0014001D;
        /// <summary>
        /// Result of the latest run call; the repeat loop continues while it is non-zero, and a
        /// matching file check or the run limit forces it to 0.
        /// </summary>
        private Int32 statusCode;
        /// <summary>
        /// Copy of the run result, replaced by 43 when the first file check does not match, when
        /// the first run returns 0xffff (65535), or when the run limit is reached.
        /// </summary>
        private Int32 runStatus;
        private Int32 fileCheckStatus;
        /// <summary>
        /// Set to 1 by the first run and increased by each loop pass, then compared against the
        /// limit in the options.
        /// </summary>
        private Int32 runCount;
        private Int32 argumentLength;
        private Int32 reserved;
        /// <summary>
        /// Holds the trace-config file check result from _MF_PERFORM_1261562_2;
        /// _MF_PERFORM_1261562_8 hands it back to the caller as the call's value.
        /// </summary>
        internal long returnValue;
        [System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
        private QuabeVex.COBOL.Program.ObjectControl _MF_control;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_2;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Int32 _MF_FIRST_TIME_1;
        /// <summary>
        /// Per-instance storage of 11832 bytes: offset 0 holds the 8192-byte command, 9216 the 16
        /// file-check detail bytes, 9232 their saved copy, 9248 an 18-byte display number, 9272 a
        /// 255-byte name area and 9528 argument text.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private byte[] _MF_WSBLOCK;
        [System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
        private static readonly byte[] _MF_LITBLOCK;
        /// <summary>
        /// Per-call view of the caller's parameters as byte-array and offset pairs plus local
        /// storage; each entry point builds a fresh one and passes it by ref so every nested
        /// perform updates the same copy.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout (System.Runtime.InteropServices.LayoutKind.Auto)]
        private struct _MF_LCTYPE_1
        {
            public Byte[] globalsBytes;
            public Int32 globalsOffset;
            public Byte[] optionsBytes;
            public Int32 optionsOffset;
            public Byte[] commandBytes;
            public Int32 commandOffset;
            public UInt32 commandLength;
            public Byte[] displayBytes;
            public Int32 displayOffset;
            public Int32 displayLength;
            public Int32 reserved;
            /// <summary>
            /// Allocated per call with 5136 bytes: a 4096-byte message area at 0, 16 check-detail
            /// bytes at 4096 and a 1024-byte file name at 4112 (4096 + 16 + 1024 = 5136).
            /// </summary>
            public Byte[] _MF_LCBLOCK;
            public System.Int64 _MF_RETTEMP;
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_3;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_4;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_5;

[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
public virtual QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL {
    get { return _MF_control; }
    set { _MF_control = value; }
}

/// <summary>
/// Echoes the display text when requested, traces the command in debug mode, loads the command into
/// working storage and performs the first run; the single return yields true, and returnValue is
/// stored as the call's result.
/// </summary>
[System.Runtime.CompilerServices.SpecialName]
private bool _MF_PERFORM_1261562_8(ref _MF_LCTYPE_1 _MF_LCDATA) {
Byte[] _MF_VAR_14 = (Byte[]) (_MF_WSBLOCK);
// Echo needs both a non-zero displayLength and the echo option byte, so a zero length shows
// nothing even when echo is on.
if (_MF_LCDATA.displayLength != 0 && ((isEchoEnabled(_MF_LCDATA.optionsBytes, _MF_LCDATA.optionsOffset)))) {
{

// Space-filling the whole 4096-byte area first means shorter text is followed by spaces instead of
// bytes left from an earlier message.
QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 0, unchecked((Byte)0x20), 4096);

QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.displayBytes, _MF_LCDATA.displayOffset, _MF_LCDATA._MF_LCBLOCK, 0, _MF_LCDATA.displayLength, 4096);

_MF_PERFORM_1261562_0(ref _MF_LCDATA);
}
}
if (((isTraceDebug(_MF_LCDATA.optionsBytes, _MF_LCDATA.optionsOffset)))) {
{

QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 0, unchecked((Byte)0x20), 4096);

// The trace line is 21 literal bytes, then as much of the command as fits in the remaining 4075
// bytes, then one more literal byte if room is left; a 5000-byte command is cut to 4075 bytes,
// filling all 4096 and dropping the final byte.
Int32 _MF_VAR_26 = 21;
Int32 _MF_VAR_27 = 0;
QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 0, _MF_LITBLOCK, 0, _MF_VAR_26);
_MF_VAR_27 = _MF_VAR_26 + _MF_VAR_27;
_MF_VAR_26 = 4096 - _MF_VAR_27;
if (((Int32) (_MF_LCDATA.commandLength)) < _MF_VAR_26) {
_MF_VAR_26 = ((Int32) (_MF_LCDATA.commandLength));
}
QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, _MF_VAR_27, _MF_LCDATA.commandBytes, _MF_LCDATA.commandOffset, _MF_VAR_26);
_MF_VAR_27 = _MF_VAR_26 + _MF_VAR_27;
if (4096 > _MF_VAR_27) {
QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, _MF_VAR_27, _MF_LITBLOCK, 21, 1);
}
_MF_PERFORM_1261562_0(ref _MF_LCDATA);
}
}

// Copies a fixed 8192 bytes whatever commandLength is, so the caller's command area must extend at
// least 8192 bytes past commandOffset or Buffer.BlockCopy throws; the run calls read this copy,
// not the caller's area.
Buffer.BlockCopy(((Byte[]) (_MF_LCDATA.commandBytes)),
((Int32) (_MF_LCDATA.commandOffset)),
_MF_VAR_14,
((Int32) (0)),
((Int32) (8192)));

runCommandLength = _MF_LCDATA.commandLength;

// The first run resets processId, flags and runCount, so each call starts a fresh run sequence.
_MF_PERFORM_1261562_3(ref _MF_LCDATA);
// _MF_PERFORM_1261562_3 does not assign returnValue, so the caller receives whatever first-time
// init or _MF_PERFORM_1261562_2 last stored there.
_MF_LCDATA._MF_RETTEMP = returnValue;
return true;
}

[System.Runtime.CompilerServices.SpecialName]
private void _MF_PERFORM_1261562_5(ref _MF_LCTYPE_1 _MF_LCDATA) {
Byte[] _MF_VAR_15 = (Byte[]) (_MF_WSBLOCK);
}

/// <summary>
/// Repeats the run while statusCode is non-zero, passing the previous processId and flags each
/// time. Every pass counts the run and refreshes the file check. The loop ends when the check
/// details still match the preset literal, or when runCount passes the limit: with a limit of 2,
/// runCount 4 ends it because 4 &gt; 1 + 2.
/// </summary>
[System.Runtime.CompilerServices.SpecialName]
private void _MF_PERFORM_1261562_4(ref _MF_LCTYPE_1 _MF_LCDATA) {
Byte[] _MF_VAR_16 = (Byte[]) (_MF_WSBLOCK);
while (true) {
{
// An entry with statusCode already 0 leaves at once without running anything.
if (statusCode == 0) {
break;
}

Byte[] _MF_VAR_25 = new Byte[8];
// The previous processId goes in, and the updated value comes back in the same 8-byte buffer.
QuabeVex.COBOL.Program.Comp5.Store64bit(unchecked((long) (processId)), _MF_VAR_25, 0);
statusCode = QuabeVex.COBOL.Runtime.ExecAPI.CBL_EXEC_RUN_UNIT(new QuabeVex.COBOL.Program.Reference(_MF_VAR_16, ((Int32) (0)), ((Int32) (8192)), -1744830464), runCommandLength, new QuabeVex.COBOL.Program.Reference(_MF_VAR_25, 0, 8, 185778183), ((Int32) (stackSize)), flags_0014001D);
processId = QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_VAR_25, 0, 8);

if (isTraceDebug(_MF_LCDATA.optionsBytes, _MF_LCDATA.optionsOffset)) {
{

QuabeVex.COBOL.Program.ConsoleIO.Write("TRACE: CBL_EXEC_RUN_UNIT-2/status-code = ");

QuabeVex.COBOL.Program.ConsoleIO.WriteLine(((Int32) (statusCode)), 10, 2);
}
}
runStatus = statusCode;

runCount = runCount + 1;

// Zeroing all 16 detail bytes before presetting the first 8 from the literal keeps bytes from an
// earlier pass out of the comparison below.
QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_VAR_16, ((Int32) (9216)), 0x00, ((Int32) (16)));

QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_VAR_16, ((Int32) (9216)), _MF_LITBLOCK, ((Int32) (22)), ((Int32) (8)));

// The file name is the 1024 bytes starting 1024 into the shared MFU-GLOBALS area, and the 16 bytes
// at 9216 are passed as the details buffer.
fileCheckStatus = QuabeVex.COBOL.Runtime.FileAPI.CBL_CHECK_FILE_EXIST(new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.globalsBytes, _MF_LCDATA.globalsOffset + 1024, 1024, -1744830464), new QuabeVex.COBOL.Program.Reference(_MF_VAR_16, ((Int32) (9216)), ((Int32) (16)), -1744830464));

if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_VAR_16, ((Int32) (9216)), _MF_LITBLOCK, ((Int32) (22)), ((Int32) (8))) == 0) {
statusCode = ((int) (0));
}
// The limit is an unsigned 32-bit value at options offset 8466; the test runCount > limit + 1 is
// done in 64 bits, so a limit of 4294967295 cannot wrap.
if (runCount > 1L + QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.optionsBytes, _MF_LCDATA.optionsOffset + 8466, 4)) {
{
if (isTraceEnabled(_MF_LCDATA.optionsBytes, _MF_LCDATA.optionsOffset)) {
{

QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, ((Int32) (30)), _MF_LCDATA._MF_LCBLOCK, ((Int32) (0)), ((Int32) (27)), 4096);

_MF_PERFORM_1261562_6(ref _MF_LCDATA);

// Formats runCount into the 18-byte display field at 9248, which is placed after 15 literal bytes
// and followed by a zero byte at 33 (15 + 18) before _MF_PERFORM_1261562_6 is performed.
QuabeVex.COBOL.Program.Display.Store64bitU(((long) (runCount)), _MF_VAR_16, ((Int32) (9248)), ((Int32) (18)));

System.Buffer.BlockCopy(_MF_LITBLOCK, (57), _MF_LCDATA._MF_LCBLOCK, 0, 15);
System.Buffer.BlockCopy(_MF_VAR_16, 9248, _MF_LCDATA._MF_LCBLOCK, 15, 18);
_MF_LCDATA._MF_LCBLOCK[33] = 0x00;
_MF_PERFORM_1261562_6(ref _MF_LCDATA);

// Uses the same layout for the limit: 20 literal bytes, the 18-byte number, and a zero byte at 38.
QuabeVex.COBOL.Program.Display.Store64bitUU(((ulong) (QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.optionsBytes, _MF_LCDATA.optionsOffset + 8466, 4))), _MF_VAR_16, ((Int32) (9248)), ((Int32) (18)));

System.Buffer.BlockCopy(_MF_LITBLOCK, (72), _MF_LCDATA._MF_LCBLOCK, 0, 20);
System.Buffer.BlockCopy(_MF_VAR_16, 9248, _MF_LCDATA._MF_LCBLOCK, 20, 18);
_MF_LCDATA._MF_LCBLOCK[38] = 0x00;
_MF_PERFORM_1261562_6(ref _MF_LCDATA);
}
}
// Reaching the limit sets the status to 43 and stops the loop whatever the run returned.
runStatus = 43;

statusCode = ((int) (0));

}
}
}
}
}

/// <summary>
/// Starts a sequence with processId 0 and flags 1, records the result, sets runCount to 1, checks
/// for the globals-named file and keeps a copy of the check details.
/// </summary>
[System.Runtime.CompilerServices.SpecialName]
private void _MF_PERFORM_1261562_3(ref _MF_LCTYPE_1 _MF_LCDATA) {
Byte[] _MF_VAR_17 = (Byte[]) (_MF_WSBLOCK);
processId = 0;

flags_0014001D = 1;

Byte[] _MF_VAR_28 = new Byte[8];
QuabeVex.COBOL.Program.Comp5.Store64bit(unchecked((long) (processId)), _MF_VAR_28, 0);
statusCode = QuabeVex.COBOL.Runtime.ExecAPI.CBL_EXEC_RUN_UNIT(new QuabeVex.COBOL.Program.Reference(_MF_VAR_17, ((Int32) (0)), ((Int32) (8192)), -1744830464), runCommandLength, new QuabeVex.COBOL.Program.Reference(_MF_VAR_28, 0, 8, 185778183), ((Int32) (stackSize)), flags_0014001D);
processId = QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_VAR_28, 0, 8);

if (isTraceDebug(_MF_LCDATA.optionsBytes, _MF_LCDATA.optionsOffset)) {
{

QuabeVex.COBOL.Program.ConsoleIO.Write("TRACE: CBL_EXEC_RUN_UNIT-1/status-code = ");

QuabeVex.COBOL.Program.ConsoleIO.WriteLine(((Int32) (statusCode)), 10, 2);
}
}
runStatus = statusCode;

runCount = 1;

// Unlike the loop, this does not clear bytes 8 to 15 of the detail area first, so they keep
// whatever was there before (spaces after first-time init).
QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_VAR_17, ((Int32) (9216)), _MF_LITBLOCK, ((Int32) (22)), ((Int32) (8)));

fileCheckStatus = QuabeVex.COBOL.Runtime.FileAPI.CBL_CHECK_FILE_EXIST(new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.globalsBytes, _MF_LCDATA.globalsOffset + 1024, 1024, -1744830464), new QuabeVex.COBOL.Program.Reference(_MF_VAR_17, ((Int32) (9216)), ((Int32) (16)), -1744830464));

// A match clears statusCode, so a following repeat loop would exit without rerunning. A mismatch
// sets runStatus to 43 and leaves statusCode as the run returned it.
if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_VAR_17, ((Int32) (9216)), _MF_LITBLOCK, ((Int32) (22)), ((Int32) (8))) == 0) {
statusCode = ((int) (0));
}
if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_VAR_17, ((Int32) (9216)), _MF_LITBLOCK, ((Int32) (22)), ((Int32) (8))) != 0) {
runStatus = 43;
}
// A run result of 0xffff (65535) also gives 43, whatever the file check found.
if (statusCode == 0xffff) {
runStatus = 43;
}
// Saves the 16 detail bytes at 9232, where later loop passes, which write 9216 and 9248, do not
// overwrite them.
Buffer.BlockCopy(((Byte[]) (_MF_VAR_17)),
9216,
_MF_VAR_17,
9232,
16);
}

/// <summary>
/// Reads MFTRACE_CONFIG into the name area. If the area is made up entirely of the one literal byte
/// at offset 92, a file name is built from the options. When that file exists, MFTRACE_CONFIG is
/// set to the name, and MFURUN_OUTDIR is copied into MFTRACE_LOGS when it holds other content.
/// </summary>
[System.Runtime.CompilerServices.SpecialName]
private void _MF_PERFORM_1261562_2(ref _MF_LCTYPE_1 _MF_LCDATA) {
Byte[] _MF_VAR_18 = (Byte[]) (_MF_WSBLOCK);

// Space-filling first means a failed environment read still leaves known content for the
// comparison below.
QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_VAR_18, ((Int32) (9272)), unchecked((Byte)0x20), ((Int32) (255)));

QuabeVex.COBOL.Program.EnvVar.SetName("MFTRACE_CONFIG", this);
String _MF_VAR_29 = QuabeVex.COBOL.Program.EnvVar.GetEnvVar(this);
if (!QuabeVex.COBOL.Program.EnvVar.IsOnException(this)) {
QuabeVex.COBOL.Program.Helper.MoveStringToAlpha(_MF_VAR_18, (9272), (255), _MF_VAR_29, this);
}

// With a length of 1, CompareAlphaToAllAlpha tests each of the 255 bytes against that single
// literal byte.
if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(_MF_VAR_18, 9272, _MF_LITBLOCK, 92, 255, 1) == 0) {
{

// The name length comes from options offset 5868 and is capped at 255; the name bytes start at
// options offset 5609.
Int32 _MF_VAR_30 = (Int32) QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.optionsBytes, _MF_LCDATA.optionsOffset + 5868, 4);
Int32 _MF_VAR_31 = 255;
if (_MF_VAR_30 < _MF_VAR_31) {
_MF_VAR_31 = _MF_VAR_30;
}
QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_VAR_18, 9272, _MF_LCDATA.optionsBytes, _MF_LCDATA.optionsOffset + 5609, _MF_VAR_31);
Int32 _MF_VAR_32 = _MF_VAR_31;
// Up to 8 literal bytes are appended in whatever room is left: a 250-byte name gets 5 of them, and
// a name of 255 or more gets none.
_MF_VAR_31 = 255 - _MF_VAR_32;
if (8 < _MF_VAR_31) {
_MF_VAR_31 = 8;
}
QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_VAR_18, 9272 + _MF_VAR_32, _MF_LITBLOCK, 93, _MF_VAR_31);

// Zeroes the 16 detail bytes and moves the 255-byte name into a 1024-byte field, the size the
// check call receives.
QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, ((Int32) (4096)), 0x00, ((Int32) (16)));

QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_VAR_18, ((Int32) (9272)), _MF_LCDATA._MF_LCBLOCK, ((Int32) (4112)), ((Int32) (255)), 1024);

returnValue = QuabeVex.COBOL.Runtime.FileAPI.CBL_CHECK_FILE_EXIST(new QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LCBLOCK, ((Int32) (4112)), 1024, -1744830464), new QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LCBLOCK, ((Int32) (4096)), ((Int32) (16)), -1744830464));

// Only a zero check result exports the variables; any other value is just kept in returnValue.
if (0 == returnValue) {
{

QuabeVex.COBOL.Program.EnvVar.SetName("MFTRACE_CONFIG", this);

QuabeVex.COBOL.Program.EnvVar.SetEnvVar(QuabeVex.COBOL.Program.Helper.MoveAlphaToString(_MF_VAR_18, ((Int32) (9272)), ((Int32) (255)), this), this);

// Blanking the area again makes a failed MFURUN_OUTDIR read leave spaces instead of the config
// name.
QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_VAR_18, ((Int32) (9272)), unchecked((Byte)0x20), ((Int32) (255)));

QuabeVex.COBOL.Program.EnvVar.SetName("MFURUN_OUTDIR", this);
String _MF_VAR_33 = QuabeVex.COBOL.Program.EnvVar.GetEnvVar(this);
if (!QuabeVex.COBOL.Program.EnvVar.IsOnException(this)) {
QuabeVex.COBOL.Program.Helper.MoveStringToAlpha(_MF_VAR_18, (9272), (255), _MF_VAR_33, this);
}

if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(_MF_VAR_18, 9272, _MF_LITBLOCK, 92, 255, 1) != 0) {
{
QuabeVex.COBOL.Program.EnvVar.SetName("MFTRACE_LOGS", this);

QuabeVex.COBOL.Program.EnvVar.SetEnvVar(QuabeVex.COBOL.Program.Helper.MoveAlphaToString(_MF_VAR_18, ((Int32) (9272)), ((Int32) (255)), this), this);
}
}
}
}
}
}
}

/// <summary>
/// Assembles a command at working-storage offset 0 from 8 literal bytes, the argument text at 9528,
/// and then 7, 2, 25 and 7 literal bytes (49 fixed bytes). With argumentLength 20, the pieces start
/// at 0, 8, 28, 35, 37 and 62 and end at 69.
/// </summary>
[System.Runtime.CompilerServices.SpecialName]
private void _MF_PERFORM_1261562_1(ref _MF_LCTYPE_1 _MF_LCDATA) {
Byte[] _MF_VAR_19 = (Byte[]) (_MF_WSBLOCK);
Int32 _MF_VAR_34 = 8;
Int32 _MF_VAR_35 = 0;
QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_VAR_19, _MF_VAR_35, _MF_LITBLOCK, 101, _MF_VAR_34);
_MF_VAR_35 = _MF_VAR_34 + _MF_VAR_35;
_MF_VAR_34 = 8192 - _MF_VAR_35;
// The argument is capped at 8184 bytes, which is 8192 minus the 8-byte prefix.
if (argumentLength < _MF_VAR_34) {
_MF_VAR_34 = argumentLength;
}
QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_VAR_19, _MF_VAR_35, _MF_VAR_19, 9528, _MF_VAR_34);
_MF_VAR_35 = _MF_VAR_34 + _MF_VAR_35;
QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_VAR_19, _MF_VAR_35, _MF_LITBLOCK, 109, 7);
_MF_VAR_35 = 7 + _MF_VAR_35;
QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_VAR_19, _MF_VAR_35, _MF_LITBLOCK, 116, 2);
_MF_VAR_35 = 2 + _MF_VAR_35;
QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_VAR_19, _MF_VAR_35, _MF_LITBLOCK, 118, 25);
_MF_VAR_35 = 25 + _MF_VAR_35;
QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_VAR_19, _MF_VAR_35, _MF_LITBLOCK, 143, 7);
}

/// <summary>
/// Entry that takes only the options area: the command and display references are null with offset
/// 0 while _MF_PERFORM_1261562_9 runs, and the call returns _MF_RETTEMP.
/// </summary>
[QuabeVex.COBOL.Info.CallableAttribute]
public Int64 bdp(QuabeVex.COBOL.Program.Reference _MF_PARM_1) {
_MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
QuabeVex.COBOL.Program.RunUnitThread _MF_RUNUNIT = default;
try {
_MF_RUNUNIT = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
_MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUNUNIT, 5136);
_MF_INITDAT_00133FFA(ref _MF_LCDATA);

QuabeVex.COBOL.Program.Reference _MF_VAR_36 = _MF_PARM_1;
_MF_LCDATA.optionsBytes = _MF_VAR_36.Bytes; _MF_LCDATA.optionsOffset = _MF_VAR_36.Index;
_MF_LCDATA.commandBytes = null; _MF_LCDATA.commandOffset = 0;
_MF_LCDATA.displayBytes = null; _MF_LCDATA.displayOffset = 0;

if (_MF_PERFORM_1261562_9(ref _MF_LCDATA)) {
}
} finally {
QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUNUNIT);
}
return _MF_LCDATA._MF_RETTEMP;
}

/// <summary>
/// Binds the options, command and display areas, copies both lengths into the per-call struct,
/// performs _MF_PERFORM_1261562_8 and returns its stored result; ProgramExit in the finally block
/// runs even if a perform throws.
/// </summary>
[QuabeVex.COBOL.Info.CallableAttribute]
public Int64 quadaro_fork_cmdline(QuabeVex.COBOL.Program.Reference _MF_PARM_1, QuabeVex.COBOL.Program.Reference _MF_PARM_2, ref System.UInt32 _MF_PARM_3, QuabeVex.COBOL.Program.Reference _MF_PARM_4, ref System.Int32 _MF_PARM_5) {
_MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
QuabeVex.COBOL.Program.RunUnitThread _MF_RUNUNIT = default;
try {
_MF_RUNUNIT = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
_MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUNUNIT, 5136);
_MF_INITDAT_00133FFA(ref _MF_LCDATA);

QuabeVex.COBOL.Program.Reference _MF_VAR_20 = _MF_PARM_1;
_MF_LCDATA.optionsBytes = _MF_VAR_20.Bytes; _MF_LCDATA.optionsOffset = _MF_VAR_20.Index;

QuabeVex.COBOL.Program.Reference _MF_VAR_21 = _MF_PARM_2;
_MF_LCDATA.commandBytes = _MF_VAR_21.Bytes; _MF_LCDATA.commandOffset = _MF_VAR_21.Index;

QuabeVex.COBOL.Program.Reference _MF_VAR_22 = _MF_PARM_4;
_MF_LCDATA.displayBytes = _MF_VAR_22.Bytes; _MF_LCDATA.displayOffset = _MF_VAR_22.Index;
_MF_LCDATA.commandLength = _MF_PARM_3;
_MF_LCDATA.displayLength = _MF_PARM_5;

if (_MF_PERFORM_1261562_8(ref _MF_LCDATA)) {
}
} finally {
QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUNUNIT);
}
// The two lengths are copied back to the caller's ref arguments after ProgramExit.
_MF_PARM_3 = _MF_LCDATA.commandLength;
_MF_PARM_5 = _MF_LCDATA.displayLength;
return _MF_LCDATA._MF_RETTEMP;
}

/// <summary>
/// True when options byte 1534 is 121, 89, 100, 68 or 99; isTraceDebug accepts only 100, so 68
/// turns trace on without the debug output.
/// </summary>
[System.Runtime.CompilerServices.SpecialName]
private bool isTraceEnabled(byte[] _MF_ADDR, System.Int32 _MF_ADDO) {
return ((((_MF_ADDR[_MF_ADDO + 1534] == 121) || ((_MF_ADDR[_MF_ADDO + 1534] == 89) || ((_MF_ADDR[_MF_ADDO + 1534] == 100) || (((_MF_ADDR[_MF_ADDO + 1534] == 68) || (_MF_ADDR[_MF_ADDO + 1534] == 99))))))));
}

[System.Runtime.CompilerServices.SpecialName]
private bool isTraceDebug(byte[] _MF_ADDR, System.Int32 _MF_ADDO) {
return (((_MF_ADDR[_MF_ADDO + 1534] == 100)));
}

/// <summary>
/// True when options byte 1543 is 121 or 89.
/// </summary>
[System.Runtime.CompilerServices.SpecialName]
private bool isEchoEnabled(byte[] _MF_ADDR, System.Int32 _MF_ADDO) {
return ((((_MF_ADDR[_MF_ADDO + 1543] == 121) || (_MF_ADDR[_MF_ADDO + 1543] == 89))));
}

[System.Runtime.CompilerServices.SpecialName]
private bool isOptionYes(byte[] _MF_ADDR, System.Int32 _MF_ADDO) {
return (((_MF_ADDR[_MF_ADDO + 8463] == 121)));
}

/// <summary>
/// Resets working storage and counters on the first entry after construction or _MF_CANCEL, then
/// binds the shared MFU-GLOBALS area on every entry.
/// </summary>
[System.Runtime.CompilerServices.SpecialName]
private void _MF_INITDAT_00133FFA(ref _MF_LCTYPE_1 _MF_LCDATA) {
Byte[] _MF_VAR_23 = (Byte[]) (_MF_WSBLOCK);
if (_MF_FIRST_TIME_1 == 0) {
{
_MF_FIRST_TIME_1 = 1;

// Sets all 11832 working-storage bytes to 0x20, including the command buffer, detail bytes and
// name area.
QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_VAR_23, 0, unchecked((Byte)0x20), 11832);
runCommandLength = 0;
processId = 0;
stackSize = 0;
flags_0014001D = 0;
statusCode = 0;
runStatus = 0;
fileCheckStatus = 0;
runCount = 0;
argumentLength = 0;
reserved = 0;
returnValue = 0;
}
}



// This sits outside the first-time block, so each call's struct points at the shared area; 268318
// is the size requested for it.
QuabeVex.COBOL.Program.Reference _MF_VAR_24 = QuabeVex.COBOL.Program.ExternalData.GetExternalData("MFU-GLOBALS", 268318, this);
_MF_LCDATA.globalsBytes = _MF_VAR_24.Bytes; _MF_LCDATA.globalsOffset = _MF_VAR_24.Index;
}

/// <summary>
/// Clearing the first-time flag makes the next entry reset working storage and counters.
/// </summary>
public void _MF_CANCEL() {
if (_MF_FIRST_TIME_1 != 0) {
{
_MF_FIRST_TIME_1 = 0;
}
}
}

/// <summary>
/// Working storage is allocated once per instance and reused by every call on it.
/// </summary>
public quadaro_fork() {
_MF_FIRST_TIME_1 = 0;
_MF_WSBLOCK = new byte[11832];
}
}
}
