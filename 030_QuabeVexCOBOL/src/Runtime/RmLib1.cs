/*
 * Implements callable COBOL runtime routines that work on Reference arguments. They cover bitwise
 * AND, OR, XOR, complement and shifts over numeric values or alphanumeric byte strings, plus
 * environment variable get and set, a sleep, the code page name, ANSI/OEM conversion, century
 * digits, a SHA-1 hash and command execution. Most routines return 0 on success and 1 when an
 * argument has the wrong category or count, and where OpGiving is checked it must be null or
 * numeric. The text routines share setString, the shift entry points share two private helpers,
 * and every SYSTEM overload goes through ExecCommand.
 */
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;
using System;
using Microsoft.VisualBasic;
using System.Text;
using System.Diagnostics;
using QuabeVex.COBOL.Runtime.Common;
using System.Security.Cryptography;

namespace QuabeVex.COBOL.Runtime
{
	/// <summary>
	/// COBOL RT library class for internal use
	/// </summary>
	[CLSCompliant(false)]
	[Callable]
	public class RmLib1
	{
		[DebuggerNonUserCode]
		[Callable]
		public static int C_LogicalAnd(Reference OpGiving, Reference Operand1, params Reference [] Parms) {
			uint t=0;

			if ((!OpGiving.IsNull) && (!OpGiving.IsNumeric)) return 1;

			if (Operand1.IsNumeric) {
				t = Operand1.UInt32;
				for (int i=0; i<Parms.Length; i++) {
					if (!Parms[i].IsNull) {
						// A non-numeric parameter returns 1 before anything is stored, so Operand1
						// keeps its value in the numeric path.
						if (!Parms[i].IsNumeric) return 1;
						t &= Parms[i].UInt32;
					}
				}
				if (OpGiving.IsNull) Operand1.UInt32 = t;
			}
			else if (Operand1.IsAlphanumeric) {
				int sz;
				int index, count;
				t = 0;

				for (int i=0; i<Parms.Length; i++) {
					t = 0; // start with no bits turned on
					sz = Operand1.Length;
					index = 0;
					if (Parms[i].IsNull) {
						// A null parameter leaves the bytes alone and only tests whether any byte
						// of Operand1 is nonzero, stopping at the first one found.
						while (t == 0 && sz-- > 0)
							t |= Operand1[index++];
					}
					else {
						// In the alphanumeric path, earlier parameters may already have changed
						// Operand1 before a later mismatch returns 1.
						if (!Parms[i].IsAlphanumeric) return 1;
						count = Parms[i].Length;
						// Bytes are combined pairwise up to the shorter length: Operand1 0xF0 0xFF
						// with a one-byte 0x3C gives 0x30, and the tail is then cleared to 0x00.
						while (sz > 0 && count > 0) {
							t |= (Operand1[index] = (byte)(Operand1[index] & Parms[i][index]));
							sz--;
							count--;
							index++;
						}
						// clear the remaining bytes
						while (sz-- > 0) Operand1[index++] = 0x00;
					}
				}
			}
			else return 1;

			if (!OpGiving.IsNull) OpGiving.UInt32 = t;
			return 0;
		}

		[DebuggerNonUserCode]
		[Callable]
		public static int C_LogicalOr(Reference OpGiving, Reference Operand1, params Reference [] Parms) {
			uint t=0;

			if ((!OpGiving.IsNull) && (!OpGiving.IsNumeric)) return 1;

			if (Operand1.IsNumeric) {
				t = Operand1.UInt32;
				for (int i=0; i<Parms.Length; i++) {
					if (!Parms[i].IsNull) {
						if (!Parms[i].IsNumeric) return 1;
						t |= Parms[i].UInt32;
					}
				}
				if (OpGiving.IsNull) Operand1.UInt32 = t;
			}
			else if (Operand1.IsAlphanumeric) {
				int sz;
				int index, count;
				t = 0;

				for (int i=0; i<Parms.Length; i++) {
					t = 0; // start with no bits turned on
					sz = Operand1.Length;
					index = 0;
					if (Parms[i].IsNull) {
						while (t == 0 && sz-- > 0)
							t |= Operand1[index++];
					}
					else {
						if (!Parms[i].IsAlphanumeric) return 1;
						count = Parms[i].Length;
						while (sz > 0 && count > 0) {
							t |= (Operand1[index] = (byte)(Operand1[index] | Parms[i][index]));
							index++;
							sz--;
							count--;
						}
						// Unlike AND, bytes past the end of a shorter parameter are kept, and they
						// only feed the nonzero flag until one nonzero byte is found.
						while (t == 0 && sz-- > 0) { t |= Operand1[index++]; } 
					}
				}
			}
			else return 1;

			if (!OpGiving.IsNull) OpGiving.UInt32 = t;
			return 0;
		}

