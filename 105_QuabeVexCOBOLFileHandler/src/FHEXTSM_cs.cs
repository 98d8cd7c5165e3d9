/*
 * Three callable program classes each keep their state in instance fields and a byte-array working
 * storage addressed by fixed offsets. Each public entry point or step method takes a local-data
 * struct by ref, so every step reads and writes the same per-call views of the caller's buffers.
 * In EXTSM the steps return a bool, and true makes each caller return at once, so a stop signal
 * passes straight up the chain. EXTSM also converts nibble-packed bytes to binary values and
 * flips, complements or XOR-masks bytes in a buffer region. mfjs1100 rewrites an 18-byte signed
 * numeric field as ASCII digits, marking a negative value by adding 64 to its last byte.
 */
using System;
using System.Reflection;
using QuabeVex.COBOL;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;


namespace QuabeVex.COBOL.FileHandler
{
	[Settings(16387, 6404, 0)]
	[Callable]
	public partial class EXTSM : IObjectControl
	{
		private byte byteItem01;
		private byte byteItem02;
		private byte optionFlag;
		private byte byteItem03;
		private byte byteItem04;
		private byte byteItem05;
		private byte byteItem06;
		private byte byteItem07;
		private ulong longItem1;
		private uint wordItem01;
		private uint wordItem02;
		/// <summary>
		/// Exclusive end offset, from the same base, of the region that _MF_PERFORM_423_124
		/// complements.
		/// </summary>
		private uint bufferEnd;
		/// <summary>
		/// Offset from working-storage position 70709 of the byte being processed;
		/// _MF_PERFORM_423_143 advances it and _MF_PERFORM_423_124 starts from it.
		/// </summary>
		private uint bufferPosition;
		private uint wordItem03;
		private uint bufferIndex;
		private uint wordItem04;
		private byte byteItem08;
		private ulong longItem2;
		private ulong longItem3;
		private uint wordItem05;
		private uint wordItem06;
		private uint wordItem07;
		private uint wordItem08;
		private byte keyState;
		private byte byteItem09;
		private byte byteItem10;
		private byte byteItem11;
		private byte byteItem12;
		private byte resultFlag;
		/// <summary>
		/// Holds 0 or 64, and _MF_PERFORM_423_143 uses it to decide whether to clear or set a
		/// byte's high bit.
		/// </summary>
		private byte shiftState;
		private byte byteItem13;
		private byte byteItem14;
		private byte byteItem15;
		private byte byteItem16;
		private byte byteItem17;
		private byte byteItem18;
		private uint wordItem09;
		private uint wordItem10;
		private uint wordItem11;
		private byte byteItem19;
		private byte modeByte;
		private byte byteItem20;
		private byte byteItem21;
		private byte byteItem22;
		private byte byteItem23;
		private byte byteItem24;
		private byte byteItem25;
		private byte byteItem26;
		private uint wordItem12;
		private uint wordItem13;
		private uint wordItem14;
		private uint wordItem15;
		private uint wordItem16;
		private byte byteItem27;
		private byte byteItem28;
		private byte byteItem29;
		private byte byteItem30;
		private uint wordItem17;
		private uint wordItem18;
		private uint wordItem19;
		private uint wordItem20;
		private uint wordItem21;
		private uint wordItem22;
		private uint wordItem23;
		private uint wordItem24;
		private uint wordItem25;
		private uint wordItem26;
		private uint wordItem27;
		private uint wordItem28;
		private uint wordItem29;
		private uint wordItem30;
		private uint wordItem31;
		private uint wordItem32;
		private uint wordItem33;
		private uint wordItem34;
		private uint wordItem35;
		private uint wordItem36;
		private ulong longItem4;
		private uint wordItem37;
		private ushort statusChar;
		/// <summary>
		/// Holds the status byte at working-storage 7196 while a resume pass runs with that byte
		/// forced to 48; the byte is put back afterwards.
		/// </summary>
		private ushort savedStatusChar;
		private uint wordItem38;
		private uint wordItem39;
		private uint wordItem40;
		private byte byteItem31;
		private uint wordItem41;
		private uint wordItem42;
		private uint wordItem43;
		private uint wordItem44;
		private uint wordItem45;
		private uint wordItem46;
		private byte byteItem32;
		private byte byteItem33;
		private byte byteItem34;
		private byte byteItem35;
		private byte byteItem36;
		private byte byteItem37;
		private byte byteItem38;
		private byte byteItem39;
		private byte byteItem40;
		private ushort shortItem1;
		private ushort shortItem2;
		private byte byteItem41;
		private ulong longItem5;
		private ulong longItem6;
		private ulong longItem7;
		private uint wordItem47;
		private uint wordItem48;
		private uint pos;
		private uint len;
		private uint i;
		private uint ix;
		private uint iy;
		private uint j;
		private uint k;
		private uint l;
		private uint m;
		private uint wordItem49;
		private uint wordItem50;
		private uint wordItem51;
		private uint wordItem52;
		private uint wordItem53;
		private uint wordItem54;
		private uint wordItem55;
		private byte byteItem42;
		private byte secondaryMode;
		private byte byteItem43;
		private byte fallbackFlag;
		private byte pendingFlag;
		private byte stateCode;
		private byte resumeFlag;
		private byte byteItem44;
		private byte byteItem45;
		private byte byteItem46;
		private byte byteItem47;
		private uint wordItem56;
		private uint[] wordTable1;
		private uint[] wordTable2;
		private uint wordItem57;
		/// <summary>
		/// The value that the codes 32 and 35 in _MF_PERFORM_423_143 XOR into a buffer byte.
		/// </summary>
		private byte xorMask;
		private bool reflectionReady;
		private System.Reflection.MethodInfo invokeMethod;
		private object invokeTarget;
		private System.Reflection.Assembly loadedAssembly;
		private System.Type[] parameterTypes;
		private System.Type loadedType;
		private uint scanLength;
		private uint wordItem58;
		private uint wordItem59;
		private uint scanIndex;
		private uint matchIndex;
		private uint wordItem60;
		private uint wordItem61;
		private uint wordItem62;
		private uint wordItem63;
		private byte byteItem48;
		private byte byteItem49;
		private ushort shortItem3;
		private ushort shortItem4;
		private ushort shortItem5;
		private byte byteItem50;
		private uint i2;
		private uint wordItem64;
		private byte abortFlag;
		private byte byteItem51;
		private byte byteItem52;
		private byte byteItem53;
		private ObjectControl _MF_control;
		private IObjectControl _MF_CIPTR_1;
		private IObjectControl _MF_CIPTR_2;
		private IObjectControl _MF_CIPTR_3;
		private IObjectControl _MF_CIPTR_4;
		private IObjectControl _MF_CIPTR_5;
		private IObjectControl _MF_CIPTR_6;
		private IObjectControl _MF_CIPTR_7;
		private IObjectControl _MF_CIPTR_8;
		private IObjectControl _MF_CIPTR_9;
		private IObjectControl _MF_CIPTR_10;
		private IObjectControl _MF_CIPTR_11;
		private IObjectControl _MF_CIPTR_12;
		private IObjectControl _MF_CIPTR_13;
		private IObjectControl _MF_CIPTR_14;
		private IObjectControl _MF_CIPTR_15;
		private IObjectControl _MF_CIPTR_16;
		private IObjectControl _MF_CIPTR_17;
		private IObjectControl _MF_CIPTR_18;
		private IObjectControl _MF_CIPTR_19;
		private IObjectControl _MF_CIPTR_20;
		private IObjectControl _MF_CIPTR_21;
		private IObjectControl _MF_CIPTR_22;
		private IObjectControl _MF_CIPTR_23;
		private IObjectControl _MF_CIPTR_24;
		private IObjectControl _MF_CIPTR_25;
		private IObjectControl _MF_CIPTR_26;
		private IObjectControl _MF_CIPTR_27;
		private IObjectControl _MF_CIPTR_28;
		/// <summary>
		/// Nonzero after first use; _MF_CANCEL checks only flag 1 before it resets all three.
		/// </summary>
		private int _MF_FIRST_TIME_1;
		private int _MF_FIRST_TIME_2;
		private int _MF_FIRST_TIME_3;
		/// <summary>
		/// Every step method reads and writes this working storage at hard-coded offsets, so the
		/// offsets in different methods must agree.
		/// </summary>
		private byte[] _MF_WSBLOCK;
		/// <summary>
		/// Read-only literal bytes that the working storage is compared against (offset 171) or
		/// masked with (offsets 218–219).
		/// </summary>
		private static readonly byte[] _MF_LITBLOCK; 
		public virtual ObjectControl _MF_CONTROL{get {return _MF_control ; }  set { _MF_control = value; } }

