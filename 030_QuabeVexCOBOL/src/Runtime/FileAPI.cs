/*
 * Provides COBOL-callable routines that copy, rename, delete, inspect and locate files, all
 * working on names held in COBOL data items. Each routine reads the name from a Reference through
 * Filename and resolves it through DDLookup, which maps a leading directory component to the paths
 * in an environment variable. It then calls RuntimePlatform and turns any SystemException into a
 * status through Errors.ErrorStatus. When the run unit's trace has the API flag set and a level
 * below 2, entry and exit are traced. CBL_LOCATE_FILE keeps its search position in the caller's
 * pathFlag, so repeated mode 2 calls go through the path list one entry per call.
 */
using System;

using System.IO;
using COBOLInfo = QuabeVex.COBOL.Info;
using RunUnit = QuabeVex.COBOL.Runtime.Common.RunUnit;
using Filename =QuabeVex.COBOL.Runtime.Common.Filename;
using FilenamePart = QuabeVex.COBOL.Runtime.Common.FilenamePart;
using APIEvents = QuabeVex.COBOL.Runtime.Common.APIEvents;
using Errors = QuabeVex.COBOL.Runtime.Common.RuntimeErrors;
using RuntimeTracing = QuabeVex.COBOL.Runtime.Common.RuntimeTracing;
using TraceBinaryData = QuabeVex.COBOL.Runtime.Common.TraceBinaryData;
using RTSTraceFlags = QuabeVex.COBOL.Runtime.Common.RTSTraceFlags;
using CLSCompliant = System.CLSCompliantAttribute;
using Callable = QuabeVex.COBOL.Info.CallableAttribute;
using Reference = QuabeVex.COBOL.Program.Reference;

namespace QuabeVex.COBOL.Runtime
{
	using QuabeVex.COBOL.Program;

	/// <summary>
	/// Marked non-CLS-compliant because several entry points take uint parameters.
	/// </summary>
	[@CLSCompliant(false)]

	[Callable]
	public class FileAPI
	{
		/// <summary>
		/// Byte offsets into the details area filled by GetFileInfo: an 8-byte size at 0-7, day at
		/// 8, month at 9, a 2-byte year at 10-11, then hour, minutes, seconds and hundredths at
		/// 12-15.
		/// </summary>
		const int fsize = 0, day = 8, month = 9, year = 10, hour = 12,
			  mins = 13, secs = 14, hunds = 15;

		const int nomap = 1;
		/// <summary>
		/// Return codes of CBL_LOCATE_FILE: errNoEnv when the named environment variable is
		/// missing, errNoNext when a mode 2 search has run out, errBufSize when the name does not
		/// fit the caller's area, errIllegal for a bad name and errOther for an unknown mode.
		/// </summary>
		const int errNoEnv = 1, errNoNext= 2, errBufSize = 3, errIllegal = 4, errOther = 255;
		/// <summary>
		/// Bit 128 of userMode marks the name in userFileSpec as null-terminated; the flag is also
		/// passed on to StoreFilename for the output name.
		/// </summary>
		const byte internalFileFormat = 128;


		[Callable]
		public static int CBL_COPY_FILE(Reference fromFilename, Reference toFilename)
		{
			RunUnit ru = RunUnit.GetCurrentRunUnit();
			Filename fromFile = new Filename(fromFilename, ru);
			Filename toFile = new Filename(toFilename, ru);
			int rv = 0;
			RuntimeTracing rts = ru.RtsTrace;
			// Tracing happens only with the API flag set and a trace level of 0 or 1.
			bool doTrace = ((rts.Flags & RTSTraceFlags.API) != 0 && (rts.Level < 2));

			if (doTrace)
			{
				rts.APIEntry(APIEvents.CBL_COPY_FILE, fromFile.Name, toFile.Name);
			}
			// The source is resolved as an input, so each mapped path is searched for an existing
			// file; the target is resolved as an output, so the first mapped path is used.
			string fromFileName = DDLookup(fromFile.Name, false, ru);
			string toFileName = DDLookup(toFile.Name, true, ru);


			if ((fromFileName == null) || (toFileName == null))
			{
				rv = 13; //noFile
			}
			else
			{
				try
				{
					// The final true lets the copy overwrite an existing target.
					RuntimePlatform.FileCopy(fromFileName, toFileName, true);
				}
				catch (SystemException e)
				{
					rv = Errors.ErrorStatus(e);
				}
			}
			if (doTrace)
			{
				rts.APIExit(APIEvents.CBL_COPY_FILE, rv);
			}
			return rv;
		}


