/*
 * Holds one record partly in plain .NET integers and partly in a 192-byte block, and exposes every
 * field through a get/set pair that speaks fixed-width display or alphanumeric bytes. The two
 * numbers, NumIco and Padre, live in private integers and are turned into three and ten display
 * digits on each access. The text fields and the two one-byte flags sit at fixed offsets in the
 * block the constructor creates, so the offsets in all accessors must agree and must not overlap.
 * Each accessor runs between Control.ProgramEnter and Control.ProgramExit, and each setter reads
 * from a Reference's byte array starting at its Index.
 */
namespace WELTETEC.DALVIVIO
{
    using System;
    using System.Diagnostics;
    using QuabeVex.COBOL.Info;
    using QuabeVex.COBOL.Program;

    /// <summary>
    /// Implements IObjectControl; the control object it needs is kept in _MF_control behind the
    /// _MF_CONTROL property.
    /// </summary>
    [Settings((short)0, (short)4, (ushort)0), Charset("ASCII")]
    public class DTOMEN : IObjectControl
    {
        #region procedure division method prototypes

        /// <summary>
        /// Only enters and leaves the run unit, with no work between; if ProgramEnter throws,
        /// _MF_ru_local is still default when the finally passes it to ProgramExit.
        /// </summary>
        public virtual void InstanceMethod()
        {
            RunUnitThread _MF_ru_local = default(RunUnitThread);
            try
            {
                _MF_ru_local = Control.ProgramEnter(this);
            }
            finally
            {
                Control.ProgramExit(_MF_ru_local);
            }
        }

        #endregion
        #region properties

        /// <summary>
        /// Round-trips the field through a three-digit unsigned display field in eight bytes of
        /// run-unit local storage and returns what is read back, so callers get the value as a
        /// three-digit field carries it; for example 42 goes out as three digits and comes back as
        /// 42.
        /// </summary>
        public virtual ushort getNumIco()
        {
            byte[] _MF_storage_local;
            RunUnitThread _MF_ru_local = default(RunUnitThread);
            try
            {
                _MF_ru_local = Control.ProgramEnter(this);
                _MF_storage_local = Control.AllocateLocalStorage(_MF_ru_local, 8);
                Display.Store32bitUU((uint)this.iNumIco_0000000D, _MF_storage_local, 0, 3);

            }
            finally
            {
                Control.ProgramExit(_MF_ru_local);
            }
            // The load runs after ProgramExit and reads the buffer that was filled while inside
            // the run unit.
            return (ushort)(Display.Load32bitU(_MF_storage_local, 0, 3));
        }

        /// <summary>
        /// Parses exactly three display digits from vValue.Bytes starting at vValue.Index, so the
        /// caller's buffer needs at least three bytes from that index.
        /// </summary>
        public virtual void setNumIco(Reference vValue)
        {
            RunUnitThread _MF_ru_local = default(RunUnitThread);
            try
            {
                _MF_ru_local = Control.ProgramEnter(this);
                Reference _MF_local_reference = vValue;
                byte[] _MF_storage_local = _MF_local_reference.Bytes;
                int _MF_localIndex = _MF_local_reference.Index;
                this.iNumIco_0000000D = (ushort)(Display.Load32bitU(_MF_storage_local, _MF_localIndex, 3));

            }
            finally
            {
                Control.ProgramExit(_MF_ru_local);
            }

        }

        /// <summary>
        /// Same round trip as getNumIco but with ten digits in sixteen bytes; ten digits reach
        /// 9,999,999,999, past uint's 4,294,967,295, so both the field and the result need ulong.
        /// </summary>
        public virtual ulong getPadre()
        {
            byte[] _MF_storage_local;
            RunUnitThread _MF_ru_local = default(RunUnitThread);
            try
            {
                _MF_ru_local = Control.ProgramEnter(this);
                _MF_storage_local = Control.AllocateLocalStorage(_MF_ru_local, 16);
                Display.Store64bitUU(this.iPadre_0000000E, _MF_storage_local, 0, 10);

            }
            finally
            {
                Control.ProgramExit(_MF_ru_local);
            }
            return (ulong)(Display.Load64bitU(_MF_storage_local, 0, 10));
        }