		[DebuggerNonUserCode]
		[Callable]
		public static int C_LogicalXor(Reference OpGiving, Reference Operand1, params Reference [] Parms) {
			uint t=0;

			if ((!OpGiving.IsNull) && (!OpGiving.IsNumeric)) return 1;

			if (Operand1.IsNumeric) {
				t = Operand1.UInt32;
				for (int i=0; i<Parms.Length; i++) {
					if (!Parms[i].IsNull) {
						if (!Parms[i].IsNumeric) return 1;
						t ^= Parms[i].UInt32;
					}
				}
				if (OpGiving.IsNull) Operand1.UInt32 = t;
			}
			else if (Operand1.IsAlphanumeric) {
				int sz;
				int index, count;
				t = 0;

				for (int i=0; i<Parms.Length; i++) {
					t = 0; // start with no bits turned on
					sz = Operand1.Length;
					index = 0;
					if (Parms[i].IsNull) {
						while (t == 0 && sz-- > 0)
							t |= Operand1[index++];
					}
					else {
						if (!Parms[i].IsAlphanumeric) return 1;
						count = Parms[i].Length;
						while (sz > 0 && count > 0) {
							t |= (Operand1[index] = (byte)(Operand1[index] ^ Parms[i][index]));
							index++;
							sz--;
							count--;
						}
						// Trailing bytes beyond the parameter stay unchanged and only feed the
						// nonzero flag.
						while (t == 0 && sz-- > 0) { t |= Operand1[index++]; }
					}
				}
			}
			else return 1;

			if (!OpGiving.IsNull) OpGiving.UInt32 = t;
			return 0;
		}

		[DebuggerNonUserCode]
		[Callable]
		public static int C_LogicalComplement(Reference OpGiving, Reference Operand1) {
			uint t=0;

			if ((!OpGiving.IsNull) && (!OpGiving.IsNumeric)) return 1;

			if (Operand1.IsNumeric) {
				t = Operand1.UInt32 ^ 0xFFFFFFFF;
				if (OpGiving.IsNull) Operand1.UInt32 = t;
			}
			else if (Operand1.IsAlphanumeric) {
				int sz = Operand1.Length;
				int index = 0;
				t = 0;
				// C# evaluates the target index before the right-hand index++, so each inverted
				// byte is written back to its own position.
				while (sz-- > 0) { t |= (Operand1[index] = (byte)(Operand1[index++] ^ 0x0FF)); }
			}
			else return 1;

			if (!OpGiving.IsNull) OpGiving.UInt32 = t;
			return 0;
		}

		[DebuggerNonUserCode]
		[Callable]
		public static int C_LogicalShiftLeft(Reference OpGiving, Reference Operand1) {
			// This form shifts by a single bit.
			return LogicalShiftLeft(OpGiving, Operand1, 1);
		}

		[DebuggerNonUserCode]
		[Callable]
		public static int C_LogicalShiftLeft(Reference OpGiving, Reference Operand1, Reference ShiftCount) {
			if (!ShiftCount.IsNumeric) return 1;
			return LogicalShiftLeft(OpGiving, Operand1, ShiftCount.Int32);
		}

		/// <summary>
		/// Negative counts become 0. Numeric shifts follow C# rules for uint, which use only the
		/// low five bits of the count, so 33 shifts by 1.
		/// </summary>
		private static int LogicalShiftLeft(Reference OpGiving, Reference Operand1, int ShiftCount) {
			uint t=0;

			if ((!OpGiving.IsNull) && (!OpGiving.IsNumeric)) return 1;
			if (ShiftCount < 0) ShiftCount = 0;

			if (Operand1.IsNumeric) {
				t = Operand1.UInt32 << ShiftCount;
				if (OpGiving.IsNull) Operand1.UInt32 = t;
			}
			else if (Operand1.IsAlphanumeric) {
				int index;
				int sz = Operand1.Length;
				uint carry;
				// Alphanumeric data is treated as one big-endian bit string: whole bytes move
				// first, then the remaining 0 to 7 bits. For a count of 12 on three bytes, one
				// byte moves left, the last byte becomes 0, and only the first two are then
				// shifted by 4.
				if (ShiftCount >= 8) {
					int bytecount = ShiftCount / 8;
					ShiftCount &= 7;
					if (bytecount < sz) {
						sz -= bytecount;
						for (index=0; index < sz; index++) {
							Operand1[index] = Operand1[index+bytecount];
						}
						for (index=0; index < bytecount; index++) {
							Operand1[sz+index] = 0;
						}
					}
					else {
						for (index=0; index < sz; index++) {
							Operand1[index] = 0;
						}
						// A shift of at least the field width clears the field, and sz 0 skips the
						// bit loop, leaving t at 0.
						sz = 0;
					}
				}
				t = 0;
				carry = 0;
				// Walks from the last byte toward the first, carrying overflow bits upward: 0x01
				// 0x80 shifted by 1 becomes 0x03 0x00.
				while (sz-- > 0) {
					carry |= (uint)Operand1[sz] << ShiftCount;
					t |= Operand1[sz] = (byte)carry;
					carry >>= 8;
				}
			}
			else return 1;

			if (!OpGiving.IsNull) OpGiving.UInt32 = t;
			return 0;
		}

