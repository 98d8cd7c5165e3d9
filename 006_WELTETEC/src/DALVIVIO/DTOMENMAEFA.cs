/*
 * Carries a single field, Nivel, in a private ushort that callers see only as four unsigned
 * display digits. setNivel parses four digits starting at a Reference's Index; getNivel writes the
 * field as four digits into eight bytes of run-unit local storage and returns the value read back.
 * Both bracket their work with Control.ProgramEnter and a finally-guarded ProgramExit.
 */
namespace WELTETEC.DALVIVIO
{
    using System;
    using System.Diagnostics;
    using QuabeVex.COBOL.Info;
    using QuabeVex.COBOL.Program;

    [Charset("ASCII"), Settings((short)0, (short)4, (ushort)0)]
    public class DTOMENMAEFA : IObjectControl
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
        /// For example 7 is written as a four-digit field and read back as 7; the largest
        /// four-digit value, 9,999, fits a ushort, so the cast keeps it whole.
        /// </summary>
        public virtual ushort getNivel()
        {
            byte[] _MF_storage_local;
            RunUnitThread _MF_ru_local = default(RunUnitThread);
            try
            {
                _MF_ru_local = Control.ProgramEnter(this);
                _MF_storage_local = Control.AllocateLocalStorage(_MF_ru_local, 8);
                Display.Store32bitUU((uint)this.iNivel_0000000C, _MF_storage_local, 0, 4);

            }
            finally
            {
                Control.ProgramExit(_MF_ru_local);
            }
            return (ushort)(Display.Load32bitU(_MF_storage_local, 0, 4));
        }

        /// <summary>
        /// Reads exactly four bytes from the caller's buffer at its Index and keeps the parsed
        /// number.
        /// </summary>
        public virtual void setNivel(Reference vValue)
        {
            RunUnitThread _MF_ru_local = default(RunUnitThread);
            try
            {
                _MF_ru_local = Control.ProgramEnter(this);
                Reference _MF_local_reference = vValue;
                byte[] _MF_storage_local = _MF_local_reference.Bytes;
                int _MF_localIndex = _MF_local_reference.Index;
                this.iNivel_0000000C = (ushort)(Display.Load32bitU(_MF_storage_local, _MF_localIndex, 4));

            }
            finally
            {
                Control.ProgramExit(_MF_ru_local);
            }

        }

        #endregion

        #region fields

        /// <summary>
        /// Held as a plain integer, not in the byte block.
        /// </summary>
        private ushort iNivel_0000000C;

        #endregion

        #region control fields

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private QuabeVex.COBOL.Program.ObjectControl _MF_control;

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


        /// <summary>
        /// Runs once per type before first use and passes the type handle to Control.Init.
        /// </summary>
        static DTOMENMAEFA()
        {
            Control.Init(typeof(DTOMENMAEFA).TypeHandle);
        }
    }
}
