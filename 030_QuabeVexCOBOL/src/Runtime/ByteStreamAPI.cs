using System;
using System.IO;

using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime.Common;
using QuabeVex.COBOL.Runtime.Common.ByteStream;

namespace QuabeVex.COBOL.Runtime
{
	/// <summary>
	/// Implementation of the byte stream library APIs.
	/// </summary>
	[Callable]
	[CLSCompliant(false)]
	public class ByteStreamAPI : OsLocks
	{
		#region Constants

		// File access flags
		private const int FILE_ACCESS_READ = 0x01;
		private const int FILE_ACCESS_WRITE = 0x02;
		private const int FILE_ACCESS_OPENCREATE = 0x08;
		private const int FILE_ACCESS_SEQUENTIAL = 0x10;
		private const int FILE_ACCESS_NOMAP = 0x20;
		private const int FILE_ACCESS_64BIT = 0x40;
		private const int FILE_ACCESS_NOCACHE = 0x80;

		private const int FILE_DENY_LOCKS = 0x10;

		/// <summary>
		/// This is 4294967295 bytes. Files or offsets beyond it need Lock64.
		/// </summary>
		private const ulong MAX32FILESIZE = UInt32.MaxValue;

		#endregion

		#region CBL_CREATE_FILE

		/// <summary>
		/// Entry point of "CBL_CREATE_FILE" API.
		/// </summary>
		/// <param name="name">Path.</param>
		/// <param name="faccess">File access.</param>
		/// <param name="deny">Exclusive access rights.</param>
		/// <param name="devid">Device.</param>
		/// <param name="handle">File handle.</param>
		/// <returns>Zero if successful.</returns>
		[Callable]
		public static int CBL_CREATE_FILE(Reference name,
			ref byte faccess, ref byte deny, ref byte devid, Reference handle)
		{
			RunUnit runUnit = RunUnit.GetCurrentRunUnit();
			RuntimeTracing rtsTrace = runUnit.RtsTrace;
			// Calls are traced only when API tracing is on and the trace level is 1 or lower.
			bool tracingEnabled = ((rtsTrace.Flags & RTSTraceFlags.API) != 0 && rtsTrace.Level <= 1);
			Filename filename = new Filename(name, runUnit);

			if (tracingEnabled)
			{
				rtsTrace.APIEntry(APIEvents.CBL_CREATE_FILE, filename.Name,
					faccess, deny, devid);
			}

			CobolFileInfo finfo = new CobolFileInfo(runUnit.IsThreaded);
			int retcode = OpenOrCreateFile(runUnit, filename, faccess, deny, finfo, true);
			int fhandle = -1;

			// A handle is allocated only after a successful create. On failure, the caller's
			// handle field is not written and the trace shows -1.
			if (retcode == 0)
			{
				fhandle = runUnit.X4Handles.AllocateHandle(finfo, false);
				handle.Put4CompX((uint)fhandle);
				// devid is a ref parameter, so the device id of the opened stream goes back to the
				// caller.
				devid = (byte)finfo.deviceId;
			}

			if (tracingEnabled)
			{
				rtsTrace.APIExit(APIEvents.CBL_CREATE_FILE, retcode, fhandle, devid);
			}

			return retcode;
		}

		#endregion

		#region CBL_OPEN_FILE

		/// <summary>
		/// Entry point of "CBL_OPEN_FILE" API.
		/// </summary>
		/// <param name="name">Path.</param>
		/// <param name="faccess">File access.</param>
		/// <param name="deny">Exclusive access rights if any.</param>
		/// <param name="devid">Device.</param>
		/// <param name="handle">File handle.</param>
		/// <returns>Zero if successful.</returns>
		[Callable]
		public static int CBL_OPEN_FILE(Reference name,
			ref byte faccess, ref byte deny, ref byte devid, Reference handle)
		{
			RunUnit runUnit = RunUnit.GetCurrentRunUnit();
			RuntimeTracing rtsTrace = runUnit.RtsTrace;
			bool tracingEnabled = ((rtsTrace.Flags & RTSTraceFlags.API) != 0 && rtsTrace.Level <= 1);
			Filename filename = new Filename(name, runUnit);

			if (tracingEnabled)
			{
				rtsTrace.APIEntry(APIEvents.CBL_OPEN_FILE, filename.Name,
					faccess, deny, devid);
			}

			CobolFileInfo finfo = new CobolFileInfo(runUnit.IsThreaded);
			int retcode = OpenOrCreateFile(runUnit, filename, faccess, deny, finfo, false);
			int fhandle = -1;

			if (retcode == 0)
			{
				// As with create, a handle exists only when the open succeeded.
				fhandle = runUnit.X4Handles.AllocateHandle(finfo, false);

				handle.Put4CompX((uint)fhandle);

				devid = (byte)finfo.deviceId;
			}

			if (tracingEnabled)
			{
				rtsTrace.APIExit(APIEvents.CBL_OPEN_FILE, retcode, fhandle, devid);
			}

			return retcode;
		}

		#endregion

		#region CBL_CLOSE_FILE

		/// <summary>
		/// Entry point of "CBL_CLOSE_FILE" API.
		/// </summary>
		/// <param name="handle">Handle of file</param>
		/// <returns>Zero when successful.</returns>
		[Callable]
		public static int CBL_CLOSE_FILE(Reference handle)
		{
			return CBL_FILE_CLOSE(handle.Get4CompX());
		}

		/// <summary>
		/// Close a file
		/// </summary>
		/// <param name="filehandle">Handle of file.</param>
		/// <returns>Zero when successful.</returns>
		[Callable]
		public static int CBL_FILE_CLOSE(uint filehandle)
		{
			RunUnit runUnit = RunUnit.GetCurrentRunUnit();
			RuntimeTracing rtsTrace = runUnit.RtsTrace;
			bool tracingEnabled = ((rtsTrace.Flags & RTSTraceFlags.API) != 0 && rtsTrace.Level <= 1);
			int retcode = 0;

			if (tracingEnabled)
			{
				rtsTrace.APIEntry(APIEvents.CBL_CLOSE_FILE, filehandle);
			}

			try
			{
				// Get translated this way because we need to look at
				// a filehandle so we can remove the record locks
				CobolFileInfo fi = getCobolFileInfoFromHandle(runUnit, filehandle);
				// Record locks are removed before the stream closes, while the file info is still
				// reachable through the handle.
				fi.RemoveAllLocks();
				fi.stream.Close();
			}
			catch (COBOLRuntimeException exp)
			{
				retcode = exp.ErrorNumber;
			}
			catch (Exception e)
			{
				retcode = RuntimeErrors.FileStatus(e);
			}
			finally
			{
				// The handle is freed even when lookup or close fails, so a bad close never leaves
				// the slot allocated.
				try
				{
					runUnit.X4Handles.FreeHandle((int)filehandle);
				}
				catch (Exception e)
				{
					// A FreeHandle error replaces the status only when an earlier error was
					// already recorded. After a clean close, it is just traced.
					if (retcode != 0)
					{
						retcode = RuntimeErrors.FileStatus(e);
					}
					else if (tracingEnabled)
					{
						// Don't report this is has already been closed
						rtsTrace.WriteError(2, e.Message +
							" CBL_CLOSE_FILE [Handle=0x" + filehandle.ToString("x4") + "]");
					}
				}
			}

			if (tracingEnabled)
			{
				rtsTrace.APIExit(APIEvents.CBL_CLOSE_FILE, retcode);
			}

			return retcode;
		}

