namespace QuabeVex.COBOL.Runtime
{
    using QuabeVex.COBOL.Info;
    using QuabeVex.COBOL.Program;
    using QuabeVex.COBOL.Runtime.Common;
    using System;
    using System.IO;
    using System.Text;
    using System.Threading;

    /// <summary>
    /// Implementation of CBL_DIR_SCAN APIs
    ///
    /// Reasons for CBL_DIR_SCAN_END to return non-zero are:
    /// - The handle passed on is not a valid directory scan handle
    /// </summary>
    [CLSCompliant(false)]
    [Callable]
    public class DirectoryScanAPI
    {
        /// <summary>
        /// Escape char for '!' for file pattern directories
        /// </summary>
        private const char ESCAPE_CHAR = '!';

        /// <summary>
        /// The PFX_LEN constant
        /// </summary>
        private const int PFX_LEN = 2;

        /// <summary>
        /// No errors
        /// </summary>
        private const int CBDIR_NO_ERR = 0;

        /// <summary>
        /// Not started error
        /// </summary>
        private const int CBDIR_NOT_STARTED = 1;

        /// <summary>
        /// Bad handle error
        /// </summary>
        private const int CBDIR_BAD_HANDLE = 2;

        /// <summary>
        /// Scan finished error (passed in handle is stale now)
        /// </summary>
        private const int CBDIR_FINISHED = 3;

        /// <summary>
        /// The CBDIR_ERR constant
        /// </summary>
        private const int CBDIR_ERR = 127;

        /// <summary>
        /// FlagsAttribute representing the "standard" directory structure
        /// </summary>
        [Flags]
        private enum ScanAttributes
        {
            /// <summary>
            /// The IsFile attribute
            /// </summary>
            IsFile = 0x01,

            /// <summary>
            /// The IsDirectory attribute
            /// </summary>
            IsDirectory = 0x02,

            /// <summary>
            /// The IsSpecial attribute
            /// </summary>
            IsSpecial = 0x04,

            /// <summary>
            /// The CanRead attribute
            /// </summary>
            CanRead = 0x08,

            /// <summary>
            /// The CanWrite attribute
            /// </summary>
            CanWrite = 0x10,

            /// <summary>
            /// The IsHidden attribute
            /// </summary>
            IsHidden = 0x20
        }

        /// <summary>
        /// Remove COBOL escape characters from the string
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        private static string RemoveEscapes(string s)
        {
            // Every "!!" pair yields one char and a lone "!" yields none, so the output is never
            // longer than the input. For example "a!!b!c" becomes "a!bc".
            var sb = new char[s.Length];
            var index = 0;

            for (var i = 0; i < s.Length; i++)
            {
                var c = s[i];

                // Ordinary characters are copied as they are.
                if (c != ESCAPE_CHAR)
                {
                    sb[index++] = c;
                }
                else if (i + 1 < s.Length && s[i + 1] == ESCAPE_CHAR)
                {
                    sb[index++] = ESCAPE_CHAR;
                    i++;
                }
            }

            return new string(sb, 0, index);
        }

        /// <summary>
        /// Get the length of the string from the offset to the end, or the end of the string
        /// </summary>
        /// <param name="src"></param>
        /// <param name="soff"></param>
        /// <param name="slen"></param>
        /// <returns></returns>
        private static int GetLength(Reference src, int soff, int slen)
        {
            int l = 0;
            // Stops at the first NUL byte or after slen bytes, whichever comes first. For example
            // slen 5 over "ab\0xy" gives 2.
            while (slen-- > 0 && src[soff + l] != 0)
            {
                l++;
            }
            return l;
        }

