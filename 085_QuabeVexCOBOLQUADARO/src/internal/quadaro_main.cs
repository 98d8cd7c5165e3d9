/*
 * Reads the process's command-line arguments into fixed 255-byte slots of a shared working-storage
 * buffer, measures each one, drops a leading and trailing byte when it starts with '"', and scans
 * it for spaces and a final-segment extension. A second pass treats arguments starting with '-' or
 * '@' as options and joins them into one buffer, wrapping any that contain spaces. Every other
 * argument is a test name; when it has no extension, five stored extensions are tried with
 * CBL_CHECK_FILE_EXIST. State lives in _MF_WSBLOCK, three 128-entry int arrays and a per-call
 * _MF_LCTYPE_1 passed by ref. _MF_INITDAT_00133FFA allocates those arrays and binds three named
 * external areas, and _MF_PERFORM_1261562_2 relies on argCount and the arrays filled by
 * _MF_PERFORM_1261562_1.
 */
#pragma warning disable 162
#pragma warning disable 219
#pragma warning disable 626
#pragma warning disable 649
#pragma warning disable 1591
#pragma warning disable 1573
#pragma warning disable 2002

namespace QuabeVex.COBOL.QUADARO.@internal
{
	using QuabeVex.COBOL;
	
	[global::QuabeVex.COBOL.Info.Settings(0x0000C003, 0x00001C04, 0x00000000)]
	[global::QuabeVex.COBOL.Info.Charset("ASCII")]
	[global::QuabeVex.COBOL.Info.Callable()]
	public partial class quadaro_main : global::QuabeVex.COBOL.Program.IObjectControl
	{

		#region WORKING-STORAGE
		/// <summary>
		/// Zero until _MF_INITDAT_00133FFA has done its one-time reset; the constructor and
		/// _MF_CANCEL set it back to zero, so the next init blanks storage again.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private int _MF_FIRST_TIME_1;
		/// <summary>
		/// Working storage of 49632 bytes: 128 argument slots of 255 bytes from offset 0, a
		/// 255-byte scratch slot at 32640, the 8192-byte joined options text at 32896, five 5-byte
		/// extension entries at 49336 and the special option flag byte at 49368.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private byte[] _MF_WSBLOCK;

		/// <summary>
		/// 1-based slot of the argument being read or scanned; slot n starts at byte (n - 1) * 255.
		/// </summary>
		private int argIndex;
		/// <summary>
		/// Per-slot length from quadaro_getlen_rev, indexed by slot minus one; it is measured again
		/// after a leading '"' is stripped and after an extension is appended.
		/// </summary>
		private int[] argLength;
		/// <summary>
		/// Count of 0x20 bytes within the first argLength bytes of each slot; a nonzero count makes
		/// an option get wrapped in the one-byte literal at offset 22.
		/// </summary>
		private int[] argSpaceCount;
		/// <summary>
		/// 1-based position of the last '.' after the last '/' or '\' in each slot, or 0 when there
		/// is none; only a 0 here lets _MF_PERFORM_1261562_7 try extensions.
		/// </summary>
		private int[] argExtensionPos;
		/// <summary>
		/// Slot of the first option and the number of options; the index stays 0 when there are
		/// none.
		/// </summary>
		private int firstOptionIndex;
		private int optionCount;
		/// <summary>
		/// Number of test arguments and slot of the first one, which stays 0 when there are none.
		/// </summary>
		private int testCount;
		private int firstTestIndex;
		private int argCount;
		/// <summary>
		/// Logical length of the joined options text; it grows by each option's length plus one
		/// separator even after the 8192-byte buffer is full, so it can exceed what was actually
		/// stored.
		/// </summary>
		private int optionsLength;
		private int workCounter1;
		private int workCounter2;
		private int workCounter3;
		private int workCounter4;
		/// <summary>
		/// Result of the last CBL_CHECK_FILE_EXIST call, where 0 means the candidate file was
		/// found; when no extension matches it keeps the last attempt's value.
		/// </summary>
		internal long returnCode;
		#endregion