		#endregion

		#region CBL_READ_FILE

		/// <summary>
		/// Entry point of "CBL_READ_FILE" API.
		/// </summary>
		/// <param name="handle">File handle.</param>
		/// <param name="offset">Offset. Updated when used with "NO CACHE" option.</param>
		/// <param name="count">Number of bytes to read.</param>
		/// <param name="flags">Format indicatators for "offset" and "count".</param>
		/// <param name="buffer">Buffer.</param>
		/// <returns>
		/// Zero when successful. "(COBOL STATUS) 23" when if at end of file. "12592" if reads pass end of buffer.
		/// </returns>
		[Callable]
		public static int CBL_READ_FILE(Reference handle, Reference offset,
			Reference count, ref byte flags, Reference buffer)
		{
			RunUnit runUnit = RunUnit.GetCurrentRunUnit();
			RuntimeTracing rtsTrace = runUnit.RtsTrace;
			bool tracingEnabled = ((rtsTrace.Flags & RTSTraceFlags.API) != 0 && rtsTrace.Level <= 1);
			int retcode = 0;

			uint fhandle = handle.Get4CompX();

			// Offset can be 32 or 64 bit unsigned
			UInt64 offsetToRead = offset.Get8CompX();

			// Count will be 32 bit unsigned
			UInt32 countToRead = count.Get4CompX();

			if (tracingEnabled)
			{
				rtsTrace.APIEntry(APIEvents.CBL_READ_FILE, fhandle, offsetToRead, countToRead, flags);
			}

			// With the NOCACHE bit set, no data is read at all. The call writes the current file
			// length back into offset and leaves count and buffer untouched.
			if ((flags & FILE_ACCESS_NOCACHE) != 0)
			{
				try
				{
					CobolFileInfo finfo = getCobolFileInfoFromHandle(runUnit, fhandle);

					if (finfo.flushFile)
					{
						finfo.stream.Flush();
					}

					offsetToRead = (ulong)finfo.stream.Length;
					offset.Put8CompX(offsetToRead);
				}
				catch (COBOLRuntimeException exp)
				{
					retcode = exp.ErrorNumber;
				}
				catch (IOException exp)
				{
					retcode = RuntimeErrors.FileStatus(exp);
				}
			}
			else
			{
				retcode = CblFileRead(runUnit, fhandle, offsetToRead, ref countToRead, buffer);

				// Count is written back only when flags is exactly FILE_ACCESS_64BIT and the read
				// hit end of file. In every other case the caller's count field is left unchanged.
				if (flags == FILE_ACCESS_64BIT && retcode == RuntimeErrors.ErrorStatus(18 /*COBRT_ERROR_FILE_END_OF_FILE*/))
				{
					// If there is no data ( count == 0 ) at EOF then the value passed back in "count" does not matter.
					count.Put4CompX(countToRead);
				}
			}

			if (tracingEnabled)
			{
				rtsTrace.APIExit(APIEvents.CBL_READ_FILE, retcode, offsetToRead);
			}

			return retcode;
		}

		/// <summary>
		/// Entry point for SolbenorCOBOL byte stream API CBL_FILE_READ.<br/>
		/// Function will fail and file status 34, boundary violation,
		/// if read passes end of buffer. Zero bytes will be read in this case.
		/// </summary>
		/// <param name="filehandle">File handle.</param>
		/// <param name="sysOffset">Offset in file.</param>
		/// <param name="sysCount">(IN) count (OUT) multiple of bytes read.</param>
		/// <param name="buffer">Destination of data.</param>
		/// <returns>Zero when successful. 23 when at end of file.</returns>
		[Callable]
		public static int CBL_FILE_READ(uint filehandle, ulong sysOffset, uint sysCount, Reference buffer)
		{
			RunUnit runUnit = RunUnit.GetCurrentRunUnit();
			RuntimeTracing rtsTrace = runUnit.RtsTrace;
			bool tracingEnabled = ((rtsTrace.Flags & RTSTraceFlags.API) != 0 && rtsTrace.Level <= 1);

			// Count will be 32 bit unsigned
			UInt32 countToRead = sysCount;

			if (tracingEnabled)
			{
				rtsTrace.APIEntry(APIEvents.CBL_READ_FILE, filehandle, sysOffset, sysCount, (byte)0);
			}

			int retcode = CblFileRead(runUnit, filehandle, sysOffset, ref countToRead, buffer);

			if (tracingEnabled)
			{
				rtsTrace.APIExit(APIEvents.CBL_READ_FILE, retcode, sysOffset);
			}

			return retcode;
		}

		private static int CblFileRead(RunUnit runUnit, uint handle, ulong sysOffset,
			ref uint sysCount, Reference buffer)
		{
			CobolFileInfo finfo;
			Stream stream;
			int retcode = 0;
			int actual = 0;

			try
			{
				finfo = getCobolFileInfoFromHandle(runUnit, handle);

				// Do as little as possible while holding the io lock
				stream = finfo.stream;
				if (finfo.CanSeek)
				{
					// Without Lock64, offsets above MAX32FILESIZE (4294967295) are refused with
					// 194 before any seek. Offset 4294967296 is the first one refused.
					if (!finfo.Lock64 && sysOffset > MAX32FILESIZE)
					{
						// No 64 bit support for flat files
						return RuntimeErrors.ErrorStatus(194);
					}

					// Not all streams will allow a seek operation
					stream.Seek((long)sysOffset, SeekOrigin.Begin);
				}

				// Shared or write-through files are flushed first, so data written through other
				// handles can be seen.
				if (finfo.flushFile)
				{
					stream.Flush();
				}

				actual = stream.Read(buffer.Bytes, buffer.Index, (int)sysCount);

				// If actual < count need to indicate end of file,
				// device it were the end of the recorded information
				// (or was it the screen ?)
				if (!finfo.IsTTY)
				{
					// A nonzero request that returns no bytes gives 12592. A short read gives
					// status 18 and writes back the real count, so the caller can use the partial
					// data.
					if (actual == 0 && sysCount != 0)
					{
						// At end
						retcode = 12592;
					}
					else if (actual != (int) sysCount)
					{
						sysCount = (uint)actual;
						retcode = RuntimeErrors.ErrorStatus(18); // End of file
					}
				}
			}
			catch (COBOLRuntimeException exp)
			{
				return exp.ErrorNumber;
			}
			catch (ArgumentOutOfRangeException)
			{
				return RuntimeErrors.ErrorStatus(34); // Boundary violation
			}
			catch (EndOfStreamException)
			{
				// Trying to read past "end of buffer"
				if (actual == 0 && sysCount != 0)
				{
					return 12592;
				}

				sysCount = (uint)actual;
				return RuntimeErrors.ErrorStatus(18); // is End of file
			}
			catch (IOException)
			{
				return RuntimeErrors.ErrorStatus(68);	// Device or resource busy
			}
			catch (NotSupportedException)
			{
				return RuntimeErrors.ErrorStatus(37);	// Permission denied
			}
			catch (Exception exp)
			{
				return RuntimeErrors.FileStatus(exp);
			}

			return retcode;
		}