		[Callable]
		public static int CBL_RENAME_FILE(Reference fromFilename, Reference toFilename)
		{
			RunUnit ru = RunUnit.GetCurrentRunUnit();
			Filename fromFile = new Filename(fromFilename, ru);
			Filename toFile = new Filename(toFilename, ru);
			int rv = 0;
			RuntimeTracing rts = ru.RtsTrace;
			bool doTrace = ((rts.Flags & RTSTraceFlags.API) != 0 && (rts.Level < 2));

			if (doTrace)
			{
				rts.APIEntry(APIEvents.CBL_RENAME_FILE, fromFile.Name, toFile.Name);
			}
			string fromFileName = DDLookup(fromFile.Name, false, ru);
			// As in CBL_COPY_FILE, the target name resolves to the first mapped path without
			// checking that it exists.
			string toFileName = DDLookup(toFile.Name, true, ru);


			if ((fromFileName == null) || (toFileName == null))
			{
				rv = Errors.ErrorStatus(13); //noFile
			}
			else
			{
				try
				{
					RuntimePlatform.FileMove(fromFileName, toFileName);
				}
				catch (SystemException e)
				{
					rv = Errors.ErrorStatus(e);
				}
			}
			if (doTrace)
			{
				rts.APIExit(APIEvents.CBL_RENAME_FILE, rv);
			}
			return rv;
		}


		[Callable]
		public static int CBL_DELETE_FILE(Reference filename)
		{
			RunUnit ru = RunUnit.GetCurrentRunUnit();
			Filename fileName = new Filename(filename, ru);
			RuntimeTracing rts = RunUnit.GetCurrentRunUnit().RtsTrace;
			bool doTrace = ((rts.Flags & RTSTraceFlags.API) != 0 && (rts.Level < 2));
			int rv = 0;

			if (doTrace)
			{
				rts.APIEntry(APIEvents.CBL_DELETE_FILE, fileName.Name);
			}
			string deleteFilename = DDLookup(fileName.Name, false, ru);

			if (deleteFilename == null)
			{
				rv = Errors.ErrorStatus(13); //noFile
			}
			else if (!RuntimePlatform.FileExists(deleteFilename))
			{
				rv = Errors.ErrorStatus(13);	//noFile
			}
			else
			{
				try
				{
					RuntimePlatform.FileDelete(deleteFilename);
				}
				catch (SystemException e)
				{
					rv = Errors.ErrorStatus(e);
					// A delete failure that maps to status 65 is reported as status 29 instead.
					if (rv == Errors.ErrorStatus(65))
					{
						rv = Errors.ErrorStatus(29);
					}
				}
			}
			if (doTrace)
			{
				rts.APIExit(APIEvents.CBL_DELETE_FILE, rv);
			}
			return rv;
		}


		[Callable]
		public static int CBL_CHECK_FILE_EXIST(Reference filename, Reference details)
		{
			// Flags of 0 mean the name always goes through DDLookup.
			return CBL_GET_FILE_INFO(0, filename, details);
		}


