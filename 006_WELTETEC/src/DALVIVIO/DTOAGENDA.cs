/*
 * Holds one record for callers that pass data as byte buffers. Each set method decodes a field
 * from the buffer and index that a Reference gives, and each get method returns the stored value.
 * Numeric fields are kept in typed private fields. The two one-character flags are kept in a
 * 32-byte block instead, at offsets 16 and 24. Every get and set method does its work between
 * Control.ProgramEnter and Control.ProgramExit, with the exit in a finally block so that it runs
 * even when decoding throws.
 */
using QuabeVex.COBOL.Program;
using System;
using System.Diagnostics;
using QuabeVex.COBOL.Info;
namespace WELTETEC.DALVIVIO
{
    /// <summary>
    /// Ties instances to the runtime through IObjectControl. The _MF_CONTROL property is the only
    /// member of this class that reads or writes _MF_control.
    /// </summary>
    [Charset("ASCII"), Settings(0x00, 0x04, 0x00)]
    public class DTOAGENDA: IObjectControl
    {
        /// <summary>
        /// Each numeric field is held as a native integer sized to its digit width. The 8-digit
        /// fields are uint, because 99,999,999 fits. The 5-digit Secuencia is also uint, and the
        /// 2-digit Prioridad is byte.
        /// </summary>
        private uint iFechaInicio_0000000C;
        private byte iPrioridad_0000000D;
        /// <summary>
        /// Consecutivo has 11 digits, so it needs ulong: 99,999,999,999 is larger than the uint
        /// maximum of 4,294,967,295.
        /// </summary>
        private ulong iConsecutivo_0000000E;
        private uint iSecuencia_0000000F;
        private uint iFechaFin_00000010;
        private uint iFechaCreado_00000012;
        /// <summary>
        /// Holds at most six digits, because setHoraCreado reduces the decoded value modulo
        /// 1,000,000; iHoraReali below follows the same rule.
        /// </summary>
        private uint iHoraCreado_00000013;
        private uint iFechaReali_00000015;
        private uint iHoraReali_00000016;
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
        /// Does no work of its own; it only runs the same enter and exit pair that wraps every
        /// accessor.
        /// </summary>
        public virtual void InstanceMethod() {
            RunUnitThread runUnitThread = Control.ProgramEnter(this);
            try {
            } finally {
                Control.ProgramExit(runUnitThread);
            }
        }
        /// <summary>
        /// Writes the field into local storage as an 8-digit display value and reads it back at the
        /// same width. The value returned has therefore passed through the same 8-digit form that
        /// setFechaInicio decodes.
        /// </summary>
        public virtual uint getFechaInicio() {
            byte[] bytes;
            RunUnitThread runUnitThread = Control.ProgramEnter(this);
            try {
                // Local storage is a multiple of 8 bytes and at least the digit width: 8 bytes for
                // widths up to 8, and 16 bytes for the 11-digit Consecutivo.
                bytes = Control.AllocateLocalStorage(runUnitThread, 0x08);
                Display.Store32bitUU(iFechaInicio_0000000C, bytes, 0x00, 0x08);
            } finally {
                Control.ProgramExit(runUnitThread);
            }
            return (uint)Display.Load32bitU(bytes, 0x00, 0x08);
        }
        /// <summary>
        /// Decodes 8 digits starting at vValue.Index in vValue.Bytes, so the caller's buffer must
        /// hold 8 digit bytes from that index.
        /// </summary>
        public virtual void setFechaInicio(Reference vValue) {
            byte[] bytes;
            int idx;
            RunUnitThread runUnitThread = Control.ProgramEnter(this);
            try {
                Reference reference = vValue;
                bytes = reference.Bytes;
                idx = reference.Index;
                iFechaInicio_0000000C = (uint)Display.Load32bitU(bytes, idx, 0x08);
            } finally {
                Control.ProgramExit(runUnitThread);
            }
        }
        /// <summary>
        /// Round-trips the value at width 2, matching setPrioridad. The byte return type is enough
        /// because the largest two-digit value, 99, is below 255.
        /// </summary>
        public virtual byte getPrioridad() {
            byte[] bytes;
            RunUnitThread runUnitThread = Control.ProgramEnter(this);
            try {
                bytes = Control.AllocateLocalStorage(runUnitThread, 0x08);
                Display.Store32bitUU((uint)iPrioridad_0000000D, bytes, 0x00, 0x02);
            } finally {
                Control.ProgramExit(runUnitThread);
            }
            return (byte)Display.Load32bitU(bytes, 0x00, 0x02);
        }
        public virtual void setPrioridad(Reference vValue) {
            byte[] bytes;
            int idx;
            RunUnitThread runUnitThread = Control.ProgramEnter(this);
            try {
                Reference reference = vValue;
                bytes = reference.Bytes;
                idx = reference.Index;
                // The decoded two-digit value is narrowed to byte, which holds it without loss.
                iPrioridad_0000000D = (byte)Display.Load32bitU(bytes, idx, 0x02);
            } finally {
                Control.ProgramExit(runUnitThread);
            }
        }
        /// <summary>
        /// The only accessor here that uses the 64-bit display routines, with width 11 and a
        /// 16-byte buffer.
        /// </summary>
        public virtual ulong getConsecutivo() {
            byte[] bytes;
            RunUnitThread runUnitThread = Control.ProgramEnter(this);
            try {
                bytes = Control.AllocateLocalStorage(runUnitThread, 0x10);
                Display.Store64bitUU(iConsecutivo_0000000E, bytes, 0x00, 0x0B);
            } finally {
                Control.ProgramExit(runUnitThread);
            }
            return (ulong)Display.Load64bitU(bytes, 0x00, 0x0B);
        }
        public virtual void setConsecutivo(Reference vValue) {
            byte[] bytes;
            int idx;
            RunUnitThread runUnitThread = Control.ProgramEnter(this);
            try {
                Reference reference = vValue;
                bytes = reference.Bytes;
                idx = reference.Index;
                // Reads 11 digit bytes from the reference, so the caller must supply all 11 from
                // its index.
                iConsecutivo_0000000E = (ulong)Display.Load64bitU(bytes, idx, 0x0B);
            } finally {
                Control.ProgramExit(runUnitThread);
            }
        }
        /// <summary>
        /// Uses width 5 instead of 8, the same width that setSecuencia decodes, so the get and set
        /// paths agree.
        /// </summary>
        public virtual uint getSecuencia() {
            byte[] bytes;
            RunUnitThread runUnitThread = Control.ProgramEnter(this);
            try {
                bytes = Control.AllocateLocalStorage(runUnitThread, 0x08);
                Display.Store32bitUU(iSecuencia_0000000F, bytes, 0x00, 0x05);
            } finally {
                Control.ProgramExit(runUnitThread);
            }
            return (uint)Display.Load32bitU(bytes, 0x00, 0x05);
        }
        public virtual void setSecuencia(Reference vValue) {
            byte[] bytes;
            int idx;
            RunUnitThread runUnitThread = Control.ProgramEnter(this);
            try {
                Reference reference = vValue;
                bytes = reference.Bytes;
                idx = reference.Index;
                iSecuencia_0000000F = (uint)Display.Load32bitU(bytes, idx, 0x05);
            } finally {
                Control.ProgramExit(runUnitThread);
            }
        }
        /// <summary>
        /// Same 8-digit round trip as getFechaInicio, applied to the FechaFin field.
        /// </summary>
        public virtual uint getFechaFin() {
            byte[] bytes;
            RunUnitThread runUnitThread = Control.ProgramEnter(this);
            try {
                bytes = Control.AllocateLocalStorage(runUnitThread, 0x08);
                Display.Store32bitUU(iFechaFin_00000010, bytes, 0x00, 0x08);
            } finally {
                Control.ProgramExit(runUnitThread);
            }
            return (uint)Display.Load32bitU(bytes, 0x00, 0x08);
        }
        public virtual void setFechaFin(Reference vValue) {
            byte[] bytes;
            int idx;
            RunUnitThread runUnitThread = Control.ProgramEnter(this);
            try {
                Reference reference = vValue;
                bytes = reference.Bytes;
                idx = reference.Index;
                iFechaFin_00000010 = (uint)Display.Load32bitU(bytes, idx, 0x08);
            } finally {
                Control.ProgramExit(runUnitThread);
            }
        }
        /// <summary>
        /// Same 8-digit round trip, applied to the FechaCreado field.
        /// </summary>
        public virtual uint getFechaCreado() {
            byte[] bytes;
            RunUnitThread runUnitThread = Control.ProgramEnter(this);
            try {
                bytes = Control.AllocateLocalStorage(runUnitThread, 0x08);
                Display.Store32bitUU(iFechaCreado_00000012, bytes, 0x00, 0x08);
            } finally {
                Control.ProgramExit(runUnitThread);
            }
            return (uint)Display.Load32bitU(bytes, 0x00, 0x08);
        }
        public virtual void setFechaCreado(Reference vValue) {
            byte[] bytes;
            int idx;
            RunUnitThread runUnitThread = Control.ProgramEnter(this);
            try {
                Reference reference = vValue;
                bytes = reference.Bytes;
                idx = reference.Index;
                iFechaCreado_00000012 = (uint)Display.Load32bitU(bytes, idx, 0x08);
            } finally {
                Control.ProgramExit(runUnitThread);
            }
        }
        /// <summary>
        /// Returns the stored value, which the setter has already cut to six digits. It is still
        /// written and read at width 8.
        /// </summary>
        public virtual uint getHoraCreado() {
            byte[] bytes;
            RunUnitThread runUnitThread = Control.ProgramEnter(this);
            try {
                bytes = Control.AllocateLocalStorage(runUnitThread, 0x08);
                Display.Store32bitUU(iHoraCreado_00000013, bytes, 0x00, 0x08);
            } finally {
                Control.ProgramExit(runUnitThread);
            }
            return (uint)Display.Load32bitU(bytes, 0x00, 0x08);
        }
        public virtual void setHoraCreado(Reference vValue) {
            byte[] bytes;
            int idx;
            RunUnitThread runUnitThread = Control.ProgramEnter(this);
            try {
                Reference reference = vValue;
                bytes = reference.Bytes;
                idx = reference.Index;
                // The remainder by 1,000,000 keeps only the low six of the eight decoded digits.
                // For example, 12345678 becomes 345678, while 00123456 stays 123456.
                iHoraCreado_00000013 = (uint)Display.Load32bitU(bytes, idx, 0x08) % 1000000;
            } finally {
                Control.ProgramExit(runUnitThread);
            }
        }
        /// <summary>
        /// Copies the flag byte at offset 16 into local storage and converts that one byte into the
        /// returned string.
        /// </summary>
        public virtual string getEsRealizada() {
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
        public virtual void setEsRealizada(Reference vValue) {
            byte[] bytes;
            int idx;
            RunUnitThread runUnitThread = Control.ProgramEnter(this);
            try {
                Reference reference = vValue;
                bytes = reference.Bytes;
                idx = reference.Index;
                // Stores only the first byte at the reference index; any further characters in the
                // caller's buffer are not copied.
                _MF_OSBLOCK[16] = bytes[idx];
            } finally {
                Control.ProgramExit(runUnitThread);
            }
        }
        /// <summary>
        /// Same 8-digit round trip, applied to the FechaReali field.
        /// </summary>
        public virtual uint getFechaReali() {
            byte[] bytes;
            RunUnitThread runUnitThread = Control.ProgramEnter(this);
            try {
                bytes = Control.AllocateLocalStorage(runUnitThread, 0x08);
                Display.Store32bitUU(iFechaReali_00000015, bytes, 0x00, 0x08);
            } finally {
                Control.ProgramExit(runUnitThread);
            }
            return (uint)Display.Load32bitU(bytes, 0x00, 0x08);
        }
        public virtual void setFechaReali(Reference vValue) {
            byte[] bytes;
            int idx;
            RunUnitThread runUnitThread = Control.ProgramEnter(this);
            try {
                Reference reference = vValue;
                bytes = reference.Bytes;
                idx = reference.Index;
                iFechaReali_00000015 = (uint)Display.Load32bitU(bytes, idx, 0x08);
            } finally {
                Control.ProgramExit(runUnitThread);
            }
        }
        /// <summary>
        /// Returns the six-digit value that setHoraReali left in the field, written and read back
        /// at width 8.
        /// </summary>
        public virtual uint getHoraReali() {
            byte[] bytes;
            RunUnitThread runUnitThread = Control.ProgramEnter(this);
            try {
                bytes = Control.AllocateLocalStorage(runUnitThread, 0x08);
                Display.Store32bitUU(iHoraReali_00000016, bytes, 0x00, 0x08);
            } finally {
                Control.ProgramExit(runUnitThread);
            }
            return (uint)Display.Load32bitU(bytes, 0x00, 0x08);
        }
        public virtual void setHoraReali(Reference vValue) {
            byte[] bytes;
            int idx;
            RunUnitThread runUnitThread = Control.ProgramEnter(this);
            try {
                Reference reference = vValue;
                bytes = reference.Bytes;
                idx = reference.Index;
                // Same six-digit cut as setHoraCreado: a decoded 20153000 is stored as 153000.
                iHoraReali_00000016 = (uint)Display.Load32bitU(bytes, idx, 0x08) % 1000000;
            } finally {
                Control.ProgramExit(runUnitThread);
            }
        }
        /// <summary>
        /// Reads the flag at offset 24, the second of the two bytes kept in the block.
        /// </summary>
        public virtual string getEsLeida() {
            byte[] bytes;
            RunUnitThread runUnitThread = Control.ProgramEnter(this);
            try {
                bytes = Control.AllocateLocalStorage(runUnitThread, 0x08);
                bytes[0x00] = _MF_OSBLOCK[24];
            } finally {
                Control.ProgramExit(runUnitThread);
            }
            return Helper.MoveAlphaToString(bytes, 0x00, 0x01, this);
        }
        public virtual void setEsLeida(Reference vValue) {
            byte[] bytes;
            int idx;
            RunUnitThread runUnitThread = Control.ProgramEnter(this);
            try {
                Reference reference = vValue;
                bytes = reference.Bytes;
                idx = reference.Index;
                // As with EsRealizada, only the first byte of the caller's value is kept.
                _MF_OSBLOCK[24] = bytes[idx];
            } finally {
                Control.ProgramExit(runUnitThread);
            }
        }
        // The storage block holds the one-byte flags at their fixed offsets.
        public DTOAGENDA() {
            // 32 bytes reaches past offset 24, the highest offset the flags use.
            _MF_OSBLOCK = new byte[32];
        }
        static DTOAGENDA() {
            // Runs once, before the first instance is created or any static member is used, and
            // passes this type's handle to Control.Init.
            Control.Init(typeof(DTOAGENDA).TypeHandle);
        }
    }
}
