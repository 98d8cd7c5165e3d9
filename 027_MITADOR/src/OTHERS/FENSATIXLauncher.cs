/*
 * Static entry points that load menu options, company lists, favourites and vouchers, change
 * favourites, validate logins and run COBOL programs by name. Many methods open a runtime frame
 * with ProgramEnter and allocate a byte area from it. They move strings into fixed-width fields of
 * that area, pass Reference views of those fields to a TELTETIA business object, and exit the
 * frame in a finally block even when the call throws. Every favourite and voucher method reads the
 * user key from the session under "CLAVES" and keeps it in bytes 0 to 7. Company data loaded here
 * is also stored in the session for later callers.
 */
using System;
using QuabeVex.COBOL;

namespace MITADOR.OTHERS
{
    [QuabeVex.COBOL.Info.SettingsAttribute(0, 4, 0)]
    [QuabeVex.COBOL.Info.UUIDAttribute("24D8E345B7E7E048A0DA94CE30F81CA9")]
    [QuabeVex.COBOL.Info.DebugIDYFileAttribute("P:\\FensatixPyme\\Version_09.01\\Recursos\\ComponentesExternos\\ValdaLio\\MITADOR\\obj\\Debug\\MITADOR.MITADOR_OTHERS_FENSATIXLauncher.idy")]
    public class FENSATIXLauncher : QuabeVex.COBOL.Program.IObjectControl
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

        /// <summary>
        /// Shared by all callers: each LoadMenu call replaces it with a new BOMEN before reading.
        /// </summary>
        private static MITADOR.TELTETIA.BOMEN objBOMEN;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static readonly byte[] _MF_LITBLOCK;

        [QuabeVex.COBOL.Info.DebugNameIDAttribute("00000011")]
        public static string[] LoadMenu()
        {
            string[] btnResult = null;
            objBOMEN = new MITADOR.TELTETIA.BOMEN();
            // Returns BOMEN's array as is, including its empty last slot.
            btnResult = objBOMEN.CargarTodos();
            return btnResult;
        }

        [QuabeVex.COBOL.Info.DebugNameIDAttribute("00000025")]
        public static string[] LoadEmpresas()
        {
            WELTETEC.DALVIVIO.DTOTBL_Q_1 oDTTabQ;
            MITADOR.TELTETIA.BOTBL_Q_1 oBOTabQ;
            int i;
            int max;
            string sTemp;
            char cAux = '0';
            string[] btnResult = null;

            try
            {
                oBOTabQ = new MITADOR.TELTETIA.BOTBL_Q_1();
                oDTTabQ = oBOTabQ.Cargar();
                // The session keeps the table loaded before any company is forced. The loop below
                // reloads the same BOTBL_Q_1 for each company but never stores those loads.
                WELTETEC.SESSION.FENSATIXSession.setDTOTBLQ(oDTTabQ);
                i = 1;
                // max comes from that first load. With max 0 the loop never runs and the result is
                // a one-slot array holding null.
                max = oDTTabQ.getCantidadEmpresa();
                btnResult = new string[1];
                // Companies are numbered from 1. Slot i - 1 is filled and the array then grows by
                // one, so max companies yield max + 1 slots with the last one null.
                for (i = 1; i < (max + 1); i = i + 1)
                {
                    oBOTabQ.ForceNumEnterprise(i);
                    oDTTabQ = oBOTabQ.Cargar();
                    sTemp = i.ToString();
                    // Numbers get a leading zero to two digits: company 3 becomes "03", company 12
                    // stays "12", and 100 or more keeps all its digits.
                    sTemp = sTemp.PadLeft(2, cAux);
                    // A name equal to " " under CompareStringFig gives "NN-ERROR, No se encuentram
                    // Datos" instead of "NN-name"; company 3 named "Central" gives "03-Central".
                    if (QuabeVex.COBOL.Program.Helper.CompareStringFig(oDTTabQ.getNombreEmpresa(), " ") == 0)
                        btnResult[(i - 1)] = sTemp + "-ERROR" + ", " + "No se encuentram" + " " + "Datos";
                    else
                        btnResult[(i - 1)] = sTemp + "-" + oDTTabQ.getNombreEmpresa();
                    Array.Resize(ref btnResult, btnResult.Length + 1);
                }
            }
            catch (System.Exception ex)
            {
                {
                    // Any failure is only written to the console. The caller gets the array as far
                    // as it was built, or null if the failure came before the array was created.
                    QuabeVex.COBOL.Program.ConsoleIO.WriteLine((ex.Message));
                }
            }

            return btnResult;
        }

