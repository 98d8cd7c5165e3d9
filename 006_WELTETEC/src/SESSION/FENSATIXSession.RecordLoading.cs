/*
 * Turns the fixed-layout call record into named session entries and back, using one offset table
 * for both directions. It also splits the cloud and payroll records into their own key sets.
 * LoadLLAFromString copies the text into a 3072-byte buffer, and PopulateArrayFromLLA clears
 * oSession and adds one trimmed entry per table row. LoadLLAFromArray reads each key back with
 * FindKey and writes it at the same offset and length. The cloud and payroll loaders move the text
 * into a 2424-byte buffer and pass fixed slices to updateKeyCloud and updateKeyNomina, and every
 * method brackets its work with Control.ProgramEnter and a ProgramExit in a finally block.
 */
using System;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;

namespace WELTETEC.SESSION
{
    /// <summary>
    /// The call-record (LLA) half of the session: the 3072-byte call record that NewFENSATIX hands
    /// over is split into "KEY|VALUE" entries of oSession and built back from them, and the cloud
    /// and payroll records are split into their dictionaries with the slots that
    /// ObtainStringFromSessionNube and ObtainStringFromSessionNomina write.
    /// </summary>
    [Settings(0, 4, 0), Charset("ASCII")]
    public static partial class FENSATIXSession
    {
        // Shared working storage: the process ID lives at offset 64 for 9 bytes.
        static FENSATIXSession()
        {
            // The 80 bytes are shared by the whole static class; moving a single space over the
            // full length pads the rest, so every byte starts as a space.
            workingStorage = new byte[80];
            Helper.MoveStringToAlpha(workingStorage, 0, 80, " ", null);
        }

        // Call record layout: key, offset, length. Values are kept without their trailing spaces.
        private static readonly object[,] _MF_LLA_FIELDS = {
            {"TSIIGO", 0, 1}, {"TPYME", 1, 1}, {"PAIS", 2, 2}, {"CONTPH-W", 4, 1}, {"EMP", 5, 3},
            {"CLAVES", 8, 8}, {"ADMON", 16, 8}, {"FECHA", 24, 8}, {"TIP-ENV", 32, 1}, {"PARAM", 33, 1},
            {"USANIIF-W", 34, 1}, {"EJENIIF-W", 35, 1}, {"ESNOMINANUBE", 36, 1}, {"MESLET", 37, 3},
            {"MONEDA", 40, 3}, {"PROGRAMAS-LENGTH", 43, 3}, {"CODIGO-PRED", 46, 10},
            {"NOM-MONEDA", 56, 20}, {"NOMEMP", 76, 50}, {"RAIZA", 126, 200}, {"PROGRAMAS-PATH", 326, 200},
            {"IMPRESOR", 526, 100}, {"ACERCADE-FILLER", 626, 2446}
        };

        /// <summary>
        /// Loads the session from the call record text; false when the text is empty.
        /// </summary>
        public static bool LoadLLAFromString(string sLinea)
        {
            bool LoadLLAFromString = false;
            RunUnitThread runUnit = default(RunUnitThread);
            // ProgramExit sits in the finally block so it runs on every path, including the early
            // return for empty text and any exception from the moves.
            try
            {
                runUnit = Control.ProgramEnter(typeof(FENSATIXSession).TypeHandle);
                byte[] LS_LLA = Control.AllocateLocalStorage(runUnit, 3072);
                // Text of only whitespace counts as empty too, so oSession is left as it was and
                // the method reports false.
                if (sLinea == null || sLinea.Trim().Length == 0)
                    return LoadLLAFromString;
                // Text longer than 3072 characters is cut at 3072 and shorter text is padded with
                // spaces, so each table field reads from a fixed position; for example the three
                // characters at offsets 5 to 7 become EMP.
                Helper.MoveStringToAlpha(LS_LLA, 0, 3072, sLinea, null);
                // The Reference covers the whole buffer from offset 0 for 3072 bytes, and
                // PopulateArrayFromLLA adds each table offset to rLLA.Index.
                PopulateArrayFromLLA(new Reference(LS_LLA, 0, 3072, -1744830464));
                LoadLLAFromString = true;
                return LoadLLAFromString;
            } finally {
                Control.ProgramExit(runUnit);
            }
        }

