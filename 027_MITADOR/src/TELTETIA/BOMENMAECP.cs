/*
 * Lists one user's predefined vouchers from the MENMAECP file of the company folder.
 * CargarPorUsuario prepares the control area at 304 for 62-byte records with a 12-byte key, opens
 * the file, reads it all in key order and keeps the records whose first 8 bytes equal the user
 * code, then closes the file. Every request goes through the private call helper. The helper loads
 * the handler once and copies each status to 296, where FCD.Ok reads it.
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
    [DebugIDYFileAttribute(@"P:\FensatixPyme\Version_09.01\Recursos\ComponentesExternos\ValdaLio\MITADOR\obj\Debug\MITADOR.MITADOR_TELTETIA_BOMENMAECP.idy")]
    public class BOMENMAECP : IObjectControl {
        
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
        private void _MF_CALLFH_MENMAECP_0000000A(global::System.Int32 _MF_FHPARAM) {
            IObjectControl local1 = this._MF_CIPTR_1;
            if ((local1 == null)) {
                this._MF_CIPTR_1 = Control.Load(typeof(global::QuabeVex.COBOL.FileHandler.GARDELIO).TypeHandle, this);
                local1 = this._MF_CIPTR_1;
            }
            global::QuabeVex.COBOL.FileHandler.GARDELIO local0 = ((global::QuabeVex.COBOL.FileHandler.GARDELIO)(local1));

            this._MF_OSBLOCK[372] = 250;

            this._MF_OSBLOCK[373] = ((byte)(_MF_FHPARAM));
            // The code area at 372 lies 68 bytes into the control area at 304, the same spacing
            // the other file classes use.
            local0.EXTFH(new Reference(this._MF_OSBLOCK, 372, 2), new Reference(this._MF_OSBLOCK, 304, 216));
            Helper.MoveStatus(this._MF_OSBLOCK, 304, this._MF_OSBLOCK, 296);
        }
        
        /// <summary>The literal pool: the predefined-vouchers file's name.</summary>
        static BOMENMAECP() {
            // Eight ASCII bytes, which CargarPorUsuario turns back into the file name it passes to
            // FCD.Ruta.
            _MF_LITBLOCK = global::System.Text.Encoding.ASCII.GetBytes("MENMAECP");
        }

        /// <summary>
        /// The block: the 62-byte predefined-voucher record (user 0 to 7 and voucher code 8 to 11
        /// form the key, name 12 to 61), the file status at 296 and the FCD from 304.
        /// </summary>
        public BOMENMAECP() {
            // The record area starts at 0, ahead of the status and control area, so each read
            // leaves the fields exactly where CargarPorUsuario extracts them.
            this._MF_OSBLOCK = new byte[304 + FCD.Tamano];
        }

        /// <summary>
        /// The user's predefined vouchers in key order, each "name:code" (50 and 4 characters);
        /// one empty slot follows the last, so none gives a null first slot.
        /// </summary>
        [DebugNameIDAttribute("00000036")]
        public virtual string[] CargarPorUsuario(Reference rUsuario) {
            string[] btnResult = new string[1];
            // i counts the matches and is also the index of the next slot to fill.
            int i = 0;
            RunUnitThread _MF_PrgHandle = default(RunUnitThread);
            try {
                _MF_PrgHandle = Control.ProgramEnter(this);
                string sUsuario = Helper.MoveAlphaToString(rUsuario.Bytes, rUsuario.Index, 8, this);
                // true picks the company folder and 0 keeps the session's company, the same
                // arguments BOMENMAEFA passes.
                FCD.Preparar(this._MF_OSBLOCK, 304, 0, 62, 2, 12, FCD.Ruta(Helper.MoveAlphaToString(_MF_LITBLOCK, 0, 8, this), true, 0), this);
                this._MF_CALLFH_MENMAECP_0000000A(0x00);
                // When the open fails, nothing is read, no close is sent, and the single empty
                // slot is returned.
                if (FCD.Ok(this._MF_OSBLOCK, 296)) {
                    // The loop stops at the first status that is not OK, whether at the end of the
                    // file or on any read error, so a failing read cuts the list short.
                    for (this._MF_CALLFH_MENMAECP_0000000A(0xF5); FCD.Ok(this._MF_OSBLOCK, 296); this._MF_CALLFH_MENMAECP_0000000A(0xF5)) {
                        if (Helper.MoveAlphaToString(this._MF_OSBLOCK, 0, 8, this) == sUsuario) {
                            btnResult[i] = Helper.MoveAlphaToString(this._MF_OSBLOCK, 12, 50, this) + ":" + Helper.MoveAlphaToString(this._MF_OSBLOCK, 8, 4, this);
                            i = i + 1;
                            // The array grows by one after each match: two matches take it from 1
                            // to 2 to 3 slots, leaving slot 2 null.
                            global::System.Array.Resize(ref btnResult, i + 1);
                        }
                    }
                    // Runs only after a successful open, once the scan has ended.
                    this._MF_CALLFH_MENMAECP_0000000A(0x80);
                }
            }
            finally {
                Control.ProgramExit(_MF_PrgHandle);
            }
            return btnResult;
        }

        [DebugNameIDAttribute("00000024")]
        public virtual void InstanceMethod() {
            RunUnitThread _MF_PrgHandle = default(RunUnitThread);
            try {
                _MF_PrgHandle = Control.ProgramEnter(this);
            }
            finally {
                Control.ProgramExit(_MF_PrgHandle);
            }
        }
    }
}
