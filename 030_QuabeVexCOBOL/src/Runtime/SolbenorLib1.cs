using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime.Common;
using System.Diagnostics;
using System;
using System.IO;
using System.Diagnostics.CodeAnalysis;
using QuabeVex.COBOL.Info;
using System.Text.RegularExpressions;

namespace QuabeVex.COBOL.Runtime {

	/// <summary>
	/// Static entry points for the library routines callable from COBOL. Every routine fetches the
	/// current run unit itself, so none can be called outside a running COBOL program.
	/// </summary>
	[SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable", Justification = "No unmanaged resources are owned in Managed Code")]
	[CLSCompliant(false)]
	[Callable]
	public class SolbenorLib1 {
	
		#region Internal Functions
		/// <summary>
		/// Attribute and flag values passed when a directory scan is started.
		/// </summary>
		private const uint START_ATTR = 0x01;	/* attributes */
		private const uint START_FLAGS = 0x02;	/* status flags (DIR_AND_FILE_SCAN) */

		/// <summary>
		/// Status values returned by the directory scan API.
		/// </summary>
		private const int CBDIR_NO_ERR = 0;			/* Success */
		private const int CBDIR_NOT_STARTED = 1;	/* Scan not started */
		private const int CBDIR_BAD_HANDLE = 2;		/* Bad cbdirHandle */
		private const int CBDIR_FINISHED = 3;		/* No more filenames/directories match criteria */
		private const int CBDIR_ERR = 127;			/* Generic Error */

		/// <summary>
		/// Attribute bits reported for each scan entry. More than one bit can be set at once.
		/// </summary>
		private const uint TYPE_IS_FILE = 0x00000001;
		private const uint TYPE_IS_DIRECTORY = 0x00000002;
		private const uint TYPE_IS_SPECIAL = 0x00000004;
		private const uint TYPE_CAN_READ = 0x00000008;
		private const uint TYPE_CAN_WRITE = 0x00000010;
		private const uint TYPE_IS_HIDDEN = 0x00000020;

		#region M$ routines
		/// <summary>
		/// solbenor library routine M$ALLOC::M$FREE
		/// Provide a numeric return value
		/// Provide one reference
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int M_ALLOC(Reference NumBytes, Reference MemPtr)
		{
			// The byte count is read unsigned, so the caller must supply a non-negative PIC 9
			// value.
			uint numBytesInternal = NumBytes.UInt32;
			int retVal = MemoryAPI.CBL_ALLOC_DYN_MEM(MemPtr, numBytesInternal, 4);
			if (retVal != 0) {
				RunUnit runUnit = RunUnit.GetCurrentRunUnit();
				// On allocation failure the pointer item is cleared to zeros. The width comes from
				// the current program's pointer size, so it matches whatever pointer layout the
				// program uses.
				MemPtr.FillBytes(0, runUnit.GetCurrentProgramPointerSize);
			}
			return retVal;   
		}

		/// <summary>
		/// solbenor library routine M$ALLOC::M$FREE
		/// Provide a numeric return value
		/// Provide one reference
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int M_FREE(Reference MemPtr)
		{
			RunUnit runUnit = RunUnit.GetCurrentRunUnit();
			// The pointer item holds an address value that is resolved against the current run
			// unit before freeing.
			return MemoryAPI.CBL_FREE_MEM(MemPtr.GetPointerValue(runUnit));
		}
		/// <summary>
		/// solbenor library routine M$COPY
		/// Provide a numeric return value
		/// Provide three references
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int M_COPY(Reference TgtPtr, Reference SrcPtr, Reference NumBytes)
		{
		  RunUnit runUnit = RunUnit.GetCurrentRunUnit();

		  // get the pointers
		  Reference srcPtrReferenceInternal = SrcPtr.GetPointer(runUnit);
		  Reference tgtPtrReferenceInternal = TgtPtr.GetPointer(runUnit);

		  // Copy data 
		  srcPtrReferenceInternal.GetBytes(NumBytes.Int32, tgtPtrReferenceInternal.Bytes, tgtPtrReferenceInternal.Index);
		  return 0;
		}
		/// <summary>
		/// solbenor library routine M$FILL
		/// Provide a numeric return value
		/// Provide three references
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int M_FILL(Reference TgtPtr, Reference ByteValue, Reference NumBytes)
		{
		  // A null target pointer makes M$FILL a no-op that still returns 0.
		  if (!TgtPtr.IsNull) {
			RunUnit runUnit = RunUnit.GetCurrentRunUnit();
			Reference tgtPtrReferenceInternal = TgtPtr.GetPointer(runUnit);
			// Only the first byte of the value item is used; a null value fills with binary zeros.
			byte fillValue  = ByteValue.IsNull ? (byte)0 : ByteValue.Bytes[ByteValue.Index];
			tgtPtrReferenceInternal.FillBytes(fillValue, NumBytes.Int32);
		  }
		  return 0; 
		}
		/// <summary>
		/// solbenor library routine M$GET::M$PUT
		/// Provide a numeric return value
		/// Provide three references
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int M_GET(Reference SrcPtr, Reference TgtBuff, Reference NumBytes, Reference TgtOff)
		{
			if (!SrcPtr.IsNull) {
				RunUnit runUnit = RunUnit.GetCurrentRunUnit();
				Reference srcPtrReferenceInternal = SrcPtr.GetPointer(runUnit);
				// Available length runs from the pointer's position to the end of its backing byte
				// array, not to the end of any declared item.
				int length = srcPtrReferenceInternal.Bytes.Length - srcPtrReferenceInternal.Index;
				int offset = 0;

				// handle target offset
				if (!TgtOff.IsNull) {
					offset = TgtOff.Int32;
					// check the offset
					if (offset == 0 || offset > length)
					{
						return 1;
					}
					// The caller's offset is 1-based. It is converted to 0-based and the usable
					// length shrinks to match. Offset 3 on a 10-byte source gives index 2 and 8
					// usable bytes.
					offset--;
					length = length - offset;
				}

				// Determine the number of bytes to put
				int numBytes = !NumBytes.IsNull ? NumBytes.Int32 : length;

				//check to see if the number of bytes is out of range.
				//put as much as possible and return a 0
				if (numBytes > length) {
					numBytes = length;
				}

				// Put the data
				TgtBuff.PutBytes(0, srcPtrReferenceInternal.Bytes, srcPtrReferenceInternal.Index + offset, numBytes);
			}
			return 0;
		}

		/// <summary>
		/// solbenor library routine M$GET::M$PUT
		/// Provide a numeric return value
		/// Provide three references
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int M_GET(Reference SrcPtr, Reference TgtBuff, Reference NumBytes)
		{
			// set defaults
			return M_GET(SrcPtr, TgtBuff, NumBytes, Reference.getNull());		
		}

		/// <summary>
		/// solbenor library routine M$GET::M$PUT
		/// Provide a numeric return value
		/// Provide three references
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int M_GET(Reference SrcPtr, Reference TgtBuff)
		{
			// set defaults
			return M_GET(SrcPtr, TgtBuff, Reference.getNull());		
		}

		/// <summary>
		/// solbenor library routine M$GET::M$PUT
		/// Provide a numeric return value
		/// Provide three references
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int M_PUT(Reference SrcPtr, Reference TgtBuff, Reference NumBytes, Reference TgtOff)
		{
			if (!SrcPtr.IsNull) {
				RunUnit runUnit = RunUnit.GetCurrentRunUnit();
				Reference srcPtrReferenceInternal = SrcPtr.GetPointer(runUnit);
				// Same 1-based offset and clipping rules as M_GET, but bytes flow from TgtBuff
				// into the pointed-to memory.
				int length = srcPtrReferenceInternal.Bytes.Length - srcPtrReferenceInternal.Index;
				int offset = 0;

				// handle target offset
				if (!TgtOff.IsNull) {
					offset = TgtOff.Int32;
					// check the offset
					if (offset == 0 || offset > length)
					{
						return 1;
					}
					// Convert the 1-based offset to 0-based, for example offset 1 becomes index 0
					// with the full length kept.
					offset--;
					length = length - offset;
				}

				// Determine the number of bytes to put
				int numBytes = !NumBytes.IsNull ? NumBytes.Int32 : length;

				//check to see if the number of bytes is out of range.
				//put as much as possible and return a 0
				if (numBytes > length) {
					numBytes = length;
				}

				// Put the data
				TgtBuff.GetBytes(0, numBytes, srcPtrReferenceInternal.Bytes, srcPtrReferenceInternal.Index + offset);
			}
			return 0;
		}

		/// <summary>
		/// solbenor library routine M$GET::M$PUT
		/// Provide a numeric return value
		/// Provide three references
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int M_PUT(Reference SrcPtr, Reference TgtBuff, Reference NumBytes)
		{
			// set defaults
			return M_PUT(SrcPtr, TgtBuff, NumBytes, Reference.getNull());		
		}

		/// <summary>
		/// solbenor library routine M$GET::M$PUT
		/// Provide a numeric return value
		/// Provide three references
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int M_PUT(Reference SrcPtr, Reference TgtBuff)
		{
			// set defaults
			return M_PUT(SrcPtr, TgtBuff, Reference.getNull());		
		}
		#endregion

		#region C$ routines

		/// <summary>
		/// solbenor library routine C_MEMCPY
		/// Provide a numeric return value
		/// Provide three references and explicit buffer length
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int C_MEMCPY(Reference TgtPtr, Reference SrcPtr, uint NumBytes)
		{
			// Unlike M$COPY, this copies directly between the two data items rather than through
			// pointer values, and skips silently when either is null.
			if (!SrcPtr.IsNull && !TgtPtr.IsNull) {
				// Put the data
				SrcPtr.GetBytes((int)NumBytes, TgtPtr.Bytes, TgtPtr.Index);
			}
			return 0;
		}

		/// <summary>
		/// solbenor library routine C_CALLEDBY
		/// Provide a numeric return value
		/// Provide one reference
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int C_CALLEDBY(Reference ProgramName)
		{
			RunUnitThread ruThread = RunUnit.GetCurrentRunUnitThread();

			// find the depth of the program stack
			int pgmNum = -1;
			while (ruThread.PeekCallStack(++pgmNum) != null);
				
			int retVal;
			// At least two entries are needed for a caller to exist. Entry pgmNum-2 is the program
			// that called the current one.
			if (pgmNum > 1)
			{
				ProgramName.PutString((ruThread.PeekCallStack(pgmNum-2).ProgramType).ToString(), RunUnit.GetCurrentRunUnit());
				retVal = 1;
			}
			else
			{
				// With no caller the name field is blanked and 0 is returned, so the return value
				// tells the two cases apart.
				ProgramName.FillBytes((byte)' ', ProgramName.Length);
				retVal = 0;
			}

			return retVal;
		}

		/// <summary>
		/// solbenor library routine C_MYFILE
		/// Provide a numeric return value
		/// Provide one reference
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int C_MYFILE(Reference ProgramName)
		{
			
			RunUnit runUnit = RunUnit.GetCurrentRunUnit();
			Type t = runUnit.GetCurrentProgramClass();
			// Writes the full type name of the current program class, including its namespace.
			ProgramName.PutString(t.ToString(),  runUnit);
			return 1;
		}

		/// <summary>
		/// solbenor library routine C_MAKEDIR
		/// Provide a numeric return value
		/// Provide one reference
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int C_MAKEDIR(Reference dirName)
		{
			RunUnit runUnit = RunUnit.GetCurrentRunUnit();
			FilenamePart filename = new FilenamePart(dirName, runUnit);
			// An already existing directory counts as failure and returns 1, not success.
			if (RuntimePlatform.DirectoryExists(filename.Name))
			{
				return 1;
			}

			try
			{
				RuntimePlatform.CreateDirectory(filename.Name);
			}
			catch (SystemException)
			{
				return 1;
			}
			return 0;
		}
		/// <summary>
		/// solbenor library routine C_CHDIR
		/// Provide a numeric return value
		/// Provide one reference and variable number of references
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int C_CHDIR(Reference dirName, params Reference[] Args)
		{
			RunUnit runUnit = RunUnit.GetCurrentRunUnit();
			int retVal = 0;

			int startpos = 0;
			int Length = dirName.Length;
			int dirNameLength = Length;
			int i;
			// Skip leading spaces. When a non-space is found, dirNameLength is still non-negative
			// and i-1 is its index. For "  abc", i stops at 3 and the name starts at index 2.
			for (i = startpos; --dirNameLength >= 0; ) {
				if (dirName[i++] != ' ')
					break;

			}
			// A non-blank argument changes directory; an all-blank one falls to the else branch,
			// which reads the current directory back into the same field.
			if(dirNameLength >=0 )
			{
				FilenamePart filename = new FilenamePart(dirName, i-1, null, runUnit);

				try
				{
					RuntimePlatform.SetCurrentDirectory(filename.Name);
				}
				catch (SystemException exception)
				{
					retVal = RuntimeErrors.ErrorStatus(exception);
				}
			}else{
				try{
					// Stores the current directory into dirName; a 0 result from StoreFilename is
					// reported as status 181.
					if (FilenamePart.StoreFilename(RuntimePlatform.GetCurrentDirectory(),
					dirName, 0,
					dirName.Length, false, false,
				    runUnit) == 0) {
						retVal = 181;
				}

				}catch(SystemException sExcp) {
					retVal = RuntimeErrors.FileIOError(sExcp);
				}
			}
			// The status travels only through the optional second argument; the function result is
			// always 0.
			if(Args!=null && Args.Length!=0){
				Args[0].UInt32 = (uint)retVal;
			}
			return 0;
		}

		/// <summary>
		/// solbenor library routine WIN_VERSION
		/// Provide a numeric return value
		/// Provide one reference
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int WIN_VERSION(Reference versionInfo)
		{
			// Accepts either exactly 4 bytes or at least 143 bytes; any other size returns 1
			// untouched.
			if (versionInfo.Length != 4 && versionInfo.Length < 143) {
				return 1;
			}
			Version version = System.Environment.OSVersion.Version;
			// Major and minor OS version are each truncated to one byte.
			versionInfo[0] = (byte)version.Major;
			versionInfo[1] = (byte)version.Minor;
			versionInfo[2] = 0x03;
			versionInfo[3] = 0x02;
			// The long form zeroes its extra fields at fixed offsets 4, 136, 137, 138 and 142,
			// which is why at least 143 bytes are required.
			if (versionInfo.Length > 4) {
				versionInfo.Put4CompX(4, 0);
				versionInfo[136] = 0;
				versionInfo[137] = 0;
				versionInfo.Put4CompX(138, 0);
				versionInfo[142] = 0;
			}
			return 0;
		}

		/// <summary>
		/// solbenor library routine C_CALLERR
		/// Provide a numeric return value
		/// Provide at least one reference ( for the error codes )
		/// Provide a variable number of references ( up to three 8 character text buffers )
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int C_CALLERR(Reference errCode, params Reference[] Args)
		{
			// At most one text buffer is accepted; two or more return 1 before errCode is written.
			if (Args != null && Args.Length > 1) {
				// INVALID NUMBER OF BUFFERS
				return 1;
			}
			// errCode must be at least two bytes; the fixed code "01" is written into its first
			// two positions.
			errCode[0] = (byte)'0';
			errCode[1] = (byte)'1';
			if (Args != null && Args.Length > 0) {
				// The optional text buffer is blanked across its full length.
				Args[0].FillBytes((byte)' ', Args[0].Length);
			}

			return 0;
		}

		/// <summary>
		/// solbenor library routine C_NARG (not yet implemented)
		/// Provide a numeric return value
		/// Provide a variable number of references
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int C_NARG(Reference errCode, params Reference[] Args)
		{
			// Generate a run-time library error
			throw new COBOLRuntimeException(RunUnit.GetCurrentRunUnit(),
			164,new ArgumentException("C$NARG"));
		}

		/// <summary>
		/// solbenor library routine C_PARAMSIZE (not yet implemented)
		/// Provide a numeric return value
		/// Provide a variable number of references
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int C_PARAMSIZE(Reference errCode, params Reference[] Args)
		{
			// Generate a run-time library error
			throw new COBOLRuntimeException(RunUnit.GetCurrentRunUnit(),
				164,new ArgumentException("C$PARAMSIZE"));
		}
		#endregion
		
		// COBOL header for C$REGEXP clearly designates these values
		#region REGEXP Opcodes
		private enum ARegExp_OpCodes {
			/// <summary>
			/// Opcode values follow the C$REGEXP numbering: 1 through 7 in sequence, with
			/// LAST-ERROR fixed at 20. Renumbering breaks existing COBOL callers.
			/// </summary>
			AREGEXP_GET_LEVEL = 1,
			AREGEXP_COMPILE,
			AREGEXP_MATCH,
			AREGEXP_RELEASE_MATCH,
			AREGEXP_RELEASE,
			AREGEXP_NUMGROUPS,
			AREGEXP_GETMATCH,
			AREGEXP_LAST_ERROR      = 20
		}

		/// <summary>
		/// Error codes run consecutively from 0. The order is part of the value seen by COBOL, so
		/// new entries belong only at the end.
		/// </summary>
		private enum ARegExp_Errors
		{
			AREGEXP_ERROR_NO_ERROR = 0,
			AREGEXP_ERROR_NO_MEMORY,
			AREGEXP_ERROR_BRACE_EXPECTED,
			AREGEXP_ERROR_PAREN_EXPECTED,
			AREGEXP_ERROR_BRACKET_EXPECTED,
			AREGEXP_ERROR_UNEXPECTED,
			AREGEXP_ERROR_EMPTY_RANGE,
			AREGEXP_ERROR_INVALID_GROUP,
			AREGEXP_ERROR_INVALID_RANGE,
			AREGEXP_ERROR_EMPTY_REPEATOP,
			AREGEXP_ERROR_INVALID_INPUT,
			AREGEXP_ERROR_INVALID_HANDLE,
			AREGEXP_ERROR_INVALID_ARGUMENT,
			AREGEXP_ERROR_INVALID_CALL_SEQ,
			AREGEXP_ERROR_NO_MATCH,
		}

		/// <summary>
		/// Option bits as passed in the COMPILE options argument; each is a single distinct bit so
		/// they can be ORed together.
		/// </summary>
		private static readonly int AREGEXP_COMPILE_IGNORECASE              = 0x0001;
		private static readonly int AREGEXP_COMPILE_MULTILINE               = 0x0002;
		private static readonly int AREGEXP_COMPILE_EXPLICIT_CAPTURE        = 0x0004;
		private static readonly int AREGEXP_COMPILE_SINGLELINE              = 0x0008;
		private static readonly int AREGEXP_COMPILE_IGNORE_PATTERN_WHITESPACE = 0x0010;
		#endregion

		/// <summary>
		/// Characters stripped from the right of COBOL text fields: padding spaces and nulls.
		/// </summary>
		private static readonly char[] trimWhiteSpace = {' ','\0'};

		/// <summary>
		/// Utilises the OpCode/ParamList approach of the earlier runtime (Toronto) to mimic the older (prior to 3.5)
		/// C$REGEXP library functions.
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int C_REGEXP(Reference opCode, params Reference[] Args) {
			// The raw integer is cast without validation; values outside the enum fall through to
			// the default branch and return 1.
			ARegExp_OpCodes operation = (ARegExp_OpCodes)opCode.Int32;
			RunUnit runUnit = RunUnit.GetCurrentRunUnit();
			RunUnitThread ruThread = RunUnit.GetCurrentRunUnitThread(runUnit);
			// Every call first resets the per-thread error slot, so an error code only describes
			// the call that set it.
			ruThread.cregexp_last_error = (int)ARegExp_Errors.AREGEXP_ERROR_NO_ERROR;

			switch (operation) {
				case ARegExp_OpCodes.AREGEXP_GET_LEVEL:
					// Partial level support. We don't support replace operation yet
					return 1; 
				case ARegExp_OpCodes.AREGEXP_COMPILE:
					if(Args == null || Args.Length < 1) {
						throw new COBOLRuntimeException(runUnit, 181,
							new ArgumentException("C$REGEXP: Wrong number of parameters for COMPILE opcode"));
					}

					RegexOptions options;
					
					// With no options argument the pattern compiles with default .NET options.
					if(Args.Length < 2) {
						options = RegexOptions.None;
					} else {
						// Each option bit maps one-to-one onto a RegexOptions flag. For example
						// 0x0003 gives IgnoreCase plus Multiline; unknown bits are ignored.
						int customOptions = Args[1].Int32;

						options = RegexOptions.None;
						if ((customOptions & AREGEXP_COMPILE_IGNORECASE) != 0) {
							options |= RegexOptions.IgnoreCase;
						}
						if ((customOptions & AREGEXP_COMPILE_MULTILINE) != 0) {
							options |= RegexOptions.Multiline;
						}
						if ((customOptions & AREGEXP_COMPILE_EXPLICIT_CAPTURE) != 0) {
							options |= RegexOptions.ExplicitCapture;
						}
						if ((customOptions & AREGEXP_COMPILE_SINGLELINE) != 0) {
							options |= RegexOptions.Singleline;
						}
						if ((customOptions & AREGEXP_COMPILE_IGNORE_PATTERN_WHITESPACE) != 0) {
							options |= RegexOptions.IgnorePatternWhitespace;
						}
					}

					// The pattern text is read from the argument as a null-terminated string.
					string regexText = Args[0].GetNullString(0, runUnit);
					Regex regexRoutine;
					
					try {
						regexRoutine = new Regex(regexText, options);
					} catch(ArgumentException) {
						ruThread.cregexp_last_error = (int)ARegExp_Errors.AREGEXP_ERROR_UNEXPECTED;
						return 0;
					}
					// The compiled Regex lives in the run unit's handle table and the caller only
					// holds the returned handle. A return of 0 from COMPILE means the pattern
					// failed, with the error in cregexp_last_error.
					int regexHandle = runUnit.X4Handles.AllocateHandle(regexRoutine);
					return regexHandle;

				case ARegExp_OpCodes.AREGEXP_MATCH:
					if(Args == null || Args.Length < 5) {
						throw new COBOLRuntimeException(runUnit, 181,
							new ArgumentException("C$REGEXP: Wrong number of parameters for MATCH opcode"));
					}
					regexRoutine = regexp_get_regex(Args[0], runUnit, ruThread);
					// A bad or unknown handle already set the error slot; returning 0 keeps the
					// outputs untouched.
					if(regexRoutine == null) {
						return 0;
					}

					// An explicit length of 0 means use the whole field length of the input item.
					int inputLength = Args[2].Int32;
					if(inputLength == 0)
						inputLength = Args[1].Length;
					string stringInput = Args[1].GetString(inputLength, runUnit);

					// The start offset is passed to Regex.Match unchanged, so it is taken as a
					// 0-based character index.
					int startOffset = Args[3].Int32;
					Match mat = regexRoutine.Match(stringInput, startOffset);
					if(mat == null || !mat.Success) {
						// On no match both position outputs are reset to 0 and no match handle is
						// allocated; the return value 0 signals this.
						Args[3].Int32 = 0;
						Args[4].Int32 = 0;
						return 0;
					}
					// Positions handed back to COBOL are 1-based. Start is the .NET index plus
					// one, and end is start plus length, which is one past the last matched
					// character. A match at index 4 of length 3 gives start 5 and end 8.
					Args[3].Int32 = Args[4].Int32 = mat.Index + 1;
					Args[4].Int32 += mat.Length;

					// The Match object is kept in the handle table so NUMGROUPS and GETMATCH can
					// query it later. It stays there until RELEASE-MATCH frees the handle.
					int match = runUnit.X4Handles.AllocateHandle(mat);
					return match;

				case ARegExp_OpCodes.AREGEXP_RELEASE_MATCH:
								if(Args == null || Args.Length < 1) {
						throw new COBOLRuntimeException(runUnit, 181,
							new ArgumentException("C$REGEXP: Wrong number of parameters for RELEASE-MATCH opcode"));
					}
					int handle = regexp_get_handle(Args[0], runUnit, ruThread);
					// A handle of 0 means the argument could not be read as a handle; the error is
					// already recorded.
					if(handle == 0)
						return 0;
					try {
						runUnit.X4Handles.FreeHandle(handle);
					} catch (COBOLHandleException) {
						ruThread.cregexp_last_error = (int)ARegExp_Errors.AREGEXP_ERROR_INVALID_HANDLE;
						return 0;
					}
					break;
				case ARegExp_OpCodes.AREGEXP_RELEASE:
					if(Args == null || Args.Length < 1) {
						throw new COBOLRuntimeException(runUnit, 181,
							new ArgumentException("C$REGEXP: Wrong number of parameters for RELEASE opcode"));
					}
					handle = regexp_get_handle(Args[0], runUnit, ruThread);
					if(handle == 0)
						return 0;
					try {
						runUnit.X4Handles.FreeHandle(handle);
					} catch (COBOLHandleException) {
						ruThread.cregexp_last_error = (int)ARegExp_Errors.AREGEXP_ERROR_INVALID_HANDLE;
						return 0;
					}
					break;
				case ARegExp_OpCodes.AREGEXP_NUMGROUPS:
					if(Args == null || Args.Length < 1) {
						throw new COBOLRuntimeException(runUnit, 181,
							new ArgumentException("C$REGEXP: Wrong number of parameters for NUMGROUPS opcode"));
					}
					mat = regexp_get_match(Args[0], runUnit, ruThread);
					if(mat == null)
						return 0;
					// Groups always includes the whole match as group 0, so subtracting one counts
					// only the capture groups. A pattern with two parenthesised groups returns 2.
					return mat.Groups.Count - 1;

				case ARegExp_OpCodes.AREGEXP_GETMATCH:
					if(Args == null || Args.Length < 4) {
						throw new COBOLRuntimeException(runUnit, 181,
							new ArgumentException("C$REGEXP: Wrong number of parameters for GETMATCH opcode"));
					}
					mat = regexp_get_match(Args[0], runUnit, ruThread);
					if(mat == null)
						return 0;
					int groupIndex = Args[1].Int32;
					// Zero both outputs first so the caller sees 0,0 whenever the group index is
					// rejected below.
					Args[2].Int32 = Args[3].Int32 = 0;
					if(mat.Groups.Count < groupIndex) {
						ruThread.cregexp_last_error = (int)ARegExp_Errors.AREGEXP_ERROR_INVALID_ARGUMENT;
						return 0;
					}
					// Same 1-based convention as MATCH. A group at index 0 of length 2 reports
					// start 1 and end 3. Both outputs were already zeroed above, so an early
					// return leaves them at 0.
					Args[2].Int32 = Args[3].Int32 = mat.Groups[groupIndex].Index + 1;
					Args[3].Int32 += mat.Groups[groupIndex].Length;
					return 0;

				case ARegExp_OpCodes.AREGEXP_LAST_ERROR:
					return ruThread.cregexp_last_error;
			default:
					return 1;
			}
			return 0;
		}

		/// <summary>
		/// Accepts the handle either as a pointer item or as a numeric item. A null argument is a
		/// hard runtime error 181, while any other item kind only sets INVALID_ARGUMENT and yields
		/// 0.
		/// </summary>
		private static int regexp_get_handle(Reference Arg, RunUnit runUnit, RunUnitThread ruThread) {
			if(Arg.IsNull) {
				throw new COBOLRuntimeException(runUnit, 181,
					new ArgumentException("C$REGEXP: Invalid handle"));
			} else if(Arg.IsPointer) {
				// The pointer value is narrowed to int because handles in the table are int.
				return (int)Arg.GetPointerValue(runUnit);
			} else if(Arg.IsNumeric) {
				return Arg.Int32;
			} else {
				ruThread.cregexp_last_error = (int)ARegExp_Errors.AREGEXP_ERROR_INVALID_ARGUMENT;
				return 0;
			}
		}

		/// <summary>
		/// Returns null when the handle is unknown or holds an object that is not a Regex; the
		/// caller must check for null.
		/// </summary>
		private static Regex regexp_get_regex(Reference Arg, RunUnit runUnit, RunUnitThread ruThread) {
			Regex output = null;
			int regexHandle = regexp_get_handle(Arg, runUnit, ruThread);
			try {
				output = (Regex)runUnit.X4Handles.GetObject(regexHandle, typeof(Regex));
			} catch(COBOLHandleException) {
				ruThread.cregexp_last_error = (int)ARegExp_Errors.AREGEXP_ERROR_INVALID_HANDLE;
			}

			return output;
		}

		/// <summary>
		/// Same lookup as regexp_get_regex but typed to Match, so a regex handle passed here is
		/// reported as INVALID_HANDLE.
		/// </summary>
		private static Match regexp_get_match(Reference Arg, RunUnit runUnit, RunUnitThread ruThread) {
			Match output = null;
			int matchHandle = regexp_get_handle(Arg, runUnit, ruThread);
			try {
				output = (Match)runUnit.X4Handles.GetObject(matchHandle, typeof(Match));
			} catch(COBOLHandleException) {
				ruThread.cregexp_last_error = (int)ARegExp_Errors.AREGEXP_ERROR_INVALID_HANDLE;
			}

			return output;
		}

		/// <summary>
		/// solbenor library routine C$LIST-DIRECTORY
		/// Provide a numeric return value
		/// Provide one reference and variable number of references
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int C_LIST_DIRECTORY(Reference opCode, params Reference[] Args)
		{
			int retVal = 0;
			RunUnit rt = RunUnit.GetCurrentRunUnit();
			switch (opCode.UInt32)
			{
				case 1:	// LIST-DIRECTORY-OPEN
					// A wrong argument count returns 0, which the caller cannot tell apart from a
					// failed open.
					if (Args.Length != 2)
						return 0;

					// The open result is the scan handle itself, or 0 on failure, and is returned
					// as the routine's value.
					retVal = SOLBENOR_ListDirectory_Open(Args[0], Args[1], rt);
					break;
				case 2:	// LIST-DIRECTORY-NEXT
					// Outside 2 to 4 arguments the filename output is blanked and nothing is read.
					if (Args.Length < 2 || Args.Length > 4)
					{
					  Args[1].FillBytes((byte)' ', Args[1].Length);
					  return 0;
					}
					else if (Args.Length == 2)  
					{
					  SOLBENOR_ListDirectory_Next(Args[0], Args[1], Reference.getNull(), rt);
					}
					else  
					{
					  SOLBENOR_ListDirectory_Next(Args[0], Args[1], Args[2], rt);
					}

					break;
				case 3:	// LIST-DIRECTORY-CLOSE
					if (Args.Length != 1)
						return 0;

					SOLBENOR_ListDirectory_Close(Args[0]);
					break;
			}
			return retVal;
		}

		private static int SOLBENOR_ListDirectory_Open(Reference inDirectory, Reference inPattern, RunUnit runUnit)
		{
			int retVal = 0;
		    // Four-byte buffer that receives the native scan handle.
		    Reference fileHandle = new Reference(4);
			// COBOL fields are space-padded and may hold nulls, so both trailing characters are
			// stripped before building the path.
			string directory = inDirectory.GetString(inDirectory.Length, runUnit).TrimEnd(trimWhiteSpace);
			string pattern = inPattern.GetString(inPattern.Length, runUnit).TrimEnd(trimWhiteSpace);
			// The scan pattern is the directory and wildcard joined, for example "data" and
			// "*.txt" give "data\*.txt" on Windows.
			string fileComponent = Path.Combine(directory, pattern);
			byte[] patternBytes = runUnit.CurrentCodePage.GetBytes(fileComponent);
			// The scan API expects a 2-byte length prefix followed by the path bytes, so a 10-byte
			// path needs a 12-byte buffer.
			Reference pathInfo = new Reference(patternBytes.Length + 2);
			pathInfo.Put2Comp5((ushort)patternBytes.Length);
			pathInfo.PutBytes(2, patternBytes, patternBytes.Length);

			// Open directory scan
			retVal = DirectoryScanAPI.CBL_DIR_SCAN_START(fileHandle, pathInfo, START_ATTR, START_FLAGS);

			if (retVal == CBDIR_NO_ERR)
			{
				try
				{
					// GetFiles is called only to confirm the directory and pattern are usable; its
					// result is discarded. Any exception turns the handle into 0.
					Directory.GetFiles(directory, pattern);
					// On success the routine returns the numeric scan handle read back from the
					// 4-byte buffer.
					retVal = (int)fileHandle.Get4Comp5();			// Set dirscan handle to return
				}
				catch (Exception ex)	// 33/35
				{
				  	if (ex is DirectoryNotFoundException ){
						retVal = 0;
					}else{
						retVal = 0;
					}
				}
			}
			else
			{
				retVal = 0;
			}
			return retVal;
		}

		private static void SOLBENOR_ListDirectory_Next(Reference inHandle, Reference outFilename, Reference outFileInfo, RunUnit runUnit)
		{
			int retVal = 0;
			// The entry buffer is 35 bytes of fixed header plus room for a name as long as the
			// output field. The name length goes at offset 29 and the name itself starts at offset
			// 31.
			Reference fileInfo = new Reference(35 + outFilename.Length);
			fileInfo.Put2Comp5(29, (ushort)outFilename.Length);	// Length for this entry
		    Reference fileDetails = new Reference(32);
			retVal = DirectoryScanAPI.cblDirScanRead(inHandle, fileInfo, fileDetails);

			switch (retVal)
			{
				case 0:
					char[] trimChars = new char[]{' ', '"' };
					// The returned name may be quoted or padded; quotes and spaces are stripped
					// from both ends before the directory part is dropped.
					string fileName = fileInfo.GetString(31, fileInfo.Get2Comp5(29), runUnit).TrimStart(trimChars).TrimEnd(trimChars);
					// Only the final path component is returned to COBOL.
					fileName = Path.GetFileName(fileName);
					outFilename.PutString(fileName, runUnit);
					if (!outFileInfo.IsNull)
					{
						// Sanitise the value of the attributes - More than one flag can be applicable
						uint attributes = fileInfo.Get4Comp5(0);
						// When several type bits are set, file wins over directory, and anything
						// else reports 'U'.
						if ((attributes & TYPE_IS_FILE)  == TYPE_IS_FILE)
						{
							outFileInfo[0] = (byte)'F';
						}
						else if ((attributes & TYPE_IS_DIRECTORY) == TYPE_IS_DIRECTORY)
						{
							outFileInfo[0] = (byte)'D';
						}
						else
						{
							outFileInfo[0] = (byte)'U';
						}
						// Each timestamp is stored as a 2-byte year plus single-byte fields. The
						// year is offset by 1900 and the month field is converted from 0-based to
						// 1-based, so 0 becomes 1.
						outFileInfo.Put2CompX(1, (ushort)(fileDetails.Get2Comp5(0) + 1900));
						outFileInfo[3] = (byte)(fileDetails[4]++ + 1);
						outFileInfo[4] = fileDetails[6];
						outFileInfo[5] = fileDetails[8];
						outFileInfo[6] = fileDetails[10];
						outFileInfo[7] = fileDetails[12];
						outFileInfo[8] = fileDetails[14];
						// The second timestamp block follows the same layout, read from offset 16
						// of the details buffer.
						outFileInfo.Put2CompX(9, (ushort)(fileDetails.Get2Comp5(16) + 1900));
						outFileInfo[11] = (byte)(fileDetails[20]++ + 1);
						outFileInfo[12] = fileDetails[22];
						outFileInfo[13] = fileDetails[24];
						outFileInfo[14] = fileDetails[26];
						outFileInfo[15] = fileDetails[28];
						outFileInfo[16] = fileDetails[30];
						// The third timestamp comes from the entry header rather than the details
						// buffer, at offsets 4 through 18.
						outFileInfo.Put2CompX(17, (ushort)(fileInfo.Get2Comp5(4) + 1900));
						outFileInfo[19] = (byte)(fileInfo[8]++ + 1);
						outFileInfo[20] = fileInfo[10];
						outFileInfo[21] = fileInfo[12];
						outFileInfo[22] = fileInfo[14];
						outFileInfo[23] = fileInfo[16];
						outFileInfo[24] = fileInfo[18];
						// The 8-byte value at offset 21 of the header is copied to the last eight
						// bytes of the info block.
						outFileInfo.Put8CompX(25, fileInfo.Get8Comp5(21));
					}
					break;
				case 3:		// File not found. No more filenames/directories match criteria or already at the end
				case 127:	// Generic.. and in theory should never be reached.
				default:
					// End of scan or any error blanks both outputs, so an all-space name marks the
					// end of the listing.
					outFilename.FillBytes((byte)' ', outFilename.Length);
					if (!outFileInfo.IsNull)
						outFileInfo.FillBytes((byte)' ', outFileInfo.Length);
					break;
			}
		}

		private static void SOLBENOR_ListDirectory_Close(Reference handle)
		{
			// Ends the native scan for the given handle; further NEXT calls on it are not expected
			// to return entries.
			DirectoryScanAPI.CBL_DIR_SCAN_END(handle);
		}

		/// <summary>
		/// solbenor library routine C_TOUPPER
		/// Provide a numeric return value
		/// Provide two references including unsigned int value
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int C_TOUPPER(Reference str, uint length)
		{
			// Delegates to the CBL routine, which converts the first length bytes in place.
			return CharAPI.CBL_TOUPPER(str,length);
		}

		/// <summary>
		/// solbenor library routine C_TOLOWER
		/// Provide a numeric return value
		/// Provide two references including an unsigned int value
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int C_TOLOWER(Reference str, uint length)
		{
			return CharAPI.CBL_TOLOWER(str,length);
		}
		
		/// <summary>
		/// Flag bits for C$SYSTEM. C$RUN passes only the async bit.
		/// </summary>
		const int STARTPGM_ASYNC = 0x01;
		const int STARTPGM_MAXIMIZED = 0x04;
		const int STARTPGM_MINIMIZED = 0x08;
		const int STARTPGM_HIDDEN = 0x20;
		const int STARTPGM_SHELL = 0x40;
		const int STARTPGM_DESKTOP = 0x80;
		const int STARTPGM_INHERIT_HANDLES = 0x100;
		
		/// <summary>
		/// Shared by C$SYSTEM and C$RUN. Returns the child's exit code when waiting, 0 when run
		/// asynchronously, and -1 when the command is rejected or fails to start.
		/// </summary>
		private static int c_system_impl(Reference Command, int flags) {
			string fileName = Command.GetString(Command.Length, RunUnit.GetCurrentRunUnit());
			// The command field is space-padded, so outer spaces are removed before it is parsed.
			fileName = fileName.Trim(new char[]{' '});
			
			// don't support WinHelp
			if ((flags & STARTPGM_DESKTOP) != 0)
				return -1;
				
			// don't support display:
			if (fileName.StartsWith("@[DISPLAY]:"))
				return -1;

			// exe file can be in fileName, with arguments
			// like this "-mp file.txt" or a batch file 
			Process subProc = new Process();
			try {
				// Shell execute is off so the process starts directly and streams can be
				// redirected.
				subProc.StartInfo.UseShellExecute = false;
				
				// The inherit-handles flag redirects all three standard streams to the parent.
				if ((flags & STARTPGM_INHERIT_HANDLES) != 0) {
					subProc.StartInfo.RedirectStandardError = true;
					subProc.StartInfo.RedirectStandardOutput = true;
					subProc.StartInfo.RedirectStandardInput = true;
				}
				
				// Window flags are checked in order maximized, minimized, hidden; only the first
				// one set applies.
				if ((flags & STARTPGM_MAXIMIZED) != 0)
					subProc.StartInfo.WindowStyle = ProcessWindowStyle.Maximized;
				else if ((flags & STARTPGM_MINIMIZED) != 0)
					subProc.StartInfo.WindowStyle = ProcessWindowStyle.Minimized;
				else if ((flags & STARTPGM_HIDDEN) != 0)
					subProc.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
				else
					subProc.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
				
				// Shell mode hands the whole line to the command interpreter named by COMSPEC,
				// with /C so it exits after the command.
				if ((flags & STARTPGM_SHELL) != 0) {
					subProc.StartInfo.FileName = RuntimePlatform.GetEnvironmentVariable("COMSPEC");
					subProc.StartInfo.Arguments = " /C " + fileName;
				} else {
					char[] trimChars = new char[] {' '};
					// Without shell mode the line is split on single spaces: the first word is the
					// program and the rest become arguments.
					string[] words = fileName.Split(trimChars);
					int i = 1;
					subProc.StartInfo.FileName = words[0];
					// A program path starting with a quote is rebuilt from following words up to
					// the one ending in a quote, then the quotes are trimmed. "\"C:\My
					// App\run.exe\" -x" gives the program C:\My App\run.exe and the argument -x.
					if(words[0].StartsWith("\"") && !words[0].EndsWith("\"")) {
						for(; i < words.GetLength(0); i++) {
							subProc.StartInfo.FileName += " " + words[i];
							if(words[i].EndsWith("\""))
								break;
						}
						// Step past the word holding the closing quote so it is not repeated among
						// the arguments.
						i++;
						
						subProc.StartInfo.FileName = subProc.StartInfo.FileName.Trim(new char[]{'"'});
					}
					// Remaining words are rejoined with single spaces, so runs of spaces in the
					// original collapse to one.
					for(; i < words.GetLength(0); i++) {
						subProc.StartInfo.Arguments += words[i];
						if(i + 1 < words.GetLength(0))
							subProc.StartInfo.Arguments += " ";
					}
				}
				
				if (!subProc.Start()) {
					return -1;
				}	
			} catch(Exception ex) {
				// Start failures are written to the console and reported only as -1.
				Console.WriteLine(ex.Message);
				return -1;
			}
			// do not wait for faked desktop
			if ((flags & STARTPGM_ASYNC) != 0) {
				return 0;
			}
			try {
				// Synchronous runs block until the child exits and pass its exit code back
				// unchanged.
				if ((flags & STARTPGM_INHERIT_HANDLES) != 0) {
					subProc.BeginOutputReadLine();
					subProc.BeginErrorReadLine();
				}
				subProc.WaitForExit();
				return subProc.ExitCode;
			} catch(Exception ex) {
				Console.WriteLine(ex.Message);
				return -1;
			}
		}
		/// <summary>
		/// solbenor library routine C_SYSTEM::C_RUN
		/// Provide a numeric return value
		/// Provide two or one reference
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int C_SYSTEM(Reference Command, Reference Flags)
		{
			return c_system_impl(Command, Flags.Int32);
		}
		[DebuggerNonUserCode]
		[Callable]
		public static int C_RUN(Reference Command)
		{
			// C$RUN always starts asynchronously and never waits.
			return c_system_impl(Command, STARTPGM_ASYNC);
		}
		/// <summary>
		/// solbenor library routine C_GETPID
		/// Provide a numeric return value
		/// Provide one reference
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int C_GETPID(Reference ProcId)
		{
			System.Diagnostics.Process proc = System.Diagnostics.Process.GetCurrentProcess();
			// The process id is stored as an unsigned 32-bit value.
			ProcId.UInt32 = (uint)proc.Id;
			return 0;
		}
		
		
		/// <summary>
		/// solbenor library routine C_SLEEP
		/// Provide a numeric return value
		/// Provide a seconds value, float, whole numbers or fractions
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int C_SLEEP(Reference NumSeconds )
		{
			// Seconds are converted to milliseconds and truncated, so 1.5 sleeps 1500 ms and
			// 0.0004 sleeps 0.
			return ThreadingAPI.CBL_THREAD_SLEEP((uint)(NumSeconds.ValueAsDouble * 1000));
		}
	  
		/// <summary>
		/// solbenor library routine W$MENU (not yet implemented)
		/// No return value
		/// Provide at least one reference and variable number of additional references
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int W_MENU(Reference pic9, params Reference[] Args)
		{
			SOLBENOR_Library_Remain_Unimplemented("W$MENU");
			return 0;
		}

		/// <summary>
		/// solbenor library routine C$GETVARIANT (not yet implemented)
		/// No return value
		/// Provide two references
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int C_GETVARIANT(Reference pic9, Reference picx)
		{
			SOLBENOR_Library_Remain_Unimplemented("C$GETVARIANT");
			return 0;
		}
	  
		/// <summary>
		/// solbenor library routine C$SETVARIANT (not yet implemented)
		/// No return value
		/// Provide two references
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int C_SETVARIANT(Reference picx, Reference pic9)
		{
			SOLBENOR_Library_Remain_Unimplemented("C$SETVARIANT");
			return 0;
		}

		/// <summary>
		/// solbenor library routine C$GETEVENTDATA (not yet implemented)
		/// No return value
		/// Provide one reference and variable number of additional references
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int C_GETEVENTDATA(Reference pic9, params Reference[] Args)
		{
			SOLBENOR_Library_Remain_Unimplemented("C$GETEVENTDATA");
			return 0;
		}

		/// <summary>
		/// solbenor library routine C$SETEVENTDATA (not yet implemented)
		/// No return value
		/// Provide one reference and variable number of additional references
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int C_SETEVENTDATA(Reference pic9, params Reference[] Args)
		{
			SOLBENOR_Library_Remain_Unimplemented("C$SETEVENTDATA");
			return 0;
		}
	   
		/// <summary>
		/// solbenor library routine C$GETEVENTPARAM (not yet implemented)
		/// No return value
		/// Provide three references
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int C_GETEVENTPARAM(Reference pic9, Reference picx, Reference picx2)
		{
			SOLBENOR_Library_Remain_Unimplemented("C$GETEVENTPARAM");
			return 0;
		}
	  
		/// <summary>
		/// solbenor library routine C$SETEVENTPARAM (not yet implemented)
		/// No return value
		/// Provide three references
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int C_SETEVENTPARAM(Reference pic9, Reference picx, Reference picx2)
		{
			SOLBENOR_Library_Remain_Unimplemented("C$SETEVENTPARAM");
			return 0;
		}
	  
		/// <summary>
		/// solbenor library routine C$EXCEPINFO (not yet implemented)
		/// No return value
		/// Provide one reference and variable number of additional references
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int C_EXCEPINFO(Reference pic9, params Reference[] Args)
		{
			SOLBENOR_Library_Remain_Unimplemented("C$EXCEPINFO");
			return 0;
		}
	 
		/// <summary>
		/// solbenor library routine C$GETNETEVENTDATA (not yet implemented)
		/// No return value
		/// Provide one reference and variable number of additional references
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int C_GETNETEVENTDATA(Reference pic9, params Reference[] Args)
		{
			SOLBENOR_Library_Remain_Unimplemented("C$GETNETEVENTDATA");
			return 0;
		}

		/// <summary>
		/// solbenor library routine C$CHAIN (not yet implemented)
		/// No return value
		/// Provide one reference and variable number of additional references
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int C_CHAIN(Reference picx)
		{
			SOLBENOR_Library_Remain_Unimplemented("C$CHAIN");
			return 0;
		}

		/// <summary>
		/// solbenor library routine C$KEYMAP (not yet implemented)
		/// No return value
		/// Provide one reference and variable number of additional references
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int C_KEYMAP(Reference pic9, params Reference[] Args)
		{
			SOLBENOR_Library_Remain_Unimplemented("C$KEYMAP");
			return 0;
		}

		/// <summary>
		/// solbenor library routine C$PRODKEY (not yet implemented)
		/// No return value
		/// Provide two references
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int C_PRODKEY(Reference pic9, Reference picx)
		{
			SOLBENOR_Library_Remain_Unimplemented("C$PRODKEY");
			return 0;
		}

		/// <summary>
		/// solbenor library routine C$CHARTERR (not yet implemented)
		/// No return value
		/// Provide one reference
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int C_CHARTERR(Reference picx)
		{
			SOLBENOR_Library_Remain_Unimplemented("C$CHARTERR");
			return 0;
		}

		/// <summary>
		/// solbenor library routine W$GETC (not yet implemented)
		/// No return value
		/// Provide one reference
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int W_GETC(Reference picx)
		{
			SOLBENOR_Library_Remain_Unimplemented("W$GETC");
			return 0;
		}

		/// <summary>
		/// solbenor library routine W$KEYBUF (not yet implemented)
		/// No return value
		/// Provide one reference and variable number of additional references
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int W_KEYBUF(Reference pic9, params Reference[] Args)
		{
			SOLBENOR_Library_Remain_Unimplemented("W$KEYBUF");
			return 0;
		}

		/// <summary>
		/// solbenor library routine W$MOUSE (not yet implemented)
		/// No return value
		/// Provide one reference and variable number of additional references
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int W_MOUSE(Reference pic9, params Reference[] Args)
		{
			SOLBENOR_Library_Remain_Unimplemented("W$MOUSE");
			return 0;
		}

		/// <summary>
		/// solbenor library routine W$PALETTE (not yet implemented)
		/// No return value
		/// Provide two references
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int W_PALETTE(Reference pic9, Reference picx)
		{
			SOLBENOR_Library_Remain_Unimplemented("W$PALETTE");
			return 0;
		}

		/// <summary>
		/// solbenor library routine C$TOJIS (not yet implemented)
		/// No return value
		/// Provide two references
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int C_TOJIS(Reference picx, Reference picx2)
		{
			SOLBENOR_Library_Remain_Unimplemented("C$TOJIS");
			return 0;
		}

		/// <summary>
		/// solbenor library routine W$INPUTMODE (not yet implemented)
		/// No return value
		/// Provide one reference
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int W_INPUTMODE(Reference pic9)
		{
			SOLBENOR_Library_Remain_Unimplemented("W$INPUTMODE");
			return 0;
		}

		/// <summary>
		/// solbenor library routine KEISEN1 (not yet implemented)
		/// No return value
		/// Provide one reference
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int KEISEN1(Reference picx)
		{
			SOLBENOR_Library_Remain_Unimplemented("KEISEN1");
			return 0;
		}

		/// <summary>
		/// solbenor library routine KEISEN2 (not yet implemented)
		/// No return value
		/// Provide one reference
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int KEISEN2(Reference picx)
		{
			SOLBENOR_Library_Remain_Unimplemented("KEISEN2");
			return 0;
		}

		/// <summary>
		/// solbenor library routine KEISEN_SELECT (not yet implemented)
		/// No return value
		/// Provide one reference
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int KEISEN_SELECT(Reference picx)
		{
			SOLBENOR_Library_Remain_Unimplemented("KEISEN-SELECT");
			return 0;
		}

		/// <summary>
		/// solbenor library routine SYSID (not yet implemented)
		/// No return value
		/// Provide one reference
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int SYSID(Reference picx)
		{
			SOLBENOR_Library_Remain_Unimplemented("SYSID");
			return 0;
		}

		/// <summary>
		/// solbenor library routine W$STATUS (not yet implemented)
		/// No return value
		/// Provide one reference
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int W_STATUS(Reference picx)
		{
			SOLBENOR_Library_Remain_Unimplemented("W$STATUS");
			return 0;
		}

		/// <summary>
		/// solbenor library routine W$GETURL (not yet implemented)
		/// No return value
		/// Provide two references
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int W_GETURL(Reference picx, Reference picx2)
		{
			SOLBENOR_Library_Remain_Unimplemented("W$GETURL");
			return 0;
		}

		/// <summary>
		/// solbenor library routine W$POSTURL (not yet implemented)
		/// No return value
		/// Provide six references
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int W_POSTURL(Reference picx, Reference pic9, Reference picx2, Reference pic9_2, Reference picx3, Reference pic9_3)
		{
			SOLBENOR_Library_Remain_Unimplemented("W$POSTURL");
			return 0;
		}

		/// <summary>
		/// solbenor library routine C$GETCGI (not yet implemented)
		/// No return value
		/// Provide three references
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int C_GETCGI(Reference picx, Reference picx2, Reference pic9)
		{
			SOLBENOR_Library_Remain_Unimplemented("C$GETCGI");
			return 0;
		}

		/// <summary>
		/// solbenor library routine W$BROWSERINFO (not yet implemented)
		/// No return value
		/// Provide one reference
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int W_BROWSERINFO(Reference picx)
		{
			SOLBENOR_Library_Remain_Unimplemented("W$BROWSERINFO");
			return 0;
		}

		/// <summary>
		/// solbenor library routine C$ASYNCRUN (not yet implemented)
		/// No return value
		/// Provide two references and variable number of additional references
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int C_ASYNCRUN(Reference pic9, Reference picx, params Reference[] Args)
		{
			SOLBENOR_Library_Remain_Unimplemented("C$ASYNCRUN");
			return 0;
		}

		/// <summary>
		/// solbenor library routine C$ASYNCPOLL (not yet implemented)
		/// No return value
		/// Provide two references and variable number of additional references
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int C_ASYNCPOLL(Reference pic9, Reference pic9_2, params Reference[] Args)
		{
			SOLBENOR_Library_Remain_Unimplemented("C$ASYNCPOLL");
			return 0;
		}

		/// <summary>
		/// solbenor library routine C$GETERRORFILE (not yet implemented)
		/// No return value
		/// Provide one reference
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int C_GETERRORFILE(Reference picx)
		{
			SOLBENOR_Library_Remain_Unimplemented("C$GETERRORFILE");
			return 0;
		}

		/// <summary>
		/// solbenor library routine C$SETERRORFILE (not yet implemented)
		/// No return value
		/// Provide one reference
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int C_SETERRORFILE(Reference picx)
		{
			SOLBENOR_Library_Remain_Unimplemented("C$SETERRORFILE");
			return 0;
		}
	  
		/// <summary>
		/// solbenor library routine C$RESOURCE (not yet implemented)
		/// No return value
		/// Provide one reference and variable number of additional references
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int C_RESOURCE(Reference pic9, params Reference[] Args)
		{
			SOLBENOR_Library_Remain_Unimplemented("C$RESOURCE");
			return 0;
		}
	  
		/// <summary>
		/// solbenor library routine C$CONFIG (not yet implemented)
		/// No return value
		/// Provide one reference and variable number of additional references
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int C_CONFIG(Reference pic9, params Reference[] Args)
		{
			SOLBENOR_Library_Remain_Unimplemented("C$CONFIG");
			return 0;
		}
	
		/// <summary>
		/// solbenor library routine C$SERVER-EXTENSION (not yet implemented)
		/// No return value
		/// Provide one reference and variable number of additional references
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int C_SERVER_EXTENSION(Reference pic9, params Reference[] Args)
		{
			SOLBENOR_Library_Remain_Unimplemented("C$SERVER-EXTENSION");
			return 0;
		}
	  
		/// <summary>
		/// solbenor library routine WGETCHAR (not yet implemented)
		/// No return value
		/// Provide one reference
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int WGETCHAR(Reference pic9)
		{
			SOLBENOR_Library_Remain_Unimplemented("WGETCHAR");
			return 0;
		}

		/// <summary>
		/// solbenor library routine W$FORGET (not yet implemented)
		/// No return value
		/// No references required
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int W_FORGET()
		{
			SOLBENOR_Library_Remain_Unimplemented("W$FORGET");
			return 0;
		}

		/// <summary>
		/// solbenor library routine $HP-CURRENT-DATE (not yet implemented)
		/// No return value
		/// Provide one reference
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int _HP_CURRENT_DATE(Reference picx)
		{
			SOLBENOR_Library_Remain_Unimplemented("$HP-CURRENT-DATE");
			return 0;
		}

		/// <summary>
		/// solbenor library routine $HP-TIME-OF-DAY (not yet implemented)
		/// No return value
		/// Provide one reference
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int _HP_TIME_OF_DAY(Reference picx)
		{
			SOLBENOR_Library_Remain_Unimplemented("$HP-TIME-OF-DAY");
			return 0;
		}

		/// <summary>
		/// Function to handle library routines
		/// that are deprecated and will not be implemented
		/// </summary>
		private static void SOLBENOR_Library_Remain_Unimplemented(string LibraryName)
		{
			// Generate a run-time library error
			throw new COBOLRuntimeException(RunUnit.GetCurrentRunUnit(),164,
				new ArgumentException("Solbenor library routine is and will remain unimplemented (" + LibraryName + ")"));
		}

		/// <summary>
		/// solbenor library routine REG_OPEN_KEY (not yet implemented)
		/// No return value
		/// Provide three references
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int REG_OPEN_KEY(Reference pic9, Reference picx, Reference pic9_2)
		{
			SOLBENOR_Library_Not_Yet_Implemented("REG_OPEN_KEY");
			return 0;
		}

		/// <summary>
		/// solbenor library routine REG_CLOSE_KEY (not yet implemented)
		/// No return value
		/// Provide one reference
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int REG_CLOSE_KEY(Reference pic9)
		{
			SOLBENOR_Library_Not_Yet_Implemented("REG_CLOSE_KEY");
			return 0;
		}

		/// <summary>
		/// solbenor library routine REG_CREATE_KEY (not yet implemented)
		/// No return value
		/// Provide three references
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int REG_CREATE_KEY(Reference pic9, Reference picx, Reference pic9_2)
		{
			SOLBENOR_Library_Not_Yet_Implemented("REG_CREATE_KEY");
			return 0;
		}

		/// <summary>
		/// solbenor library routine REG_DELETE_KEY (not yet implemented)
		/// No return value
		/// Provide two references
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int REG_DELETE_KEY(Reference pic9, Reference picx)
		{
			SOLBENOR_Library_Not_Yet_Implemented("REG_DELETE_KEY");
			return 0;
		}

		/// <summary>
		/// solbenor library routine REG_ENUM_KEY (not yet implemented)
		/// No return value
		/// Provide four references
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int REG_ENUM_KEY(Reference pic9, Reference pic9_2, Reference picx, Reference pic9_3)
		{
			SOLBENOR_Library_Not_Yet_Implemented("REG_ENUM_KEY");
			return 0;
		}

		/// <summary>
		/// solbenor library routine REG_QUERY_VALUE (not yet implemented)
		/// No return value
		/// Provide two required references and variable number of additional references
		/// Supports three and five parameter versions
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int REG_QUERY_VALUE(Reference pic9, Reference picx, params Reference[] Args)
		{
			SOLBENOR_Library_Not_Yet_Implemented("REG_QUERY_VALUE");
			return 0;
		}

		/// <summary>
		/// solbenor library routine REG_SET_VALUE (not yet implemented)
		/// No return value
		/// Provide one required reference and variable number of additional references
		/// Supports three and five parameter versions
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int REG_SET_VALUE(Reference pic9, params Reference[] Args)
		{
			SOLBENOR_Library_Not_Yet_Implemented("REG_SET_VALUE");
			return 0;
		}

		/// <summary>
		/// solbenor library routine REG_OPEN_KEY_EX (not yet implemented)
		/// No return value
		/// Provide three references
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int REG_OPEN_KEY_EX(Reference pic9, Reference picx, Reference pic9_2, Reference pic9_3)
		{
			SOLBENOR_Library_Not_Yet_Implemented("REG_OPEN_KEY_EX");
			return 0;
		}

		/// <summary>
		/// solbenor library routine REG_CREATE_KEY_EX (not yet implemented)
		/// No return value
		/// Provide seven references
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int REG_CREATE_KEY_EX(Reference pic9, Reference picx, Reference picx2, Reference pic9_2, Reference pic9_3, Reference pic9_4, Reference pic9_5)
		{
			SOLBENOR_Library_Not_Yet_Implemented("REG_CREATE_KEY_EX");
			return 0;
		}

		/// <summary>
		/// solbenor library routine REG_DELETE_VALUE (not yet implemented)
		/// No return value
		/// Provide two references
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int REG_DELETE_VALUE(Reference pic9, Reference picx)
		{
			SOLBENOR_Library_Not_Yet_Implemented("REG_DELETE_VALUE");
			return 0;
		}

		/// <summary>
		/// solbenor library routine REG_ENUM_VALUE (not yet implemented)
		/// No return value
		/// Provide four references
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int REG_ENUM_VALUE(Reference pic9, Reference pic9_2, Reference picx, Reference pic9_3)
		{
			SOLBENOR_Library_Not_Yet_Implemented("REG_ENUM_VALUE");
			return 0;
		}

		/// <summary>
		/// solbenor library routine REG_QUERY_VALUE_EX (not yet implemented)
		/// No return value
		/// Provide five references
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int REG_QUERY_VALUE_EX(Reference pic9, Reference picx, Reference pic9_2, Reference picx2, Reference pic9_3)
		{
			SOLBENOR_Library_Not_Yet_Implemented("REG_QUERY_VALUE_EX");
			return 0;
		}

		/// <summary>
		/// solbenor library routine REG_SET_VALUE_EX (not yet implemented)
		/// No return value
		/// Provide three required references and variable number of additional references
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int REG_SET_VALUE_EX(Reference pic9, Reference pic9_2, Reference picx, params Reference[] Args)
		{
			SOLBENOR_Library_Not_Yet_Implemented("REG_SET_VALUE_EX");
			return 0;
		}

		/// <summary>
		/// solbenor library routine W$BITMAP (not yet implemented)
		/// No return value
		/// Provide one reference and variable number of additional references
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int W_BITMAP(Reference pic9, params Reference[] Args)
		{
			SOLBENOR_Library_Not_Yet_Implemented("W$BITMAP");
			return 0;
		}

		/// <summary>
		/// solbenor library routine C$OPENSAVEBOX (not yet implemented)
		/// No return value
		/// Provide two references
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int C_OPENSAVEBOX(Reference pic9, Reference picx)
		{
			SOLBENOR_Library_Not_Yet_Implemented("C$OPENSAVEBOX");
			return 0;
		}

		/// <summary>
		/// solbenor library routine W$FONT (not yet implemented)
		/// No return value
		/// Provide three references
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int W_FONT(Reference pic9, Reference pic9_2, Reference picx)
		{
			SOLBENOR_Library_Not_Yet_Implemented("W$FONT");
			return 0;
		}

		/// <summary>
		/// solbenor library routine WIN$PRINTER (not yet implemented)
		/// No return value
		/// Provide one reference and variable number of additional references
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int WIN_PRINTER(Reference pic9, params Reference[] Args)
		{
			SOLBENOR_Library_Not_Yet_Implemented("WIN$PRINTER");
			return 0;
		}

		/// <summary>
		/// solbenor library routine C$LOCALPRINT (not yet implemented)
		/// No return value
		/// Provide one reference and variable number of additional references
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int C_LOCALPRINT(Reference picx, params Reference[] Args)
		{
			SOLBENOR_Library_Not_Yet_Implemented("C$LOCALPRINT");
			return 0;
		}

		/// <summary>
		/// solbenor library routine S$IO (not yet implemented)
		/// No return value
		/// Provide three references
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int S_IO(Reference pic9, params Reference[] Args)
		{
			SOLBENOR_Library_Not_Yet_Implemented("S$IO");
			return 0;
		}

		/// <summary>
		/// solbenor library routine R$IO (not yet implemented)
		/// No return value
		/// Provide three references
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int R_IO(Reference pic9, params Reference[] Args)
		{
			SOLBENOR_Library_Not_Yet_Implemented("R$IO");
			return 0;
		}

		/// <summary>
		/// solbenor library routine W$FLUSH (not yet implemented)
		/// No return value
		/// Provide one reference
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int W_FLUSH(params Reference[] Args)
		{
			SOLBENOR_Library_Not_Yet_Implemented("W$FLUSH");
			return 0;
		}

		/// <summary>
		/// solbenor library routine C$JAVA (not yet implemented)
		/// No return value
		/// Provide six references
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int C_JAVA(Reference pic9, Reference picx, Reference picx2,
									 Reference picx3, Reference pic9_2, Reference pic9_3)
		{
			SOLBENOR_Library_Not_Yet_Implemented("C$JAVA");
			return 0;
		}

		/// <summary>
		/// solbenor library routine $WINHELP (not yet implemented)
		/// No return value
		/// Provide two references
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int _WINHELP(Reference picx, Reference pic9, params Reference[] Args)
		{
			SOLBENOR_Library_Not_Yet_Implemented("$WINHELP");
			return 0;
		}

		/// <summary>
		/// solbenor library routine WIN$PLAYSOUND (not yet implemented)
		/// No return value
		/// Provide one reference and variable number of additional references
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int WIN_PLAYSOUND(Reference picx, Reference pic9)
		{
			SOLBENOR_Library_Not_Yet_Implemented("WIN$PLAYSOUND");
			return 0;
		}

		/// <summary>
		/// solbenor library routine W$TEXTSIZE (not yet implemented)
		/// No return value
		/// Provide two references
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int W_TEXTSIZE(Reference picx, Reference picx2)
		{
			SOLBENOR_Library_Not_Yet_Implemented("W$TEXTSIZE");
			return 0;
		}

		/// <summary>
		/// solbenor library routine HEX2ASCII (not yet implemented)
		/// No return value
		/// Provide two references
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int HEX2ASCII(Reference picx, Reference picx2)
		{
			SOLBENOR_Library_Not_Yet_Implemented("HEX2ASCII");
			return 0;
		}

		///<summary>
		/// solbenor library routine ASCII2HEX (not yet implemented)
		/// No return value
		/// Provide two references
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int ASCII2HEX(Reference picx, Reference picx2)
		{
			SOLBENOR_Library_Not_Yet_Implemented("ASCII2HEX");
			return 0;
		}

		/// <summary>
		/// solbenor library routine OCTAL2ASCII (not yet implemented)
		/// No return value
		/// Provide two references
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int OCTAL2ASCII(Reference picx, Reference picx2)
		{
			SOLBENOR_Library_Not_Yet_Implemented("OCTAL2ASCII");
			return 0;
		}

		/// <summary>
		/// solbenor library routine ASCII2OCTAL (not yet implemented)
		/// No return value
		/// Provide two references
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int ASCII2OCTAL(Reference picx, Reference picx2)
		{
			SOLBENOR_Library_Not_Yet_Implemented("ASCII2OCTAL");
			return 0;
		}

		/// <summary>
		/// solbenor library routine C$LCONVERT (not yet implemented)
		/// No return value
		/// Provide seven references
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int C_LCONVERT(Reference picx, Reference pic9, Reference pic9_2, Reference pic9_3, Reference pic9_4, Reference picx2, Reference picx3)
		{
			SOLBENOR_Library_Not_Yet_Implemented("C$LCONVERT");
			return 0;
		}

		/// <summary>
		/// solbenor library routine C$RCONVERT (not yet implemented)
		/// No return value
		/// Provide seven references
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int C_RCONVERT(Reference picx, Reference pic9, Reference pic9_2, Reference pic9_3, Reference pic9_4, Reference picx2, Reference picx3)
		{
			SOLBENOR_Library_Not_Yet_Implemented("C$RCONVERT");
			return 0;
		}

		/// <summary>
		/// solbenor library routine C$FILESYS (not yet implemented)
		/// No return value
		/// Provide two references
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int C_FILESYS(Reference pic9, Reference picx)
		{
			SOLBENOR_Library_Not_Yet_Implemented("C$FILESYS");
			return 0;
		}

		/// <summary>
		/// solbenor library routine C$RECOVER (not yet implemented)
		/// No return value
		/// No references required
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int C_RECOVER()
		{
			SOLBENOR_Library_Not_Yet_Implemented("C$RECOVER");
			return 0;
		}

		/// <summary>
		/// solbenor library routine KEISEN (not yet implemented)
		/// No return value
		/// Provide seven references
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int KEISEN(Reference pic9, Reference pic9_2, Reference pic9_3, Reference pic9_4, Reference pic9_5, Reference pic9_6, Reference pic9_7)
		{
			SOLBENOR_Library_Not_Yet_Implemented("KEISEN");
			return 0;
		}

		/// <summary>
		/// solbenor library routine C$PING (not yet implemented)
		/// No return value
		/// Provide two required references and variable number of additional references
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int C_PING(Reference picx, Reference picx2, params Reference[] Args)
		{
			SOLBENOR_Library_Not_Yet_Implemented("C$PING");
			return 0;
		}

		/// <summary>
		/// solbenor library routine C$DISCONNECT (not yet implemented)
		/// No return value
		/// Provide one required reference and variable number of additional references
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int C_DISCONNECT(Reference picx, params Reference[] Args)
		{
			SOLBENOR_Library_Not_Yet_Implemented("C$DISCONNECT");
			return 0;
		}

		/// <summary>
		/// solbenor library routine C$KEYPROGRESS (not yet implemented)
		/// No return value
		/// Provide one reference
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int C_KEYPROGRESS(Reference picx)
		{
			SOLBENOR_Library_Not_Yet_Implemented("C$KEYPROGRESS");
			return 0;
		}

		/// <summary>
		/// solbenor library routine C$REDIRECT (not yet implemented)
		/// No return value
		/// Provide two required references and variable number of additional references
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int C_REDIRECT(Reference pic9, Reference pic9_2, params Reference[] Args)
		{
			SOLBENOR_Library_Not_Yet_Implemented("C$REDIRECT");
			return 0;
		}

		/// <summary>
		/// solbenor library routine C$SOCKET (not yet implemented)
		/// No return value
		/// Provide one required reference and variable number of additional references
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int C_SOCKET(Reference pic9, params Reference[] Args)
		{
			SOLBENOR_Library_Not_Yet_Implemented("C$SOCKET");
			return 0;
		}

		/// <summary>
		/// solbenor library routine C$PARSEXFD (not yet implemented)
		/// No return value
		/// Provide one required reference and variable number of additional references
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int C_PARSEXFD(Reference pic9, params Reference[] Args)
		{
			SOLBENOR_Library_Not_Yet_Implemented("C$PARSEXFD");
			return 0;
		}

		/// <summary>
		/// solbenor library routine C$SYSLOG (not yet implemented)
		/// No return value
		/// Provide one required reference and variable number of additional references
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int C_SYSLOG(Reference pic9, params Reference[] Args)
		{
			SOLBENOR_Library_Not_Yet_Implemented("C$SYSLOG");
			return 0;
		}

		/// <summary>
		/// solbenor library routine C$CODESET (not yet implemented)
		/// No return value
		/// Provide three references
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int C_CODESET(Reference pic9, Reference pic9_2, Reference picx)
		{
			SOLBENOR_Library_Not_Yet_Implemented("C$CODESET");
			return 0;
		}

		/// <summary>
		/// solbenor library routine W$PROGRESSDIALOG (not yet implemented)
		/// No return value
		/// Provide one required reference and variable number of additional references
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int W_PROGRESSDIALOG(Reference pic9, params Reference[] Args)
		{
			SOLBENOR_Library_Not_Yet_Implemented("W$PROGRESSDIALOG");
			return 0;
		}
		
		/// <summary>
		/// solbenor library routine C$EXITINFO (not yet implemented)
		/// No return value
		/// Provide one required reference and variable number of additional references
		/// </summary>
		[DebuggerNonUserCode]
		[Callable]
		public static int C_EXITINFO(Reference picx, params Reference[] Args)
		{
			SOLBENOR_Library_Not_Yet_Implemented("C$EXITINFO");
			return 0;
		}

		/// <summary>
		/// Function to handle library routines
		/// that are not yet implemented
		/// </summary>
		private static void SOLBENOR_Library_Not_Yet_Implemented(string LibraryName)
		{
			// Generate a run-time library error
			throw new COBOLRuntimeException(RunUnit.GetCurrentRunUnit(),
				164,new ArgumentException(
					"This library routine is not available in Visual COBOL. ("
					+ LibraryName + ") Please contact QuabeVex Customer Care for information"));
		}
	#endregion
	}
}