		#endregion

		#region CBL_WRITE_FILE

		/// <summary>
		/// Entry point of "CBL_WRITE_FILE" API.
		/// </summary>
		/// <param name="handle">File handle.</param>
		/// <param name="offset">
		/// Offset. No seems to be updated when used with "NO CACHE" or "BIT64" option.
		/// </param>
		/// <param name="count">Number of bytes to write.</param>
		/// <param name="flags">Formats indicators for "offset" and "count".</param>
		/// <param name="buffer">Buffer.</param>
		/// <returns>Zero if successful.</returns>
		[Callable]
		public static int CBL_WRITE_FILE(Reference handle, Reference offset,
			Reference count, ref byte flags, Reference buffer)
		{
			RunUnit runUnit = RunUnit.GetCurrentRunUnit();
			RuntimeTracing rtsTrace = runUnit.RtsTrace;
			bool tracingEnabled = ((rtsTrace.Flags & RTSTraceFlags.API) != 0 && rtsTrace.Level <= 1);

			// No offset will be 32 or 64 bit unsigned
			UInt64 offsetToWrite = offset.Get8CompX();

			// Count will be 32 bit unsigned
			UInt32 countToWrite = count.Get4CompX();

			if (tracingEnabled)
			{
				rtsTrace.APIEntry(APIEvents.CBL_WRITE_FILE, handle.Get4CompX(), offsetToWrite, countToWrite, flags);
			}

			// Does not update &3, does not update ?2
			int retcode = CblFileWrite(runUnit, handle.Get4CompX(), offsetToWrite, countToWrite, buffer);

			if (tracingEnabled)
			{
				rtsTrace.APIExit(APIEvents.CBL_WRITE_FILE, retcode);
			}

			return retcode;
		}

		/// <summary>
		/// Entry point for the SolbenorCOBOL byte stream API CBL_FILE_WRITE.
		/// </summary>
		/// <param name="filehandle">File handle.</param>
		/// <param name="sysOffset">Offset. No seems to be updated.</param>
		/// <param name="sysCount">(IN) Number of bytes to write. (OUT) Not changed.</param>
		/// <param name="buffer">Buffer.</param>
		/// <returns>Zero if successful.</returns>
		[Callable]
		public static int CBL_FILE_WRITE(uint filehandle, ulong sysOffset, uint sysCount, Reference buffer)
		{
			RunUnit runUnit = RunUnit.GetCurrentRunUnit();
			RuntimeTracing rtsTrace = runUnit.RtsTrace;
			bool tracingEnabled = ((rtsTrace.Flags & RTSTraceFlags.API) != 0 && rtsTrace.Level <= 1);

			if (tracingEnabled)
			{
				rtsTrace.APIEntry(APIEvents.CBL_WRITE_FILE, filehandle, sysOffset, sysCount, 0);
			}

			// Does not update &3, does not update ?2
			int retcode = CblFileWrite(runUnit, filehandle, sysOffset, sysCount, buffer);

			if (tracingEnabled)
			{
				rtsTrace.APIExit(APIEvents.CBL_WRITE_FILE, retcode);
			}

			return retcode;
		}

		private static int CblFileWrite(RunUnit runUnit, uint handle, ulong sysOffset,
			uint sysCount, Reference buffer)
		{
			CobolFileInfo finfo;
			Stream stream;

			try
			{
				finfo = getCobolFileInfoFromHandle(runUnit, handle);

				// Do as little as possible while holding the io lock
				stream = finfo.stream;

				// A count of zero never writes anything. It sets the file length to sysOffset,
				// which can shrink or grow the file, and returns at once.
				if (sysCount == 0)
				{
					// If count is 0 then this is a truncate call
					if (!finfo.Lock64 && sysOffset > MAX32FILESIZE)
					{
						// No 64 bit support for flat files
						return RuntimeErrors.ErrorStatus(194);
					}

					stream.SetLength((long)sysOffset);
					return 0;
				}

				if (finfo.CanSeek)
				{
					if (!finfo.Lock64 && sysOffset > MAX32FILESIZE)
					{
						// No 64 bit support for flat files
						return RuntimeErrors.ErrorStatus(194);
					}

					// Not all streams will allow a seek operation
					stream.Seek((long)sysOffset, SeekOrigin.Begin);
				}
			}
			catch (COBOLRuntimeException exp)
			{
				return exp.ErrorNumber;
			}
			catch (Exception exp)
			{
				return RuntimeErrors.FileStatus(exp);
			}

			// The write runs in its own try block so that NotSupportedException maps to status 6
			// here. A failure during handle lookup or seek maps through FileStatus instead.
			try
			{
				stream.Write(buffer.Bytes, buffer.Index, (int)sysCount);

				// The flush after each write keeps shared and write-through files current for
				// other openers.
				if (finfo.flushFile)
				{
					stream.Flush();
				}
			}
			catch (IOException exp)
			{
				return RuntimeErrors.FileStatus(exp);
			}
			catch (NotSupportedException)
			{
				return RuntimeErrors.ErrorStatus(6); // write beyond file to stream that does not support
			}

			return 0;
		}

		#endregion

		#region CBL_FILE_LENGTH

		/// <summary>
		/// Entry point for the SolbenorCOBOL byte stream API CBL_FILE_LENGTH.
		/// </summary>
		/// <param name="handle">File handle.</param>
		/// <param name="sysOffset">Length.</param>
		/// <returns>Zero if successful.</returns>
		[Callable]
		public static int CBL_FILE_LENGTH(uint handle, ref ulong sysOffset)
		{
			RunUnit runUnit = RunUnit.GetCurrentRunUnit();
			RuntimeTracing rtsTrace = runUnit.RtsTrace;
			bool tracingEnabled = ((rtsTrace.Flags & RTSTraceFlags.API) != 0 && rtsTrace.Level <= 1);
			int retcode = 0;

			if (tracingEnabled)
			{
				rtsTrace.APIEntry(APIEvents.CBL_FILE_LENGTH, handle);
			}

			try
			{
				CobolFileInfo finfo = getCobolFileInfoFromHandle(runUnit, handle);

				if (finfo.flushFile)
				{
					finfo.stream.Flush();
				}

				// Shared and write-through files are flushed before measuring, so the length
				// includes buffered writes.
				sysOffset = (ulong)finfo.stream.Length;
			}
			catch (COBOLRuntimeException exp)
			{
				retcode = exp.ErrorNumber;
			}
			catch (IOException exp)
			{
				retcode = RuntimeErrors.FileStatus(exp);
			}

			if (tracingEnabled)
			{
				rtsTrace.APIExit(APIEvents.CBL_FILE_LENGTH, retcode, sysOffset);
			}

			return retcode;
		}

