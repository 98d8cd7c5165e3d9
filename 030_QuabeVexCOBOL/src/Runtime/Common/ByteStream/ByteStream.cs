using System;
using System.Text;
using System.IO;
using QuabeVex.COBOL.Debugging;
using System.Collections.Generic;
using System.Threading;

namespace QuabeVex.COBOL.Runtime.Common.ByteStream
{
    /// <summary>
    /// Allows applications to request printer redirection.
    /// </summary>
    [QuabeVex.COBOL.Info.Callable]
    public class PrinterRedirectionAPI
    {
        /// <summary>
        /// Indicates if the system should redirect printing to a user callback or some other means.
        /// </summary>
        /// <param name="flags">Device setting flags. Not used for Windows targeted runtime.</param>
        /// <param name="userproc">A callback the application provides. The signature of the callback
        ///  must be:
        ///     QuabeVex.COBOL.Runtime.PrintProc.Invoke(uint userdata, IntPtr data);</param>        
        /// <returns>An internal error code, <c>PC_SUCCESS</c>, <c>PC_USER_PRINTING_NOT_ENABLED</c>,
        /// or <c>PC_INVALID_LICENSE</c>.</returns>
        [QuabeVex.COBOL.Info.Callable]
        [ System.CLSCompliant(false)]
        public static int PC_PRINTER_REDIRECTION_PROC(uint flags, uint userproc)
        {
            // Hosted/cloud services can never route external printer redirection. 
            if (RuntimePlatform.CanDoPrinting())
            {
                // Stores the callback on the calling thread's run-unit only; other run-units keep
                // their own printer settings.
                RunUnit ru = RunUnit.GetCurrentRunUnit();
                ru.UserPrinterRedirProc = userproc;
                ru.PrinterRedirection = true;
                return 0; // PC_SUCCESS
            }
            else
            {
                // Callers compare the result with these numeric codes (0 success, 128 refused), so
                // the values must stay as they are.
                return 128; // PC_INVALID_LICENSE
            }
        }
    }

    /// <summary>
    /// Provides locking facilty for the MF file system
    /// </summary>
    [System.CLSCompliant(false)]
    public class OsLocks
    {
        // Private data
        protected const Int64 RECBASE = 1073741824;
        /// <summary>
        /// Record base for 64-bit locking, 2^62; adding a record number keeps lock offsets clear of
        /// data offsets.
        /// </summary>
        protected const Int64 REC64BASE = 4611686018427387904;
        /// <summary>
        /// long.MaxValue; the 64-bit semaphore is a one-byte lock at this offset.
        /// </summary>
        protected const Int64 SEMBASE = 9223372036854775807 ;
        /// <summary>
        /// 1073741824 - 65536 = 1073676288, 0x3FFF0000.
        /// </summary>
        protected const Int64 MAXRECNO = RECBASE - 65536; // 0x3FFF0000L
        protected const Int64 PROCBASE = 2147418112;      // 0x7FFF0000L
        protected const Int64 MAXPROCNO = 32767;          // 0x00007FFFL
        /// <summary>
        /// int.MaxValue; in DOS2OS and ILANG modes the 32-bit semaphore is a one-byte lock here.
        /// </summary>
        protected const Int64 MODE2BASE = 2147483647;
        /*0x7FFFFFFFL;*/
        protected const Int64 MODE3BASE = 0;
        /*0x00000000L;*/
        protected const Int64 MODE3SEMALEN = RECBASE - 1;

        /// <summary>
        /// Bits combined in the locktype word; the lock routines test them with bitwise AND.
        /// </summary>
        protected const int FHLOCK_READ = 1; /* read                  01H */
        protected const int FHLOCK_WRITE = 2; /* write                 02H */
        protected const int FHLOCK_WAIT = 4; /* wait                  04H */
        protected const int FHLOCK_SEMA = 8; /* semaphore/procedure   08H */
        protected const int FHLOCK_FILE = 16; /* whole file            10H */
        protected const int FHLOCK_TESTONLY = 32; /* test only is set      20H */

        /// <summary>
        /// Return codes of LockRecord and UnlockRecord.
        /// </summary>
        protected const int FHLOCK_OK = 0; /* lock successful       00H */
        protected const int FHLOCK_LOCKED = 1; /* lock fail: locked     01H */
        protected const int FHLOCK_ERROR = 2; /* lock fail: general    02H */
        protected const int FHLOCK_SET = 3; /* lock fail: already set 03H */

        const int IOBufferSize = 4096;
        const int IOBufferMask = 4095;

