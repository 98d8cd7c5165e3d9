/*
 * Runs the license check for a run unit and records its start and end in a shared activity log.
 * StartRunUnit resolves the license home directory, then takes a cross-process lock on one byte of
 * a semaphore file. It scans the license database for a matching record, optionally appends header
 * and start records, and releases the lock. EndRunUnit takes the same lock to append a termination
 * record. The calls share state through one LMFData instance: the resolved directory, the lock
 * stream, the remote-time choice and the start time copied into the end record. Failures surface
 * as ASLMException with a numeric code.
 */
using System;
using System.IO;
using System.Security;
using System.Text;
using System.Threading;
using Microsoft.Win32;

namespace QuabeVex.COBOL.Runtime.Common
{
	internal class LMF
	{
		/// <summary>
		/// Header record: 4-byte length, type, version, two spare bytes and an 8-byte time, 16
		/// bytes in all. A term record adds the run unit id and end time to reach 32. A start
		/// record has 24 fixed bytes plus three zero terminators, 27, before its variable-length
		/// names.
		/// </summary>
		private const int acheadreclen = 16;
		private const byte acheadtype = 1;
		private const byte acheadver = 1;
		private const int acstartfixedlen = 27;
		private const byte acstarttype = 130;
		private const byte acstartver = 1;
		private const int actermreclen = 32;
		private const byte actermtype = 131;
		private const byte actermver = 1;
		private const byte sparebyte = 0;
		private const byte byteterminator = 0;
		private const int validnoacstatsfilelength = 16;
		/// <summary>
		/// Every license database record is this many bytes, including its leading type byte.
		/// </summary>
		private const int dbreclen = 398;

		/// <summary>
		/// While true, StatsDisabled always reports statistics as off, so StartRunUnit writes no
		/// activity log records and EndRunUnit returns before taking the lock.
		/// </summary>
		private static readonly bool activelogUsageDisabled = true;

		internal static void StartAppDom()
		{
		}

		internal static void EndAppDom()
		{
		}

		/// <summary>
		/// A development system or the IsNoLMF flag returns at once with devsystem set and skips
		/// every file check; otherwise the checks run in order: directory exists, lock held,
		/// license found, log records written.
		/// </summary>
		internal static LMFData StartRunUnit(long RunUnitId, bool IsNoLMF)
		{
			LMFData lmfd = new LMFData();

			if (IsNoLMF || CheckForDevSystem() == 1)
			{
				lmfd.devsystem = true;
				return lmfd;
			}

			lmfd.aslmfhome = GetAslmfHome(lmfd);
			if (!Directory.Exists(lmfd.aslmfhome))
				throw new ASLMException(63, new object[0]);

			// GetAslmfSemaphore waits until it holds the lock or throws code 44 itself; on success
			// it returns 0.
			if (GetAslmfSemaphore(lmfd) == 1)
				throw new ASLMException(44, new object[0]);

			// The lmfd was just created, so its cache is empty and the database file is always
			// read here.
			if (GetAslmfLicense(lmfd) != 0)
			{
				ReleaseAslmfSemaphore(lmfd);
				throw new ASLMException(53, new object[0]);
			}

			if (!StatsDisabled(lmfd))
			{
				if (WriteActivelogHeader(lmfd) == 1)
				{
					ReleaseAslmfSemaphore(lmfd);
					throw new ASLMException(65, new object[0]);
				}
				if (WriteActivelogStart(RunUnitId, lmfd) == 1)
				{
					ReleaseAslmfSemaphore(lmfd);
					throw new ASLMException(65, new object[0]);
				}
			}

			// The lock covers only the database read and log writes and is released before the run
			// unit goes on.
			ReleaseAslmfSemaphore(lmfd);
			return lmfd;
		}

		/// <summary>
		/// A null, development-system or statistics-disabled lmfd ends here, so only a run unit
		/// whose start record was written gets a term record.
		/// </summary>
		internal static void EndRunUnit(long RunUnitId, LMFData lmfd)
		{
			if (lmfd == null)
				return;
			if (lmfd.devsystem)
				return;
			if (lmfd.noacstats)
				return;

			if (GetAslmfSemaphore(lmfd) == 1)
				throw new ASLMException(44, new object[0]);

			// Recreates the log header if the file is gone, before appending.
			if (WriteActivelogHeader(lmfd) == 1)
			{
				ReleaseAslmfSemaphore(lmfd);
				throw new ASLMException(65, new object[0]);
			}
			// The term record repeats acstartremote and acstartstartdate from the start record, so
			// the lmfd that StartRunUnit returned must be passed.
			if (WriteActivelogTerm(RunUnitId, lmfd) == 1)
			{
				ReleaseAslmfSemaphore(lmfd);
				throw new ASLMException(65, new object[0]);
			}

			ReleaseAslmfSemaphore(lmfd);
		}

