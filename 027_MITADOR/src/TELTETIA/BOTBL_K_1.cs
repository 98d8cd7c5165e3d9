/*
 * Reads user records from the TBL file, each keyed by "K1" plus an 8-character user code, to load
 * a user's profile or to check a password. Both public methods call LEER, which builds the key in
 * the block, opens the file, reads by key and closes. The record is left in the block for the
 * caller to take fields from. ForceNumEnterprise stores a company number from 0 to 99, which every
 * later lookup passes to FCD.Ruta. Until it is called the value is 0, the session's company.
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
    [DebugIDYFileAttribute(@"P:\FensatixPyme\Version_09.01\Recursos\ComponentesExternos\ValdaLio\MITADOR\obj\Debug\MITADOR.MITADOR_TELTETIA_BOTBL_K_1.idy")]
    public class BOTBL_K_1 : IObjectControl {
        
        /// <summary>
        /// Passed to FCD.Ruta on each read, and set only by ForceNumEnterprise.
        /// </summary>
        private byte iForceEnterprise_00000C0D;
        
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
        private void _MF_CALLFH_TBL_0000000A(global::System.Int32 _MF_FHPARAM) {
            IObjectControl local1 = this._MF_CIPTR_1;
            if ((local1 == null)) {
                this._MF_CIPTR_1 = Control.Load(typeof(global::QuabeVex.COBOL.FileHandler.GARDELIO).TypeHandle, this);
                local1 = this._MF_CIPTR_1;
            }
            global::QuabeVex.COBOL.FileHandler.GARDELIO local0 = ((global::QuabeVex.COBOL.FileHandler.GARDELIO)(local1));

            this._MF_OSBLOCK[4372] = 250;

            this._MF_OSBLOCK[4373] = ((byte)(_MF_FHPARAM));
            local0.EXTFH(new Reference(this._MF_OSBLOCK, 4372, 2), new Reference(this._MF_OSBLOCK, 4304, 216));
            // Copies the status to 4296 for FCD.Ok.
            Helper.MoveStatus(this._MF_OSBLOCK, 4304, this._MF_OSBLOCK, 4296);
        }
        
        /// <summary>The literal pool: the TBL file's name at 2 (29 bytes), as in BOTBL_Q_1.</summary>
        static BOTBL_K_1() {
            // Two spaces, then "TBL" padded to 29, for 31 bytes in all, of which LEER reads the 29
            // from offset 2.
            _MF_LITBLOCK = global::System.Text.Encoding.ASCII.GetBytes("  " + "TBL".PadRight(29));
        }

        /// <summary>
        /// The block: the 4096-byte TBL record of a user (key "K1" + user code at 0 for 10,
        /// password 10 to 17, name 82 to 111, permissions 112 to 211, manager flag 212,
        /// administrator flag 213), the file status at 4296 and the FCD from 4304.
        /// </summary>
        public BOTBL_K_1() {
            this._MF_OSBLOCK = new byte[4304 + FCD.Tamano];
        }

        /// <summary>
        /// Reads the user record "K1" + sUsuario of the company's TBL file into the block; true
        /// when it was found.
        /// </summary>
        private bool _MF_PERFORM_LEER_0000000B(string sUsuario) {
            bool bLeido = false;
            // The key is built in the record area before the open, so the keyed read finds it
            // there.
            Helper.MoveStringToAlpha(this._MF_OSBLOCK, 0, 2, "K1", this);
            Helper.MoveStringToAlpha(this._MF_OSBLOCK, 2, 8, sUsuario, this);
            // Key length 10 covers "K1" and the 8-byte user code; true and the stored company pick
            // the folder.
            FCD.Preparar(this._MF_OSBLOCK, 4304, 0, 4096, 2, 10, FCD.Ruta(Helper.MoveAlphaToString(_MF_LITBLOCK, 2, 29, this), true, this.iForceEnterprise_00000C0D), this);
            this._MF_CALLFH_TBL_0000000A(0x00);
            // A failed open returns false without a read or a close.
            if (FCD.Ok(this._MF_OSBLOCK, 4296)) {
                this._MF_CALLFH_TBL_0000000A(0xF6);
                // The read's status is kept before the close, whose own status then overwrites it
                // at 4296.
                bLeido = FCD.Ok(this._MF_OSBLOCK, 4296);
                this._MF_CALLFH_TBL_0000000A(0x80);
            }
            return bLeido;
        }

        /// <summary>
        /// The user's record (name, permissions, manager and administrator flags), or null when
        /// the user is not in the file. The second argument is not read (callers pass " ").
        /// </summary>
        [DebugNameIDAttribute("00000C3A")]
        public virtual DTOTBL_K_1 Cargar(string sUsuario, string sParam) {
            // Stays null unless LEER finds the user.
            DTOTBL_K_1 l = null;
            RunUnitThread _MF_PrgHandle = default(RunUnitThread);
            try {
                _MF_PrgHandle = Control.ProgramEnter(this);
                // Fields are set only after a successful keyed read, so a found user always gets
                // all four.
                if (this._MF_PERFORM_LEER_0000000B(sUsuario)) {
                    l = new DTOTBL_K_1();
                    // Each setter gets a reference into this instance's block, at 82, 112, 212 and
                    // 213.
                    l.setNombreUsuario(new Reference(this._MF_OSBLOCK, 82, 30, -1744830464));
                    l.setPermisos(new Reference(this._MF_OSBLOCK, 112, 100, -1744830464));
                    l.setEsGerente(new Reference(this._MF_OSBLOCK, 212, 1, -1744830464));
                    l.setEsAdmon(new Reference(this._MF_OSBLOCK, 213, 1, -1744830464));
                }
            }
            finally {
                Control.ProgramExit(_MF_PrgHandle);
            }
            return l;
        }

        /// <summary>
        /// "S" when the user is in the file and sClave is its password (upper and lower case
        /// count), else "N".
        /// </summary>
        [DebugNameIDAttribute("00000C4C")]
        public virtual string ValidarClave(string sUsuario, string sClave) {
            string sResult = "N";
            RunUnitThread _MF_PrgHandle = default(RunUnitThread);
            try {
                _MF_PrgHandle = Control.ProgramEnter(this);
                // Both sides are trimmed on the right only, so a stored "abc" padded with spaces
                // matches "abc" but not " abc". The field is 8 bytes, so a sClave with more than 8
                // characters before its trailing spaces never matches.
                if (this._MF_PERFORM_LEER_0000000B(sUsuario)
                    && Helper.MoveAlphaToString(this._MF_OSBLOCK, 10, 8, this).TrimEnd() == sClave.TrimEnd())
                    sResult = "S";
            }
            finally {
                Control.ProgramExit(_MF_PrgHandle);
            }
            return sResult;
        }

        [DebugNameIDAttribute("00000C15")]
        public virtual void InstanceMethod() {
            RunUnitThread _MF_PrgHandle = default(RunUnitThread);
            try {
                _MF_PrgHandle = Control.ProgramEnter(this);
            }
            finally {
                Control.ProgramExit(_MF_PrgHandle);
            }
        }
        
        [DebugNameIDAttribute("00000C28")]
        public virtual void ForceNumEnterprise(global::System.Int32 iEnterprise) {
            RunUnitThread _MF_PrgHandle = default(RunUnitThread);
            try {
                _MF_PrgHandle = Control.ProgramEnter(this);
                
                // 123 gives 23, -7 gives 7 and -250 gives 50. The remainder keeps the sign and Abs
                // drops it, so the byte holds 0 to 99.
                this.iForceEnterprise_00000C0D = (byte)(((int)(global::System.Math.Abs((decimal)(((int)(iEnterprise)) % 100)))));
            }
            finally {
                Control.ProgramExit(_MF_PrgHandle);
            }
        }
    }
}