        private static void PopulateArrayFromLLA(Reference rLLA)
        {
            RunUnitThread runUnit = default(RunUnitThread);
            try
            {
                runUnit = Control.ProgramEnter(typeof(FENSATIXSession).TypeHandle);
                // Clearing first makes each load replace the whole entry set, so keys from a
                // previous record cannot survive.
                oSession.Clear();
                for (int i = 0; i < _MF_LLA_FIELDS.GetLength(0); i++)
                {
                    // A blank field is kept as " ", the value FindKey gives for "nothing there";
                    // an empty value would make FindKey return the entry before it.
                    string sVal = Helper.MoveAlphaToString(rLLA.Bytes, rLLA.Index + (int)_MF_LLA_FIELDS[i, 1], (int)_MF_LLA_FIELDS[i, 2], null).TrimEnd();
                    // For MESLET, bytes 37 to 39 holding "AB " trim to "AB"; three spaces trim to
                    // "" and are stored as " ".
                    LoadItemArray((string)_MF_LLA_FIELDS[i, 0], sVal.Length == 0 ? " " : sVal);
                }
            } finally {
                Control.ProgramExit(runUnit);
            }
        }

        /// <summary>
        /// Rebuilds the 3072-character call record from oSession, the reverse of
        /// PopulateArrayFromLLA: the buffer starts as all spaces, then each key's FindKey value is
        /// moved into its field, cut to the field length when longer and padded when shorter, so a
        /// key stored as " " gives a blank field.
        /// </summary>
        private static string LoadLLAFromArray()
        {
            RunUnitThread runUnit = default(RunUnitThread);
            try
            {
                runUnit = Control.ProgramEnter(typeof(FENSATIXSession).TypeHandle);
                byte[] LS_LLA = Control.AllocateLocalStorage(runUnit, 3072);
                Helper.MoveStringToAlpha(LS_LLA, 0, 3072, " ", null);
                for (int i = 0; i < _MF_LLA_FIELDS.GetLength(0); i++)
                {
                    Helper.MoveStringToAlpha(LS_LLA, (int)_MF_LLA_FIELDS[i, 1], (int)_MF_LLA_FIELDS[i, 2],
                        FindKey((string)_MF_LLA_FIELDS[i, 0]), null);
                }
                // The whole buffer is returned, trailing spaces included, so the result always has
                // the record's full length.
                return Helper.MoveAlphaToString(LS_LLA, 0, 3072, null);
            } finally {
                Control.ProgramExit(runUnit);
            }
        }

        /// <summary>
        /// The permission flags of the session user, one character a permission ("N" refuses
        /// it), from the user record set with setDTOTBLK.
        /// </summary>
        public static string getPermisos()
        {
            RunUnitThread runUnit = default(RunUnitThread);
            try
            {
                runUnit = Control.ProgramEnter(typeof(FENSATIXSession).TypeHandle);
                return oDTOTBLK.getPermisos();
            } finally {
                Control.ProgramExit(runUnit);
            }
        }