		[Callable]
		public static int CBL_GET_FILE_INFO(uint flags, Reference filename, Reference details)
		{
			char[] CBL_search = { '*', '?' };
			int rv = 0;
			RunUnit ru = RunUnit.GetCurrentRunUnit();
			RuntimeTracing rts = ru.RtsTrace;
			bool doTrace = ((rts.Flags & RTSTraceFlags.API) != 0 && (rts.Level < 2));
			Filename fileName = new Filename(filename, ru);

			if (doTrace)
			{
				rts.APIEntry(APIEvents.CBL_CHECK_FILE_EXIST, fileName.Name, flags);
			}
			// Names containing '*' or '?' are rejected and the details area is left as it was.
			if (fileName.Name.IndexOfAny(CBL_search) >= 0)
			{
				rv = Errors.ErrorStatus(errIllegal);
			}
			else
			{
				string fn = fileName.Name;
				// Bit 0 of flags set skips DD mapping, so the name is used exactly as given.
				if ((flags & 1) == 0)
				{
					fn = DDLookup(fn, false, ru);
				}
				rv = GetFileInfo(fn, details);
			}
			if (doTrace)
			{
				// Traces the 8-byte size, then 4 bytes from offset 8 (day, month, year) and 4
				// bytes from offset 12 (time).
				rts.APIExit(APIEvents.CBL_CHECK_FILE_EXIST, rv, details.Get8CompX(0),
					new TraceBinaryData(details, 4, 8),
					new TraceBinaryData(details, 4, hour));
			}
			return rv;
		}

		/// <summary>
		/// Fills details for an existing file and returns 0; for a directory it returns status 21
		/// and for a missing path status 13, and in both cases details is not written.
		/// </summary>
		static int GetFileInfo(string fn, Reference details)
		{
			int FS_value = 0;

			try
			{
				FileInfo fileInfo = RuntimePlatform.GetFileInfo(fn);
				if (fileInfo.Exists)
				{
					details.Put8CompX(fsize, (ulong) fileInfo.Length);
					DateTime dateTime = fileInfo.LastWriteTime;
					details[day] = (byte) dateTime.Day;
					details[month] = (byte) dateTime.Month;
					details.Put2CompX(year, (ushort) dateTime.Year);
					details[hour] = (byte) dateTime.Hour;
					details[mins] = (byte) dateTime.Minute;
					details[secs] = (byte) dateTime.Second;
					// Milliseconds become hundredths by truncation, e.g. 987 ms gives 98.
					details[hunds] = (byte) (dateTime.Millisecond / 10);
				}
				else if (RuntimePlatform.DirectoryExists(fn))
				{
					FS_value = Errors.ErrorStatus(21); //isDir
				}
				else
				{
					FS_value = Errors.ErrorStatus(13); //noFile
				}
			}
			catch (SystemException e)
			{
				FS_value = Errors.ErrorStatus(e);
			}
			return FS_value;
		}



