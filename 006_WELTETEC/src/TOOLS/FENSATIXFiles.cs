/*
 * Sets up and maintains the files FENSATIX runs with, working against two roots: the program
 * folder from the session key PROGRAMAS-PATH, and a data folder built by joining the RAIZA and EMP
 * keys. ConfigFilesFENSATIX is the main entry point. It calls CreateDir for the data subfolders,
 * uses CopyFilesProgData to copy data and index files from the program folder into the data
 * folder, then uses CopyFilesFromDir to copy template files. A small text config, FENSATIX.CFG,
 * holds a "[FontSize] n" line that ReadSIIGOCFG parses and WriteSIIGOCFG rewrites. Two readers
 * return the first line of FECHAACT.CFG, or a version;date string from an updater file.
 */
using System;
using System.Linq; // For Count()
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using WELTETEC.SESSION;
using QuabeVex.COBOL;
using QuabeVex.COBOL.Info;

namespace WELTETEC.TOOLS
{
    /// <summary>
    /// Class to manage the different files used in FENSATIX
    /// </summary>
    [Settings(0, 4,  0)]
    public static class FENSATIXFiles
    {
        /// <summary>
        /// Read the current date from config file
        /// </summary>
        /// <returns>A string with the current date</returns>
        public static string ReadFECHAACT()
        {
            // Returns the first line of FECHAACT.CFG from the working directory, or a single space
            // when the file has no lines. Nothing here catches exceptions, so a missing file makes
            // the StreamReader constructor throw to the caller.
            string sFechaAct;

            StreamReader manejo = new StreamReader("FECHAACT.CFG");
            if (manejo == null)
                sFechaAct = " ";
            else
            {
                sFechaAct = manejo.ReadLine();
                manejo.Close();
            }
            // ReadLine returns null on an empty file, and this turns that into " ".
            if (sFechaAct == null)
                sFechaAct = " ";
            return sFechaAct;
        }  // Close ReadFECHAACT

        /// <summary>
        /// Returns the size from the last "[FontSize]" line in FENSATIX.CFG, or 0 when the file is
        /// missing, has no such line, or the value does not parse. All failures are swallowed, so
        /// callers cannot tell 0 from an error.
        /// </summary>
        public static int  ReadSIIGOCFG()
        {
            int iSize = 0;
            string strLinea, FileLine;
            try
            {
                if (!File.Exists("FENSATIX.CFG"))
                    iSize = 0;
                else
                {
                    StreamReader manejo = new StreamReader("FENSATIX.CFG");
                    while ((FileLine = manejo.ReadLine()) != null)
                    {
                        // The loop does not stop at the first match, so a later "[FontSize]" line
                        // overrides an earlier one, and a later unparsable line resets the result
                        // to 0.
                        if (FileLine.StartsWith("[FontSize]"))
                        {
                            // Removing the marker and trimming turns "[FontSize] 12" into "12",
                            // which parses to 12.
                            strLinea = FileLine.Replace("[FontSize]", "");
                            try
                            {
                                iSize = int.Parse(strLinea.Trim());
                            }
                            catch (Exception e)
                            {
                                iSize = 0;
                            }
                        }
                    }
                    manejo.Close();
                }
            }
            catch (Exception e)
            {
                iSize = 0;
            }
            return iSize;
        } // Close ReadSIIGOCFG


        /// <summary>
        /// Stores iSize as "[FontSize] n", the same format ReadSIIGOCFG parses. The other lines of
        /// an existing file are kept in their order.
        /// </summary>
        public static void WriteSIIGOCFG(int iSize)
        {
            string FileLine;
            if (File.Exists("FENSATIX.CFG"))
            {
                StreamReader manejo = new StreamReader("FENSATIX.CFG");
                // Lines are streamed into FENSATIX.TMP, so the original is never read and written
                // at the same time. Any leftover FENSATIX.TMP is overwritten by the StreamWriter.
                StreamWriter manejoTmp = new StreamWriter("FENSATIX.TMP");
                bool fFound = false;
                while ((FileLine = manejo.ReadLine()) != null)
                {
                    // Every matching line is replaced, so duplicate "[FontSize]" lines all get the
                    // new value.
                    if (FileLine.StartsWith("[FontSize]"))
                    {
                        fFound = true;
                        manejoTmp.WriteLine("[FontSize] {0}", iSize.ToString());
                    }
                    else
                        manejoTmp.WriteLine(FileLine);
                }
                // With no existing "[FontSize]" line, the setting is appended after all other
                // lines.
                if (!fFound)
                    manejoTmp.WriteLine("[FontSize] {0}", iSize.ToString());
                // Both streams must be closed before the delete and copy, because the open handles
                // would block those file operations.
                manejo.Close();
                manejoTmp.Close();
                File.Delete("FENSATIX.CFG");
                // The copy runs without overwrite. It relies on the delete just above, and it
                // throws if FENSATIX.CFG still exists. No exception is caught anywhere in this
                // method.
                File.Copy("FENSATIX.TMP", "FENSATIX.CFG");
                File.Delete("FENSATIX.TMP");
            }
            else
            {
                StreamWriter manejo = new StreamWriter("FENSATIX.CFG");
                manejo.WriteLine("[FontSize] {0}", iSize.ToString());
                manejo.Close();
            }
        } // Close WriteSIIGOCFG

