/*
 * Exposes callable entry points on BSIO that each bracket their work between Control.ProgramEnter
 * and Control.ProgramExit. Each one packs its arguments into a fresh _MF_LCTYPE_1 frame and hands
 * that frame by ref to its own numbered _MF_PERFORM routine. Arguments passed as Reference become
 * a byte array plus a start index, so the routine works on the caller's storage, while
 * STRIPE_FILE_WRITE copies plain values into new arrays. Before packing, every entry point calls
 * _MF_INITDAT_0000015A, which fills the shared 11944-byte _MF_WSBLOCK only on the first call after
 * construction or _MF_CANCEL. After exit, each returns the signed big-endian integer held in bytes
 * 11936 to 11939 of that block.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Debug = System.Diagnostics.Debug;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;

namespace QuabeVex.COBOL.FileHandler {
        public partial class BSIO: IObjectControl {
        /// <summary>
        /// Per-call argument frame in which each byte[] is paired with the int after it. Where an
        /// argument comes from a Reference, the array holds its Bytes and the int holds its Index,
        /// so the pair names a caller-owned region starting at that offset. Slots an entry point
        /// does not use are set to null. cg alone is a plain UInt32, which carries lockStatus in
        /// and out of the record-lock calls. Auto layout lets the runtime order the fields freely,
        /// which causes no harm because they are only reached by name.
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        private struct _MF_LCTYPE_1 {
        public byte[] bt;
        public int bu;
        public byte[] bv;
        public int bw;
        public byte[] bx;
        public int bz;
        public byte[] ca;
        public int cb;
        public byte[] cc;
        public int cd;
        public byte[] ce;
        public int cf;
        public UInt32 cg;
        public byte[] ch;
        public int ci;
        public byte[] cj;
        public int ck;
        public byte[] cl;
        public int cm;
        public byte[] cn;
        public int co;
        public byte[] cp;
        public int cq;
        public byte[] cr;
        public int cs;
        public byte[] ct;
        public int cu;
        public byte[] cv;
        public int cw;
        }
        /// <summary>
        /// Clearing _MF_FIRST_TIME_1 makes the first entry point called run the one-time setup in
        /// _MF_INITDAT_0000015A. The 11944-byte size matches the length that routine fills, so the
        /// status bytes at 11936 to 11939 lie inside the block.
        /// </summary>
        public BSIO() {
            _MF_FIRST_TIME_1 = 0;
            _MF_WSBLOCK = new byte[11944];
        }
        [CallableAttribute()]
        public int STRIPE_FILE_WRITE(UInt32 fileHandle,ulong fileOffset,UInt32 length,Reference buffer) {
            // Declared outside the try so the finally can pass it to ProgramExit; if ProgramEnter
            // throws, ProgramExit receives the default value.
            RunUnitThread _MF_THREAD = default(RunUnitThread);
            try {
                _MF_THREAD = Control.ProgramEnter(this);
                // default leaves every array null and every int zero; those zero ints later serve
                // as start indexes into the arrays this method allocates itself.
                _MF_LCTYPE_1 _MF_LCLOCAL = default(_MF_LCTYPE_1);
                byte[] _MF_LCDATA;
                _MF_INITDAT_0000015A(ref _MF_LCLOCAL);
byte[] _MF_LCTARG_0; // 32-bit integer
// Slots for arguments this entry point does not take are cleared to null before the routine sees
// the frame.
_MF_LCDATA = _MF_LCLOCAL.bt = null;
_MF_LCDATA = _MF_LCLOCAL.bv = null;
_MF_LCDATA = _MF_LCLOCAL.bx = null;
_MF_LCDATA = _MF_LCLOCAL.ca = null;
_MF_LCDATA = _MF_LCLOCAL.cc = null;



// Unlike the Reference overloads, the handle, offset and length get new arrays owned by this call,
// so the routine reads copies and the caller never sees these arrays. Their index fields cf, ci
// and ck stay zero from the default frame.
_MF_LCDATA = _MF_LCLOCAL.ce = new byte[4];

byte[] _MF_LCBYTES_2 = _MF_LCLOCAL.ch = new byte[8];
byte[] _MF_LCBYTES_1 = _MF_LCLOCAL.cj = new byte[4];

// buffer still arrives as a Reference, so cl and cm point at the caller's own bytes and offset
// rather than at a copy.
Reference _MF_LCPARM_0 = buffer;
_MF_LCDATA = _MF_LCLOCAL.cl = _MF_LCPARM_0.Bytes;
_MF_LCLOCAL.cm = _MF_LCPARM_0.Index;
_MF_LCDATA = _MF_LCLOCAL.cn = null;
_MF_LCDATA = _MF_LCLOCAL.cp = null;
_MF_LCDATA = _MF_LCLOCAL.cr = null;
_MF_LCDATA = _MF_LCLOCAL.ct = null;
_MF_LCDATA = _MF_LCLOCAL.cv = null;

_MF_LCTARG_0 = _MF_LCLOCAL.ce;
// Writes fileHandle most significant byte first, the same order in which the status return is
// decoded; for example, 258 becomes 0, 0, 1, 2.
_MF_LCTARG_0[3] = (byte)(((int)fileHandle     ));
_MF_LCTARG_0[2] = (byte)(((int)fileHandle>>  8));
_MF_LCTARG_0[1] = (byte)(((int)fileHandle>> 16));
_MF_LCTARG_0[0] = (byte)(((int)fileHandle>> 24));
// The Comp5 helpers store the offset and the length at position 0 of the 8-byte and 4-byte arrays.
// In an unchecked context the casts keep the bit pattern, so a length above Int32.MaxValue is
// passed as a negative int.
Comp5.Store64bit((long)fileOffset,_MF_LCBYTES_2,0);
Comp5.Store32bit((int)length,_MF_LCBYTES_1,0);
// The frame goes by ref, so the routine works on this struct and not on a copy.
_MF_PERFORM_346_134(ref _MF_LCLOCAL);
} finally {
// Runs even when the routine throws; the exception then propagates, and the status below is never
// read.
Control.ProgramExit(_MF_THREAD);
}
// The status is read from the shared block after ProgramExit, so the method returns whatever the
// routine left at bytes 11936 to 11939.
byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
// Because + binds tighter than <<, each shift applies to the running sum, and only the first byte
// goes through sbyte to supply the sign. Bytes 0, 0, 1, 2 give ((0*256+0)*256+1)*256+2 = 258. FF
// FF FF FF gives -1, because (sbyte)0xFF is -1 and each following 255 refills the low bits.
return (((((int)(sbyte)_MF_WSBLOCK[11936])<<8)+_MF_WSBLOCK[11937]<<8)+_MF_WSBLOCK[11938]<<8)+_MF_WSBLOCK[11939];
}
/// <summary>
/// Same frame shape as STRIPE_FILE_WRITE, but every argument is a Reference, so the handle, offset,
/// length and buffer all point into caller storage at their Index. The handle bytes arrive exactly
/// as the caller built them, with no repacking.
/// </summary>
[CallableAttribute()]
public int STRIPE_WRITE_FILE(Reference fileHandle,Reference fileOffset,Reference length,Reference buffer) {
RunUnitThread _MF_THREAD = default(RunUnitThread);
try {
_MF_THREAD = Control.ProgramEnter(this);
_MF_LCTYPE_1 _MF_LCLOCAL = default(_MF_LCTYPE_1);
byte[] _MF_LCDATA;
_MF_INITDAT_0000015A(ref _MF_LCLOCAL);
_MF_LCDATA = _MF_LCLOCAL.bt = null;
_MF_LCDATA = _MF_LCLOCAL.bv = null;
_MF_LCDATA = _MF_LCLOCAL.bx = null;
_MF_LCDATA = _MF_LCLOCAL.ca = null;
_MF_LCDATA = _MF_LCLOCAL.cc = null;

Reference _MF_LCPARM_0 = fileHandle;
_MF_LCDATA = _MF_LCLOCAL.ce = _MF_LCPARM_0.Bytes;
_MF_LCLOCAL.cf = _MF_LCPARM_0.Index;

_MF_LCPARM_0 = fileOffset;
_MF_LCDATA = _MF_LCLOCAL.ch = _MF_LCPARM_0.Bytes;
_MF_LCLOCAL.ci = _MF_LCPARM_0.Index;

_MF_LCPARM_0 = length;
_MF_LCDATA = _MF_LCLOCAL.cj = _MF_LCPARM_0.Bytes;
_MF_LCLOCAL.ck = _MF_LCPARM_0.Index;

_MF_LCPARM_0 = buffer;
_MF_LCDATA = _MF_LCLOCAL.cl = _MF_LCPARM_0.Bytes;
_MF_LCLOCAL.cm = _MF_LCPARM_0.Index;
_MF_LCDATA = _MF_LCLOCAL.cn = null;
_MF_LCDATA = _MF_LCLOCAL.cp = null;
_MF_LCDATA = _MF_LCLOCAL.cr = null;
_MF_LCDATA = _MF_LCLOCAL.ct = null;
_MF_LCDATA = _MF_LCLOCAL.cv = null;
_MF_PERFORM_346_133(ref _MF_LCLOCAL);
} finally {
Control.ProgramExit(_MF_THREAD);
}
byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
return (((((int)(sbyte)_MF_WSBLOCK[11936])<<8)+_MF_WSBLOCK[11937]<<8)+_MF_WSBLOCK[11938]<<8)+_MF_WSBLOCK[11939];
}
/// <summary>
/// Fills only the handle slot (ce, cf) and the semaphore slot (cn, co), leaving every other array
/// null. STRIPE_RELSEMA builds an identical frame and differs only in the routine it performs.
/// </summary>
[CallableAttribute()]
public int STRIPE_SETSEMA(Reference fileHandle,Reference semaphore) {
RunUnitThread _MF_THREAD = default(RunUnitThread);
try {
_MF_THREAD = Control.ProgramEnter(this);
_MF_LCTYPE_1 _MF_LCLOCAL = default(_MF_LCTYPE_1);
byte[] _MF_LCDATA;
_MF_INITDAT_0000015A(ref _MF_LCLOCAL);
_MF_LCDATA = _MF_LCLOCAL.bt = null;
_MF_LCDATA = _MF_LCLOCAL.bv = null;
_MF_LCDATA = _MF_LCLOCAL.bx = null;
_MF_LCDATA = _MF_LCLOCAL.ca = null;
_MF_LCDATA = _MF_LCLOCAL.cc = null;

Reference _MF_LCPARM_0 = fileHandle;
_MF_LCDATA = _MF_LCLOCAL.ce = _MF_LCPARM_0.Bytes;
_MF_LCLOCAL.cf = _MF_LCPARM_0.Index;
_MF_LCDATA = _MF_LCLOCAL.ch = null;
_MF_LCDATA = _MF_LCLOCAL.cj = null;
_MF_LCDATA = _MF_LCLOCAL.cl = null;

_MF_LCPARM_0 = semaphore;
_MF_LCDATA = _MF_LCLOCAL.cn = _MF_LCPARM_0.Bytes;
_MF_LCLOCAL.co = _MF_LCPARM_0.Index;
_MF_LCDATA = _MF_LCLOCAL.cp = null;
_MF_LCDATA = _MF_LCLOCAL.cr = null;
_MF_LCDATA = _MF_LCLOCAL.ct = null;
_MF_LCDATA = _MF_LCLOCAL.cv = null;
_MF_PERFORM_346_132(ref _MF_LCLOCAL);
} finally {
Control.ProgramExit(_MF_THREAD);
}
byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
return (((((int)(sbyte)_MF_WSBLOCK[11936])<<8)+_MF_WSBLOCK[11937]<<8)+_MF_WSBLOCK[11938]<<8)+_MF_WSBLOCK[11939];
}
/// <summary>
/// Builds its frame exactly as STRIPE_SETSEMA does; only the called routine, _MF_PERFORM_346_131,
/// differs.
/// </summary>
[CallableAttribute()]
public int STRIPE_RELSEMA(Reference fileHandle,Reference semaphore) {
RunUnitThread _MF_THREAD = default(RunUnitThread);
try {
_MF_THREAD = Control.ProgramEnter(this);
_MF_LCTYPE_1 _MF_LCLOCAL = default(_MF_LCTYPE_1);
byte[] _MF_LCDATA;
_MF_INITDAT_0000015A(ref _MF_LCLOCAL);
_MF_LCDATA = _MF_LCLOCAL.bt = null;
_MF_LCDATA = _MF_LCLOCAL.bv = null;
_MF_LCDATA = _MF_LCLOCAL.bx = null;
_MF_LCDATA = _MF_LCLOCAL.ca = null;
_MF_LCDATA = _MF_LCLOCAL.cc = null;

Reference _MF_LCPARM_0 = fileHandle;
_MF_LCDATA = _MF_LCLOCAL.ce = _MF_LCPARM_0.Bytes;
_MF_LCLOCAL.cf = _MF_LCPARM_0.Index;
_MF_LCDATA = _MF_LCLOCAL.ch = null;
_MF_LCDATA = _MF_LCLOCAL.cj = null;
_MF_LCDATA = _MF_LCLOCAL.cl = null;

_MF_LCPARM_0 = semaphore;
_MF_LCDATA = _MF_LCLOCAL.cn = _MF_LCPARM_0.Bytes;
_MF_LCLOCAL.co = _MF_LCPARM_0.Index;
_MF_LCDATA = _MF_LCLOCAL.cp = null;
_MF_LCDATA = _MF_LCLOCAL.cr = null;
_MF_LCDATA = _MF_LCLOCAL.ct = null;
_MF_LCDATA = _MF_LCLOCAL.cv = null;
_MF_PERFORM_346_131(ref _MF_LCLOCAL);
} finally {
Control.ProgramExit(_MF_THREAD);
}
byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
return (((((int)(sbyte)_MF_WSBLOCK[11936])<<8)+_MF_WSBLOCK[11937]<<8)+_MF_WSBLOCK[11938]<<8)+_MF_WSBLOCK[11939];
}
/// <summary>
/// Fills only the file handle slot and leaves every other array null; STRIPE_FLUSH_FILE builds the
/// same frame but calls a different routine.
/// </summary>
[CallableAttribute()]
public int STRIPE_UNLOCK(Reference fileHandle) {
RunUnitThread _MF_THREAD = default(RunUnitThread);
try {
_MF_THREAD = Control.ProgramEnter(this);
_MF_LCTYPE_1 _MF_LCLOCAL = default(_MF_LCTYPE_1);
byte[] _MF_LCDATA;
_MF_INITDAT_0000015A(ref _MF_LCLOCAL);
_MF_LCDATA = _MF_LCLOCAL.bt = null;
_MF_LCDATA = _MF_LCLOCAL.bv = null;
_MF_LCDATA = _MF_LCLOCAL.bx = null;
_MF_LCDATA = _MF_LCLOCAL.ca = null;
_MF_LCDATA = _MF_LCLOCAL.cc = null;

Reference _MF_LCPARM_0 = fileHandle;
_MF_LCDATA = _MF_LCLOCAL.ce = _MF_LCPARM_0.Bytes;
_MF_LCLOCAL.cf = _MF_LCPARM_0.Index;
_MF_LCDATA = _MF_LCLOCAL.ch = null;
_MF_LCDATA = _MF_LCLOCAL.cj = null;
_MF_LCDATA = _MF_LCLOCAL.cl = null;
_MF_LCDATA = _MF_LCLOCAL.cn = null;
_MF_LCDATA = _MF_LCLOCAL.cp = null;
_MF_LCDATA = _MF_LCLOCAL.cr = null;
_MF_LCDATA = _MF_LCLOCAL.ct = null;
_MF_LCDATA = _MF_LCLOCAL.cv = null;
_MF_PERFORM_346_130(ref _MF_LCLOCAL);
} finally {
Control.ProgramExit(_MF_THREAD);
}
byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
return (((((int)(sbyte)_MF_WSBLOCK[11936])<<8)+_MF_WSBLOCK[11937]<<8)+_MF_WSBLOCK[11938]<<8)+_MF_WSBLOCK[11939];
}
/// <summary>
/// The handle, offset and length slots (ce, ch, cj) point into caller storage. lockStatus travels
/// in cg: it is copied in before the routine runs and copied back out after ProgramExit.
/// </summary>
[CallableAttribute()]
public int STRIPE_TEST_RECORD_LOCK(Reference fileHandle,Reference recordOffset,Reference recordLength,ref UInt32 lockStatus) {
RunUnitThread _MF_THREAD = default(RunUnitThread);
// Declared before the try, unlike in the other entry points, because cg must still be in scope
// after the finally to copy lockStatus back.
_MF_LCTYPE_1 _MF_LCLOCAL = default(_MF_LCTYPE_1);
try {
_MF_THREAD = Control.ProgramEnter(this);
byte[] _MF_LCDATA;
_MF_INITDAT_0000015A(ref _MF_LCLOCAL);
_MF_LCDATA = _MF_LCLOCAL.bt = null;
_MF_LCDATA = _MF_LCLOCAL.bv = null;
_MF_LCDATA = _MF_LCLOCAL.bx = null;
_MF_LCDATA = _MF_LCLOCAL.ca = null;
_MF_LCDATA = _MF_LCLOCAL.cc = null;

Reference _MF_LCPARM_0 = fileHandle;
_MF_LCDATA = _MF_LCLOCAL.ce = _MF_LCPARM_0.Bytes;
_MF_LCLOCAL.cf = _MF_LCPARM_0.Index;

_MF_LCPARM_0 = recordOffset;
_MF_LCDATA = _MF_LCLOCAL.ch = _MF_LCPARM_0.Bytes;
_MF_LCLOCAL.ci = _MF_LCPARM_0.Index;

_MF_LCPARM_0 = recordLength;
_MF_LCDATA = _MF_LCLOCAL.cj = _MF_LCPARM_0.Bytes;
_MF_LCLOCAL.ck = _MF_LCPARM_0.Index;
_MF_LCDATA = _MF_LCLOCAL.cl = null;
_MF_LCDATA = _MF_LCLOCAL.cn = null;
_MF_LCDATA = _MF_LCLOCAL.cp = null;
_MF_LCDATA = _MF_LCLOCAL.cr = null;
_MF_LCDATA = _MF_LCLOCAL.ct = null;
_MF_LCDATA = _MF_LCLOCAL.cv = null;
// The caller's current lockStatus is the starting value of cg, so if the routine leaves cg
// unchanged the caller gets its own value back.
_MF_LCLOCAL.cg = lockStatus;
_MF_PERFORM_346_129(ref _MF_LCLOCAL);
} finally {
Control.ProgramExit(_MF_THREAD);
}
// Not reached if the routine throws, so in that case lockStatus keeps the caller's value.
lockStatus = _MF_LCLOCAL.cg;
byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
return (((((int)(sbyte)_MF_WSBLOCK[11936])<<8)+_MF_WSBLOCK[11937]<<8)+_MF_WSBLOCK[11938]<<8)+_MF_WSBLOCK[11939];
}
/// <summary>
/// Builds the same frame as STRIPE_TEST_RECORD_LOCK, including the in-out cg, and differs only in
/// calling _MF_PERFORM_346_128.
/// </summary>
[CallableAttribute()]
public int STRIPE_GET_RECORD_LOCK(Reference fileHandle,Reference recordOffset,Reference recordLength,ref UInt32 lockStatus) {
RunUnitThread _MF_THREAD = default(RunUnitThread);
_MF_LCTYPE_1 _MF_LCLOCAL = default(_MF_LCTYPE_1);
try {
_MF_THREAD = Control.ProgramEnter(this);
byte[] _MF_LCDATA;
_MF_INITDAT_0000015A(ref _MF_LCLOCAL);
_MF_LCDATA = _MF_LCLOCAL.bt = null;
_MF_LCDATA = _MF_LCLOCAL.bv = null;
_MF_LCDATA = _MF_LCLOCAL.bx = null;
_MF_LCDATA = _MF_LCLOCAL.ca = null;
_MF_LCDATA = _MF_LCLOCAL.cc = null;

Reference _MF_LCPARM_0 = fileHandle;
_MF_LCDATA = _MF_LCLOCAL.ce = _MF_LCPARM_0.Bytes;
_MF_LCLOCAL.cf = _MF_LCPARM_0.Index;

_MF_LCPARM_0 = recordOffset;
_MF_LCDATA = _MF_LCLOCAL.ch = _MF_LCPARM_0.Bytes;
_MF_LCLOCAL.ci = _MF_LCPARM_0.Index;

_MF_LCPARM_0 = recordLength;
_MF_LCDATA = _MF_LCLOCAL.cj = _MF_LCPARM_0.Bytes;
_MF_LCLOCAL.ck = _MF_LCPARM_0.Index;
_MF_LCDATA = _MF_LCLOCAL.cl = null;
_MF_LCDATA = _MF_LCLOCAL.cn = null;
_MF_LCDATA = _MF_LCLOCAL.cp = null;
_MF_LCDATA = _MF_LCLOCAL.cr = null;
_MF_LCDATA = _MF_LCLOCAL.ct = null;
_MF_LCDATA = _MF_LCLOCAL.cv = null;
_MF_LCLOCAL.cg = lockStatus;
_MF_PERFORM_346_128(ref _MF_LCLOCAL);
} finally {
Control.ProgramExit(_MF_THREAD);
}
lockStatus = _MF_LCLOCAL.cg;
byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
return (((((int)(sbyte)_MF_WSBLOCK[11936])<<8)+_MF_WSBLOCK[11937]<<8)+_MF_WSBLOCK[11938]<<8)+_MF_WSBLOCK[11939];
}
/// <summary>
/// Uses the same handle, offset and length slots as the lock calls but has no status argument, so
/// cg keeps its default of zero.
/// </summary>
[CallableAttribute()]
public int STRIPE_FREE_RECORD_LOCK(Reference fileHandle,Reference recordOffset,Reference recordLength) {
RunUnitThread _MF_THREAD = default(RunUnitThread);
try {
_MF_THREAD = Control.ProgramEnter(this);
_MF_LCTYPE_1 _MF_LCLOCAL = default(_MF_LCTYPE_1);
byte[] _MF_LCDATA;
_MF_INITDAT_0000015A(ref _MF_LCLOCAL);
_MF_LCDATA = _MF_LCLOCAL.bt = null;
_MF_LCDATA = _MF_LCLOCAL.bv = null;
_MF_LCDATA = _MF_LCLOCAL.bx = null;
_MF_LCDATA = _MF_LCLOCAL.ca = null;
_MF_LCDATA = _MF_LCLOCAL.cc = null;

Reference _MF_LCPARM_0 = fileHandle;
_MF_LCDATA = _MF_LCLOCAL.ce = _MF_LCPARM_0.Bytes;
_MF_LCLOCAL.cf = _MF_LCPARM_0.Index;

_MF_LCPARM_0 = recordOffset;
_MF_LCDATA = _MF_LCLOCAL.ch = _MF_LCPARM_0.Bytes;
_MF_LCLOCAL.ci = _MF_LCPARM_0.Index;

_MF_LCPARM_0 = recordLength;
_MF_LCDATA = _MF_LCLOCAL.cj = _MF_LCPARM_0.Bytes;
_MF_LCLOCAL.ck = _MF_LCPARM_0.Index;
_MF_LCDATA = _MF_LCLOCAL.cl = null;
_MF_LCDATA = _MF_LCLOCAL.cn = null;
_MF_LCDATA = _MF_LCLOCAL.cp = null;
_MF_LCDATA = _MF_LCLOCAL.cr = null;
_MF_LCDATA = _MF_LCLOCAL.ct = null;
_MF_LCDATA = _MF_LCLOCAL.cv = null;
_MF_PERFORM_346_127(ref _MF_LCLOCAL);
} finally {
Control.ProgramExit(_MF_THREAD);
}
byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
return (((((int)(sbyte)_MF_WSBLOCK[11936])<<8)+_MF_WSBLOCK[11937]<<8)+_MF_WSBLOCK[11938]<<8)+_MF_WSBLOCK[11939];
}
/// <summary>
/// Builds a handle-only frame, as STRIPE_UNLOCK does.
/// </summary>
[CallableAttribute()]
public int STRIPE_FLUSH_FILE(Reference fileHandle) {
RunUnitThread _MF_THREAD = default(RunUnitThread);
try {
_MF_THREAD = Control.ProgramEnter(this);
_MF_LCTYPE_1 _MF_LCLOCAL = default(_MF_LCTYPE_1);
byte[] _MF_LCDATA;
_MF_INITDAT_0000015A(ref _MF_LCLOCAL);
_MF_LCDATA = _MF_LCLOCAL.bt = null;
_MF_LCDATA = _MF_LCLOCAL.bv = null;
_MF_LCDATA = _MF_LCLOCAL.bx = null;
_MF_LCDATA = _MF_LCLOCAL.ca = null;
_MF_LCDATA = _MF_LCLOCAL.cc = null;

Reference _MF_LCPARM_0 = fileHandle;
_MF_LCDATA = _MF_LCLOCAL.ce = _MF_LCPARM_0.Bytes;
_MF_LCLOCAL.cf = _MF_LCPARM_0.Index;
_MF_LCDATA = _MF_LCLOCAL.ch = null;
_MF_LCDATA = _MF_LCLOCAL.cj = null;
_MF_LCDATA = _MF_LCLOCAL.cl = null;
_MF_LCDATA = _MF_LCLOCAL.cn = null;
_MF_LCDATA = _MF_LCLOCAL.cp = null;
_MF_LCDATA = _MF_LCLOCAL.cr = null;
_MF_LCDATA = _MF_LCLOCAL.ct = null;
_MF_LCDATA = _MF_LCLOCAL.cv = null;
_MF_PERFORM_346_126(ref _MF_LCLOCAL);
} finally {
Control.ProgramExit(_MF_THREAD);
}
byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
return (((((int)(sbyte)_MF_WSBLOCK[11936])<<8)+_MF_WSBLOCK[11937]<<8)+_MF_WSBLOCK[11938]<<8)+_MF_WSBLOCK[11939];
}
/// <summary>
/// The only entry point that fills the bt/bu and cr/cs slots: configRequest maps to bt at bu and
/// configReply to cr at cs. No file handle is passed.
/// </summary>
[CallableAttribute()]
public int STRIPE_CONFIG_INFO(Reference configRequest,Reference configReply) {
RunUnitThread _MF_THREAD = default(RunUnitThread);
try {
_MF_THREAD = Control.ProgramEnter(this);
_MF_LCTYPE_1 _MF_LCLOCAL = default(_MF_LCTYPE_1);
byte[] _MF_LCDATA;
_MF_INITDAT_0000015A(ref _MF_LCLOCAL);

Reference _MF_LCPARM_0 = configRequest;
_MF_LCDATA = _MF_LCLOCAL.bt = _MF_LCPARM_0.Bytes;
_MF_LCLOCAL.bu = _MF_LCPARM_0.Index;
_MF_LCDATA = _MF_LCLOCAL.bv = null;
_MF_LCDATA = _MF_LCLOCAL.bx = null;
_MF_LCDATA = _MF_LCLOCAL.ca = null;
_MF_LCDATA = _MF_LCLOCAL.cc = null;
_MF_LCDATA = _MF_LCLOCAL.ce = null;
_MF_LCDATA = _MF_LCLOCAL.ch = null;
_MF_LCDATA = _MF_LCLOCAL.cj = null;
_MF_LCDATA = _MF_LCLOCAL.cl = null;
_MF_LCDATA = _MF_LCLOCAL.cn = null;
_MF_LCDATA = _MF_LCLOCAL.cp = null;

_MF_LCPARM_0 = configReply;
_MF_LCDATA = _MF_LCLOCAL.cr = _MF_LCPARM_0.Bytes;
_MF_LCLOCAL.cs = _MF_LCPARM_0.Index;
_MF_LCDATA = _MF_LCLOCAL.ct = null;
_MF_LCDATA = _MF_LCLOCAL.cv = null;
_MF_PERFORM_346_125(ref _MF_LCLOCAL);
} finally {
Control.ProgramExit(_MF_THREAD);
}
byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
return (((((int)(sbyte)_MF_WSBLOCK[11936])<<8)+_MF_WSBLOCK[11937]<<8)+_MF_WSBLOCK[11938]<<8)+_MF_WSBLOCK[11939];
}
/// <summary>
/// Ignores the frame it is given and works only on instance state. The first call after
/// construction or _MF_CANCEL sets the flag and rebuilds _MF_WSBLOCK; later calls do nothing, so
/// anything one call leaves in the block is seen by the next.
/// </summary>
[SpecialName]
private void _MF_INITDAT_0000015A(ref _MF_LCTYPE_1 _MF_LCDATA) {
    byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
    if (_MF_FIRST_TIME_1 == 0) {
        _MF_FIRST_TIME_1 = 1;
        // Byte 32 (an ASCII space) first fills all 11944 bytes; the stores below overwrite only
        // their own ranges, so every byte they skip stays a space.
        Alphanumeric.InitBlock(_MF_WSBLOCK,0,(byte)32,11944);
        // Stores five 16-bit Comp5 values at offsets 0, 2, 4, 6 and 8; offsets 10 to 15 keep their
        // spaces.
        Comp5.Store16bit((Int16)9,_MF_WSBLOCK,0);
        Comp5.Store16bit((Int16)99,_MF_WSBLOCK,2);
        Comp5.Store16bit((Int16)999,_MF_WSBLOCK,4);
        Comp5.Store16bit((Int16)9999,_MF_WSBLOCK,6);
        Comp5.Store16bit((Int16)9999,_MF_WSBLOCK,8);
        byte[] _MF_LITBLOCK = BSIO._MF_LITBLOCK;
        // Literal bytes are copied from the static _MF_LITBLOCK by source offset and length; for
        // example, 77 bytes starting at source offset 92 land at block offset 16.
        Alphanumeric.CopyBlock(_MF_WSBLOCK,16,_MF_LITBLOCK,92,77);
        Alphanumeric.CopyBlock(_MF_WSBLOCK,98,_MF_LITBLOCK,169,9);
        Alphanumeric.InitBlock(_MF_WSBLOCK,112,(byte)0,22);
        Alphanumeric.InitBlock(_MF_WSBLOCK,136,(byte)0,16);
        Alphanumeric.InitBlock(_MF_WSBLOCK,160,(byte)0,16);
        _MF_WSBLOCK[305] = (byte)0;
        Alphanumeric.CopyBlock(_MF_WSBLOCK,1656,_MF_LITBLOCK,178,4);
        Alphanumeric.CopyBlock(_MF_WSBLOCK,9392,_MF_LITBLOCK,182,14);
        Alphanumeric.CopyBlock(_MF_WSBLOCK,9409,_MF_LITBLOCK,196,10);
        Alphanumeric.InitBlock(_MF_WSBLOCK,9974,(byte)0,2);
        bp = (UInt32)0;
        bq = (byte)0;
        _MF_WSBLOCK[10528] = (byte)66;
        Alphanumeric.InitBlock(_MF_WSBLOCK,10536,(byte)0,288);
        Alphanumeric.CopyBlock(_MF_WSBLOCK,10824,_MF_LITBLOCK,206,80);
        Alphanumeric.CopyBlock(_MF_WSBLOCK,10904,_MF_LITBLOCK,286,10);
        Alphanumeric.CopyBlock(_MF_WSBLOCK,10920,_MF_LITBLOCK,296,14);
        Alphanumeric.CopyBlock(_MF_WSBLOCK,10934,_MF_LITBLOCK,310,17);
        Alphanumeric.CopyBlock(_MF_WSBLOCK,10951,_MF_LITBLOCK,327,4);
        Alphanumeric.CopyBlock(_MF_WSBLOCK,10955,_MF_LITBLOCK,331,3);
        // Fills 27 bytes, from 10958 through 10984, with the byte 3. The three literal bytes at
        // source offset 331 are copied to both 10955 and 10986.
        Alphanumeric.InitBlock(_MF_WSBLOCK,10958,(byte)3,27);
        _MF_WSBLOCK[10985] = (byte)2;
        Alphanumeric.CopyBlock(_MF_WSBLOCK,10986,_MF_LITBLOCK,331,3);
        Alphanumeric.InitBlock(_MF_WSBLOCK,10989,(byte)3,187);
        br = (UInt32)0;
        // Zeroing the status bytes makes an entry point return 0 after this setup unless its
        // routine stores something there.
        Alphanumeric.InitBlock(_MF_WSBLOCK,11936,(byte)0,4);
    }
}
        /// <summary>
        /// Clears the first-time flag without touching the block itself, so the next entry point
        /// rebuilds the whole block and overwrites any state that earlier calls left in it.
        /// </summary>
        public void _MF_CANCEL() {
        if (_MF_FIRST_TIME_1 != 0) {
            _MF_FIRST_TIME_1 = 0;
        }
        }
    }
}