        /// <summary>
        /// Create an entry structure for directory
        /// </summary>
        /// <param name="info"></param>
        /// <param name="dir"></param>
        /// <param name="entry"></param>
        private static void ReturnFileInfo(FileSystemInfo info, string dir, Reference entry, RunUnit runUnit)
        {
            // CanRead is always set. Only ReadOnly decides CanWrite.
            var attrs = ScanAttributes.CanRead;
            if ((info.Attributes & FileAttributes.Directory) != 0)
            {
                attrs |= ScanAttributes.IsDirectory;
            }
            else if ((info.Attributes & FileAttributes.Device) == 0)
            {
                attrs |= ScanAttributes.IsFile;
            }

            if ((info.Attributes & (FileAttributes.Hidden | FileAttributes.System)) != 0)
            {
                attrs |= ScanAttributes.IsSpecial;
            }

            if ((info.Attributes & FileAttributes.ReadOnly) == 0)
            {
                attrs |= ScanAttributes.CanWrite;
            }

            // Entry layout: attributes at 0 (4 bytes), date and time at 4..19, DST flag at 20,
            // size at 21 (8 bytes), name buffer length at 29 (2 bytes), name at 31.
            entry.Put4Comp5(0, (uint)attrs);
            var date = info.LastWriteTime;
            // The year is stored as an offset from 1900 and the month is zero-based. For example
            // 2024-03-05 is stored as year 124, month 2, day 5.
            entry.Put4Comp5(4, (uint)(date.Year - 1900));
            entry.Put2Comp5(8, (ushort)(date.Month - 1));
            entry.Put2Comp5(10, (ushort)date.Day);
            entry.Put2Comp5(12, (ushort)date.Hour);
            entry.Put2Comp5(14, (ushort)date.Minute);
            entry.Put2Comp5(16, (ushort)date.Second);
            entry.Put2Comp5(18, (ushort)date.Millisecond);
            // Set to 1 when the local time zone was in daylight saving time at the last write
            // time.
            entry[20] = TimeZoneInfo.Local.IsDaylightSavingTime(info.LastWriteTime) ? (byte)1 : (byte)0;

            if ((info.Attributes & FileAttributes.Directory) != 0)
            {
                // Directories always report size 0, as do entries that are not FileInfo.
                entry.Put8Comp5(21, 0ul);
            }
            else
            {
                var fi = info as FileInfo;

                if (fi != null)
                {
                    entry.Put8Comp5(21, (ulong)fi.Length);
                }
                else
                {
                    entry.Put8Comp5(21, 0ul);
                }
            }

            // The caller supplies the name buffer length. When it is 0, no name is written.
            var l = entry.Get2Comp5(29);
            if (l > 0)
            {
                // The stored name is the scan directory joined with the entry name, not the bare
                // entry name.
                Common.FilenamePart.StoreFilename(Path.Combine(dir, info.Name), entry, 31, l, false, false, runUnit);
            }
        }

        /// <summary>
        /// Start a directory scan for a given pattern
        /// </summary>
        /// <param name="handle"></param>
        /// <param name="pattern"></param>
        /// <param name="attr"></param>
        /// <param name="flags"></param>
        /// <returns></returns>
        [Callable]
        public static int CBL_DIR_SCAN_START(Reference handle, Reference pattern, uint attr, uint flags)
        {
            var ret = 0;
            var hvalue = 0;
            var runUnit = RunUnit.GetCurrentRunUnit();
            var tracing = runUnit.RtsTrace;
            var doTrace = (tracing.Flags & RTSTraceFlags.API) != 0 && tracing.Level <= 1;
            // A length prefix of 0 means the pattern after the 2-byte prefix is NUL-terminated.
            // Otherwise it is read up to that length or the first NUL.
            var patternLength = pattern.Get2Comp5();

            var str = patternLength == 0 ? pattern.GetNullString(PFX_LEN, runUnit) : pattern.GetString(PFX_LEN, GetLength(pattern, PFX_LEN, patternLength), runUnit);
            if (doTrace)
            {
                tracing.APIEntry(APIEvents.CBL_DIR_SCAN_START, new object[] { str, patternLength, attr, flags });
            }

            // Determine directory
            // -------------------
            // If the specified pattern is an existing directory all of it is scanned,
            // otherwise the last part is the search pattern and the rest is the directory

            // Convert escape chars into non-escaped chars (without doubling them up)
            var specifiedDir = (flags & 0x1) != 0
                ? RemoveEscapes(str)
                : str;

            try
            {
                string dir;
                string pat;

                // An existing directory is scanned in full with "*".
                if (Directory.Exists(specifiedDir))
                {
                    dir = specifiedDir;
                    pat = new string('*', 1);
                }
                else
                {
                    dir = Path.GetDirectoryName(specifiedDir);
                    pat = Path.GetFileName(specifiedDir);
                }

                var scan = new DirectoryScan(dir, pat, (Common.DirectoryScan.ScanControl)attr);
                // The handle is written back only after allocation succeeds.
                hvalue = runUnit.X4Handles.AllocateHandle(scan);
                handle.PutHandleAsPointer(hvalue, runUnit);
            }
            catch (Exception)
            {
                // Any failure while resolving the directory, creating the scan or allocating the
                // handle returns 127 and leaves the handle untouched.
                ret = CBDIR_ERR;
            }

            if (doTrace)
            {
                tracing.APIExit(APIEvents.CBL_DIR_SCAN_START, new object[] { ret, hvalue });
            }

            return ret;
        }