		#endregion

		#region CBL_FLUSH_FILE

		/// <summary>
		/// Entry point of CBL_FLUSH_FILE.
		/// </summary>
		/// <param name="handle">File handle.</param>
		/// <returns>Zero if successful.</returns>
		[Callable]
		public static int CBL_FLUSH_FILE(Reference handle)
		{
			RuntimeTracing rtsTrace = RunUnit.GetCurrentRunUnit().RtsTrace;
			bool tracingEnabled = ((rtsTrace.Flags & RTSTraceFlags.API) != 0 && rtsTrace.Level <= 1);
			int retcode = 0;
			uint fhandle = handle.Get4CompX();

			if (tracingEnabled)
			{
				rtsTrace.APIEntry(APIEvents.CBL_FLUSH_FILE, fhandle);
			}

			try
			{
				// Only a bad handle is mapped to a status here. Any other exception from Flush
				// passes to the caller.
				getCobolFileInfoFromHandle(RunUnit.GetCurrentRunUnit(), fhandle).stream.Flush();
			}
			catch (COBOLRuntimeException exp)
			{
				retcode = exp.ErrorNumber;
			}

			if (tracingEnabled)
			{
				rtsTrace.APIExit(APIEvents.CBL_FLUSH_FILE, retcode);
			}

			return retcode;
		}

		#endregion

		#region Locks

		/// <summary>
		/// Entry point of "CBL_GET_RECORD_LOCK".
		///
		/// Manages locking using the flags associated with the file handle
		/// to determine what locking is available. A call to "CBL_OPEN_FILE"
		/// with the sharing option "LOCK" (eg &12) enables lock management
		/// through this interface.
		/// </summary>
		/// <param name="handle">File handle.</param>
		/// <param name="offset">Offset in file.</param>
		/// <param name="reclen">Length of lock.</param>
		/// <param name="locktype">Indicates type of lock.</param>
		/// <returns>Zero when lock acquired.</returns>
		[Callable]
		public static int CBL_GET_RECORD_LOCK(Reference handle, Reference offset,
			Reference reclen, Reference locktype)
		{
			RunUnit runUnit = RunUnit.GetCurrentRunUnit();
			RuntimeTracing rtsTrace = runUnit.RtsTrace;
			bool tracingEnabled = ((rtsTrace.Flags & RTSTraceFlags.API) != 0 && rtsTrace.Level <= 1);
			int retcode = 0;

			uint fhandle = handle.Get4CompX();

			// Specification say unsigned 32 bit.
			uint exlockType = locktype.Get2CompX();

			long recordOffset = offset.Get4CompX();
			long recordLength = reclen.Get4CompX();

			if (tracingEnabled)
			{
				rtsTrace.APIEntry(APIEvents.CBL_GET_RECORD_LOCK, fhandle,
					recordOffset, recordLength, exlockType);
			}

			try
			{
				LockStatus result = (LockStatus)LockRecord(getCobolFileInfoFromHandle(runUnit, fhandle),
					recordOffset, recordLength, exlockType);

				// LockRecord results map to status codes as follows: Conflict gives 1, Failure
				// gives status 68, and Resource leaves 0.
				switch (result)
				{
					case LockStatus.Failure:
						retcode = RuntimeErrors.ErrorStatus(68);	// Device or resource busy
						break;
					case LockStatus.Conflict:
						retcode = 1;
						break;
					case LockStatus.Resource:
						break;
				}
			}
			catch (COBOLRuntimeException exp)
			{
				retcode = exp.ErrorNumber;
			}
			catch (IOException)
			{
				retcode = RuntimeErrors.ErrorStatus(68);	// Device or resource busy
			}

			if (tracingEnabled)
			{
				rtsTrace.APIExit(APIEvents.CBL_GET_RECORD_LOCK, retcode);
			}

			return retcode;
		}

		/// <summary>
		/// Entry point of "CBL_FREE_RECORD_LOCK".
		/// </summary>
		/// <param name="handle">File handle.</param>
		/// <param name="offset">Offset.</param>
		/// <param name="reclen">Size of lock.</param>
		/// <param name="locktype">Lock format indicator.</param>
		/// <returns>Zero if lock freed.</returns>
		[Callable]
		public static int CBL_FREE_RECORD_LOCK(Reference handle, Reference offset,
			Reference reclen, Reference locktype)
		{
			RunUnit runUnit = RunUnit.GetCurrentRunUnit();
			RuntimeTracing rtsTrace = runUnit.RtsTrace;
			bool tracingEnabled = ((rtsTrace.Flags & RTSTraceFlags.API) != 0 && rtsTrace.Level <= 1);
			int retcode = 0;
			uint fhandle = handle.Get4CompX();

			// Specification says unsigned 32 bit
			uint exlockType = locktype.Get2CompX();

			long recordOffset = offset.Get4CompX();
			long recordLength = reclen.Get4CompX();

			if (tracingEnabled)
			{
				rtsTrace.APIEntry(APIEvents.CBL_FREE_RECORD_LOCK, fhandle,
					recordOffset, recordLength, exlockType);
			}

			try
			{
				LockStatus result = (LockStatus)UnlockRecord(getCobolFileInfoFromHandle(runUnit, fhandle),
					recordOffset, recordLength, exlockType, false);

				switch (result)
				{
					case LockStatus.Failure:
						retcode = RuntimeErrors.ErrorStatus(68);	// Device or resource busy
						break;
					case LockStatus.Resource:
						break;
					case LockStatus.Conflict:
						retcode = 1;
						break;
				}
			}
			catch (COBOLRuntimeException exp)
			{
				retcode = exp.ErrorNumber;
			}
			catch (IOException)
			{
				retcode = RuntimeErrors.ErrorStatus(68);	// Device or resource busy
			}

			if (tracingEnabled)
			{
				rtsTrace.APIExit(APIEvents.CBL_FREE_RECORD_LOCK, retcode);
			}

			return retcode;
		}

