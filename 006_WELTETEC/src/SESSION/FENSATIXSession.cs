/*
 * Keeps process-wide session values in static fields: a list of "KEY|value" strings scanned in
 * order by FindKey and UpdateKey, and five separate string dictionaries (cloud, POS, Area3, Area4,
 * payroll). The dictionaries are filled from fixed-width records, and some are turned back into
 * records, through byte buffers laid out at fixed offsets. Every member brackets its work with
 * Control.ProgramEnter and a Control.ProgramExit in finally, so the run unit is released on return
 * or on an exception. TypeFENSATIX and TypeFENSATIXString derive product codes and names from the
 * TSIIGO and TPYME list entries.
 */
using System;
using System.Collections;
using WELTETEC.DALVIVIO;
using System.Collections.Generic;
using QuabeVex.COBOL.Program;

namespace WELTETEC.SESSION
{
    public static partial class FENSATIXSession
    {
        /// <summary>
        /// ProcessID reads and writes only the 9 bytes at offsets 64-72 of this array, so the array
        /// must hold at least 73 bytes before ProcessID is used.
        /// </summary>
        private static byte[] workingStorage;

        /// <summary>
        /// Each entry is a "NAME|value" string appended by LoadItemArray. Duplicates are kept, and
        /// FindKey and UpdateKey stop at the first entry whose name matches, so they never see a
        /// later entry with the same name. The field is public, so other code can also add or clear
        /// entries directly.
        /// </summary>
        public static ArrayList oSession = new ArrayList();
        /// <summary>
        /// Held only to be handed back through getDTOTBLQ and read by TypeFENSATIXString, which
        /// calls its FENSATIXGratuito and FENSATIXArriendo getters. setDTOTBLQ must therefore run
        /// before that method.
        /// </summary>
        private static DTOTBL_Q_1 oDTOTBLQ;
        /// <summary>
        /// Stored and returned as given by setDTOTBLK and getDTOTBLK; no other member here reads
        /// it.
        /// </summary>
        private static DTOTBL_K_1 oDTOTBLK;
        /// <summary>
        /// Cloud values keyed by the exact, case-sensitive strings used in updateKeyCloud,
        /// findKeyCloud, ObtainStringFromSessionNube and saveCloudFromString. Unlike oSession,
        /// these keys are not upper-cased.
        /// </summary>
        private static Dictionary<string, string> oSesionNube = new Dictionary<string, string>();
        /// <summary>
        /// Holds the POS record under the single key LLAMAPOS, stored by LoadSessionPOSfromString
        /// or savePOSFromString.
        /// </summary>
        private static Dictionary<string, string> oSesionPOS = new Dictionary<string, string>();
        /// <summary>
        /// Holds the user, screen, company and module fields split out of an Area3 record by
        /// LoadSessionArea3fromString or saveArea3FromString.
        /// </summary>
        private static Dictionary<string, string> oSesionArea3 = new Dictionary<string, string>();
        /// <summary>
        /// Holds the BTNUPD-LK flag written by the two Area4 loaders.
        /// </summary>
        private static Dictionary<string, string> oSesionArea4 = new Dictionary<string, string>();
        public static ArrayList aSessiones = new ArrayList();
        public static bool bManejaUsuarios = false;
        public static Int32 iCantUsers = 0;
        /// <summary>
        /// Payroll values, read back by ObtainStringFromSessionNomina under keys ending in NOMINA-W
        /// plus UCLAVEISIIGO1.
        /// </summary>
        private static Dictionary<string, string> oSesionNomina = new Dictionary<string, string>();
        /// <summary>
        /// Exposes the 9-byte field at offset 64 of workingStorage as a string, so get returns only
        /// the 9 characters held there, whatever length was set.
        /// </summary>
        public static string ProcessID
        {
            
            set
            {
                // Starts as default so the finally block can still pass a value to ProgramExit if
                // ProgramEnter itself throws.
                RunUnitThread runUnit = default(RunUnitThread);
                try
                {
                    // Enters the run unit for this class. Control.AllocateLocalStorage in other
                    // members takes the returned handle, so this call has to come first.
                    runUnit = Control.ProgramEnter(typeof(FENSATIXSession).TypeHandle);
                    string ws_ProcessID;
                    ws_ProcessID = value;
                    {
                        // Writes the value into the 9-byte field at offset 64; get reads back the
                        // same offset and length.
                        Helper.MoveStringToAlpha(workingStorage,64, 9, ws_ProcessID,null);
                    }
                } finally {
                    // Runs on every exit path and pairs with the ProgramEnter above; every member
                    // in this class repeats this enter/exit shape.
                    Control.ProgramExit(runUnit);
                }
            }
            
            get {
                RunUnitThread runUnit = default(RunUnitThread);
                try
                {
                    runUnit = Control.ProgramEnter(typeof(FENSATIXSession).TypeHandle);
                    string ws_ProcessID;
                    ws_ProcessID = Helper.MoveAlphaToString(workingStorage, 64, 9,null);
                    {
                        return ws_ProcessID;
                    }
                } finally {
                    Control.ProgramExit(runUnit);
                }
            }
        }

        /// <summary>
        /// Returns LoadLLAFromArray's text after passing it through a 3072-byte alphanumeric
        /// buffer, so the caller gets a field of that fixed width rather than the raw string.
        /// </summary>
        public static string getLLA () 
        {
            string getLLA = null;
            RunUnitThread runUnit = default(RunUnitThread);
            try
            {
                runUnit = Control.ProgramEnter(typeof(FENSATIXSession).TypeHandle);
                // Local storage is tied to runUnit, which is why it is allocated only after
                // ProgramEnter.
                byte[] LS_getLLA = Control.AllocateLocalStorage(runUnit, 3072);
            
                Helper.MoveStringToAlpha(LS_getLLA, 0, 3072, LoadLLAFromArray(), null);
                getLLA = Helper.MoveAlphaToString(LS_getLLA, 0, 3072, null);
                return getLLA;
            } finally {
                Control.ProgramExit(runUnit);
            }
        }

        /// <summary>
        /// Hands PopulateArrayFromLLA a 3072-byte view of the caller's bytes starting at
        /// sLLamado.Index, so the caller's buffer needs at least 3072 bytes from that index onward.
        /// </summary>
        public static void setLLA ( Reference sLLamado)
        {
            RunUnitThread runUnit = default(RunUnitThread);
            try
            {
                runUnit = Control.ProgramEnter(typeof(FENSATIXSession).TypeHandle);
                PopulateArrayFromLLA(new Reference(sLLamado.Bytes, sLLamado.Index, 3072, -1744830464));
            } finally {
                Control.ProgramExit(runUnit);
            }
        }