		/// <summary>
		/// True only when stateCode is exactly 1; every other value, including 2, is false.
		/// </summary>
		private bool IsFirstState()
		{
			return stateCode == 1;
		}

		private bool IsSecondState()
		{
			return stateCode == 2;
		}

		/// <summary>
		/// Runs step 174 first, then loops while byte 7196 is 48. Each pass runs 48 and 175 and,
		/// when resumeFlag is 1, a resume pass with 61 and 175. A true result from any step ends
		/// the method with true. The final 172/82 steps run only after the status byte changes.
		/// </summary>
		private bool _MF_PERFORM_423_168(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			if (_MF_PERFORM_423_174(ref _MF_LCDATA)) return true;
			while (_MF_WSBLOCK[7196] == 48)
			{
				if (_MF_PERFORM_423_48(ref _MF_LCDATA) || _MF_PERFORM_423_175(ref _MF_LCDATA)) return true;
				if (resumeFlag == 1)
				{
					pendingFlag = 0;
					// The resume pass needs the status byte to read 48, so the current value is
					// saved. It is restored only if 61 and 175 both return false. When the
					// restored value is not 48, the while loop exits.
					savedStatusChar = _MF_WSBLOCK[7196];
					_MF_WSBLOCK[7196] = 48;
					if (_MF_PERFORM_423_61(ref _MF_LCDATA) || _MF_PERFORM_423_175(ref _MF_LCDATA)) return true;
					resumeFlag = 0;
					_MF_WSBLOCK[7196] = (byte)savedStatusChar;
				}
			}
			if (_MF_PERFORM_423_172(ref _MF_LCDATA) || _MF_PERFORM_423_82(ref _MF_LCDATA)) return true;
			// Step 173 is optional and runs only when optionFlag is 1. Otherwise the result is
			// false.
			return optionFlag == 1 && _MF_PERFORM_423_173(ref _MF_LCDATA);
		}