        /// <summary>
        /// Parses ten display digits from the caller's buffer at its Index into the ulong field.
        /// </summary>
        public virtual void setPadre(Reference vValue)
        {
            RunUnitThread _MF_ru_local = default(RunUnitThread);
            try
            {
                _MF_ru_local = Control.ProgramEnter(this);
                Reference _MF_local_reference = vValue;
                byte[] _MF_storage_local = _MF_local_reference.Bytes;
                int _MF_localIndex = _MF_local_reference.Index;
                this.iPadre_0000000E = (ulong)(Display.Load64bitU(_MF_storage_local, _MF_localIndex, 10));

            }
            finally
            {
                Control.ProgramExit(_MF_ru_local);
            }

        }

        #endregion

        #region fields

        /// <summary>
        /// Kept as a plain integer outside the byte block; only getNumIco and setNumIco translate
        /// it to and from three display digits.
        /// </summary>
        private ushort iNumIco_0000000D;

        /// <summary>
        /// Also kept outside the block; its accessors use a ten-digit display form.
        /// </summary>
        private ulong iPadre_0000000E;

        #endregion

        #region control fields

        /// <summary>
        /// Backing store for _MF_CONTROL, hidden from the debugger's variable view.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private QuabeVex.COBOL.Program.ObjectControl _MF_control;

        /// <summary>
        /// Shared by every text and flag accessor below; the constructor sizes it and each accessor
        /// hard-codes its own offset and length, so a new field must use bytes that no other
        /// accessor touches.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private byte[] _MF_OSBLOCK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public virtual ObjectControl _MF_CONTROL
        {
            get
            {
                return _MF_control;
            }
            set
            {
                _MF_control = value;
            }
        }

        #endregion

        #region Method getMostrarAnt (MostrarAnt)

        /// <summary>
        /// Copies the single flag byte at block offset 176 into fresh local storage, then converts
        /// only that one byte to a string after leaving the run unit.
        /// </summary>
        public virtual String getMostrarAnt()
        {
            byte[] _MF_storage_local;
            RunUnitThread _MF_ru_local = default(RunUnitThread);
            try
            {
                _MF_ru_local = Control.ProgramEnter(this);
                _MF_storage_local = Control.AllocateLocalStorage(_MF_ru_local, 8);
                _MF_storage_local[0] = _MF_OSBLOCK[176];
            }
            finally
            {
                Control.ProgramExit(_MF_ru_local);
            }
            return Helper.MoveAlphaToString(_MF_storage_local, 0, 1, this);
        }

        /// <summary>
        /// Stores only the first byte at vValue.Index (the +1-1 cancels out) into offset 176;
        /// anything after it in the caller's buffer is ignored.
        /// </summary>
        public virtual void setMostrarAnt(Reference vValue)
        {
            RunUnitThread _MF_ru_local = default(RunUnitThread);
            try
            {
                _MF_ru_local = Control.ProgramEnter(this);
                Reference _MF_local_reference = vValue;
                byte[] _MF_storage_local = _MF_local_reference.Bytes;
                int _MF_localOffset = _MF_local_reference.Index;
                _MF_OSBLOCK[176] = _MF_storage_local[_MF_localOffset + 1 - 1];
            }
            finally
            {
                Control.ProgramExit(_MF_ru_local);
            }
        }

        #endregion

        #region Method MostrarNuevo

        /// <summary>
        /// Works like getMostrarAnt but reads offset 184; bytes 177 to 183 and 185 to 191 are read
        /// or written by no accessor in this class.
        /// </summary>
        public virtual String getMostrarNuevo()
        {
            byte[] _MF_storage_local;
            RunUnitThread _MF_ru_local = default(RunUnitThread);
            try
            {
                _MF_ru_local = Control.ProgramEnter(this);
                _MF_storage_local = Control.AllocateLocalStorage(_MF_ru_local, 8);
                _MF_storage_local[0] = _MF_OSBLOCK[184];
            }
            finally
            {
                Control.ProgramExit(_MF_ru_local);
            }
            return Helper.MoveAlphaToString(_MF_storage_local, 0, 1, this);
        }

        /// <summary>
        /// Stores one byte from vValue.Index at offset 184, the same way setMostrarAnt does at 176.
        /// </summary>
        public virtual void setMostrarNuevo(Reference vValue)
        {
            RunUnitThread _MF_ru_local = default(RunUnitThread);
            try
            {
                _MF_ru_local = Control.ProgramEnter(this);
                Reference _MF_local_reference = vValue;
                byte[] _MF_storage_local = _MF_local_reference.Bytes;
                int _MF_localOffset = _MF_local_reference.Index;
                _MF_OSBLOCK[184] = _MF_storage_local[_MF_localOffset + 1 - 1];
            }
            finally
            {
                Control.ProgramExit(_MF_ru_local);
            }
        }