		[DebuggerNonUserCode]
		[Callable]
		public static int C_LogicalShiftRight(Reference OpGiving, Reference Operand1) {
			return LogicalShiftRight(OpGiving, Operand1, 1);
		}

		[DebuggerNonUserCode]
		[Callable]
		public static int C_LogicalShiftRight(Reference OpGiving, Reference Operand1, Reference ShiftCount) {
			if (!ShiftCount.IsNumeric) return 1;
			return LogicalShiftRight(OpGiving, Operand1, ShiftCount.Int32);
		}

		private static int LogicalShiftRight(Reference OpGiving, Reference Operand1, int ShiftCount) {
			uint t=0;

			if ((!OpGiving.IsNull) && (!OpGiving.IsNumeric)) return 1;
			if (ShiftCount < 0) ShiftCount = 0;

			if (Operand1.IsNumeric) {
				t = Operand1.UInt32 >> ShiftCount;
				if (OpGiving.IsNull) Operand1.UInt32 = t;
			}
			else if (Operand1.IsAlphanumeric) {
				int index;
				int sz = Operand1.Length;
				uint carry, pass;
				if (ShiftCount >= 8) {
					int bytecount = ShiftCount / 8;
					ShiftCount &= 7;
					if (bytecount < sz) {
						// Copies from the high index down so each source byte is read before it is
						// overwritten.
						for (index=sz-bytecount-1; index >= 0; index--) {
							Operand1[index+bytecount] = Operand1[index];
						}
						for (index=0; index < bytecount; index++) {
							Operand1[index] = 0;
						}
					}
					else {
						for (index=0; index < sz; index++) {
							Operand1[index] = 0;
						}
						sz = 0;
					}
				}
				t = 0;
				carry = 0;
				index = 0;
				// Each output byte also takes the previous input byte placed above it: for 0x01
				// 0x80 shifted by 1, the first byte is 0x01>>1 = 0x00 and the second is
				// (0x100|0x80)>>1 = 0xC0.
				while (sz-- > 0) {
					pass = Operand1[index];
					t |= Operand1[index++] = (byte)((pass | carry) >> ShiftCount);
					carry = (pass << 8);
				}
			}
			else return 1;

			if (!OpGiving.IsNull) OpGiving.UInt32 = t;
			return 0;
		}

		[DebuggerNonUserCode]
		[Callable]
		public static int C_GetEnv(Reference OpGiving, Reference EnvName, Reference EnvValue, params Reference[] Parms) {

			RunUnit ru = RunUnit.GetCurrentRunUnit();
			
			string sEnvName = null;
			string sEnvValue = null;
			uint nExistFlag = 0;
		
			if (Parms != null && Parms.Length>0 && Parms.Length != 1) return 1;
			if (Parms != null && Parms.Length==1 && !Parms[0].IsNumeric) return 1;
			if (!EnvName.IsAlphanumeric || !EnvValue.IsAlphanumeric) return 1;

			sEnvName = EnvName.GetString(EnvName.Length,ru).TrimEnd();
			if (sEnvName.Length == 0) return 1;

			sEnvValue = Program.EnvVar.getValue(ru,sEnvName);
			

			if (sEnvValue == null) {
				// If env var does not exist, then EnvVal set to spaces,
                // Flag1 to 1
				EnvValue.FillBytes(0x20, EnvValue.Length); 
				nExistFlag = 1;
			}
			else {
				// A found value is encoded with the current code page and truncated or
				// space-padded to EnvValue's length.
				setString(sEnvValue,EnvValue,ru);
			}

			if (Parms != null && Parms.Length > 0) Parms[0].UInt32 = nExistFlag;

			return 0;

		}

