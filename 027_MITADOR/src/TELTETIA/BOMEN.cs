/*
 * Reads the menu file through the runtime's external file handler. Each instance owns one byte
 * block holding the current record, a status at 464 and the file control block at 472. The private
 * handler call writes an operation code into that block, passes it to the handler and copies the
 * resulting status to 464, where FCD.Ok reads it. CargarTodos prepares the block for the menu
 * file, makes a first call that gates everything, repeats a second call while the status stays
 * good, and makes one more call after the loop. Inicializar resets the record to its defaults and
 * hands a DTO references to the record's fields.
 */
using System;
using QuabeVex.COBOL;

namespace MITADOR.TELTETIA
{
    [QuabeVex.COBOL.Info.SettingsAttribute(0, 4, 0)]
    [QuabeVex.COBOL.Info.UUIDAttribute("24D8E345B7E7E048A0DA94CE30F81CA9")]
    [QuabeVex.COBOL.Info.CharsetAttribute("ASCII")]
    [QuabeVex.COBOL.Info.DebugIDYFileAttribute("P:\\FensatixPyme\\Version_09.01\\Recursos\\ComponentesExternos\\ValdaLio\\MITADOR\\obj\\Debug\\MITADOR.MITADOR_TELTETIA_BOMEN.idy")]
    public class BOMEN : QuabeVex.COBOL.Program.IObjectControl
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QuabeVex.COBOL.Program.ObjectControl _MF_control;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public virtual QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL
        {
            [System.Diagnostics.DebuggerHidden]
            get
            {
                return _MF_control;
            }

            [System.Diagnostics.DebuggerHidden]
            set
            {
                _MF_control = value;
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static readonly byte[] _MF_LITBLOCK;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_1;

        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_CALLFH_MENU_0000000A(int _MF_FHPARAM)
        {
            if ((_MF_CIPTR_1 == null))
            {
                _MF_CIPTR_1 = QuabeVex.COBOL.Program.Control.Load(typeof(QuabeVex.COBOL.FileHandler.GARDELIO).TypeHandle, this);
            }

            // Byte 540 (472 + 68) gets 250 and byte 541 gets the caller's code. Those two bytes
            // and the 216 bytes from 472 go to EXTFH, and MoveStatus then copies the status into
            // 464 for FCD.Ok.
            _MF_OSBLOCK[472 + 68] = 250;
            _MF_OSBLOCK[472 + 69] = (byte)_MF_FHPARAM;
            ((QuabeVex.COBOL.FileHandler.GARDELIO)(_MF_CIPTR_1)).EXTFH(new QuabeVex.COBOL.Program.Reference(_MF_OSBLOCK, (472 + 68), 2), new QuabeVex.COBOL.Program.Reference(_MF_OSBLOCK, 472, 216));
            QuabeVex.COBOL.Program.Helper.MoveStatus(_MF_OSBLOCK, 472, _MF_OSBLOCK, 464);
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private byte[] _MF_OSBLOCK;

        /// <summary>
        /// The literal pool: the menu file's name (0 to 59) and the record's defaults that
        /// Inicializar copies to 120 (60 to 136): icon number and parent in zeros, program,
        /// parameters, module, serial and the two show flags in spaces, the sort key in zeros.
        /// </summary>
        static BOMEN()
        {
            // 60 + 13 + 44 + 20 = 137 bytes. The 13 zeros cover icon (3) and parent (10), the 44
            // spaces cover the 6 + 6 + 15 + 15 + 1 + 1 bytes up to 176, and the 20 zeros cover the
            // sort key at 177.
            _MF_LITBLOCK = System.Text.Encoding.ASCII.GetBytes("MENU".PadRight(60) + "0000000000000" + new string(' ', 44) + new string('0', 20));
        }

        /// <summary>
        /// The block: the 197-byte menu record (0 to 196; bytes 133 to 138 hold the program the
        /// option runs), the file status at 464 and the FCD from 472.
        /// </summary>
        public BOMEN()
        {
            _MF_OSBLOCK = new byte[472 + MITADOR.TELTETIA.FCD.Tamano];
        }

        /// <summary>
        /// Reads the whole menu file in the order of the unique key. Each option gives
        /// "key:description:program+parameters" (20, 100 and 6+6 characters); the array keeps one
        /// empty slot behind the last option, so an empty menu has a null first slot.
        /// </summary>
        [QuabeVex.COBOL.Info.DebugNameIDAttribute("000000E8")]
        public virtual string[] CargarTodos()
        {
            string[] btnResult = new string[1];
            int i = 0;
            QuabeVex.COBOL.Program.RunUnitThread _MF_THREAD_STORAGE = default(QuabeVex.COBOL.Program.RunUnitThread);
            try
            {
                _MF_THREAD_STORAGE = QuabeVex.COBOL.Program.Control.ProgramEnter((QuabeVex.COBOL.Program.IObjectControl)this);
                // The file name is the first 60 literal bytes passed through FCD.Ruta; 197 matches
                // the record length the rest of the class uses.
                MITADOR.TELTETIA.FCD.Preparar(_MF_OSBLOCK, 472, 0, 197, 2, 20,
                    MITADOR.TELTETIA.FCD.Ruta(QuabeVex.COBOL.Program.Helper.MoveAlphaToString(_MF_LITBLOCK, 0, 60, this), false, 0), this);
                _MF_CALLFH_MENU_0000000A(0x00);
                // If the first call fails, nothing is read and no further call is made, so the
                // result is a one-slot array holding null.
                if (MITADOR.TELTETIA.FCD.Ok(_MF_OSBLOCK, 464))
                {
                    // Each pass makes the second call again; the first status FCD.Ok rejects ends
                    // the loop, and no entry is added for it.
                    for (_MF_CALLFH_MENU_0000000A(0xF5); MITADOR.TELTETIA.FCD.Ok(_MF_OSBLOCK, 464); _MF_CALLFH_MENU_0000000A(0xF5))
                    {
                        // Fields keep their padding, and program and parameters run together, so
                        // program "ZFAC01" with parameters "P01   " ends the entry with
                        // ":ZFAC01P01   ".
                        btnResult[i] = QuabeVex.COBOL.Program.Helper.MoveAlphaToString(_MF_OSBLOCK, 0, 20, this) + ":"
                            + QuabeVex.COBOL.Program.Helper.MoveAlphaToString(_MF_OSBLOCK, 20, 100, this) + ":"
                            + QuabeVex.COBOL.Program.Helper.MoveAlphaToString(_MF_OSBLOCK, 133, 12, this);
                        i = i + 1;
                        Array.Resize(ref btnResult, i + 1);
                    }
                    // Made only when the first call succeeded.
                    _MF_CALLFH_MENU_0000000A(0x80);
                }
            }
            finally
            {
                QuabeVex.COBOL.Program.Control.ProgramExit(_MF_THREAD_STORAGE);
            }
            return btnResult;
        }
        /// <summary>
        /// Only enters and exits the runtime frame; it has no other effect.
        /// </summary>
        [QuabeVex.COBOL.Info.DebugNameIDAttribute("00000048")]
        public virtual void InstanceMethod()
        {
            QuabeVex.COBOL.Program.RunUnitThread _MF_THREAD_STORAGE = default(QuabeVex.COBOL.Program.RunUnitThread);
            try
            {
                _MF_THREAD_STORAGE = QuabeVex.COBOL.Program.Control.ProgramEnter((QuabeVex.COBOL.Program.IObjectControl)this);
            }
            finally
            {
                QuabeVex.COBOL.Program.Control.ProgramExit(_MF_THREAD_STORAGE);
            }
        }

        [QuabeVex.COBOL.Info.DebugNameIDAttribute("000000AE")]
        public virtual void Inicializar(ref WELTETEC.DALVIVIO.DTOMEN oDTOMEN)
        {
            QuabeVex.COBOL.Program.RunUnitThread _MF_THREAD_STORAGE = default(QuabeVex.COBOL.Program.RunUnitThread);
            try
            {
                _MF_THREAD_STORAGE = QuabeVex.COBOL.Program.Control.ProgramEnter((QuabeVex.COBOL.Program.IObjectControl)this);
                // The unique key becomes 20 '0' characters and the description 100 spaces. Bytes
                // 120 to 196 then take the defaults from the literal pool, so all 197 record bytes
                // are reset.
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_OSBLOCK, 0, ((System.Byte)(48)), 20);
                QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_OSBLOCK, 20, ((System.Byte)(32)), 100);
                QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_OSBLOCK, 120, _MF_LITBLOCK, 60, 77);
                // Each setter gets a Reference over one field of the just-reset record. The
                // program field at 133 is not passed, and parameters start at 139 (133 + 6).
                oDTOMEN.setDescripcion(new QuabeVex.COBOL.Program.Reference(_MF_OSBLOCK, 20, 100, -1744830464));
                oDTOMEN.setLlaveOrden(new QuabeVex.COBOL.Program.Reference(_MF_OSBLOCK, 177, 20, -1744830464));
                oDTOMEN.setLlaveUnica(new QuabeVex.COBOL.Program.Reference(_MF_OSBLOCK, 0, 20, -1744830464));
                oDTOMEN.setMostrarAnt(new QuabeVex.COBOL.Program.Reference(_MF_OSBLOCK, 175, 1, -1744830464));
                oDTOMEN.setMostrarNuevo(new QuabeVex.COBOL.Program.Reference(_MF_OSBLOCK, 176, 1, -1744830464));
                oDTOMEN.setNombreModulo(new QuabeVex.COBOL.Program.Reference(_MF_OSBLOCK, 145, 15, -1744830464));
                oDTOMEN.setNumIco(new QuabeVex.COBOL.Program.Reference(_MF_OSBLOCK, 120, 3, 302137344));
                oDTOMEN.setPadre(new QuabeVex.COBOL.Program.Reference(_MF_OSBLOCK, 123, 10, 302596096));
                oDTOMEN.setParametros(new QuabeVex.COBOL.Program.Reference(_MF_OSBLOCK, (133 + 6), 6, -1744830464));
                oDTOMEN.setSerial(new QuabeVex.COBOL.Program.Reference(_MF_OSBLOCK, 160, 15, -1744830464));
            }
            finally
            {
                QuabeVex.COBOL.Program.Control.ProgramExit(_MF_THREAD_STORAGE);
            }
        }

    }
}