        #endregion

        // The storage block holds the one-byte flags at their fixed offsets and the text fields:
        // Descripcion 0-99, LlaveOrden 100-119, LlaveUnica 120-139, NombreModulo 140-154, Parametros 155-160, Serial 161-175.
        public DTOMEN() {
            // 192 is the highest byte used, 184, plus one, rounded up to a multiple of eight;
            // every local buffer here is rounded the same way (100 to 104, 20 to 24, 15 to 16, 6
            // to 8). A new array starts zero-filled, so a getter called before its setter reads
            // zero bytes.
            _MF_OSBLOCK = new byte[192];
        }
        /// <summary>
        /// Unlike the accessors above, this one calls ProgramEnter before the try, so ProgramExit
        /// runs only once entry has succeeded; it copies offsets 0-99 into a 104-byte local buffer
        /// and converts just those 100 bytes after exit.
        /// </summary>
        public virtual string getDescripcion() {
            byte[] bytes;
            RunUnitThread runUnitThread = Control.ProgramEnter(this);
            try {
                bytes = Control.AllocateLocalStorage(runUnitThread, 104);
                Alphanumeric.CopyBlock(bytes, 0x00, _MF_OSBLOCK, 0, 100);
            } finally {
                Control.ProgramExit(runUnitThread);
            }
            return Helper.MoveAlphaToString(bytes, 0x00, 100, this);
        }
        /// <summary>
        /// Copies exactly 100 bytes from vValue.Bytes at vValue.Index into offsets 0-99, so the
        /// caller's buffer must hold 100 bytes from that index.
        /// </summary>
        public virtual void setDescripcion(Reference vValue) {
            byte[] bytes;
            int idx;
            RunUnitThread runUnitThread = Control.ProgramEnter(this);
            try {
                Reference reference = vValue;
                bytes = reference.Bytes;
                idx = reference.Index;
                Alphanumeric.CopyBlock(_MF_OSBLOCK, 0, bytes, idx, 100);
            } finally {
                Control.ProgramExit(runUnitThread);
            }
        }
        /// <summary>
        /// Reads the 20 bytes at offsets 100-119 through a 24-byte buffer and converts only the 20.
        /// </summary>
        public virtual string getLlaveOrden() {
            byte[] bytes;
            RunUnitThread runUnitThread = Control.ProgramEnter(this);
            try {
                bytes = Control.AllocateLocalStorage(runUnitThread, 24);
                Alphanumeric.CopyBlock(bytes, 0x00, _MF_OSBLOCK, 100, 20);
            } finally {
                Control.ProgramExit(runUnitThread);
            }
            return Helper.MoveAlphaToString(bytes, 0x00, 20, this);
        }
        /// <summary>
        /// Overwrites offsets 100-119 with 20 bytes taken from the caller's buffer at its Index.
        /// </summary>
        public virtual void setLlaveOrden(Reference vValue) {
            byte[] bytes;
            int idx;
            RunUnitThread runUnitThread = Control.ProgramEnter(this);
            try {
                Reference reference = vValue;
                bytes = reference.Bytes;
                idx = reference.Index;
                Alphanumeric.CopyBlock(_MF_OSBLOCK, 100, bytes, idx, 20);
            } finally {
                Control.ProgramExit(runUnitThread);
            }
        }
        /// <summary>
        /// Same pattern for offsets 120-139, directly after LlaveOrden with no gap.
        /// </summary>
        public virtual string getLlaveUnica() {
            byte[] bytes;
            RunUnitThread runUnitThread = Control.ProgramEnter(this);
            try {
                bytes = Control.AllocateLocalStorage(runUnitThread, 24);
                Alphanumeric.CopyBlock(bytes, 0x00, _MF_OSBLOCK, 120, 20);
            } finally {
                Control.ProgramExit(runUnitThread);
            }
            return Helper.MoveAlphaToString(bytes, 0x00, 20, this);
        }
        /// <summary>
        /// Writes 20 caller bytes into offsets 120-139, ending just before NombreModulo begins at
        /// 140.
        /// </summary>
        public virtual void setLlaveUnica(Reference vValue) {
            byte[] bytes;
            int idx;
            RunUnitThread runUnitThread = Control.ProgramEnter(this);
            try {
                Reference reference = vValue;
                bytes = reference.Bytes;
                idx = reference.Index;
                Alphanumeric.CopyBlock(_MF_OSBLOCK, 120, bytes, idx, 20);
            } finally {
                Control.ProgramExit(runUnitThread);
            }
        }
        /// <summary>
        /// Reads the 15 bytes at 140-154 through a 16-byte buffer.
        /// </summary>
        public virtual string getNombreModulo() {
            byte[] bytes;
            RunUnitThread runUnitThread = Control.ProgramEnter(this);
            try {
                bytes = Control.AllocateLocalStorage(runUnitThread, 16);
                Alphanumeric.CopyBlock(bytes, 0x00, _MF_OSBLOCK, 140, 15);
            } finally {
                Control.ProgramExit(runUnitThread);
            }
            return Helper.MoveAlphaToString(bytes, 0x00, 15, this);
        }
        /// <summary>
        /// Writes 15 caller bytes at offset 140; the field ends at 154, right before Parametros.
        /// </summary>
        public virtual void setNombreModulo(Reference vValue) {
            byte[] bytes;
            int idx;
            RunUnitThread runUnitThread = Control.ProgramEnter(this);
            try {
                Reference reference = vValue;
                bytes = reference.Bytes;
                idx = reference.Index;
                Alphanumeric.CopyBlock(_MF_OSBLOCK, 140, bytes, idx, 15);
            } finally {
                Control.ProgramExit(runUnitThread);
            }
        }
        /// <summary>
        /// Reads the six bytes at 155-160 through an eight-byte buffer.
        /// </summary>
        public virtual string getParametros() {
            byte[] bytes;
            RunUnitThread runUnitThread = Control.ProgramEnter(this);
            try {
                bytes = Control.AllocateLocalStorage(runUnitThread, 8);
                Alphanumeric.CopyBlock(bytes, 0x00, _MF_OSBLOCK, 155, 6);
            } finally {
                Control.ProgramExit(runUnitThread);
            }
            return Helper.MoveAlphaToString(bytes, 0x00, 6, this);
        }
        /// <summary>
        /// Writes six caller bytes at offset 155.
        /// </summary>
        public virtual void setParametros(Reference vValue) {
            byte[] bytes;
            int idx;
            RunUnitThread runUnitThread = Control.ProgramEnter(this);
            try {
                Reference reference = vValue;
                bytes = reference.Bytes;
                idx = reference.Index;
                Alphanumeric.CopyBlock(_MF_OSBLOCK, 155, bytes, idx, 6);
            } finally {
                Control.ProgramExit(runUnitThread);
            }
        }
        /// <summary>
        /// Reads the last text field, 15 bytes at 161-175, which ends one byte before the
        /// MostrarAnt flag at 176.
        /// </summary>
        public virtual string getSerial() {
            byte[] bytes;
            RunUnitThread runUnitThread = Control.ProgramEnter(this);
            try {
                bytes = Control.AllocateLocalStorage(runUnitThread, 16);
                Alphanumeric.CopyBlock(bytes, 0x00, _MF_OSBLOCK, 161, 15);
            } finally {
                Control.ProgramExit(runUnitThread);
            }
            return Helper.MoveAlphaToString(bytes, 0x00, 15, this);
        }
        /// <summary>
        /// Writes 15 caller bytes at offset 161, leaving 176 free for the MostrarAnt flag.
        /// </summary>
        public virtual void setSerial(Reference vValue) {
            byte[] bytes;
            int idx;
            RunUnitThread runUnitThread = Control.ProgramEnter(this);
            try {
                Reference reference = vValue;
                bytes = reference.Bytes;
                idx = reference.Index;
                Alphanumeric.CopyBlock(_MF_OSBLOCK, 161, bytes, idx, 15);
            } finally {
                Control.ProgramExit(runUnitThread);
            }
        }
        /// <summary>
        /// C# runs this once for the type before the first instance is built or a static member is
        /// used, so Control.Init gets the type handle before any accessor can call ProgramEnter.
        /// </summary>
        static DTOMEN()
        {
            Control.Init(typeof(DTOMEN).TypeHandle);
        }
    }
}