        /// <summary>
        /// Read an entry from the directory scan
        /// </summary>
        /// <param name="handle"></param>
        /// <param name="entry"></param>
        /// <returns></returns>
        [Callable]
        public static int CBL_DIR_SCAN_READ(Reference handle, Reference entry)
        {
            // The null dateTime reference tells the shared reader to skip creation and access
            // times.
            return cblDirScanRead(handle, entry, Reference.getNull());
        }

        /// <summary>
        /// Read an entry from the directory scan, optionally returning creation and last access date/time
        /// </summary>
        /// <param name="handle"></param>
        /// <param name="entry"></param>
        /// <param name="dateTime"></param>
        internal static int cblDirScanRead(Reference handle, Reference entry, Reference dateTime)
        {
            var ret = 0;
            FileSystemInfo fi = null;
            var runUnit = RunUnit.GetCurrentRunUnit();
            var tracing = runUnit.RtsTrace;
            var doTrace = (tracing.Flags & RTSTraceFlags.API) != 0 && tracing.Level <= 1;
            var hvalue = handle.GetHandleAsPointer(runUnit);
            if (doTrace)
            {
                tracing.APIEntry(APIEvents.CBL_DIR_SCAN_READ, new object[] { hvalue });
            }

            DirectoryScan scan = null;
            try
            {
                // A handle that is unknown or holds another object type gives CBDIR_BAD_HANDLE,
                // and the read is skipped.
                scan = (DirectoryScan)runUnit.X4Handles.GetObject(hvalue, typeof(DirectoryScan));
            }
            catch (COBOLHandleException)
            {
                ret = CBDIR_BAD_HANDLE;
            }

            if (ret == CBDIR_NO_ERR)
            {
                try
                {
                    // The first read on a scan starts it and later reads continue from there, so
                    // every read advances the scan.
                    fi = scan.Started ? scan.FindNext() : scan.FindFirst();
                    if (!dateTime.IsNull)
                    {
                        // The dateTime block is filled before the entry. Both are filled only when
                        // a file was found.
                        FileInformationToDateTime(fi, dateTime);
                    }
                    ReturnFileInfo(fi, scan.SearchDirectory, entry, runUnit);
                }
                catch (DirectoryScanException dse)
                {
                    // Running out of files is reported as CBDIR_FINISHED (3). Any other scan
                    // failure returns 127.
                    if (dse.Message == DirectoryScanException.ERR_NO_FILES)
                    {
                        ret = CBDIR_FINISHED;
                    }
                    else
                    {
                        ret = CBDIR_ERR;
                    }
                }
            }

            if (doTrace)
            {
                uint trAttributes = 0;
                // Non-success exits trace empty values, because fi and entry hold no valid data
                // then.
                TraceBinaryData trBytes = new TraceBinaryData(new Reference(1, 0), 1, 0); // NULL
                ulong trSize = 0;
                string trName = "";
                if (ret == CBDIR_NO_ERR)
                {
                    trAttributes = entry.Get4Comp5(0);
                    trBytes = new TraceBinaryData(entry, 17, 4);
                    trSize = entry.Get8Comp5(21);
                    trName = fi.Name;
                }

                tracing.APIExit(APIEvents.CBL_DIR_SCAN_READ, new object[] { ret, hvalue, trAttributes, trBytes, trSize, trName });
            }

            return ret;
        }