        /// <summary>
        /// Ensures that the RAIZA + EMP + sDirName folder exists under the data root. It returns
        /// true when the folder exists or was created, and false on any exception. This includes a
        /// FindKey failure and a null key value, whose Trim throws inside the try.
        /// </summary>
        public static bool CreateDir(string sDirName)
        {
            string sPathServAp;
            string sRaizA;
            string sEmp;
            bool fRet = true;

            try
            {
                sRaizA = FENSATIXSession.FindKey("RAIZA").Trim();
                sEmp = FENSATIXSession.FindKey("EMP").Trim();
                // The parts are joined by plain concatenation, so any path separator must already
                // be in the key values. With RAIZA "D:\DATA\" and EMP "E1\", the result is
                // "D:\DATA\E1\LOGS".
                sPathServAp = sRaizA + sEmp + sDirName;
                if (!Directory.Exists(sPathServAp))
                {
                    Directory.CreateDirectory(sPathServAp);
                }
            }
            catch (Exception e)
            {
                fRet = false;
            }
            return fRet;
        }


        /// <summary>
        /// Configure the appropiate directories to execute FENSATIX
        /// </summary>
        /// <returns>False; the result of each step is not checked</returns>
        public static bool ConfigFilesFENSATIX()
        {
            bool fRet = false;
            string sPathOri;
            string sPathDes;
            int iLong;
            string sFilter;

            // Each CreateDir result is ignored, and repeating a name does no harm because an
            // existing folder is left as is.
            CreateDir("LISTADOS");
            CreateDir("TEMP");
            CreateDir("DOCLIS");
            CreateDir("TEMPLATES");
            CreateDir("LISTADOS");
            CreateDir("DMUISCA");
            CreateDir("LISTADOS");
            CreateDir("HTML");
            CreateDir("ENVIA");
            CreateDir("LOGS");
            CreateDir("LISTADOS");

            #region copiar archivos DAT e IDX
            // Substring(0, 2) takes the first two characters of EMP. It throws
            // ArgumentOutOfRangeException when EMP is shorter than two characters, and that aborts
            // the rest of the setup.
            string sFileOri = "Z121" + FENSATIXSession.FindKey("EMP").Substring(0, 2);
            string sFileDes = "Z121" + FENSATIXSession.FindKey("EMP").Substring(0, 2);
            bool bOverWrite = true;
            // This first group copies with overwrite, so the data folder always gets fresh copies
            // of the names that carry the two-character suffix.
            CopyFilesProgData(ref sFileOri, ref sFileDes, ref bOverWrite);

            sFileOri = "Z121" + FENSATIXSession.FindKey("EMP").Substring(0, 2) + ".idx";
            sFileDes = "Z121" + FENSATIXSession.FindKey("EMP").Substring(0, 2) + ".idx";
            bOverWrite = true;
            CopyFilesProgData(ref sFileOri, ref sFileDes, ref bOverWrite);

            sFileOri = "Z122" + FENSATIXSession.FindKey("EMP").Substring(0, 2);
            sFileDes = "Z122" + FENSATIXSession.FindKey("EMP").Substring(0, 2);
            bOverWrite = true;
            CopyFilesProgData(ref sFileOri, ref sFileDes, ref bOverWrite);

            sFileOri = "Z122" + FENSATIXSession.FindKey("EMP").Substring(0, 2) + ".idx";
            sFileDes = "Z122" + FENSATIXSession.FindKey("EMP").Substring(0, 2) + ".idx";
            bOverWrite = true;
            CopyFilesProgData(ref sFileOri, ref sFileDes, ref bOverWrite);

            // This second group copies the suffixed program files to names without the suffix,
            // with no overwrite. An existing file under the plain name is therefore kept, and only
            // a missing one is created.
            sFileOri = "Z121" + FENSATIXSession.FindKey("EMP").Substring(0, 2);
            sFileDes = "Z121";
            bOverWrite = false;
            CopyFilesProgData(ref sFileOri, ref sFileDes, ref bOverWrite);

            sFileOri = "Z121" + FENSATIXSession.FindKey("EMP").Substring(0, 2) + ".idx";
            sFileDes = "Z121.idx";
            bOverWrite = false;
            CopyFilesProgData(ref sFileOri, ref sFileDes, ref bOverWrite);

            sFileOri = "Z122" + FENSATIXSession.FindKey("EMP").Substring(0, 2);
            sFileDes = "Z122";
            bOverWrite = false;
            CopyFilesProgData(ref sFileOri, ref sFileDes, ref bOverWrite);

            sFileOri = "Z122" + FENSATIXSession.FindKey("EMP").Substring(0, 2) + ".idx";
            sFileDes = "Z122.idx";
            bOverWrite = false;
            CopyFilesProgData(ref sFileOri, ref sFileDes, ref bOverWrite);

            sFileOri = "Z123";
            sFileDes = "Z123";
            bOverWrite = false;
            CopyFilesProgData(ref sFileOri, ref sFileDes, ref bOverWrite);

            sFileOri = "Z123.idx";
            sFileDes = "Z123.idx";
            bOverWrite = false;
            CopyFilesProgData(ref sFileOri, ref sFileDes, ref bOverWrite);

            // A single variable is passed as both ref arguments, so the source and destination
            // file names are identical.
            sFileOri = "Z90" + FENSATIXSession.TypeFENSATIX();
            bOverWrite = true;
            CopyFilesProgData(ref sFileOri, ref sFileOri, ref bOverWrite);

            // This appends "idx" straight onto the previous name with no separator. The copy uses
            // that name in both places.
            sFileOri = sFileOri + "idx";
            bOverWrite = true;
            CopyFilesProgData(ref sFileOri, ref sFileOri, ref bOverWrite);

            sFileOri = "Z91Pro";
            sFileDes = "Z91Pro";
            bOverWrite = true;
            CopyFilesProgData(ref sFileOri, ref sFileDes, ref bOverWrite);

            sFileOri = "Z91Pro.idx";
            sFileDes = "Z91Pro.idx";
            bOverWrite = true;
            CopyFilesProgData(ref sFileOri, ref sFileDes, ref bOverWrite);

            sFileOri = "ZICA";
            sFileDes = "ZICA";
            bOverWrite = false;
            CopyFilesProgData(ref sFileOri, ref sFileDes, ref bOverWrite);

            sFileOri = "ZICA.idx";
            sFileDes = "ZICA.idx";
            bOverWrite = false;
            CopyFilesProgData(ref sFileOri, ref sFileDes, ref bOverWrite);

            sFileOri = "ZDANE";
            sFileDes = "ZDANE";
            bOverWrite = false;
            CopyFilesProgData(ref sFileOri, ref sFileDes, ref bOverWrite);

            sFileOri = "ZDANE.idx";
            sFileDes = "ZDANE.idx";
            bOverWrite = false;
            CopyFilesProgData(ref sFileOri, ref sFileDes, ref bOverWrite);

            sFileOri = "INF";
            sFileDes = "INF";
            bOverWrite = false;
            CopyFilesProgData(ref sFileOri, ref sFileDes, ref bOverWrite);

            sFileOri = "INF.idx";
            sFileDes = "INF.idx";
            bOverWrite = false;
            CopyFilesProgData(ref sFileOri, ref sFileDes, ref bOverWrite);

            sFileOri = "ZW099";
            sFileDes = "ZW099";
            bOverWrite = false;
            CopyFilesProgData(ref sFileOri, ref sFileDes, ref bOverWrite);

            sFileOri = "ZW099.idx";
            sFileDes = "ZW099.idx";
            bOverWrite = false;
            CopyFilesProgData(ref sFileOri, ref sFileDes, ref bOverWrite);

            // These two calls repeat the ZW099 pair just above with no overwrite. Once the first
            // pair has run, the files exist, and these calls are skipped inside CopyFilesProgData.
            sFileOri = "ZW099";
            sFileDes = "ZW099";
            bOverWrite = false;
            CopyFilesProgData(ref sFileOri, ref sFileDes, ref bOverWrite);

            sFileOri = "ZW099.idx";
            sFileDes = "ZW099.idx";
            bOverWrite = false;
            CopyFilesProgData(ref sFileOri, ref sFileDes, ref bOverWrite);
            #endregion
            #region copiar plantillas de word de las impresiones automáticas

            sPathOri = FENSATIXSession.FindKey("PROGRAMAS-PATH");
            iLong = sPathOri.Trim().Length;
            // The same trimming as in CopyFilesProgData applies here: the last character of the
            // trimmed key is cut off before "TEMPLATES" is added.
            sPathOri = sPathOri.Substring(0, iLong - 1) + "TEMPLATES";
            // Unlike CreateDir, RAIZA and EMP are not trimmed here. Surrounding spaces in those
            // keys would make this path differ from the folder CreateDir made.
            sPathDes = FENSATIXSession.FindKey("RAIZA") + FENSATIXSession.FindKey("EMP") + "TEMPLATES";
            sFilter = "*.XLT";
            // Each filter is a separate pass over the same folder pair, and any existing template
            // with the same name is overwritten.
            CopyFilesFromDir(sPathOri, sPathDes, sFilter);

            sPathOri = FENSATIXSession.FindKey("PROGRAMAS-PATH");
            iLong = sPathOri.Trim().Length;
            sPathOri = sPathOri.Substring(0, iLong - 1) + "TEMPLATES";
            sPathDes = FENSATIXSession.FindKey("RAIZA") + FENSATIXSession.FindKey("EMP") + "TEMPLATES";
            sFilter = "*.DOT";
            CopyFilesFromDir(sPathOri, sPathDes, sFilter);

            sPathOri = FENSATIXSession.FindKey("PROGRAMAS-PATH");
            iLong = sPathOri.Trim().Length;
            sPathOri = sPathOri.Substring(0, iLong - 1) + "TEMPLATES";
            sPathDes = FENSATIXSession.FindKey("RAIZA") + FENSATIXSession.FindKey("EMP") + "TEMPLATES";
            sFilter = "*.TXT";
            CopyFilesFromDir(sPathOri, sPathDes, sFilter);

            sPathOri = FENSATIXSession.FindKey("PROGRAMAS-PATH");
            iLong = sPathOri.Trim().Length;
            sPathOri = sPathOri.Substring(0, iLong - 1) + "TEMPLATES";
            sPathDes = FENSATIXSession.FindKey("RAIZA") + FENSATIXSession.FindKey("EMP") + "TEMPLATES";
            sFilter = "*.LST";
            CopyFilesFromDir(sPathOri, sPathDes, sFilter);

            #endregion
            return fRet;
        } // Close ConfigFilesFENSATIX