        /// <summary>
        /// Interface to abstract file locking operations.
        /// </summary>
        internal class FileStreamLocker : ICobolStreamLocker
        {
            private FileStream stream;
            
            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="stream">A file stream to be used to lock a file.</param>
            public FileStreamLocker(FileStream stream)
            {
                this.stream = stream;

            }
            /// <summary>
            /// Read-only streams on non-Windows platforms are skipped silently unless
            /// linux_ro_record_lock is true; the call then reports success even though nothing is
            /// locked.
            /// </summary>
            public void Lock(long position, long length)
            {
                //Only lock in windows or if the linux tuneable says it can be done
                if (RuntimePlatform.IsWindows || this.stream.CanWrite || RuntimePlatformTuneables.Linux_ro_record_lock == true)
                {
                    this.stream.Lock(position, length);
                }
            }
            /// <summary>
            /// Unlock is not guarded like Lock, so releasing a region skipped by Lock can raise
            /// IOException, which the callers catch.
            /// </summary>
            public void Unlock(long position, long length)
            {
                this.stream.Unlock(position, length);
            }

        }
        /// <summary>
        /// Background array lists hold lock information, so we need to store more than just the 
        /// offset.
        /// </summary>
        private struct lockInfo
        {
            /// <summary>
            /// Offset in the file
            /// </summary>
            public long offset;

            /// <summary>
            /// Length of the lock.
            /// </summary>
            public long length;

            public lockInfo(long offset, long length)
            {
                this.offset = offset;
                this.length = length;
            }
            public override string ToString()
            {
                return "Offset : " + offset.ToString() + ", Length : " + length.ToString();
            }
        }

        /// <summary>
        /// Represents a file that allows locking operations
        /// </summary>
        protected class CobolFileInfo : IStopRunCleanable
        {
            private System.IO.Stream _stream;
            private ICobolStreamLocker _streamLocker;
            // we need to store this information
            internal bool flushFile;

            /// <summary>
            /// Hold the dev,inode of this structure if it is open as sequential. Used when a file is opened sequential and indexed and  we
            /// need to lock these two file handles the same..
            /// </summary>
            internal DeviceId deviceId;
            /// <summary>
            /// Records the regions this file holds, so a repeat lock request from the same runtime
            /// is answered FHLOCK_SET instead of being sent again.
            /// </summary>
            IArrayListMF lockTable;

            internal bool IsTTY;
            internal bool Lock64;

            // For optimisation
            long highestLock;
            long lowestLock = long.MaxValue;

            internal uint LockMode;

            /// <summary>
            /// Gets the ICobolStreamLocker interface for the stream stream associated with this file. A 
            ///  throws an exception if the stream is not an ICobolStreamLocker.
            /// </summary>
            public ICobolStreamLocker streamLocker
            {
                get
                {
                    // Set only when the stream assigned is a locker, an IGetFileStream or a
                    // FileStream; any other stream throws on first lock use.
                    if (this._streamLocker == null)
                    {
                        throw new System.IO.IOException("Can not do locking on this stream");
                    }
                    return this._streamLocker;
                }
            }

            public System.IO.Stream stream
            {
                get
                {
                    return this._stream;
                }
                set
                {
                    this._stream = value;
                    // The order matters: a stream that is its own locker is used directly before
                    // the FileStream wrapper is tried.
                    if (value is ICobolStreamLocker)
                    {
                        this._streamLocker = (ICobolStreamLocker)value;
                    }
                    else if (value is IGetFileStream)
                    {
                        IGetFileStream _t = (IGetFileStream)value;
                        this._streamLocker = new FileStreamLocker(_t.GetFileStream());
                    }
                    else if (value is FileStream)
                    {
                        this._streamLocker = new FileStreamLocker((FileStream)value);
                    }



                }
            }
            internal bool CanSeek = true;

            /// <summary>
            /// A file still open when the run unit ends is closed as CBL_CLOSE_FILE closes it, so
            /// its buffered output reaches the file.
            /// </summary>
            void IStopRunCleanable.Cleanup()
            {
                RemoveAllLocks();
                stream.Close();
            }

            /// <summary>
            /// Initialises the structure
            /// </summary>
            /// <param name="threadedRunUnit">Is it a single threaded run-unit</param>
            public CobolFileInfo(bool threadedRunUnit)
            {
                lockTable = SafeAllocator.CreateArrayList(threadedRunUnit);
                LockMode = RuntimePlatformTuneables.Lock_Mode;
            }

            public override string ToString()
            {
                System.Text.StringBuilder result = new StringBuilder();

                if (this.stream is System.IO.FileStream)
                {
                    FileStream _t = (FileStream)this.stream;
                    result.Append(_t.Name);
                }
                else
                {
                    result.Append("device=");
                }
                result.Append(", Offset=");
                result.Append(this.stream.Position);
                result.Append(", LockCount=");
                result.Append(this.lockTable.Count);
                return result.ToString();
            }