        /// <summary>
        /// Convert FileSystemInfo Date/Time information into dateTime COBOL structure
        /// </summary>
        /// <param name="fi"></param>
        /// <param name="dateTime"></param>
        private static void FileInformationToDateTime(FileSystemInfo fi, Reference dateTime)
        {
            // Creation time goes at 0..15 and last access time at 16..31, each with the year
            // offset from 1900 and a zero-based month.
            var d = fi.CreationTime;
            dateTime.Put4Comp5(0, (uint)(d.Year - 1900));
            dateTime.Put2Comp5(4, (ushort)(d.Month - 1));
            dateTime.Put2Comp5(6, (ushort)(d.Day));
            dateTime.Put2Comp5(8, (ushort)(d.Hour));
            dateTime.Put2Comp5(10, (ushort)(d.Minute));
            dateTime.Put2Comp5(12, (ushort)(d.Second));
            dateTime.Put2Comp5(14, (ushort)(d.Millisecond));
            d = fi.LastAccessTime;
            dateTime.Put4Comp5(16, (uint)(d.Year - 1900));
            dateTime.Put2Comp5(20, (ushort)(d.Month - 1));
            dateTime.Put2Comp5(22, (ushort)(d.Day));
            dateTime.Put2Comp5(24, (ushort)(d.Hour));
            dateTime.Put2Comp5(26, (ushort)(d.Minute));
            dateTime.Put2Comp5(28, (ushort)(d.Second));
            dateTime.Put2Comp5(30, (ushort)(d.Millisecond));
        }

        /// <summary>
        /// Close a directory scan
        /// </summary>
        /// <param name="handle"></param>
        /// <returns></returns>
        [Callable]
        public static int CBL_DIR_SCAN_END(Reference handle)
        {
            var ret = 0;
            var runUnit = RunUnit.GetCurrentRunUnit();
            var tracing = runUnit.RtsTrace;
            var doTrace = (tracing.Flags & RTSTraceFlags.API) != 0 && tracing.Level <= 1;
            var hvalue = handle.GetHandleAsPointer(runUnit);
            if (doTrace)
            {
                tracing.APIEntry(APIEvents.CBL_DIR_SCAN_END, new object[] { hvalue });
            }

            try
            {
                // The scan is closed before its handle is freed, then the caller's handle is
                // zeroed so it is not reused.
                var scan = (DirectoryScan)runUnit.X4Handles.GetObject(hvalue, typeof(DirectoryScan));
                scan.FindClose();
                runUnit.X4Handles.FreeHandle(hvalue);
                handle.PutHandleAsPointer(0, runUnit);
            }
            catch (COBOLHandleException)
            {
                // An unknown handle, or one holding another type, returns 2 without changing
                // anything.
                ret = CBDIR_BAD_HANDLE;
            }

            if (doTrace)
            {
                tracing.APIExit(APIEvents.CBL_DIR_SCAN_END, new object[] { ret });
            }

            return ret;
        }
    }

    /// <summary>
    /// Implementation for the CBL_ERROR_API_REPORT routine
    /// </summary>
    [CLSCompliant(false)]
    [Callable]
    public class ErrorAPIReport
    {
        /// <summary>
        /// Indexed by threading code minus 1000. Several codes share one runtime error, so the
        /// original code is kept in the message.
        /// </summary>
        private static readonly int[] Threading_API_To_RTS_Error_Map = new int[]
        {
            105,
            181,
            181,
            181,
            14,
            105,
            100,
            25,
            107,
            181,
            20,
            173,
            36,
            107,
        };

        /// <summary>
        /// The CBL_ERROR_API_REPORT routine
        /// </summary>
        /// <param name="ReturnCode"></param>
        /// <param name="Reason"></param>
        /// <param name="handle"></param>
        /// <returns></returns>
        [Callable]
        public static int CBL_ERROR_API_REPORT(int ReturnCode, Reference Reason, IntPtr handle)
        {
            var runUnit = RunUnit.GetCurrentRunUnit();
            // Both overloads build the reason text the same way. The handle argument is not used.
            return CblErrorAPIReport(ReturnCode, Reason.GetNullOrSpaceyString(runUnit));
        }

        /// <summary>
        /// The CBL_ERROR_API_REPORT variation
        /// </summary>
        /// <param name="ReturnCode"></param>
        /// <param name="Reason"></param>
        /// <returns></returns>
        [Callable]
        public static int CBL_ERROR_API_REPORT(int ReturnCode, Reference Reason)
        {
            var runUnit = RunUnit.GetCurrentRunUnit();
            return CblErrorAPIReport(ReturnCode, Reason.GetNullOrSpaceyString(runUnit));
        }

