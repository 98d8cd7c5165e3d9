/*
 * Holds one five-digit number, Param, in a private uint and one 50-byte text field, Ruta, in a
 * 56-byte block built by the constructor. Param passes through five unsigned display digits on
 * every get and set; Ruta is copied byte for byte between the block and a caller's Reference, and
 * turned into a string only when read. Each accessor runs between Control.ProgramEnter and
 * Control.ProgramExit.
 */
namespace WELTETEC.DALVIVIO
{
    using System;
    using System.Diagnostics;
    using QuabeVex.COBOL.Info;
    using QuabeVex.COBOL.Program;

    [Settings((short)0, (short)4, (ushort)0), Charset("ASCII")]
    public class DTOTRUTAS : IObjectControl
    {
        #region procedure division method prototypes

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
        /// Five digits reach 99,999, beyond ushort's 65,535, so this field and its result are uint;
        /// the value is written as five display digits into eight local bytes and read back.
        /// </summary>
        public virtual uint getParam()
        {
            byte[] _MF_storage_local;
            RunUnitThread _MF_ru_local = default(RunUnitThread);
            try
            {
                _MF_ru_local = Control.ProgramEnter(this);
                _MF_storage_local = Control.AllocateLocalStorage(_MF_ru_local, 8);
                Display.Store32bitUU(this.iPARAM_0000000B, _MF_storage_local, 0, 5);

            }
            finally
            {
                Control.ProgramExit(_MF_ru_local);
            }
            return (uint)(Display.Load32bitU(_MF_storage_local, 0, 5));
        }

        /// <summary>
        /// Parses five display digits from vValue.Bytes at vValue.Index.
        /// </summary>
        public virtual void setParam(Reference vValue)
        {
            RunUnitThread _MF_ru_local = default(RunUnitThread);
            try
            {
                _MF_ru_local = Control.ProgramEnter(this);
                Reference _MF_local_reference = vValue;
                byte[] _MF_storage_local = _MF_local_reference.Bytes;
                int _MF_localIndex = _MF_local_reference.Index;
                this.iPARAM_0000000B = (uint)(Display.Load32bitU(_MF_storage_local, _MF_localIndex, 5));

            }
            finally
            {
                Control.ProgramExit(_MF_ru_local);
            }

        }

        #endregion

        #region fields

        /// <summary>
        /// Stays outside the block; only getParam and setParam translate it.
        /// </summary>
        private uint iPARAM_0000000B;

        #endregion

        #region control fields

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private QuabeVex.COBOL.Program.ObjectControl _MF_control;

        /// <summary>
        /// Holds Ruta at offsets 0-49; the constructor creates it.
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


        // The storage block holds the text fields: Ruta 0-49.
        public DTOTRUTAS() {
            // 56 is the 50-byte Ruta rounded up to a multiple of eight; the new array is
            // zero-filled, so getRuta before setRuta reads zero bytes.
            _MF_OSBLOCK = new byte[56];
        }
        /// <summary>
        /// ProgramEnter runs before the try here, so ProgramExit runs only after entry succeeds;
        /// the 50 bytes are copied into a 56-byte local buffer and converted to a string after
        /// exit.
        /// </summary>
        public virtual string getRuta() {
            byte[] bytes;
            RunUnitThread runUnitThread = Control.ProgramEnter(this);
            try {
                bytes = Control.AllocateLocalStorage(runUnitThread, 56);
                Alphanumeric.CopyBlock(bytes, 0x00, _MF_OSBLOCK, 0, 50);
            } finally {
                Control.ProgramExit(runUnitThread);
            }
            return Helper.MoveAlphaToString(bytes, 0x00, 50, this);
        }
        /// <summary>
        /// Copies exactly 50 bytes from the caller's buffer at its Index over the whole field, so
        /// the caller must supply all 50.
        /// </summary>
        public virtual void setRuta(Reference vValue) {
            byte[] bytes;
            int idx;
            RunUnitThread runUnitThread = Control.ProgramEnter(this);
            try {
                Reference reference = vValue;
                bytes = reference.Bytes;
                idx = reference.Index;
                Alphanumeric.CopyBlock(_MF_OSBLOCK, 0, bytes, idx, 50);
            } finally {
                Control.ProgramExit(runUnitThread);
            }
        }
        /// <summary>
        /// Runs once per type before the first instance and passes the type handle to Control.Init.
        /// </summary>
        static DTOTRUTAS()
        {
            Control.Init(typeof(DTOTRUTAS).TypeHandle);
        }
    }
}