		/// <summary>
		/// Returns 1 when the setup key exists and has a REG2005 value, 0 otherwise; a 64-bit
		/// process reads the WOW6432Node view, where 32-bit software entries live.
		/// </summary>
		private static int CheckForDevSystem()
		{
			RegistryKey setupKey;
			if (IntPtr.Size == 4)
				setupKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\QuabeVex\\NetExpress\\5.0\\Setup");
			else
				setupKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\WOW6432Node\\QuabeVex\\NetExpress\\5.0\\Setup");

			if (setupKey == null)
				return 0;

			string regValue = (string)setupKey.GetValue("REG2005");
			if (regValue == null)
				return 0;

			return 1;
		}

		private static int GetAslmfLicense(LMFData lmfd)
		{
			// FILETIME ticks are 100 ns, so the 3,000,000,000-tick window below equals 300
			// seconds.
			long now = DateTime.Now.ToFileTime();

			//cached data is valid for five minutes
			if (lmfd.cacheddbdata != 0 && now - lmfd.cacheddbfiletime < 3000000000L)
				return 0;

			// Clearing the flag before reading means a failed read leaves nothing cached.
			lmfd.cacheddbfiletime = now;
			lmfd.cacheddbdata = 0;

			if (lmfd.aslmfhome == null)
				lmfd.aslmfhome = GetAslmfHome(lmfd);

			string dbFile = lmfd.aslmfhome + "\\mfasdb";
			if (!File.Exists(dbFile))
				throw new ASLMException(1, new object[0]);

			FileStream dbStream = new FileStream(dbFile, FileMode.Open);
			BinaryReader reader = new BinaryReader(dbStream);
			try
			{
				//skip the first two records
				reader.ReadByte();
				// Each record is dbreclen bytes, so a record is skipped by reading its type byte
				// and then the remaining 397.
				reader.ReadBytes(dbreclen - 1);
				reader.ReadByte();
				reader.ReadBytes(dbreclen - 1);

				while (true)
				{
					byte recType = reader.ReadByte();
					// The first record with this type byte satisfies the check; nothing else in it
					// is read.
					if (recType == 76)
					{
						reader.Close();
						dbStream.Close();
						lmfd.cacheddbdata = 1;
						return 0;
					}
					reader.ReadBytes(dbreclen - 1);
				}
			}
			catch (EndOfStreamException)
			{
				reader.Close();
				dbStream.Close();
				// Reaching the end of the file without such a record gives code 27; any other read
				// error gives code 3.
				throw new ASLMException(27, new object[0]);
			}
			catch (Exception)
			{
				reader.Close();
				dbStream.Close();
				throw new ASLMException(3, new object[0]);
			}
		}

		private static string GetAslmfHome(LMFData lmfd)
		{
			char[] trimChars = new char[] { '\\' };
			string home;

			try
			{
				// ASLMFNET overrides the registry and also marks the directory as remote, which
				// makes log times come from GetRemoteTime.
				home = Environment.GetEnvironmentVariable("ASLMFNET");
				if (home != null)
				{
					lmfd.using_ASLMFNET = true;
					// Trailing backslashes are trimmed because callers build paths by appending
					// "\\" and a file name.
					return home.TrimEnd(trimChars);
				}
			}
			catch (SecurityException)
			{
			}

			RegistryKey aslmfKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\QuabeVex\\ASLMF");
			// Without the key, or without its ASLMFDIR value, the default directory is used.
			if (aslmfKey == null)
				return "C:\\mfaslmf";

			home = (string)aslmfKey.GetValue("ASLMFDIR", "C:\\mfaslmf");
			return home.TrimEnd(trimChars);
		}

