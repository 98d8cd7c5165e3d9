/*
 * Holds a record made only of text and one-character flags, all kept in one 160-byte block with no
 * typed fields. Set methods copy bytes from the buffer and index of a Reference into fixed offsets
 * of the block. Get methods copy those bytes into local storage and return them as strings. Each
 * get and set method runs between Control.ProgramEnter and Control.ProgramExit, with the exit in a
 * finally block.
 */
using QuabeVex.COBOL.Program;
using System;
using System.Diagnostics;
using QuabeVex.COBOL.Info;
namespace WELTETEC.DALVIVIO
{
    [Charset("ASCII"), Settings(0x00, 0x04, 0x00)]
    public class DTOTBL_K_1: IObjectControl
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ObjectControl _MF_control;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private byte[] _MF_OSBLOCK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public virtual ObjectControl _MF_CONTROL {
            set {
                _MF_control = value;
            }
            get {
                return _MF_control;
            }
        }
        /// <summary>
        /// Only runs the enter and exit pair; it reads and writes no data.
        /// </summary>
        public virtual void InstanceMethod() {
            RunUnitThread runUnitThread = Control.ProgramEnter(this);
            try {
            } finally {
                Control.ProgramExit(runUnitThread);
            }
        }
        /// <summary>
        /// Reads the flag byte at offset 8 and turns that single byte into the returned string.
        /// </summary>
        public virtual string getEsGerente() {
            byte[] bytes;
            RunUnitThread runUnitThread = Control.ProgramEnter(this);
            try {
                bytes = Control.AllocateLocalStorage(runUnitThread, 0x08);
                bytes[0x00] = _MF_OSBLOCK[8];
            } finally {
                Control.ProgramExit(runUnitThread);
            }
            return Helper.MoveAlphaToString(bytes, 0x00, 0x01, this);
        }
        public virtual void setEsGerente(Reference vValue) {
            byte[] bytes;
            int idx;
            RunUnitThread runUnitThread = Control.ProgramEnter(this);
            try {
                Reference reference = vValue;
                bytes = reference.Bytes;
                idx = reference.Index;
                // Keeps only the first byte of the caller's value; any further characters are
                // ignored.
                _MF_OSBLOCK[8] = bytes[idx];
            } finally {
                Control.ProgramExit(runUnitThread);
            }
        }
        /// <summary>
        /// Reads the second flag, at offset 16.
        /// </summary>
        public virtual string getEsAdmon() {
            byte[] bytes;
            RunUnitThread runUnitThread = Control.ProgramEnter(this);
            try {
                bytes = Control.AllocateLocalStorage(runUnitThread, 0x08);
                bytes[0x00] = _MF_OSBLOCK[16];
            } finally {
                Control.ProgramExit(runUnitThread);
            }
            return Helper.MoveAlphaToString(bytes, 0x00, 0x01, this);
        }
        public virtual void setEsAdmon(Reference vValue) {
            byte[] bytes;
            int idx;
            RunUnitThread runUnitThread = Control.ProgramEnter(this);
            try {
                Reference reference = vValue;
                bytes = reference.Bytes;
                idx = reference.Index;
                _MF_OSBLOCK[16] = bytes[idx];
            } finally {
                Control.ProgramExit(runUnitThread);
            }
        }
        // The storage block holds the one-byte flags at their fixed offsets and the text fields:
        // NombreUsuario 24-53, Permisos 54-153 (one character a permission).
        public DTOTBL_K_1() {
            // 160 bytes covers the Permisos range, which ends at offset 153.
            _MF_OSBLOCK = new byte[160];
        }
        public virtual string getNombreUsuario() {
            byte[] bytes;
            RunUnitThread runUnitThread = Control.ProgramEnter(this);
            try {
                // The local buffer is 32 bytes: the 30-byte name rounded up to a multiple of 8.
                // The same rule gives 104 bytes for the 100-byte Permisos.
                bytes = Control.AllocateLocalStorage(runUnitThread, 32);
                Alphanumeric.CopyBlock(bytes, 0x00, _MF_OSBLOCK, 24, 30);
            } finally {
                Control.ProgramExit(runUnitThread);
            }
            return Helper.MoveAlphaToString(bytes, 0x00, 30, this);
        }
        public virtual void setNombreUsuario(Reference vValue) {
            byte[] bytes;
            int idx;
            RunUnitThread runUnitThread = Control.ProgramEnter(this);
            try {
                Reference reference = vValue;
                bytes = reference.Bytes;
                idx = reference.Index;
                // Copies exactly 30 bytes, so the caller's buffer must hold 30 bytes from its
                // index.
                Alphanumeric.CopyBlock(_MF_OSBLOCK, 24, bytes, idx, 30);
            } finally {
                Control.ProgramExit(runUnitThread);
            }
        }
        public virtual string getPermisos() {
            byte[] bytes;
            RunUnitThread runUnitThread = Control.ProgramEnter(this);
            try {
                bytes = Control.AllocateLocalStorage(runUnitThread, 104);
                Alphanumeric.CopyBlock(bytes, 0x00, _MF_OSBLOCK, 54, 100);
            } finally {
                Control.ProgramExit(runUnitThread);
            }
            return Helper.MoveAlphaToString(bytes, 0x00, 100, this);
        }
        public virtual void setPermisos(Reference vValue) {
            byte[] bytes;
            int idx;
            RunUnitThread runUnitThread = Control.ProgramEnter(this);
            try {
                Reference reference = vValue;
                bytes = reference.Bytes;
                idx = reference.Index;
                // Writes all 100 Permisos bytes in one copy. To change one permission through this
                // method, the caller must resend the other 99.
                Alphanumeric.CopyBlock(_MF_OSBLOCK, 54, bytes, idx, 100);
            } finally {
                Control.ProgramExit(runUnitThread);
            }
        }
        static DTOTBL_K_1() {
            // Runs once, before the type is first used, and passes its type handle to
            // Control.Init.
            Control.Init(typeof(DTOTBL_K_1).TypeHandle);
        }
    }
}
