/*
 * Gathers the matching directory entries up front in a constructor, then hands them out one at a
 * time through FindFirst, FindNext and FindClose, which share one enumerator under a lock on the
 * instance. The attribute-based constructor keeps hidden or system files only when scanattrs names
 * an attribute they carry, and it adds subdirectories only when Directory is set. The ScanControl
 * constructor can list directories (with . and .. for a match-all pattern) as well as files, and
 * it keeps hidden or system entries only with Scan4Specials. FindFirst must be called before
 * FindNext; FindNext without it, or past the end, throws ERR_NO_FILES.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace QuabeVex.COBOL.Runtime.Common
{
    internal class DirectoryScan
    {
        internal bool Started;
        List<System.IO.FileSystemInfo> names;
        System.Collections.Generic.IEnumerator<System.IO.FileSystemInfo> e;
        const System.IO.FileAttributes specialattrs = FileAttributes.System | FileAttributes.Hidden;
        internal string SearchDirectory;

        internal DirectoryScan(string dir, string pattern, System.IO.FileAttributes scanattrs)
        {
            Started = false;
            names = new List<System.IO.FileSystemInfo>();
            // An empty dir means the current directory, and SearchDirectory records that resolved
            // path.
            if (dir.Equals(String.Empty))
            {
                dir = Directory.GetCurrentDirectory();
            }
            SearchDirectory = dir;
            // Any failure is swallowed and leaves names holding whatever was added before it, so a
            // missing directory gives ERR_NO_FILES from FindFirst, not ERR_IO_ERR.
            try
            {
                DirectoryInfo d = new System.IO.DirectoryInfo(dir);
                FileInfo[] fi = d.GetFiles(pattern);
                foreach (FileInfo f in fi)
                {
                    // A file is kept if it is neither hidden nor system, or if it shares at least
                    // one attribute with scanattrs; for example, a hidden file passes when
                    // scanattrs includes Hidden.
                    if ((f.Attributes & specialattrs) == 0 ||
                        (f.Attributes & scanattrs) != 0)
                    {
                        names.Add(f);
                    }
                }
                if ((scanattrs & FileAttributes.Directory) != 0)
                {
                    // Directories are added with no hidden/system filter.
                    DirectoryInfo[] di = d.GetDirectories(pattern);
                    names.AddRange(di);
                }
            }
            catch
            {

            }
        }

        internal DirectoryScan(string dir, string pattern, ScanControl scanattrs)
        {
            Started = false;
            names = new List<System.IO.FileSystemInfo>();
            // SearchDirectory keeps dir exactly as passed, so an empty dir stays empty here even
            // though the scan uses the current directory.
            SearchDirectory = dir;
            if (dir.Equals(String.Empty))
            {
                dir = Directory.GetCurrentDirectory();
            }
            try
            {
                DirectoryInfo d = new System.IO.DirectoryInfo(dir);
                if ((scanattrs & ScanControl.Scan4Dirs) != 0)
                {
                    // For * and *.*, the . and .. entries are listed first, as FileInfo objects
                    // rather than DirectoryInfo.
                    if (pattern == "*" || pattern == "*.*")
                    {
                        names.Add(new System.IO.FileInfo("."));
                        names.Add(new System.IO.FileInfo(".."));
                    }
                    DirectoryInfo[] di = d.GetDirectories(pattern);
                    foreach (DirectoryInfo dirInfo in di)
                    {
                        if ((dirInfo.Attributes & specialattrs) != 0)
                        {
                            if ((scanattrs & ScanControl.Scan4Specials) != 0)
                            {
                                names.Add(dirInfo);
                            }
                        }
                        else
                        {
                            names.Add(dirInfo);
                        }
                    }
                }
                // Files are listed when Scan4Files is set or when no flag is set; a value of just
                // Scan4Specials is nonzero and lacks Scan4Files, so it lists no files.
                if (scanattrs == 0 || (scanattrs & ScanControl.Scan4Files) != 0)
                {
                    FileInfo[] fi = d.GetFiles(pattern);
                    foreach (FileInfo f in fi)
                    {
                        if ((f.Attributes & specialattrs) != 0)
                        {
                            if ((scanattrs & ScanControl.Scan4Specials) != 0)
                            {
                                names.Add(f);
                            }
                        }
                        else
                        {
                            names.Add(f);
                        }
                    }
                }
            }
            catch
            {
                // Any failure sets names to null, dropping entries already gathered, and FindFirst
                // then throws ERR_IO_ERR.
                names = null;
            }
        }

        internal System.IO.FileSystemInfo FindFirst()
        {
            // Each call restarts the enumeration from the first entry.
            using (new SafeThreadLock(this))
            {
                if (names == null)
                {
                    throw new DirectoryScanException(DirectoryScanException.ERR_IO_ERR);
                }
                Started = true;
                e = names.GetEnumerator();
                // An empty list throws ERR_NO_FILES rather than returning null.
                if (!e.MoveNext())
                {
                    throw new DirectoryScanException(DirectoryScanException.ERR_NO_FILES);
                }
                return e.Current;
            }

        }

        internal System.IO.FileSystemInfo FindNext()
        {
            using (new SafeThreadLock(this))
            {
                // A null enumerator means FindFirst was never called or FindClose has run.
                if (e == null || !e.MoveNext())
                {
                    throw new DirectoryScanException(DirectoryScanException.ERR_NO_FILES);
                }
                return e.Current;
            }
        }

        internal void FindClose()
        {
            using (new SafeThreadLock(this))
            {
                // The enumerator is reset and dropped only when a scan was started; the list is
                // then cleared, so a later FindFirst on this instance throws ERR_NO_FILES.
                if (Started)
                {
                    e.Reset();
                    e = null;
                    Started = false;
                }
                if (names != null)
                {
                    names.Clear();
                }
            }
        }

        /// <summary>
        /// Bit flags combined with | for the ScanControl constructor; zero is treated like
        /// Scan4Files.
        /// </summary>
        [Flags]
        internal enum ScanControl { Scan4Files = 1, Scan4Dirs = 2, Scan4Specials = 4 }

    }

    /// <summary>
    /// The exception message is the error code string itself, one of the two fields below.
    /// </summary>
    [Serializable]
    internal class DirectoryScanException : ApplicationException
    {
        internal DirectoryScanException(String s) : base(s) { }

        internal static readonly String ERR_NO_FILES = "ERR_NO_FILES";
        internal static readonly String ERR_IO_ERR = "ERR_IO_ERR";

    }
	
}
