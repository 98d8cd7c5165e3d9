/*
 * Reads route strings kept under five-character page codes in the TRUTAS file of the root folder,
 * and resets a routes DTO. ObtenerURLporCodigo blanks the route, builds the key at 0, opens the
 * file, reads by key and closes. It then returns the 50 bytes at 5 whatever happened, so any
 * failure gives spaces. Inicializar sets the key to zeros and the route to spaces, and hands the
 * DTO a reference into the same block.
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
    [DebugIDYFileAttribute(@"P:\FensatixPyme\Version_09.01\Recursos\ComponentesExternos\ValdaLio\MITADOR\obj\Debug\MITADOR.MITADOR_TELTETIA_BORUTA.idy")]
    public class BORUTA : IObjectControl {
        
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
        private void _MF_CALLFH_TRUTAS_0000000A(global::System.Int32 _MF_FHPARAM) {
            IObjectControl local1 = this._MF_CIPTR_1;
            if ((local1 == null)) {
                this._MF_CIPTR_1 = Control.Load(typeof(global::QuabeVex.COBOL.FileHandler.GARDELIO).TypeHandle, this);
                local1 = this._MF_CIPTR_1;
            }
            global::QuabeVex.COBOL.FileHandler.GARDELIO local0 = ((global::QuabeVex.COBOL.FileHandler.GARDELIO)(local1));

            this._MF_OSBLOCK[532] = 250;

            this._MF_OSBLOCK[533] = ((byte)(_MF_FHPARAM));
            local0.EXTFH(new Reference(this._MF_OSBLOCK, 532, 2), new Reference(this._MF_OSBLOCK, 464, 216));
            // The status lands at 456, where FCD.Ok reads it.
            Helper.MoveStatus(this._MF_OSBLOCK, 464, this._MF_OSBLOCK, 456);
        }
        
        [DebugNameIDAttribute("00000021")]
        public virtual void InstanceMethod() {
            RunUnitThread _MF_PrgHandle = default(RunUnitThread);
            try {
                _MF_PrgHandle = Control.ProgramEnter(this);
            }
            finally {
                Control.ProgramExit(_MF_PrgHandle);
            }
        }
        
        /// <summary>The literal pool: the routes file's name.</summary>
        static BORUTA() {
            // Six bytes, read back whole as the file name.
            _MF_LITBLOCK = global::System.Text.Encoding.ASCII.GetBytes("TRUTAS");
        }

        /// <summary>
        /// The block: the 55-byte route record (code 0 to 4, route 5 to 54), the file status at
        /// 456 and the FCD from 464.
        /// </summary>
        public BORUTA() {
            // The 55-byte record sits at 0, so the key and route offsets used below are also
            // record offsets.
            this._MF_OSBLOCK = new byte[464 + FCD.Tamano];
        }

        /// <summary>
        /// The route (50 characters) stored under the page code iCodigo (five digits) in the routes
        /// file of the root folder; all spaces when there is none.
        /// </summary>
        [DebugNameIDAttribute("00000070")]
        public virtual string ObtenerURLporCodigo(uint iCodigo) {
            RunUnitThread _MF_PrgHandle = default(RunUnitThread);
            try {
                _MF_PrgHandle = Control.ProgramEnter(this);
                // Blanking first means a failed open also returns spaces.
                Alphanumeric.InitBlock(this._MF_OSBLOCK, 5, (byte)32, 50);
                // The code fills the 5-byte key at 0; the route bytes at 5 are left as just
                // blanked.
                Display.Store32bitUAlpha(iCodigo, this._MF_OSBLOCK, 0, 5, 5);
                // false picks the root folder; 55 and 5 match the record and key sizes.
                FCD.Preparar(this._MF_OSBLOCK, 464, 0, 55, 2, 5, FCD.Ruta(Helper.MoveAlphaToString(_MF_LITBLOCK, 0, 6, this), false, 0), this);
                this._MF_CALLFH_TRUTAS_0000000A(0x00);
                // A failed open skips both the read and the close.
                if (FCD.Ok(this._MF_OSBLOCK, 456)) {
                    // A keyed read for the record whose first 5 bytes equal the key.
                    this._MF_CALLFH_TRUTAS_0000000A(0xF6);
                    if (!FCD.Ok(this._MF_OSBLOCK, 456))
                        Alphanumeric.InitBlock(this._MF_OSBLOCK, 5, (byte)32, 50);
                    // Closed whether or not the record was found.
                    this._MF_CALLFH_TRUTAS_0000000A(0x80);
                }
            }
            finally {
                Control.ProgramExit(_MF_PrgHandle);
            }
            // Read after ProgramExit, straight from the block, so the value is whatever the last
            // step left there.
            return Helper.MoveAlphaToString(this._MF_OSBLOCK, 5, 50, this);
        }

        [DebugNameIDAttribute("0000005E")]
        public virtual void Inicializar(ref DTOTRUTAS oDTOTRUTAS) {
            RunUnitThread _MF_PrgHandle = default(RunUnitThread);
            try {
                _MF_PrgHandle = Control.ProgramEnter(this);

                // The key becomes five '0' characters (48), and the route below becomes spaces
                // (32).
                Alphanumeric.InitBlock(this._MF_OSBLOCK, 0, (byte)48, 5);

                Alphanumeric.InitBlock(this._MF_OSBLOCK, 5, (byte)32, 50);

                // The DTO gets a reference to the route bytes only, 50 from offset 5, not to the
                // key.
                oDTOTRUTAS.setRuta(new Reference(this._MF_OSBLOCK, 5, 50, -1744830464));
            }
            finally {
                Control.ProgramExit(_MF_PrgHandle);
            }
        }
    }
}