		#region LINKAGE
		/// <summary>
		/// Per-invocation state passed by ref between the perform methods: the three external areas
		/// as array plus base offset, loop counters shared across methods, and the _MF_LCBLOCK
		/// scratch, which must hold at least 9488 bytes because writes reach offset 8464 + 1024.
		/// </summary>
		[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto)]
		private struct _MF_LCTYPE_1
		{
			public byte[] nlsData;
			public int nlsOffset;
			public byte[] globalsData;
			public int globalsOffset;
			public byte[] testResultsData;
			public int testResultsOffset;
			/// <summary>
			/// Shared with _MF_PERFORM_1261562_7, which only reads it to find the slot it may
			/// rewrite.
			/// </summary>
			public int argLoopIndex;
			/// <summary>
			/// Length of the argument copied into _MF_LCBLOCK; it rises by 2 when an option is
			/// wrapped.
			/// </summary>
			public int currentLength;
			public int charIndex;
			public int extensionIndex;
			/// <summary>
			/// Scratch buffer: bytes 0..254 hold the current argument (the wrapped form for
			/// options), 8448..8463 the 16-byte file details buffer and 8464..9487 the candidate
			/// file name.
			/// </summary>
			public byte[] _MF_LCBLOCK;
			public long _MF_RETTEMP;
		}
		#endregion

		/// <summary>
		/// Literal pool read at fixed offsets; the shown methods copy from it and compare against
		/// it but never write to it.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private static readonly byte[] _MF_LITBLOCK;

		#region Translated Code

		/// <summary>
		/// Cached program instances, each filled through ?? on first use and reused afterwards; the
		/// shown code uses slots 6, 7 and 8, all for quadaro_nls.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_1;
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_2;
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_3;
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_4;
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_5;
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_6;
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_7;
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_8;
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_9;
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_10;
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_11;
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		global::QuabeVex.COBOL.Program.ObjectControl _MF_control;
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public virtual global::QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL
		{
			get
			{
				return _MF_control;
			}
			set
			{
				_MF_control = value;
			}
		}