		[DebuggerNonUserCode]
		[Callable]
		public static int C_SetEnv(Reference OpGiving, Reference EnvName, params Reference[] Parms) {
			
			RunUnit ru = RunUnit.GetCurrentRunUnit();
			string sEnvName = null;
			string sEnvValue = null;
			uint nSetFlag = 0;
			Program.EnvVar envVar;
		
			if (Parms != null && Parms.Length > 2) return 1;
			if (Parms != null && Parms.Length > 0 && !Parms[0].IsAlphanumeric) return 1;
			if (Parms != null && Parms.Length > 1 && !Parms[1].IsNumeric) return 1;
			if (!EnvName.IsAlphanumeric) return 1;

			sEnvName = EnvName.GetString(EnvName.Length,ru).TrimEnd();
			if (sEnvName.Length == 0) return 1;

			if (Parms != null && Parms.Length > 0) sEnvValue = Parms[0].GetString(Parms[0].Length,ru).TrimEnd();

			if (!ru.IsSession) {
				// If setting env vars on process env is successful,
				// then Flag2 set to 0. Otherwise set to 1.
				if (!RuntimePlatform.SetEnvironmentVariable(sEnvName,sEnvValue)) {
					nSetFlag = 1;
				}
			}

			// The run unit's own variables are updated whatever happened at process level.
			envVar = ru.EnvVars;
			envVar.SetVar(sEnvName,sEnvValue);

			if (Parms != null && Parms.Length > 1) Parms[1].UInt32 = nSetFlag;

			return 0;
		}

		/// <summary>
		/// Encodes val with the run unit's code page and copies it left-justified into op. For
		/// example, ABC in a five-byte field leaves two trailing spaces, and longer encodings are
		/// cut at op.Length.
		/// </summary>
		private static void setString(string val, Reference op, RunUnit runUnit) {
			byte[] valBytes = runUnit.CurrentCodePage.GetBytes(val);
			int i = 0;
			int count = valBytes.Length > op.Length ? op.Length : valBytes.Length;

			for (i = 0; i < count; i++) {
				op[i] = valBytes[i];
			}

			//Alphanumeric right fill with spaces
			for (i = count; i < op.Length; i++) {
				op[i] = 0x20;
			}
		}

		[DebuggerNonUserCode]
		[Callable]
		public static int C_Delay(Reference OpGiving, Reference Seconds) {
			if (!Seconds.IsNumeric || Seconds.UDAlign != -3) return 1;
			double sec = Seconds.ValueAsDouble;
			try {
				System.Threading.Thread.MemoryBarrier();
				System.Threading.Thread.Sleep((int)(sec * 1000));
			}
			catch {
				// do nothing
			}
			return 0;
		}

		[DebuggerNonUserCode]
		[Callable]
		public static int C_GetNativeCharset(Reference OpGiving, Reference CharsetName, params Reference[] Parms) {
			string chset;
			int codepage;

			RunUnit ru = RunUnit.GetCurrentRunUnit();
			if (Parms != null && Parms.Length > 0 && Parms.Length != 1) return 1;
			if (Parms != null && Parms.Length > 0 && !Parms[0].IsNumeric) return 1;
			if (!CharsetName.IsAlphanumeric) return 1;

			if (ru.CurrentCodePage.Equals(CodePage.ANSI)) {
				chset = "ANSI";
			}
			else if (ru.CurrentCodePage.Equals(CodePage.OEM)) {
				chset = "OEM";
			}
			else {
				chset = "NONE";
			}
			codepage = ru.CurrentCodePage.CodePage;

			setString(chset,CharsetName,ru);
			if (Parms != null && Parms.Length > 0) Parms[0].UInt32 = (uint)codepage;

			return 0;
		}

		[DebuggerNonUserCode]
		[Callable]
		public static int C_ConvertAnsiToOem(Reference OpGiving, Reference AnsiBuff, Reference OemBuff, params Reference[] Parms) {
			if (!AnsiBuff.IsAlphanumeric || !OemBuff.IsAlphanumeric) return 1;
			if (Parms != null && Parms.Length > 0 && !Parms[0].IsNumeric) return 1;

			int cnt = Math.Min(AnsiBuff.Length, OemBuff.Length);
			if (Parms != null && Parms.Length > 0) cnt = Math.Min(cnt, (int)Parms[0].UInt32);
			if (cnt > 0) {
				byte[] oemBytes = Encoding.Convert(CodePage.ANSI,CodePage.OEM,AnsiBuff.GetBytes(cnt));
				OemBuff.PutBytes(oemBytes,cnt);
			}

			return 0;
		}