		private static int GetAslmfSemaphore(LMFData lmfd)
		{
			if (lmfd.aslmfhome == null)
				lmfd.aslmfhome = GetAslmfHome(lmfd);

			string semFile = lmfd.aslmfhome + "\\semfile";
			try
			{
				// Read access is enough because only the byte lock matters; OpenOrCreate lets the
				// first caller create the file.
				lmfd.semfs = new FileStream(semFile, FileMode.OpenOrCreate, FileAccess.Read, FileShare.Read);
			}
			catch (Exception)
			{
				throw new ASLMException(44, new object[0]);
			}

			int waiting = 1;
			while (waiting == 1)
			{
				try
				{
					// Locking byte 0 is an exclusive region lock across processes; while another
					// holder has it, Lock throws IOException and the loop retries after
					// Thread.Sleep(0) yields the rest of the time slice, with no limit on the
					// wait.
					lmfd.semfs.Lock(0L, 1L);
					lmfd.semfslocked = true;
					waiting = 0;
				}
				catch (IOException)
				{
					Thread.Sleep(0);
				}
				catch (Exception)
				{
					// Any other exception ends the wait with code 44.
					throw new ASLMException(44, new object[0]);
				}
			}
			return 0;
		}

		private static void ReleaseAslmfSemaphore(LMFData lmfd)
		{
			// Checking the flag makes a second call do nothing, so an error path can release
			// without knowing whether the lock was taken.
			if (lmfd.semfslocked)
			{
				lmfd.semfs.Unlock(0L, 1L);
				lmfd.semfs.Close();
				lmfd.semfslocked = false;
			}
		}

		private static bool StatsDisabled(LMFData lmfd)
		{
			if (activelogUsageDisabled)
			{
				lmfd.noacstats = true;
				return true;
			}

			if (lmfd.aslmfhome == null)
				lmfd.aslmfhome = GetAslmfHome(lmfd);

			string noStatsFile = lmfd.aslmfhome + "\\noacstats";
			if (File.Exists(noStatsFile))
			{
				try
				{
					FileInfo info = new FileInfo(noStatsFile);
					// Only a noacstats file of exactly 16 bytes disables statistics; any other
					// size, or an error reading its length, leaves them on.
					if (info.Length == validnoacstatsfilelength)
					{
						lmfd.noacstats = true;
						return true;
					}
				}
				catch (Exception)
				{
				}
			}

			lmfd.noacstats = false;
			return false;
		}

		private static int WriteActivelogHeader(LMFData lmfd)
		{
			if (lmfd.aslmfhome == null)
				lmfd.aslmfhome = GetAslmfHome(lmfd);

			string logFile = lmfd.aslmfhome + "\\activelog";
			// An existing log keeps its header; only a newly created file gets one.
			if (File.Exists(logFile))
				return 0;

			try
			{
				long createTime;
				if (lmfd.using_ASLMFNET)
					createTime = GetRemoteTime(lmfd);
				else
					createTime = DateTime.Now.ToFileTime();

				FileStream logStream = new FileStream(logFile, FileMode.CreateNew);
				// ASCIIEncoding makes each char written later take one byte.
				BinaryWriter writer = new BinaryWriter(logStream, new ASCIIEncoding());
				// 4 + 1 + 1 + 1 + 1 + 8 = 16 bytes, equal to acheadreclen, the length the record
				// states for itself.
				writer.Write(acheadreclen);
				writer.Write(acheadtype);
				writer.Write(acheadver);
				writer.Write(sparebyte);
				writer.Write(sparebyte);
				writer.Write(createTime);
				writer.Close();
				logStream.Close();
				return 0;
			}
			catch (Exception)
			{
				// The partly written file is removed so that a later call does not take it as a
				// log that already has a header.
				try
				{
					FileInfo info = new FileInfo(logFile);
					info.Delete();
				}
				catch (Exception)
				{
				}
				throw new ASLMException(65, new object[0]);
			}
		}