		/// <summary>
		/// Resolves a test argument with no extension by trying the five stored extensions in order
		/// and keeping the first candidate that CBL_CHECK_FILE_EXIST finds. Example: a 6-byte name
		/// fills candidate bytes 8464..8469, entry 1 fills 8470..8474 and one literal byte goes at
		/// 8475. On success the first 255 candidate bytes replace the slot and argLength is
		/// measured again. If no candidate is found, the slot and length stay unchanged.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_1261562_7(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] wsBlock = _MF_WSBLOCK;
			#line 274 "quadaro-main.cbl"
			if(argExtensionPos[_MF_LCDATA.argLoopIndex - 1] == 0
			) {
				#line 274 "quadaro-main.cbl"
				_MF_LCDATA.extensionIndex = 1;
				while(true) {
					#line 274 "quadaro-main.cbl"
					if(_MF_LCDATA.extensionIndex > 5) {
						#line 274 "quadaro-main.cbl"
						break;
						#line 274 "quadaro-main.cbl"
					} 
					#line 276 "quadaro-main.cbl"
					// Blanking first keeps bytes left over from the previous, possibly longer,
					// attempt out of the 1024-byte candidate field.
					QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 8464, (byte)(0x20), 1024);
					#line 277 "quadaro-main.cbl"
					// The clip keeps the name copy inside the 1024-byte candidate field.
					int nameLength = (_MF_LCDATA.currentLength < 1024) ? _MF_LCDATA.currentLength : 1024;
					QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 8464, _MF_LCDATA._MF_LCBLOCK, 0, nameLength);
					#line 278 "quadaro-main.cbl"
					// Entry i sits at 49336 + (i - 1) * 5, so i = 3 reads bytes 49346..49350.
					QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 8464 + nameLength, wsBlock, 49336 + (_MF_LCDATA.extensionIndex - 1) * 5, 5);
					#line 281 "quadaro-main.cbl"
					// The terminator byte is written only when it still fits inside the 1024-byte
					// field.
					if(1024 > nameLength + 5) {
						QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 8464 + nameLength + 5, _MF_LITBLOCK, 13, 1);
					}
					#line 284 "quadaro-main.cbl"
					// The 16-byte details buffer is zeroed before each check.
					QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 8448, (byte)(0x00), 16);
					#line 286 "quadaro-main.cbl"
					returnCode = QuabeVex.COBOL.Runtime.FileAPI.CBL_CHECK_FILE_EXIST(new Program.Reference(_MF_LCDATA._MF_LCBLOCK, 8464, 1024, -1744830464), new Program.Reference(_MF_LCDATA._MF_LCBLOCK, 8448, 16, -1744830464));
					#line 287 "quadaro-main.cbl"
					if(0 == returnCode
					) {
						#line 287 "quadaro-main.cbl"
						// Only 255 bytes fit in a slot, so a longer candidate is cut.
						global::System.Buffer.BlockCopy((global::System.Array)(_MF_LCDATA._MF_LCBLOCK), 8464, (global::System.Array)(wsBlock), (_MF_LCDATA.argLoopIndex - 1) * 255, 255);
						#line 290 "quadaro-main.cbl"
						// Measured again because the slot now holds the name plus the extension.
						argLength[_MF_LCDATA.argLoopIndex - 1] = (int)(((global::QuabeVex.COBOL.QUADARO.@internal.quadaro_nls)(_MF_CIPTR_6 = (_MF_CIPTR_6) ?? (global::QuabeVex.COBOL.Program.Control.Load(typeof(global::QuabeVex.COBOL.QUADARO.@internal.quadaro_nls).TypeHandle, this)))).quadaro_getlen_rev(new Program.Reference(wsBlock, (_MF_LCDATA.argLoopIndex - 1) * 255, 255, -1744830464), 255));
						#line 292 "quadaro-main.cbl"
						// Stopping at the first hit means an earlier extension wins over later
						// ones.
						break;
						#line 292 "quadaro-main.cbl"
					} 
					#line 297 "quadaro-main.cbl"
					_MF_LCDATA.extensionIndex = _MF_LCDATA.extensionIndex + 1;
				} 
				#line 298 "quadaro-main.cbl"
			} 
			#line 299 "quadaro-main.cbl"
		}
		/// <summary>
		/// Classifies the argCount slots filled by _MF_PERFORM_1261562_1, in order. Each argument
		/// is first copied to _MF_LCBLOCK bytes 0..254, so wrapping an option never changes its
		/// slot. Options go into the joined buffer at 32896; other arguments go through
		/// _MF_PERFORM_1261562_7. Counters and first indexes are reset at the start, so a repeat
		/// call recounts; the joined buffer and optionsLength are reset only by
		/// _MF_PERFORM_1261562_1.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_1261562_2(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] wsBlock = _MF_WSBLOCK;
			#line 305 "quadaro-main.cbl"
			firstOptionIndex = 0;
			#line 306 "quadaro-main.cbl"
			firstTestIndex = 0;
			#line 307 "quadaro-main.cbl"
			optionCount = 0;
			#line 308 "quadaro-main.cbl"
			testCount = 0;
			#line 310 "quadaro-main.cbl"
			_MF_LCDATA.argLoopIndex = 1;
			while(true) {
				#line 310 "quadaro-main.cbl"
				if(_MF_LCDATA.argLoopIndex > argCount) {
					#line 310 "quadaro-main.cbl"
					break;
					#line 310 "quadaro-main.cbl"
				} 
				#line 312 "quadaro-main.cbl"
				global::System.Buffer.BlockCopy((global::System.Array)(wsBlock), (_MF_LCDATA.argLoopIndex - 1) * 255, (global::System.Array)(_MF_LCDATA._MF_LCBLOCK), 0, 255);
				#line 314 "quadaro-main.cbl"
				_MF_LCDATA.currentLength = argLength[_MF_LCDATA.argLoopIndex - 1];
				#line 316 "quadaro-main.cbl"
				// Compares the bytes after the leading character against the 5-byte literal at
				// offset 45; a match together with a leading '-' sets the flag at 49368 to 'y',
				// which isSpecialOptionSet reads back.
				if(QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 1, _MF_LITBLOCK, 45, _MF_LCDATA.currentLength, 5) == 0
				 && _MF_LCDATA._MF_LCBLOCK[0] == (byte)0x2D) {
					#line 316 "quadaro-main.cbl"
					wsBlock[49368] = (byte)(0x79);
					#line 316 "quadaro-main.cbl"
				} 
				#line 319 "quadaro-main.cbl"
				if(_MF_LCDATA._MF_LCBLOCK[0] == (byte)0x2D || _MF_LCDATA._MF_LCBLOCK[0] == (byte)0x40) {
					#line 320 "quadaro-main.cbl"
					if(firstOptionIndex == 0
					) {
						#line 320 "quadaro-main.cbl"
						firstOptionIndex = _MF_LCDATA.argLoopIndex;
						#line 320 "quadaro-main.cbl"
					} 
					#line 321 "quadaro-main.cbl"
					optionCount++;
					#line 322 "quadaro-main.cbl"
					// Options containing spaces are wrapped on both sides in the literal at offset
					// 22. Example: a 10-byte option becomes literal at byte 0, option at bytes
					// 1..10 and literal at byte 11, and currentLength goes from 10 to 12. The copy
					// is capped at 254 bytes, and a 254-byte option gets no closing byte because
					// it would land at index 255.
					if(argSpaceCount[_MF_LCDATA.argLoopIndex - 1] != 0
					) {
						#line 323 "quadaro-main.cbl"
						global::System.Buffer.BlockCopy((global::System.Array)(_MF_LITBLOCK), 22, (global::System.Array)(_MF_LCDATA._MF_LCBLOCK), 0, 1);
						#line 324 "quadaro-main.cbl"
						int quotedLength = (argLength[_MF_LCDATA.argLoopIndex - 1] < 254) ? argLength[_MF_LCDATA.argLoopIndex - 1] : 254;
						QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 1, wsBlock, (_MF_LCDATA.argLoopIndex - 1) * 255, quotedLength);
						#line 326 "quadaro-main.cbl"
						if(255 > quotedLength + 1) {
							QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, quotedLength + 1, _MF_LITBLOCK, 22, 1);
						}
						#line 329 "quadaro-main.cbl"
						_MF_LCDATA.currentLength = _MF_LCDATA.currentLength + 2;
						#line 330 "quadaro-main.cbl"
					} 
					#line 331 "quadaro-main.cbl"
					// The first option fills the buffer from the 255-byte scratch, and
					// optionsLength takes that option's length.
					if(optionsLength == 0
					) {
						#line 332 "quadaro-main.cbl"
						QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 0, wsBlock, 32896, 255, 8192);
						#line 334 "quadaro-main.cbl"
						optionsLength = _MF_LCDATA.currentLength;
						#line 335 "quadaro-main.cbl"
					} else {
						#line 336 "quadaro-main.cbl"
						// For later options, one literal byte from offset 13 is written after the
						// stored text, followed by as much of the option as still fits. Example:
						// after '-v' (length 2), '-x' puts the separator at 32898 and '-x' at
						// 32899..32900, and optionsLength becomes 2 + 2 + 1 = 5.
						int joinedLength = (optionsLength < 8192) ? optionsLength : 8192;
						QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(wsBlock, 32896, wsBlock, 32896, joinedLength);
						#line 338 "quadaro-main.cbl"
						if(8192 > joinedLength) {
							QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(wsBlock, 32896 + joinedLength, _MF_LITBLOCK, 13, 1);
							joinedLength = joinedLength + 1;
							int partLength = (_MF_LCDATA.currentLength < 8192 - joinedLength) ? _MF_LCDATA.currentLength : 8192 - joinedLength;
							#line 341 "quadaro-main.cbl"
							QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(wsBlock, 32896 + joinedLength, _MF_LCDATA._MF_LCBLOCK, 0, partLength);
						}
						#line 345 "quadaro-main.cbl"
						optionsLength += _MF_LCDATA.currentLength;
						#line 345 "quadaro-main.cbl"
						optionsLength++;
						#line 346 "quadaro-main.cbl"
					} 
					#line 347 "quadaro-main.cbl"
				} else {
					#line 348 "quadaro-main.cbl"
					// For a non-option, the first test slot is recorded and its extension is
					// resolved before it is counted.
					if(firstTestIndex == 0
					) {
						#line 348 "quadaro-main.cbl"
						firstTestIndex = _MF_LCDATA.argLoopIndex;
						#line 348 "quadaro-main.cbl"
					} 
					#line 349 "quadaro-main.cbl"
					_MF_PERFORM_1261562_7(ref _MF_LCDATA);
					#line 350 "quadaro-main.cbl"
					testCount++;
					#line 351 "quadaro-main.cbl"
				} 
				#line 352 "quadaro-main.cbl"
				_MF_LCDATA.argLoopIndex = _MF_LCDATA.argLoopIndex + 1;
			} 
			#line 354 "quadaro-main.cbl"
		}
		/// <summary>
		/// Scans bytes 1..argLength of slot argIndex once, counting spaces and tracking the last
		/// '.' position. A '/' or '\' resets that position, so only a dot in the final path segment
		/// counts. Example: 'a/b.cbl' gives 4, while 'dir.x/t' gives 0 because the '/' at position
		/// 6 clears the 4.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_1261562_8(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] wsBlock = _MF_WSBLOCK;
			#line 360 "quadaro-main.cbl"
			argSpaceCount[argIndex - 1] = 0;
			#line 360 "quadaro-main.cbl"
			argExtensionPos[argIndex - 1] = 0;
			#line 361 "quadaro-main.cbl"
			_MF_LCDATA.currentLength = argLength[argIndex - 1];
			#line 362 "quadaro-main.cbl"
			_MF_LCDATA.charIndex = 1;
			#line 363 "quadaro-main.cbl"
			while(true) {
				#line 363 "quadaro-main.cbl"
				if(_MF_LCDATA.charIndex > _MF_LCDATA.currentLength) {
					#line 363 "quadaro-main.cbl"
					break;
					#line 363 "quadaro-main.cbl"
				} 
				#line 365 "quadaro-main.cbl"
				if(wsBlock[((argIndex - 1) * 255) + (_MF_LCDATA.charIndex - 1)] == (byte)0x20
				) {
					#line 365 "quadaro-main.cbl"
					argSpaceCount[argIndex - 1] = argSpaceCount[argIndex - 1] + 1;
					#line 365 "quadaro-main.cbl"
				} 
				#line 367 "quadaro-main.cbl"
				if(wsBlock[((argIndex - 1) * 255) + (_MF_LCDATA.charIndex - 1)] == (byte)0x2F || wsBlock[((argIndex - 1) * 255) + (_MF_LCDATA.charIndex - 1)] == (byte)0x5C
				) {
					#line 367 "quadaro-main.cbl"
					argExtensionPos[argIndex - 1] = 0;
					#line 367 "quadaro-main.cbl"
				} 
				#line 369 "quadaro-main.cbl"
				if(wsBlock[((argIndex - 1) * 255) + (_MF_LCDATA.charIndex - 1)] == (byte)0x2E
				) {
					#line 369 "quadaro-main.cbl"
					argExtensionPos[argIndex - 1] = _MF_LCDATA.charIndex;
					#line 369 "quadaro-main.cbl"
				} 
				#line 370 "quadaro-main.cbl"
				_MF_LCDATA.charIndex = _MF_LCDATA.charIndex + 1;
			} 
			#line 372 "quadaro-main.cbl"
		}
		/// <summary>
		/// Reads command-line arguments from 1 upward into consecutive slots until a slot comes
		/// back entirely filled with the one-byte literal at offset 13. Each slot is blanked to
		/// 0x20 before reading and stays that way if reading raises the exception condition. For
		/// each argument it measures the length, drops the first and last byte when the first is
		/// '"', then runs _MF_PERFORM_1261562_8. The options buffer is blanked and optionsLength
		/// zeroed here.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_1261562_1(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] wsBlock = _MF_WSBLOCK;
			#line 378 "quadaro-main.cbl"
			optionsLength = 0;
			#line 379 "quadaro-main.cbl"
			argCount = 0;
			#line 381 "quadaro-main.cbl"
			argIndex = 1;
			#line 382 "quadaro-main.cbl"
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(wsBlock, (argIndex - 1) * 255, (byte)(0x20), 255);
			#line 384 "quadaro-main.cbl"
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(wsBlock, 32896, (byte)(0x20), 8192);
			#line 385 "quadaro-main.cbl"
			QuabeVex.COBOL.Program.CommandLine.SetCurrentArgument(argIndex, this);
			#line 386 "quadaro-main.cbl"
			string argument = QuabeVex.COBOL.Program.CommandLine.GetCurrentArgument(this);
			if(QuabeVex.COBOL.Program.CommandLine.IsOnException(this)
			) {
			} else {
				#line 387 "quadaro-main.cbl"
				QuabeVex.COBOL.Program.Helper.MoveStringToAlpha(wsBlock, ((argIndex - 1) * 255), 255, argument, this);
			}
			#line 391 "quadaro-main.cbl"
			while(true) {
				#line 391 "quadaro-main.cbl"
				if(QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(wsBlock, (argIndex - 1) * 255, _MF_LITBLOCK, 13, 255, 1) == 0) {
					#line 391 "quadaro-main.cbl"
					break;
					#line 391 "quadaro-main.cbl"
				} 
				#line 394 "quadaro-main.cbl"
				argLength[argIndex - 1] = (int)(((global::QuabeVex.COBOL.QUADARO.@internal.quadaro_nls)(_MF_CIPTR_7 = (_MF_CIPTR_7) ?? (global::QuabeVex.COBOL.Program.Control.Load(typeof(global::QuabeVex.COBOL.QUADARO.@internal.quadaro_nls).TypeHandle, this)))).quadaro_getlen_rev(new Program.Reference(wsBlock, (argIndex - 1) * 255, 255, -1744830464), 255));
				#line 395 "quadaro-main.cbl"
				// Example: '"a b"' of length 5 moves its 3 inner bytes into the scratch slot at
				// 32640, which is then copied over the argument's slot, and the length is measured
				// again.
				if(wsBlock[(argIndex - 1) * 255] == (byte)0x22
				) {
					#line 396 "quadaro-main.cbl"
					QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(wsBlock, (argIndex - 1) * 255 + 1, wsBlock, 32640, (int)((argLength[argIndex - 1] - 2)), 255);
					#line 398 "quadaro-main.cbl"
					global::System.Buffer.BlockCopy((global::System.Array)(wsBlock), 32640, (global::System.Array)(wsBlock), (argIndex - 1) * 255, 255);
					#line 399 "quadaro-main.cbl"
					argLength[argIndex - 1] = (int)(((global::QuabeVex.COBOL.QUADARO.@internal.quadaro_nls)(_MF_CIPTR_8 = (_MF_CIPTR_8) ?? (global::QuabeVex.COBOL.Program.Control.Load(typeof(global::QuabeVex.COBOL.QUADARO.@internal.quadaro_nls).TypeHandle, this)))).quadaro_getlen_rev(new Program.Reference(wsBlock, (argIndex - 1) * 255, 255, -1744830464), 255));
					#line 399 "quadaro-main.cbl"
				} 
				#line 402 "quadaro-main.cbl"
				_MF_PERFORM_1261562_8(ref _MF_LCDATA);
				#line 403 "quadaro-main.cbl"
				argIndex++;
				#line 404 "quadaro-main.cbl"
				// The check runs before the next slot is touched. Slots run 1..128, so reaching
				// 129 throws, which happens as soon as a 128th argument has been stored.
				if(argIndex - 1 >= 128 || argIndex - 1 < 0) {
					throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
				}
				QuabeVex.COBOL.Program.Alphanumeric.InitBlock(wsBlock, (argIndex - 1) * 255, (byte)(0x20), 255);
				#line 405 "quadaro-main.cbl"
				QuabeVex.COBOL.Program.CommandLine.SetCurrentArgument(argIndex, this);
				#line 406 "quadaro-main.cbl"
				argument = QuabeVex.COBOL.Program.CommandLine.GetCurrentArgument(this);
				if(QuabeVex.COBOL.Program.CommandLine.IsOnException(this)
				) {
				} else {
					#line 407 "quadaro-main.cbl"
					QuabeVex.COBOL.Program.Helper.MoveStringToAlpha(wsBlock, ((argIndex - 1) * 255), 255, argument, this);
				}
				#line 408 "quadaro-main.cbl"
			} 
			#line 410 "quadaro-main.cbl"
			// The slot that ended the loop is excluded, so argCount is the number of stored
			// arguments.
			argCount = argIndex - 1;
			#line 411 "quadaro-main.cbl"
		}
		/// <summary>
		/// Writes the 8-byte literal at offset 14 into nine consecutive 8-byte fields of
		/// MFU-TEST-RESULTS at offsets 79364986 through 79365050. The last field ends at 79365058,
		/// the full size bound in _MF_INITDAT_00133FFA, so these are the area's final 72 bytes.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_1261562_0(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] wsBlock = _MF_WSBLOCK;
			#line 415 "quadaro-main.cbl"
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA.testResultsData, (79364986 + _MF_LCDATA.testResultsOffset), _MF_LITBLOCK, 14, 8);
			#line 416 "quadaro-main.cbl"
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA.testResultsData, (79364994 + _MF_LCDATA.testResultsOffset), _MF_LITBLOCK, 14, 8);
			#line 417 "quadaro-main.cbl"
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA.testResultsData, (79365002 + _MF_LCDATA.testResultsOffset), _MF_LITBLOCK, 14, 8);
			#line 418 "quadaro-main.cbl"
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA.testResultsData, (79365010 + _MF_LCDATA.testResultsOffset), _MF_LITBLOCK, 14, 8);
			#line 419 "quadaro-main.cbl"
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA.testResultsData, (79365018 + _MF_LCDATA.testResultsOffset), _MF_LITBLOCK, 14, 8);
			#line 420 "quadaro-main.cbl"
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA.testResultsData, (79365026 + _MF_LCDATA.testResultsOffset), _MF_LITBLOCK, 14, 8);
			#line 421 "quadaro-main.cbl"
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA.testResultsData, (79365034 + _MF_LCDATA.testResultsOffset), _MF_LITBLOCK, 14, 8);
			#line 422 "quadaro-main.cbl"
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA.testResultsData, (79365042 + _MF_LCDATA.testResultsOffset), _MF_LITBLOCK, 14, 8);
			#line 423 "quadaro-main.cbl"
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA.testResultsData, (79365050 + _MF_LCDATA.testResultsOffset), _MF_LITBLOCK, 14, 8);
		}
		/// <summary>
		/// True when the byte at base + 1543 of the given buffer is 'y' or 'Y'.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private bool isFirstFlagSet(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool result;
			result = (_MF_ADDR[_MF_ADDO + 1543] == (byte)0x79);
			if(result == false
			) {
				result = (_MF_ADDR[_MF_ADDO + 1543] == (byte)0x59);
			}
			return result;
		}
		/// <summary>
		/// Only a lowercase 'y' at base + 3160 counts; 'Y' gives false.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private bool isSecondFlagSet(byte[] _MF_ADDR, int _MF_ADDO)
		{
			return (_MF_ADDR[_MF_ADDO + 3160] == (byte)0x79);
		}
		/// <summary>
		/// The same 'y' or 'Y' test as isFirstFlagSet, but at base + 8180.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private bool isThirdFlagSet(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool result;
			result = (_MF_ADDR[_MF_ADDO + 8180] == (byte)0x79);
			if(result == false
			) {
				result = (_MF_ADDR[_MF_ADDO + 8180] == (byte)0x59);
			}
			return result;
		}
		/// <summary>
		/// Reads the flag byte at 49368 that _MF_PERFORM_1261562_2 sets to 'y'. Only the first-time
		/// init blanks it, so once set it stays set until a cancel and the init after it.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private bool isSpecialOptionSet()
		{
			bool result;
			result = (_MF_WSBLOCK[49368] == (byte)0x79);
			if(result == false
			) {
				result = (_MF_WSBLOCK[49368] == (byte)0x59);
			}
			return result;
		}
		/// <summary>
		/// On the first call after construction or _MF_CANCEL, blanks all 49632 bytes of working
		/// storage, allocates the three 128-entry arrays, zeroes the counters and loads the
		/// literal-derived fields. Five 4-byte literals at offsets 105, 109, 113, 117 and 121 go
		/// into the 5-byte extension entries. Every call rebinds the three named external areas
		/// into the local struct, so it must run before any perform method that touches them.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private void _MF_INITDAT_00133FFA(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] wsBlock = _MF_WSBLOCK;
			byte[] literals;
			if(_MF_FIRST_TIME_1 == 0) {
				_MF_FIRST_TIME_1 = 1;
				QuabeVex.COBOL.Program.Alphanumeric.InitBlock(wsBlock, 0, (byte)(0x20), 49632);
				argIndex = 0;
				argLength = new int[128];
				argSpaceCount = new int[128];
				argExtensionPos = new int[128];
				argCount = 0;
				optionCount = 0;
				firstOptionIndex = 0;
				firstTestIndex = 0;
				testCount = 0;
				optionsLength = 0;
				workCounter1 = 0;
				// The 21 bytes at 49280 and the 26 bytes at 49305 come from literal offsets 58 and
				// 79.
				QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(wsBlock, 49280, literals = _MF_LITBLOCK, 58, 21);
				QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(wsBlock, 49305, literals, 79, 26);
				QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(literals, 105, wsBlock, unchecked((int)(49336)), 4, 5);
				QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(literals, 109, wsBlock, unchecked((int)(49336 + 5)), 4, 5);
				QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(literals, 113, wsBlock, unchecked((int)(49336 + 10)), 4, 5);
				QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(literals, 117, wsBlock, unchecked((int)(49336 + 15)), 4, 5);
				QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(literals, 121, wsBlock, unchecked((int)(49336 + 20)), 4, 5);
				workCounter2 = 0;
				workCounter3 = 0;
				workCounter4 = 0;
				returnCode = 0;
			}
			global::QuabeVex.COBOL.Program.Reference ExternalData;
			// Each area is looked up by name and size; its array and index are kept as a pair
			// because fields inside are addressed as index plus a fixed offset.
			ExternalData = QuabeVex.COBOL.Program.ExternalData.GetExternalData("MFU-NLS", 6400, this);
			_MF_LCDATA.nlsData = ExternalData.Bytes;
			_MF_LCDATA.nlsOffset = ExternalData.Index;
			ExternalData = QuabeVex.COBOL.Program.ExternalData.GetExternalData("MFU-GLOBALS", 268318, this);
			_MF_LCDATA.globalsData = ExternalData.Bytes;
			_MF_LCDATA.globalsOffset = ExternalData.Index;
			ExternalData = QuabeVex.COBOL.Program.ExternalData.GetExternalData("MFU-TEST-RESULTS", 79365058, this);
			_MF_LCDATA.testResultsData = ExternalData.Bytes;
			_MF_LCDATA.testResultsOffset = ExternalData.Index;
		}

		/// <summary>
		/// Only clears the first-time flag; storage is reset by the next _MF_INITDAT_00133FFA call,
		/// not here.
		/// </summary>
		public void _MF_CANCEL()
		{
			if(_MF_FIRST_TIME_1 != 0
			) {
				_MF_FIRST_TIME_1 = 0;
			} 
		}



		#endregion

		/// <summary>
		/// The buffer size matches the 49632 bytes blanked by the first-time init.
		/// </summary>
		public quadaro_main()
		{
			_MF_FIRST_TIME_1 = 0;
			_MF_WSBLOCK = new byte[49632];
		}
	}
}
#pragma warning restore 162
#pragma warning restore 219
#pragma warning restore 626
#pragma warning restore 649
#pragma warning restore 1591
#pragma warning restore 1573
#pragma warning restore 2002
#line 1 "quadaro-main.cbl"