		/// <summary>
		/// Entry point of "CBL_TEST_RECORD_LOCK".
		/// </summary>
		/// <param name="handle">File handle.</param>
		/// <param name="offset">Offset.</param>
		/// <param name="reclen">Length of lock.</param>
		/// <param name="locktype">Lock format indicator.</param>
		/// <returns>Zero if lock available.</returns>
		[Callable]
		public static int CBL_TEST_RECORD_LOCK(Reference handle, Reference offset,
			Reference reclen, Reference locktype)
		{
			RunUnit runUnit = RunUnit.GetCurrentRunUnit();
			RuntimeTracing rtsTrace = runUnit.RtsTrace;
			bool tracingEnabled = ((rtsTrace.Flags & RTSTraceFlags.API) != 0 && rtsTrace.Level <= 1);
			int retcode = 0;
			uint fhandle = handle.Get4CompX();

			// Specification says unsigned 32 bit
			uint exlockType = locktype.Get2CompX();

			long recordOffset = offset.Get4CompX();
			long recordLength = reclen.Get4CompX();

			if (tracingEnabled)
			{
				rtsTrace.APIEntry(APIEvents.CBL_TEST_RECORD_LOCK, fhandle,
					recordOffset, recordLength, exlockType);
			}

			// Test if it can be locked and immediately release the lock
			exlockType |= 32;

			try
			{
				LockStatus result = (LockStatus)LockRecord(getCobolFileInfoFromHandle(runUnit, fhandle),
					recordOffset, recordLength, exlockType);

				switch (result)
				{
					case LockStatus.Failure:
						retcode = RuntimeErrors.ErrorStatus(68);	// Device or resource busy
						break;
					case LockStatus.Conflict:
						retcode = 1;
						break;
					case LockStatus.Resource:
						break;
				}
			}
			catch (COBOLRuntimeException exp)
			{
				retcode = exp.ErrorNumber;
			}
			catch (IOException)
			{
				retcode = RuntimeErrors.ErrorStatus(68);	// Device or resource busy
			}

			if (tracingEnabled)
			{
				rtsTrace.APIExit(APIEvents.CBL_TEST_RECORD_LOCK, retcode);
			}

			return retcode;
		}

		/// <summary>
		/// Entry point of "CBL_SET_SEMAPHORE".
		/// </summary>
		/// <param name="handle">File handle.</param>
		/// <param name="sematype">Lock format indicator.</param>
		/// <returns>Zero if semaphore was set.</returns>
		[Callable]
		public static int CBL_SET_SEMAPHORE(Reference handle, ref byte sematype)
		{
			RunUnit runUnit = RunUnit.GetCurrentRunUnit();
			RuntimeTracing rtsTrace = runUnit.RtsTrace;
			bool tracingEnabled = ((rtsTrace.Flags & RTSTraceFlags.API) != 0 && rtsTrace.Level <= 1);
			int retcode = 0;
			uint fhandle = handle.Get4CompX();

			if (tracingEnabled)
			{
				rtsTrace.APIEntry(APIEvents.CBL_SET_SEMAPHORE, fhandle, sematype);
			}

			// Semaphores use offset 0 and length 0, with flag bits 8 and 4 added to the caller's
			// type. Freeing one adds only bit 8.
			uint exlockType = (uint)(sematype | 8 /*SEMAPHORE*/ | 4 /* INDEFINITE WAIT */);
			long recordOffset = 0;
			long recordLength = 0;

			try
			{
				LockStatus result = (LockStatus)LockRecord(getCobolFileInfoFromHandle(runUnit, fhandle),
					recordOffset, recordLength, exlockType);

				switch (result)
				{
					case LockStatus.Failure:
						retcode = RuntimeErrors.ErrorStatus(68);	// Device or resource busy
						break;
					case LockStatus.Conflict:
						retcode = 1;
						break;
					case LockStatus.Resource:
						break;
				}
			}
			catch (COBOLRuntimeException exp)
			{
				retcode = exp.ErrorNumber;
			}
			catch (IOException)
			{
				retcode = RuntimeErrors.ErrorStatus(68);	// Device or resource busy
			}

			if (tracingEnabled)
			{
				rtsTrace.APIExit(APIEvents.CBL_SET_SEMAPHORE, retcode);
			}

			return retcode;
		}

		/// <summary>
		/// Entry point of "CBL_FREE_SEMAPHORE".
		/// </summary>
		/// <param name="handle">File handle.</param>
		/// <param name="sematype">Lock format indicator.</param>
		/// <returns>Zero if semaphore was freed.</returns>
		[Callable]
		public static int CBL_FREE_SEMAPHORE(Reference handle, ref byte sematype)
		{
			RunUnit runUnit = RunUnit.GetCurrentRunUnit();
			RuntimeTracing rtsTrace = runUnit.RtsTrace;
			bool tracingEnabled = ((rtsTrace.Flags & RTSTraceFlags.API) != 0 && rtsTrace.Level <= 1);
			int retcode = 0;
			uint fhandle = handle.Get4CompX();

			if (tracingEnabled)
			{
				rtsTrace.APIEntry(APIEvents.CBL_FREE_SEMAPHORE, fhandle, sematype);
			}

			byte exlockType = (byte)(sematype | 8 /*SEMAPHORE*/);
			long recordOffset = 0;
			long recordLength = 0;

			try
			{
				LockStatus result = (LockStatus)UnlockRecord(getCobolFileInfoFromHandle(runUnit, fhandle),
					recordOffset, recordLength, exlockType, false);

				switch (result)
				{
					case LockStatus.Failure:
						retcode = RuntimeErrors.ErrorStatus(68);	// Device or resource busy
						break;
					case LockStatus.Resource:
						break;
					case LockStatus.Conflict:
						retcode = 1;
						break;
				}
			}
			catch (COBOLRuntimeException exp)
			{
				retcode = exp.ErrorNumber;
			}
			catch (IOException)
			{
				retcode = RuntimeErrors.ErrorStatus(68);	// Device or resource busy
			}

			if (tracingEnabled)
			{
				rtsTrace.APIExit(APIEvents.CBL_FREE_SEMAPHORE, retcode);
			}

			return retcode;
		}

		/// <summary>
		/// Entry point of "CBL_GET_LOCK".
		/// </summary>
		/// <param name="handle">File handle.</param>
		/// <param name="offset">Offset in file.</param>
		/// <param name="reclen">Length of lock.</param>
		/// <param name="locktype">Type of lock.</param>
		/// <returns>Zero if lock acquired.</returns>
		[Callable]
		public static int CBL_GET_LOCK(Reference handle, Reference offset,
			Reference reclen, Reference locktype)
		{
			RunUnit runUnit = RunUnit.GetCurrentRunUnit();
			RuntimeTracing rtsTrace = runUnit.RtsTrace;
			bool tracingEnabled = ((rtsTrace.Flags & RTSTraceFlags.API) != 0 && rtsTrace.Level <= 1);
			int retcode = 0;
			uint fhandle = handle.Get4CompX();
			uint exlockType = locktype.Get2CompX();
			// The offset is 8 bytes here, which allows 64-bit lock positions. The length is still
			// 4 bytes.
			long recordOffset = (long)offset.Get8CompX();
			long recordLength = reclen.Get4CompX();

			if (tracingEnabled)
			{
				rtsTrace.APIEntry(APIEvents.CBL_GET_LOCK, fhandle, recordOffset,
					recordLength, exlockType);
			}

			try
			{
				LockStatus result = (LockStatus)LockRecord(getCobolFileInfoFromHandle(runUnit, fhandle),
					recordOffset, recordLength, exlockType);

				switch (result)
				{
					case LockStatus.Failure:
						retcode = RuntimeErrors.ErrorStatus(68);	// Device or resource busy
						break;
					case LockStatus.Conflict:
						retcode = 1;
						break;
					case LockStatus.Resource:
						break;
				}
			}
			catch (COBOLRuntimeException exp)
			{
				retcode = exp.ErrorNumber;
			}
			catch (IOException)
			{
				retcode = RuntimeErrors.ErrorStatus(68);	// Device or resource busy
			}

			if (tracingEnabled)
			{
				rtsTrace.APIExit(APIEvents.CBL_GET_LOCK, retcode);
			}

			return retcode;
		}

