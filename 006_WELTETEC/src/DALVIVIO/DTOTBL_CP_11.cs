/*
 * Keeps one number, CodigoComp, in a private ushort and moves it in and out only as four unsigned
 * display digits. The getter stores the field as four digits in eight bytes of run-unit local
 * storage and loads the result back from them; the setter parses four digits from a Reference's
 * byte array at its Index. Both accessors run inside Control.ProgramEnter and a ProgramExit that
 * sits in a finally block.
 */
namespace WELTETEC.DALVIVIO
{
    using System;
    using System.Diagnostics;
    using QuabeVex.COBOL.Info;
    using QuabeVex.COBOL.Program;

    [Settings((short)0, (short)4, (ushort)0), Charset("ASCII")]
    public class DTOTBL_CP_11 : IObjectControl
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
        /// Four digits allow at most 9,999, so the value read back always fits the ushort the
        /// method returns.
        /// </summary>
        public virtual ushort getCodigoComp()
        {
            byte[] _MF_storage_local;
            RunUnitThread _MF_ru_local = default(RunUnitThread);
            try
            {
                _MF_ru_local = Control.ProgramEnter(this);
                _MF_storage_local = Control.AllocateLocalStorage(_MF_ru_local, 8);
                Display.Store32bitUU((uint)this.iCodigoComp_0000000B, _MF_storage_local, 0, 4);

            }
            finally
            {
                Control.ProgramExit(_MF_ru_local);
            }
            return (ushort)(Display.Load32bitU(_MF_storage_local, 0, 4));
        }

        /// <summary>
        /// The caller's buffer must hold four display digits starting at vValue.Index.
        /// </summary>
        public virtual void setCodigoComp(Reference vValue)
        {
            RunUnitThread _MF_ru_local = default(RunUnitThread);
            try
            {
                _MF_ru_local = Control.ProgramEnter(this);
                Reference _MF_local_reference = vValue;
                byte[] _MF_storage_local = _MF_local_reference.Bytes;
                int _MF_localIndex = _MF_local_reference.Index;
                this.iCodigoComp_0000000B = (ushort)(Display.Load32bitU(_MF_storage_local, _MF_localIndex, 4));

            }
            finally
            {
                Control.ProgramExit(_MF_ru_local);
            }

        }

        #endregion

        #region fields

        /// <summary>
        /// Stored as an integer outside the byte block; its accessors do all the digit conversion.
        /// </summary>
        private ushort iCodigoComp_0000000B;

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
        /// Runs once before the type is first used and registers its type handle through
        /// Control.Init.
        /// </summary>
        static DTOTBL_CP_11()
        {
            Control.Init(typeof(DTOTBL_CP_11).TypeHandle);
        }
    }
}