		private void _MF_PERFORM_423_159(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			// The flag byte at area06 offset +4 picks the destination of modeByte. Exactly 1
			// selects offset +8, and any other value selects +54.
			if (_MF_LCDATA.area06[_MF_LCDATA.area06Offset + 4] == 1)
			{
				_MF_LCDATA.area06[_MF_LCDATA.area06Offset + 8] = modeByte;
			}
			else
			{
				_MF_LCDATA.area06[_MF_LCDATA.area06Offset + 54] = modeByte;
			}
		}

		private bool _MF_PERFORM_423_6(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			// 0 and 255 both mean no key, so step 16 is skipped for them.
			bool keyActive = keyState != 0 && keyState != 255;
			if (keyActive && _MF_PERFORM_423_16(ref _MF_LCDATA)) return true;
			// Resets resultFlag and statusChar to their defaults before steps 17 and 18 run. Steps
			// 19 and 20 follow only when byte 1092 is nonzero.
			resultFlag = 0;
			statusChar = 48;
			if (_MF_PERFORM_423_17(ref _MF_LCDATA) || _MF_PERFORM_423_18(ref _MF_LCDATA)) return true;
			return _MF_WSBLOCK[1092] != 0 && (_MF_PERFORM_423_19(ref _MF_LCDATA) || _MF_PERFORM_423_20(ref _MF_LCDATA));
		}