		/// <summary>
		/// Entry point of "CBL_FREE_LOCK".
		/// </summary>
		/// <param name="handle">File handle.</param>
		/// <param name="offset">Offset in file.</param>
		/// <param name="reclen">Length of lock.</param>
		/// <param name="locktype">Type of lock indicator.</param>
		/// <returns>Zero if lock freed.</returns>
		[Callable]
		public static int CBL_FREE_LOCK(Reference handle, Reference offset,
			Reference reclen, Reference locktype)
		{
			RunUnit runUnit = RunUnit.GetCurrentRunUnit();
			RuntimeTracing rtsTrace = runUnit.RtsTrace;
			bool tracingEnabled = ((rtsTrace.Flags & RTSTraceFlags.API) != 0 && rtsTrace.Level <= 1);
			int retcode = 0;
			uint fhandle = handle.Get4CompX();

			// Specification says unsigned 32 bit
			uint exlockType = locktype.Get2CompX();

			long recordOffset = (long)offset.Get8CompX();
			long recordLength = reclen.Get4CompX();

			if (tracingEnabled)
			{
				rtsTrace.APIEntry(APIEvents.CBL_FREE_LOCK, fhandle,
					recordOffset, recordLength, exlockType);
			}

			try
			{
				LockStatus result = (LockStatus)UnlockRecord(getCobolFileInfoFromHandle(runUnit, fhandle),
					recordOffset, recordLength, exlockType, false);

				switch (result)
				{
					case LockStatus.Failure:
						// Device or resource busy
						retcode = RuntimeErrors.ErrorStatus(68);
						break;
					case LockStatus.Resource:
						break;
					case LockStatus.Conflict:
						retcode = 1;
						break;
				}
			}
			catch (COBOLRuntimeException exp)
			{
				retcode = exp.ErrorNumber;
			}
			catch (IOException)
			{
				// Device or resource busy
				retcode = RuntimeErrors.ErrorStatus(68);
			}

			if (tracingEnabled)
			{
				rtsTrace.APIExit(APIEvents.CBL_FREE_LOCK, retcode);
			}

			return retcode;
		}

		/// <summary>
		/// Entry point of "CBL_TEST_LOCK".
		/// </summary>
		/// <param name="handle">File handle.</param>
		/// <param name="offset">Offset.</param>
		/// <param name="reclen">Length of lock.</param>
		/// <param name="locktype">Type of lock.</param>
		/// <returns>Zero on success.</returns>
		[Callable]
		public static int CBL_TEST_LOCK(Reference handle, Reference offset,
			Reference reclen, Reference locktype)
		{
			RunUnit runUnit = RunUnit.GetCurrentRunUnit();
			RuntimeTracing rtsTrace = runUnit.RtsTrace;
			bool tracingEnabled = ((rtsTrace.Flags & RTSTraceFlags.API) != 0 && rtsTrace.Level <= 1);
			int retcode = 0;
			uint fhandle = handle.Get4CompX();
			uint exlockType = locktype.Get2CompX();
			long recordOffset = (long)offset.Get8CompX();
			long recordLength = reclen.Get4CompX();

			if (tracingEnabled)
			{
				rtsTrace.APIEntry(APIEvents.CBL_TEST_LOCK, fhandle, recordOffset, recordLength, exlockType);
			}

			exlockType |= 32; // test it can be locked and release it immediately

			try
			{
				LockStatus result = (LockStatus)LockRecord(getCobolFileInfoFromHandle(runUnit, fhandle),
					recordOffset, recordLength, exlockType);

				switch (result)
				{
					case LockStatus.Failure:
						retcode = RuntimeErrors.ErrorStatus(68);	// Device or resource busy
						break;
					case LockStatus.Conflict:
						retcode = 1;
						break;
					case LockStatus.Resource:
						break;
				}
			}
			catch (COBOLRuntimeException exp)
			{
				retcode = exp.ErrorNumber;
			}
			catch (IOException)
			{
				retcode = RuntimeErrors.ErrorStatus(68);	// Device or resource busy
			}

			if (tracingEnabled)
			{
				rtsTrace.APIExit(APIEvents.CBL_TEST_LOCK, retcode);
			}

			return retcode;
		}

		/// <summary>
		/// Entry point of "CBL_UNLOCK".
		/// </summary>
		/// <param name="handle">File handle.</param>
		/// <returns>Zero if all locks removed.</returns>
		[Callable]
		public static int CBL_UNLOCK(Reference handle)
		{
			RunUnit runUnit = RunUnit.GetCurrentRunUnit();
			RuntimeTracing rtsTrace = runUnit.RtsTrace;
			bool tracingEnabled = ((rtsTrace.Flags & RTSTraceFlags.API) != 0 && rtsTrace.Level <= 1);
			int retcode = 0;
			uint fhandle = handle.Get4CompX();

			if (tracingEnabled)
			{
				rtsTrace.APIEntry(APIEvents.CBL_UNLOCK, fhandle);
			}

			try
			{
				// The final argument true asks UnlockRecord to release every lock on the handle.
				// Offset, length and type are then passed as zero.
				LockStatus result = (LockStatus)UnlockRecord(getCobolFileInfoFromHandle(runUnit, fhandle),
					0, 0, 0, true);

				switch (result)
				{
					case LockStatus.Failure:
						retcode = RuntimeErrors.ErrorStatus(68);	// Device or resource busy
						break;
					case LockStatus.Resource:
						break;
					case LockStatus.Conflict:
						retcode = 1;
						break;
				}
			}
			catch (COBOLRuntimeException exp)
			{
				retcode = exp.ErrorNumber;
			}
			catch (IOException)
			{
				retcode = RuntimeErrors.ErrorStatus(68);	// Device or resource busy
			}

			if (tracingEnabled)
			{
				rtsTrace.APIExit(APIEvents.CBL_UNLOCK, retcode);
			}

			return retcode;
		}
		#endregion

