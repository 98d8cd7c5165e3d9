using System.Diagnostics;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.FileHandler
{
    [global::QuabeVex.COBOL.Info.CallableAttribute, global::QuabeVex.COBOL.Info.SettingsAttribute(16387, 6148, 0), global::QuabeVex.COBOL.Info.DebugIDYFileAttribute(@"d:\SYSTEM\XFH\fh\src\xfh\QuabeVex.COBOL.FileHandler.MFJS1080.idy")]
    public partial class MFJS1080 : IObjectControl
    {
        /// <summary>
        /// Scratch value shared by the paragraphs. 200-CHECK-ROOM saves the old aci here, and
        /// 200-Y2K-NORM builds the widened year in it.
        /// </summary>
        private uint I;
        private uint J;
        private uint K;
        /// <summary>
        /// Length to advance by in 200-CHECK-ROOM. It is trimmed in place when the move would pass
        /// maxPosition.
        /// </summary>
        private uint L;
        private uint M;
        private uint N;
        private uint P;
        private uint ach;
        /// <summary>
        /// Running position. 200-CHECK-ROOM advances it by L, and both check paragraphs cap it at
        /// maxPosition.
        /// </summary>
        internal uint aci;
        internal uint acj;
        internal uint ack;
        /// <summary>
        /// Passed by ref to MFJS1500.WRITE_MESSAGE together with acm.
        /// </summary>
        private uint acl;
        private uint acm;
        private byte acn;
        private byte aco;
        private byte acp;
        private byte acq;
        internal uint acr;
        /// <summary>
        /// Status code. It is set from WRITE_MESSAGE, handed to Control.StopRun and returned by
        /// act. Because it is a field, act returns whatever value was last stored in it.
        /// </summary>
        private int acs;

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
		#region remote_variable_section_mfjs1080
			#region Remote_Variables
			#endregion Remote_Variables
		#endregion remote_variable_section_mfjs1080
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
        /// Handle slot given by ref to Control.Load when MFJS1500 is loaded.
        /// </summary>
        private IObjectControl _MF_CIPTR_1;
        private IObjectControl _MF_CIPTR_2;
        private IObjectControl _MF_CIPTR_3;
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
        /// 4448 bytes of working storage. The paragraphs here use bytes 0-80 as message text,
        /// 222-223 as a two-digit year and 229-232 as a four-digit year.
        /// </summary>
        private byte[] _MF_WSBLOCK = new byte[4448];

        private static readonly byte[] _MF_LITBLOCK;

        #region local_copies
        #endregion local_copies

        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
        private struct _MF_LCTYPE_1
        {
            public byte[] alo;
            public int alp;
            public byte[] alq;
            public int alr;
            public byte[] als;
            public int alt;
            public byte[] alu;
            public int alv;
            public byte[] alw;
            public int alx;
            public byte[] aly;
            public int alz;
            public byte[] ama;
            public int amb;
            public RunUnitThread _MF_THREAD_ID;
        }

        [SpecialName]
        [global::QuabeVex.COBOL.Info.DebugProcedureNameAttribute("CALL-MESSAGE-PROCESSOR")]
        [global::QuabeVex.COBOL.Info.DebugNameIDAttribute("0000033C")]
        private bool _MF_PERFORM_MFJS1080_1955(ref uint value1, ref uint maxPosition, ref byte flag1, ref uint function, ref uint value2, ref byte allowOverflow, ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            #region local_copyforward
            #endregion local_copyforward
            #region paragraph_CALL_MESSAGE_PROCESSOR
            acm = 0;
            // acm is cleared just before the call. The first 81 bytes of working storage are sent
            // as the text, and the status that comes back is stored in acs.
            acs = ((MFJS1500)Control.Load(typeof(MFJS1500).TypeHandle, ref _MF_CIPTR_1, _MF_LCDATA._MF_THREAD_ID)).WRITE_MESSAGE(
            ref acl,
            ref acm,
            new Reference(_MF_WSBLOCK, 0, 81));
            #region return
            #region local_copyback
            #endregion local_copyback
            // Hands the message status to Control.StopRun on the caller's thread. The true return
            // below is reached only if StopRun returns.
            Control.StopRun(acs, _MF_LCDATA._MF_THREAD_ID);
            #endregion return
            return true;
            #endregion paragraph_CALL_MESSAGE_PROCESSOR
        }

        [SpecialName]
        [global::QuabeVex.COBOL.Info.DebugProcedureNameAttribute("200-Y2K-NORM")]
        [global::QuabeVex.COBOL.Info.DebugNameIDAttribute("0000033C")]
        private bool _MF_PERFORM_MFJS1080_1973(ref uint value1, ref uint maxPosition, ref byte flag1, ref uint function, ref uint value2, ref byte allowOverflow, ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            #region local_copyforward
            #endregion local_copyforward
            #region paragraph_200_Y2K_NORM
            // First step of the year widening: the two display digits at offset 222 are read as a
            // number, for example 24.
            I = (uint)(Display.Load32bitU(_MF_WSBLOCK, 222, 2));
            MFJS1080 target = this; uint year = I;
            byte[] baseData = _MF_LCDATA.alu;
            int offset = _MF_LCDATA.alv;
            // The first two bytes of the on argument form a big-endian 16-bit base that is added
            // to the year. With bytes 7 and 108 the base is 7*256+108 = 1900, giving 1924.
            int highByte = baseData[offset++] << 8;
            target.I = year + (uint)((baseData[offset] + highByte));
            uint adjusted = I;
            byte[] limitData = _MF_LCDATA.alu;
            // Bytes 2-3 of the same area form a second big-endian value, and a year below it moves
            // forward 100 years. With 1950 there, 1924 becomes 2024; with 1920 there, 1924 stays.
            offset = _MF_LCDATA.alv + 2;
            highByte = limitData[offset++] << 8;
            if (adjusted < (uint)((limitData[offset] + highByte))) I += 100;
            // Only the low four digits are stored, so 10024 would be written as 0024.
            Display.Store32bitU((uint)((int)I % 10000), _MF_WSBLOCK, 229, 4);
            return false;
            #endregion paragraph_200_Y2K_NORM
        }

        [SpecialName]
        [global::QuabeVex.COBOL.Info.DebugProcedureNameAttribute("200-CHECK-ROOM")]
        [global::QuabeVex.COBOL.Info.DebugNameIDAttribute("0000033C")]
        private bool _MF_PERFORM_MFJS1080_1976(ref uint value1, ref uint maxPosition, ref byte flag1, ref uint function, ref uint value2, ref byte allowOverflow, ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            #region local_copyforward
            #endregion local_copyforward
            #region paragraph_200_CHECK_ROOM
            // Example: aci 70, L 20 and maxPosition 80 give aci 90. With allowOverflow 0, aci is
            // capped to 80 and L shrinks to 10, the room actually left. With allowOverflow
            // nonzero, aci stays 90 and L stays 20.
            I = aci;
            aci += L;
            bool clamp = false;
            if (aci > maxPosition)
            {
                clamp = allowOverflow == 0;
            }
            if (clamp)
            {
                aci = maxPosition;
                L = aci; L -= I;
            }
            return false;
            #endregion paragraph_200_CHECK_ROOM
        }

        [SpecialName]
        [global::QuabeVex.COBOL.Info.DebugProcedureNameAttribute("200-CHECK-CUR-POS")]
        [global::QuabeVex.COBOL.Info.DebugNameIDAttribute("0000033C")]
        private bool _MF_PERFORM_MFJS1080_1977(ref uint value1, ref uint maxPosition, ref byte flag1, ref uint function, ref uint value2, ref byte allowOverflow, ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            #region local_copyforward
            #endregion local_copyforward
            #region paragraph_200_CHECK_CUR_POS
            // Unlike 200-CHECK-ROOM, this cap applies whatever allowOverflow holds, and L is left
            // alone.
            if (aci > maxPosition) aci = maxPosition;
            return false;
            #endregion paragraph_200_CHECK_CUR_POS
        }

        [SpecialName]
        [global::QuabeVex.COBOL.Info.DebugProcedureNameAttribute("100-MAINLINE")]
        [global::QuabeVex.COBOL.Info.DebugNameIDAttribute("0000033C")]
        private bool _MF_PERFORM_MFJS1080_0(ref uint value1, ref uint maxPosition, ref byte flag1, ref uint function, ref uint value2, ref byte allowOverflow, ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            #region forward_declarations
            #endregion forward_declarations
            #region main_program
            #region local_copyforward
            #endregion local_copyforward
            // uint.MaxValue is the only function code sent to _MF_PERFORM_MFJS1080_1980; every
            // other value goes to _MF_PERFORM_MFJS1080_1978. Their bool results are ignored, and
            // the mainline returns true either way.
            if (function == uint.MaxValue)
            {
                if (!_MF_PERFORM_MFJS1080_1980(ref value1, ref maxPosition, ref flag1, ref function, ref value2, ref allowOverflow, ref _MF_LCDATA)) {
                }
            }
            else
            {
                if (!_MF_PERFORM_MFJS1080_1978(ref value1, ref maxPosition, ref flag1, ref function, ref value2, ref allowOverflow, ref _MF_LCDATA)) {
                }
            }
            return true;
            #endregion main_program
        }

        [DebuggerHidden, global::QuabeVex.COBOL.Info.DebugNameIDAttribute("0000033C")]
        [global::QuabeVex.COBOL.Info.CallableAttribute]
        public int act(Reference @as, Reference by, Reference @do, ref uint @if, ref uint @in, ref byte @is, Reference on, ref uint @or, Reference @add, ref uint @and, Reference avi, Reference avj, ref byte avk)
        {
            _MF_LCTYPE_1 localData = default;
            try
            {
                // Must run before the pointer setup and the perform chain, because localData
                // starts as default and the finally block reads its thread.
                _MF_INITDAT_MFJS1080(ref localData);
                Reference.SetAddressToPointer(@as, ref localData.alo, ref localData.alp);
                Reference.SetAddressToPointer(by, ref localData.alq, ref localData.alr);
                Reference.SetAddressToPointer(@do, ref localData.als, ref localData.alt);
                Reference.SetAddressToPointer(on, ref localData.alu, ref localData.alv);
                Reference.SetAddressToPointer(@add, ref localData.alw, ref localData.alx);
                Reference.SetAddressToPointer(avi, ref localData.aly, ref localData.alz);
                Reference.SetAddressToPointer(avj, ref localData.ama, ref localData.amb);
                if (!_MF_PERFORM_MFJS1080_0(ref @if, ref @in, ref @is, ref @or, ref @and, ref avk, ref localData)) {
                }
            }
            finally
            {
                // Runs whether the perform chain finishes or throws.
                Control.ProgramExit(localData._MF_THREAD_ID);
            }
            return acs;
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
        public MFJS1080()
        {
            _MF_FIRST_TIME_1 = 0;
        }
    }
}