        /// <summary>
        /// The CBL_ERROR_API_REPORT routine used internally
        ///      Do the real work.
        ///
        /// The routine takes Return Code and Error Reason and raises a runtime error.
        /// Threading Return Codes above 1000 are mapped into standard runtime error codes,
        /// so several threading codes can map onto the same runtime error code; the original
        /// code is appended to the Reason.
        /// </summary>
        /// <param name="returnCode"></param>
        /// <param name="reason"></param>
        /// <returns></returns>
        internal static int CblErrorAPIReport(int returnCode, string reason)
        {
            // Codes above 1000 are threading error codes which are mapped to runtime error codes,
            // any other code is used as it is

            if (returnCode > 1000 && returnCode - 1000 < ErrorAPIReport.Threading_API_To_RTS_Error_Map.Length)
            {
                var null_exception_no = returnCode;
                // For example 1003 uses index 3, and the message ends with " API Error 1003".
                returnCode = ErrorAPIReport.Threading_API_To_RTS_Error_Map[returnCode - 1000];
                throw new COBOLRuntimeException(RunUnit.GetCurrentRunUnit(), returnCode, reason + " API Error " + null_exception_no.ToString());
            }
            else
            {
                // Codes of 1000 or less, and codes past the map, are raised unchanged. This method
                // always throws and never returns a value.
                throw new COBOLRuntimeException(RunUnit.GetCurrentRunUnit(), returnCode, reason);
            }
        }
    }

    /// <summary>
    /// Wrapper around the ManualResetEvent class
    /// </summary>
    internal class CobolEvent
    {
        /// <summary>
        /// Order must match eventStatus, since ToString indexes this array by the enum value.
        /// </summary>
        private static readonly string[] statusMessage = { "Open", "True", "False", "Closed" };
        private ManualResetEvent evnt;
        /// <summary>
        /// Status is tracked here because ManualResetEvent cannot report whether it is signalled
        /// without waiting.
        /// </summary>
        private eventStatus status;

        /// <summary>
        /// Status of this event
        /// </summary>
        private enum eventStatus
        {
            Open,
            True,
            False,
            Closed
        };

        /// <summary>
        /// Create a new CobolEvent
        /// </summary>
        /// <param name="initallyOwned"></param>
        internal CobolEvent(bool initallyOwned)
        {
            evnt = new ManualResetEvent(initallyOwned);
            // An event created signalled starts as True, otherwise as Open.
            status = initallyOwned ? eventStatus.True : eventStatus.Open;
        }

        /// <summary>
        /// Wait on this CobolEvent
        /// </summary>
        /// <param name="milliSecondsTimeout"></param>
        /// <param name="exitContext"></param>
        internal void WaitOne(int milliSecondsTimeout, bool exitContext)
        {
            // The wait result is discarded, so callers cannot tell a timeout from a signal.
            evnt.WaitOne(milliSecondsTimeout, exitContext);
        }

        /// <summary>
        /// Wait on this CobolEvent forever
        /// </summary>
        internal void WaitOne()
        {
            evnt.WaitOne();
        }

        /// <summary>
        /// Set this CobolEvent
        /// </summary>
        internal void Set()
        {
            evnt.Set();
            // Status is updated only after the underlying call returns, so a throwing call leaves
            // it unchanged.
            status = eventStatus.True;
        }

        /// <summary>
        /// Reset this CobolEvent
        /// </summary>
        internal void Reset()
        {
            evnt.Reset();
            status = eventStatus.False;
        }

        /// <summary>
        /// Close the underlying ManualResetEvent
        /// </summary>
        internal void Close()
        {
            evnt.Close();
            status = eventStatus.Closed;
        }

        /// <summary>
        /// Check if this Event has been posted
        /// </summary>
        /// <returns></returns>
        internal bool IsPosted()
        {
            // Only Set, or creation in the signalled state, makes this true. Open, False and
            // Closed all read as not posted.
            return status == eventStatus.True;
        }

        /// <summary>
        /// Convert this CobolEvent to a printable string
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return statusMessage[(int)status];
        }
    }
}
