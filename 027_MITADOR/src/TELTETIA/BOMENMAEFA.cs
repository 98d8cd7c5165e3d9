/*
 * Keeps each user's ordered favourite menu options in the MENMAEFA file of the company folder; the
 * order is a position number in bytes 8 to 11 of each record's key. Del, Add and Mover share one
 * path: LEER opens the file I-O and collects the user's records, the method edits a copy of that
 * list, and GRABAR deletes every old record, writes the copy renumbered from 1 and closes.
 * CargarPorUsuario opens for input only and closes as soon as the records are read. All requests
 * share the one byte block, whose record area at 0 is overwritten by each read, delete and write.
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
    [DebugIDYFileAttribute(@"P:\FensatixPyme\Version_09.01\Recursos\ComponentesExternos\ValdaLio\MITADOR\obj\Debug\MITADOR.MITADOR_TELTETIA_BOMENMAEFA.idy")]
    public class BOMENMAEFA : IObjectControl {
        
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
        private void _MF_CALLFH_MENMAEFA_0000000A(global::System.Int32 _MF_FHPARAM) {
            IObjectControl local1 = this._MF_CIPTR_1;
            if ((local1 == null)) {
                this._MF_CIPTR_1 = Control.Load(typeof(global::QuabeVex.COBOL.FileHandler.GARDELIO).TypeHandle, this);
                local1 = this._MF_CIPTR_1;
            }
            global::QuabeVex.COBOL.FileHandler.GARDELIO local0 = ((global::QuabeVex.COBOL.FileHandler.GARDELIO)(local1));

            this._MF_OSBLOCK[540] = 250;

            this._MF_OSBLOCK[541] = ((byte)(_MF_FHPARAM));
            local0.EXTFH(new Reference(this._MF_OSBLOCK, 540, 2), new Reference(this._MF_OSBLOCK, 472, 216));
            // Copies the status to 464, where the methods below and FCD.Ok look for it.
            Helper.MoveStatus(this._MF_OSBLOCK, 472, this._MF_OSBLOCK, 464);
        }
        
        /// <summary>The literal pool: the favourites file's name.</summary>
        static BOMENMAEFA() {
            _MF_LITBLOCK = global::System.Text.Encoding.ASCII.GetBytes("MENMAEFA");
        }

        /// <summary>
        /// The block: the 144-byte favourite record (user 0 to 7 and position 8 to 11 form the key,
        /// menu code 12 to 31, name 32 to 131, program and parameters 132 to 143), the file status
        /// at 464 and the FCD from 472.
        /// </summary>
        public BOMENMAEFA() {
            // Every method shares this record area at 0, so each read, delete and write replaces
            // the bytes left by the one before.
            this._MF_OSBLOCK = new byte[472 + FCD.Tamano];
        }

        /// <summary>
        /// Opens the company's favourites file (0 input, 2 I-O; I-O creates a missing file) and
        /// reads, in key order, the records of the user in rUsuario. The file stays open; null
        /// when it could not be opened.
        /// </summary>
        private global::System.Collections.Generic.List<byte[]> _MF_PERFORM_LEER_0000000B(Reference rUsuario, int iModo) {
            global::System.Collections.Generic.List<byte[]> lRegistros = new global::System.Collections.Generic.List<byte[]>();
            string sUsuario = Helper.MoveAlphaToString(rUsuario.Bytes, rUsuario.Index, 8, this);
            // Prepared again on every call, for 144-byte records and a 12-byte key in the company
            // folder.
            FCD.Preparar(this._MF_OSBLOCK, 472, 0, 144, 2, 12, FCD.Ruta(Helper.MoveAlphaToString(_MF_LITBLOCK, 0, 8, this), true, 0), this);
            // iModo goes straight to the handler as the open code.
            this._MF_CALLFH_MENMAEFA_0000000A(iModo);
            // Only an I-O open that reports status 35 takes this branch: the file is opened with
            // code 1, closed, then opened I-O again, and the status of that last open decides
            // below.
            if (iModo == 2 && this._MF_OSBLOCK[464] == (byte)'3' && this._MF_OSBLOCK[465] == (byte)'5') {
                this._MF_CALLFH_MENMAEFA_0000000A(0x01);
                this._MF_CALLFH_MENMAEFA_0000000A(0x80);
                this._MF_CALLFH_MENMAEFA_0000000A(0x02);
            }
            // No close is requested on this path, so callers close only when they get a list back.
            if (!FCD.Ok(this._MF_OSBLOCK, 464))
                return null;
            // The whole file is read, and the loop ends at the first status that is not OK.
            for (this._MF_CALLFH_MENMAEFA_0000000A(0xF5); FCD.Ok(this._MF_OSBLOCK, 464); this._MF_CALLFH_MENMAEFA_0000000A(0xF5)) {
                // The record's first 8 bytes hold the user; records of other users are passed
                // over.
                if (Helper.MoveAlphaToString(this._MF_OSBLOCK, 0, 8, this) == sUsuario)
                    lRegistros.Add(Helper.SubArray(this._MF_OSBLOCK, 0, 144));
            }
            // An empty list means the user has no favourites yet, unlike null, which means the
            // file could not be opened.
            return lRegistros;
        }

        /// <summary>
        /// Deletes the user's records read before (lAnteriores) and writes lNuevos in their place,
        /// numbered from 1 in list order; closes the file. True when every request succeeded.
        /// </summary>
        private bool _MF_PERFORM_GRABAR_0000000C(global::System.Collections.Generic.List<byte[]> lAnteriores, global::System.Collections.Generic.List<byte[]> lNuevos) {
            bool bResult = true;
            // Sets the record length to 144 before any delete or write.
            FCD.LongitudRegistro(this._MF_OSBLOCK, 472, 144);
            // All old records are deleted before any write, so a new key such as user plus
            // position 1 never meets a record still holding it.
            foreach (byte[] rRegistro in lAnteriores) {
                Alphanumeric.CopyBlock(this._MF_OSBLOCK, 0, rRegistro, 0, 144);
                this._MF_CALLFH_MENMAEFA_0000000A(0xF7);
                // Once a request fails the result stays false, but the remaining deletes and
                // writes are still sent.
                bResult = bResult && FCD.Ok(this._MF_OSBLOCK, 464);
            }
            for (int i = 0; i < lNuevos.Count; i = i + 1) {
                Alphanumeric.CopyBlock(this._MF_OSBLOCK, 0, lNuevos[i], 0, 144);
                // Positions are rewritten from the list order: the third record in lNuevos gets 3
                // in bytes 8 to 11, whatever it held before.
                Display.Store32bitUAlpha((uint)(i + 1), this._MF_OSBLOCK, 8, 4, 4);
                this._MF_CALLFH_MENMAEFA_0000000A(0xF3);
                bResult = bResult && FCD.Ok(this._MF_OSBLOCK, 464);
            }
            // The close runs even after a failure and ends the I-O open made by LEER.
            this._MF_CALLFH_MENMAEFA_0000000A(0x80);
            return bResult;
        }

        /// <summary>The position in lRegistros of the record of menu code rCodigo (20), or -1.</summary>
        private int _MF_PERFORM_BUSCAR_0000000D(global::System.Collections.Generic.List<byte[]> lRegistros, Reference rCodigo) {
            string sCodigo = Helper.MoveAlphaToString(rCodigo.Bytes, rCodigo.Index, 20, this);
            // FindIndex returns the first match, or -1 when no record has that 20-byte code.
            return lRegistros.FindIndex(r => Helper.MoveAlphaToString(r, 12, 20, this) == sCodigo);
        }

        /// <summary>
        /// The user's favourites in their order, each "code:name:program:parameters" (20, 100, 6
        /// and 6 characters); one empty slot follows the last, so none gives a null first slot.
        /// </summary>
        [DebugNameIDAttribute("0000004A")]
        public virtual string[] CargarPorUsuario(Reference rUsuario) {
            // Stays a single null slot when the file cannot be opened.
            string[] btnResult = new string[1];
            RunUnitThread _MF_PrgHandle = default(RunUnitThread);
            try {
                _MF_PrgHandle = Control.ProgramEnter(this);
                // Input mode, so a missing file is not created here and LEER returns null.
                global::System.Collections.Generic.List<byte[]> lRegistros = this._MF_PERFORM_LEER_0000000B(rUsuario, 0x00);
                if (lRegistros != null) {
                    // Closed at once, since the records are already in the list.
                    this._MF_CALLFH_MENMAEFA_0000000A(0x80);
                    // Two favourites give three slots, with the last left null.
                    btnResult = new string[lRegistros.Count + 1];
                    for (int i = 0; i < lRegistros.Count; i = i + 1)
                        btnResult[i] = Helper.MoveAlphaToString(lRegistros[i], 12, 20, this) + ":" + Helper.MoveAlphaToString(lRegistros[i], 32, 100, this)
                            + ":" + Helper.MoveAlphaToString(lRegistros[i], 132, 6, this) + ":" + Helper.MoveAlphaToString(lRegistros[i], 138, 6, this);
                }
            }
            finally {
                Control.ProgramExit(_MF_PrgHandle);
            }
            return btnResult;
        }

        /// <summary>Removes the user's favourite of menu code rCodigo; false when it is not there.</summary>
        [DebugNameIDAttribute("00000062")]
        public virtual bool Del(Reference rCodigo, Reference rUsuario) {
            bool bResult = false;
            RunUnitThread _MF_PrgHandle = default(RunUnitThread);
            try {
                _MF_PrgHandle = Control.ProgramEnter(this);
                // Opened I-O, which creates the file when it is missing; GRABAR closes it.
                global::System.Collections.Generic.List<byte[]> lRegistros = this._MF_PERFORM_LEER_0000000B(rUsuario, 0x02);
                if (lRegistros != null) {
                    // lRegistros keeps every old record for GRABAR to delete, while the copy
                    // receives the change.
                    global::System.Collections.Generic.List<byte[]> lNuevos = new global::System.Collections.Generic.List<byte[]>(lRegistros);
                    int k = this._MF_PERFORM_BUSCAR_0000000D(lRegistros, rCodigo);
                    if (k >= 0)
                        lNuevos.RemoveAt(k);
                    // With no match, the user's records are still deleted and rewritten,
                    // renumbered 1 to n, and the result is false.
                    bResult = this._MF_PERFORM_GRABAR_0000000C(lRegistros, lNuevos) && k >= 0;
                }
            }
            finally {
                Control.ProgramExit(_MF_PrgHandle);
            }
            return bResult;
        }

        /// <summary>
        /// Puts the menu option rCodigo (name rNombre, 100; program and parameters rPrograma, 12)
        /// last among the user's favourites; an option already there moves to the end.
        /// </summary>
        [DebugNameIDAttribute("0000007A")]
        public virtual bool Add(Reference rCodigo, Reference rUsuario, Reference rNombre, Reference rPrograma) {
            bool bResult = false;
            RunUnitThread _MF_PrgHandle = default(RunUnitThread);
            try {
                _MF_PrgHandle = Control.ProgramEnter(this);
                global::System.Collections.Generic.List<byte[]> lRegistros = this._MF_PERFORM_LEER_0000000B(rUsuario, 0x02);
                if (lRegistros != null) {
                    global::System.Collections.Generic.List<byte[]> lNuevos = new global::System.Collections.Generic.List<byte[]>(lRegistros);
                    // Removing an existing entry first keeps one record per code and sends that
                    // code to the end.
                    int k = this._MF_PERFORM_BUSCAR_0000000D(lRegistros, rCodigo);
                    if (k >= 0)
                        lNuevos.RemoveAt(k);
                    // A new zeroed record; bytes 8 to 11 stay zero until GRABAR numbers it.
                    byte[] rNuevo = new byte[144];
                    Alphanumeric.CopyBlock(rNuevo, 0, rUsuario.Bytes, rUsuario.Index, 8);
                    Alphanumeric.CopyBlock(rNuevo, 12, rCodigo.Bytes, rCodigo.Index, 20);
                    Alphanumeric.CopyBlock(rNuevo, 32, rNombre.Bytes, rNombre.Index, 100);
                    Alphanumeric.CopyBlock(rNuevo, 132, rPrograma.Bytes, rPrograma.Index, 12);
                    // With codes A, B and C stored, adding A gives B, C, A, renumbered 1 to 3.
                    lNuevos.Add(rNuevo);
                    // Unlike Del and Mover, this is true whether the code was new or already
                    // there, as long as every request succeeded.
                    bResult = this._MF_PERFORM_GRABAR_0000000C(lRegistros, lNuevos);
                }
            }
            finally {
                Control.ProgramExit(_MF_PrgHandle);
            }
            return bResult;
        }

        /// <summary>
        /// Moves the user's favourite rCodigo: iModo 1 to the top, 2 one place up, 3 one place
        /// down. False when it is not among the user's favourites.
        /// </summary>
        [DebugNameIDAttribute("00000094")]
        public virtual bool Mover(Reference rCodigo, Reference rUsuario, int iModo) {
            bool bResult = false;
            RunUnitThread _MF_PrgHandle = default(RunUnitThread);
            try {
                _MF_PrgHandle = Control.ProgramEnter(this);
                global::System.Collections.Generic.List<byte[]> lRegistros = this._MF_PERFORM_LEER_0000000B(rUsuario, 0x02);
                if (lRegistros != null) {
                    global::System.Collections.Generic.List<byte[]> lNuevos = new global::System.Collections.Generic.List<byte[]>(lRegistros);
                    int k = this._MF_PERFORM_BUSCAR_0000000D(lRegistros, rCodigo);
                    // j is worked out before k is checked, and any mode other than 1 and 2 moves
                    // down. With k = 2, mode 2 gives j = 1 and mode 3 gives j = 3.
                    int j = (iModo == 1) ? 0 : (iModo == 2) ? k - 1 : k + 1;
                    if (k >= 0) {
                        lNuevos.RemoveAt(k);
                        // The clamp keeps j inside the shortened list. Moving the last of three
                        // down gives j = 3 with Count 2, so it goes back to 2. Moving the first up
                        // gives j = -1, so it goes to 0.
                        lNuevos.Insert(global::System.Math.Max(0, global::System.Math.Min(j, lNuevos.Count)), lRegistros[k]);
                    }
                    // As in Del, a missing code still rewrites the user's records and gives false.
                    bResult = this._MF_PERFORM_GRABAR_0000000C(lRegistros, lNuevos) && k >= 0;
                }
            }
            finally {
                Control.ProgramExit(_MF_PrgHandle);
            }
            return bResult;
        }

        [DebugNameIDAttribute("00000038")]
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
