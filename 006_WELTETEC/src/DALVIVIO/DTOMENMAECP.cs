/*
 * Holds one numeric value, Codigo, as a private ushort and exposes it only in four-digit unsigned
 * display form. The setter parses four digits from a Reference's bytes at its Index; the getter
 * writes the field out as four digits into run-unit local storage and reads them back. Each
 * accessor sits between Control.ProgramEnter and a ProgramExit in a finally block.
 */
namespace WELTETEC.DALVIVIO
{
    using System;
    using System.Diagnostics;
    using QuabeVex.COBOL.Info;
    using QuabeVex.COBOL.Program;

    [Charset("ASCII"), Settings((short)0, (short)4, (ushort)0)]
    public class DTOMENMAECP : IObjectControl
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
        /// Returns the value after a round trip through four display digits in eight local bytes;
        /// four digits top out at 9,999, well inside ushort's 65,535, so the final cast cannot
        /// narrow.
        /// </summary>
        public virtual ushort getCodigo()
        {
            byte[] _MF_storage_local;
            RunUnitThread _MF_ru_local = default(RunUnitThread);
            try
            {
                _MF_ru_local = Control.ProgramEnter(this);
                _MF_storage_local = Control.AllocateLocalStorage(_MF_ru_local, 8);
                Display.Store32bitUU((uint)this.iCodigo_0000000C, _MF_storage_local, 0, 4);

            }
            finally
            {
                Control.ProgramExit(_MF_ru_local);
            }
            return (ushort)(Display.Load32bitU(_MF_storage_local, 0, 4));
        }

        /// <summary>
        /// Needs four display digits at vValue.Index in vValue.Bytes.
        /// </summary>
        public virtual void setCodigo(Reference vValue)
        {
            RunUnitThread _MF_ru_local = default(RunUnitThread);
            try
            {
                _MF_ru_local = Control.ProgramEnter(this);
                Reference _MF_local_reference = vValue;
                byte[] _MF_storage_local = _MF_local_reference.Bytes;
                int _MF_localIndex = _MF_local_reference.Index;
                this.iCodigo_0000000C = (ushort)(Display.Load32bitU(_MF_storage_local, _MF_localIndex, 4));

            }
            finally
            {
                Control.ProgramExit(_MF_ru_local);
            }

        }

        #endregion

        #region fields

        /// <summary>
        /// Lives outside the byte block; only its two accessors convert it to display digits.
        /// </summary>
        private ushort iCodigo_0000000C;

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
        /// Hands the type handle to Control.Init once, before the first instance exists.
        /// </summary>
        static DTOMENMAECP()
        {
            Control.Init(typeof(DTOMENMAECP).TypeHandle);
        }
    }
}