        /// <summary>
        /// Copies a file from one place to another
        /// </summary>
        /// <param name="sPathOri">Origin path (including the origen file)</param>
        /// <param name="sPathDes">Destiny path (including the destiny file)</param>
        /// <returns>True if the operation was succesfull</returns>
        public static bool CopyFiles(ref string sPathOri, ref string sPathDes)
        {
            bool fRet = true;
            try
            {
                File.Copy(sPathOri, sPathDes, true);
            }
            catch (Exception e)
            {
                fRet = false;
            }
            return fRet;
        }  // Close CopyFiles

        /// <summary>
        /// Copy a File from one place to another (relative to the installation path) 
        /// </summary>
        /// <param name="sFileOri">File to copy</param>
        /// <param name="sFileDes">Destiny of the copy</param>
        /// <param name="bOverwrite">True to specify wether the destination file should be overwritten if it already exist</param>
        /// <returns>Succes of the operation</returns>
        public static bool CopyFilesProgData(ref string sFileOri, ref string sFileDes, ref bool bOverwrite)
        {
            bool fRet = true;
            string sPathOri;
            string sPathDes;
            int iLong;
            bool fSucceded = true;

            sPathOri = FENSATIXSession.FindKey("PROGRAMAS-PATH");
            // The length is taken from the trimmed key, but the cut is applied to the untrimmed
            // string. With the key "C:\P1\X" (7 characters), Substring(0, 6) gives "C:\P1\", so
            // the file name replaces the last character. An empty or blank key gives Substring(0,
            // -1), which throws ArgumentOutOfRangeException before the try and so reaches the
            // caller.
            iLong = sPathOri.Trim().Length;
            sPathOri = sPathOri.Substring(0, iLong - 1) + sFileOri;
            sPathDes = FENSATIXSession.FindKey("RAIZA") + FENSATIXSession.FindKey("EMP") + sFileDes;
            try
            {
                if (bOverwrite == true)
                    File.Copy(sPathOri, sPathDes, bOverwrite);
                else
                {
                    // Without overwrite, an existing destination is skipped and the method still
                    // returns true. The File.Copy call can then only throw if the file appears
                    // between the check and the copy.
                    if (!File.Exists(sPathDes))
                        File.Copy(sPathOri, sPathDes, bOverwrite);
                }
            }
            catch (Exception e)
            {
                fRet = false;
            }

            return fRet;
        } // Close CopyFilesProgData