        /// <summary>
        /// Returns whatever setDTOTBLQ last stored, or null if it was never called.
        /// </summary>
        public static DTOTBL_Q_1 getDTOTBLQ () 
        {
            DTOTBL_Q_1 getDTOTBLQ = null;
            RunUnitThread runUnit = default(RunUnitThread);
            try
            {
                runUnit = Control.ProgramEnter(typeof(FENSATIXSession).TypeHandle);
                {
                    getDTOTBLQ = oDTOTBLQ;
                    return getDTOTBLQ;
                }
            } finally {
                Control.ProgramExit(runUnit);
            }
        }
        /// <summary>
        /// Replaces the cached table object. Null is accepted, and it makes TypeFENSATIXString
        /// throw on its next call.
        /// </summary>
        public static void setDTOTBLQ (DTOTBL_Q_1 vValue)
        {
            RunUnitThread runUnit = default(RunUnitThread);
            try
            {
                runUnit = Control.ProgramEnter(typeof(FENSATIXSession).TypeHandle);
                {
                    oDTOTBLQ = vValue;
                }
            } finally {
                Control.ProgramExit(runUnit);
            }
        }

        /// <summary>
        /// Returns the last object given to setDTOTBLK, or null.
        /// </summary>
        public static DTOTBL_K_1 getDTOTBLK () 
        {
            DTOTBL_K_1 getDTOTBLK = null;
            RunUnitThread runUnit = default(RunUnitThread);
            try
            {
                runUnit = Control.ProgramEnter(typeof(FENSATIXSession).TypeHandle);
                {
                    getDTOTBLK = oDTOTBLK;
                    return getDTOTBLK;
                }
            } finally {
                Control.ProgramExit(runUnit);
            }
        }
        /// <summary>
        /// Stores the reference itself, so later changes made through vValue are also seen through
        /// getDTOTBLK.
        /// </summary>
        public static void setDTOTBLK (DTOTBL_K_1 vValue)
        {
            RunUnitThread runUnit = default(RunUnitThread);
            try
            {
                runUnit = Control.ProgramEnter(typeof(FENSATIXSession).TypeHandle);
                {
                    oDTOTBLK = vValue;
                }
            } finally {
                Control.ProgramExit(runUnit);
            }
        }

        /// <summary>
        /// Appends one "NAME|value" entry to oSession. The name is stored as given, while FindKey
        /// and UpdateKey upper-case the key they search for, so only names passed in upper case can
        /// be found later. For example, LoadItemArray("Tpyme", "K") is never matched by
        /// FindKey("TPYME").
        /// </summary>
        private static void LoadItemArray (string sName , object oValue)
        {
            RunUnitThread runUnit = default(RunUnitThread);
            try
            {
                runUnit = Control.ProgramEnter(typeof(FENSATIXSession).TypeHandle);
                string sItem = null;
                string sVal = null;
                try
                        {
                            {
                                // A null oValue throws here; the catch below prints a message and
                                // the entry is not added.
                                sVal = oValue.ToString();
                                sVal.Replace("\\\\", "\\");
                                // For example, name "PAIS" with the integer 94 gives the entry
                                // "PAIS|94".
                                sItem = sName  + "|" + sVal;
                                oSession.Add(sItem);
                            }
                        }
                        catch (Exception e) {
                            {
                                // Errors are only written to the console; callers get no signal
                                // that nothing was added.
                                ConsoleIO.WriteLine("Error en  LoadItemArray");
                                ConsoleIO.WriteLine(e.Message);
                            }
                        }
            } finally {
                Control.ProgramExit(runUnit);
            }
        }

        /// <summary>
        /// Parses sLinea as a 32-bit integer and returns 0 on any failure. "42" gives 42, while
        /// null, "4a" and "3000000000" (beyond Int32.MaxValue) all give 0, so a real 0 cannot be
        /// told apart from a failed parse.
        /// </summary>
        private static int LoadInteger (string sLinea)
        {
            int LoadInteger = 0;
            RunUnitThread runUnit = default(RunUnitThread);
            try
            {
                runUnit = Control.ProgramEnter(typeof(FENSATIXSession).TypeHandle);
                try
                        {
                            {
                                LoadInteger = System.Int32.Parse(sLinea);
                            }
                        }
                        catch (Exception) {
                            {
                                LoadInteger = 0;
                            }
                        }
            
                return LoadInteger;
            } finally {
                Control.ProgramExit(runUnit);
            }
        }

