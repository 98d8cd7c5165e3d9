/*
 * Holds a 512-byte working block for MSSTAT and releases it through _MF_CANCEL. The block's
 * registration with Control is undone only while the first-time flag is nonzero, and the flag is
 * cleared afterwards. The constructor starts the flag at zero, so cancelling a fresh instance
 * unregisters nothing.
 */
using System.Diagnostics;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.FileHandler
{
    [global::QuabeVex.COBOL.Info.SettingsAttribute(16387, 6148, 0), global::QuabeVex.COBOL.Info.CallableAttribute, global::QuabeVex.COBOL.Info.DebugIDYFileAttribute(@"d:\SYSTEM\XFH\fh\src\xfh\QuabeVex.COBOL.FileHandler.MSSTAT.idy")]
    public class MSSTAT : IObjectControl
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
		#region remote_variable_section_msstat
			#region Remote_Variables
			#endregion Remote_Variables
		#endregion remote_variable_section_msstat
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
        /// 512 bytes of per-instance working storage; this is the buffer passed to
        /// Control.UnRegisterMem on cancel.
        /// </summary>
        private byte[] _MF_WSBLOCK = new byte[512];

        private static readonly byte[] _MF_LITBLOCK;

        #region local_copies
        #endregion local_copies

        public void _MF_CANCEL()
        {
            // Clearing the flag after unregistering makes a second cancel do nothing instead of
            // unregistering twice.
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
        public MSSTAT()
        {
            // Zero here means nothing is registered yet, so _MF_CANCEL skips the unregister call.
            _MF_FIRST_TIME_1 = 0;
        }
    }
}