            internal void AddLockRecordToMap(long offset, long length)
            {
                // The last locked byte is offset + length - 1; for example offset 100, length 10
                // gives 109.
                if (offset + length - 1 > this.highestLock)
                {
                    this.highestLock = offset + length - 1;
                }
                if (offset < this.lowestLock)
                {
                    this.lowestLock = offset;
                }
                this.lockTable.Add(new lockInfo(offset, length));
            }

            internal bool FindLock(long offset)
            {
                // A quick range test before walking the whole table.
                if (offset > this.highestLock || offset < this.lowestLock)
                {
                    return false;
                }
                System.Collections.IEnumerator i = this.lockTable.GetEnumerator();
                while (i.MoveNext())
                {
                    lockInfo l = (lockInfo)i.Current;
                    // The offset counts as locked if it falls anywhere inside a recorded region,
                    // not only at its start.
                    if (offset >= l.offset && offset <= l.offset + l.length - 1)
                    {
                        return true;
                    }
                }
                return false;
            }

            internal void RemoveLock(long offset)
            {
                System.Collections.IEnumerator i = this.lockTable.GetEnumerator();
                while (i.MoveNext())
                {
                    lockInfo l = (lockInfo)i.Current;
                    if (offset >= l.offset && offset <= l.offset + l.length - 1)
                    {
                        // Stops after the first match, so only one overlapping entry is removed
                        // per call.
                        this.lockTable.Remove(i.Current);
                        break;
                    }
                }
            }

            internal void RemoveAllLocks()
            {
                System.Collections.IEnumerator i = this.lockTable.GetEnumerator();
                while (i.MoveNext())
                {
                    lockInfo l = (lockInfo)i.Current;
                    try
                    {
                        // IOExceptions from single unlocks are ignored so that every entry is
                        // attempted and the table is always cleared.
                        streamLocker.Unlock(l.offset, l.length);
                    }
                    catch (IOException)
                    {
                    }
                }
                this.lockTable.Clear();
            }
        }
       
        /// <summary>
        /// Locks a section of the file
        /// </summary>
        /// <param name="finfo"></param>
        /// <param name="reqoffset"></param>
        /// <param name="reqlength"></param>
        /// <param name="locktype"></param>
        /// <returns></returns>
        protected static int LockRecord(CobolFileInfo finfo, long reqoffset, long reqlength, uint locktype)
        {

            /*
            ** Requests the specified file record be locked.
            **
            **		finfo		 indicates the file being handled
            **		reqOffset	 is the requested lock offset
            **		reqLength	 is the requested lock length
            **		lockType	 is the type of lock
            **				 [see also: mf_2_open. Values from the
            **				  openMode field should be ORed in]
            **
            ** Returns:	the result of the lock/open call - success is 0.
            */
            System.IO.Stream stream;
            ICobolStreamLocker lockable;
            long offset = reqoffset,
                 length = reqlength;
            bool result;

            stream = finfo.stream;
            lockable = finfo.streamLocker;

            // Semaphore locks ignore the requested offset and length and use a fixed region chosen
            // by Lock64 and LockMode.
            if ((locktype & FHLOCK_SEMA) != 0)
            {
                if (!finfo.Lock64)
                {
                    switch (finfo.LockMode)
                    {
                        case RuntimePlatformTuneables.LOCKMODE_MF:
                            offset = MODE3BASE;
                            length = MODE3SEMALEN;
                            break;
                        case RuntimePlatformTuneables.LOCKMODE_DOS2OS:
                        case RuntimePlatformTuneables.LOCKMODE_ILANG:
                            offset = MODE2BASE;
                            length = 1;//0x00000001L;
                            break;
                        // Any other lock mode keeps the caller's offset and length.
                        default:
                            break;
                    }
                }
                else
                {
                    length = 1;
                    offset = SEMBASE;
                }
            }
            else if (finfo.LockMode != RuntimePlatformTuneables.LOCKMODE_ILANG && length == 0)
            {
                length = 1;
                if (!finfo.Lock64)
                {
                    offset += RECBASE;
                }
                else
                {
                    offset += REC64BASE;
                }
            }



            //	check flocks
            if (finfo.FindLock(offset))
            {
                return FHLOCK_SET;
            }


            // submit the lock request
            result = true;
            try
            {
                lockable.Lock(offset, length);
            }
            catch (System.IO.IOException)
            {
                result = false;
            }
            // if the lock has failed and we are allowed to wait, we wait and retry it again
            // If we are waiting we retry it the failed lock until it receives the lock or
            // until the run time determines it is a deadlock.
            if (!result && (locktype & FHLOCK_WAIT) == 0)
            {
                result = true;
                System.Threading.Thread.Sleep(0);
                try
                {
                    lockable.Lock(offset, length);
                }
                catch (System.IO.IOException)
                {
                    result = false;
                }
            }

            // but if in test only mode, unlock it
            if (result && (locktype & FHLOCK_TESTONLY) != 0)
            {
                lockable.Unlock(offset, length);
                return FHLOCK_OK;
            }

            // if we got the lock and we're supposed to be waiting, then fine, we can keep
            // the lock
            if ((locktype & FHLOCK_WAIT) != 0 && !result)
            {
                // note that this code basically shouldn't ever get called because
                // if wait is set, hopefully in-process locks block and wait,
                // and the operating system will wait for other processes. Then the 
                // fail case never has a chance to occur. Therefore the sleep was added.
                while (!result)
                {
                    System.Threading.Thread.Sleep(0);
                    try
                    {
                        lockable.Lock(offset, length);
                        result = true;
                    }
                    catch (IOException) { }
                }
            }

            // see if anything unexpected happened. Nothing too
            // useful is yet known about the errors that can occur
            // it is easier to parse them as a "locked" (or not
            // locked) result
            if (!result)
            {
                return FHLOCK_LOCKED;
            }


            // if we succeeded in getting the lock and we're not dealing with semaphores,
            // then we need to remember that this runtime has it, so that if this JET app
            // calls open twice it doesn't lock itself twice. Semaphores don't get added to 
            // the list, because they're of little use in a single process.
            if ((locktype & FHLOCK_SEMA) == 0)
            {
                finfo.AddLockRecordToMap(offset, length);
            }
            return FHLOCK_OK;
        }


