/*
 * Loads the company record, keyed "Q1", from the TBL file into a DTO. Cargar first runs
 * Inicializar, which fills record bytes 82 to 4095 with blanks, zeros and slices of the literal
 * pool and points eight DTO fields at the block. Cargar then opens the file, reads by key and,
 * when the read succeeds, sets the same eight fields again before closing. Because the defaults
 * come first, a missing file or record still yields a filled DTO. ForceNumEnterprise picks the
 * company folder just as in BOTBL_K_1.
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
    [DebugIDYFileAttribute(@"P:\FensatixPyme\Version_09.01\Recursos\ComponentesExternos\ValdaLio\MITADOR\obj\Debug\MITADOR.MITADOR_TELTETIA_BOTBL_Q_1.idy")]
    public class BOTBL_Q_1 : IObjectControl {
        
        /// <summary>
        /// Stays 0 until ForceNumEnterprise is called, and Cargar passes it to FCD.Ruta.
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
            // Status copied to 4296 for FCD.Ok.
            Helper.MoveStatus(this._MF_OSBLOCK, 4304, this._MF_OSBLOCK, 4296);
        }
        
        /// <summary>
        /// The literal pool (787 bytes) that Inicializar copies from: the file name at 2, zeros
        /// for the company count and number (35), the invoicing code (675) and spaces elsewhere.
        /// The lease (482) and free-edition (560) flags default to "S", so a company whose record
        /// cannot be read keeps both checks (VALARR, VALGRA) on.
        /// </summary>
        static BOTBL_Q_1() {
            // Starts as 787 spaces; every position the overlays below leave alone stays a space.
            char[] lit = new string(' ', 787).ToCharArray();
            "TBL".CopyTo(0, lit, 2, 3);
            "0000".CopyTo(0, lit, 35, 4);
            lit[482] = 'S';
            lit[560] = 'S';
            "00".CopyTo(0, lit, 675, 2);
            // ASCII bytes, so each character offset above is also a byte offset.
            _MF_LITBLOCK = global::System.Text.Encoding.ASCII.GetBytes(lit);
        }

        /// <summary>
        /// The block: the 4096-byte TBL record (key "Q1" at 0 for 10), the file status at 4296 and
        /// the FCD from 4304.
        /// </summary>
        public BOTBL_Q_1() {
            this._MF_OSBLOCK = new byte[4304 + FCD.Tamano];
        }

        /// <summary>
        /// Reads the company record ("Q1") of the TBL file in the session's company folder, or in
        /// the folder of the company set by ForceNumEnterprise. A record that cannot be read gives
        /// the defaults of Inicializar (blank name, no companies).
        /// </summary>
        [DebugNameIDAttribute("00000C5E")]
        public virtual DTOTBL_Q_1 Cargar() {
            DTOTBL_Q_1 l = new DTOTBL_Q_1();
            RunUnitThread _MF_PrgHandle = default(RunUnitThread);
            try {
                _MF_PrgHandle = Control.ProgramEnter(this);
                // Inicializar enters and leaves the run unit itself, nested inside Cargar's own
                // enter.
                this.Inicializar(ref l);
                // "Q1" fills the 10-byte key at 0. Inicializar never touches bytes 0 to 81, so
                // only this step sets the key.
                Helper.MoveStringToAlpha(this._MF_OSBLOCK, 0, 10, "Q1", this);
                // Same file-name slice and folder choice as BOTBL_K_1, with a 10-byte key and
                // 4096-byte records.
                FCD.Preparar(this._MF_OSBLOCK, 4304, 0, 4096, 2, 10, FCD.Ruta(Helper.MoveAlphaToString(_MF_LITBLOCK, 2, 29, this), true, this.iForceEnterprise_00000C0D), this);
                this._MF_CALLFH_TBL_0000000A(0x00);
                // On a failed open the defaults stand and no close is sent.
                if (FCD.Ok(this._MF_OSBLOCK, 4296)) {
                    this._MF_CALLFH_TBL_0000000A(0xF6);
                    if (FCD.Ok(this._MF_OSBLOCK, 4296)) {
                        // Same offsets and lengths as in Inicializar, so both paths hand out the
                        // same fields of the block.
                        l.setNombreEmpresa(new Reference(this._MF_OSBLOCK, 82, 50, -1744830464));
                        l.setSerialEmpresa(new Reference(this._MF_OSBLOCK, 132, 15, -1744830464));
                        l.setCantidadEmpresa(new Reference(this._MF_OSBLOCK, 161, 2, 302071808));
                        l.setNumeroEmpresa(new Reference(this._MF_OSBLOCK, 163, 2, 302071808));
                        l.setFechaIniNIIF(new Reference(this._MF_OSBLOCK, 100, 8, -1744830464));
                        l.setFENSATIXArriendo(new Reference(this._MF_OSBLOCK, 1600, 1, -1744830464));
                        l.setFENSATIXGratuito(new Reference(this._MF_OSBLOCK, 2097, 1, -1744830464));
                        l.setFacElecVP(new Reference(this._MF_OSBLOCK, 2252, 2, 302071808));
                    }
                    // Closed whether or not the read succeeded.
                    this._MF_CALLFH_TBL_0000000A(0x80);
                }
            }
            finally {
                Control.ProgramExit(_MF_PrgHandle);
            }
            return l;
        }

        [DebugNameIDAttribute("00000C15")]
        public virtual void ForceNumEnterprise(global::System.Int32 iEnterprise) {
            RunUnitThread _MF_PrgHandle = default(RunUnitThread);
            try {
                _MF_PrgHandle = Control.ProgramEnter(this);
                
                // As in BOTBL_K_1, the number modulo 100 without its sign, so 305 gives 5.
                this.iForceEnterprise_00000C0D = (byte)(((int)(global::System.Math.Abs((decimal)(((int)(iEnterprise)) % 100)))));
            }
            finally {
                Control.ProgramExit(_MF_PrgHandle);
            }
        }
        
        [DebugNameIDAttribute("00000C47")]
        public virtual void Inicializar(ref DTOTBL_Q_1 l) {
            RunUnitThread _MF_PrgHandle = default(RunUnitThread);
            try {
                _MF_PrgHandle = Control.ProgramEnter(this);

                // The segments from here run back to back from 82 to 4095, ending exactly at the
                // record's 4096 bytes. The literal slices likewise run from 31 to 786, plus bytes
                // 0 and 1 at 855.
                Alphanumeric.InitBlock(this._MF_OSBLOCK, 82, (byte)32, 75);

                // Literal 31 lands at 157, so the "0000" at literal 35 fills 161 to 164, and the
                // company count and number both start as 00.
                Alphanumeric.CopyBlock(this._MF_OSBLOCK, 157, _MF_LITBLOCK, 31, 46);

                Alphanumeric.InitBlock(this._MF_OSBLOCK, 203, (byte)32, 400);

                Alphanumeric.CopyBlock(this._MF_OSBLOCK, 603, _MF_LITBLOCK, 77, 15);

                Alphanumeric.InitBlock(this._MF_OSBLOCK, 618, (byte)32, 130);

                Alphanumeric.CopyBlock(this._MF_OSBLOCK, 748, _MF_LITBLOCK, 92, 155);

                Alphanumeric.InitBlock(this._MF_OSBLOCK, 903, (byte)32, 37);

                // Literal bytes 0 and 1 are spaces, so 940 and 941 get spaces.
                Alphanumeric.CopyBlock(this._MF_OSBLOCK, 940, _MF_LITBLOCK, 0, 2);

                Alphanumeric.InitBlock(this._MF_OSBLOCK, 942, (byte)32, 31);

                Alphanumeric.CopyBlock(this._MF_OSBLOCK, 973, _MF_LITBLOCK, 247, 24);

                Alphanumeric.InitBlock(this._MF_OSBLOCK, 997, (byte)32, 250);

                Alphanumeric.CopyBlock(this._MF_OSBLOCK, 1247, _MF_LITBLOCK, 271, 18);

                // Twenty-two '0' characters (48) at 1265, the one run of zeros not taken from the
                // literal pool.
                Alphanumeric.InitBlock(this._MF_OSBLOCK, 1265, (byte)48, 22);

                Alphanumeric.CopyBlock(this._MF_OSBLOCK, 1287, _MF_LITBLOCK, 289, 154);

                Alphanumeric.InitBlock(this._MF_OSBLOCK, 1441, (byte)32, 100);

                Alphanumeric.CopyBlock(this._MF_OSBLOCK, 1541, _MF_LITBLOCK, 443, 7);

                Alphanumeric.InitBlock(this._MF_OSBLOCK, 1548, (byte)32, 20);

                // Literal 450 lands at 1568, so the 'S' at 482 becomes byte 1600, the lease flag.
                Alphanumeric.CopyBlock(this._MF_OSBLOCK, 1568, _MF_LITBLOCK, 450, 97);

                Alphanumeric.InitBlock(this._MF_OSBLOCK, 1665, (byte)32, 419);

                // Literal 547 lands at 2084, so the 'S' at 560 becomes byte 2097, the free-edition
                // flag.
                Alphanumeric.CopyBlock(this._MF_OSBLOCK, 2084, _MF_LITBLOCK, 547, 116);

                Alphanumeric.InitBlock(this._MF_OSBLOCK, 2200, (byte)32, 40);

                // Literal 663 lands at 2240, so the "00" at 675 fills 2252 and 2253.
                Alphanumeric.CopyBlock(this._MF_OSBLOCK, 2240, _MF_LITBLOCK, 663, 19);

                Alphanumeric.InitBlock(this._MF_OSBLOCK, 2259, (byte)32, 100);

                Alphanumeric.CopyBlock(this._MF_OSBLOCK, 2359, _MF_LITBLOCK, 682, 82);

                Alphanumeric.InitBlock(this._MF_OSBLOCK, 2441, (byte)32, 52);

                Alphanumeric.CopyBlock(this._MF_OSBLOCK, 2493, _MF_LITBLOCK, 764, 23);

                // The last run ends at 2516 + 1580 = 4096.
                Alphanumeric.InitBlock(this._MF_OSBLOCK, 2516, (byte)32, 1580);

                l.setNombreEmpresa(new Reference(this._MF_OSBLOCK, 82, 50, -1744830464));

                l.setSerialEmpresa(new Reference(this._MF_OSBLOCK, 132, 15, -1744830464));

                l.setCantidadEmpresa(new Reference(this._MF_OSBLOCK, 161, 2, 302071808));

                l.setNumeroEmpresa(new Reference(this._MF_OSBLOCK, 163, 2, 302071808));

                // The NIIF start date at 100 falls in the blanked run from 82 to 156, so it starts
                // as spaces.
                l.setFechaIniNIIF(new Reference(this._MF_OSBLOCK, 100, 8, -1744830464));

                l.setFENSATIXArriendo(new Reference(this._MF_OSBLOCK, 1600, 1, -1744830464));

                l.setFENSATIXGratuito(new Reference(this._MF_OSBLOCK, 2097, 1, -1744830464));

                l.setFacElecVP(new Reference(this._MF_OSBLOCK, 2252, 2, 302071808));
            }
            finally {
                Control.ProgramExit(_MF_PrgHandle);
            }
        }
    }
}
