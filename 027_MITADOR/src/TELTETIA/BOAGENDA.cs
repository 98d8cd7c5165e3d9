/*
 * Sets up calls to the GARDELIO file handler over one byte block. The handler is loaded on first
 * use and then kept. Each call writes an operation code into the block, passes the 216-byte
 * control area at 720, and copies the resulting status to 712. InstanceMethod does nothing beyond
 * entering and leaving the run unit.
 */
namespace MITADOR.TELTETIA {
    using System;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using QuabeVex.COBOL.Program;
    using QuabeVex.COBOL.Info;
    using WELTETEC.DALVIVIO;
    
    
    [SettingsAttribute(0,4,0)]
    [CharsetAttribute("ASCII")]
    [UUIDAttribute("24D8E345B7E7E048A0DA94CE30F81CA9")]
    [DebugIDYFileAttribute(@"P:\FensatixPyme\Version_09.01\Recursos\ComponentesExternos\ValdaLio\MITADOR\obj\Debug\MITADOR.MITADOR_TELTETIA_BOAGENDA.idy")]
    public class BOAGENDA : IObjectControl {
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ObjectControl _MF_control;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_1;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private byte[] _MF_OSBLOCK;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static readonly byte[] _MF_LITBLOCK;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public virtual ObjectControl _MF_CONTROL {
            [DebuggerHidden()]
            get {
                return this._MF_control;
            }
            [DebuggerHidden()]
            set {
                this._MF_control = value;
            }
        }
        
        [SpecialName()]
        private void _MF_CALLFH_AGENDA_0000000A(global::System.Int32 _MF_FHPARAM) {
            // The handler is loaded only while the field is still null, so later calls on this
            // instance reuse it.
            IObjectControl local1 = this._MF_CIPTR_1;
            if ((local1 == null)) {
                this._MF_CIPTR_1 = Control.Load(typeof(global::QuabeVex.COBOL.FileHandler.GARDELIO).TypeHandle, this);
                local1 = this._MF_CIPTR_1;
            }
            global::QuabeVex.COBOL.FileHandler.GARDELIO local0 = ((global::QuabeVex.COBOL.FileHandler.GARDELIO)(local1));

            // Bytes 788 and 789 form the code area, 68 bytes into the control area; every call
            // puts 250 in the first.
            this._MF_OSBLOCK[788] = 250;

            // Only the low byte of the code is kept: 0x80 stays 128, and 0x180 would also become
            // 128.
            this._MF_OSBLOCK[789] = ((byte)(_MF_FHPARAM));
            local0.EXTFH(new Reference(this._MF_OSBLOCK, 788, 2), new Reference(this._MF_OSBLOCK, 720, 216));
            Helper.MoveStatus(this._MF_OSBLOCK, 720, this._MF_OSBLOCK, 712);
        }
        
        [DebugNameIDAttribute("00000042")]
        public virtual void InstanceMethod() {
            RunUnitThread _MF_PrgHandle = default(RunUnitThread);
            try {
                // If ProgramEnter throws, the finally block still calls ProgramExit, with the
                // default handle.
                _MF_PrgHandle = Control.ProgramEnter(this);
            }
            finally {
                Control.ProgramExit(_MF_PrgHandle);
            }
        }
    }
}