        /// <summary>
        /// Returns the value of the first oSession entry whose name equals the upper-cased sKey. It
        /// returns " " when no name matches, and also when anything throws, including on a null
        /// sKey.
        /// </summary>
        public static string FindKey (string sKey)
        {
            string FindKey = null;
            RunUnitThread runUnit = default(RunUnitThread);
            try
            {
                runUnit = Control.ProgramEnter(typeof(FENSATIXSession).TypeHandle);
                string sItemKey = null;
                string sItemVal = null;
                string sTemp = null;
                int iMax = 0;
                uint xTbl = 0;

                {
                    // Default result when the list is empty or no name matches.
                    sTemp = " ";
                }
                try
                        {
                            {
                                // Only the search key is upper-cased, so stored names must already
                                // be upper case to match.
                                sKey = sKey.ToUpper();
                                iMax = oSession.Count;
                                // With an empty list iMax becomes -1. The loop test compares a
                                // uint with an int by widening both to long, so 0 <= -1 is false
                                // and the loop body never runs.
                                iMax = iMax - 1;
                                for (xTbl = 0; (xTbl <= iMax); xTbl = (uint)((xTbl + 1) % 1000000000))
                                {
                                    // A null entry in the list throws on ToString, and the method
                                    // then returns " ".
                                    string sLinea = oSession[(int)xTbl].ToString();

                                    {
                                        char[] delimiters = "|".ToCharArray();
                                        int pointer = 1;
                                        string[] parts = new string[2];

                                        // Fills the two-slot parts array from the line at the "|"
                                        // delimiter: first the name, then the value.
                                        Helper.Unstring(sLinea, delimiters, null, ref pointer, parts, null);
                                        if (parts[0] != null)
                                        {
                                            // Both variables keep their previous contents when a
                                            // part is null, so an entry without a value part
                                            // carries the value of the last entry that had one.
                                            sItemKey = parts[0];
                                            if (parts[1] != null)
                                                sItemVal = parts[1];
                                        }
                                    }
                                    // Ordinal, case-sensitive comparison. A stored "PAIS|94"
                                    // matches FindKey("pais") because the search key was
                                    // upper-cased first.
                                    if ((sItemKey == sKey))
                                    {

                                        {
                                            sTemp = sItemVal;
                                            sTemp.Replace("\\\\", "\\");
                                            // Stops at the first match, so earlier duplicates
                                            // shadow later ones.
                                            break;

                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception) {
                            {
                                sTemp = " ";
                            }
                        }

                FindKey = sTemp;
                return FindKey;
            } finally {
                Control.ProgramExit(runUnit);
            }
        }

        /// <summary>
        /// Replaces the first oSession entry named by the upper-cased sKey with "KEY|sValue",
        /// keeping its position in the list. If no entry matches, nothing is added, so UpdateKey
        /// only changes names already present.
        /// </summary>
        public static void UpdateKey (string sKey , string sValue)
        {
            RunUnitThread runUnit = default(RunUnitThread);
            try
            {
                runUnit = Control.ProgramEnter(typeof(FENSATIXSession).TypeHandle);
                string sItemKey = null;
                string sItemVal = null;
                int iMax = 0;
                uint xTbl = 0;
                try
                        {
                            {
                                // The rebuilt entry uses this upper-cased key, so a replaced entry
                                // always ends up with an upper-case name.
                                sKey = sKey.ToUpper();
                                iMax = oSession.Count;
                                iMax = iMax - 1;
                                for (xTbl = 0; (xTbl <= iMax); xTbl = (uint)((xTbl + 1) % 1000000000))
                                {
                                    string sLinea = oSession[(int)xTbl].ToString();

                                    {
                                        char[] delimiters = "|".ToCharArray();
                                        int pointer = 1;
                                        string[] parts = new string[2];

                                        Helper.Unstring(sLinea, delimiters, null, ref pointer, parts, null);
                                        if (parts[0] != null)
                                        {
                                            sItemKey = parts[0];
                                            if (parts[1] != null)
                                                sItemVal = parts[1];
                                        }
                                    }
                                    if ((sItemKey == sKey))
                                                {

                                        {
                                                    string sTemp;
                                                    // A null sValue still gives "KEY|", because string
                                                    // concatenation treats null as empty.
                                                    sTemp = sKey  + "|"  + sValue;
                                                    sTemp.Replace("\\\\", "\\");
                                                    // Writes the index and the old and new entry to the
                                                    // console on every successful update.
                                                    ConsoleIO.WriteLine((int)xTbl,9,0);
                                                    ConsoleIO.WriteLine(oSession[(int)xTbl]);
                                                    // Assigning by index leaves the list's order and
                                                    // count unchanged.
                                                    oSession[(int)xTbl] = sTemp;
                                                    ConsoleIO.WriteLine(oSession[(int)xTbl]);
                                                    // Only the first matching entry is replaced; later
                                                    // duplicates keep their old values.
                                                    break;

                                                }
                                            }
                                }

                                }
                        }
                        catch (Exception) {
                            {
                                // Any exception is swallowed, and the list stays as it was at that
                                // point.
                                sValue = " ";
                            }
                        }
            } finally {
                Control.ProgramExit(runUnit);
            }
        }

        /// <summary>
        /// Turns a two-digit month "01" to "12" into its three-letter name and writes it to the
        /// MESLET entry through UpdateKey; "13" also gives "DIC". Any other input, such as "1" or
        /// "00", leaves sMesLet null, so MESLET becomes "MESLET|" with an empty value. Nothing
        /// changes at all when oSession has no MESLET entry.
        /// </summary>
        public static void MesLetFENSATIX (string sNumMes)
        {
            RunUnitThread runUnit = default(RunUnitThread);
            try
            {
                runUnit = Control.ProgramEnter(typeof(FENSATIXSession).TypeHandle);
                string sMesLet = null;

                switch (sNumMes)
                        {
                            case "01":
                                sMesLet = "ENE";
                                break;

                            case "02":
                                sMesLet = "FEB";
                                break;

                            case "03":
                                sMesLet = "MAR";
                                break;

                            case "04":
                                sMesLet = "ABR";
                                break;

                            case "05":
                                sMesLet = "MAY";
                                break;

                            case "06":
                                sMesLet = "JUN";
                                break;

                            case "07":
                                sMesLet = "JUL";
                                break;

                            case "08":
                                sMesLet = "AGO";
                                break;

                            case "09":
                                sMesLet = "SEP";
                                break;

                            case "10":
                                sMesLet = "OCT";
                                break;

                            case "11":
                                sMesLet = "NOV";
                                break;

                            case "12":
                                sMesLet = "DIC";
                                break;

                            case "13":
                                sMesLet = "DIC";
                                break;
                        }
                // UpdateKey upper-cases "Meslet", so the entry must be stored under "MESLET".
                UpdateKey("Meslet", sMesLet);
            } finally {
                Control.ProgramExit(runUnit);
            }
        }

        /// <summary>
        /// Maps the one-letter TSIIGO code to a two-letter code, and only "J" also consults TPYME.
        /// A missing TSIIGO comes back from FindKey as " " and lands in default, as does any
        /// unlisted or lower-case letter.
        /// </summary>
        public static string TypeFENSATIX ()
        {
            string TypeFENSATIX = null;
            RunUnitThread runUnit = default(RunUnitThread);
            try
            {
                runUnit = Control.ProgramEnter(typeof(FENSATIXSession).TypeHandle);
                // Both values come from oSession as stored, with no trimming, and must equal the
                // case labels exactly.
                string strTipoFENSATIX = FindKey("TSIIGO");
                string strTpyme;
                strTpyme = FindKey("TPYME");
                // N and F both give "VE"; S and anything unmatched both give "ES".
                switch (strTipoFENSATIX)
                        {
                            case "S":
                                TypeFENSATIX = "ES";
                                break;

                            case "M":
                                TypeFENSATIX = "BA";
                                break;

                            case "N":
                                TypeFENSATIX = "VE";
                                break;

                            case "B":
                                TypeFENSATIX = "MI";
                                break;

                            case "E":
                                TypeFENSATIX = "PO";
                                break;

                            case "J":
                                // A TPYME of "K" selects "CN"; any other TPYME, including " " when
                                // it is missing, gives "CO".
                                if ((strTpyme == "K"))
                                {

                                    {
                                        TypeFENSATIX = "CN";
                                    }
                                }
                                else
                                {

                                    {
                                        TypeFENSATIX = "CO";
                                    }
                                }
                                break;

                            case "F":
                                TypeFENSATIX = "VE";
                                break;

                            case "G":
                                TypeFENSATIX = "GE";
                                break;

                            case "A":
                                TypeFENSATIX = "AU";
                                break;

                            case "C":
                                TypeFENSATIX = "CA";
                                break;

                            case "U":
                                TypeFENSATIX = "UN";
                                break;

                            case "V":
                                TypeFENSATIX = "PV";
                                break;

                            case "P":
                                TypeFENSATIX = "PE";
                                break;

                            case "I":
                                TypeFENSATIX = "IN";
                                break;

                            case "L":
                                TypeFENSATIX = "RH";
                                break;

                            case "K":
                                TypeFENSATIX = "NO";
                                break;

                            case "O":
                                TypeFENSATIX = "OF";
                                break;

                            case "R":
                                TypeFENSATIX = "PR";
                                break;
                            
                            default:
                                TypeFENSATIX = "ES";
                                break;
                        }
            
                return TypeFENSATIX;
            } finally {
                Control.ProgramExit(runUnit);
            }
        }

        /// <summary>
        /// Builds a display name from TSIIGO, TPYME, PAIS, CONTPH-W and the two oDTOTBLQ flags.
        /// oDTOTBLQ is read before the switch whatever TSIIGO is, and this method has no catch. A
        /// null oDTOTBLQ therefore throws NullReferenceException out to the caller.
        /// </summary>
        public static string TypeFENSATIXString ()
        {
            string TypeFENSATIXString = null;
            RunUnitThread runUnit = default(RunUnitThread);
            try
            {
                runUnit = Control.ProgramEnter(typeof(FENSATIXSession).TypeHandle);
                // 32-byte scratch record: PAIS in bytes 0-1, the FENSATIXGratuito flag in byte 8,
                // the FENSATIXArriendo flag in byte 16 and CONTPH-W in byte 24.
                byte[] wsNumSrv_1 = Control.AllocateLocalStorage(runUnit, 32);

                string strTipoFENSATIX = FindKey("TSIIGO");
                string strTpyme;
                string strVersion;
                byte bNumServ;
                strTpyme = FindKey("TPYME");
                // The field is two bytes wide, so only the first two characters of PAIS take part
                // in the number below.
                Helper.MoveStringToAlpha(wsNumSrv_1,0, 2, FindKey("PAIS"),null);
                Helper.MoveStringToAlpha(wsNumSrv_1,24, 1, FindKey("CONTPH-W"),null);
                // Reads bytes 0-1 as an unsigned two-digit display number; PAIS "94" gives 94, the
                // value the branches below test.
                bNumServ = BigDecimal.GetTruncUByte(BigDecimal.LoadDisplayU(wsNumSrv_1, 0, 2, 0), 2, 0);
                // Called on oDTOTBLQ without a null check, so setDTOTBLQ must have run first.
                Helper.MoveStringToAlpha(wsNumSrv_1, 8, 1, oDTOTBLQ.getFENSATIXGratuito(),null);
                Helper.MoveStringToAlpha(wsNumSrv_1,16, 1, oDTOTBLQ.getFENSATIXArriendo(),null);
                switch (strTipoFENSATIX)
                        {
                            case "S":
                                // For TPYME Y, bNumServ sets the base name, then the Gratuito flag
                                // and after it the Arriendo flag each replace it. When both bytes
                                // are 83, the Arriendo name wins. Example: PAIS "94" with both
                                // flags 83 gives "FENSATIX-Empresarial en Arriendo", while PAIS
                                // "57" with neither flag gives "FENSATIX-Pyme".
                                if ((strTpyme == "Y"))
                                {

                                    {
                                        if ((bNumServ == 94))
                                        {

                                            {
                                                strVersion = "FENSATIX-Empresarial";
                                            }
                                        }
                                        else
                                        {

                                            {
                                                strVersion = "FENSATIX-Pyme";
                                            }
                                        }
                                        if ((wsNumSrv_1[8] == 83))
                                        {

                                            {
                                                strVersion = " ";
                                                if ((bNumServ == 94))
                                                    strVersion = "FENSATIX-Empresarial Prueba";
                                                else
                                                    strVersion = "FENSATIX-PYME Prueba";
                                            }
                                        }
                                        if ((wsNumSrv_1[16] == 83))
                                        {

                                            {
                                                strVersion = " ";

                                                if ((bNumServ == 94))
                                                    strVersion = "FENSATIX-Empresarial en Arriendo";
                                                else
                                                    strVersion = "FENSATIX-PYME en Arriendo";
                                            }
                                        }
                                    }
                                }
                                else if ((strTpyme == "X"))
                                {

                                    {
                                        // TPYME X follows the same order as Y. Its only difference
                                        // is the base name "FENSATIX-Pyme " with a trailing space.
                                        if ((bNumServ == 94))
                                        {

                                            {
                                                strVersion = "FENSATIX-Empresarial";
                                            }
                                        }
                                        else
                                        {

                                            {
                                                strVersion = "FENSATIX-Pyme ";
                                            }
                                        }
                                        if ((wsNumSrv_1[8] == 83))
                                        {

                                            {
                                                strVersion = " ";
                                                if ((bNumServ == 94))
                                                    strVersion = "FENSATIX-Empresarial Prueba";
                                                else
                                                    strVersion = "FENSATIX-PYME Prueba";
                                            }
                                        }
                                        if ((wsNumSrv_1[16] == 83))
                                        {

                                            {
                                                strVersion = " ";

                                                if ((bNumServ == 94))
                                                    strVersion = "FENSATIX-Empresarial en Arriendo";
                                                else
                                                    strVersion = "FENSATIX-PYME en Arriendo";
                                            }
                                        }
                                    }
                                }
                                else
                                {

                                    {
                                        // Any TPYME other than Y or X, including " " when it is
                                        // missing, gives the standard name without looking at PAIS
                                        // or the flags.
                                        strVersion = "FENSATIX-Estandar";
                                    }
                                }
                                break;

                            case "J":
                                // TPYME K gives the Nube name and ignores both flags.
                                if ((strTpyme == "K"))
                                {

                                    {
                                        strVersion = " ";
                                        strVersion = "FENSATIX-Nube";
                                    }
                                }
                                else
                                {

                                    {
                                        // Otherwise Contador is the base name and an Arriendo byte
                                        // of 83 replaces it. A CONTPH-W byte of 80 is checked last
                                        // and replaces either, so with both set the result is the
                                        // Propiedad Horizontal name.
                                        strVersion = "FENSATIX-Contador";
                                        if ((wsNumSrv_1[16] == 83))
                                        {

                                            {
                                                strVersion = " ";
                                                strVersion = "Club FENSATIX para contadores";
                                            }
                                        }
                                        if ((wsNumSrv_1[24] == 80))
                                        {

                                            {
                                                strVersion = " ";
                                                strVersion = "Propiedad Horizontal para conjuntos residenciales";
                                            }
                                        }
                                    }
                                }
                                break;

                            // M, F, U, C and O each map straight to one name, with no other input
                            // involved.
                            case "M":
                                strVersion = "FENSATIX-Básico";
                                break;

                            case "F":
                                strVersion = "FENSATIX-Vendedor";
                                break;

                            case "U":
                                strVersion = "FENSATIX-Universitario";
                                break;

                            case "C":
                                strVersion = "FENSATIX-Cajero";
                                break;

                            case "O":
                                strVersion = "FENSATIX-Oficial";
                                break;
                            
                            // Unknown or missing TSIIGO gives "FENSATIX-Sin Definir", while
                            // TypeFENSATIX falls back to "ES" for the same input.
                            default:
                                strVersion = "FENSATIX-Sin Definir";
                                break;
                        }
                TypeFENSATIXString = strVersion;
                return TypeFENSATIXString;
            } finally {
                Control.ProgramExit(runUnit);
            }
        }

        /// <summary>
        /// Inserts or replaces sKey in oSesionNube. An existing key is removed first, so Add cannot
        /// throw on a duplicate. A null sKey throws ArgumentNullException inside; it is caught, and
        /// the call silently stores nothing.
        /// </summary>
        public static void updateKeyCloud (string sKey , string sValue)
        {
            RunUnitThread runUnit = default(RunUnitThread);
            try
            {
                runUnit = Control.ProgramEnter(typeof(FENSATIXSession).TypeHandle);
                try
                        {
                            {
                                            
                                // Recreates the dictionary if the field has been set to null, so
                                // the Add below has a store to write into.
                                if (oSesionNube == null)
                                    oSesionNube = new Dictionary<string, string>();

                                if (oSesionNube.ContainsKey(sKey))
                                    oSesionNube.Remove(sKey);

                                oSesionNube.Add(sKey, sValue);

                            }
                        }
                        catch (Exception) {
                            {
                                byte bCero = 0;
                                sValue = bCero.ToString();
                            }
                        }
            } finally {
                Control.ProgramExit(runUnit);
            }
        }

        /// <summary>
        /// Returns the stored value, " " when sKey is absent, or "0" when an exception occurs, such
        /// as on a null sKey. Byte 0 formatted with ToString gives "0".
        /// </summary>
        public static string findKeyCloud (string sKey)
        {
            string findKeyCloud = null;
            RunUnitThread runUnit = default(RunUnitThread);
            try
            {
                runUnit = Control.ProgramEnter(typeof(FENSATIXSession).TypeHandle);
                string strVal = null;

                try
                        {
                            {
                                // Whichever branch runs, a present key returns its stored string,
                                // which may itself be null because updateKeyCloud accepts null
                                // values.
                                if (oSesionNube.ContainsKey(sKey))
                                    oSesionNube.TryGetValue(sKey, out strVal);
                                else
                                    strVal = " ";

                            }
                        }
                        catch (Exception) {
                            {
                                byte bCero = 0;
                                strVal = bCero.ToString();
                            }
                        }

                findKeyCloud = strVal;
                return findKeyCloud;
            } finally {
                Control.ProgramExit(runUnit);
            }
        }

        /// <summary>
        /// Copies each cloud value into its fixed-width slot of a 2424-byte record (main URL 0-199,
        /// token 200-2199, user 2200-2299, then 50-byte fields) and returns the record, or " " when
        /// an error occurs.
        /// </summary>
        public static string ObtainStringFromSessionNube ()
        {
            string ObtainStringFromSessionNube = null;
            RunUnitThread runUnit = default(RunUnitThread);
            try
            {
                runUnit = Control.ProgramEnter(typeof(FENSATIXSession).TypeHandle);
                // This buffer has the same 2424-byte width as the record that saveCloudFromString
                // parses.
                byte[] wsprocess_5 = Control.AllocateLocalStorage(runUnit, 2424);

                string strFensatix;
                // Returned as is if any step below throws, so callers then get " " rather than a
                // 2424-character record.
                strFensatix = " ";
                try
                        {
                            {
                                // Each value goes into its fixed slot whatever its length; an
                                // absent key contributes the " " that findKeyCloud returns.
                                Helper.MoveStringToAlpha(wsprocess_5,0, 200, findKeyCloud("URL-MAIN-W"),null);
                                Helper.MoveStringToAlpha(wsprocess_5,200, 2000, findKeyCloud("URL-TOKEN-W"),null);
                                // The expiry field sits at 2408-2415, after the two one-byte flags
                                // at 2400 and 2401.
                                Helper.MoveStringToAlpha(wsprocess_5,2408, 8, findKeyCloud("URL-FECHAVEN-W"),null);
                                Helper.MoveStringToAlpha(wsprocess_5,2200, 100, findKeyCloud("USUISIIGO1-W"),null);
                                Helper.MoveStringToAlpha(wsprocess_5,2300, 50, findKeyCloud("CLAVEISIIGO1"),null);
                                Helper.MoveStringToAlpha(wsprocess_5,2350, 50, findKeyCloud("UCLAVEISIIGO1"),null);
                                Helper.MoveStringToAlpha(wsprocess_5,2400, 1, findKeyCloud("PAGOFACELECTO"),null);
                                Helper.MoveStringToAlpha(wsprocess_5,2401, 1, findKeyCloud("ASOSETPRUEBAFE"),null);
                                // INDMENU, PASO-VAL-IDE-W and INDMENU-SOPORTE all target byte
                                // 2416, so only INDMENU-SOPORTE's first character survives. A
                                // missing INDMENU-SOPORTE leaves " " there.
                                Helper.MoveStringToAlpha(wsprocess_5,2416, 1, findKeyCloud("INDMENU"),null);
                                Helper.MoveStringToAlpha(wsprocess_5,2416, 1, findKeyCloud("PASO-VAL-IDE-W"),null);
                                Helper.MoveStringToAlpha(wsprocess_5,2416, 1, findKeyCloud("INDMENU-SOPORTE"),null);
                                // Reads all 2424 bytes back, including bytes 2402-2407 and
                                // 2417-2423, which no field here writes.
                                strFensatix = Helper.MoveAlphaToString(wsprocess_5,0, 2424,null);
                            }
                        }
                        catch (Exception) {
                            {
                                strFensatix = " ";
                            }
                        }

                ObtainStringFromSessionNube = strFensatix;
                return ObtainStringFromSessionNube;
            } finally {
                Control.ProgramExit(runUnit);
            }
        }

        /// <summary>
        /// Copies sSIIGOPOS into local storage laid out as in ObtainStringFromSessionNube and
        /// stores each field from there.
        /// </summary>
        public static bool saveCloudFromString (ref string sSIIGOPOS)
        {
            bool saveCloudFromString = false;
            RunUnitThread runUnit = default(RunUnitThread);
            try
            {
                runUnit = Control.ProgramEnter(typeof(FENSATIXSession).TypeHandle);
                uint wsDd_1 = 0;
                byte[] wsprocess_5 = Control.AllocateLocalStorage(runUnit, 2424);

                // Starts true, and only an exception below turns it false.
                saveCloudFromString = true;
                try
                        {
                            {
                                // These keys are the ones ObtainStringFromSessionNube reads; the
                                // dictionary is case-sensitive.
                                Helper.MoveStringToAlpha(wsprocess_5,0, 2424, sSIIGOPOS,null);
                                // Only six keys are stored back from the record. The flags that
                                // ObtainStringFromSessionNube writes at 2400, 2401 and 2416 are
                                // not read from the input.
                                updateKeyCloud("URL-MAIN-W", Helper.MoveAlphaToString(wsprocess_5,0, 200,null));
                                updateKeyCloud("URL-TOKEN-W", Helper.MoveAlphaToString(wsprocess_5,200, 2000,null));

                                Display.Store32bitUAlpha(wsDd_1, wsprocess_5,2400, 8, 8);
                                updateKeyCloud("URL-FECHAVEN-W", Helper.MoveAlphaToString(wsprocess_5,2400, 8,null));
                                // The user, password and second-password slots match
                                // ObtainStringFromSessionNube: 2200-2299, 2300-2349 and 2350-2399.
                                updateKeyCloud("USUISIIGO1-W", Helper.MoveAlphaToString(wsprocess_5,2200, 100,null));
                                updateKeyCloud("CLAVEISIIGO1", Helper.MoveAlphaToString(wsprocess_5,2300, 50,null));
                                updateKeyCloud("UCLAVEISIIGO1", Helper.MoveAlphaToString(wsprocess_5,2350, 50,null));
                            }
                        }
                        catch (Exception) {
                            {
                                // updateKeyCloud swallows its own errors, so only failures in the
                                // moves themselves reach this catch.
                                saveCloudFromString = false;
                            }
                        }
            
                return saveCloudFromString;
            } finally {
                Control.ProgramExit(runUnit);
            }
        }

        /// <summary>
        /// Same remove-then-add upsert as updateKeyCloud, applied to oSesionPOS; errors, including
        /// a null sKey, are swallowed.
        /// </summary>
        public static void updateKeyPOS (string sKey , string sValue)
        {
            RunUnitThread runUnit = default(RunUnitThread);
            try
            {
                runUnit = Control.ProgramEnter(typeof(FENSATIXSession).TypeHandle);
                try
                        {
                            {
                                if (oSesionPOS == null)
                                    oSesionPOS = new Dictionary<string, string>();

                                if (oSesionPOS.ContainsKey(sKey))
                                    oSesionPOS.Remove(sKey);

                                oSesionPOS.Add(sKey, sValue);
                            }
                        }
                        catch (Exception) {
                            {
                                byte bCero = 0;
                                sValue = bCero.ToString();
                            }
                        }
            } finally {
                Control.ProgramExit(runUnit);
            }
        }

        /// <summary>
        /// Same lookup rules as findKeyCloud: " " for an absent key and "0" when the lookup throws.
        /// </summary>
        public static string findKeyPOS (string sKey)
        {
            string findKeyPOS = null;
            RunUnitThread runUnit = default(RunUnitThread);
            try
            {
                runUnit = Control.ProgramEnter(typeof(FENSATIXSession).TypeHandle);
                string strVal = null;

                try
                        {

                            {
                                if (oSesionPOS.ContainsKey(sKey))
                                    oSesionPOS.TryGetValue(sKey, out strVal);
                                else
                                    strVal = " ";
                            }
                        }
                        catch (Exception) {
                            {
                                byte bCero = 0;
                                strVal = bCero.ToString();
                            }
                        }

                findKeyPOS = strVal;
                return findKeyPOS;
            } finally {
                Control.ProgramExit(runUnit);
            }
        }

        /// <summary>
        /// Fits sLinea into the first 1450 bytes of a 1456-byte buffer and stores those 1450
        /// characters under LLAMAPOS; the last 6 bytes are not used. It does the same work as
        /// savePOSFromString, taking the string by value instead of by ref.
        /// </summary>
        public static bool LoadSessionPOSfromString (string sLinea)
        {
            bool LoadSessionPOSfromString = false;
            RunUnitThread runUnit = default(RunUnitThread);
            try
            {
                runUnit = Control.ProgramEnter(typeof(FENSATIXSession).TypeHandle);
                byte[] wsdatossiigo_3 = Control.AllocateLocalStorage(runUnit, 1456);

                LoadSessionPOSfromString = true;
                try
                        {
                            {
                                Helper.MoveStringToAlpha(wsdatossiigo_3,0, 1450, sLinea,null);
                                // Replaces any earlier LLAMAPOS, so only the latest record is
                                // kept.
                                updateKeyPOS("LLAMAPOS", Helper.MoveAlphaToString(wsdatossiigo_3,0, 1450,null));
                            }
                        }
                        catch (Exception) {
                            {
                                LoadSessionPOSfromString = false;
                            }
                        }
            
                return LoadSessionPOSfromString;
            } finally {
                Control.ProgramExit(runUnit);
            }
        }

        /// <summary>
        /// Returns the LLAMAPOS record at its 1450-byte width. When LLAMAPOS was never stored,
        /// findKeyPOS gives " ", and that is what goes into the field.
        /// </summary>
        public static string ObtainStringFromSessionPOS ()
        {
            string ObtainStringFromSessionPOS = null;
            RunUnitThread runUnit = default(RunUnitThread);
            try
            {
                runUnit = Control.ProgramEnter(typeof(FENSATIXSession).TypeHandle);
                byte[] wsdatossiigo_3 = Control.AllocateLocalStorage(runUnit, 1456);

                string strFensatix;
                strFensatix = " ";
                try
                        {
                            {
                                Helper.MoveStringToAlpha(wsdatossiigo_3,0, 1450, findKeyPOS("LLAMAPOS"),null);
                                strFensatix = Helper.MoveAlphaToString(wsdatossiigo_3,0, 1450,null);
                            }
                        }
                        catch (Exception) {
                            {
                                strFensatix = " ";
                            }
                        }

                ObtainStringFromSessionPOS = strFensatix;
                return ObtainStringFromSessionPOS;
            } finally {
                Control.ProgramExit(runUnit);
            }
        }

        /// <summary>
        /// Stores sSIIGOPOS, padded or cut to 1450 characters, as LLAMAPOS in the POS dictionary.
        /// </summary>
        public static bool savePOSFromString (ref string sSIIGOPOS)
        {
            bool savePOSFromString = false;
            RunUnitThread runUnit = default(RunUnitThread);
            try
            {
                runUnit = Control.ProgramEnter(typeof(FENSATIXSession).TypeHandle);
                byte[] wsdatossiigo_3 = Control.AllocateLocalStorage(runUnit, 1456);

                savePOSFromString = true;
                try
                        {
                            {
                                // sSIIGOPOS is passed by ref but only read, so the caller's string
                                // is left unchanged.
                                Helper.MoveStringToAlpha(wsdatossiigo_3,0, 1450, sSIIGOPOS,null);
                                updateKeyPOS("LLAMAPOS", Helper.MoveAlphaToString(wsdatossiigo_3,0, 1450,null));
                            }
                        }
                        catch (Exception) {
                            {
                                savePOSFromString = false;
                            }
                        }
            
                return savePOSFromString;
            } finally {
                Control.ProgramExit(runUnit);
            }
        }

        /// <summary>
        /// Same upsert pattern on oSesionArea3; a null sKey is swallowed and nothing is stored.
        /// </summary>
        public static void updateKeyArea3 (string sKey , string sValue)
        {
            RunUnitThread runUnit = default(RunUnitThread);
            try
            {
                runUnit = Control.ProgramEnter(typeof(FENSATIXSession).TypeHandle);
                try
                        {
                            {
                                if (oSesionArea3 == null)
                                    oSesionArea3 = new Dictionary<string, string>();

                                if (oSesionArea3.ContainsKey(sKey))
                                    oSesionArea3.Remove(sKey);

                                oSesionArea3.Add(sKey, sValue);

                            }
                            
                        }
                        catch (Exception) {
                            {
                                byte bCero = 0;
                                sValue = bCero.ToString();
                            }
                        }
            } finally {
                Control.ProgramExit(runUnit);
            }
        }

        /// <summary>
        /// Returns " " for an absent key and "0" if the lookup throws.
        /// </summary>
        public static string findKeyArea3 (string sKey)
        {
            string findKeyArea3 = null;
            RunUnitThread runUnit = default(RunUnitThread);
            try
            {
                runUnit = Control.ProgramEnter(typeof(FENSATIXSession).TypeHandle);
                string strVal = null;

                try
                        {
                            {
                                if (oSesionArea3.ContainsKey(sKey))
                                    oSesionArea3.TryGetValue(sKey, out strVal);
                                else
                                    strVal = " ";

                            }
                        }
                        catch (Exception) {
                            {
                                byte bCero = 0;
                                strVal = bCero.ToString();
                            }
                        }

                findKeyArea3 = strVal;
                return findKeyArea3;
            } finally {
                Control.ProgramExit(runUnit);
            }
        }

        /// <summary>
        /// Fills 78 bytes of an 80-byte record from sLinea and splits them into Area3 keys: name
        /// 0-29, video resolution 30-32, user 33-35, companies 36-40, modules 41-76 and LLAMAEXP at
        /// 77.
        /// </summary>
        public static bool LoadSessionArea3fromString (string sLinea)
        {
            bool LoadSessionArea3fromString = false;
            RunUnitThread runUnit = default(RunUnitThread);
            try
            {
                runUnit = Control.ProgramEnter(typeof(FENSATIXSession).TypeHandle);
                byte[] wsdatossiigo_3 = Control.AllocateLocalStorage(runUnit, 80);

                string usuario;
                LoadSessionArea3fromString = true;

                try
                        {
                            {
                                Helper.MoveStringToAlpha(wsdatossiigo_3,0, 78, sLinea,null);
                                updateKeyArea3("NOM-USU-LK", Helper.MoveAlphaToString(wsdatossiigo_3,0, 30,null));
                                updateKeyArea3("VIDEO-RESOL-LK", Helper.MoveAlphaToString(wsdatossiigo_3,30, 3,null));
                                // The user field is converted through a number, so the stored text
                                // is the ushort's ToString with no leading zeros; bytes "007" give
                                // "7". saveArea3FromString instead stores the three characters as
                                // they are.
                                usuario = ((ushort)Display.Load32bitU(wsdatossiigo_3, 33, 3)).ToString();
                                updateKeyArea3("USUARIO-LK", usuario);
                                updateKeyArea3("EMPS-LK", Helper.MoveAlphaToString(wsdatossiigo_3,36, 5,null));
                                updateKeyArea3("MODULOS-LK", Helper.MoveAlphaToString(wsdatossiigo_3,41, 36,null));
                                updateKeyArea3("LLAMAEXP-LK", Helper.MoveAlphaToString(wsdatossiigo_3,77, 1,null));
                            }
                        }
                        catch (Exception) {
                            {
                                // Keys updated before a failure keep their new values, so a false
                                // result can leave Area3 partly refreshed.
                                LoadSessionArea3fromString = false;
                            }
                        }
            
                return LoadSessionArea3fromString;
            } finally {
                Control.ProgramExit(runUnit);
            }
        }

        /// <summary>
        /// Uses a different layout from LoadSessionArea3fromString (companies at 33, user at 80),
        /// and reads the fields from sFENSATIXAra3.
        /// </summary>
        public static bool saveArea3FromString (ref string sFENSATIXAra3)
        {
            bool saveArea3FromString = false;
            RunUnitThread runUnit = default(RunUnitThread);
            try
            {
                runUnit = Control.ProgramEnter(typeof(FENSATIXSession).TypeHandle);
                // An 88-byte record, all of it filled from sFENSATIXAra3.
                byte[] wsdatossiigo_3 = Control.AllocateLocalStorage(runUnit, 88);

                saveArea3FromString = true;
                try
                        {
                            {
                                Helper.MoveStringToAlpha(wsdatossiigo_3,0, 88, sFENSATIXAra3,null);
                                // The remaining offsets are name 0-29, video resolution 30-32,
                                // modules 38-73 and LLAMAEXP at 74. Bytes 75-79 and 83-87 are
                                // never read.
                                updateKeyArea3("NOM-USU-LK", Helper.MoveAlphaToString(wsdatossiigo_3,0, 30,null));
                                updateKeyArea3("VIDEO-RESOL-LK", Helper.MoveAlphaToString(wsdatossiigo_3,30, 3,null));
                                // Stored as raw text, keeping any leading zeros or spaces.
                                updateKeyArea3("USUARIO-LK", Helper.MoveAlphaToString(wsdatossiigo_3,80, 3,null));
                                updateKeyArea3("EMPS-LK", Helper.MoveAlphaToString(wsdatossiigo_3,33, 5,null));
                                updateKeyArea3("MODULOS-LK", Helper.MoveAlphaToString(wsdatossiigo_3,38, 36,null));
                                updateKeyArea3("LLAMAEXP-LK", Helper.MoveAlphaToString(wsdatossiigo_3,74, 1,null));
                            }
                        }
                        catch (Exception) {
                            {
                                saveArea3FromString = false;
                            }
                        }
            
                return saveArea3FromString;
            } finally {
                Control.ProgramExit(runUnit);
            }
        }

        /// <summary>
        /// Same remove-then-add upsert on oSesionArea4; errors, including a null sKey, are
        /// swallowed.
        /// </summary>
        public static void updateKeyArea4 (string sKey , string sValue)
        {
            RunUnitThread runUnit = default(RunUnitThread);
            try
            {
                runUnit = Control.ProgramEnter(typeof(FENSATIXSession).TypeHandle);
                try
                        {
                            {
                                if (oSesionArea4 == null)
                                    oSesionArea4 = new Dictionary<string, string>();

                                if (oSesionArea4.ContainsKey(sKey))
                                    oSesionArea4.Remove(sKey);

                                oSesionArea4.Add(sKey, sValue);
                            }
                        }
                        catch (Exception) {
                            {
                                byte bCero = 0;
                                sValue = bCero.ToString();
                            }
                        }
            } finally {
                Control.ProgramExit(runUnit);
            }
        }

        /// <summary>
        /// Returns " " for an absent key and "0" if the lookup throws.
        /// </summary>
        public static string findKeyArea4 (string sKey)
        {
            string findKeyArea4 = null;
            RunUnitThread runUnit = default(RunUnitThread);
            try
            {
                runUnit = Control.ProgramEnter(typeof(FENSATIXSession).TypeHandle);
                string strVal = null;

                try
                        {
                            {
                                if (oSesionArea4.ContainsKey(sKey))
                                    oSesionArea4.TryGetValue(sKey, out strVal);
                                else
                                    strVal = " ";
                            }
                        }
                        catch (Exception) {
                            {
                                byte bCero = 0;
                                strVal = bCero.ToString();
                            }
                        }

                findKeyArea4 = strVal;
                return findKeyArea4;
            } finally {
                Control.ProgramExit(runUnit);
            }
        }

        /// <summary>
        /// Reads the first character of sLinea as a one-digit unsigned number and stores it as text
        /// under BTNUPD-LK. The buffer has 8 bytes, but only byte 0 is used.
        /// </summary>
        public static bool LoadSessionArea4fromString (string sLinea)
        {
            bool LoadSessionArea4fromString = false;
            RunUnitThread runUnit = default(RunUnitThread);
            try
            {
                runUnit = Control.ProgramEnter(typeof(FENSATIXSession).TypeHandle);
                byte[] wsdatossiigo_3 = Control.AllocateLocalStorage(runUnit, 8);

                string btnUpd;
                LoadSessionArea4fromString = true;
                try
                        {
                            {
                                Helper.MoveStringToAlpha(wsdatossiigo_3,0, 1, sLinea,null);
                                // Converting through a byte means the stored text is the number's
                                // decimal form, not the original character.
                                btnUpd = ((byte)Display.Load32bitU(wsdatossiigo_3, 0, 1)).ToString();
                                updateKeyArea4("BTNUPD-LK", btnUpd);
                            }
                        }
                        catch (Exception) {
                            {
                                LoadSessionArea4fromString = false;
                            }
                        }
            
                return LoadSessionArea4fromString;
            } finally {
                Control.ProgramExit(runUnit);
            }
        }

        /// <summary>
        /// Stores the first character of sFENSATIXAra4 as the button flag.
        /// </summary>
        public static bool saveArea4FromString (ref string sFENSATIXAra4)
        {
            bool saveArea4FromString = false;
            RunUnitThread runUnit = default(RunUnitThread);
            try
            {
                runUnit = Control.ProgramEnter(typeof(FENSATIXSession).TypeHandle);
                byte[] wsdatossiigo_3 = Control.AllocateLocalStorage(runUnit, 8);

                saveArea4FromString = true;
                try
                        {
                            {
                                Helper.MoveStringToAlpha(wsdatossiigo_3,0, 1, sFENSATIXAra4,null);
                                // Unlike LoadSessionArea4fromString, the character is stored as
                                // is, with no numeric conversion.
                                updateKeyArea4("BTNUPD-LK", Helper.MoveAlphaToString(wsdatossiigo_3,0, 1,null));
                            }
                        }
                        catch (Exception) {
                            {
                                saveArea4FromString = false;
                            }
                        }
            
                return saveArea4FromString;
            } finally {
                Control.ProgramExit(runUnit);
            }
        }

        //--------------------------NOMINA MANEJO SESIÓN 
        public static void updateKeyNomina (string sKey , string sValue)
        {
            // Same remove-then-add upsert as the other areas, on the payroll dictionary; errors,
            // including a null sKey, are swallowed.
            RunUnitThread runUnit = default(RunUnitThread);
            try
            {
                runUnit = Control.ProgramEnter(typeof(FENSATIXSession).TypeHandle);
                try
                        {
                            {
                                if (oSesionNomina == null)
                                    oSesionNomina = new Dictionary<string, string>();

                                if (oSesionNomina.ContainsKey(sKey))
                                    oSesionNomina.Remove(sKey);

                                oSesionNomina.Add(sKey, sValue);
                            }
                        }
                        catch (Exception) {
                            {
                                byte bCero = 0;
                                sValue = bCero.ToString();
                            }
                        }
            } finally {
                Control.ProgramExit(runUnit);
            }
        }

        /// <summary>
        /// Returns " " for an absent key and "0" if the lookup throws.
        /// </summary>
        public static string findKeyNomina (string sKey)
        {
            string findKeyNomina = null;
            RunUnitThread runUnit = default(RunUnitThread);
            try
            {
                runUnit = Control.ProgramEnter(typeof(FENSATIXSession).TypeHandle);
                string strVal = null;

                try
                        {
                            {
                                if (oSesionNomina.ContainsKey(sKey))
                                    oSesionNomina.TryGetValue(sKey, out strVal);
                                else
                                    strVal = " ";
                            }
                        }
                        catch (Exception) {
                            {
                                byte bCero = 0;
                                strVal = bCero.ToString();
                            }
                        }

                findKeyNomina = strVal;
                return findKeyNomina;
            } finally {
                Control.ProgramExit(runUnit);
            }
        }

        /// <summary>
        /// Fills a 2424-byte payroll record from the payroll dictionary and returns it. The
        /// flags are at 2200-2201 here, pushing user, password and second password to 2202, 2302
        /// and 2352.
        /// </summary>
        public static string ObtainStringFromSessionNomina ()
        {
            string ObtainStringFromSessionNomina = null;
            RunUnitThread runUnit = default(RunUnitThread);
            try
            {
                runUnit = Control.ProgramEnter(typeof(FENSATIXSession).TypeHandle);
                // Same 2424-byte width as the cloud record, but filled with the payroll layout.
                byte[] wsprocess_5 = Control.AllocateLocalStorage(runUnit, 2424);

                string strFensatix;
                strFensatix = " ";

                try{
                            Helper.MoveStringToAlpha(wsprocess_5,0, 200, findKeyNomina("URL-MAIN-NOMINA-W"),null);
                            Helper.MoveStringToAlpha(wsprocess_5,200, 2000, findKeyNomina("URL-TOKEN-NOMINA-W"),null);
                            Helper.MoveStringToAlpha(wsprocess_5,2408, 8, findKeyNomina("URL-FECHAVEN-NOMINA-W"),null);
                            Helper.MoveStringToAlpha(wsprocess_5,2202, 100, findKeyNomina("USUARIO-NOMINA-W"),null);
                            Helper.MoveStringToAlpha(wsprocess_5,2302, 50, findKeyNomina("CLAVE-NOMINA-W"),null);
                            // Reads UCLAVEISIIGO1 from the payroll dictionary, not the cloud one,
                            // so it appears here only if it was stored with updateKeyNomina.
                            Helper.MoveStringToAlpha(wsprocess_5,2352, 50, findKeyNomina("UCLAVEISIIGO1"),null);
                            Helper.MoveStringToAlpha(wsprocess_5,2200, 1, findKeyNomina("PAGO-FE-NOMINA-W"),null);
                            Helper.MoveStringToAlpha(wsprocess_5,2201, 1, findKeyNomina("FINALIZO-SETPRU-NOMINA-W"),null);
                            // IND-MENU-NOMINA-W and PASO-VAL-IDE-NOMINA-W share byte 2416, so the
                            // second write wins. A missing PASO-VAL-IDE-NOMINA-W puts " " over the
                            // first value.
                            Helper.MoveStringToAlpha(wsprocess_5,2416, 1, findKeyNomina("IND-MENU-NOMINA-W"),null);
                            Helper.MoveStringToAlpha(wsprocess_5,2416, 1, findKeyNomina("PASO-VAL-IDE-NOMINA-W"),null);
                            strFensatix = Helper.MoveAlphaToString(wsprocess_5,0, 2424,null);
                        }
                        catch (Exception) {
                            {
                                // Any exception returns a single " " instead of a 2424-character
                                // record, so callers cannot rely on the width.
                                strFensatix = " ";
                            }
                        }

                ObtainStringFromSessionNomina = strFensatix;
                return ObtainStringFromSessionNomina;
            } finally {
                Control.ProgramExit(runUnit);
            }
        }

    }
}
