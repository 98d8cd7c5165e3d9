/*
 * Forwards a call to RBLDMAIN. gb narrows two caller references to a 600-byte buffer and a 2-byte
 * status area, then passes them to RBLDMAIN.hf, and hf's int result becomes gb's return value.
 * Control.ProgramEnter and Control.ProgramExit bracket each call. RBLDMAIN is obtained through
 * Control.Load using a handle slot kept on the instance. A first-time flag zeroes the stored
 * result on the first call after construction or after _MF_CANCEL.
 */
using System.Diagnostics;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.FileHandler
{
    [global::QuabeVex.COBOL.Info.SettingsAttribute(16387, 6148, 0), global::QuabeVex.COBOL.Info.DebugIDYFileAttribute(@"d:\SYSTEM\XFH\fh\src\xfh\QuabeVex.COBOL.FileHandler.CALLRB.idy")]
    [global::QuabeVex.COBOL.Info.CallableAttribute]
    public class CALLRB : IObjectControl
    {
        /// <summary>
        /// Result of the last RBLDMAIN.hf call. It is a field, so it survives between calls, and it
        /// is the value gb returns.
        /// </summary>
        private int returnValue;

        #region data_structures
        #region file_data
        #endregion file_data
        #region linkage_data
        #endregion linkage_data
        #region local_data
        #endregion local_data
        #region cross_reference_items
        #endregion cross_reference_items
        #region remote_variables
		#region remote_variable_section_callrb
		#endregion remote_variable_section_callrb
		#region remote_variable_section_working_section
		#endregion remote_variable_section_working_section
		#region remote_variable_section_linkage_section
		#endregion remote_variable_section_linkage_section
		#region remote_variable_section_local_storage_section
		#endregion remote_variable_section_local_storage_section
		#region remote_variable_section_file_section
		#endregion remote_variable_section_file_section
		#region remote_variable_definitions
		#endregion remote_variable_definitions
        #endregion remote_variables
        #region temporaries
        #endregion temporaries
        #endregion data_structures

        #region control_fields
        private ObjectControl _MF_control;
        /// <summary>
        /// Handle slot passed by ref to Control.Load when RBLDMAIN is loaded. It lives on the
        /// instance, so every gb call on this object uses the same slot.
        /// </summary>
        private IObjectControl _MF_CIPTR_1;
        public virtual ObjectControl _MF_CONTROL
        {
            get { return _MF_control; }
            set { _MF_control = value; }
        }
        #endregion control_fields

        #region entries

        /// <summary>
        /// Zero means the first-time step is still pending. gb sets it to 1 after zeroing
        /// returnValue; the constructor and _MF_CANCEL set it back to 0.
        /// </summary>
        private int _MF_FIRST_TIME_1;

        #region paragraphs
        #endregion paragraphs
        #region sections
        #endregion sections

        [global::QuabeVex.COBOL.Info.DebugNameIDAttribute("0000033C")]
        [global::QuabeVex.COBOL.Info.CallableAttribute]
        public int gb(Reference @as, Reference STAT)
        {
            byte[] buffer = default;
            int bufferOffset = default;
            byte[] status = default;
            int statusOffset = default;
            RunUnitThread thread = default;
            try
            {
                // The thread returned here goes to Control.Load and to ProgramExit in the finally
                // block, so this call must come before anything else in the body.
                thread = Control.ProgramEnter(typeof(CALLRB).TypeHandle, this);
                #region local_copies
                #endregion local_copies
                #region value_initialization
                if (_MF_FIRST_TIME_1 == 0)
                {
                    _MF_FIRST_TIME_1 = 1;
                    returnValue = 0;
                }
                #endregion value_initialization
                #region local_data_setup
                // Each caller reference is split into a backing array and an offset. The
                // References passed to hf are rebuilt from these pairs with fixed lengths of 600
                // and 2 bytes, whatever the size of the caller's areas.
                Reference.SetAddressToPointer(@as, ref buffer, ref bufferOffset);
                Reference.SetAddressToPointer(STAT, ref status, ref statusOffset);
                #endregion local_data_setup
                #region procedure_division
                returnValue = ((RBLDMAIN)Control.Load(typeof(RBLDMAIN).TypeHandle, ref _MF_CIPTR_1, thread)).hf(
                    new Reference(buffer, bufferOffset, 600),
                    new Reference(status, statusOffset, 2));
                #endregion procedure_division
            }
            finally
            {
                // Runs even when hf throws, so every enter is paired with an exit. If hf throws,
                // the exception propagates and nothing is returned.
                Control.ProgramExit(thread);
                #region local_copyback
                #endregion local_copyback
            }
            return returnValue;
        }

        /// <summary>
        /// Clearing the flag makes the next gb call redo the first-time step and zero returnValue
        /// before hf runs.
        /// </summary>
        public void _MF_CANCEL()
        {
            _MF_FIRST_TIME_1 = 0;
        }

        #endregion entries

        #region builtins
        #endregion builtins
        [DebuggerHidden]
        public CALLRB()
        {
            _MF_FIRST_TIME_1 = 0;
        }
        /// <summary>
        /// Runs once for the type before first use and registers CALLRB through Control.Init.
        /// </summary>
        static CALLRB()
        {
            Control.Init(typeof(CALLRB).TypeHandle);
        }
    }
}