		#region helper functions
		/// <summary>
		/// Create or open a file using file access flags and
		/// file share value to determine the type of stream.
		/// </summary>
		/// <param name="runUnit">Current run unit.</param>
		/// <param name="name">Path.</param>
		/// <param name="faccess">File access rights.</param>
		/// <param name="denymode">Exclusive use rights.</param>
		/// <param name="finfo">OUT (invalid on error return) for file information</param>
		/// <param name="create">create flag</param>
		/// <returns>Zero if successful.</returns>
		private static int OpenOrCreateFile(RunUnit runUnit, Filename name, int faccess,
			int denymode, CobolFileInfo finfo, bool create)
		{
			string filename = name.Name;
			Stream stream = null;

			FileShare share = FileShare.None;
			FileAccess access = FileAccess.Read;
			FileCacheOptions options = FileCacheOptions.None;

			// Determine the share options
			int option = denymode & 0x03;

			// Only the low two bits of denymode choose the sharing. Any shared mode also sets
			// flushFile, so every write and every length query flushes for the other openers.
			switch (option)
			{
				case 0:
					share = FileShare.None;
					break;
				case 1:
					share = FileShare.Read;
					finfo.flushFile = true;
					break;
				case 2:
					share = FileShare.Write;
					finfo.flushFile = true;
					break;
				case 3:
					share = FileShare.ReadWrite;
					finfo.flushFile = true;
					break;
			}

			// Determine whether 64 bit locking is requested
			if ((denymode & FILE_DENY_LOCKS) != 0)
			{
				finfo.Lock64 = true;
			}

			try
			{
				// Save cache options and flush flag
				if ((faccess & FILE_ACCESS_NOCACHE) != 0)
				{
					options |= FileCacheOptions.WriteThrough;
					finfo.flushFile = true;
				}
				if ((faccess & FILE_ACCESS_SEQUENTIAL) != 0)
				{
					options |= FileCacheOptions.Sequential;
				}

				if ((faccess & FILE_ACCESS_64BIT) != 0)
				{
					finfo.Lock64 = true;
				}
				
				// Determine the access
				option = faccess & 0x03;
				switch (option)
				{
					case 1:
						access = FileAccess.Read;
						break;
					case 2:
						access = FileAccess.Write;
						break;
					case 3:
						access = FileAccess.ReadWrite;
						break;
				}

				// Determine if we need to check the DD list
				if ((faccess & FILE_ACCESS_NOMAP) == 0)
				{
					// Determine if there is a file mapped to this file alias
					filename = FileAPI.DDLookup(filename, create, runUnit);
				}

				// open the stream
				if (create)
				{
					// Create always truncates the file
					if ((faccess & FILE_ACCESS_64BIT) == 0)
					{
						// open of file with read access to avoid truncation when
						// open for write on files that were 64bit, but the runtime
						// has 64 bit files disabled. FILE_ACCESS_64BIT unset implies not
						// an expanded or 64 bit file so all that is needed is to avoid
						// errors 92 & 93

						// Open without truncating first, then explicitly set the length to zero.
						
						stream = OpenFile(runUnit, filename, FileMode.OpenOrCreate, access | FileAccess.Write,
							share, options, finfo);

						if (stream != null)
						{
							if ((ulong)stream.Length > MAX32FILESIZE && !finfo.Lock64)
							{
								// No 64 bit support for flat files
								stream.Close();
								return RuntimeErrors.ErrorStatus(194);
							}

							// Truncation happens only when there is content, which avoids a
							// SetLength call on empty files.
							if (stream.Length > 0)
							{
								stream.SetLength(0);
							}
						}
					}
					else
					{
						// With the 64-bit flag set, FileMode.Create truncates on open.
						stream = OpenFile(runUnit, filename, FileMode.Create, access | FileAccess.Write,
							share, options, finfo);
					}
				}
				else
				{
					// A create can result in an "open for create" call when the file exists.
					// The flags passed to this call on error can then differ from those
					// expected by CobolOpen as if to create a new file when this failed.
					bool openforcreate = (faccess & FILE_ACCESS_OPENCREATE) == FILE_ACCESS_OPENCREATE;

					stream = OpenFile(runUnit, filename,
						(openforcreate) ? FileMode.OpenOrCreate : FileMode.Open,
						access, share, options, finfo);
				}
			}
			catch (NotSupportedException)
			{
				// The file name does not refer to a disk file or a device
				// recognized by the system, though a stream may still have been
				// returned!
				// For example directory or device.
				// CBL_CREATE_FILE will only fail because of bad format issues with "filename".
				return RuntimeErrors.ErrorStatus(4);
			}
			catch (ArgumentException)
			{
				// Bad path format
				return RuntimeErrors.ErrorStatus(4);
			}
			catch (IOException exp)
			{
				// FileNotFound, DirectoryNotFound
				// File exists with remove

				// These indicate the true issues, others are enhanced to these errors
				try
				{
					// The directory and existing-file checks come before the exception type is
					// examined. They give the more specific statuses 21 and 36, and any error in
					// the checks falls through to the type-based mapping.
					if (Directory.Exists(filename))
					{
						return RuntimeErrors.ErrorStatus(21);
					}
					else if ((faccess & FILE_ACCESS_OPENCREATE) == FILE_ACCESS_OPENCREATE &&
					         new FileInfo(filename).Exists)
					{
						return RuntimeErrors.ErrorStatus(36);
					}
				}
				catch (Exception)
				{
					// Fall through to rest of catch.
				}

				if (exp is DirectoryNotFoundException)
				{
					return RuntimeErrors.ErrorStatus(9);
				}
				else if (exp is FileNotFoundException)
				{
					return RuntimeErrors.ErrorStatus(13);
				}
				else if (exp is PathTooLongException)
				{
					return RuntimeErrors.ErrorStatus(4);
				}

				return RuntimeErrors.ErrorStatus(65); // Host is down (System error)
			}
			catch (UnauthorizedAccessException exp)
			{
				// Windows .NET exception when creating a file name that is a 
				// directory when using file mode, OpenOrCreate, OpenOnly or creating
				// when the directory is readonly.
				//
				// Mono also raises this when opening any directory.
				//
				// This function is only called when deviceId is 0 (not a device
				// name) so the filename must been a directory name.
				if (Directory.Exists(filename))
				{
					return RuntimeErrors.ErrorStatus(21); // Is a directory
				}
				return RuntimeErrors.FileStatus(exp);
			}
			catch (Exception exp)
			{
				return RuntimeErrors.FileStatus(exp);
			}

			// if stream is a file stream, but is not open then return error
			// Can the stream be null and retcode = 0, when TTY is implemented then this might
			// need reconsideration.
			if (stream == null)
			{
				// caller hides when known to be a directory
				int slashpos = filename.LastIndexOfAny(new char[] {'\\', '/'});

				// If the caller provided a device name they will get a device error as the filename
				// component remains unchanged.
				//
				if (slashpos >= 0 && !RuntimePlatform.DirectoryExists(filename.Substring(0, slashpos)))
				{
					// Don't bother checking that filename is a directory!
					return RuntimeErrors.ErrorStatus(9);
				}
				else
				{
					// This is the only other possible status on FileStream.Open and File.Open.

					// ...will, in fact, also be reached when the path passed has a final segment that is
					// actually a directory (FileNotFoundException).
					return RuntimeErrors.ErrorStatus(13);
				}
			}

			// A file already over 4 GB is refused with 194 unless 64-bit locking was asked for,
			// and the stream is closed so it is not leaked.
			if ((ulong)stream.Length > MAX32FILESIZE && !finfo.Lock64)
			{
				// No 64 bit support for flat files
				stream.Close();
				return RuntimeErrors.ErrorStatus(194);
			}

			// On a drive without 64-bit support, Lock64 is dropped. An empty file is refused with
			// 181 unless denymode is exactly FILE_DENY_LOCKS.
			if (finfo.Lock64 &&
			    finfo.deviceId == DeviceId.NORMAL &&
			    !RuntimePlatform.IsDrive64Enabled(Path.GetPathRoot(filename)))
			{
				// disallow all zero length files with lock type 16/8
				if (denymode != FILE_DENY_LOCKS && stream.Length == 0)
				{
					stream.Close();
					return RuntimeErrors.ErrorStatus(181);
				}

				// 64 bit locking is not available on this drive
				finfo.Lock64 = false;
			}

			// The stream and seek capability are stored only on success. On any error return,
			// finfo is left without a usable stream.
			finfo.stream = stream;
			finfo.CanSeek = stream.CanSeek;

			// File opened
			return 0;
		}