        /// <summary>
        /// Copy a File from one place to another (relative to the DATA path) 
        /// </summary>
        /// <param name="sFileOri">File to copy</param>
        /// <param name="sFileDes">Destiny of the copy</param>
        /// <param name="bOverwrite">True to specify wether the destination file should be overwritten if it already exist</param>
        /// <returns>Succes of the operation</returns>
        public static bool CopyFilesDataProg(ref string sFileOri, ref string sFileDes, ref bool bOverwrite)
        {
            bool fRet = true;
            string sPathOri;
            string sPathDes;
            bool fSucceded = true;

            sPathOri = FENSATIXSession.FindKey("RAIZA") + FENSATIXSession.FindKey("EMP") + sFileOri;
            sPathDes = FENSATIXSession.FindKey("PROGRAMAS-PATH") + sFileDes;
            try
            {
                if (bOverwrite == true)
                    File.Copy(sPathOri, sPathDes, bOverwrite);
                else
                {
                    if (!File.Exists(sPathDes))
                        File.Copy(sPathOri, sPathDes, bOverwrite);
                }
            }
            catch (Exception e)
            {
                fRet = false;
            }
            return fRet;
        } // Close CopyFilesDataProg

        /// <summary>
        /// Copies all the files that mets the filter from one place to another
        /// </summary>
        /// <param name="sPathOri">Origin path</param>
        /// <param name="sPathDes">Destiny path</param>
        /// <param name="sFilter">Filter</param>
        /// <returns>True if the operation was succesfull</returns>
        public static bool CopyFilesFromDir(string sPathOri, string sPathDes, string sFilter)
        {
            int iFiles;
            int iConta;
            string[] sFileArr = null;
            string sFileOri;
            string sFileDes;
            bool sFlag = true;

            try
            {
                // GetFiles returns full paths that begin with sPathOri exactly as it was passed.
                // The Replace below depends on that prefix to build each destination path.
                sFileArr = Directory.GetFiles(sPathOri, sFilter);
                iFiles = sFileArr.Count<string>();
                iConta = 1;
                while (iConta <= iFiles)
                {
                    sFileOri = sFileArr[iConta - 1];
                    // Replace changes every occurrence of sPathOri in the path, not only the
                    // prefix. If the origin path text appears again further into a file path, that
                    // part is rewritten too.
                    sFileDes = sFileOri.Replace(sPathOri, sPathDes);
                    File.Copy(sFileOri, sFileDes, true);
                    iConta++;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return sFlag;
        }  // Close CopyFilesFromDir

        /// <summary>
        /// Read the version and the update date from the updater's file
        /// </summary>
        /// <param name="sPathFile">String with the path of the file</param>
        /// <returns>Version and date content in the file, separated by ';'</returns>
        public static string ReadFECHAACTActualizador(string sPathFile)
        {
            string sFechaAct;
            StreamReader manejo = new StreamReader(sPathFile);
            string sVersionAct;
            string sFechaActTmp;
            int iPos;
            if (manejo == null)
                sFechaAct = " ";
            else
            {
                sVersionAct = manejo.ReadLine();
                sFechaActTmp = manejo.ReadLine();
                sFechaAct = manejo.ReadLine();
                manejo.Close();
                // A file with fewer than three lines gets the date "000000" here.
                if (sFechaAct == null)
                    sFechaAct = "000000";
                // With no lines at all, sVersionAct is null, and this IndexOf throws
                // NullReferenceException.
                iPos = sVersionAct.IndexOf(" ");
                if (iPos >= 0)
                    sVersionAct = sVersionAct.Remove(iPos);
                iPos = sFechaAct.IndexOf(" ");
                if (iPos >= 0)
                    sFechaAct = sFechaAct.Remove(iPos);
                sFechaAct = sVersionAct + ";" + sFechaAct;
            }
            if (sFechaAct == null)
                sFechaAct = " ";
            return sFechaAct;
        }  // Close ReadFECHAACTActualizador
    }
}