		[DebuggerNonUserCode]
		[Callable]
		public static int C_ConvertOemToAnsi(Reference OpGiving, Reference OemBuff, Reference AnsiBuff, params Reference[] Parms) {
			if (!AnsiBuff.IsAlphanumeric || !OemBuff.IsAlphanumeric) return 1;
			if (Parms != null && Parms.Length > 0 && !Parms[0].IsNumeric) return 1;

			int cnt = Math.Min(OemBuff.Length, AnsiBuff.Length);
			if (Parms != null && Parms.Length > 0) cnt = Math.Min(cnt, (int)Parms[0].UInt32);
			if (cnt > 0) {
				byte[] ansiByte = Encoding.Convert(CodePage.OEM,CodePage.ANSI,OemBuff.GetBytes(cnt));
				AnsiBuff.PutBytes(ansiByte,cnt);
			}

			return 0;
		}

		[DebuggerNonUserCode]
		[Callable]
		public static int C_Century(Reference OpGiving, Reference centuryValue)
		{
			if (!centuryValue.IsAlphanumeric && centuryValue.UDType != 18)
				return 1;

			if (centuryValue.Length < 2)
				return 1;

			int year = DateAndTime.Now.Year;
			int centuryNum = (int)System.Math.Truncate(year/100.0);
			centuryValue.FillBytes(0x20, centuryValue.Length); 
			centuryValue[0] = (byte)((centuryNum/10) + 0x30);
			centuryValue[1] = (byte)((centuryNum%10) + 0x30);

			return 0;
		}

		[DebuggerNonUserCode]
		[Callable]
		public static int C_DARG(Reference OpGiving, Reference ArgNumber, Reference ArgDescriptor) {
			throw new COBOLRuntimeException (RunUnit.GetCurrentRunUnit(),164,new ArgumentException("C$DARG"));
		}

		[DebuggerNonUserCode]
		[Callable]
		public static int C_NARG(Reference OpGiving, Reference ArgCount) {
			throw new COBOLRuntimeException (RunUnit.GetCurrentRunUnit(),164,new ArgumentException("C$NARG"));
		}

		[DebuggerNonUserCode]
		[Callable]
		public static int C_SECUREHASH(Reference OpGiving, Reference MessageBuffer, params Reference [] Args)
		{
			if (OpGiving.IsNull || !OpGiving.IsAlphanumeric || OpGiving.Length < 20) {
				return 1;
			}

			int msglen;
			if (Args == null || Args.Length == 0 || Args[0].IsNull || !Args[0].IsNumeric) {
				msglen = MessageBuffer.Length;
			}
			else {
				msglen = Args[0].Int32;
			}

			SHA1 sha = SHA1.Create();
			OpGiving.PutBytes(sha.ComputeHash(MessageBuffer.Bytes,0,msglen), 20);

			return 0;
		}

		[DebuggerNonUserCode]
		[Callable]
		public static int SYSTEM(Reference p1, Reference p2) {
			return ExecCommand(p2);
		}

		[DebuggerNonUserCode]
		[Callable]
		public static int SYSTEM(Reference p1, Reference p2, Reference p3) {
			int retCode = ExecCommand(p2);
			if (p3.UDType == 0) {
				p3.Put2CompX (0, (ushort)retCode);
			}
			return retCode;
		}

		[DebuggerNonUserCode]
		[Callable]
		public static int SYSTEM(Reference p1, Reference p2, Reference p3, Reference p4) {
			int retCode = ExecCommand(p2);
			if (p3.UDType == 0) {
				p3.Put2CompX (0, (ushort)retCode);
			}
			else if (p4.UDType == 0) {
				p4.Put2CompX (0, (ushort)retCode);
			}
			return retCode;
		}

		/// <summary>
		/// Runs the command text with surrounding spaces trimmed, and a null reference returns 1
		/// without running anything.
		/// </summary>
		private static int ExecCommand(Reference command) {
			RunUnit runUnit = RunUnit.GetCurrentRunUnit();
#pragma warning disable 618
			if (command.IsNull)
				return 1;
			return ExecAPI.SystemExec(command.GetString(command.Length,runUnit).Trim());
#pragma warning restore 618
		}
	}
}