		private void _MF_PERFORM_423_143(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			// The subtraction is written back, so each call lowers the stored byte again. A stored
			// 10 wraps to 202, which matches no branch, and the method does nothing.
			_MF_WSBLOCK[34357] = (byte)(_MF_WSBLOCK[34357] - 64);
			byte code = _MF_WSBLOCK[34357];
			int offset = 70709 + (int)bufferPosition;
			// Codes below 32, and 33, take a one-byte literal comparison. It sets shiftState and
			// is the only path that advances bufferPosition. Codes 34 and those above 36 change
			// nothing.
			if (code == 33 || code < 32)
			{
				if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, offset, _MF_LITBLOCK, 171, 1, 1) == 0)
				{
					shiftState = 0;
				}
				else
				{
					shiftState = 64;
				}
				bufferPosition++;
				return;
			}
			if (code == 32)
			{
				_MF_WSBLOCK[offset] = (byte)(_MF_WSBLOCK[offset] ^ xorMask);
			}
			else if (code == 35)
			{
				_MF_WSBLOCK[offset] = (byte)(_MF_WSBLOCK[offset] ^ xorMask);
				_MF_PERFORM_423_121(ref _MF_LCDATA);
			}
			else if (code == 36)
			{
				// In shift state 0, a byte of 128 or more loses its high bit, e.g. 200 becomes 72.
				// A byte below 128 stays as it is and switches the state to 64. In state 64 the
				// reverse applies: a byte below 128 gains the high bit, and one of 128 or more
				// switches the state back to 0.
				if (shiftState == 0)
				{
					if (_MF_WSBLOCK[offset] >= 128)
					{
						_MF_WSBLOCK[offset] = (byte)(_MF_WSBLOCK[offset] - 128);
					}
					else
					{
						shiftState = 64;
					}
				}
				else if (_MF_WSBLOCK[offset] < 128)
				{
					_MF_WSBLOCK[offset] = (byte)(_MF_WSBLOCK[offset] + 128);
				}
				else
				{
					shiftState = 0;
				}
				_MF_PERFORM_423_121(ref _MF_LCDATA);
			}
		}

		private void _MF_PERFORM_423_124(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			// Complements every byte from bufferPosition up to, but not including, bufferEnd.
			// Equal values change nothing. Because the loop stops only on equality, bufferPosition
			// must not be greater than bufferEnd.
			bufferIndex = bufferPosition;
			while (bufferIndex != bufferEnd)
			{
				int offset = 70709 + (int)bufferIndex;
				_MF_WSBLOCK[offset] = (byte)~_MF_WSBLOCK[offset];
				bufferIndex++;
			}
		}

		private void _MF_PERFORM_423_136(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			for (int index = 0; index < 2; index++)
			{
				// Masks both bytes with the literals at 218–219 before combining them. For
				// example, masked values 3 and 7 become 30 in byte 948 and 37 in byte 949. The
				// byte arithmetic wraps modulo 256.
				_MF_WSBLOCK[948 + index] = (byte)(_MF_WSBLOCK[948 + index] & _MF_LITBLOCK[218 + index]);
			}
			_MF_WSBLOCK[948] = (byte)(_MF_WSBLOCK[948] * 10);
			_MF_WSBLOCK[949] = (byte)(_MF_WSBLOCK[949] + _MF_WSBLOCK[948]);
			_MF_PERFORM_423_135(ref _MF_LCDATA);
		}

		private void _MF_PERFORM_423_135(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			// Clearing byte 948 first means only the single byte 949 is added to the big-endian
			// 16-bit value at 396936–396937. The sum is stored big-endian in 948/949.
			_MF_WSBLOCK[948] = 0;
			int total = ((_MF_WSBLOCK[948] << 8) + _MF_WSBLOCK[949]) + ((_MF_WSBLOCK[396936] << 8) + _MF_WSBLOCK[396937]);
			_MF_WSBLOCK[949] = (byte)total;
			_MF_WSBLOCK[948] = (byte)(total >> 8);
			int current = (_MF_WSBLOCK[948] << 8) + _MF_WSBLOCK[949];
			// When the sum is below the 16-bit limit at 396938–396939, 100 is added. For example,
			// 37 plus 20 gives 57, and with a limit of 60 it becomes 157. Results above 65535 keep
			// only their low 16 bits.
			if ((uint)current < (uint)((_MF_WSBLOCK[396938] << 8) + _MF_WSBLOCK[396939]))
			{
				int adjusted = current + 100;
				_MF_WSBLOCK[949] = (byte)adjusted;
				_MF_WSBLOCK[948] = (byte)(adjusted >> 8);
			}
			_MF_PERFORM_423_137(ref _MF_LCDATA);
		}

		private void _MF_PERFORM_423_134(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			// Clearing 949 and dividing the 16-bit value 948:949 by 16 splits byte 948 into its
			// nibbles. 0x37 becomes 948 = 3 and 949 = 0x70. Then 948 becomes 30, 949 becomes 7,
			// and 949 ends as 37 before step 135 adds the offset.
			_MF_WSBLOCK[949] = 0;
			int quotient = (int)((uint)((_MF_WSBLOCK[948] << 8) + _MF_WSBLOCK[949]) / 16u);
			_MF_WSBLOCK[949] = (byte)quotient;
			_MF_WSBLOCK[948] = (byte)(quotient >> 8);
			_MF_WSBLOCK[948] = (byte)(_MF_WSBLOCK[948] * 10);
			_MF_WSBLOCK[949] = (byte)(_MF_WSBLOCK[949] / 16);
			_MF_WSBLOCK[949] = (byte)(_MF_WSBLOCK[949] + _MF_WSBLOCK[948]);
			_MF_PERFORM_423_135(ref _MF_LCDATA);
		}

		private void _MF_PERFORM_423_133(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			// Shifts the 16-bit value 948:949 right by one nibble and keeps the low byte in 948.
			// For example, 0x0375 becomes 0x37, which step 134 then turns into 37.
			int quotient = (int)((uint)((_MF_WSBLOCK[948] << 8) + _MF_WSBLOCK[949]) / 16u);
			_MF_WSBLOCK[949] = (byte)quotient;
			_MF_WSBLOCK[948] = (byte)(quotient >> 8);
			_MF_WSBLOCK[948] = _MF_WSBLOCK[949];
			_MF_PERFORM_423_134(ref _MF_LCDATA);
		}

		private bool _MF_PERFORM_423_46(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			// In secondary mode, step 49 is a fallback that runs only when step 50 returns false
			// and fallbackFlag is nonzero.
			if (secondaryMode == 0)
			{
				return _MF_PERFORM_423_49(ref _MF_LCDATA);
			}
			return _MF_PERFORM_423_50(ref _MF_LCDATA) || (fallbackFlag != 0 && _MF_PERFORM_423_49(ref _MF_LCDATA));
		}

		private void _MF_PERFORM_423_85(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			// The three steps always run in this order. Step 88 follows only when byte 7256 is
			// nonzero.
			_MF_PERFORM_423_75(ref _MF_LCDATA);
			_MF_PERFORM_423_86(ref _MF_LCDATA);
			_MF_PERFORM_423_87(ref _MF_LCDATA);
			if (_MF_WSBLOCK[7256] != 0)
			{
				_MF_PERFORM_423_88(ref _MF_LCDATA);
			}
		}

		private void _MF_PERFORM_423_226(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			_MF_PERFORM_423_227(ref _MF_LCDATA);
			// Step 228 runs only when step 227 leaves word12 at zero.
			if (_MF_LCDATA.word12 == 0u)
			{
				_MF_PERFORM_423_228(ref _MF_LCDATA);
			}
		}

		private void _MF_PERFORM_248155_0(ref _MF_LCTYPE_2 _MF_LCDATA)
		{
			// Compares each byte of area1, from index 1 up to scanLength − 1, with the byte before
			// it and calls _2 on each equal pair. With scanLength 0 or 1 the loop does not run.
			matchIndex = 0u;
			scanIndex = 1u;
			while (scanIndex < scanLength)
			{
				if (_MF_LCDATA.area1[_MF_LCDATA.area1Offset + (int)scanIndex] == _MF_LCDATA.area1[_MF_LCDATA.area1Offset + ((int)scanIndex - 1)])
				{
					_MF_PERFORM_248155_2(ref _MF_LCDATA);
				}
				scanIndex++;
			}
			// With scanLength 0, scanIndex starts at 1 and is pulled back to 0 here. This keeps
			// the final comparison within the scanned length.
			if (scanIndex > scanLength)
			{
				scanIndex = scanLength;
			}
			// _3 runs unless matchIndex ends equal to the clamped scanIndex. For example, with
			// scanLength 1, scanIndex stays 1 and matchIndex stays 0, so _3 is called.
			if (matchIndex != scanIndex)
			{
				_MF_PERFORM_248155_3(ref _MF_LCDATA);
			}
		}

		private void _MF_CANCEL2()
		{
			_MF_FIRST_TIME_2 = 0;
		}

		private bool _MF_PERFORM_254809_6(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			// Always returns true after the call, so any caller chained on this result returns at
			// once.
			agu(128, ref _MF_LCDATA);
			return true;
		}

		private bool _MF_PERFORM_254809_8(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			// Clears abortFlag and returns true, which also ends the calling chain.
			abortFlag = 0;
			return true;
		}

		public void  _MF_CANCEL()
		{
			// Nothing is reset unless the first-time flag 1 is set. In that case the secondary
			// resets run before flag 1 is cleared.
			if (_MF_FIRST_TIME_1 != 0)
			  {
			  _MF_CANCEL2() ;
			  _MF_CANCEL3() ;
			  _MF_FIRST_TIME_1 = 0 ;
			  }
		}
		public EXTSM()
		{
			// initialize object controls
			_MF_FIRST_TIME_1 = 0;
			_MF_FIRST_TIME_2 = 0;
			_MF_FIRST_TIME_3 = 0;
			// allocate working storage
			_MF_WSBLOCK=new byte[403696];
		}

		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
		private struct _MF_LCTYPE_1
		{
			 /// <summary>
			 /// Each byte-array field is paired with an offset, and the two together address one
			 /// data item inside a larger buffer.
			 /// </summary>
			 public byte[] area01;
			 public int area01Offset;
			 public byte[] area02;
			 public int area02Offset;
			 public byte[] area03;
			 public int area03Offset;
			 public byte[] area04;
			 public int area04Offset;
			 public byte[] area05;
			 public int area05Offset;
			 public byte[] area06;
			 public int area06Offset;
			 public byte[] area07;
			 public int area07Offset;
			 public byte[] area08;
			 public int area08Offset;
			 public byte[] area09;
			 public int area09Offset;
			 public byte[] area10;
			 public int area10Offset;
			 public byte[] area11;
			 public int area11Offset;
			 public byte[] area12;
			 public int area12Offset;
			 public byte[] area13;
			 public int area13Offset;
			 public byte[] area14;
			 public int area14Offset;
			 public byte[] area15;
			 public int area15Offset;
			 public byte[] area16;
			 public int area16Offset;
			 public byte[] area17;
			 public int area17Offset;
			 public byte[] area18;
			 public int area18Offset;
			 public byte[] area19;
			 public int area19Offset;
			 public byte[] area20;
			 public int area20Offset;
			 public byte[] area21;
			 public int area21Offset;
			 public byte[] area22;
			 public int area22Offset;
			 public byte[] area23;
			 public int area23Offset;
			 public byte[] area24;
			 public int area24Offset;
			 public byte[] area25;
			 public int area25Offset;
			 public uint word01;
			 public uint word02;
			 public uint word03;
			 public byte[] area26;
			 public int area26Offset;
			 public byte byteValue;
			 public uint word04;
			 public uint word05;
			 public byte[] area27;
			 public int area27Offset;
			 public byte[] area28;
			 public int area28Offset;
			 public byte[] area29;
			 public int area29Offset;
			 public uint word06;
			 public uint word07;
			 public uint word08;
			 public uint word09;
			 public uint word10;
			 public uint word11;
			 public uint word12;
			 public string text1;
			 public string text2;
			 public System.Reflection.PropertyInfo property;
			 public byte[] _MF_LCBLOCK;
			 public QuabeVex.COBOL.Program.RunUnitThread _MF_THREAD_ID;
		}

		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
		private struct _MF_LCTYPE_2
		{
			 public byte[] area1;
			 public int area1Offset;
			 public byte[] area2;
			 public int area2Offset;
			 public ushort short1;
			 public ushort short2;
			 public byte byteValue;
			 public QuabeVex.COBOL.Program.RunUnitThread _MF_THREAD_ID;
		}

		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
		private struct _MF_LCTYPE_3
		{
			 public uint word1;
			 public uint word2;
			 public uint word3;
			 public byte[] area1;
			 public int area1Offset;
			 public byte byteValue;
			 public byte[] area2;
			 public int area2Offset;
			 public QuabeVex.COBOL.Program.RunUnitThread _MF_THREAD_ID;
		}
	}

	[Callable]
	[Settings(16387, 6148, 0)]
	[Charset("ASCII")]
	public class EXTJEXIT : IObjectControl
	{
		/// <summary>
		/// EXTJEXIT keeps only these scalars and a 16-byte working storage; IsExitRequested is true
		/// only when exitState is 1.
		/// </summary>
		private byte workByte;
		private ushort workShort;
		private byte exitState;
		internal int returnCode;
		private ObjectControl _MF_control;
		private IObjectControl _MF_CIPTR_1;
		private int _MF_FIRST_TIME_1;
		private byte[] _MF_WSBLOCK;
		public virtual ObjectControl _MF_CONTROL{get {return _MF_control ; }  set { _MF_control = value; } }

		private bool IsExitRequested()
		{
			return exitState == 1;
		}

		public void  _MF_CANCEL()
		{
			if (_MF_FIRST_TIME_1 != 0)
			  {
			  _MF_FIRST_TIME_1 = 0 ;
			  }
		}
		public EXTJEXIT()
		{
			// initialize object controls
			_MF_FIRST_TIME_1 = 0;
			// allocate working storage
			_MF_WSBLOCK=new byte[16];
		}
	}

	[Settings(16387, 6148, 0)]
	[Callable]
	[Charset("ASCII")]
	public partial class mfjs1100 : IObjectControl
	{
		private byte workByte1;
		private uint indexI;
		private uint indexJ;
		private uint indexK;
		private uint indexL;
		private uint indexX;
		private byte workByte2;
		private byte workByte3;
		private byte negativeSign;
		private byte zoneMask;
		private uint workCounter;
		internal int returnCode;
		private ObjectControl _MF_control;
		private int _MF_FIRST_TIME_1;
		private byte[] _MF_WSBLOCK;
		private static readonly byte[] _MF_LITBLOCK; 
		public virtual ObjectControl _MF_CONTROL{get {return _MF_control ; }  set { _MF_control = value; } }

		private static bool IsFirstValue(byte value)
		{
			return value == 1;
		}

		private static bool IsSecondValue(byte value)
		{
			return value == 2;
		}

		private void _MF_PERFORM_423_1(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			// Index of the byte in working storage that sits indexX − 1 bytes past offset 18; the
			// sign is read from this byte.
			int lastDigit = 18 + ((int)indexX - 1);
			negativeSign = 0;
			zoneMask = 240;
			zoneMask = (byte)(zoneMask & _MF_WSBLOCK[lastDigit]);
			// With errorType set, a high nibble of 0xF0 means positive and any other zone with bit
			// 0x10 set means negative. Zones without that bit leave the value positive.
			if (_MF_LCDATA.errorType != 0)
			{
				if (zoneMask == 240)
				{
					negativeSign = 0;
				}
				else
				{
					zoneMask = 16;
					zoneMask = (byte)(zoneMask & _MF_WSBLOCK[lastDigit]);
					if (zoneMask == 16)
					{
						negativeSign = 1;
					}
				}
			}
			else if (_MF_LCDATA.errorWriteOp != 0)
			{
				// With errorWriteOp set, the sign is decoded from a letter in ASCII. '{' gives +0
				// and '}' gives −0. 'J'–'R' (74–82) minus 25 give '1'–'9', negative. 'A'–'I'
				// (65–73) minus 16 give '1'–'9', positive.
				byte digit = _MF_WSBLOCK[lastDigit];
				if (digit == 123)
				{
					negativeSign = 0;
					_MF_WSBLOCK[lastDigit] = 48;
				}
				else if (digit == 125)
				{
					negativeSign = 1;
					_MF_WSBLOCK[lastDigit] = 112;
				}
				else if (_MF_WSBLOCK[lastDigit] > 73)
				{
					negativeSign = 1;
					_MF_WSBLOCK[lastDigit] = (byte)(_MF_WSBLOCK[lastDigit] - 25);
				}
				else if (_MF_WSBLOCK[lastDigit] > 64)
				{
					negativeSign = 0;
					_MF_WSBLOCK[lastDigit] = (byte)(_MF_WSBLOCK[lastDigit] - 16);
				}
			}
			else if (zoneMask == 112)
			{
				negativeSign = 1;
			}
			zoneMask = 15;
			// Keeps the low nibble and adds 48 to every byte from position indexJ to 18, so each
			// one becomes an ASCII digit when that nibble is 0–9. An indexJ above 18 converts
			// nothing.
			for (indexL = indexJ; indexL <= 18u; indexL++)
			{
				int position = 18 + ((int)indexL - 1);
				_MF_WSBLOCK[position] = (byte)(_MF_WSBLOCK[position] & zoneMask);
				_MF_WSBLOCK[position] = (byte)(_MF_WSBLOCK[position] + 48);
			}
			if (negativeSign != 0)
			{
				// The sign always goes to the 18th byte of the field, offset 35, whatever indexX
				// is. For example, 'J' gives '1' (49), which becomes 113 ('q').
				_MF_WSBLOCK[18 + 17] = (byte)(_MF_WSBLOCK[18 + 17] + 64);
			}
		}

		[Callable]
		public int MFJS1100(QuabeVex.COBOL.Program.Reference HANDLE_OR_FD
		                   ,QuabeVex.COBOL.Program.Reference OPENERROR_CODE_OR_STATUS_CODE
		                   ,QuabeVex.COBOL.Program.Reference RECORD_AREA
		                   ,QuabeVex.COBOL.Program.Reference FILENAME
		                   ,QuabeVex.COBOL.Program.Reference Xstatus
		                   ,ref byte FILE_OP
		                   ,ref byte INDEXKEY
		                   ,ref byte xHANDLETYPE
		                   ,ref uint xHANDLESPECIFIED
		                   ,ref uint xFDREVSPECIFY
		                   ,ref byte xERRORTYPE
		                   ,ref byte xERRORFILEID
		                   ,ref byte xERRORFDRENAME
		                   ,ref byte xERRORWRITEOP)
		{
		// The struct lives on the stack for one call. _MF_INITDAT_mfjs1100 fills it before the
		// caller's buffer views and scalar arguments are copied in.
		_MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
		try{
		_MF_INITDAT_mfjs1100(ref _MF_LCDATA);
		_MF_LCDATA.handleBytes = HANDLE_OR_FD.Bytes;
		_MF_LCDATA.handleOffset = HANDLE_OR_FD.Index;
		_MF_LCDATA.statusCodeBytes = OPENERROR_CODE_OR_STATUS_CODE.Bytes;
		_MF_LCDATA.statusCodeOffset = OPENERROR_CODE_OR_STATUS_CODE.Index;
		_MF_LCDATA.recordAreaBytes = RECORD_AREA.Bytes;
		_MF_LCDATA.recordAreaOffset = RECORD_AREA.Index;
		_MF_LCDATA.fileNameBytes = FILENAME.Bytes;
		_MF_LCDATA.fileNameOffset = FILENAME.Index;
		_MF_LCDATA.extendedStatusBytes = Xstatus.Bytes;
		_MF_LCDATA.extendedStatusOffset = Xstatus.Index;
		_MF_LCDATA.fileOp = FILE_OP;
		_MF_LCDATA.indexKey = INDEXKEY;
		_MF_LCDATA.handleType = xHANDLETYPE;
		_MF_LCDATA.handleSpecified = xHANDLESPECIFIED;
		_MF_LCDATA.fdRevSpecify = xFDREVSPECIFY;
		_MF_LCDATA.errorType = xERRORTYPE;
		_MF_LCDATA.errorFileId = xERRORFILEID;
		_MF_LCDATA.errorFdRename = xERRORFDRENAME;
		_MF_LCDATA.errorWriteOp = xERRORWRITEOP;
		// Control.ProgramExit in the finally block runs even when the step throws. The ref
		// arguments below are copied back only when no exception occurs.
		_MF_PERFORM_423_2(ref _MF_LCDATA);
		} finally { Control.ProgramExit(_MF_LCDATA._MF_THREAD_ID); };
		FILE_OP = _MF_LCDATA.fileOp;
		INDEXKEY = _MF_LCDATA.indexKey;
		xHANDLETYPE = _MF_LCDATA.handleType;
		xHANDLESPECIFIED = _MF_LCDATA.handleSpecified;
		xFDREVSPECIFY = _MF_LCDATA.fdRevSpecify;
		xERRORTYPE = _MF_LCDATA.errorType;
		xERRORFILEID = _MF_LCDATA.errorFileId;
		xERRORFDRENAME = _MF_LCDATA.errorFdRename;
		xERRORWRITEOP = _MF_LCDATA.errorWriteOp;
		// The result is the instance field returnCode, so it keeps whatever value the steps last
		// left in it.
		return returnCode;}
		
			public void  _MF_CANCEL()
			{
				if (_MF_FIRST_TIME_1 != 0)
				  {
				  _MF_FIRST_TIME_1 = 0 ;
				  }
			}
			public mfjs1100()
			{
				// initialize object controls
				_MF_FIRST_TIME_1 = 0;
				// allocate working storage
				_MF_WSBLOCK=new byte[48];
			}
			[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
			private struct _MF_LCTYPE_1
			{
				 /// <summary>
				 /// The byte-array and offset pairs point into the caller's storage, so writes
				 /// reach the caller directly. The scalar fields are copies that the entry point
				 /// writes back on return.
				 /// </summary>
				 public byte[] handleBytes;
				 public int handleOffset;
				 public byte[] statusCodeBytes;
				 public int statusCodeOffset;
				 public byte[] recordAreaBytes;
				 public int recordAreaOffset;
				 public byte[] fileNameBytes;
				 public int fileNameOffset;
				 public byte[] extendedStatusBytes;
				 public int extendedStatusOffset;
				 public byte fileOp;
				 public byte indexKey;
				 public byte handleType;
				 public uint handleSpecified;
				 public uint fdRevSpecify;
				 public byte errorType;
				 public byte errorFileId;
				 public byte errorFdRename;
				 public byte errorWriteOp;
				 public QuabeVex.COBOL.Program.RunUnitThread _MF_THREAD_ID;
			}
	}
}