        [QuabeVex.COBOL.Info.DebugNameIDAttribute("00000040")]
        public static string[] LoadFavoritesAct()
        {
            MITADOR.TELTETIA.BOMENMAEFA oBOMENMAEFA;
            string[] btnResult = null;
            byte[] rLocalStorage;
            QuabeVex.COBOL.Program.RunUnitThread _MF_THREAD_STORAGE = default(QuabeVex.COBOL.Program.RunUnitThread);
            try
            {
                // The 8-byte area is allocated against the frame ProgramEnter returns. The finally
                // block exits that frame whether or not loading throws, and there is no catch, so
                // exceptions reach the caller.
                _MF_THREAD_STORAGE = QuabeVex.COBOL.Program.Control.ProgramEnter(typeof(FENSATIXLauncher).TypeHandle);
                rLocalStorage = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_THREAD_STORAGE, 8);
                btnResult = null;

                // The session key under "CLAVES" goes into the 8-byte field that CargarPorUsuario
                // reads as the user.
                QuabeVex.COBOL.Program.Helper.MoveStringToAlpha(rLocalStorage, 0, 8, WELTETEC.SESSION.FENSATIXSession.FindKey("CLAVES"), null);

                oBOMENMAEFA = new MITADOR.TELTETIA.BOMENMAEFA();
                btnResult = oBOMENMAEFA.CargarPorUsuario(new QuabeVex.COBOL.Program.Reference(rLocalStorage, 0, 8, -1744830464));
            }
            finally
            {
                QuabeVex.COBOL.Program.Control.ProgramExit(_MF_THREAD_STORAGE);
            }

