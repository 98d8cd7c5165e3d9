using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Threading;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;
#pragma warning disable 618
namespace QuabeVex.COBOL.FileHandler
{
	// PROGRAM-ID.GARDELIO
	public partial class GARDELIO : IObjectControl
	{
		#region _MF_PERFORM_802794_213
		[SpecialNameAttribute]
		private void _MF_PERFORM_802794_213(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] LCDATA = this._MF_WSBLOCK;
			// GARDELIO.CPY: 353.0: ..|WRITE_INT2_xection.
			this._MF_PERFORM_802794_219(ref _MF_LCDATA);
			// GARDELIO.COB: 39.0: L-Check-For-Convert-Debug (?-THRU = 1)
			if (LCDATA[65074] == 1) {
				// GARDELIO.COB: 2345.0: Move  L-Check-For-Convert-Debug to  New-Lock-Status
				Buffer.BlockCopy(LCDATA, 64784, LCDATA, 64772, 4);
			} else {
				// GARDELIO.CPY: 334.0: ..|Alloc_New_Lock_xtatus.
				// GARDELIO.COB: 46.0: Move     Literal-Read-128 to New-Lock-Status
				Comp5.Store32bit((int)128, LCDATA, 64772);
				// GARDELIO.COB: 2460.0: Move  1 to L-Convert-Crlf
				_MF_LCDATA.art[_MF_LCDATA.aru+48] = (byte)1;
				// GARDELIO.COB: 587.0: Check-For-16-Bit
				if (LCDATA[37085] != 1) {
					// GARDELIO.CPY: 319.0: ..|_do_not_modify_byte_roffset_xx|OCCXX_xth_or_xow.
					this._MF_PERFORM_802794_77(ref _MF_LCDATA);
					// GARDELIO.COB: 46.0: Move     Literal-Read-128 to New-Lock-Status (16bit)
					Comp5.Store64bit((long)128, LCDATA, 64672);
				} else {
					// GARDELIO.CPY: 418.0: ..|R_c.
					this._MF_PERFORM_802794_44(ref _MF_LCDATA);
					Buffer.BlockCopy(LCDATA, 64680, LCDATA, 64672, 8);
				}
			}
			// GARDELIO.COB: 2472.0: Set-Lock
			if (LCDATA[35296] == (byte)'0') {
				// GARDELIO.COB: 2009.0: If  (L-With-Lock-Exists NOT = 1) AND
				if (LCDATA[64971] != 1 && LCDATA[65152] != 11) {
					// Byte 64987 is set only when neither the with-lock flag nor the 11 code is
					// present. The same test and flag appear in 212.
					LCDATA[64987] = 1;
					// GARDELIO.COB: 5032.0: Move      Literal-Write           to L-With-Function (1:2)
					Alphanumeric.CopyBlock(_MF_LCDATA.art, _MF_LCDATA.aru+6, _MF_LITBLOCK, 721, 2);
				}
				// GARDELIO.COB: 5533.0: If  File-Is-In-File-Table AND L-Table-Is-Current
				if (LCDATA[64545] != 0 && LCDATA[64544] == 1) {
					// GARDELIO.COB: 2179.0: Move      Literal-0 to L-New-File-State
					LCDATA[64977] = 0;
					// GARDELIO.COB: 2461.0: Move      0 to L-Access-Or-Error
					_MF_LCDATA.art[_MF_LCDATA.aru+119] = 0;
				} else {
					// GARDELIO.COB: 2178.0: Move      Literal-1 to L-New-File-State
					LCDATA[64977] = 1;
					// GARDELIO.COB: 2461.0: Move      1 to L-Access-Or-Error
					_MF_LCDATA.art[_MF_LCDATA.aru+119] = 1;
				}
				// GARDELIO.COB: 2369.0: Move     L-Open-Mode                   to L-New-File-Mode
				_MF_LCDATA.art[_MF_LCDATA.aru+43] = LCDATA[64979];
				// GARDELIO.COB: 5502.0: Move     New-OpenMode         to L-Open-Mode
				_MF_LCDATA.art[_MF_LCDATA.aru+50] = (byte)Comp5.Load32bitU(LCDATA, 64912, 4);
				// GARDELIO.COB: 2455.0: Move     L-Lock-Mask            to L-Share-Mode
				_MF_LCDATA.art[_MF_LCDATA.aru+48] = LCDATA[37438];
				// GARDELIO.COB: 2673.0: Move     New-Lock-Status to L-New-Lock-Status
				uint newLockStatus = Comp5.Load32bitU(LCDATA, 64780, 4);
				byte[] lockArea = _MF_LCDATA.art;
				byte[] target;
				int offset = _MF_LCDATA.aru+172;
				target = lockArea;
				int position = offset+4;
				int remaining = (int)newLockStatus;
				// Writes the low 4 bytes of newLockStatus big-endian: the last byte first,
				// shifting right 8 each pass, until position returns to offset. For 0x00000180 the
				// bytes come out 00 00 01 80.
				do {
					byte[] buffer = target;
					position--;
					int index = position;
					int current = remaining;
					remaining >>= 8;
					buffer[index] = (byte)current;
				} while (position != offset);
				// GARDELIO.COB: 2364.0: If L-Debug-Off OR L-Log-Cmd-On
				if (LCDATA[65074] == 0 || Comp5.Load32bitU(LCDATA, 64952, 4) == 2) {
					// GARDELIO.COB: 2673.0: Move     New-Lock-Status to L-New-Lock-Status(1:2)
					uint shortStatus = Comp5.Load32bitU(LCDATA, 64780, 4);
					byte[] shortArea = _MF_LCDATA.art;
					offset = _MF_LCDATA.aru;
					target = shortArea;
					int shortPosition = offset+2;
					int shortRemaining = (int)shortStatus;
					do {
						byte[] buffer = target;
						shortPosition--;
						int index = shortPosition;
						int current = shortRemaining;
						shortRemaining >>= 8;
						buffer[index] = (byte)current;
					} while (shortPosition != offset);
					// GARDELIO.COB: 2472.0: Move     Literal-Write-Locked to L-With-Function      (1:2)
					Alphanumeric.CopyBlock(_MF_LCDATA.art, _MF_LCDATA.aru+2, _MF_LITBLOCK, 696, 2);
				} else {
					// GARDELIO.COB: 2673.0: Move     New-Lock-Status to L-New-Lock-Status
					uint fullStatus = Comp5.Load32bitU(LCDATA, 64780, 4);
					byte[] fullArea = _MF_LCDATA.art;
					offset = _MF_LCDATA.aru;
					target = fullArea;
					int fullPosition = offset+4;
					int fullRemaining = (int)fullStatus;
					do {
						byte[] buffer = target;
						fullPosition--;
						int index = fullPosition;
						int current = fullRemaining;
						fullRemaining >>= 8;
						buffer[index] = (byte)current;
					} while (fullPosition != offset);
				}
				byte[] readArea = _MF_LCDATA.art;
				offset = _MF_LCDATA.aru;
				target = readArea;
				int readEnd = offset+1;
				// Reads the first two bytes of the lock area as a big-endian 16-bit value. The
				// loop runs once because readEnd is offset+1.
				int readValue = target[offset];
				do {
					int shifted = readValue << 8;
					byte[] buffer = target;
					offset++;
					readValue = shifted+buffer[offset];
				} while (offset != readEnd);
				// Adds 12288 (0x3000) to the 16-bit status. For example 0x0080 becomes 0x3080. The
				// write-back below keeps only the low 2 bytes, so any carry past 0xFFFF is lost.
				int adjusted = readValue+12288;
				byte[] writeArea = _MF_LCDATA.art;
				offset = _MF_LCDATA.aru;
				target = writeArea;
				readEnd = offset+2;
				remaining = adjusted;
				do {
					byte[] buffer = target;
					readEnd--;
					int index = readEnd;
					int current = remaining;
					remaining >>= 8;
					buffer[index] = (byte)current;
				} while (readEnd != offset);
				// GARDELIO.COB: 5495.0: Move     New-Lock-Wait to L-Wait-Time
				uint waitTime = Comp5.Load32bitU(LCDATA, 64900, 4);
				byte[] waitArea = _MF_LCDATA.art;
				offset = _MF_LCDATA.aru+140;
				target = waitArea;
				readEnd = offset+2;
				remaining = (int)waitTime;
				do {
					byte[] buffer = target;
					readEnd--;
					int index = readEnd;
					int current = remaining;
					remaining >>= 8;
					buffer[index] = (byte)current;
				} while (readEnd != offset);
				// GARDELIO.COB: 2180.0: Move      New-Lock-Kind to L-Share-Kind
				_MF_LCDATA.art[_MF_LCDATA.aru+136] = (byte)Comp5.Load32bitU(LCDATA, 64920, 4);
				// The constants 2, 4 and 4 fill the three bytes after the share kind. They are
				// written after that byte on every success path.
				_MF_LCDATA.art[_MF_LCDATA.aru+137] = 2;
				_MF_LCDATA.art[_MF_LCDATA.aru+138] = 4;
				_MF_LCDATA.art[_MF_LCDATA.aru+139] = 4;
				// GARDELIO.COB: 2398.0: Move     ZA-Cntxt          to L-Thread-Reserved
				Buffer.BlockCopy(LCDATA, 65072, _MF_LCDATA.art, _MF_LCDATA.aru+46, 2);
				// GARDELIO.COB: 2399.0: Move     GH-Thread         to L-Thread-Thread
				_MF_LCDATA.art[_MF_LCDATA.aru+142] = LCDATA[65075];
				// GARDELIO.COB: 2400.0: Move     GH-Instance       to L-Thread-Instance
				_MF_LCDATA.art[_MF_LCDATA.aru+143] = LCDATA[65076];
				// GARDELIO.COB: 5496.0: Move     XD-Process-Handle to L-Process-Id
				ulong processHandle = Comp5.Load64bitU(LCDATA, 65008, 8);
				byte[] processArea = _MF_LCDATA.art;
				offset = _MF_LCDATA.aru+144;
				target = processArea;
				readEnd = offset+8;
				long processRemaining = (long)processHandle;
				// All 8 bytes of the process handle are written big-endian at offsets 144..151.
				do {
					byte[] buffer = target;
					readEnd--;
					int index = readEnd;
					long current = processRemaining;
					processRemaining >>= 8;
					buffer[index] = (byte)current;
				} while (readEnd != offset);
			}
		}
		#endregion // _MF_PERFORM_802794_213
		#region _MF_PERFORM_802794_203
		[SpecialNameAttribute]
		private void _MF_PERFORM_802794_203(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] LCDATA = this._MF_WSBLOCK;
			// GARDELIO.COB: 34.0: GARDELIO-open-extended 
			if (LCDATA[64979] == 1) {
				// Open mode 1 stores 1 at 64936 and the first literal set; every other mode stores
				// 2 and a second set. 212 subtracts this value, so the two must stay consistent.
				Comp5.Store32bit((int)1, LCDATA, 64936);
				// GARDELIO.COB: 46.0: Move     Literal-Mask-Read     to New-Lock-Status
				Buffer.BlockCopy(_MF_LITBLOCK, 2993, LCDATA, 64960, 2);
				// GARDELIO.COB: 46.0: Move     Literal-Write         to New-Lock-OpenMode
				Buffer.BlockCopy(_MF_LITBLOCK, 696, LCDATA, 64962, 2);
				// GARDELIO.COB: 46.0: Move     Literal-Mask-3        to New-Lock-OpenModeMask
				Buffer.BlockCopy(_MF_LITBLOCK, 2995, LCDATA, 64964, 2);
			} else {
				// GARDELIO.COB: 46.0: Move     Literal-2-Writeonly-Open to New-OpenMode
				Comp5.Store32bit((int)2, LCDATA, 64936);
				// GARDELIO.COB: 46.0: Move     Literal-Mask-Write    to New-Lock-Status
				Buffer.BlockCopy(_MF_LITBLOCK, 2997, LCDATA, 64960, 2);
				// GARDELIO.COB: 46.0: Move     Literal-Write         to New-Lock-OpenMode
				Buffer.BlockCopy(_MF_LITBLOCK, 2999, LCDATA, 64962, 2);
				// GARDELIO.COB: 46.0: Move     Literal-Mask-2        to New-Lock-OpenModeMask
				Buffer.BlockCopy(_MF_LITBLOCK, 3001, LCDATA, 64964, 2);
			}
		}
		#endregion // _MF_PERFORM_802794_203
		#region _MF_PERFORM_802794_212
		[SpecialNameAttribute]
		private void _MF_PERFORM_802794_212(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] LCDATA = this._MF_WSBLOCK;
			// The 33 status is checked before the 98 status, so a set 64981 byte always wins. The
			// 98 status applies only for open mode 1 with a length above 32767.
			if (LCDATA[64981] != 0) {
				// GARDELIO.COB: 46.0: Move     Literal-CBLDC-124 to File-Status-Code
				Alphanumeric.CopyBlock(LCDATA, 35296, _MF_LITBLOCK, 735, 2);
				// GARDELIO.COB: 46.0: Move     Literal-Filestatus-33 to File-Status-Number
				ut = (byte)33;
			} else if (LCDATA[64979] == 1 && Comp5.Load32bitU(LCDATA, 37372, 4) > 32767) {
				// GARDELIO.COB: 1840.0: If   (FH--Open-Mode = Literal-1)
				// GARDELIO.COB: 46.0: Move     Literal-Filestatus-98 to File-Status-Code
				Alphanumeric.CopyBlock(LCDATA, 35296, _MF_LITBLOCK, 3003, 2);
			}
			// GARDELIO.COB: 2462.0: If FH--SuccessStatus
			if (LCDATA[35296] == (byte)'0') {
				// GARDELIO.CPY: 353.0: ..|UNLOCK_START
				this._MF_PERFORM_802794_203(ref _MF_LCDATA);
				// GARDELIO.COB: 2673.0: Subtract New-Lock-OpenMode FROM New-Lock-Status
				Buffer.BlockCopy(LCDATA, 64784, LCDATA, 64780, 4);
				// Both values are read as unsigned, but the result is stored through an int cast.
				// If the open mode is larger than the status, the stored value wraps around
				// instead of going negative.
				Comp5.Store32bit((int)(Comp5.Load32bitU(LCDATA, 64780, 4)-Comp5.Load32bitU(LCDATA, 64936, 4)), LCDATA, 64780);
				// GARDELIO.COB: 1049.0: SET to value address of the data item.
				Buffer.BlockCopy(LCDATA, 64780, LCDATA, 64776, 4);
				// GARDELIO.COB: 1050.0: Offset the address by Literal-Offset-2.
				Comp5.Store32bit((int)(Comp5.Load32bitU(LCDATA, 64776, 4)-2), LCDATA, 64776);
				// GARDELIO.COB: 2472.0: Move     Literal-FH-debug-log to FH--file-setting-active
				Alphanumeric.CopyBlock(LCDATA, 64952, _MF_LITBLOCK, 0, 4);
				// GARDELIO.COB: 1049.0: SET the value address of the data item to FH--status-password.
				Buffer.BlockCopy(LCDATA, 64792, LCDATA, 64800, 4);
				// GARDELIO.COB: 1050.0: Offset the address by New-Lock-OpenMode.
				Comp5.Store32bit((int)(Comp5.Load32bitU(LCDATA, 64800, 4)+Comp5.Load32bitU(LCDATA, 64936, 4)), LCDATA, 64800);
				// GARDELIO.COB: 0.0: Memset(16384 LitAll_0)
				Alphanumeric.InitBlock(_MF_LCDATA.art, _MF_LCDATA.aru, (byte)0, (int)16384);
				// GARDELIO.CPY: 305.0: ..|UNLOCK_TAIL
				this._MF_PERFORM_802794_220(ref _MF_LCDATA);
				// GARDELIO.COB: 529.0: IF FH--open-mode NOT = Literal-1
				if (LCDATA[64979] != 1) {
					// GARDELIO.COB: 2464.0: Move FH--file-password-group to File-Ext-Status
					Buffer.BlockCopy(LCDATA, 28928, _MF_LCDATA.art, _MF_LCDATA.aru+71, 4);
				}
				// GARDELIO.COB: 2467.0: Move FH--file-lock-status       to File-Lock-Status
				uint lockStatus = Comp5.Load32bitU(LCDATA, 64792, 4);
				byte[] lockArea = _MF_LCDATA.art;
				byte[] target;
				int offset = _MF_LCDATA.aru+13;
				target = lockArea;
				int position = offset+2;
				int remaining = (int)lockStatus;
				do {
					byte[] buffer = target;
					position--;
					int index = position;
					int current = remaining;
					remaining >>= 8;
					buffer[index] = (byte)current;
				} while (position != offset);
				// GARDELIO.COB: 460.0: If  (FH--With-Lock-Exists NOT = 1) AND
				if (LCDATA[64971] != 1 && LCDATA[65152] != 11) {
					LCDATA[64987] = 1;
					// GARDELIO.COB: 2466.0: Move     Literal-Write         to File-Ext-Func
					_MF_LCDATA.art[_MF_LCDATA.aru+12] = 1;
				}
				// GARDELIO.COB: 2445.0: Move  GH-Thread  to File-Lock-Thread
				uint threadValue = Comp5.Load32bitU(LCDATA, 64780, 4);
				byte[] threadArea = _MF_LCDATA.art;
				offset = _MF_LCDATA.aru+6;
				target = threadArea;
				position = offset+2;
				int threadRemaining = (int)threadValue;
				do {
					byte[] buffer = target;
					position--;
					int index = position;
					int current = threadRemaining;
					threadRemaining >>= 8;
					buffer[index] = (byte)current;
				} while (position != offset);
				// GARDELIO.COB: 2445.0: Move  ZA-Process-Id  to File-Lock-Process
				uint processId = Comp5.Load32bitU(LCDATA, 64900, 4);
				byte[] processArea = _MF_LCDATA.art;
				offset = _MF_LCDATA.aru+8;
				target = processArea;
				position = offset+2;
				int processRemaining = (int)processId;
				do {
					byte[] buffer = target;
					position--;
					int index = position;
					int current = processRemaining;
					processRemaining >>= 8;
					buffer[index] = (byte)current;
				} while (position != offset);
				// GARDELIO.COB: 2450.0: Move Literal-29 to  File-Lock-Structure (id 1 already set)
				Buffer.BlockCopy(_MF_LITBLOCK, 2969, _MF_LCDATA.art, _MF_LCDATA.aru, 6);
				// GARDELIO.COB: 2448.0: Move  Literal-2 to  File-Lock-Version
				_MF_LCDATA.art[_MF_LCDATA.aru+11] = 2;
				// GARDELIO.COB: 2447.0: Move  ZA-Cntxt         to File-Lock-Reserved
				Buffer.BlockCopy(LCDATA, 65072, _MF_LCDATA.art, _MF_LCDATA.aru+19, 2);
				// GARDELIO.COB: 2498.0: MOVE FH--ident   TO File-Timer-Area
				Buffer.BlockCopy(LCDATA, 65008, LCDATA, 35368, 8);
				// GARDELIO.CPY: 221.0: ..|AXPROCESSID
				this._MF_PERFORM_802794_221(ref _MF_LCDATA);
				// Only the low 4 bytes of the 8-byte timer are written, big-endian, at offsets
				// 15..18.
				ulong timer = Comp5.Load64bitU(LCDATA, 35368, 8);
				byte[] timerArea = _MF_LCDATA.art;
				offset = _MF_LCDATA.aru+15;
				target = timerArea;
				position = offset+4;
				long timerRemaining = (long)timer;
				do {
					byte[] buffer = target;
					position--;
					int index = position;
					long current = timerRemaining;
					timerRemaining >>= 8;
					buffer[index] = (byte)current;
				} while (position != offset);
				// GARDELIO.COB: 629.0: If  FH-Open-Mode = Literal-1 AND  FH--FCD--file-adv-area NOT = LitAll_00
				if (LCDATA[64979] == 1 && LCDATA[37442] == 1 && (LCDATA[37459]&8) == 0) {
					// GARDELIO.COB: 46.0: Move     Compute-8             to FH--record-position
					Comp5.Store64bit((long)Comp5.Load32bitU(LCDATA, 37372, 4), LCDATA, 64680);
					// GARDELIO.COB: 475.0: Add    Literal-1        to FH--record-position
					Comp5.Store64bit((long)(Comp5.Load64bitU(LCDATA, 64680, 8)+1), LCDATA, 64680);
					// GARDELIO.COB: 475.0: Multiply FH--FCD--file-adv-recsize  BY fh--record-position
					Comp5.Store64bit((long)(Comp5.Load64bitU(LCDATA, 64680, 8)*Comp5.Load64bitU(LCDATA, 37312, 8)), LCDATA, 64680);
				} else {
					// GARDELIO.COB: 46.0: Move     Literal-Low-Value     to FH--record-position
					// GARDELIO.CPY: 418.0: ..|R_c.
					this._MF_PERFORM_802794_44(ref _MF_LCDATA);
				}
				// GARDELIO.COB: 2467.0: Move     FH--file-position     to File-Pos
				Buffer.BlockCopy(LCDATA, 64680, LCDATA, 64672, 8);
			}
		}
		#endregion // _MF_PERFORM_802794_212
		#region _MF_PERFORM_802794_187
		[SpecialNameAttribute]
		private void _MF_PERFORM_802794_187(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] LCDATA = this._MF_WSBLOCK;
			// GARDELIO.COB: 375.0: EVALUATE TRUE
			if (LCDATA[64971] == 1 || LCDATA[64991] != 0) {
				// GARDELIO.COB: 2382.0: Move      Literal-0 to L-Convert-ID
				LCDATA[64980] = 0;
			} else if (LCDATA[37085] == 1 || LCDATA[37085] == 2 || LCDATA[37085] == 3) {
				// GARDELIO.COB: 2385.0: When L-Open-Mode = 1 or 2 or 3
				// GARDELIO.COB: 2386.0: Move      Literal-3 to L-Convert-ID
				LCDATA[64980] = 3;
			} else if (LCDATA[65074] == 0) {
				// GARDELIO.COB: 2383.0: When (not L-Debug-On ) 
				// GARDELIO.COB: 2384.0: Move      Literal-2 to L-Convert-ID
				LCDATA[64980] = 2;
			} else {
				// GARDELIO.COB: 2377.0: When Other
				// GARDELIO.COB: 2387.0: Move      Literal-2 to L-Convert-ID
				LCDATA[64980] = 2;
			}
		}
		#endregion // _MF_PERFORM_802794_187
		#region _MF_PERFORM_802794_218
		[SpecialNameAttribute]
		private void _MF_PERFORM_802794_218(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] LCDATA = this._MF_WSBLOCK;
			// GARDELIO.CPY: 222.0: ..|AX_BEGINNING
			this._MF_PERFORM_802794_626(ref _MF_LCDATA);
			// The current position is updated only when 626 leaves a success status.
			if (LCDATA[35296] == (byte)'0') {
				// GARDELIO.CPY: 330.0: ..|B_cd.
				this._MF_PERFORM_802794_628(ref _MF_LCDATA);
				// GARDELIO.COB: 2500.0: Move           FH--Files-in-file       to FH--FCD--CurrentPos
				Buffer.BlockCopy(LCDATA, 35460, LCDATA, 64816, 4);
			}
		}
		#endregion // _MF_PERFORM_802794_218
		#region _MF_PERFORM_802794_211
		[SpecialNameAttribute]
		private void _MF_PERFORM_802794_211(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] LCDATA = this._MF_WSBLOCK;
			// GARDELIO.COB: 2356.0: IF ( FH--ver4 ) AND (FH--open-mode NOT = 1 ) AND (FH--open-mode NOT = 3)
			if (LCDATA[37085] != 1 && LCDATA[37085] != 3) {
				// GARDELIO.CPY: 139.0: ..|Decode_FCD2_Restart.
				this._MF_PERFORM_802794_217(ref _MF_LCDATA);
			} else {
				// GARDELIO.CPY: 357.0: ..|Decode_FCD3_tart.
				this._MF_PERFORM_802794_41(ref _MF_LCDATA);
				if (LCDATA[35296] == (byte)'0') {
					// GARDELIO.CPY: 334.0: ..|DEBUG255
					this._MF_PERFORM_802794_193(ref _MF_LCDATA);
					// GARDELIO.COB: 530.0: AND FH--debug-setting-active (1:1) NOT = LitAll_x
					if (LCDATA[65074] != 0 && LCDATA[37085] == 1) {
						Alphanumeric.CopyBlock(LCDATA, 35296, _MF_LITBLOCK, 2963, 2);
					}
				}
				// Status 2963 is forced on a success result only for open mode 1 with bit 1 of
				// 37459 clear and op-code 8 or 9.
				if (LCDATA[35296] == (byte)'0' && (LCDATA[37459]&1) == 0 && LCDATA[37085] == 1) {
					// GARDELIO.COB: 460.0: AND  FH--fcd--op-code              = Literal-SEQREAD or Literal-READNEXT 
					if (LCDATA[37441] == 8 || LCDATA[37441] == 9) {
						Alphanumeric.CopyBlock(LCDATA, 35296, _MF_LITBLOCK, 2963, 2);
					}
				}
			}
			// GARDELIO.COB: 2437.0: Move           FH--file-setting-active        to FH--Last-file-setting-active
			Buffer.BlockCopy(LCDATA, 64820, LCDATA, 64816, 4);
			// 218 runs only when debug is off and the status is still a success after the steps
			// above.
			if (LCDATA[65074] == 0 && LCDATA[35296] == (byte)'0') {
				// GARDELIO.CPY: 97.0: ..|DEBUG
				this._MF_PERFORM_802794_218(ref _MF_LCDATA);
			}
			// GARDELIO.CPY: 138.0: ..|UNLOCK_CALL
			// GARDELIO.COB: 2472.0: If     FH--successStatus and FH--InsideTransaction
			if (LCDATA[64971] == 1 && LCDATA[35296] == (byte)'0') {
				// GARDELIO.COB: 46.0: Move Literal-2 to FH--Unlock-Mode
				Comp5.Store32bit((int)2, LCDATA, 37072);
				// GARDELIO.CPY: 329.0: ..|UNLOCK_RECORD
				this._MF_PERFORM_802794_189(ref _MF_LCDATA);
			}
			// GARDELIO.COB: 2337.0: If  ( FH--ver4 ) AND ( FH--Line-At-EOP )
			if (LCDATA[37095] != 0) {
				// GARDELIO.CPY: 327.0: ..|R_cd.
				this._MF_PERFORM_802794_39(ref _MF_LCDATA);
			}
		}
		#endregion // _MF_PERFORM_802794_211
		#region _MF_PERFORM_802794_210
		[SpecialNameAttribute]
		private void _MF_PERFORM_802794_210(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] LCDATA = this._MF_WSBLOCK;
			// GARDELIO.COB: 2665.0: Move   Fe--block-length to FE--Block-Length-16
			Buffer.BlockCopy(LCDATA, 35500, LCDATA, 65056, 4);
			// GARDELIO.COB: 2665.0: Move   Fe--block-length to FE--Block-Length
			Buffer.BlockCopy(LCDATA, 35500, LCDATA, 65060, 4);
			// GARDELIO.COB: 82.0: IF FE--Record-Length-Multiplier NOT = ZERO
			uint blockLength = Comp5.Load32bitU(LCDATA, 65060, 4);
			byte multiplier = LCDATA[65076];
			// GARDELIO.COB: 0.0: Div  Fe--Record-Length-Multiplier into FE--Block-Length
			if (multiplier > 0) {
				// Division only happens when the multiplier is nonzero, so a zero multiplier
				// leaves the copied block length unchanged instead of throwing. The division is
				// integer: 1000/3 stores 333.
				Comp5.Store32bit((int)(blockLength/multiplier), LCDATA, 65060);
			}
			// GARDELIO.COB: 1840.0: If   (FE--Block-Length-16  NOT = Zero)
			if (Comp5.Load32bitU(LCDATA, 65056, 4) != 0) {
				// GARDELIO.COB: 2466.0: Move           FE--Block-Length-16   to FH--Record-Length
				Buffer.BlockCopy(LCDATA, 65056, LCDATA, 35396, 4);
				// GARDELIO.CPY: 151.0: ..|ENDCHAR_NULL
				this._MF_PERFORM_802794_136(ref _MF_LCDATA);
				// Adds the value at 64952 to the record length after the 136 call, then copies the
				// sum to the to-block size. An unsigned sum past 32 bits wraps around.
				Comp5.Store32bit((int)(Comp5.Load32bitU(LCDATA, 35396, 4)+Comp5.Load32bitU(LCDATA, 64952, 4)), LCDATA, 35396);
				// GARDELIO.COB: 460.0: Move           FH--Record-Length          to FE--To-Block-Size
				Buffer.BlockCopy(LCDATA, 35396, LCDATA, 65052, 4);
			}
		}
		#endregion // _MF_PERFORM_802794_210
		#region _MF_PERFORM_802794_193
		[SpecialNameAttribute]
		private void _MF_PERFORM_802794_193(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] LCDATA = this._MF_WSBLOCK;
			// GARDELIO.CPY: 315.0: ..|Tr_p3.
			this._MF_PERFORM_802794_45(ref _MF_LCDATA);
			// GARDELIO.COB: 460.0: If (FH--FH--status = Literal-35) or (FH--FH--status = Literal-37) or (FH--FH--status = Literal-39 AND FH--FCD--file-org-param = Literal-video)
			if (Alphanumeric.CompareAlphaToAlpha(LCDATA, 35296, _MF_LITBLOCK, 1087, 2) == 0 || Alphanumeric.CompareAlphaToAlpha(LCDATA, 35296, _MF_LITBLOCK, 2905, 2) == 0 || Alphanumeric.CompareAlphaToAlpha(LCDATA, 35296, _MF_LITBLOCK, 2879, 2) == 0 && (LCDATA[37449]&64) == 64) {
				// GARDELIO.COB: 767.0: MOVE LitAll_x to fe--res
				Alphanumeric.InitBlock(LCDATA, 35664, (byte)'\u0000', (int)16);
				// GARDELIO.COB: 0.0: LENGTH fe--res
				// GARDELIO.COB: 46.0: Move     Compute-11    to FH--file-size
				int result = FileAPI.CBL_CHECK_FILE_EXIST(new Reference(LCDATA, 37992, 260, -1744830464), new Reference(LCDATA, 35664, 16, -1744830464));
				byte[] target = LCDATA;
				int cursor = result;
				// Stores the call result big-endian at 15464..15467; each shift feeds the next
				// lower byte, so the most significant byte goes to 15464.
				target[15467] = (byte)cursor;
				target[15466] = (byte)(cursor >>= 8);
				target[15465] = (byte)(cursor >>= 8);
				target[15464] = (byte)(cursor >>= 8);
				// GARDELIO.COB: 2450.0: Move Literal-23 to  FH--FH--status
				Alphanumeric.CopyBlock(LCDATA, 35296, _MF_LITBLOCK, 324, 2);
				byte[] sizeArea = LCDATA;
				cursor = 35664;
				target = sizeArea;
				int sizeEnd = cursor+7;
				// Folds bytes 35664 to 35671 into one big-endian value; highSize is a long, so all
				// 8 bytes fit without loss.
				long highSize = (int)target[cursor];
				do {
					long shifted = highSize << 8;
					byte[] buffer = target;
					cursor = 1+cursor;
					highSize = shifted+(int)buffer[cursor];
				} while (cursor != sizeEnd);
				// Any nonzero byte in the 12-byte fe--res result (bytes 0 to 7 folded into
				// highSize, bytes 8 to 11 tested directly) makes this return and leaves status 23
				// set.
				if ((ulong)highSize > 0 || (((LCDATA[35672] << 8)+LCDATA[35673] << 8)+LCDATA[35674] << 8)+LCDATA[35675] != 0) {
					// EXIT
					return;
				}
				// Only op-codes 8, 9 and 16 mark the debug byte as 255 when the existence check
				// gives all zeros.
				if (LCDATA[37441] == 8 || LCDATA[37441] == 9 || LCDATA[37441] == 16) {
					LCDATA[65074] = (byte)255;
				}
			// GARDELIO.COB: 1951.0: ELSE
			} else {
				// GARDELIO.CPY: 315.0: ..|Tr_p_bi.
				this._MF_PERFORM_802794_47(ref _MF_LCDATA);
				// The pad byte is copied only when byte 35298 is nonzero. Otherwise the debug byte
				// keeps its value.
				if (LCDATA[35298] != 0) {
					// GARDELIO.COB: 609.0: 		MOVE FH--FCD--PAD-OR-REC-PREFIX (1:1)  	TO WS-Convert-1-1 
					LCDATA[65074] = _MF_LCDATA.art[_MF_LCDATA.aru+42];
				}
			}
		}
		#endregion // _MF_PERFORM_802794_193
	}
}
#pragma warning restore 618