        /// <summary>
        /// Splits the 2424-byte cloud record into the keys ObtainStringFromSessionNube reads.
        /// </summary>
        public static bool LoadSessionNubefromString(string sLinea)
        {
            bool LoadSessionNubefromString = false;
            RunUnitThread runUnit = default(RunUnitThread);
            try
            {
                runUnit = Control.ProgramEnter(typeof(FENSATIXSession).TypeHandle);
                byte[] wsprocess_5 = Control.AllocateLocalStorage(runUnit, 2424);

                // The result is set to true before the moves, so only an exception thrown inside
                // the inner try turns it false; a record that is short or blank still loads and
                // reports true.
                LoadSessionNubefromString = true;
                try
                        {
                            {
                                // sLinea is padded or cut to 2424 bytes, and each key then gets a
                                // fixed slice, e.g. URL-TOKEN-W takes the 2000 bytes from 200 to
                                // 2199; values keep their trailing spaces, since nothing here
                                // trims them.
                                Helper.MoveStringToAlpha(wsprocess_5,0, 2424, sLinea,null);
                                updateKeyCloud("URL-MAIN-W", Helper.MoveAlphaToString(wsprocess_5,0, 200,null));
                                updateKeyCloud("URL-TOKEN-W", Helper.MoveAlphaToString(wsprocess_5,200, 2000,null));
                                updateKeyCloud("USUISIIGO1-W", Helper.MoveAlphaToString(wsprocess_5,2200, 100,null));
                                updateKeyCloud("CLAVEISIIGO1", Helper.MoveAlphaToString(wsprocess_5,2300, 50,null));
                                updateKeyCloud("UCLAVEISIIGO1", Helper.MoveAlphaToString(wsprocess_5,2350, 50,null));
                                updateKeyCloud("PAGOFACELECTO", Helper.MoveAlphaToString(wsprocess_5,2400, 1,null));
                                updateKeyCloud("ASOSETPRUEBAFE", Helper.MoveAlphaToString(wsprocess_5,2401, 1,null));
                                updateKeyCloud("URL-FECHAVEN-W", Helper.MoveAlphaToString(wsprocess_5,2408, 8,null));
                                updateKeyCloud("INDMENU", Helper.MoveAlphaToString(wsprocess_5,2416, 1,null));
                                updateKeyCloud("PASO-VAL-IDE-W", Helper.MoveAlphaToString(wsprocess_5,2416, 1,null));
                                updateKeyCloud("INDMENU-SOPORTE", Helper.MoveAlphaToString(wsprocess_5,2416, 1,null));
                            }
                        }
                        catch (Exception) {
                            {
                                LoadSessionNubefromString = false;
                            }
                        }

                return LoadSessionNubefromString;
            } finally {
                Control.ProgramExit(runUnit);
            }
        }

        /// <summary>
        /// Splits the 2424-byte payroll record into the keys ObtainStringFromSessionNomina reads.
        /// </summary>
        public static bool LoadSessionNominafromString(string sLinea)
        {
            bool LoadSessionNominafromString = false;
            RunUnitThread runUnit = default(RunUnitThread);
            try
            {
                runUnit = Control.ProgramEnter(typeof(FENSATIXSession).TypeHandle);
                byte[] wsprocess_5 = Control.AllocateLocalStorage(runUnit, 2424);

                // As in the cloud loader, only an exception from the moves below gives false.
                LoadSessionNominafromString = true;
                try
                        {
                            {
                                Helper.MoveStringToAlpha(wsprocess_5,0, 2424, sLinea,null);
                                // The payroll layout matches the cloud one for the first 2200
                                // bytes, then puts two one-byte flags at 2200 and 2201 before the
                                // 100-byte user name at 2202.
                                updateKeyNomina("URL-MAIN-NOMINA-W", Helper.MoveAlphaToString(wsprocess_5,0, 200,null));
                                updateKeyNomina("URL-TOKEN-NOMINA-W", Helper.MoveAlphaToString(wsprocess_5,200, 2000,null));
                                updateKeyNomina("PAGO-FE-NOMINA-W", Helper.MoveAlphaToString(wsprocess_5,2200, 1,null));
                                updateKeyNomina("FINALIZO-SETPRU-NOMINA-W", Helper.MoveAlphaToString(wsprocess_5,2201, 1,null));
                                updateKeyNomina("USUARIO-NOMINA-W", Helper.MoveAlphaToString(wsprocess_5,2202, 100,null));
                                updateKeyNomina("CLAVE-NOMINA-W", Helper.MoveAlphaToString(wsprocess_5,2302, 50,null));
                                updateKeyNomina("UCLAVEISIIGO1", Helper.MoveAlphaToString(wsprocess_5,2352, 50,null));
                                updateKeyNomina("URL-FECHAVEN-NOMINA-W", Helper.MoveAlphaToString(wsprocess_5,2408, 8,null));
                                updateKeyNomina("IND-MENU-NOMINA-W", Helper.MoveAlphaToString(wsprocess_5,2416, 1,null));
                                updateKeyNomina("PASO-VAL-IDE-NOMINA-W", Helper.MoveAlphaToString(wsprocess_5,2416, 1,null));
                            }
                        }
                        catch (Exception) {
                            {
                                LoadSessionNominafromString = false;
                            }
                        }

                return LoadSessionNominafromString;
            } finally {
                Control.ProgramExit(runUnit);
            }
        }
    }
}
