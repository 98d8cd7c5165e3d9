/*
 * Normalizes one status byte in a caller-supplied FCD area. PROCESS-SEQUENTIAL reads the byte just
 * after the FCD offset; unless it matches one of the first two literal bytes, it overwrites that
 * byte with 48. The FCD array, its offset and the run-unit thread travel together in _MF_LCTYPE_1.
 * _MF_CANCEL releases the 260-byte working block's registration with Control only while the
 * first-time flag is set.
 */
using System.Diagnostics;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.FileHandler
{
    [global::QuabeVex.COBOL.Info.SettingsAttribute(16387, 6148, 0), global::QuabeVex.COBOL.Info.DebugIDYFileAttribute(@"d:\SYSTEM\XFH\fh\src\xfh\QuabeVex.COBOL.FileHandler.HOSTSTAT.idy")]
    [global::QuabeVex.COBOL.Info.CallableAttribute]
    public class HOSTSTAT : IObjectControl
    {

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
		#region remote_variable_section_hoststat
			#region Remote_Variables
			#endregion Remote_Variables
		#endregion remote_variable_section_hoststat
		#region remote_variable_section_linkage_section
		#endregion remote_variable_section_linkage_section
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
        /// 260 bytes of per-instance working storage; this is the buffer _MF_CANCEL unregisters
        /// from Control.
        /// </summary>
        private byte[] _MF_WSBLOCK = new byte[260];

        /// <summary>
        /// Literal bytes. Entries 0 and 1 are the two status values that PROCESS-SEQUENTIAL leaves
        /// unchanged.
        /// </summary>
        private static readonly byte[] _MF_LITBLOCK;

        #region local_copies
        #endregion local_copies

        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
        private struct _MF_LCTYPE_1
        {
            public byte[] _MF_LINK_FCD;
            public int _MF_LNKO_FCD;
            public RunUnitThread _MF_THREAD_ID;
        }

        [SpecialName]
        [global::QuabeVex.COBOL.Info.DebugProcedureNameAttribute("PROCESS-SEQUENTIAL")]
        [global::QuabeVex.COBOL.Info.DebugNameIDAttribute("0000033C")]
        private bool _MF_PERFORM_HOSTSTAT_593(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            #region local_copyforward
            #endregion local_copyforward
            #region paragraph_PROCESS_SEQUENTIAL
            // Becomes true only when the byte matches neither literal. The byte is tested against
            // entry 0 first and against entry 1 only on a miss. Example: a byte equal to entry 0
            // leaves resetStatus false and is kept.
            bool resetStatus = false;
            if (!(_MF_LCDATA._MF_LINK_FCD[(_MF_LCDATA._MF_LNKO_FCD + 1)] == _MF_LITBLOCK[0]))
            {
                resetStatus = !(_MF_LCDATA._MF_LINK_FCD[(_MF_LCDATA._MF_LNKO_FCD + 1)] == _MF_LITBLOCK[1]);
            }
            if (resetStatus) _MF_LCDATA._MF_LINK_FCD[(_MF_LCDATA._MF_LNKO_FCD + 1)] = 48;
            // The change is made in place in the caller's FCD array; the false return carries no
            // result from this paragraph.
            return false;
            #endregion paragraph_PROCESS_SEQUENTIAL
        }

        public void _MF_CANCEL()
        {
            // Only a set flag unregisters the working block. The flag is cleared afterwards, so a
            // repeated cancel does nothing.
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
        public HOSTSTAT()
        {
            // Starting at zero means a cancel on a fresh instance unregisters nothing.
            _MF_FIRST_TIME_1 = 0;
        }
    }
}
