/*
 * Rewrites a two-byte status at the start of a caller's record in place, using a 512-byte table
 * plus a two-byte extra value at working offset 512. Both are loaded once from the literal block.
 * AA000_MSTATUS handles only records whose first byte is 57 and leaves some of those unchanged.
 * For the rest, it may first save details into the record's area at offset 70, then replaces the
 * status with the table entry for byte 1. It always returns 0.
 */
namespace QuabeVex.COBOL.FileHandler
{
    using System;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using QuabeVex.COBOL.Program;
    using QuabeVex.COBOL.Info;

    [CharsetAttribute("ASCII")]
    [SettingsAttribute(16387, 7172, 0)]
    [Callable]
    public partial class rmstat : IObjectControl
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
                // The first branch is empty, so a record that meets all of its conditions skips
                // the translation. Those conditions are: byte 4 non-zero, the four bytes at offset
                // 70 different from literal bytes 0-3, first byte 57, and byte 1 in 48-57, the
                // ASCII digits.
                if (((((_MF_ADDR[_MF_ADDO + 4]) != 0) && (((Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, _MF_ADDO + 70, _MF_LITBLOCK, 0, 4)) != 0))) && (((_MF_ADDR[_MF_ADDO]) == 57))) && ((_MF_ADDR[_MF_ADDO + 1]) >= 48) && ((_MF_ADDR[_MF_ADDO + 1]) <= 57))
                {
                }
                else if (((_MF_ADDR[_MF_ADDO]) == 57))
                {
                    // The save happens only when byte 4 is non-zero, offset 70 matches literal
                    // bytes 0-3, and the table entry for byte 1 equals literal bytes 4-5.
                    if (((((_MF_ADDR[_MF_ADDO + 4]) != 0) && ((Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, _MF_ADDO + 70, _MF_LITBLOCK, 0, 4)) == 0))) && ((Alphanumeric.CompareAlphaToAlpha(TA, 0 + (((_MF_ADDR[_MF_ADDO + 1]) + 1 - 1) * 2), _MF_LITBLOCK, 4, 2)) == 0))
                    {
                        System.Buffer.BlockCopy(TA, 512, _MF_ADDR, _MF_ADDO + 70 + 2, 2);
                        // This copies the original byte 1 to offset 71, and it must run before the
                        // status copy below overwrites byte 1. Bytes 72-73 receive the extra value
                        // from working offset 512.
                        _MF_ADDR[_MF_ADDO + 70 + 1] = _MF_ADDR[_MF_ADDO + 1];
                    }
                    // The entry is at twice byte 1, so a byte 1 of 55 selects table bytes 110-111.
                    // The offset is computed before the copy changes byte 1.
                    System.Buffer.BlockCopy(TA, 0 + (((_MF_ADDR[_MF_ADDO + 1]) + 1 - 1) * 2), _MF_ADDR, _MF_ADDO, 2);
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
                // Of the 520 bytes, 0-511 hold the table and 512-513 hold the extra value; the
                // last 6 stay filled with 32.
                Alphanumeric.InitBlock(_MF_ADDR, 0, 32, 520);
                Alphanumeric.CopyBlock(_MF_ADDR, 0, _MF_LITBLOCK, 6, 512);
                Alphanumeric.CopyBlock(_MF_ADDR, 512, _MF_LITBLOCK, 518, 2);
            }
        }

        public void _MF_CANCEL ()
        {
            if (_MF_FIRST_TIME_1 != 0)
            {
                // Clearing the flag makes the next call reload the table and the extra value.
                _MF_FIRST_TIME_1 = 0;
            }
        }

        public rmstat ()
        {
            _MF_FIRST_TIME_1 = 0;
            _MF_WSBLOCK = new byte[520];
        }
    }
}