		private static int WriteActivelogStart(long RunUnitId, LMFData lmfd)
		{
			if (lmfd.aslmfhome == null)
				lmfd.aslmfhome = GetAslmfHome(lmfd);

			string logFile = lmfd.aslmfhome + "\\activelog";
			try
			{
				if (lmfd.using_ASLMFNET)
				{
					// acstartremote and acstartstartdate stay in lmfd for the matching term
					// record.
					lmfd.acstartremote = 1;
					lmfd.acstartstartdate = GetRemoteTime(lmfd);
				}
				else
				{
					lmfd.acstartremote = 0;
					lmfd.acstartstartdate = DateTime.Now.ToFileTime();
				}

				FileStream logStream = new FileStream(logFile, FileMode.Append);
				BinaryWriter writer = new BinaryWriter(logStream, new ASCIIEncoding());

				//find the program name on the command line
				string cmdLine = Environment.CommandLine;
				int end;
				char delimiter;
				// Example: for "C:\apps\run.exe" arg, the scan starts after the opening quote and
				// stops at the closing one; for run.exe arg it stops at the space. An empty
				// command line makes this index throw, which is reported as code 65.
				if (cmdLine[0] == '"')
				{
					end = 1;
					delimiter = '"';
				}
				else
				{
					end = 0;
					delimiter = ' ';
				}
				while (end < cmdLine.Length && cmdLine[end] != delimiter)
					end++;
				// end now points at the last character of the program path.
				end--;

				int start = end;
				// Walks back to the last delimiter, backslash or colon, so start lands on the
				// first character of the bare file name; both examples give run.exe.
				while (start >= 0 && cmdLine[start] != delimiter && cmdLine[start] != '\\' && cmdLine[start] != ':')
					start--;
				start++;

				string machineName = Environment.MachineName;
				string friendlyName = AppDomain.CurrentDomain.FriendlyName;
				string programName = cmdLine.Substring(start, end - start + 1);

				int recLen;
				bool sameName;
				// The program name is written only when it differs from the domain's friendly
				// name, but its terminator is written either way.
				if (string.Compare(programName, friendlyName) != 0)
				{
					// One byte per name character on top of the fixed 27: machine PC1, domain
					// app.exe and program run.exe give 27 + 3 + 7 + 7 = 44.
					recLen = acstartfixedlen + machineName.Length + friendlyName.Length + programName.Length;
					sameName = false;
				}
				else
				{
					recLen = acstartfixedlen + machineName.Length + friendlyName.Length;
					sameName = true;
				}

				writer.Write(recLen);
				writer.Write(acstarttype);
				writer.Write(acstartver);
				writer.Write(lmfd.acstartremote);
				writer.Write(sparebyte);
				writer.Write(lmfd.acstartstartdate);
				writer.Write(RunUnitId);
				writer.Write(machineName.ToCharArray());
				writer.Write(byteterminator);
				writer.Write(friendlyName.ToCharArray());
				writer.Write(byteterminator);
				if (!sameName)
					writer.Write(programName.ToCharArray());
				writer.Write(byteterminator);
				writer.Close();
				logStream.Close();
			}
			catch (Exception)
			{
				throw new ASLMException(65, new object[0]);
			}
			return 0;
		}

		private static int WriteActivelogTerm(long RunUnitId, LMFData lmfd)
		{
			if (lmfd.aslmfhome == null)
				lmfd.aslmfhome = GetAslmfHome(lmfd);

			string logFile = lmfd.aslmfhome + "\\activelog";
			try
			{
				long endTime;
				if (lmfd.using_ASLMFNET)
					endTime = GetRemoteTime(lmfd);
				else
					endTime = DateTime.Now.ToFileTime();

				FileStream logStream = new FileStream(logFile, FileMode.Append);
				BinaryWriter writer = new BinaryWriter(logStream, new ASCIIEncoding());
				// 4 + 1 + 1 + 1 + 1 + 8 + 8 + 8 = 32 bytes, equal to actermreclen.
				writer.Write(actermreclen);
				writer.Write(actermtype);
				writer.Write(actermver);
				writer.Write(lmfd.acstartremote);
				writer.Write(sparebyte);
				writer.Write(lmfd.acstartstartdate);
				writer.Write(RunUnitId);
				writer.Write(endTime);
				writer.Close();
				logStream.Close();
			}
			catch (Exception)
			{
				throw new ASLMException(65, new object[0]);
			}
			return 0;
		}

		/// <summary>
		/// Reads the clock of the machine holding the license directory. It takes a unique name
		/// from the local temp folder, deletes the local file, creates an empty file with that name
		/// in the directory, reads its creation time and deletes it. Any failure gives code 65.
		/// </summary>
		private static long GetRemoteTime(LMFData lmfd)
		{
			long remoteTime = 0L;
			string tempFile = Path.GetTempFileName();
			string tempPath = Path.GetTempPath();
			// Cutting off the temp path leaves just the generated file name.
			string remoteFile = lmfd.aslmfhome + "\\" + tempFile.Substring(tempPath.Length);
			try
			{
				File.Delete(tempFile);
				FileStream remoteStream = new FileStream(remoteFile, FileMode.CreateNew);
				remoteStream.Close();
				FileInfo info = new FileInfo(remoteFile);
				remoteTime = info.CreationTime.ToFileTime();
				info.Delete();
			}
			catch (Exception)
			{
				throw new ASLMException(65, new object[0]);
			}
			return remoteTime;
		}
	}
}
