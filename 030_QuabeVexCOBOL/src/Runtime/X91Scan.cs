using System;
using System.IO;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime.Common;

namespace QuabeVex.COBOL.Runtime
{
    /// <summary>
    /// X"91" function 69, the directory search: find the first file of a name pattern (with the
    /// attributes of hidden files, system files and directories to take), then the next ones,
    /// or one file only. A found name goes into the entry area, space-filled and ended by a null;
    /// the status byte is 0 when a file was found and 1 when there is none (more). One search is
    /// open at a time in a run unit.
    /// </summary>
    internal static class X91Scan
    {
        private static readonly ConditionalWeakTable<RunUnit, DirectoryScan> scans = new ConditionalWeakTable<RunUnit, DirectoryScan>();

        internal static int FindFirstFile(RunUnit runUnit, Reference status, byte attributes, string name, Reference entry)
        {
            Terminate(runUnit, status);
            DirectoryScan scan = NewScan(name, attributes);
            scans.Add(runUnit, scan);
            return Found(runUnit, status, entry, () => scan.FindFirst());
        }

        internal static int FindNextFile(RunUnit runUnit, Reference status, Reference entry)
        {
            DirectoryScan scan;
            if (!scans.TryGetValue(runUnit, out scan))
                return NotFound(status);
            return Found(runUnit, status, entry, () => scan.FindNext());
        }

        internal static int Terminate(RunUnit runUnit, Reference status)
        {
            DirectoryScan scan;
            if (scans.TryGetValue(runUnit, out scan))
            {
                scan.FindClose();
                scans.Remove(runUnit);
            }
            return 0;
        }

        internal static int FindOneFile(RunUnit runUnit, byte attributes, string name, Reference entry)
        {
            DirectoryScan scan = NewScan(name, attributes);
            try
            {
                FilenamePart.StoreFilename(scan.FindFirst().Name, entry, 0, -1, false, true, runUnit);
                return 0;
            }
            catch (DirectoryScanException)
            {
                return 1;
            }
        }

        private static DirectoryScan NewScan(string name, byte attributes)
        {
            string directory = Path.GetDirectoryName(name) ?? string.Empty;
            string pattern = Path.GetFileName(name);
            return new DirectoryScan(directory, pattern.Length == 0 ? "*" : pattern, (FileAttributes)attributes);
        }

        private static int Found(RunUnit runUnit, Reference status, Reference entry, Func<FileSystemInfo> find)
        {
            try
            {
                FilenamePart.StoreFilename(find().Name, entry, 0, -1, false, true, runUnit);
                status[0] = 0;
                return 0;
            }
            catch (DirectoryScanException)
            {
                return NotFound(status);
            }
        }

        private static int NotFound(Reference status)
        {
            status[0] = 1;
            return 1;
        }
    }
}