		// Used by other file handling classes that need to open a stream

		internal static Stream OpenFile(RunUnit runUnit, string filename,
			FileMode mode, FileAccess access, FileShare share)
		{
			// This creates a CobolFileInfo to pass
			CobolFileInfo finfo = new CobolFileInfo(runUnit.IsThreaded);
			return OpenFile(runUnit, filename, mode, access, share,
				FileCacheOptions.None, finfo);
		}

		/// <summary>
		/// Open a file for streaming. The file name can be a device name.<br/>
		/// If the file name does not refer to a device an exception can be thrown.
		/// </summary>
		/// <remarks>
		/// Note that for device files options must be "None".
		/// </remarks>
		/// <param name="runUnit">Current run unit.</param>
		/// <param name="filename">Path.</param>
		/// <param name="mode">Open mode.</param>
		/// <param name="access">File access.</param>
		/// <param name="share">Sharing options.</param>
		/// <param name="options">File cache options.</param>
		/// <param name="finfo">CobolFileInfo for this file (deviceId may
		/// be set on return if this is opening of a device file).</param>
		/// <returns>Null or IO stream.</returns>
		private static Stream OpenFile(RunUnit runUnit, string filename,
			FileMode mode, FileAccess access, FileShare share,
			FileCacheOptions options, CobolFileInfo finfo)
		{
			// Device names are tried first. Only when no device matches is the name opened as a
			// disk file.
			StreamInfo streamInfo = RuntimePlatform.OpenDevice(filename, mode, access, share, finfo.flushFile);

			if (streamInfo.stream == null)
			{
				// For FileMode.Open, a missing file gives null instead of an exception.
				// OpenOrCreateFile depends on this to choose status 9 or 13.
				if (mode == FileMode.Open && !RuntimePlatform.FileExists(filename))
				{
					return null;
				}

				if (options == FileCacheOptions.None)
				{
					// Exclusive files without forced flushing get the default buffering. Shared or
					// flushed files get a buffer size of 1, so each write reaches the file.
					if (share == FileShare.None && !finfo.flushFile)
					{
						return RuntimePlatform.OpenFileStream(filename, mode, access, share);
					}
					else
					{
						return RuntimePlatform.OpenFileStream(filename, mode, access, share, 1, false);
					}
				}
				else
				{
					int size;
					if (share == FileShare.None && !finfo.flushFile)
					{
						// With cache options, exclusive files use a 4096-byte buffer, and shared
						// or flushed ones again use size 1.
						size = 4096;
					}
					else
					{
						size = 1;
					}

					return RuntimePlatform.OpenFileStream(filename, mode, access, share, size, options);
				}
			}
			else
			{
				// this is a device file
				finfo.deviceId = streamInfo.cobolDeviceId;
				finfo.IsTTY = streamInfo.isTTY;
				return streamInfo.stream;
			}
		}
		/// <summary>
		/// Translate the filehandle into a CobolFileInfo.
		/// </summary>
		/// <param name="runUnit">Current run unit.</param>
		/// <param name="filehandle">Handle.</param>
		/// <exception cref="COBOLRuntimeException">When invalid filehandle.</exception>
		/// <returns>CobolFileInfo</returns>
		private static CobolFileInfo getCobolFileInfoFromHandle(RunUnit runUnit,uint filehandle)
		{
			// Find the file alias associated with this file handle
			try
			{
				// Any failure to find or cast the handle, such as an unknown or closed handle,
				// becomes a COBOLRuntimeException with status 2.
				return (CobolFileInfo) runUnit.X4Handles[(int) filehandle];
			}
			catch (Exception exp)
			{
				// This can result from wrong filehandle or file closed.
				throw new COBOLRuntimeException(runUnit, RuntimeErrors.ErrorStatus(2), exp);
			}
		}

		internal static int loadFileToHeap(RunUnit runUnit, uint filehandle, ushort vfile_id)
		{

			Byte[] innerBuffer = new Byte[4096];
			QuabeVex.COBOL.Program.Reference buff = new QuabeVex.COBOL.Program.Reference(innerBuffer, 0);
			int retcode = 0;
			UInt64 offsetToRead = 0;
			UInt32 countToRead = 0;
			// The length is taken once, before the loop. The loop copies that many bytes, even if
			// the file changes while it runs.
			UInt64 fileLen = (UInt64)getCobolFileInfoFromHandle(runUnit, filehandle).stream.Length;
			VirtualFile vfile = (VirtualFile)runUnit.X2Handles.GetObject(vfile_id, typeof(VirtualFile));

			while (fileLen > 0)
			{
				// The file is copied in chunks of at most 4096 bytes, the size of innerBuffer. For
				// example, a 10000-byte file is read as 4096, 4096 and then 1808 bytes.
				if (fileLen > 4096)
					countToRead = 4096;
				else
					countToRead = (uint)fileLen;
				// Any nonzero status from the read ends the copy, and that status is returned. The
				// heap copy then holds only the chunks that were read before it.
				if ((retcode = CblFileRead(runUnit, filehandle, offsetToRead, ref countToRead, buff)) != 0)
					break;
				// The virtual file takes a 32-bit offset, so the offset is cast to uint here.
				vfile.Write((uint)offsetToRead, countToRead, buff);
				offsetToRead += countToRead;
				fileLen -= countToRead;
			}

			return retcode;
		}


		#endregion
	}
}