		[Callable]
		public static int CBL_LOCATE_FILE(Reference userFileSpec, ref byte userMode,
					Reference actualFileSpec, ref byte existFlag, ref byte pathFlag)
		{
			Filename fileName;
			string fn, path, combinedFn;
			string[] pathList = null;
			RunUnit ru = RunUnit.GetCurrentRunUnit();
			RuntimeTracing rts = ru.RtsTrace;
			bool doTrace = ((rts.Flags & RTSTraceFlags.API) != 0 && (rts.Level < 2));
			bool nullTermInput = false;
			// Works on a copy of userMode with bit 128 removed, so the caller's userMode is left
			// unchanged.
			int mode = userMode;

			if ((mode & internalFileFormat) != 0)
			{
				nullTermInput = true;
				mode &= (~internalFileFormat);
				fileName = 
					new Filename(userFileSpec, 0, 
                    FilenamePart.Format.NullTerm, ru);
			}
			else
			{
				fileName = new Filename(userFileSpec, ru);
			}

			// existFlag is cleared on every call; only mode 0 sets it, to 3, when a file is found.
			existFlag = 0;
			fn = fileName.Name;
			if (doTrace)
			{
				rts.APIEntry(APIEvents.CBL_LOCATE_FILE, fn, userMode,
					actualFileSpec.Get4CompX(),
					pathFlag);
			}

			// Build the list of directories to check using the filename
			// The first if part of the filename contains a directory list, that needs additional processing
			//   - The content of this part is used to find an env. variable list of paths
			//   - If no such env. variable is found, then the errorcode 1 is returned
			//   - the filename is stripped of its first part, ready for a combined path lookup
			int locateReturnCode = CreatePathList(ref fn, ru, out pathList);
			// The environment variable is checked before the mode, so a missing variable returns 1
			// even for an invalid mode.
			if (locateReturnCode != 0)
			{
				if (doTrace)
				{
					rts.APIExit(APIEvents.CBL_LOCATE_FILE, locateReturnCode);
				}
				return locateReturnCode;
			}

			if (mode > 2)
			{
				if (doTrace)
				{
					rts.APIExit(APIEvents.CBL_LOCATE_FILE, errOther);
				}
				return errOther;
			}

			// Mode 0 searches the path list for an existing file and falls back to the first path.
			if (mode == 0)
			{
				// Find the first filename with a full directory path
				if (pathList != null)
				{
					// pathFlag records the matching entry as index plus 2, e.g. a match in the
					// third path (i = 2) gives pathFlag 4.
					for (int i = 0; i < pathList.Length; i++)
					{
						path = pathList[i];
						try
						{
							combinedFn = Path.Combine(path, fn);
							if (RuntimePlatform.FileExists(combinedFn))
							{
								// StoreFilename writes the name from offset 2 of actualFileSpec,
								// taking the size limit from its first two bytes; a result of 0 is
								// reported as errBufSize.
								if (FilenamePart.StoreFilename(combinedFn,
									actualFileSpec, 2,
									actualFileSpec.Get2CompX(),
									false, nullTermInput, ru) == 0)
								{
									if (doTrace)
									{
										rts.APIExit(APIEvents.CBL_LOCATE_FILE, errBufSize);
									}
									return errBufSize;
								}
								existFlag = 3;
								pathFlag = (byte) (i + 2);
								break;
							}
						}
						catch (ArgumentException)
						{
							if (doTrace)
							{
								rts.APIExit(APIEvents.CBL_LOCATE_FILE, errIllegal);
							}
							return errIllegal;
						}
					}
					if (existFlag == 0)
					{
						// not found - default to the first path
						path = pathList[0];
						combinedFn = Path.Combine(path, fn);
						if (FilenamePart.StoreFilename(combinedFn,
							actualFileSpec, 2,
							actualFileSpec.Get2CompX(),
							false, nullTermInput, ru) == 0)
						{
							if (doTrace)
							{
								rts.APIExit(APIEvents.CBL_LOCATE_FILE, errBufSize);
							}
							return errBufSize;
						}
						pathFlag = 2;
					}
				}
				else
				{
					// With no $ prefix there is no list, so the name is checked and stored as
					// given.
					if (!FilenamePart.IsValid(fileName.Name, false))
					{
						if (doTrace)
						{
							rts.APIExit(APIEvents.CBL_LOCATE_FILE, errIllegal);
						}
						return errIllegal;
					}
					if (RuntimePlatform.FileExists(fileName.Name))
					{
						existFlag = 3;
					}
					if (FilenamePart.StoreFilename(fileName.Name,
						actualFileSpec, 2,
						actualFileSpec.Get2CompX(), 
						false, nullTermInput, ru) == 0)
					{
						if (doTrace)
						{
							rts.APIExit(APIEvents.CBL_LOCATE_FILE, errBufSize);
						}
						return errBufSize;
					}
				}
			}
			else
			{
				int start;
				// Mode 1 starts at the first path; mode 2 resumes at the entry after the one the
				// last call returned, using pathFlag minus 1.
				if (mode == 1)
				{
					start = 0;
				}
				else
				{
					start = pathFlag - 1;
					// A pathFlag of 1 resets the search: the user's own name is returned with
					// errNoNext and pathFlag 0.
					if (start == 0)
					{
						// start with the filename provided by the user, 
						// but only if we are in a does/does not exist search loop
						if (!FilenamePart.IsValid(fileName.Name, false))
						{
							if (doTrace)
							{
								rts.APIExit(APIEvents.CBL_LOCATE_FILE, errIllegal);
							}
							return errIllegal;
						}
						if (FilenamePart.StoreFilename(fileName.Name,
							actualFileSpec, 2,
							actualFileSpec.Get2CompX(), 
							false, nullTermInput, ru) == 0)
						{
							if (doTrace)
							{
								rts.APIExit(APIEvents.CBL_LOCATE_FILE, errBufSize);
							}
							return errBufSize;
						}
						pathFlag = 0;
						if (doTrace)
						{
							rts.APIExit(APIEvents.CBL_LOCATE_FILE, errNoNext);
						}
						return errNoNext;
					}
				}

				if (pathList != null)
				{
					// The list is used up: the user's own name is stored, pathFlag is reset and
					// errNoNext is returned.
					if (start == pathList.Length)
					{
						if (!FilenamePart.IsValid(fileName.Name, false))
						{
							if (doTrace)
							{
								rts.APIExit(APIEvents.CBL_LOCATE_FILE, errIllegal);
							}
							return errIllegal;
						}
						if (FilenamePart.StoreFilename(fileName.Name,
							actualFileSpec, 2,
							actualFileSpec.Get2CompX(), 
							false, nullTermInput, ru) == 0)
						{
							if (doTrace)
							{
								rts.APIExit(APIEvents.CBL_LOCATE_FILE, errBufSize);
							}
							return errBufSize;
						}
						pathFlag = 0;
						if (doTrace)
						{
							rts.APIExit(APIEvents.CBL_LOCATE_FILE, errNoNext);
						}
						return errNoNext;
					}
					// Example with two paths: mode 1 returns path 0 and sets pathFlag 2; mode 2
					// then returns path 1 and sets pathFlag 3; the next mode 2 call has start 2,
					// equal to the length, and ends with errNoNext.
					path = pathList[start++];
					combinedFn = Path.Combine(path, fn);
					if (FilenamePart.StoreFilename(combinedFn,
						actualFileSpec, 2,
						actualFileSpec.Get2CompX(), 
						false, nullTermInput, ru) == 0)
					{
						if (doTrace)
						{
							rts.APIExit(APIEvents.CBL_LOCATE_FILE, errBufSize);
						}
						return errBufSize;
					}
					pathFlag = (byte) (start + 1);
				}
				else
				{
					if (!FilenamePart.IsValid(fileName.Name, false))
					{
						if (doTrace)
						{
							rts.APIExit(APIEvents.CBL_LOCATE_FILE, errIllegal);
						}
						return errIllegal;
					}
					if (FilenamePart.StoreFilename(fileName.Name,
						actualFileSpec, 2,
						actualFileSpec.Get2CompX(), 
						false, nullTermInput, ru) == 0)
					{
						if (doTrace)
						{
							rts.APIExit(APIEvents.CBL_LOCATE_FILE, errBufSize);
						}
						return errBufSize;
					}
				}
			}
			if (doTrace)
			{
				rts.APIExit(APIEvents.CBL_LOCATE_FILE, 0);
			}
			return 0;
		}

