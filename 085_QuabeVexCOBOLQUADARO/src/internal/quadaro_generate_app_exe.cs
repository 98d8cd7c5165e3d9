/*
 * Keeps one 216-byte file control block in working storage and passes it, together with a two-byte
 * operation code, to EXTFH on a GARDELIO handler loaded on first use. First-time init copies the
 * block from literal bytes and stores two pointers into it. callFileHandler issues an operation
 * and copies out the status, and _MF_CANCEL may issue one last operation before allowing
 * reinitialization.
 */
namespace QuabeVex.COBOL.QUADARO.@internal
{
    using System;
    using QuabeVex.COBOL.Info;
    using QuabeVex.COBOL.Program;


    [SettingsAttribute(0xc003, 0x1c04, 0x00000000)]
    [CallableAttribute]
    [CharsetAttribute("ASCII")]
    public class quadaro_generate_app_exe : QuabeVex.COBOL.Program.IObjectControl
    {
        [System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
        private QuabeVex.COBOL.Program.ObjectControl _MF_control;

        internal long resultCode;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Int32 _MF_FIRST_TIME_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private byte[] _MF_WSBLOCK;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_3;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_4;
        [System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
        private static readonly byte[] _MF_LITBLOCK;
        [System.Runtime.InteropServices.StructLayout (System.Runtime.InteropServices.LayoutKind.Auto)]
        private struct _MF_LCTYPE_1
        {
            public Byte[] globalsBytes;
            public Int32 globalsOffset;
            public Byte[] _MF_LCBLOCK;
        }

[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
public virtual QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL {
    get { return _MF_control; }
    set { _MF_control = value; }
}

/// <summary>
/// Loads GARDELIO only when _MF_CIPTR_1 is still null and caches it there, so later calls reuse
/// that instance.
/// </summary>
[System.Runtime.CompilerServices.SpecialName]
private void callFileHandler(Int32 _MF_FHPARAM, ref _MF_LCTYPE_1 _MF_LCDATA) {
QuabeVex.COBOL.Program.IObjectControl _MF_VAR_6 = _MF_CIPTR_1;
if (_MF_VAR_6 == null) {
{
_MF_CIPTR_1 = QuabeVex.COBOL.Program.Control.Load(typeof(QuabeVex.COBOL.FileHandler.GARDELIO).TypeHandle, this);
_MF_VAR_6 = _MF_CIPTR_1;
}
}
QuabeVex.COBOL.FileHandler.GARDELIO _MF_VAR_7 = (QuabeVex.COBOL.FileHandler.GARDELIO) _MF_VAR_6;
_MF_WSBLOCK[536+68] = 0xfa;
// Keeps only the low byte of the parameter, so 300 becomes 44.
_MF_WSBLOCK[536+69] = ((Byte)(_MF_FHPARAM));

// The opcode covers bytes 604 and 605 (536 + 68 and 536 + 69), which lie inside the 216-byte block
// at 536.
_MF_VAR_7.EXTFH(new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 536+68, 2), new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 536, 216));

// Copies status bytes from the block to working-storage offset 256 after every call.
QuabeVex.COBOL.Program.Helper.MoveStatus(_MF_WSBLOCK, 536, _MF_WSBLOCK, 256);

}

[System.Runtime.CompilerServices.SpecialName]
private bool isEchoEnabled(byte[] _MF_ADDR, System.Int32 _MF_ADDO) {
return ((((_MF_ADDR[_MF_ADDO + 1543] == 121) || (_MF_ADDR[_MF_ADDO + 1543] == 89))));
}

[System.Runtime.CompilerServices.SpecialName]
private void _MF_INITDAT_00133FFA(ref _MF_LCTYPE_1 _MF_LCDATA) {
Byte[] _MF_VAR_8 = (Byte[]) (_MF_WSBLOCK);
if (_MF_FIRST_TIME_1 == 0) {
{
_MF_FIRST_TIME_1 = 1;

QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_VAR_8, 0, unchecked((Byte)0x20), 752);

// The block at offset 536 starts as a copy of 216 literal bytes from offset 239.
QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_VAR_8, 536, _MF_LITBLOCK, 239, 216);

// Block offsets 168 and 160 receive 64-bit pointers to working-storage offsets 264 and 0.
QuabeVex.COBOL.Program.Comp5.Store64bit(QuabeVex.COBOL.Program.Reference.GetPointer64(_MF_VAR_8, 264, 0, this), _MF_VAR_8, 536+168);

QuabeVex.COBOL.Program.Comp5.Store64bit(QuabeVex.COBOL.Program.Reference.GetPointer64(_MF_VAR_8, 0, 0, this), _MF_VAR_8, 536+160);
resultCode = 0;
}
}
}

public void _MF_CANCEL() {
if (_MF_FIRST_TIME_1 != 0) {
{
// The last call runs only when byte 543 (536 + 7) is below 128, and it uses its own cached handler
// in _MF_CIPTR_4.
if (128 > _MF_WSBLOCK[536+7]) {
{
QuabeVex.COBOL.Program.IObjectControl _MF_VAR_9 = _MF_CIPTR_4;
if (_MF_VAR_9 == null) {
{
_MF_CIPTR_4 = QuabeVex.COBOL.Program.Control.Load(typeof(QuabeVex.COBOL.FileHandler.GARDELIO).TypeHandle, this);
_MF_VAR_9 = _MF_CIPTR_4;
}
}
QuabeVex.COBOL.FileHandler.GARDELIO _MF_VAR_10 = (QuabeVex.COBOL.FileHandler.GARDELIO) _MF_VAR_9;
_MF_WSBLOCK[536+68] = 0xfa;
_MF_WSBLOCK[536+69] = 0x80;

_MF_VAR_10.EXTFH(new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 536+68, 2), new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 536, 216));
}
}
// With the flag cleared, _MF_INITDAT_00133FFA rebuilds the block and its pointers the next time it
// runs.
_MF_FIRST_TIME_1 = 0;
}
}
}

/// <summary>
/// Allocates 752 bytes, which ends exactly at the end of the block (536 + 216 = 752).
/// </summary>
public quadaro_generate_app_exe() {
_MF_FIRST_TIME_1 = 0;
_MF_WSBLOCK = new byte[752];
}
}
}
