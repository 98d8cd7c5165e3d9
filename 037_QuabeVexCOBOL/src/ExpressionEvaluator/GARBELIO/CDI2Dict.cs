using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using QuabeVex.COBOL.Garbelio;
using QuabeVex.COBOL.Garbelio.Types;
using QuabeVex.COBOL.ExpressionEvaluator;
using QuabeVex.COBOL.ExpressionEvaluator.ExpressionCompiler;
using Microsoft.VisualStudio.Debugger.Clr;
using Microsoft.VisualStudio.Debugger.ComponentInterface;
using Microsoft.VisualStudio.Debugger.Evaluation;
using Microsoft.VisualStudio.Debugger.Native;
using Microsoft.VisualStudio.Debugger.Symbols;
using DictInfo = QuabeVex.COBOL.Compiler.Interop.ExpressionEvaluator.DictInfo;

/*
===============================================================================
  Classes:
    CDI2Dict
    CDI2Extensions
    CDI2Utils
===============================================================================
*/
namespace QuabeVex.COBOL.ExpressionEvaluator.GARBELIO
{
    /// <summary>
    /// GARBELIO dictionary file (.IDY) access class.
    /// </summary>
    [DebuggerDisplay("IDY: {_idyFile}")]
    internal class CDI2Dict : IDisposable
    {
        internal QuabeVex.COBOL.Garbelio.Garbelio GARBELIO { get; private set; }
        internal string IDYFile { get; private set; }
        /// <summary>
        /// Number of split dictionary parts. When it is zero or below, partial lookups are skipped
        /// entirely.
        /// </summary>
        private int _parts;

        private Dictionary<string, int> _programIds = new Dictionary<string, int>(4);

        public CDI2Dict(QuabeVex.COBOL.Garbelio.Garbelio garbelio)
        {
            GARBELIO=garbelio;
        }

        public CDI2Dict(QuabeVex.COBOL.Garbelio.Garbelio garbelio, string idyFile, int parts)
        {
            GARBELIO = garbelio;
            _parts = parts;
            IDYFile = idyFile;
        }

        /*
        *  LookupNameInPartialClass
        */
        public bool LookupNameInPartialClass(string symbol, DkmInspectionSession session, out DictInfo dict, out QuabeVex.COBOL.Garbelio.Garbelio garbelio)
        {
            dict = null;
            garbelio = null;

            if (_parts > 0)  //partial class is detected
            {
                // The loop runs over 0 to _parts inclusive, so with 3 parts it probes suffixes _0
                // to _3. The file that is already open is skipped.
                for (int i = 0; i <= _parts; i++)
                {
                    var partial_idyFile = GetPartialIDYFile(i);
                    if (partial_idyFile != null && partial_idyFile != this.IDYFile)
                    {
                        // Each part is opened only while it is searched. On a hit, the open Garbelio
                        // is handed to the caller through the out parameter. On a miss or an
                        // exception it is disposed here and the out value is reset to null.
                        garbelio = QuabeVex.COBOL.Garbelio.Garbelio.Open(partial_idyFile, session);
                        if (garbelio != null)
                        {
                            try
                            {
                                dict = garbelio.LookupDict(symbol);
                                if (dict != null)
                                    return true;
                            }
                            catch
                            { }
                            garbelio.Dispose();
                            garbelio = null;
                        }
                    }
                }
            }
            return false;
        }

        private string GetPartialIDYFile(int i)
        {
            if (!string.IsNullOrEmpty(IDYFile))
            {
                //partial idy file name is in format of iii_1.idy, iii_2.idy, iii_3.idy
                return IDYFile.Substring(0, IDYFile.Length - 6) + string.Format("_{0}.idy", i);
            }
            return null;
        }
        #region IDisposable Support

        public void Dispose()
        {
            // A Garbelio that has already been closed elsewhere is neither disposed again nor reset to
            // null.
            if (this.GARBELIO != null && !this.GARBELIO.IsClosed) // not closed by the late-binding itaem closing callback
            {
                this.GARBELIO.Dispose();
                this.GARBELIO = null;
            }
        }
        #endregion

    }

    internal static class CDI2Extensions
    {
        #region Conversion extensions
        internal static DkmDictInfo AsDkmDictInfo(this DictInfo dictInfo, CDI2Dict garbelio, bool showQualifiedNames)
        {
            return AsDkmDictInfo(dictInfo, garbelio.GARBELIO, showQualifiedNames);
        }
        internal static DkmDictInfo AsDkmDictInfo(this DictInfo dictInfo, QuabeVex.COBOL.Garbelio.Garbelio garbelio, bool showQualifiedNames)
        {
            byte nines = dictInfo.Nines;
            byte align = dictInfo.Align;
            uint size = dictInfo.Size;
            byte signLead = dictInfo.Sign;
            DictClassType dctType = (DictClassType)((uint)dictInfo.ClassType);
            DictSubType dctSubType = (DictSubType)((uint)dictInfo.SubType);
            uint address = dictInfo.Address;
            bool occurs = dictInfo.Occurs;
            DictSectionType dctSecType = (DictSectionType)((uint)dictInfo.Section);
            // Stays as this placeholder text when no Garbelio is given to look the picture up in.
            string picture = "<Unknown Picture>";
            if (garbelio != null)
            {
                picture = garbelio.DictPictureThis(dictInfo.Id);
            }
            // Default settings are always used here, not the settings of the current evaluation.
            CompilerSettings compilerSettings = CompilerSettings.Default;
            return new DkmDictInfo(dictInfo.Id, compilerSettings, nines, size, align, signLead, dctSecType, dctSubType, dctType, occurs, dictInfo.OccursMax, showQualifiedNames) { Picture=picture };
        }