		/// <summary>
		/// Only a name such as "$SALES/X.DAT" produces a list; fn then becomes "X.DAT". A name with
		/// no $ or no separator leaves fn unchanged and pathList null, returning 0.
		/// </summary>
		private static int CreatePathList(ref string fn, RunUnit runUnit, out string[] pathList)
		{
			char[] sep = { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar };
			pathList = null;

			if (fn.StartsWith("$"))
			{
				string envVar;
				int pos = fn.IndexOfAny(sep, 1);
				if (pos >= 0)
				{
					// env var section (i.e. "SALES" in $SALES\SALESPARTNER.DAT)
					envVar = fn.Substring(1, pos - 1);
					pathList = GetPathList(envVar, runUnit);
					if (pathList == null)
					{
						return errNoEnv;
					}
					fn = fn.Substring(pos + 1); // ready for the combined path
				}
			}

			return 0;
		}

		/// <summary>
		/// Returns the input unchanged when no mapping applies. Only the first separator counts:
		/// "DATA/sub/x.dat" looks up DD_DATA and joins "sub/x.dat" to the mapped paths.
		/// </summary>
		internal static string DDLookup(string filename, bool isOutputFile, RunUnit runUnit)
		{
			char[] sep = { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar };
			string envVar, freeEnvVar;
			string[] pathList = null;
			int pos;
			int startPos = 0;
			bool useDD_ = true;

			// A Windows drive-letter name such as "C:..." is never mapped.
			if (RuntimePlatform.IsWindows && filename.Length > 1 && filename[1] == ':')
			{
				return filename;
			}

			// A $ prefix names the variable directly, without the DD_ prefix.
			if (filename.StartsWith("$"))
			{
				startPos = 1;
				useDD_ = false;
			}

			pos = filename.IndexOfAny(sep, startPos);
			if (pos >= 0)
			{
				envVar = freeEnvVar = filename.Substring(startPos, pos - startPos);
				if (useDD_)
				{
					envVar = "DD_" + freeEnvVar;
				}
				pathList = GetPathList(envVar, runUnit);
				// On Linux a missing DD_ variable is retried with the lowercase dd_ prefix; $
				// names get no retry.
				if (RuntimePlatform.IsLinux)
				{
					// also try lowercase version
					if (useDD_ && pathList == null)
					{
						envVar = "dd_" + freeEnvVar;
						pathList = GetPathList(envVar, runUnit);
					}
				}
				// If no mapped path matches, the original name is kept, prefix included.
				if (pathList != null)
				{
					string newFilename =
						UsePathList(pathList, filename.Substring(pos + 1), isOutputFile, runUnit);
					if (newFilename != null)
					{
						filename = newFilename;
					}
				}
			}
			return filename;
		}


