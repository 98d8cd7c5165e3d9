/*
 * Holds a record that mixes typed numeric fields with text and one-character flags kept in a
 * 104-byte block. Set methods decode or copy from the buffer and index that a Reference gives. Get
 * methods rebuild the value in local storage and return it. NumeroEmpresa, CantidadEmpresa and
 * FacElecVP are two-digit values held as byte. FechaIniNIIF is stored as a uint but returned as 8
 * characters of text. Each get and set method runs between Control.ProgramEnter and
 * Control.ProgramExit, with the exit in a finally block.
 */
using QuabeVex.COBOL.Program;
using System;
using System.Diagnostics;
using QuabeVex.COBOL.Info;
namespace WELTETEC.DALVIVIO
{
    [Charset("ASCII"), Settings(0x00, 0x04, 0x00)]
    public class DTOTBL_Q_1: IObjectControl
    {
        /// <summary>
        /// The two-digit values fit in a byte because 99 is below 255. sFacElectVP is the field
        /// behind setFacElecVP and getFacElecVP.
        /// </summary>
        private byte iNumeroEmpresa_0000000D;
        private byte iCantidadEmpresa_0000000E;
        /// <summary>
        /// Held as a number, but getFechaIniNIIF returns it as text.
        /// </summary>
        private uint dFechaIniNIIF_0000000F;
        private byte sFacElectVP_00000012;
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
        /// Only runs the enter and exit pair; it touches no field.
        /// </summary>
        public virtual void InstanceMethod() {
            RunUnitThread runUnitThread = Control.ProgramEnter(this);
            try {
            } finally {
                Control.ProgramExit(runUnitThread);
            }
        }
        /// <summary>
        /// Round-trips the value at width 2 through 8 bytes of local storage before narrowing it to
        /// byte.
        /// </summary>
        public virtual byte getNumeroEmpresa() {
            byte[] bytes;
            RunUnitThread runUnitThread = Control.ProgramEnter(this);
            try {
                bytes = Control.AllocateLocalStorage(runUnitThread, 0x08);
                Display.Store32bitUU((uint)iNumeroEmpresa_0000000D, bytes, 0x00, 0x02);
            } finally {
                Control.ProgramExit(runUnitThread);
            }
            return (byte)Display.Load32bitU(bytes, 0x00, 0x02);
        }
        public virtual void setNumeroEmpresa(Reference vValue) {
            byte[] bytes;
            int idx;
            RunUnitThread runUnitThread = Control.ProgramEnter(this);
            try {
                Reference reference = vValue;
                bytes = reference.Bytes;
                idx = reference.Index;
                // The decoded two-digit value is narrowed to byte without loss.
                iNumeroEmpresa_0000000D = (byte)Display.Load32bitU(bytes, idx, 0x02);
            } finally {
                Control.ProgramExit(runUnitThread);
            }
        }
        /// <summary>
        /// Same two-digit round trip as getNumeroEmpresa, applied to CantidadEmpresa.
        /// </summary>
        public virtual byte getCantidadEmpresa() {
            byte[] bytes;
            RunUnitThread runUnitThread = Control.ProgramEnter(this);
            try {
                bytes = Control.AllocateLocalStorage(runUnitThread, 0x08);
                Display.Store32bitUU((uint)iCantidadEmpresa_0000000E, bytes, 0x00, 0x02);
            } finally {
                Control.ProgramExit(runUnitThread);
            }
            return (byte)Display.Load32bitU(bytes, 0x00, 0x02);
        }
        public virtual void setCantidadEmpresa(Reference vValue) {
            byte[] bytes;
            int idx;
            RunUnitThread runUnitThread = Control.ProgramEnter(this);
            try {
                Reference reference = vValue;
                bytes = reference.Bytes;
                idx = reference.Index;
                iCantidadEmpresa_0000000E = (byte)Display.Load32bitU(bytes, idx, 0x02);
            } finally {
                Control.ProgramExit(runUnitThread);
            }
        }
        /// <summary>
        /// Returns text rather than a number. The Alpha store routine writes the value into 8 bytes
        /// of local storage, and those 8 bytes are converted to the returned string.
        /// </summary>
        public virtual string getFechaIniNIIF() {
            byte[] bytes;
            RunUnitThread runUnitThread = Control.ProgramEnter(this);
            try {
                bytes = Control.AllocateLocalStorage(runUnitThread, 0x08);
                Display.Store32bitUAlpha(dFechaIniNIIF_0000000F, bytes, 0x00, 0x08, 0x08);
            } finally {
                Control.ProgramExit(runUnitThread);
            }
            return Helper.MoveAlphaToString(bytes, 0x00, 0x08, this);
        }
        public virtual void setFechaIniNIIF(Reference vValue) {
            byte[] bytes;
            int idx;
            RunUnitThread runUnitThread = Control.ProgramEnter(this);
            try {
                Reference reference = vValue;
                bytes = reference.Bytes;
                idx = reference.Index;
                // Unlike the other setters, which call Load32bitU, this one goes through
                // BigDecimal. It decodes 8 digits with no decimal places, and GetTruncUInt, using
                // the same 8 digits and 0 decimals, truncates the result to the uint held in the
                // field.
                BigDecimal val = BigDecimal.LoadDisplayU(bytes, idx, 0x08, 0x00);
                dFechaIniNIIF_0000000F = BigDecimal.GetTruncUInt(val, 0x08, 0x00);
            } finally {
                Control.ProgramExit(runUnitThread);
            }
        }
        public virtual string getFENSATIXArriendo() {
            byte[] bytes;
            RunUnitThread runUnitThread = Control.ProgramEnter(this);
            try {
                bytes = Control.AllocateLocalStorage(runUnitThread, 0x08);
                // Reads the flag byte at offset 88 and converts that one byte into the returned
                // string.
                bytes[0x00] = _MF_OSBLOCK[88];
            } finally {
                Control.ProgramExit(runUnitThread);
            }
            return Helper.MoveAlphaToString(bytes, 0x00, 0x01, this);
        }
        public virtual void setFENSATIXArriendo(Reference vValue) {
            byte[] bytes;
            int idx;
            RunUnitThread runUnitThread = Control.ProgramEnter(this);
            try {
                Reference reference = vValue;
                bytes = reference.Bytes;
                idx = reference.Index;
                // Keeps only the first byte at the reference index.
                _MF_OSBLOCK[88] = bytes[idx];
            } finally {
                Control.ProgramExit(runUnitThread);
            }
        }
        public virtual string getFENSATIXGratuito() {
            byte[] bytes;
            RunUnitThread runUnitThread = Control.ProgramEnter(this);
            try {
                bytes = Control.AllocateLocalStorage(runUnitThread, 0x08);
                // Reads the flag at offset 96, the highest offset used in the block.
                bytes[0x00] = _MF_OSBLOCK[96];
            } finally {
                Control.ProgramExit(runUnitThread);
            }
            return Helper.MoveAlphaToString(bytes, 0x00, 0x01, this);
        }
        public virtual void setFENSATIXGratuito(Reference vValue) {
            byte[] bytes;
            int idx;
            RunUnitThread runUnitThread = Control.ProgramEnter(this);
            try {
                Reference reference = vValue;
                bytes = reference.Bytes;
                idx = reference.Index;
                // Keeps only the first byte of the caller's value, as the other flag setters do.
                _MF_OSBLOCK[96] = bytes[idx];
            } finally {
                Control.ProgramExit(runUnitThread);
            }
        }
        /// <summary>
        /// Comes before its getter, but follows the same rule as the other two-digit fields: it
        /// decodes two digits and narrows them to byte.
        /// </summary>
        public virtual void setFacElecVP(Reference vValue) {
            byte[] bytes;
            int idx;
            RunUnitThread runUnitThread = Control.ProgramEnter(this);
            try {
                Reference reference = vValue;
                bytes = reference.Bytes;
                idx = reference.Index;
                sFacElectVP_00000012 = (byte)Display.Load32bitU(bytes, idx, 0x02);
            } finally {
                Control.ProgramExit(runUnitThread);
            }
        }
        /// <summary>
        /// Round-trips the value at width 2, matching setFacElecVP.
        /// </summary>
        public virtual byte getFacElecVP() {
            byte[] bytes;
            RunUnitThread runUnitThread = Control.ProgramEnter(this);
            try {
                bytes = Control.AllocateLocalStorage(runUnitThread, 0x08);
                Display.Store32bitUU((uint)sFacElectVP_00000012, bytes, 0x00, 0x02);
            } finally {
                Control.ProgramExit(runUnitThread);
            }
            return (byte)Display.Load32bitU(bytes, 0x00, 0x02);
        }
        // The storage block holds the one-byte flags at their fixed offsets and the text fields:
        // NombreEmpresa 0-49, SerialEmpresa 50-64.
        public DTOTBL_Q_1() {
            // 104 bytes reaches past the flag at offset 96.
            _MF_OSBLOCK = new byte[104];
        }
        public virtual string getNombreEmpresa() {
            byte[] bytes;
            RunUnitThread runUnitThread = Control.ProgramEnter(this);
            try {
                // The local buffer is 56 bytes: the 50-byte name rounded up to a multiple of 8.
                bytes = Control.AllocateLocalStorage(runUnitThread, 56);
                Alphanumeric.CopyBlock(bytes, 0x00, _MF_OSBLOCK, 0, 50);
            } finally {
                Control.ProgramExit(runUnitThread);
            }
            return Helper.MoveAlphaToString(bytes, 0x00, 50, this);
        }
        public virtual void setNombreEmpresa(Reference vValue) {
            byte[] bytes;
            int idx;
            RunUnitThread runUnitThread = Control.ProgramEnter(this);
            try {
                Reference reference = vValue;
                bytes = reference.Bytes;
                idx = reference.Index;
                // Copies exactly 50 bytes into offsets 0 to 49, so it never reaches SerialEmpresa
                // at offset 50, and the caller must supply 50 bytes from its index.
                Alphanumeric.CopyBlock(_MF_OSBLOCK, 0, bytes, idx, 50);
            } finally {
                Control.ProgramExit(runUnitThread);
            }
        }
        public virtual string getSerialEmpresa() {
            byte[] bytes;
            RunUnitThread runUnitThread = Control.ProgramEnter(this);
            try {
                bytes = Control.AllocateLocalStorage(runUnitThread, 16);
                // The serial begins right after the name. Its 15 bytes are read into a 16-byte
                // buffer.
                Alphanumeric.CopyBlock(bytes, 0x00, _MF_OSBLOCK, 50, 15);
            } finally {
                Control.ProgramExit(runUnitThread);
            }
            return Helper.MoveAlphaToString(bytes, 0x00, 15, this);
        }
        public virtual void setSerialEmpresa(Reference vValue) {
            byte[] bytes;
            int idx;
            RunUnitThread runUnitThread = Control.ProgramEnter(this);
            try {
                Reference reference = vValue;
                bytes = reference.Bytes;
                idx = reference.Index;
                // Writes exactly 15 bytes at offsets 50 to 64, so the caller's buffer must hold 15
                // bytes from its index.
                Alphanumeric.CopyBlock(_MF_OSBLOCK, 50, bytes, idx, 15);
            } finally {
                Control.ProgramExit(runUnitThread);
            }
        }
        static DTOTBL_Q_1() {
            // Runs once, before the type is first used, and passes its type handle to
            // Control.Init.
            Control.Init(typeof(DTOTBL_Q_1).TypeHandle);
        }
    }
}