            return btnResult;
        }

        [QuabeVex.COBOL.Info.DebugNameIDAttribute("00000056")]
        public static string[] LoadComprobantesAct()
        {
            MITADOR.TELTETIA.BOMENMAECP oBOMENMAECP;
            string[] btnResult = null;
            byte[] rLocalStorage;
            QuabeVex.COBOL.Program.RunUnitThread _MF_THREAD_STORAGE = default(QuabeVex.COBOL.Program.RunUnitThread);
            try
            {
                // Same steps as LoadFavoritesAct, with BOMENMAECP in place of BOMENMAEFA.
                _MF_THREAD_STORAGE = QuabeVex.COBOL.Program.Control.ProgramEnter(typeof(FENSATIXLauncher).TypeHandle);
                rLocalStorage = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_THREAD_STORAGE, 8);
                btnResult = null;

                QuabeVex.COBOL.Program.Helper.MoveStringToAlpha(rLocalStorage, 0, 8, WELTETEC.SESSION.FENSATIXSession.FindKey("CLAVES"), null);

                oBOMENMAECP = new MITADOR.TELTETIA.BOMENMAECP();
                btnResult = oBOMENMAECP.CargarPorUsuario(new QuabeVex.COBOL.Program.Reference(rLocalStorage, 0, 8, -1744830464));
            }
            finally
            {
                QuabeVex.COBOL.Program.Control.ProgramExit(_MF_THREAD_STORAGE);
            }

            return btnResult;
        }

        [QuabeVex.COBOL.Info.DebugNameIDAttribute("0000006C")]
        public virtual string LoadFilePath()
        {
            System.IO.StreamReader Objhl;
            string sUbica;
            byte[] rLocalStorage;
            QuabeVex.COBOL.Program.RunUnitThread _MF_THREAD_STORAGE = default(QuabeVex.COBOL.Program.RunUnitThread);
            try
            {
                // This is an instance method, so the frame is entered for this object rather than
                // for the type.
                _MF_THREAD_STORAGE = QuabeVex.COBOL.Program.Control.ProgramEnter((QuabeVex.COBOL.Program.IObjectControl)this);
                rLocalStorage = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_THREAD_STORAGE, 8);
                try
                {
                    // The name is relative, so the file is looked up in the process's current
                    // directory. Only its first line is returned, and an empty file gives null.
                    Objhl = new System.IO.StreamReader("Filepath.txt");
                    sUbica = Objhl.ReadLine();
                    Objhl.Close();
                }
                catch (System.Exception)
                {
                    {
                        // Any failure opening or reading the file ends here: a console message, "
                        // " as the result, and a wait for one line of console input before the
                        // method returns.
                        QuabeVex.COBOL.Program.ConsoleIO.WriteLine(("No se encuentra el archivo FILEPATH.TXT en FENSATIX"));
                        sUbica = " ";
                        QuabeVex.COBOL.Program.Helper.MoveStringToAlpha(rLocalStorage, 0, 1, QuabeVex.COBOL.Program.ConsoleIO.ReadLine(), this);
                    }
                }
            }
            finally
            {
                QuabeVex.COBOL.Program.Control.ProgramExit(_MF_THREAD_STORAGE);
            }

            return sUbica;
        }

        [QuabeVex.COBOL.Info.DebugNameIDAttribute("000004B2")]
        public static bool DelFavorite(string sParam)
        {
            WELTETEC.DALVIVIO.DTOMENMAEFA oDTOMENMAEFA;
            MITADOR.TELTETIA.BOMENMAEFA oBOMENMAEFA;
            byte[] rLocalStorage;
            bool bResult;
            QuabeVex.COBOL.Program.RunUnitThread _MF_THREAD_STORAGE = default(QuabeVex.COBOL.Program.RunUnitThread);
            try
            {
                _MF_THREAD_STORAGE = QuabeVex.COBOL.Program.Control.ProgramEnter(typeof(FENSATIXLauncher).TypeHandle);
                // 336 bytes: user key at 0 (8), name at 8 (100), program parameters at 112 (200)
                // and code at 312 (20).
                rLocalStorage = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_THREAD_STORAGE, 336);
                bResult = true;

                oDTOMENMAEFA = new WELTETEC.DALVIVIO.DTOMENMAEFA();
                QuabeVex.COBOL.Program.Helper.MoveStringToAlpha(rLocalStorage, 0, 8, WELTETEC.SESSION.FENSATIXSession.FindKey("CLAVES"), null);

                oBOMENMAEFA = new MITADOR.TELTETIA.BOMENMAEFA();

                int iPointer = 1;
                string[] sArrayParam = new string[3];
                // Splits on '-' from position 1 into the three receivers. "Ventas-VEN01-ZFAC01"
                // gives "Ventas", "VEN01" and "ZFAC01", and a '-' inside the name would shift
                // every later part.
                QuabeVex.COBOL.Program.Helper.Unstring(sParam, new[] { '-' }, (bool[])null, ref iPointer, sArrayParam, (char[])null);
                // Each part is moved only when the parts before it were found, so a missing part
                // leaves its field and all later fields as allocated.
                if (sArrayParam[0] != null)
                {
                    QuabeVex.COBOL.Program.Helper.MoveStringToAlpha(rLocalStorage, 8, 100, sArrayParam[0], null);
                    if (sArrayParam[1] != null)
                    {
                        QuabeVex.COBOL.Program.Helper.MoveStringToAlpha(rLocalStorage, 312, 20, sArrayParam[1], null);
                        if (sArrayParam[2] != null)
                        {
                            QuabeVex.COBOL.Program.Helper.MoveStringToAlpha(rLocalStorage, 112, 200, sArrayParam[2], null);
                        }
                    }
                }
                // Only the code and the user key identify the favourite to delete; the name and
                // parameters moved above are not passed.
                bResult = oBOMENMAEFA.Del(new QuabeVex.COBOL.Program.Reference(rLocalStorage, 312, 20, -1744830464),
                    new QuabeVex.COBOL.Program.Reference(rLocalStorage, 0, 8, -1744830464));
            }
            finally
            {
                QuabeVex.COBOL.Program.Control.ProgramExit(_MF_THREAD_STORAGE);
            }

            return bResult;
        }

        /// <summary>
        /// Splits sParam ("name-code-programparameters", as DelFavorite) into the buffer DelFavorite
        /// uses and hands the favourite of the session user to BOMENMAEFA: iAccion 0 adds it last,
        /// 1 moves it to the top, 2 one place up, 3 one place down.
        /// </summary>
        private static bool _MF_PERFORM_FAVORITO(string sParam, int iAccion)
        {
            MITADOR.TELTETIA.BOMENMAEFA oBOMENMAEFA;
            byte[] rLocalStorage;
            bool bResult;
            QuabeVex.COBOL.Program.RunUnitThread _MF_THREAD_STORAGE = default(QuabeVex.COBOL.Program.RunUnitThread);
            try
            {
                _MF_THREAD_STORAGE = QuabeVex.COBOL.Program.Control.ProgramEnter(typeof(FENSATIXLauncher).TypeHandle);
                rLocalStorage = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_THREAD_STORAGE, 336);
                QuabeVex.COBOL.Program.Helper.MoveStringToAlpha(rLocalStorage, 0, 8, WELTETEC.SESSION.FENSATIXSession.FindKey("CLAVES"), null);
                int iPointer = 1;
                string[] sArrayParam = new string[3];
                QuabeVex.COBOL.Program.Helper.Unstring(sParam, new[] { '-' }, (bool[])null, ref iPointer, sArrayParam, (char[])null);
                // Unlike DelFavorite, a missing part is moved as " ", so all three fields are set
                // before the business call.
                QuabeVex.COBOL.Program.Helper.MoveStringToAlpha(rLocalStorage, 8, 100, sArrayParam[0] ?? " ", null);
                QuabeVex.COBOL.Program.Helper.MoveStringToAlpha(rLocalStorage, 312, 20, sArrayParam[1] ?? " ", null);
                QuabeVex.COBOL.Program.Helper.MoveStringToAlpha(rLocalStorage, 112, 200, sArrayParam[2] ?? " ", null);
                oBOMENMAEFA = new MITADOR.TELTETIA.BOMENMAEFA();
                // Action 0 calls Add, which gets only the first 12 of the 200 parameter bytes.
                // Every other iAccion goes to Mover unchanged, so values beyond 3 reach it too.
                if (iAccion == 0)
                    bResult = oBOMENMAEFA.Add(new QuabeVex.COBOL.Program.Reference(rLocalStorage, 312, 20, -1744830464),
                        new QuabeVex.COBOL.Program.Reference(rLocalStorage, 0, 8, -1744830464),
                        new QuabeVex.COBOL.Program.Reference(rLocalStorage, 8, 100, -1744830464),
                        new QuabeVex.COBOL.Program.Reference(rLocalStorage, 112, 12, -1744830464));
                else
                    bResult = oBOMENMAEFA.Mover(new QuabeVex.COBOL.Program.Reference(rLocalStorage, 312, 20, -1744830464),
                        new QuabeVex.COBOL.Program.Reference(rLocalStorage, 0, 8, -1744830464), iAccion);
            }
            finally
            {
                QuabeVex.COBOL.Program.Control.ProgramExit(_MF_THREAD_STORAGE);
            }

            return bResult;
        }

        /// <summary>Adds the menu option in sParam last among the user's favourites.</summary>
        public static bool addFavorite(string sParam)
        {
            return _MF_PERFORM_FAVORITO(sParam, 0);
        }

        public static bool TopFavorite(string sParam)
        {
            return _MF_PERFORM_FAVORITO(sParam, 1);
        }

        public static bool UpFavorite(string sParam)
        {
            return _MF_PERFORM_FAVORITO(sParam, 2);
        }

        public static bool DownFavorite(string sParam)
        {
            return _MF_PERFORM_FAVORITO(sParam, 3);
        }

        /// <summary>
        /// "S" when sUsuario is a user of the company's TBL file and sClave its password, else
        /// "N". The third argument is not read (the login passes " ").
        /// </summary>
        public static string ValidarUsuarioPassword(string sUsuario, string sClave, string sParam)
        {
            return new MITADOR.TELTETIA.BOTBL_K_1().ValidarClave(sUsuario, sClave);
        }

        /// <summary>
        /// The cloud login: the password comes third (the second is " "); checked as
        /// ValidarUsuarioPassword does.
        /// </summary>
        public static string ValidarUsuarioPasswordNube(string sUsuario, string sParam, string sClave)
        {
            return new MITADOR.TELTETIA.BOTBL_K_1().ValidarClave(sUsuario, sClave);
        }

        [QuabeVex.COBOL.Info.DebugNameIDAttribute("0000054D")]
        public static void LoadConfigEmp()
        {
            // The DTO built here is replaced by the one Cargar returns. This is the load-and-store
            // step that LoadEmpresas starts with, without the per-company list.
            WELTETEC.DALVIVIO.DTOTBL_Q_1 oDTTabQ = new WELTETEC.DALVIVIO.DTOTBL_Q_1();
            MITADOR.TELTETIA.BOTBL_Q_1 oBOTabQ = new MITADOR.TELTETIA.BOTBL_Q_1();
            oDTTabQ = oBOTabQ.Cargar();
            WELTETEC.SESSION.FENSATIXSession.setDTOTBLQ(oDTTabQ);
        }

        [QuabeVex.COBOL.Info.DebugNameIDAttribute("00000562")]
        public static string LoadURL(int iCodigo)
        {
            MITADOR.TELTETIA.BORUTA oBORuta;
            byte[] rLocalStorage;
            QuabeVex.COBOL.Program.RunUnitThread _MF_THREAD_STORAGE = default(QuabeVex.COBOL.Program.RunUnitThread);
            try
            {
                _MF_THREAD_STORAGE = QuabeVex.COBOL.Program.Control.ProgramEnter(typeof(FENSATIXLauncher).TypeHandle);
                rLocalStorage = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_THREAD_STORAGE, 8);
                oBORuta = new MITADOR.TELTETIA.BORUTA();
                QuabeVex.COBOL.Program.Display.Store32bitAlpha(iCodigo, rLocalStorage, 0, 3, 9);
                // ObtenerURLporCodigo's answer is returned directly; the finally block still exits
                // the frame after that value is computed.
                return oBORuta.ObtenerURLporCodigo((uint)(iCodigo));
            }
            finally
            {
                QuabeVex.COBOL.Program.Control.ProgramExit(_MF_THREAD_STORAGE);
            }
        }

        /// <summary>
        /// Runs the COBOL program sProgram by name. It receives the session's 3072-byte call
        /// record, the 6-character parameter and the 20-character menu levels; the call record it
        /// leaves behind is loaded back into the session. The answer is the first character the
        /// program leaves in the parameter ("S", "P", "T" for ZURL and ZFELE).
        /// </summary>
        public static string ExecuteCall(string sProgram, string sParam, string sNiveles)
        {
            byte[] rLocalStorage;
            QuabeVex.COBOL.Program.RunUnitThread _MF_THREAD_STORAGE = default(QuabeVex.COBOL.Program.RunUnitThread);
            try
            {
                _MF_THREAD_STORAGE = QuabeVex.COBOL.Program.Control.ProgramEnter(typeof(FENSATIXLauncher).TypeHandle);
                // 3104 bytes: call record 0 to 3071, parameter 3072 to 3077, menu levels 3078 to
                // 3097. 3072 + 6 + 20 = 3098, so the last 6 bytes are not passed.
                rLocalStorage = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_THREAD_STORAGE, 3104);
                QuabeVex.COBOL.Program.Helper.MoveStringToAlpha(rLocalStorage, 0, 3072, WELTETEC.SESSION.FENSATIXSession.getLLA(), null);
                QuabeVex.COBOL.Program.Helper.MoveStringToAlpha(rLocalStorage, 3072, 6, sParam, null);
                QuabeVex.COBOL.Program.Helper.MoveStringToAlpha(rLocalStorage, 3078, 20, sNiveles, null);
                // Surrounding spaces in sProgram are dropped before the call, and a null sProgram
                // throws NullReferenceException before anything is called.
                QuabeVex.COBOL.Program.Control.Call(0u, sProgram.Trim(), new object[] {
                    new QuabeVex.COBOL.Program.Reference(rLocalStorage, 0, 3072, -1744830464),
                    new QuabeVex.COBOL.Program.Reference(rLocalStorage, 3072, 6, -1744830464),
                    new QuabeVex.COBOL.Program.Reference(rLocalStorage, 3078, 20, -1744830464) }, null);
                // The record is read back after the call, so whatever the program wrote into it
                // reaches the session for the next ExecuteCall.
                WELTETEC.SESSION.FENSATIXSession.setLLA(new QuabeVex.COBOL.Program.Reference(rLocalStorage, 0, 3072, -1744830464));
                return QuabeVex.COBOL.Program.Helper.MoveAlphaToString(rLocalStorage, 3072, 1, null);
            }
            finally
            {
                QuabeVex.COBOL.Program.Control.ProgramExit(_MF_THREAD_STORAGE);
            }
        }

        [System.Diagnostics.DebuggerHidden]
        public FENSATIXLauncher()
        {
        }

    }
}