        /// <summary>
        /// Unlocks a section of the file
        /// </summary>
        /// <param name="finfo"></param>
        /// <param name="offset"></param>
        /// <param name="length"></param>
        /// <param name="locktype"></param>
        /// <param name="freeall"></param>
        /// <returns></returns>
        protected static int UnlockRecord(CobolFileInfo finfo, long offset, long length, uint locktype, bool freeall)
        {

            /*
            ** Requests the specified file record be unlocked.
            **
            **		finfo		 indicates the file being handled
            **		offset		 indicates the file's byte K offset
            **		length		 is the area locked to lock
            **		locktype		 is a lock command word. See flockdef.h.
            **				 values from the openMode field in which have
            **				 been ORed in are also acceptable.
            **		freeAll		 if true, forces freeing all locks ignoring lockType
            **
            ** Returns:	the result of the lock/open call - success is 0
            */
            long passoffset, passlength;
            System.IO.Stream stream;
            ICobolStreamLocker lockable;

            passoffset = offset;
            passlength = length;
            // freeall releases every recorded lock and ignores offset, length and locktype.
            if (freeall)
            {
                finfo.RemoveAllLocks();
                return FHLOCK_OK;
            }

            stream = finfo.stream;
            lockable = finfo.streamLocker;

            if ((locktype & FHLOCK_SEMA) != 0)
            {
                if (!finfo.Lock64)
                {
                    switch (finfo.LockMode)
                    {
                        case RuntimePlatformTuneables.LOCKMODE_MF:
                            passoffset = MODE3BASE;
                            passlength = MODE3SEMALEN;
                            break;
                        case RuntimePlatformTuneables.LOCKMODE_DOS2OS:
                        case RuntimePlatformTuneables.LOCKMODE_ILANG:
                            passoffset = MODE2BASE;
                            passlength = 1;
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    passlength = 1;
                    passoffset = SEMBASE;
                }

            }
            else
            {
                // Must apply the same translation as LockRecord so the region released matches the
                // one locked.
                if (finfo.LockMode != RuntimePlatformTuneables.LOCKMODE_ILANG && length == 0)
                {
                    length = 1;
                    if (!finfo.Lock64)
                    {
                        offset += RECBASE;
                    }
                    else
                    {
                        offset += REC64BASE;
                    }
                }

                passoffset = offset;
                passlength = length;
            }
            try
            {
                lockable.Unlock(passoffset, passlength);
            }
            catch (IOException)
            {
                return FHLOCK_LOCKED;
            }

            if ((locktype & FHLOCK_SEMA) == 0)
            {
                // Removes by the translated offset, which matches the stored entry's offset.
                finfo.RemoveLock(offset);
            }
            return FHLOCK_OK;
        }

    }
}
