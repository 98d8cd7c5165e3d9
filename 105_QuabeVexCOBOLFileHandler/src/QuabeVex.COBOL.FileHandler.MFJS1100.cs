/*
 * Rewrites an 18-position number in working storage into sign-adjusted digit bytes through
 * 800-MAKE-ZD-NUMBER. acg splits three caller references into array/offset pairs and passes six
 * scalars by ref to _MF_PERFORM_MFJS1100_0; acf holds the status that acg returns. The paragraph
 * reads the sign byte at position X and decides whether the number is negative under the chosen
 * sign convention. It then turns positions J through 18 into their low nibble plus 48 and adds 64
 * to the last position when the number is negative. X, J, L, acc and acd are instance fields
 * shared across paragraphs.
 */
using System.Diagnostics;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.FileHandler
{
    [global::QuabeVex.COBOL.Info.SettingsAttribute(16387, 6148, 0), global::QuabeVex.COBOL.Info.DebugIDYFileAttribute(@"d:\SYSTEM\XFH\fh\src\xfh\QuabeVex.COBOL.FileHandler.MFJS1100.idy")]
    [global::QuabeVex.COBOL.Info.CallableAttribute]
    public partial class MFJS1100 : IObjectControl
    {
        private uint I;
        private uint J;
        private uint K;
        /// <summary>
        /// Loop index over field positions in 800-MAKE-ZD-NUMBER, starting at J.
        /// </summary>
        private uint L;
        /// <summary>
        /// 1-based position in the 18-byte field whose byte carries the sign.
        /// </summary>
        private uint X;
        private byte aca;
        private byte acb;
        /// <summary>
        /// Negative flag set by 800-MAKE-ZD-NUMBER. When it is nonzero, 64 is added to the last
        /// position.
        /// </summary>
        private byte acc;
        /// <summary>
        /// Scratch mask: first 240 to isolate the sign byte's high nibble, then 15 for each digit
        /// nibble.
        /// </summary>
        private byte acd;
        private uint ace;
        /// <summary>
        /// Status returned by acg. As an instance field it keeps whatever value was last stored.
        /// </summary>
        private int acf;

        #region data_structures
        #region file_data
        #endregion file_data
        #region linkage_data
        #endregion linkage_data
        #region local_data
        #region WSBLOCK_fields
        #endregion WSBLOCK_fields
        #region LITBLOCK_fields
        #endregion LITBLOCK_fields
        #endregion local_data
        #region cross_reference_items
        #endregion cross_reference_items
        #region remote_variables
		#region remote_variable_section_mfjs1100
			#region Remote_Variables
			#endregion Remote_Variables
		#endregion remote_variable_section_mfjs1100
		#region remote_variable_section_linkage_section
		#endregion remote_variable_section_linkage_section
		#region remote_variable_section_local_storage_section
		#endregion remote_variable_section_local_storage_section
		#region remote_variable_definitions
		#endregion remote_variable_definitions
        #endregion remote_variables
        #region temporaries
        #endregion temporaries
        #endregion data_structures

        #region control_fields
        private ObjectControl _MF_control;
        public virtual ObjectControl _MF_CONTROL
        {
            get { return _MF_control; }
            set { _MF_control = value; }
        }
        #endregion control_fields

        #region entries

        #region procedure_division
        private int _MF_FIRST_TIME_1;

        /// <summary>
        /// 48 bytes of working storage. Bytes 18-35 hold the 18-position number, with position n at
        /// index 18 + n - 1.
        /// </summary>
        private byte[] _MF_WSBLOCK = new byte[48];

        private static readonly byte[] _MF_LITBLOCK;

        #region local_copies
        #endregion local_copies

        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
        private struct _MF_LCTYPE_1
        {
            public byte[] amc;
            public int amd;
            public byte[] ame;
            public int amf;
            public byte[] amg;
            public int amh;
            public RunUnitThread _MF_THREAD_ID;
        }

        [SpecialName]
        [global::QuabeVex.COBOL.Info.DebugProcedureNameAttribute("800-MAKE-ZD-NUMBER")]
        [global::QuabeVex.COBOL.Info.DebugNameIDAttribute("0000033C")]
        private bool _MF_PERFORM_MFJS1100_1981(ref byte flag1, ref uint value1, ref uint value2, ref byte ebcdicSign, ref byte flag2, ref byte overpunchSign, ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            #region local_copyforward
            #endregion local_copyforward
            #region paragraph_800_MAKE_ZD_NUMBER
            acc = 0;
            acd = 240;
            // High nibble of the sign byte, for example 215 & 240 = 208.
            acd = (byte)((uint)acd & _MF_WSBLOCK[18 + ((int)(X) - 1)]);
            if (ebcdicSign != 0)
            {
                // With ebcdicSign set, only a high nibble of 208 marks the value negative.
                if (acd == 208) acc = 1;
            }
            else
            {
                if (overpunchSign != 0)
                {
                    byte signByte = _MF_WSBLOCK[18 + ((int)(X) - 1)];
                    // Overpunch cases are checked in order. 123 becomes 48 and is positive; 125
                    // becomes 112 and is negative. Above 73 is negative and drops by 25 (74
                    // becomes 49); above 64 is positive and drops by 16 (65 becomes 49). Anything
                    // 64 or below is left unchanged and counted positive.
                    if (signByte == 123)
                    {
                        acc = 0; _MF_WSBLOCK[18 + ((int)(X) - 1)] = 48;
                    }
                    else if (signByte == 125)
                    {
                        acc = 1; _MF_WSBLOCK[18 + ((int)(X) - 1)] = 112;
                    }
                    else if (_MF_WSBLOCK[18 + ((int)(X) - 1)] > 73)
                    {
                        acc = 1; _MF_WSBLOCK[18 + ((int)(X) - 1)] = (byte)(_MF_WSBLOCK[18 + ((int)(X) - 1)] - 25);
                    }
                    else if (_MF_WSBLOCK[18 + ((int)(X) - 1)] > 64)
                    {
                        acc = 0; _MF_WSBLOCK[18 + ((int)(X) - 1)] = (byte)(_MF_WSBLOCK[18 + ((int)(X) - 1)] - 16);
                    }
                }
                else
                {
                    // With neither convention set, a high nibble of 112 marks the value negative.
                    if (acd == 112) acc = 1;
                }
            }
            acd = 15;
            L = J;
            // Positions J through 18 keep only their low nibble plus 48, so 49 stays 49 and 112
            // becomes 48. If J is above 18, nothing is rewritten.
            while (true)
            {
                if (L > 18) break;
                _MF_WSBLOCK[18 + ((int)(L) - 1)] = (byte)((uint)_MF_WSBLOCK[18 + ((int)(L) - 1)] & acd);
                _MF_WSBLOCK[18 + ((int)(L) - 1)] = (byte)(_MF_WSBLOCK[18 + ((int)(L) - 1)] + 48);
                L++;
                continue;
            }
            // The sign always goes onto position 18, whichever X held it; for example, a final 48
            // becomes 112 when negative. The cast is unchecked, so a sum above 255 wraps instead
            // of throwing.
            if (acc != 0)
                unchecked { _MF_WSBLOCK[18 + 17] = (byte)(_MF_WSBLOCK[18 + 17] + 64); }
            return false;
            #endregion paragraph_800_MAKE_ZD_NUMBER
        }

        [DebuggerHidden, global::QuabeVex.COBOL.Info.DebugNameIDAttribute("0000033C")]
        [global::QuabeVex.COBOL.Info.CallableAttribute]
        public int acg(Reference @as, Reference by, Reference @do, ref byte @if, ref uint @in, ref uint @is, ref byte on, ref byte @or, ref byte @add)
        {
            _MF_LCTYPE_1 localData = default;
            try
            {
                // Must run before the pointer setup and the perform chain, because localData
                // starts as default and the finally block reads its thread.
                _MF_INITDAT_MFJS1100(ref localData);
                Reference.SetAddressToPointer(@as, ref localData.amc, ref localData.amd);
                Reference.SetAddressToPointer(by, ref localData.ame, ref localData.amf);
                Reference.SetAddressToPointer(@do, ref localData.amg, ref localData.amh);
                if (!_MF_PERFORM_MFJS1100_0(ref @if, ref @in, ref @is, ref on, ref @or, ref @add, ref localData)) {
                }
            }
            finally
            {
                Control.ProgramExit(localData._MF_THREAD_ID);
            }
            return acf;
        }

        public void _MF_CANCEL()
        {
            // Only a set flag unregisters the working block; clearing the flag afterwards makes a
            // repeated cancel do nothing.
            if (_MF_FIRST_TIME_1 != 0)
            {
                Control.UnRegisterMem(_MF_WSBLOCK, this);
                _MF_FIRST_TIME_1 = 0;
            }
        }
        #endregion procedure_division

        #endregion entries

        #region builtins
        #endregion builtins
        [DebuggerHidden]
        public MFJS1100()
        {
            _MF_FIRST_TIME_1 = 0;
        }
    }
}