        #endregion

    }
    internal class CDI2Utils
    {
        //Locate XXX.IDY file given the COBEXE full path and name
        //locate IDY file from debug symbol search paths and use COBEXE path as the last resort
        internal static string SearchSymbolSearchPaths(DkmInspectionSession session, string idyFileName)
        {
            // Returns null when the session, its engine settings or its symbol settings are
            // missing. Paths are tried in their configured order, and the first existing file
            // wins.
            var eSettings = session?.Process.EngineSettings;
            if (eSettings != null)
            {
                DkmEngineSymbolSettings settings = eSettings.SymbolPaths;
                if (settings != null)
                {
                    foreach (string path in settings.SymbolPaths)
                    {
                        if (!string.IsNullOrEmpty(path))
                        {
                            string idyFilePath = Path.Combine(path, idyFileName);
                            if (File.Exists(idyFilePath))
                                return idyFilePath;
                        }
                    }
                }
            }
            return null;
        }

        internal static string GetIDYFileFromAddress(System.Reflection.Metadata.MetadataReader reader, DkmClrInstructionAddress addr)
        {
            var idyFile = MetadataHelper.DecodeMethodAttributeStringValue(reader, "DebugIDYFileAttribute", addr.MethodId);
            // Falls back to the class-level attribute when the method carries no IDY attribute of
            // its own.
            if (string.IsNullOrEmpty(idyFile))
            {
                //this is when this.Current is at a procedure not covered by the idy dictionary, so fix up to use class based idy
                idyFile = MetadataHelper.DecodeClassAttributeStringValue(reader, "DebugIDYFileAttribute", addr.MethodId);
            }
            return idyFile;
        }

        internal static void GetContainingClass(System.Reflection.Metadata.MetadataReader reader, DkmClrInstructionAddress addr, out System.Reflection.Metadata.TypeDefinition classDefn)
        {
            MetadataHelper.DecodeContainingClass(reader, addr.MethodId, out classDefn);
        }

        internal static string GetProcedureName(System.Reflection.Metadata.MetadataReader reader, DkmClrInstructionAddress addr)
        {
            return MetadataHelper.DecodeMethodAttributeStringValue(reader, "DebugProcedureNameAttribute", addr.MethodId);
        }
        internal static uint GetPartialClassSegments(System.Reflection.Metadata.MetadataReader reader, DkmClrInstructionAddress addr)
        {
            return MetadataHelper.DecodeClassAttributeIntValue(reader, "DebugPartialSegmentsAttribute", addr.MethodId);
        }

        internal static CDI2Dict FindAndOpenIDYFile(string idyFile, int parts, DkmInspectionSession session)
        {
            var fullpath = LocateIDYFile(idyFile, session);

            if (!string.IsNullOrEmpty(fullpath))
            {
                QuabeVex.COBOL.Garbelio.Garbelio garbelio = QuabeVex.COBOL.Garbelio.Garbelio.Open(fullpath, session);
                if (garbelio != null)
                    return new CDI2Dict(garbelio, fullpath, parts);
                else
                    return null;
            }
            else
                return null;
        }

        // Map a Windows drive-letter path to WSL mount path
        // Strips drive letter + colon, lowercases drive letter: C:/dir/f → /mnt/c/dir/f
        // Returns empty string if not a Windows drive path or the mapped file does not exist
        private static string MapWindowsPathToWsl(string windowsPath)
        {
            // Not a Windows drive path (e.g., C:)
            if (windowsPath.Length <= 2 || windowsPath[1] != ':')
                return string.Empty;

            var driveLetter = char.ToLowerInvariant(windowsPath[0]);
            var remainder = windowsPath.Substring(2);
            var mappedPath = $"/mnt/{driveLetter}{remainder}";

            if (System.IO.File.Exists(mappedPath))
                return mappedPath;

            return string.Empty;
        }
        private static string LocateIDYFile(string idyFilePath, DkmInspectionSession session)
        {
            if (!DebugClient.IsWindows)
            {
                // Separators are normalised first, so the WSL mapping and the later file checks
                // all see forward slashes.
                idyFilePath = idyFilePath.Replace('\\', '/');

                // On Linux/WSL, the stored path may be a Windows drive-letter path (C:\...).
                // Map it to the WSL mount path (/mnt/c/...) before checking file existence.
                var mappedPath = MapWindowsPathToWsl(idyFilePath);
                if (!string.IsNullOrEmpty(mappedPath))
                    return mappedPath;
            }

            // Search order is: mapped WSL path, the path as stored, the folder of the debugged
            // executable, then the symbol paths, each by file name only.
            if (File.Exists(idyFilePath))
                return idyFilePath;
            var filename = Path.GetFileName(idyFilePath);
            string exePath = session?.Process?.Path;
            if (!string.IsNullOrEmpty(exePath))
            {
                string fileInCobexeFolder = Path.Combine(Path.GetDirectoryName(exePath), filename);
                if (File.Exists(fileInCobexeFolder))
                    return fileInCobexeFolder;
            }
            string fileInSymbolSearchPaths = SearchSymbolSearchPaths(session, filename);
            if (!string.IsNullOrEmpty(fileInSymbolSearchPaths))
                return fileInSymbolSearchPaths;
            // Last resort: return original path
            return idyFilePath;
        }
    }
}
