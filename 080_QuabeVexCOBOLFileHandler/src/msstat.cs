/*
 * Rewrites a two-byte status at the start of a caller's record in place, using a 512-byte table
 * indexed by the record's second byte. AA000_MSTATUS loads the table on first use, then acts only
 * on records whose first byte is 57. The table entry is copied only when it differs from the first
 * two literal bytes. After the copy, a second check can swap the new value for another literal
 * pair, depending on byte 5 of the record. The method always returns 0.
 */
namespace QuabeVex.COBOL.FileHandler
{
    using System;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using QuabeVex.COBOL.Program;
    using QuabeVex.COBOL.Info;

    [SettingsAttribute(16387, 7172, 0)]
    [Callable]
    [CharsetAttribute("ASCII")]
    public partial class msstat : IObjectControl
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public virtual ObjectControl _MF_CONTROL
        {
            get { return this._MF_control; }
            set { this._MF_control = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ObjectControl _MF_control;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _MF_FIRST_TIME_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private byte[] _MF_WSBLOCK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static readonly byte[] _MF_LITBLOCK;

        [Callable]
        public int AA000_MSTATUS(Reference STATREC)
        {
            byte[] _MF_ADDR;int _MF_ADDO;
            RunUnitThread _MF_THREAD = default(RunUnitThread);
            try
            {
                _MF_THREAD = Control.ProgramEnter(this);
                _MF_INITDAT_0000015A();
                Reference _MF_REF = STATREC;_MF_ADDR = _MF_REF.Bytes;_MF_ADDO = _MF_REF.Index;
            {
                byte[] TA = (byte[])_MF_WSBLOCK;
                // The table entry is at twice the second byte; a second byte of 50 compares table
                // bytes 100-101. If the entry matches literal bytes 0-1, the record is left as the
                // caller gave it.
                if (((_MF_ADDR[_MF_ADDO]) == 57) && ((Alphanumeric.CompareAlphaToAlpha(TA, 0 + (((_MF_ADDR[_MF_ADDO + 1]) + 1 - 1) * 2), _MF_LITBLOCK, 0, 2)) != 0))
                {
                    System.Buffer.BlockCopy(TA, 0 + (((_MF_ADDR[_MF_ADDO + 1]) + 1 - 1) * 2), _MF_ADDR, _MF_ADDO, 2);
                    // This test looks at the status after the translation, not the caller's
                    // original value. Byte 5 lies outside the two copied bytes, so it still holds
                    // the caller's data.
                    if ((((Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, _MF_ADDO, _MF_LITBLOCK, 2, 2)) == 0)) && ((_MF_ADDR[_MF_ADDO + 5]) == 2))
                    {
                        // The final value is literal bytes 4-5, replacing the table entry that was
                        // just written.
                        System.Buffer.BlockCopy(_MF_LITBLOCK, 4, _MF_ADDR, _MF_ADDO, 2);
                    }
                }
                return 0;
            }
            }
            finally
            {
                Control.ProgramExit (_MF_THREAD);
            }

        }

        [SpecialName]
        private void _MF_INITDAT_0000015A ()
        {
            byte[] _MF_ADDR = (byte[])_MF_WSBLOCK;
            if (_MF_FIRST_TIME_1 == 0)
            {
                _MF_FIRST_TIME_1 = 1;
                Alphanumeric.InitBlock(_MF_ADDR, 0, 32, 512);
                // Literal bytes 0-5 hold the three pairs the checks above compare against and
                // copy, so the table is read from literal offset 6.
                Alphanumeric.CopyBlock(_MF_ADDR, 0, _MF_LITBLOCK, 6, 512);
            }
        }

        public void _MF_CANCEL ()
        {
            // Clearing the flag makes the next call load the table again.
            if (_MF_FIRST_TIME_1 != 0)
            {
                _MF_FIRST_TIME_1 = 0;
            }
        }

        public msstat ()
        {
            _MF_FIRST_TIME_1 = 0;
            _MF_WSBLOCK = new byte[512];
        }
    }
}
