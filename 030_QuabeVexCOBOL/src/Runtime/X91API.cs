/*
 * Implements x'91' runtime functions for COBOL callers. The four CBL_X91 overloads accept the
 * result and parameter areas as single bytes or as Reference buffers. Byte arguments are copied
 * into one-byte arrays, passed to CblX91 as References and copied back afterwards. CblX91 switches
 * on the function number, reads its inputs from fixed offsets in the parameter area and writes its
 * return code into resptr[0]; an unknown function number throws an RTS107 runtime exception
 * instead.
 */
using System;
using System.IO;
using QuabeVex.COBOL.Runtime.Common;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.Runtime
{

	[CLSCompliant(false)]
	[Callable]
	public class X91API
	{
		/// <summary>
		/// x'91' entry point taking the result as a byte and the parameter as a reference
		/// </summary>
		[Callable]
		public static void CBL_X91(ref byte resptr, ref byte func, QuabeVex.COBOL.Program.Reference param)
		{
			// A ref byte cannot be addressed through a Reference, so it travels in a one-byte
			// array and is copied back afterwards; this is how CblX91's result reaches the caller.
			byte[] r1 = new byte[1];
			r1[0] = resptr;

			CblX91(new Reference(r1, 0), ref func, param);

			resptr = r1[0];
		}

		[Callable]
		//current  x'91' entry point - emit: NX_CX91_B
		public static void CBL_X91(ref byte resptr, ref byte func, ref byte param)
		{
			byte[] r1 = new byte[1];
			byte[] r2 = new byte[1];

			r1[0] = resptr;
			r2[0] = param;

			CblX91(new Reference(r1, 0), ref func, new Reference(r2, 0));

			resptr = r1[0];
			param = r2[0];
		}
		/// <summary>
		/// x'91' entry point - emit: NX_CX91_RB
		/// </summary>
		[Callable]
		public static void CBL_X91(Reference resptr, ref byte func, ref byte param)
		{
			byte[] r2 = new byte[1];

			r2[0] = param;

			CblX91(resptr, ref func, new Reference(r2, 0));

			param = r2[0];
		}

		/// <summary>
		/// X'91' entry point - emit: NX_CX91_RR
		/// </summary>
		[Callable]
		public static void CBL_X91(Reference resptr, ref byte func, Reference param)
		{
			CblX91(resptr, ref func, param);
		}

		/// <summary>
		/// Offsets and values in a file control block: organization at byte 5, open status at byte
		/// 7, and the option flags at byte 20, whose bits 2, 4 and 8 are toggled by functions 46 to
		/// 53.
		/// </summary>
		private const int fcd_org = 5;
		private const int fcd_opn = 7;
		private const int fcd_osp = 20;
		private const byte FCDTYPE_LS = 0;
		private const byte FCDSTAT_CLOSED = 128;
		private const byte FC_LSNULLS = 2;
		private const byte FC_LSTABS = 4;
		private const byte FC_CRLF = 8;


		[Callable]
		private static void CblX91(Reference resptr, ref byte func, Reference param)
		{
			RunUnit runUnit = RunUnit.GetCurrentRunUnit();

			int returnCode = 0;

			switch (func)
			{

				case 2: // Set command line
					{
						// The parameter area is length-prefixed: byte 0 holds the count and the
						// text starts at byte 1. For example, {3,'a','b','c'} sets the command
						// line to "abc".
						int i = param[0];
						runUnit.commandLine.SetCommandLineBuffer(param.GetString(1, i, runUnit));
						returnCode = 0;
						// byte (res) is set at the end of this method, along with all other orders
					}
					break;
				case 5: // Read current drive   
					returnCode = PCAPI.PC_READ_DRIVE(param.Add(1));
					break;
				case 6: // Set current drive    
					returnCode = PCAPI.PC_SET_DRIVE(param.Add(1));
					break;
				case 7: // Read current directory
					returnCode = PCAPI.GetCurrentDirectory(param, runUnit);
					break;
				case 8: // Set current directory
					returnCode = PCAPI.SetCurrentDirectory(param, runUnit);
					break;
				case 9: // Pause for key input  (not implemented)
					returnCode = 0;
					break;
				case 11: // Write ANSI cob switches
					// Functions 11 to 14 leave returnCode at 0.
					runUnit.Switches.SetANSICobolSwitches(param);
					break;
				case 12: // Read ANSI cob switches
					runUnit.Switches.ReadANSICobolSwitches(param);
					break;
				case 13: // Write switches
					runUnit.Switches.Write(param);
					break;
				case 14: // Read switches
					runUnit.Switches.Read(param);
					break;
				case 15: // Query program address
					// Preset to 1 so every early break reports failure, including a
					// COBOLRuntimeException from the lookup. The name is written back only when it
					// fits in the original length, so l = 8 with a 10-character name returns 1.
					returnCode = 1;

					int l = param[0];
					Filename filename = new Filename(param, 1, l, runUnit);

					ProcedurePointer pointer = null;
					try
					{
						pointer = ProcedurePointer.GetProcedurePointer(runUnit, filename.Name);
					}
					catch (COBOLRuntimeException)
					{
						// ignore
					}

					if (pointer == null || pointer.Name.Length > l)
						break;

					param.PutString(1, pointer.Name, runUnit);
					returnCode = 0;
					break;

				case 16:
					{
						System.Reflection.MethodInfo m = runUnit.GetCurrentProgramMethodInfo();
						if (m != null)
						{
							// Byte 0 receives the current program method's parameter count, cast
							// to a byte; when no method is current, 1 is returned instead.
							param[0] = (byte)m.GetParameters().Length;
							returnCode = 0;
						}
						else
						{
							returnCode = 1;
						}
					
					}
					break;
				case 17: // rename file
				case 58: // rename and overwrite
					{
						// filename with length
						Filename fn_1;
						Filename fn_2;
						int l_1 = param[0];
						fn_1 = new Filename(param, 1, l_1, runUnit);
						// For function 17 the second length byte sits at fixed offset 17. For 58
						// it follows the first name directly, so l_1 = 5 puts it at byte 6 and the
						// second name at byte 7.
						int pos = (func == 17) ? 17 : l_1 + 1;
						l_1 = param[pos];
						fn_2 = new Filename(param, pos + 1, l_1, runUnit);
						try
						{
							// Any exception from the move gives return code 1.
							RuntimePlatform.FileMove(fn_1.Name, fn_2.Name);
						}
						catch (Exception)
						{
							returnCode = 1;
						}
					}
					break;
				case 18: // delete file
					{
						int l_2 = param[0];
						// A zero length or a nonexistent file gives 1 without attempting a delete;
						// only a SystemException from the delete itself is caught.
						if (l_2 == 0)
						{
							returnCode = 1;
							break;
						}

						Filename fn_3 = new Filename(param, 1, l_2, runUnit);

						if (RuntimePlatform.FileExists(fn_3.Name))
						{
							try
							{
								RuntimePlatform.FileDelete(fn_3.Name);
							}
							catch (SystemException)
							{
								returnCode = 1;
							}
						}
						else
						{
							returnCode = 1;
						}

					}
					break;

				case 21: // GET current working directory
					{
						String cwd = RuntimePlatform.GetCurrentDirectory();
						param[0] = 1;
						param.PutString(1, cwd, 1, runUnit);
					}
					break;
				// Function 23 returns 0 without doing anything, and function 32 always returns 1.
				case 23:
					break;
				case 32:
					returnCode = 1;
					break;
				case 35: // start program
					// The length in byte 0 and the area from byte 1 are handed to X91Exec, whose
					// result becomes the return code.
					returnCode = ExecAPI.X91Exec(runUnit, param.Add(1), param[0]);
					break;
				// Functions 46 to 49 change an option bit only when IsOpenFCD returns 0; otherwise
				// its 1 is returned and the flags byte is left unchanged. Functions 52 and 53 skip
				// that check. Example: flags 0x02, then function 48 gives 0x06, then 47 gives
				// 0x04.
				case 46:
					// check lsfcd!
					if ((returnCode = IsOpenFCD(param)) != 0) break;
					param[fcd_osp] = (byte)(param[fcd_osp] | FC_LSNULLS);
					break;
				case 47:
					if ((returnCode = IsOpenFCD(param)) != 0) break;
					param[fcd_osp] = (byte)(param[fcd_osp] & ~FC_LSNULLS);
					break;
				case 48:
					if ((returnCode = IsOpenFCD(param)) != 0) break;
					param[fcd_osp] = (byte)(param[fcd_osp] | FC_LSTABS);
					break;
				case 49:
					if ((returnCode = IsOpenFCD(param)) != 0) break;
					param[fcd_osp] = (byte)(param[fcd_osp] & ~FC_LSTABS);
					break;
				case 52:
					param[fcd_osp] = (byte)(param[fcd_osp] | FC_CRLF);
					break;
				case 53:
					param[fcd_osp] = (byte)(param[fcd_osp] & ~FC_CRLF);
					break;
				case 69: // Directory search (FINDFILE, FINDONE)
					{
						// Search results go through resptr from byte 1 and byte 3, because byte 0
						// takes the return code. param[0] selects the operation, param[1] is
						// passed to the find calls, and a space-terminated name starts at byte 2.
						// Any other operation ends the search.
						Reference res_3 = resptr.Add(1);

						switch (param[0])
						{
							case 0: // FINDFILE - Find first
								Filename filename_1 = new Filename(param, 2, FilenamePart.Format.SpaceTerm, runUnit);
								returnCode = X91Scan.FindFirstFile(runUnit, res_3, param[1], filename_1.Name, resptr.Add(3));
								break;
							case 1: // FINDNEXT
								returnCode = X91Scan.FindNextFile(runUnit, res_3, resptr.Add(3));
								break;
							case 2: // CLOSE (abandon search)
								returnCode = X91Scan.Terminate(runUnit, res_3);
								break;
							case 3: // FINDONE - One-shot. Caller calls CLOSE after
								Filename filename_2 = new Filename(param, 2, FilenamePart.Format.SpaceTerm, runUnit);
								returnCode = X91Scan.FindOneFile(runUnit, param[1], filename_2.Name, resptr.Add(3));
								break;
							default:
								returnCode = X91Scan.Terminate(runUnit, res_3);
								break;
						}
					}
					break;
				default:
					String message = "x'91' function " + ((int)func).ToString() + " not yet implemented";
					throw new COBOLRuntimeException(runUnit, ErrorCode.RTS107_LIBRARY_ROUTINE_NOT_FOUND,
							new ArgumentException(message));
			}

		
			// For function 69 this overwrites only byte 0 of resptr, after the search routines
			// have filled the bytes from offset 1 onward.
			resptr[0] = (byte)returnCode;
		}
		

		/// <summary>
		/// Returns 1 unless the organization byte is FCDTYPE_LS and the open status byte is not
		/// FCDSTAT_CLOSED.
		/// </summary>
		private static int IsOpenFCD(Reference lsfcd)
		{
			if (lsfcd[fcd_org] != FCDTYPE_LS || lsfcd[fcd_opn] == FCDSTAT_CLOSED)
			{
				return 1;
			}
			return 0;
		}

	}
}