		private static string[] GetPathList(string envVar, RunUnit runUnit)
		{
			string envVarContents = null;
			string[] pathList = null;

			envVarContents = EnvVar.getValue(runUnit, envVar);
			if (envVarContents == null)
			{
				return null;
			}
			char[] pathSep = new char[] {Path.PathSeparator};
			// Entries are split on the platform path separator, ';' on Windows and ':' elsewhere;
			// empty entries are kept.
			pathList = envVarContents.Split(pathSep);
			// handle paths in double-quotes:
			for (int i = 0; i < pathList.Length; i++)
			{
				string path = pathList[i];
				if (path.StartsWith("\""))
				{
					// is there a closing quote?
					int q = path.LastIndexOf("\"");
					// A lone opening quote gives q = 0, so the entry keeps its quote; "\"C:\\My
					// Dir\"" becomes C:\My Dir.
					if (q >= 1)
					{
						// yes - take it as the path section
						pathList[i] = (path.Substring(1, q - 1));
					}
				}
			}
			return pathList;
		}


		private static string UsePathList(string[] pathList,
			string path, bool useFirstOnly, RunUnit runUnit)
		{
			int i = 0;
			string fileName = null;

			// For output files the first entry is used without checking that it exists.
			if (useFirstOnly)
			{
				fileName = Path.Combine(pathList[i], path);
			}
			else
			{
				try
				{
					for (; i < pathList.Length; i++)
					{
						fileName = Path.Combine(pathList[i], path);
						// The first entry that names an existing file or directory wins; if none
						// does, null is returned.
						if (RuntimePlatform.FileExists(fileName) ||
							RuntimePlatform.DirectoryExists(fileName))
						{
							break;
						}
						fileName = null;
					}
				}
				catch (Exception)
				{
				}
			}
			return fileName;
		}


		[Callable]
		public static int PC_LOCATE_FILE(Reference userFileSpec, ref byte userMode,
				Reference actualFileSpec, ref byte existFlag, ref byte pathFlag)
		{
			// Same behaviour as CBL_LOCATE_FILE under another entry name.
			return CBL_LOCATE_FILE(userFileSpec, ref userMode, actualFileSpec,
				ref existFlag, ref pathFlag);
		}

		[Callable]
		public static int CBL_MFIO()
		{
			// Returns -1 and does nothing else.
			return -1;
		}
	}
}
