/*
 * Parses a character date against a picture string and fills the shared DATE-FIELDS record with
 * the year, month, day and other parts it finds, reporting errors through a 12-byte feedback area.
 * _CEECBLDY binds the caller references, then calls _MF_INITDAT_000000A9 to load the name tables
 * once and attach four named external records. It runs _MF_PERFORM_169_0 and, when the feedback
 * area is uniform, _MF_PERFORM_169_1. That parse writes one term per date part into PICTURE-TERMS,
 * flags picture bytes in DELIMITER-TABLE, ranks terms by position, then extracts them left to
 * right while shifting the 80-byte input at working-storage offset 824. Methods share state only
 * through instance fields and the 1152-byte working-storage block, so call order matters.
 */
using System;
using System.Runtime;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;
[CallableAttribute()]
[CharsetAttribute("ASCII")]
[SettingsAttribute(0, 19620, 0)]
public partial class CEECBLDY: IObjectControl {
	#pragma warning disable 0169, 0649
	/// <summary>
	/// Holds the byte array and start offset of each caller reference and of the MF-LE-EXTERNAL
	/// record for one call. It is rebuilt on every call and passed by ref, so a method that nulls
	/// or redirects the feedback array changes it for every later step.
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	private struct _MF_LCTYPE_1 {
		public byte[] leExternal;
		public int leExternalOffset;
		public byte[] inputDate;
		public int inputDateOffset;
		public byte[] picture;
		public int pictureOffset;
		public byte[] result;
		public int resultOffset;
		public byte[] _MF_LINK_FC;
		public int _MF_LNKO_FC;
		public byte[] extraParm;
		public int extraParmOffset;
	}
	
	#pragma warning restore 0169, 0649

	/// <summary>
	/// One-based position in the picture being scanned. SetPictureTerm and SetYearTerm store it as
	/// the term's start, and the token branches advance it past the matched token.
	/// </summary>
	private short picturePos;

	/// <summary>
	/// Running count of leading filler bytes removed from the input by _MF_PERFORM_169_3; it is
	/// added to, not reset, inside that method.
	/// </summary>
	private short leadingSpaces;

	/// <summary>
	/// Scratch byte: the matched weekday index in _MF_PERFORM_169_9, and the shift amount in
	/// _MF_PERFORM_169_13.
	/// </summary>
	private byte Temp1_00006E8B;

	/// <summary>
	/// Scratch byte set by the per-month or per-weekday switches: the expected name length for name
	/// terms, or the padding count for the 4-byte table match.
	/// </summary>
	private byte Temp2_00006EEF;

	private ushort Temp3_00006FB3;

	private ushort Temp4_00007017;

	/// <summary>
	/// Set to 1 only when a term with year code 245 is extracted; IsFourDigitYear reads it.
	/// </summary>
	private byte fourDigitYear;

	private byte auxFlag;

	private ushort spareCounter;

	private byte codesetFunction;

	/// <summary>
	/// When 1, _MF_PERFORM_169_2 runs the three CODESET conversions; it is cleared to 0 on first
	/// initialization.
	/// </summary>
	private byte parentAscii;

	/// <summary>
	/// One-based position just past a numeric field, that is, its start plus its width.
	/// NeedsPadding uses it to look up the delimiter flag of the following picture byte.
	/// </summary>
	private int delimiterPos;

	/// <summary>
	/// Loop index for the 7-entry weekday search. A failed search leaves it at 8, which the code
	/// after the loop treats as an error.
	/// </summary>
	private int weekdayIndex;

	/// <summary>
	/// Loop index for the 12-entry month-name search. It ends at 13 when nothing matched.
	/// </summary>
	private int monthIndex;

	/// <summary>
	/// Loop index for the 12-entry 4-byte table search. It ends at 13 when nothing matched.
	/// </summary>
	private int romanIndex;

	/// <summary>
	/// Value that _CEECBLDY returns. Only the CODESET calls assign it after initialization, so it
	/// stays 0 unless that path runs.
	/// </summary>
	internal int returnCode;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private ObjectControl _MF_control;

	/// <summary>
	/// Bytes of the DATE-FIELDS external record, with ph as its offset. Extracted parts are written
	/// here: year at 0 to 3, month at 4, day at 6, hour at 8 and a 3-digit day number at 22.
	/// </summary>
	public byte[] pg;

	public int ph;

	/// <summary>
	/// Bytes of the PICTURE-TERMS record, with pj as its offset. Each slot starts with a code byte,
	/// followed by the term's position and width.
	/// </summary>
	public byte[] pi;

	public int pj;

	/// <summary>
	/// Bytes of the DELIMITER-TABLE record, with pl as its offset. It holds a packed-decimal count
	/// followed, from pl + 2, by one flag byte per picture position.
	/// </summary>
	public byte[] pk;

	public int pl;

	/// <summary>
	/// Handles to called programs, each loaded on first use and kept for later calls.
	/// _MF_PERFORM_169_2 fills slots 1 to 3 with CODESET instances.
	/// </summary>
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_1;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_2;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_3;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_4;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_5;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_6;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_7;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_8;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_9;

	/// <summary>
	/// 0 until the first call has copied the name tables into working storage. _MF_CANCEL sets it
	/// back to 0, so the next call reloads them.
	/// </summary>
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private int _MF_FIRST_TIME_1;

	/// <summary>
	/// Working storage laid out by fixed offsets. Weekday names are at 16 (7 × 20), month names at
	/// 296 (12 × 20), a 4-byte table at 776 (12 × 4), the input at 824 (80), a scratch copy at 904
	/// (80), picture length at 984, picture bytes at 986, rank bytes at 1086 to 1090 and the
	/// CODESET parameter at 1144.
	/// </summary>
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private byte[] _MF_WSBLOCK;

	/// <summary>
	/// Constant byte pool. Every numeric literal offset in this class, such as 13, 38 or 1905,
	/// indexes into it, and the first call copies the name tables from it.
	/// </summary>
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private static readonly byte[] _MF_LITBLOCK;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	public virtual ObjectControl _MF_CONTROL {
		get {
			return _MF_control;
		}
		set {
			_MF_control = value;
		}
	}

	/// <summary>
	/// Only the first-time flag and the working-storage buffer are set here; the tables are filled
	/// lazily by _MF_INITDAT_000000A9.
	/// </summary>
	public CEECBLDY() {
		this._MF_FIRST_TIME_1 = 0;
		this._MF_WSBLOCK = new byte[1152];
	}

	/// <summary>
	/// Reads a signed big-endian 16-bit value: the high byte is sign-extended through sbyte. Bytes
	/// 0x01 0x2C give 300, and 0xFF 0xFE give -2.
	/// </summary>
	private static int LoadBinary2(byte[] buffer, int offset) {
		return ((sbyte)buffer[offset] << 8) + buffer[offset + 1];
	}

	/// <summary>
	/// Writes the low 16 bits of value big-endian, the inverse of LoadBinary2; higher bits are
	/// dropped.
	/// </summary>
	private static void StoreBinary2(int value, byte[] buffer, int offset) {
		buffer[offset + 1] = (byte)(value);
		buffer[offset] = (byte)(value >> 8);
	}

	/// <summary>
	/// Compares the picture bytes starting at the current position with a literal of the same
	/// length. A picture ending before the literal does still compares the working-storage bytes
	/// that follow.
	/// </summary>
	private bool PictureMatches(int literalOffset, int length) {
		return Alphanumeric.CompareAlphaToAlphaE(this._MF_WSBLOCK, (986 + this.picturePos - 1), _MF_LITBLOCK, literalOffset, length, length) == 0;
	}

	/// <summary>
	/// Fills a term slot in PICTURE-TERMS. The code byte goes at termOffset, the position as a
	/// 3-digit display number at +1 to +3 (modulo 1000) and a 2-byte width from the literal pool at
	/// +4.
	/// </summary>
	private void SetPictureTerm(int termOffset, byte termCode, int lengthLiteral) {
		this.pi[this.pj + termOffset] = termCode;
		Display.Store32bitTIE((this.picturePos % 1000), this.pi, (this.pj + termOffset + 1), 3);
		Alphanumeric.CopyBlock(this.pi, (this.pj + termOffset + 4), _MF_LITBLOCK, lengthLiteral, 2);
	}

	/// <summary>
	/// Fills the year slot, which differs from the others: its position is a binary halfword at 4
	/// to 5 rather than display digits, and its width is at 6 to 7.
	/// </summary>
	private void SetYearTerm(byte termCode, int lengthLiteral) {
		this.pi[this.pj + 3] = termCode;
		StoreBinary2(this.picturePos, this.pi, this.pj + 4);
		Alphanumeric.CopyBlock(this.pi, (this.pj + 6), _MF_LITBLOCK, lengthLiteral, 2);
	}

	/// <summary>
	/// Marks the DELIMITER-TABLE entry for the current picture position. Positions outside 1..255
	/// throw a subscript overflow instead of writing past the table.
	/// </summary>
	private void SetPositionFlag(byte flag) {
		int nn1 = this.picturePos - 1;
		if (nn1 >= 255 || nn1 < 0) {
			throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
		}
		this.pk[this.pl + 2 + nn1] = flag;
	}

	/// <summary>
	/// Decides whether a non-numeric 2-byte field should be treated as one digit. It is true when
	/// the picture byte just after the field is flagged 232, or when the field's end reaches the
	/// picture length at working-storage 984. Position 4 and width 2 give delimiterPos 6, so entry
	/// index 5 is checked.
	/// </summary>
	private bool NeedsPadding(int positionOffset, int lengthOffset) {
		byte[] _MF_WSPTR = this._MF_WSBLOCK;
		int nn1;
		if (Display.Load32bitTI(this.pi, (this.pj + positionOffset), 3) >= 1) {
			nn1 = this.delimiterPos - 1;
			if (nn1 >= 255 || nn1 < 0) {
				throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
			}
			if (this.pk[this.pl + 2 + nn1] == 232) {
				return true;
			}
		}
		return !(Display.Load32bitTI(this.pi, (this.pj + positionOffset), 3) + LoadBinary2(this.pi, this.pj + lengthOffset) < LoadBinary2(_MF_WSPTR, 984));
	}

	/// <summary>
	/// Takes a one-digit field: it saves the input to offset 904 and copies it back shifted right
	/// one byte from the field position. It then fills the field's first byte with 64, stores the
	/// digit into DATE-FIELDS with 240 before it, and later terms read the shifted input.
	/// </summary>
	private void PadSingleDigit(int positionOffset, int fieldOffset) {
		byte[] _MF_WSPTR = this._MF_WSBLOCK;
		int nn1;
		int nn2;
		// The scratch copy is needed because the move overlaps: source and target are the same
		// 80-byte input.
		Buffer.BlockCopy(_MF_WSPTR, 824, _MF_WSPTR, 904, 80);
		nn1 = Display.Load32bitTI(this.pi, (this.pj + positionOffset), 3) - 1;
		// Both reference modifications must leave a non-negative length inside the 80-byte input;
		// a field position past 81 throws here.
		if (80 - nn1 < 0) {
			throw new QuabeVex.COBOL.Program.COBOLRefModOverflowException();
		}
		nn2 = Display.Load32bitTI(this.pi, (this.pj + positionOffset), 3);
		if (80 - nn2 < 0) {
			throw new QuabeVex.COBOL.Program.COBOLRefModOverflowException();
		}
		Alphanumeric.MoveAlphaToAlphaE(_MF_WSPTR, (904 + nn1), _MF_WSPTR, (824 + nn2), (80 - nn1), (80 - nn2));
		_MF_WSPTR[824 + nn1] = 64;
		this.pg[this.ph + fieldOffset + 1] = _MF_WSPTR[824 + nn2];
		this.pg[this.ph + fieldOffset] = 240;
	}

	/// <summary>
	/// Re-spaces the input around a variable-length name. It keeps the first clearShift - 1 bytes
	/// from the position, blanks the rest with 64, then moves what followed a sourceShift-wide name
	/// so it starts after a targetShift-wide field. For position 1, name length 6 and width 9,
	/// offsets 3 onward are blanked, then saved offset 6 onward moves to offset 9.
	/// </summary>
	private void CloseUpField(int position, int clearShift, int sourceShift, int targetShift) {
		byte[] _MF_WSPTR = this._MF_WSBLOCK;
		int nn1;
		int nn2;
		Buffer.BlockCopy(_MF_WSPTR, 824, _MF_WSPTR, 904, 80);
		nn1 = position + clearShift - 1;
		if (80 - nn1 < 0) {
			throw new QuabeVex.COBOL.Program.COBOLRefModOverflowException();
		}
		Alphanumeric.InitBlock(_MF_WSPTR, (824 + nn1), (byte) (64), (80 - nn1));
		nn1 = position + sourceShift - 1;
		if (80 - nn1 < 0) {
			throw new QuabeVex.COBOL.Program.COBOLRefModOverflowException();
		}
		nn2 = position + targetShift - 1;
		if (80 - nn2 < 0) {
			throw new QuabeVex.COBOL.Program.COBOLRefModOverflowException();
		}
		Alphanumeric.MoveAlphaToAlphaE(_MF_WSPTR, (904 + nn1), _MF_WSPTR, (824 + nn2), (80 - nn1), (80 - nn2));
	}

	/// <summary>
	/// Raises a one-digit display count in working storage by one. That moves a rank byte one step
	/// up the 241..245 range that _MF_PERFORM_169_1 dispatches on.
	/// </summary>
	private void BumpOrder(int offset) {
		Display.Store32bitUUE((uint)(Display.Load32bitU(this._MF_WSBLOCK, offset, 1) + 1), this._MF_WSBLOCK, offset, 1);
	}

	[CompilerGenerated()]
	private void _MF_PERFORM_169_2(ref _MF_LCTYPE_1 _MF_LCDATA) {
		bool bch;
		byte[] _MF_WSPTR;
		int nn1;
		bch = true;
		_MF_WSPTR = this._MF_WSBLOCK;
		if (parentisascii_000075B3()) {
			this.codesetFunction = 0;
			// The 4-byte CODESET parameter at 1144 is set from the literal pool for the first
			// call, which converts the 3 feedback bytes.
			Alphanumeric.CopyBlock(_MF_WSPTR, 1144, _MF_LITBLOCK, 0, 4);
			IObjectControl _MF_TI25 = this._MF_CIPTR_1;
			if (this._MF_CIPTR_1 == null) {
				this._MF_CIPTR_1 = Control.Load(typeof(QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this);
				_MF_TI25 = this._MF_CIPTR_1;
			}
			this.returnCode = ((QuabeVex.COBOL.FileHandler.CODESET)_MF_TI25)._CODESET(ref this.codesetFunction, new QuabeVex.COBOL.Program.Reference(_MF_WSPTR, 1144, 4, 168345603), new QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LINK_FC, (_MF_LCDATA._MF_LNKO_FC + 5), 3, -1207959552));
			this.codesetFunction = 0;
			// The 2-byte length prefix of the varying input date is widened into the 4-byte
			// big-endian parameter; a length of 10 gives the bytes 0, 0, 0, 10. The converted text
			// starts after the prefix.
			nn1 = LoadBinary2(_MF_LCDATA.inputDate, _MF_LCDATA.inputDateOffset);
			byte[] tnt2 = _MF_WSPTR;
			int tnn2 = nn1;
			tnt2[1147] = (byte)(tnn2);
			tnt2[1146] = (byte)((tnn2 >>= 8));
			tnt2[1145] = (byte)((tnn2 >>= 8));
			tnt2[1144] = (byte)(tnn2 >> 8);
			IObjectControl _MF_TI30 = this._MF_CIPTR_2;
			if (this._MF_CIPTR_2 == null) {
				this._MF_CIPTR_2 = Control.Load(typeof(QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this);
				_MF_TI30 = this._MF_CIPTR_2;
			}
			// Each call overwrites returnCode, so only the last CODESET result is returned.
			this.returnCode = ((QuabeVex.COBOL.FileHandler.CODESET)_MF_TI30)._CODESET(ref this.codesetFunction, new QuabeVex.COBOL.Program.Reference(_MF_WSPTR, 1144, 4, 168345603), new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.inputDate, (_MF_LCDATA.inputDateOffset + 2), 100, -1207959552));
			this.codesetFunction = 0;
			nn1 = LoadBinary2(_MF_LCDATA.picture, _MF_LCDATA.pictureOffset);
			byte[] tnt3 = _MF_WSPTR;
			int tnn3 = nn1;
			tnt3[1147] = (byte)(tnn3);
			tnt3[1146] = (byte)((tnn3 >>= 8));
			tnt3[1145] = (byte)((tnn3 >>= 8));
			tnt3[1144] = (byte)(tnn3 >> 8);
			IObjectControl _MF_TI35 = this._MF_CIPTR_3;
			if (this._MF_CIPTR_3 == null) {
				this._MF_CIPTR_3 = Control.Load(typeof(QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this);
				_MF_TI35 = this._MF_CIPTR_3;
			}
			this.returnCode = ((QuabeVex.COBOL.FileHandler.CODESET)_MF_TI35)._CODESET(ref this.codesetFunction, new QuabeVex.COBOL.Program.Reference(_MF_WSPTR, 1144, 4, 168345603), new QuabeVex.COBOL.Program.Reference(_MF_LCDATA.picture, (_MF_LCDATA.pictureOffset + 2), 100, -1207959552));
		}
		// True only when the feedback array is the working-storage block at offset 0, which
		// _CEECBLDY substitutes for a null feedback reference. Nulling it leaves the caller-side
		// reference untouched.
		if (Reference.CompareAddressToAddress(_MF_WSPTR, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC) == bch) {
			_MF_LCDATA._MF_LINK_FC = null;
		}
	}

	[CompilerGenerated()]
	private void _MF_PERFORM_169_10(ref _MF_LCTYPE_1 _MF_LCDATA) {
		byte[] _MF_WSPTR;
		int nn1;
		_MF_WSPTR = this._MF_WSBLOCK;
		nn1 = Display.Load32bitTI(this.pi, (this.pj + 35), 3) - 1;
		if (Display.IsNumericAlphaE(_MF_WSPTR, (824 + nn1), 2)) {
			Buffer.BlockCopy(_MF_WSPTR, (824 + nn1), this.pg, (this.ph + 8), 2);
		} else {
			this.delimiterPos = Display.Load32bitTI(this.pi, (this.pj + 35), 3);
			this.delimiterPos = LoadBinary2(this.pi, this.pj + 38) + this.delimiterPos;
			if (this.NeedsPadding(35, 38)) {
				this.PadSingleDigit(35, 8);
			}
		}
	}

	[CompilerGenerated()]
	private void _MF_PERFORM_169_9(ref _MF_LCTYPE_1 _MF_LCDATA) {
		byte[] _MF_WSPTR;
		int nn1;
		int nn2;
		byte[] tntName;
		byte[] tntInput;
		_MF_WSPTR = this._MF_WSBLOCK;
		if (this.IsMixedWeekdayName(this.pi, this.pj)) {
			this.weekdayIndex = 1;
			// Both sides are uppercased and only 3 bytes are compared, so input case and any text
			// after the third byte do not affect the match.
			while (!(7 < this.weekdayIndex)) {
				nn1 = this.weekdayIndex - 1;
				if (nn1 >= 7 || nn1 < 0) {
					throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
				}
				tntName = Intrinsic.ToUpperE(_MF_WSPTR, (16 + nn1 * 20), 3);
				nn2 = Display.Load32bitTI(this.pi, (this.pj + 27), 3) - 1;
				tntInput = Intrinsic.ToUpperE(_MF_WSPTR, (824 + nn2), 3);
				if (Alphanumeric.CompareAlphaToAlphaE(tntName, 0, tntInput, 0, tntName.Length, tntInput.Length) == 0) {
					nn1 = (this.weekdayIndex % 100);
					if (nn1 <= 0) {
						nn1 = -nn1;
					}
					this.Temp1_00006E8B = (byte)(nn1);
					break;
				}
				this.weekdayIndex++;
			}
			// No weekday matched: the feedback area gets the error bytes from literals 13, 28 and
			// 17 plus byte 89 at +4, and the remaining steps here are skipped.
			if (7 < this.weekdayIndex) {
				Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 13, 2);
				Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, (_MF_LCDATA._MF_LNKO_FC + 2), _MF_LITBLOCK, 28, 2);
				Buffer.BlockCopy(_MF_LITBLOCK, 17, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
				_MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = 89;
				return;
			}
			// This gives the name length for the matched weekday.
			switch (Temp1_00006E8B)
			{
			case 1 :
			case 5 :
			case 7 :
				this.Temp2_00006EEF = (byte) (6);
				break;
			case 2 :
				this.Temp2_00006EEF = (byte) (7);
				break;
			case 3 :
				this.Temp2_00006EEF = (byte) (9);
				break;
			case 4 :
			case 6 :
				this.Temp2_00006EEF = (byte) (8);
				break;
			}
			// Shifting happens only when the picture width at 30 exceeds the name length; equal or
			// shorter widths leave the input as is.
			nn1 = LoadBinary2(this.pi, this.pj + 30);
			if (nn1 > Temp2_00006EEF) {
				this.CloseUpField(Display.Load32bitTI(this.pi, (this.pj + 27), 3), 3, this.Temp2_00006EEF, LoadBinary2(this.pi, this.pj + 30));
			}
		}
	}

	[CompilerGenerated()]
	private void _MF_PERFORM_169_15(ref _MF_LCTYPE_1 _MF_LCDATA) {
		byte[] _MF_WSPTR;
		int nn1;
		_MF_WSPTR = this._MF_WSBLOCK;
		nn1 = Display.Load32bitTI(this.pi, (this.pj + 19), 3) - 1;
		if (Display.IsNumericAlphaE(_MF_WSPTR, (824 + nn1), 2)) {
			Buffer.BlockCopy(_MF_WSPTR, (824 + nn1), this.pg, (this.ph + 6), 2);
			if ((Display.Load32bitU(this.pg, (this.ph + 6), 2) > 31) || (Alphanumeric.CompareAlphaToAlpha(this.pg, (this.ph + 6), _MF_LITBLOCK, 11, 2) == 0)) {
				Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 13, 2);
				Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, (_MF_LCDATA._MF_LNKO_FC + 2), _MF_LITBLOCK, 15, 2);
				Buffer.BlockCopy(_MF_LITBLOCK, 17, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
				_MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = 89;
			}
		} else {
			this.delimiterPos = Display.Load32bitTI(this.pi, (this.pj + 19), 3);
			this.delimiterPos = LoadBinary2(this.pi, this.pj + 22) + this.delimiterPos;
			if (this.NeedsPadding(19, 22)) {
				this.PadSingleDigit(19, 6);
			}
		}
	}

	[CompilerGenerated()]
	private void _MF_PERFORM_169_8(ref _MF_LCTYPE_1 _MF_LCDATA) {
		byte[] _MF_WSPTR;
		byte[] tnt20;
		int tnn20;
		int nn1;
		_MF_WSPTR = this._MF_WSBLOCK;
		if (this.DDD_0000459E(this.pi, this.pj)) {
			tnt20 = _MF_WSPTR;
			tnn20 = 824;
			// Position here is one-based, hence the - 1 when indexing the input block at 824.
			nn1 = ((int)(Display.Load32bitTI(this.pi, (this.pj + 19), 3)));
			Buffer.BlockCopy(tnt20, (tnn20 + nn1 - 1), this.pg, (this.ph + 22), 3);
			if (Display.IsNumericUE(this.pg, (this.ph + 22), 3)) {
				if ((Display.Load32bitU(this.pg, (this.ph + 22), 3) > 366) || (Alphanumeric.CompareAlphaToAlpha(this.pg, (this.ph + 22), _MF_LITBLOCK, 30, 3) == 0)) {
					Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 13, 2);
					Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, (_MF_LCDATA._MF_LNKO_FC + 2), _MF_LITBLOCK, 15, 2);
					Buffer.BlockCopy(_MF_LITBLOCK, 17, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
					_MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = 89;
				}
			} else {
				Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 13, 2);
				Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, (_MF_LCDATA._MF_LNKO_FC + 2), _MF_LITBLOCK, 15, 2);
				Buffer.BlockCopy(_MF_LITBLOCK, 17, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
				_MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = 89;
			}
		} else {
			this._MF_PERFORM_169_15(ref _MF_LCDATA);
		}
	}

	[CompilerGenerated()]
	private void _MF_PERFORM_169_14(ref _MF_LCTYPE_1 _MF_LCDATA) {
		byte[] _MF_WSPTR;
		int nn1;
		int nn2;
		byte[] tntName;
		byte[] tntInput;
		_MF_WSPTR = this._MF_WSBLOCK;
		this.monthIndex = 1;
		while (!(12 < this.monthIndex)) {
			nn1 = this.monthIndex - 1;
			if (nn1 >= 12 || nn1 < 0) {
				throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
			}
			tntName = Intrinsic.ToUpperE(_MF_WSPTR, (296 + nn1 * 20), 3);
			nn2 = Display.Load32bitTI(this.pi, (this.pj + 11), 3) - 1;
			tntInput = Intrinsic.ToUpperE(_MF_WSPTR, (824 + nn2), 3);
			if (Alphanumeric.CompareAlphaToAlphaE(tntName, 0, tntInput, 0, tntName.Length, tntInput.Length) == 0) {
				Display.Store32bitUE((this.monthIndex % 100), this.pg, (this.ph + 4), 2);
				break;
			}
			this.monthIndex++;
		}
		// No month matched: error bytes with message literal 28 are written and no shifting is
		// done.
		if (12 < this.monthIndex) {
			Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 13, 2);
			Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, (_MF_LCDATA._MF_LNKO_FC + 2), _MF_LITBLOCK, 28, 2);
			Buffer.BlockCopy(_MF_LITBLOCK, 17, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
			_MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = 89;
			return;
		}
		// Only the month code 194 gets its input re-spaced; the switch gives the name length for
		// each month, and shifting happens when the picture width at 14 exceeds it.
		if (this.IsMixedMonthName(this.pi, this.pj)) {
			nn1 = (int)(Display.Load32bitU(this.pg, (this.ph + 4), 2));
			switch (nn1)
			{
			case 1 :
			case 10 :
				this.Temp2_00006EEF = (byte) (7);
				break;
			case 2 :
			case 11 :
			case 12 :
				this.Temp2_00006EEF = (byte) (8);
				break;
			case 3 :
			case 4 :
				this.Temp2_00006EEF = (byte) (5);
				break;
			case 5 :
				this.Temp2_00006EEF = (byte) (3);
				break;
			case 6 :
			case 7 :
				this.Temp2_00006EEF = (byte) (4);
				break;
			case 8 :
				this.Temp2_00006EEF = (byte) (6);
				break;
			case 9 :
				this.Temp2_00006EEF = (byte) (9);
				break;
			}
			nn1 = LoadBinary2(this.pi, this.pj + 14);
			if (nn1 > Temp2_00006EEF) {
				this.CloseUpField(Display.Load32bitTI(this.pi, (this.pj + 11), 3), 3, this.Temp2_00006EEF, LoadBinary2(this.pi, this.pj + 14));
			}
		}
	}

	[CompilerGenerated()]
	private void _MF_PERFORM_169_13(ref _MF_LCTYPE_1 _MF_LCDATA) {
		byte[] _MF_WSPTR;
		int nn1;
		int nn2;
		byte[] tnt21;
		_MF_WSPTR = this._MF_WSBLOCK;
		nn1 = Display.Load32bitTI(this.pi, (this.pj + 11), 3) - 1;
		tnt21 = Intrinsic.ToUpperE(_MF_WSPTR, (824 + nn1), 4);
		Alphanumeric.MoveAlphaToAlphaE(tnt21, 0, _MF_WSPTR, 1096, tnt21.Length, 4);
		// Bytes 1 to 3 of the uppercased copy that are not 201, 229 or 231 become 64, so text
		// following a short entry does not spoil the comparison. Byte 0 is left as is.
		if (_MF_WSPTR[1096 + 3] != 201 && _MF_WSPTR[1096 + 3] != 229 && _MF_WSPTR[1096 + 3] != 231) {
			_MF_WSPTR[1096 + 3] = 64;
		}
		if (_MF_WSPTR[1096 + 2] != 201 && _MF_WSPTR[1096 + 2] != 229 && _MF_WSPTR[1096 + 2] != 231) {
			_MF_WSPTR[1096 + 2] = 64;
		}
		if (_MF_WSPTR[1096 + 1] != 201 && _MF_WSPTR[1096 + 1] != 229 && _MF_WSPTR[1096 + 1] != 231) {
			_MF_WSPTR[1096 + 1] = 64;
		}
		this.romanIndex = 1;
		while (!(12 < this.romanIndex)) {
			nn1 = this.romanIndex - 1;
			if (nn1 >= 12 || nn1 < 0) {
				throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
			}
			if (Alphanumeric.CompareAlphaToAlpha(_MF_WSPTR, (776 + nn1 * 4), _MF_WSPTR, 1096, 4) == 0) {
				Display.Store32bitUE((this.romanIndex % 100), this.pg, (this.ph + 4), 2);
				// With month code 243 a match ends here and the input is not shifted; other codes
				// continue to the padding step.
				if (this.RRRR_0000414B(this.pi, this.pj)) {
					return;
				}
				break;
			}
			this.romanIndex++;
		}
		if (12 < this.romanIndex) {
			Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 13, 2);
			Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, (_MF_LCDATA._MF_LNKO_FC + 2), _MF_LITBLOCK, 28, 2);
			Buffer.BlockCopy(_MF_LITBLOCK, 17, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
			_MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = 89;
			return;
		}
		nn1 = (int)(Display.Load32bitU(this.pg, (this.ph + 4), 2));
		switch (nn1)
		{
		case 1 :
		case 5 :
		case 10 :
			this.Temp2_00006EEF = (byte) (3);
			break;
		case 2 :
		case 4 :
		case 6 :
		case 9 :
		case 11 :
			this.Temp2_00006EEF = (byte) (2);
			break;
		case 3 :
		case 7 :
		case 12 :
			this.Temp2_00006EEF = (byte) (1);
			break;
		case 8 :
			this.Temp2_00006EEF = (byte) (0);
			break;
		}
		// Temp2 is 4 minus the matched entry's length, so 0 means the entry already fills 4 bytes.
		// For month 2, Temp2 is 2, Temp1 is |4 - 2| = 2, so saved offset pos + 1 moves to pos + 3
		// and the gap is blanked.
		if (0 != Temp2_00006EEF) {
			this.Temp1_00006E8B = (byte) (4);
			nn2 = (Temp1_00006E8B - Temp2_00006EEF);
			if (nn2 <= 0) {
				nn2 = -nn2;
			}
			this.Temp1_00006E8B = (byte)(nn2 % 100);
			this.CloseUpField(Display.Load32bitTI(this.pi, (this.pj + 11), 3), this.Temp1_00006E8B, this.Temp1_00006E8B, 4);
		}
	}

	[CompilerGenerated()]
	private void _MF_PERFORM_169_12(ref _MF_LCTYPE_1 _MF_LCDATA) {
		byte[] _MF_WSPTR;
		int nn1;
		_MF_WSPTR = this._MF_WSBLOCK;
		nn1 = Display.Load32bitTI(this.pi, (this.pj + 11), 3) - 1;
		if (Display.IsNumericAlphaE(_MF_WSPTR, (824 + nn1), 2)) {
			Buffer.BlockCopy(_MF_WSPTR, (824 + nn1), this.pg, (this.ph + 4), 2);
		} else {
			this.delimiterPos = Display.Load32bitTI(this.pi, (this.pj + 11), 3);
			this.delimiterPos = LoadBinary2(this.pi, this.pj + 14) + this.delimiterPos;
			if (this.NeedsPadding(11, 14)) {
				this.PadSingleDigit(11, 4);
			}
		}
	}

	[CompilerGenerated()]
	private void _MF_PERFORM_169_7(ref _MF_LCTYPE_1 _MF_LCDATA) {
		if (this.MM_000040C7(this.pi, this.pj) || this.ZM_00004109(this.pi, this.pj)) {
			this._MF_PERFORM_169_12(ref _MF_LCDATA);
		} else if (this.RRRR_0000414B(this.pi, this.pj) || this.RRRZ_0000418F(this.pi, this.pj)) {
			this._MF_PERFORM_169_13(ref _MF_LCDATA);
		} else if (this.MMM_000041D3(this.pi, this.pj) || this.IsMixedShortMonth(this.pi, this.pj) || this.IsUpperMonthName(this.pi, this.pj) || this.IsMixedMonthName(this.pi, this.pj)) {
			this._MF_PERFORM_169_14(ref _MF_LCDATA);
		}
	}

	[CompilerGenerated()]
	private void _MF_PERFORM_169_6(ref _MF_LCTYPE_1 _MF_LCDATA) {
		byte[] _MF_WSPTR;
		int nn2;
		int nn3;
		_MF_WSPTR = this._MF_WSBLOCK;
		if (this.YYYY_00003E69(this.pi, this.pj)) {
			this.fourDigitYear = (byte) (1);
			// The year slot keeps its position and width as binary halfwords, so LoadBinary2 is
			// used here instead of a display load.
			nn2 = LoadBinary2(this.pi, this.pj + 4) - 1;
			nn3 = LoadBinary2(this.pi, this.pj + 6);
			Alphanumeric.MoveAlphaToAlphaE(_MF_WSPTR, (824 + nn2), this.pg, (this.ph), (nn3), 4);
		} else if (this.YY_00003DA1(this.pi, this.pj)) {
			nn2 = LoadBinary2(this.pi, this.pj + 4) - 1;
			nn3 = LoadBinary2(this.pi, this.pj + 6);
			Alphanumeric.MoveAlphaToAlphaE(_MF_WSPTR, (824 + nn2), this.pg, (this.ph + 2), (nn3), 2);
			if (Display.IsNumericAlphaE(_MF_WSPTR, (824 + nn2), (nn3))) {
				// Two-digit years are windowed. From the 2 bytes at external +644 (the year the
				// window starts) on, the century comes from +646; below that, the century + 1 is
				// used. With window start 50 and century 19, input 51 gives 19 and input 49 gives 20.
				if (Alphanumeric.CompareAlphaToAlphaE(_MF_WSPTR, (824 + nn2), _MF_LCDATA.leExternal, (_MF_LCDATA.leExternalOffset + 644), (nn3), 2) <= 0) {
					Buffer.BlockCopy(_MF_LCDATA.leExternal, _MF_LCDATA.leExternalOffset + 646, this.pg, this.ph, 2);
				} else {
					Buffer.BlockCopy(_MF_LCDATA.leExternal, _MF_LCDATA.leExternalOffset + 646, this.pg, this.ph, 2);
					Display.Store32bitUUE((uint)(Display.Load32bitU(this.pg, (this.ph), 2) + 1), this.pg, (this.ph), 2);
				}
			}
		}
	}

	[CompilerGenerated()]
	private void _MF_PERFORM_169_5(ref _MF_LCTYPE_1 _MF_LCDATA) {
		byte[] _MF_WSPTR;
		_MF_WSPTR = this._MF_WSBLOCK;
		// A zero position means the term was not in the picture; it is replaced by a literal
		// before ranking so the comparisons below do not see 0.
		if (LoadBinary2(this.pi, this.pj + 4) == 0) {
			Alphanumeric.CopyBlock(this.pi, (this.pj + 4), _MF_LITBLOCK, 33, 2);
		}
		if (Display.Load32bitTI(this.pi, (this.pj + 11), 3) == 0) {
			Alphanumeric.CopyBlock(this.pi, (this.pj + 11), _MF_LITBLOCK, 35, 3);
		}
		if (Display.Load32bitTI(this.pi, (this.pj + 19), 3) == 0) {
			Alphanumeric.CopyBlock(this.pi, (this.pj + 19), _MF_LITBLOCK, 35, 3);
		}
		if (Display.Load32bitTI(this.pi, (this.pj + 27), 3) == 0) {
			Alphanumeric.CopyBlock(this.pi, (this.pj + 27), _MF_LITBLOCK, 35, 3);
		}
		if (Display.Load32bitTI(this.pi, (this.pj + 35), 3) == 0) {
			Alphanumeric.CopyBlock(this.pi, (this.pj + 35), _MF_LITBLOCK, 35, 3);
		}
		// For month at 1, day at 4 and year at 7, the year is bumped for month and day and the day
		// for month, as far as the filled-in positions of absent terms do not fall below them.
		_MF_WSPTR[1086] = 240;
		if (this.pi[(int)(this.pj + 3)] != 64) {
			_MF_WSPTR[1086] = 241;
			// The year position is binary while the others are 3 display digits; both are loaded
			// as numbers before comparing.
			if (LoadBinary2(this.pi, this.pj + 4) > Display.Load32bitTI(this.pi, (this.pj + 19), 3)) {
				this.BumpOrder(1086);
			}
			if (LoadBinary2(this.pi, this.pj + 4) > Display.Load32bitTI(this.pi, (this.pj + 27), 3)) {
				this.BumpOrder(1086);
			}
			if (LoadBinary2(this.pi, this.pj + 4) > Display.Load32bitTI(this.pi, (this.pj + 11), 3)) {
				this.BumpOrder(1086);
			}
			if (LoadBinary2(this.pi, this.pj + 4) > Display.Load32bitTI(this.pi, (this.pj + 35), 3)) {
				this.BumpOrder(1086);
			}
		}
		_MF_WSPTR[1087] = 240;
		if (this.pi[(int)(this.pj + 10)] != 64) {
			_MF_WSPTR[1087] = 241;
			if (Display.Load32bitTI(this.pi, (this.pj + 11), 3) > LoadBinary2(this.pi, this.pj + 4)) {
				this.BumpOrder(1087);
			}
			if (Display.Load32bitTI(this.pi, (this.pj + 11), 3) > Display.Load32bitTI(this.pi, (this.pj + 19), 3)) {
				this.BumpOrder(1087);
			}
			if (Display.Load32bitTI(this.pi, (this.pj + 11), 3) > Display.Load32bitTI(this.pi, (this.pj + 27), 3)) {
				this.BumpOrder(1087);
			}
			if (Display.Load32bitTI(this.pi, (this.pj + 11), 3) > Display.Load32bitTI(this.pi, (this.pj + 35), 3)) {
				this.BumpOrder(1087);
			}
		}
		_MF_WSPTR[1088] = 240;
		if (this.pi[(int)(this.pj + 18)] != 64) {
			_MF_WSPTR[1088] = 241;
			if (Display.Load32bitTI(this.pi, (this.pj + 19), 3) > LoadBinary2(this.pi, this.pj + 4)) {
				this.BumpOrder(1088);
			}
			if (Display.Load32bitTI(this.pi, (this.pj + 19), 3) > Display.Load32bitTI(this.pi, (this.pj + 11), 3)) {
				this.BumpOrder(1088);
			}
			if (Display.Load32bitTI(this.pi, (this.pj + 19), 3) > Display.Load32bitTI(this.pi, (this.pj + 27), 3)) {
				this.BumpOrder(1088);
			}
			if (Display.Load32bitTI(this.pi, (this.pj + 19), 3) > Display.Load32bitTI(this.pi, (this.pj + 35), 3)) {
				this.BumpOrder(1088);
			}
		}
		_MF_WSPTR[1089] = 240;
		if (this.pi[(int)(this.pj + 26)] != 64) {
			_MF_WSPTR[1089] = 241;
			if (Display.Load32bitTI(this.pi, (this.pj + 27), 3) > LoadBinary2(this.pi, this.pj + 4)) {
				this.BumpOrder(1089);
			}
			if (Display.Load32bitTI(this.pi, (this.pj + 27), 3) > Display.Load32bitTI(this.pi, (this.pj + 11), 3)) {
				this.BumpOrder(1089);
			}
			if (Display.Load32bitTI(this.pi, (this.pj + 27), 3) > Display.Load32bitTI(this.pi, (this.pj + 19), 3)) {
				this.BumpOrder(1089);
			}
			if (Display.Load32bitTI(this.pi, (this.pj + 27), 3) > Display.Load32bitTI(this.pi, (this.pj + 35), 3)) {
				this.BumpOrder(1089);
			}
		}
		_MF_WSPTR[1090] = 240;
		if (this.pi[(int)(this.pj + 34)] != 64) {
			_MF_WSPTR[1090] = 241;
			if (Display.Load32bitTI(this.pi, (this.pj + 35), 3) > Display.Load32bitTI(this.pi, (this.pj + 19), 3)) {
				this.BumpOrder(1090);
			}
			if (Display.Load32bitTI(this.pi, (this.pj + 35), 3) > Display.Load32bitTI(this.pi, (this.pj + 11), 3)) {
				this.BumpOrder(1090);
			}
			if (Display.Load32bitTI(this.pi, (this.pj + 35), 3) > LoadBinary2(this.pi, this.pj + 4)) {
				this.BumpOrder(1090);
			}
			if (Display.Load32bitTI(this.pi, (this.pj + 35), 3) > Display.Load32bitTI(this.pi, (this.pj + 27), 3)) {
				this.BumpOrder(1090);
			}
		}
		// Positions still equal to the values filled in above are swapped for the literals at 38
		// and 40, so the extractors see the same value for every absent term.
		if (Alphanumeric.CompareAlphaToAlpha(this.pi, (this.pj + 4), _MF_LITBLOCK, 33, 2) == 0) {
			Alphanumeric.CopyBlock(this.pi, (this.pj + 4), _MF_LITBLOCK, 38, 2);
		}
		if (Alphanumeric.CompareAlphaToAlpha(this.pi, (this.pj + 11), _MF_LITBLOCK, 35, 3) == 0) {
			Alphanumeric.CopyBlock(this.pi, (this.pj + 11), _MF_LITBLOCK, 40, 3);
		}
		if (Alphanumeric.CompareAlphaToAlpha(this.pi, (this.pj + 19), _MF_LITBLOCK, 35, 3) == 0) {
			Alphanumeric.CopyBlock(this.pi, (this.pj + 19), _MF_LITBLOCK, 40, 3);
		}
		if (Alphanumeric.CompareAlphaToAlpha(this.pi, (this.pj + 27), _MF_LITBLOCK, 35, 3) == 0) {
			Alphanumeric.CopyBlock(this.pi, (this.pj + 27), _MF_LITBLOCK, 40, 3);
		}
		if (Alphanumeric.CompareAlphaToAlpha(this.pi, (this.pj + 35), _MF_LITBLOCK, 35, 3) == 0) {
			Alphanumeric.CopyBlock(this.pi, (this.pj + 35), _MF_LITBLOCK, 40, 3);
		}
	}

	[CompilerGenerated()]
	private void _MF_PERFORM_169_4(ref _MF_LCTYPE_1 _MF_LCDATA) {
		byte[] _MF_WSPTR;
		byte tnm20;
		_MF_WSPTR = this._MF_WSBLOCK;
		this.SetPositionFlag(213);
		tnm20 = _MF_WSPTR[986 + this.picturePos - 1];
		if (tnm20 == 233) {
			if (this.PictureMatches(43, 3)) {
				this.SetYearTerm(244, 13);
				// The position is advanced by the token length minus one, because the loop in
				// _MF_PERFORM_169_1 adds the last one. A 3-byte token at 5 ends at 7 here and
				// resumes at 8.
				this.picturePos += 2;
			} else if (this.PictureMatches(46, 2)) {
				this.SetPictureTerm(10, 242, 48);
				this.picturePos++;
			} else if (this.PictureMatches(50, 2)) {
				this.SetPictureTerm(18, 242, 48);
				this.picturePos++;
			} else if (this.PictureMatches(52, 2)) {
				this.SetPictureTerm(34, 242, 48);
				this.picturePos++;
			} else {
				this.SetPositionFlag(232);
			}
		} else if (tnm20 == 232) {
			if (this.PictureMatches(54, 4)) {
				this.SetYearTerm(245, 58);
				this.picturePos += 3;
			} else if (this.PictureMatches(60, 3)) {
				this.SetYearTerm(243, 13);
				this.picturePos += 2;
			} else if (this.PictureMatches(63, 2)) {
				this.SetYearTerm(242, 48);
				this.picturePos++;
			} else if (_MF_WSPTR[986 + this.picturePos - 1] == 232) {
				this.SetYearTerm(241, 65);
				this.picturePos += 0;
			} else {
				this.SetPositionFlag(232);
			}
		} else if (tnm20 == 212) {
			// Literals come in equal-length pairs that produce the same term. The first pair of
			// each length records code 247 and the second 194, and longer names are tried before
			// shorter so a long name is not taken as its prefix.
			if (this.PictureMatches(67, 20) || this.PictureMatches(87, 20)) {
				this.SetPictureTerm(10, 247, 107);
				this.picturePos += 19;
			} else if (this.PictureMatches(109, 20) || this.PictureMatches(129, 20)) {
				this.SetPictureTerm(10, 194, 107);
				this.picturePos += 19;
			} else if (this.PictureMatches(149, 19) || this.PictureMatches(168, 19)) {
				this.SetPictureTerm(10, 247, 187);
				this.picturePos += 18;
			} else if (this.PictureMatches(189, 19) || this.PictureMatches(208, 19)) {
				this.SetPictureTerm(10, 194, 187);
				this.picturePos += 18;
			} else if (this.PictureMatches(227, 18) || this.PictureMatches(245, 18)) {
				this.SetPictureTerm(10, 247, 263);
				this.picturePos += 17;
			} else if (this.PictureMatches(265, 18) || this.PictureMatches(283, 18)) {
				this.SetPictureTerm(10, 194, 263);
				this.picturePos += 17;
			} else if (this.PictureMatches(301, 17) || this.PictureMatches(318, 17)) {
				this.SetPictureTerm(10, 247, 335);
				this.picturePos += 16;
			} else if (this.PictureMatches(337, 17) || this.PictureMatches(354, 17)) {
				this.SetPictureTerm(10, 194, 335);
				this.picturePos += 16;
			} else if (this.PictureMatches(371, 16) || this.PictureMatches(387, 16)) {
				this.SetPictureTerm(10, 247, 403);
				this.picturePos += 15;
			} else if (this.PictureMatches(405, 16) || this.PictureMatches(421, 16)) {
				this.SetPictureTerm(10, 194, 403);
				this.picturePos += 15;
			} else if (this.PictureMatches(437, 15) || this.PictureMatches(452, 15)) {
				this.SetPictureTerm(10, 247, 467);
				this.picturePos += 14;
			} else if (this.PictureMatches(469, 15) || this.PictureMatches(484, 15)) {
				this.SetPictureTerm(10, 194, 467);
				this.picturePos += 14;
			} else if (this.PictureMatches(499, 14) || this.PictureMatches(513, 14)) {
				this.SetPictureTerm(10, 247, 527);
				this.picturePos += 13;
			} else if (this.PictureMatches(529, 14) || this.PictureMatches(543, 14)) {
				this.SetPictureTerm(10, 194, 527);
				this.picturePos += 13;
			} else if (this.PictureMatches(557, 13) || this.PictureMatches(570, 13)) {
				this.SetPictureTerm(10, 247, 583);
				this.picturePos += 12;
			} else if (this.PictureMatches(585, 13) || this.PictureMatches(598, 13)) {
				this.SetPictureTerm(10, 194, 583);
				this.picturePos += 12;
			} else if (this.PictureMatches(611, 12) || this.PictureMatches(623, 12)) {
				this.SetPictureTerm(10, 247, 635);
				this.picturePos += 11;
			} else if (this.PictureMatches(637, 12) || this.PictureMatches(649, 12)) {
				this.SetPictureTerm(10, 194, 635);
				this.picturePos += 11;
			} else if (this.PictureMatches(661, 11) || this.PictureMatches(672, 11)) {
				this.SetPictureTerm(10, 247, 683);
				this.picturePos += 10;
			} else if (this.PictureMatches(685, 11) || this.PictureMatches(696, 11)) {
				this.SetPictureTerm(10, 194, 683);
				this.picturePos += 10;
			} else if (this.PictureMatches(707, 10) || this.PictureMatches(717, 10)) {
				this.SetPictureTerm(10, 247, 727);
				this.picturePos += 9;
			} else if (this.PictureMatches(729, 10) || this.PictureMatches(739, 10)) {
				this.SetPictureTerm(10, 194, 727);
				this.picturePos += 9;
			} else if (this.PictureMatches(749, 9) || this.PictureMatches(758, 9)) {
				this.SetPictureTerm(10, 247, 767);
				this.picturePos += 8;
			} else if (this.PictureMatches(769, 9) || this.PictureMatches(778, 9)) {
				this.SetPictureTerm(10, 194, 767);
				this.picturePos += 8;
			} else if (this.PictureMatches(787, 8) || this.PictureMatches(795, 8)) {
				this.SetPictureTerm(10, 247, 803);
				this.picturePos += 7;
			} else if (this.PictureMatches(805, 8) || this.PictureMatches(813, 8)) {
				this.SetPictureTerm(10, 194, 803);
				this.picturePos += 7;
			} else if (this.PictureMatches(821, 7) || this.PictureMatches(828, 7)) {
				this.SetPictureTerm(10, 247, 835);
				this.picturePos += 6;
			} else if (this.PictureMatches(837, 7) || this.PictureMatches(844, 7)) {
				this.SetPictureTerm(10, 194, 835);
				this.picturePos += 6;
			} else if (this.PictureMatches(851, 6) || this.PictureMatches(857, 6)) {
				this.SetPictureTerm(10, 247, 863);
				this.picturePos += 5;
			} else if (this.PictureMatches(865, 6) || this.PictureMatches(871, 6)) {
				this.SetPictureTerm(10, 194, 863);
				this.picturePos += 5;
			} else if (this.PictureMatches(877, 5) || this.PictureMatches(882, 5)) {
				this.SetPictureTerm(10, 247, 887);
				this.picturePos += 4;
			} else if (this.PictureMatches(889, 5) || this.PictureMatches(894, 5)) {
				this.SetPictureTerm(10, 194, 887);
				this.picturePos += 4;
			} else if (this.PictureMatches(899, 4) || this.PictureMatches(903, 4)) {
				this.SetPictureTerm(10, 247, 58);
				this.picturePos += 3;
			} else if (this.PictureMatches(907, 4) || this.PictureMatches(911, 4)) {
				this.SetPictureTerm(10, 194, 58);
				this.picturePos += 3;
			} else if (this.PictureMatches(915, 3)) {
				this.SetPictureTerm(10, 245, 13);
				this.picturePos += 2;
			} else if (this.PictureMatches(918, 3)) {
				this.SetPictureTerm(10, 246, 13);
				this.picturePos += 2;
			} else if (this.PictureMatches(921, 2)) {
				this.SetPictureTerm(10, 241, 48);
				this.picturePos++;
			} else if (this.PictureMatches(923, 2)) {
				this.SetPictureTerm(42, 241, 48);
				this.picturePos++;
			} else {
				this.SetPositionFlag(232);
			}
		} else if (tnm20 == 217) {
			if (this.PictureMatches(925, 4)) {
				this.SetPictureTerm(10, 243, 58);
				this.picturePos += 3;
			} else if (this.PictureMatches(929, 4)) {
				this.SetPictureTerm(10, 244, 48);
				this.picturePos += 3;
			} else {
				this.SetPositionFlag(232);
			}
		} else if (tnm20 == 196) {
			if (this.PictureMatches(933, 3)) {
				this.SetPictureTerm(18, 243, 13);
				this.picturePos += 2;
			} else if (this.PictureMatches(936, 2)) {
				this.SetPictureTerm(18, 241, 48);
				this.picturePos++;
			} else {
				this.SetPositionFlag(232);
			}
		} else if (tnm20 == 230) {
			if (this.PictureMatches(938, 20) || this.PictureMatches(958, 20)) {
				this.SetPictureTerm(26, 244, 107);
				this.picturePos += 19;
			} else if (this.PictureMatches(978, 20) || this.PictureMatches(998, 20)) {
				this.SetPictureTerm(26, 248, 107);
				this.picturePos += 19;
			} else if (this.PictureMatches(1018, 19) || this.PictureMatches(1037, 19)) {
				this.SetPictureTerm(26, 244, 187);
				this.picturePos += 18;
			} else if (this.PictureMatches(1056, 19) || this.PictureMatches(1075, 19)) {
				this.SetPictureTerm(26, 248, 187);
				this.picturePos += 18;
			} else if (this.PictureMatches(1094, 18) || this.PictureMatches(1112, 18)) {
				this.SetPictureTerm(26, 244, 263);
				this.picturePos += 17;
			} else if (this.PictureMatches(1130, 18) || this.PictureMatches(1148, 18)) {
				this.SetPictureTerm(26, 248, 263);
				this.picturePos += 17;
			} else if (this.PictureMatches(1166, 17) || this.PictureMatches(1183, 17)) {
				this.SetPictureTerm(26, 244, 335);
				this.picturePos += 16;
			} else if (this.PictureMatches(1200, 17) || this.PictureMatches(1217, 17)) {
				this.SetPictureTerm(26, 248, 335);
				this.picturePos += 16;
			} else if (this.PictureMatches(1234, 16) || this.PictureMatches(1250, 16)) {
				this.SetPictureTerm(26, 244, 403);
				this.picturePos += 15;
			} else if (this.PictureMatches(1266, 16) || this.PictureMatches(1282, 16)) {
				this.SetPictureTerm(26, 248, 403);
				this.picturePos += 15;
			} else if (this.PictureMatches(1298, 15) || this.PictureMatches(1313, 15)) {
				this.SetPictureTerm(26, 244, 467);
				this.picturePos += 14;
			} else if (this.PictureMatches(1328, 15) || this.PictureMatches(1343, 15)) {
				this.SetPictureTerm(26, 248, 467);
				this.picturePos += 14;
			} else if (this.PictureMatches(1358, 14) || this.PictureMatches(1372, 14)) {
				this.SetPictureTerm(26, 244, 527);
				this.picturePos += 13;
			} else if (this.PictureMatches(1386, 14) || this.PictureMatches(1400, 14)) {
				this.SetPictureTerm(26, 248, 527);
				this.picturePos += 13;
			} else if (this.PictureMatches(1414, 13) || this.PictureMatches(1427, 13)) {
				this.SetPictureTerm(26, 244, 583);
				this.picturePos += 12;
			} else if (this.PictureMatches(1440, 13) || this.PictureMatches(1453, 13)) {
				this.SetPictureTerm(26, 248, 583);
				this.picturePos += 12;
			} else if (this.PictureMatches(1466, 12) || this.PictureMatches(1478, 12)) {
				this.SetPictureTerm(26, 244, 635);
				this.picturePos += 11;
			} else if (this.PictureMatches(1490, 12) || this.PictureMatches(1502, 12)) {
				this.SetPictureTerm(26, 248, 635);
				this.picturePos += 11;
			} else if (this.PictureMatches(1514, 11) || this.PictureMatches(1525, 11)) {
				this.SetPictureTerm(26, 244, 683);
				this.picturePos += 10;
			} else if (this.PictureMatches(1536, 11) || this.PictureMatches(1547, 11)) {
				this.SetPictureTerm(26, 248, 683);
				this.picturePos += 10;
			} else if (this.PictureMatches(1558, 10) || this.PictureMatches(1568, 10)) {
				this.SetPictureTerm(26, 244, 727);
				this.picturePos += 9;
			} else if (this.PictureMatches(1578, 10) || this.PictureMatches(1588, 10)) {
				this.SetPictureTerm(26, 248, 727);
				this.picturePos += 9;
			} else if (this.PictureMatches(1598, 9) || this.PictureMatches(1607, 9)) {
				this.SetPictureTerm(26, 244, 767);
				this.picturePos += 8;
			} else if (this.PictureMatches(1616, 9) || this.PictureMatches(1625, 9)) {
				this.SetPictureTerm(26, 248, 767);
				this.picturePos += 8;
			} else if (this.PictureMatches(1634, 8) || this.PictureMatches(1642, 8)) {
				this.SetPictureTerm(26, 244, 803);
				this.picturePos += 7;
			} else if (this.PictureMatches(1650, 8) || this.PictureMatches(1658, 8)) {
				this.SetPictureTerm(26, 248, 803);
				this.picturePos += 7;
			} else if (this.PictureMatches(1666, 7) || this.PictureMatches(1673, 7)) {
				this.SetPictureTerm(26, 244, 835);
				this.picturePos += 6;
			} else if (this.PictureMatches(1680, 7) || this.PictureMatches(1687, 7)) {
				this.SetPictureTerm(26, 248, 835);
				this.picturePos += 6;
			} else if (this.PictureMatches(1694, 6) || this.PictureMatches(1700, 6)) {
				this.SetPictureTerm(26, 244, 863);
				this.picturePos += 5;
			} else if (this.PictureMatches(1706, 6) || this.PictureMatches(1712, 6)) {
				this.SetPictureTerm(26, 248, 863);
				this.picturePos += 5;
			} else if (this.PictureMatches(1718, 5) || this.PictureMatches(1723, 5)) {
				this.SetPictureTerm(26, 244, 887);
				this.picturePos += 4;
			} else if (this.PictureMatches(1728, 5) || this.PictureMatches(1733, 5)) {
				this.SetPictureTerm(26, 248, 887);
				this.picturePos += 4;
			} else if (this.PictureMatches(1738, 4) || this.PictureMatches(1742, 4)) {
				this.SetPictureTerm(26, 244, 58);
				this.picturePos += 3;
			} else if (this.PictureMatches(1746, 4) || this.PictureMatches(1750, 4)) {
				this.SetPictureTerm(26, 248, 58);
				this.picturePos += 3;
			} else if (this.PictureMatches(1754, 3)) {
				this.SetPictureTerm(26, 242, 13);
				this.picturePos += 2;
			} else if (this.PictureMatches(1757, 3)) {
				this.SetPictureTerm(26, 243, 13);
				this.picturePos += 2;
			} else if (_MF_WSPTR[986 + this.picturePos - 1] == 230) {
				this.SetPictureTerm(26, 241, 48);
				this.picturePos += 0;
			} else {
				this.SetPositionFlag(232);
			}
		} else if (tnm20 == 14) {
			// This compares from the byte after the current one.
			if (Alphanumeric.CompareAlphaToAlphaE(_MF_WSPTR, (986 + this.picturePos), _MF_LITBLOCK, 1760, 8, 8) == 0) {
				this.SetYearTerm(248, 727);
				// This advances past the current byte, the 8 compared bytes and one more.
				this.picturePos += 9;
			} else if (Alphanumeric.CompareAlphaToAlphaE(_MF_WSPTR, (986 + this.picturePos), _MF_LITBLOCK, 1768, 4, 4) == 0) {
				this.SetYearTerm(247, 863);
				this.picturePos += 5;
			} else if (Alphanumeric.CompareAlphaToAlphaE(_MF_WSPTR, (986 + this.picturePos), _MF_LITBLOCK, 1772, 4, 4) == 0) {
				this.SetYearTerm(246, 863);
				this.picturePos += 5;
			} else {
				this.SetPositionFlag(232);
			}
		} else if (tnm20 == 200) {
			if (this.PictureMatches(1776, 2)) {
				this.SetPictureTerm(34, 241, 48);
				this.picturePos++;
			} else {
				this.SetPositionFlag(232);
			}
		} else if (tnm20 == 226) {
			if (this.PictureMatches(1778, 2)) {
				this.SetPictureTerm(48, 241, 48);
				this.picturePos++;
			} else {
				this.SetPositionFlag(232);
			}
		} else if (tnm20 == 249) {
			if (this.PictureMatches(1780, 3)) {
				this.SetPictureTerm(54, 243, 13);
				this.picturePos += 2;
			} else if (this.PictureMatches(1783, 2)) {
				this.SetPictureTerm(54, 242, 48);
				this.picturePos++;
			} else if (_MF_WSPTR[986 + this.picturePos - 1] == 249) {
				this.SetPictureTerm(54, 241, 65);
				this.picturePos += 0;
			} else {
				this.SetPositionFlag(232);
			}
		} else if (tnm20 == 193 || tnm20 == 129) {
			if (this.PictureMatches(1785, 2)) {
				this.SetPictureTerm(60, 241, 48);
				this.picturePos++;
			} else if (this.PictureMatches(1787, 4)) {
				this.SetPictureTerm(60, 243, 58);
				this.picturePos += 3;
			} else if (this.PictureMatches(1791, 2)) {
				this.SetPictureTerm(60, 242, 48);
				this.picturePos++;
			} else if (this.PictureMatches(1793, 4)) {
				this.SetPictureTerm(60, 244, 58);
				this.picturePos += 3;
			} else {
				this.SetPositionFlag(232);
			}
		} else {
			this.SetPositionFlag(232);
		}
	}

	[CompilerGenerated()]
	private void _MF_PERFORM_169_1(ref _MF_LCTYPE_1 _MF_LCDATA) {
		byte[] _MF_WSPTR;
		_MF_WSPTR = this._MF_WSBLOCK;
		QuabeVex.COBOL.Program.Alphanumeric.InitBlock(this.pg, this.ph, (byte) (255), 8);
		QuabeVex.COBOL.Program.Alphanumeric.InitBlock(this.pg, this.ph + 18, (byte) (255), 7);
		this.picturePos = (short)(1);
		// The bound is the signed halfword at 984 read inline, the same value LoadBinary2 would
		// give; a length of 0 or less runs no scan.
		while (!(this.picturePos > ((sbyte)_MF_WSPTR[984] << 8) + _MF_WSPTR[985])) {
			this._MF_PERFORM_169_4(ref _MF_LCDATA);
			this.picturePos++;
		}
		// The count comes from the packed-decimal field at the start of DELIMITER-TABLE. When
		// every flag up to it equals the single byte at literal 1797, the error with message
		// literal 1798 is written and no extraction runs.
		if (Alphanumeric.CompareAlphaToAllAlpha(this.pk, ((this.pl) + (2)), _MF_LITBLOCK, 1797, (PackedDecimal.Load32bit(this.pk, this.pl, 3)), 1) == 0) {
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 13, 2);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, (_MF_LCDATA._MF_LNKO_FC + 2), _MF_LITBLOCK, 1798, 2);
			Buffer.BlockCopy(_MF_LITBLOCK, 17, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
			_MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = 89;
		} else {
			this._MF_PERFORM_169_5(ref _MF_LCDATA);
			// Five passes, one per rank 241 to 245. Each runs the extractor of the first term
			// holding that rank, so any shift made by PadSingleDigit or CloseUpField is already in
			// place when terms further right read the input.
			if (_MF_WSPTR[1086] == 241) {
				this._MF_PERFORM_169_6(ref _MF_LCDATA);
			} else if (_MF_WSPTR[1086 + 1] == 241) {
				this._MF_PERFORM_169_7(ref _MF_LCDATA);
			} else if (_MF_WSPTR[1086 + 2] == 241) {
				this._MF_PERFORM_169_8(ref _MF_LCDATA);
			} else if (_MF_WSPTR[1086 + 3] == 241) {
				this._MF_PERFORM_169_9(ref _MF_LCDATA);
			} else if (_MF_WSPTR[1086 + 4] == 241) {
				this._MF_PERFORM_169_10(ref _MF_LCDATA);
			}
			if (_MF_WSPTR[1086] == 242) {
				this._MF_PERFORM_169_6(ref _MF_LCDATA);
			} else if (_MF_WSPTR[1086 + 1] == 242) {
				this._MF_PERFORM_169_7(ref _MF_LCDATA);
			} else if (_MF_WSPTR[1086 + 2] == 242) {
				this._MF_PERFORM_169_8(ref _MF_LCDATA);
			} else if (_MF_WSPTR[1086 + 3] == 242) {
				this._MF_PERFORM_169_9(ref _MF_LCDATA);
			} else if (_MF_WSPTR[1086 + 4] == 242) {
				this._MF_PERFORM_169_10(ref _MF_LCDATA);
			}
			if (_MF_WSPTR[1086] == 243) {
				this._MF_PERFORM_169_6(ref _MF_LCDATA);
			} else if (_MF_WSPTR[1086 + 1] == 243) {
				this._MF_PERFORM_169_7(ref _MF_LCDATA);
			} else if (_MF_WSPTR[1086 + 2] == 243) {
				this._MF_PERFORM_169_8(ref _MF_LCDATA);
			} else if (_MF_WSPTR[1086 + 3] == 243) {
				this._MF_PERFORM_169_9(ref _MF_LCDATA);
			} else if (_MF_WSPTR[1086 + 4] == 243) {
				this._MF_PERFORM_169_10(ref _MF_LCDATA);
			}
			if (_MF_WSPTR[1086] == 244) {
				this._MF_PERFORM_169_6(ref _MF_LCDATA);
			} else if (_MF_WSPTR[1086 + 1] == 244) {
				this._MF_PERFORM_169_7(ref _MF_LCDATA);
			} else if (_MF_WSPTR[1086 + 2] == 244) {
				this._MF_PERFORM_169_8(ref _MF_LCDATA);
			} else if (_MF_WSPTR[1086 + 3] == 244) {
				this._MF_PERFORM_169_9(ref _MF_LCDATA);
			} else if (_MF_WSPTR[1086 + 4] == 244) {
				this._MF_PERFORM_169_10(ref _MF_LCDATA);
			}
			if (_MF_WSPTR[1086] == 245) {
				this._MF_PERFORM_169_6(ref _MF_LCDATA);
			} else if (_MF_WSPTR[1086 + 1] == 245) {
				this._MF_PERFORM_169_7(ref _MF_LCDATA);
			} else if (_MF_WSPTR[1086 + 2] == 245) {
				this._MF_PERFORM_169_8(ref _MF_LCDATA);
			} else if (_MF_WSPTR[1086 + 3] == 245) {
				this._MF_PERFORM_169_9(ref _MF_LCDATA);
			} else if (_MF_WSPTR[1086 + 4] == 245) {
				this._MF_PERFORM_169_10(ref _MF_LCDATA);
			}
			this._MF_PERFORM_169_11(ref _MF_LCDATA);
		}
	}

	[CompilerGenerated()]
	private void _MF_PERFORM_169_3(ref _MF_LCTYPE_1 _MF_LCDATA) {
		byte[] _MF_WSPTR;
		int nn1;
		int nn2;
		_MF_WSPTR = this._MF_WSBLOCK;
		nn1 = 0;
		nn2 = 0;
		while (!(80 <= nn2 || 64 != _MF_WSPTR[824 + nn2])) {
			nn1++;
			nn2++;
		}
		this.leadingSpaces = (short)(this.leadingSpaces + nn1);
		nn2 = this.leadingSpaces + 1 - 1;
		if (80 - nn2 < 0) {
			throw new QuabeVex.COBOL.Program.COBOLRefModOverflowException();
		}
		QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlphaE(_MF_WSPTR, (824 + nn2), _MF_WSPTR, 824, (80 - nn2), 80);
	}

	[QuabeVex.COBOL.Info.CallableAttribute()]
	public int _CEECBLDY(Reference inputCharDate, Reference pictureString, Reference outputDays, Reference FC, Reference extraParm) {
		QuabeVex.COBOL.Program.RunUnitThread thrdptr = default(QuabeVex.COBOL.Program.RunUnitThread);
		try {
			thrdptr = Control.ProgramEnter(this);
			_MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
			this._MF_INITDAT_000000A9(ref _MF_LCDATA);
			Reference _RefTemp;
			_RefTemp = inputCharDate;
			_MF_LCDATA.inputDate = _RefTemp.Bytes;
			_MF_LCDATA.inputDateOffset = _RefTemp.Index;
			_RefTemp = pictureString;
			_MF_LCDATA.picture = _RefTemp.Bytes;
			_MF_LCDATA.pictureOffset = _RefTemp.Index;
			_RefTemp = outputDays;
			_MF_LCDATA.result = _RefTemp.Bytes;
			_MF_LCDATA.resultOffset = _RefTemp.Index;
			_RefTemp = FC;
			_MF_LCDATA._MF_LINK_FC = _RefTemp.Bytes;
			_MF_LCDATA._MF_LNKO_FC = _RefTemp.Index;
			_RefTemp = extraParm;
			_MF_LCDATA.extraParm = _RefTemp.Bytes;
			_MF_LCDATA.extraParmOffset = _RefTemp.Index;
			byte[] _MF_WSPTR = _MF_WSBLOCK;
			// Every error path writes through the feedback array, so a null feedback reference is
			// redirected to working storage offset 0, and _MF_PERFORM_169_2 later detaches it.
			if (_MF_LCDATA._MF_LINK_FC == null) {
				byte[] _MF_TX26 = _MF_WSPTR;
				int _NmIx = 0;
				_MF_LCDATA._MF_LINK_FC = _MF_TX26;
				_MF_LCDATA._MF_LNKO_FC = _NmIx;
			}
			this._MF_PERFORM_169_0(ref _MF_LCDATA);
			// The parse runs only when all 12 feedback bytes equal the one byte at literal 1905,
			// so a condition already set by _MF_PERFORM_169_0 skips it.
			if (Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 1905, (12), (1)) == 0) {
				this._MF_PERFORM_169_1(ref _MF_LCDATA);
			}
			// When the feedback message bytes at 2 to 3 differ from literal 38, the 4-byte result
			// is overwritten from literal 1901.
			if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LINK_FC, (_MF_LCDATA._MF_LNKO_FC + 2), _MF_LITBLOCK, 38, 2) != 0) {
				QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA.result, _MF_LCDATA.resultOffset, _MF_LITBLOCK, 1901, 4);
			}
			this._MF_PERFORM_169_2(ref _MF_LCDATA);
		}
		finally {
			Control.ProgramExit(thrdptr);
		}
		return this.returnCode;
	}

	[CompilerGenerated()]
	private bool IsSecondByteY(byte[] _MF_ADDR, int _MF_ADDO) {
		bool _MF_RR = false;
		_MF_RR = _MF_ADDR[_MF_ADDO + 1] == 232;
		return _MF_RR;
	}

	[CompilerGenerated()]
	private bool Y_00003D60(byte[] _MF_ADDR, int _MF_ADDO) {
		bool _MF_RR = false;
		_MF_RR = _MF_ADDR[_MF_ADDO + 3] == 241;
		return _MF_RR;
	}

	[CompilerGenerated()]
	private bool YY_00003DA1(byte[] _MF_ADDR, int _MF_ADDO) {
		bool _MF_RR = false;
		_MF_RR = _MF_ADDR[_MF_ADDO + 3] == 242;
		return _MF_RR;
	}

	[CompilerGenerated()]
	private bool YYY_00003DE3(byte[] _MF_ADDR, int _MF_ADDO) {
		bool _MF_RR = false;
		_MF_RR = _MF_ADDR[_MF_ADDO + 3] == 243;
		return _MF_RR;
	}

	[CompilerGenerated()]
	private bool ZYY_00003E26(byte[] _MF_ADDR, int _MF_ADDO) {
		bool _MF_RR = false;
		_MF_RR = _MF_ADDR[_MF_ADDO + 3] == 244;
		return _MF_RR;
	}

	[CompilerGenerated()]
	private bool YYYY_00003E69(byte[] _MF_ADDR, int _MF_ADDO) {
		bool _MF_RR = false;
		_MF_RR = _MF_ADDR[_MF_ADDO + 3] == 245;
		return _MF_RR;
	}

	[CompilerGenerated()]
	private bool JJJJ_00003EAD(byte[] _MF_ADDR, int _MF_ADDO) {
		bool _MF_RR = false;
		_MF_RR = _MF_ADDR[_MF_ADDO + 3] == 246;
		return _MF_RR;
	}

	[CompilerGenerated()]
	private bool CCCC_00003EF1(byte[] _MF_ADDR, int _MF_ADDO) {
		bool _MF_RR = false;
		_MF_RR = _MF_ADDR[_MF_ADDO + 3] == 247;
		return _MF_RR;
	}

	[CompilerGenerated()]
	private bool CCCCCCCC_00003F35(byte[] _MF_ADDR, int _MF_ADDO) {
		bool _MF_RR = false;
		_MF_RR = _MF_ADDR[_MF_ADDO + 3] == 248;
		return _MF_RR;
	}

	[CompilerGenerated()]
	private bool MM_000040C7(byte[] _MF_ADDR, int _MF_ADDO) {
		bool _MF_RR = false;
		_MF_RR = _MF_ADDR[_MF_ADDO + 10] == 241;
		return _MF_RR;
	}

	[CompilerGenerated()]
	private bool ZM_00004109(byte[] _MF_ADDR, int _MF_ADDO) {
		bool _MF_RR = false;
		_MF_RR = _MF_ADDR[_MF_ADDO + 10] == 242;
		return _MF_RR;
	}

	[CompilerGenerated()]
	private bool RRRR_0000414B(byte[] _MF_ADDR, int _MF_ADDO) {
		bool _MF_RR = false;
		_MF_RR = _MF_ADDR[_MF_ADDO + 10] == 243;
		return _MF_RR;
	}

	[CompilerGenerated()]
	private bool RRRZ_0000418F(byte[] _MF_ADDR, int _MF_ADDO) {
		bool _MF_RR = false;
		_MF_RR = _MF_ADDR[_MF_ADDO + 10] == 244;
		return _MF_RR;
	}

	[CompilerGenerated()]
	private bool MMM_000041D3(byte[] _MF_ADDR, int _MF_ADDO) {
		bool _MF_RR = false;
		_MF_RR = _MF_ADDR[_MF_ADDO + 10] == 245;
		return _MF_RR;
	}

	[CompilerGenerated()]
	private bool IsMixedShortMonth(byte[] _MF_ADDR, int _MF_ADDO) {
		bool _MF_RR = false;
		_MF_RR = _MF_ADDR[_MF_ADDO + 10] == 246;
		return _MF_RR;
	}

	[CompilerGenerated()]
	private bool IsUpperMonthName(byte[] _MF_ADDR, int _MF_ADDO) {
		bool _MF_RR = false;
		_MF_RR = _MF_ADDR[_MF_ADDO + 10] == 247;
		return _MF_RR;
	}

	[CompilerGenerated()]
	private bool IsMixedMonthName(byte[] _MF_ADDR, int _MF_ADDO) {
		bool _MF_RR = false;
		_MF_RR = _MF_ADDR[_MF_ADDO + 10] == 194;
		return _MF_RR;
	}

	[CompilerGenerated()]
	private bool DD_0000451A(byte[] _MF_ADDR, int _MF_ADDO) {
		bool _MF_RR = false;
		_MF_RR = _MF_ADDR[_MF_ADDO + 18] == 241;
		return _MF_RR;
	}

	[CompilerGenerated()]
	private bool ZD_0000455C(byte[] _MF_ADDR, int _MF_ADDO) {
		bool _MF_RR = false;
		_MF_RR = _MF_ADDR[_MF_ADDO + 18] == 242;
		return _MF_RR;
	}

	[CompilerGenerated()]
	private bool DDD_0000459E(byte[] _MF_ADDR, int _MF_ADDO) {
		bool _MF_RR = false;
		_MF_RR = _MF_ADDR[_MF_ADDO + 18] == 243;
		return _MF_RR;
	}

	[CompilerGenerated()]
	private bool W_00004727(byte[] _MF_ADDR, int _MF_ADDO) {
		bool _MF_RR = false;
		_MF_RR = _MF_ADDR[_MF_ADDO + 26] == 241;
		return _MF_RR;
	}

	[CompilerGenerated()]
	private bool WWW_00004768(byte[] _MF_ADDR, int _MF_ADDO) {
		bool _MF_RR = false;
		_MF_RR = _MF_ADDR[_MF_ADDO + 26] == 242;
		return _MF_RR;
	}

	[CompilerGenerated()]
	private bool IsMixedShortWeekday(byte[] _MF_ADDR, int _MF_ADDO) {
		bool _MF_RR = false;
		_MF_RR = _MF_ADDR[_MF_ADDO + 26] == 243;
		return _MF_RR;
	}

	[CompilerGenerated()]
	private bool IsUpperWeekdayName(byte[] _MF_ADDR, int _MF_ADDO) {
		bool _MF_RR = false;
		_MF_RR = _MF_ADDR[_MF_ADDO + 26] == 244;
		return _MF_RR;
	}

	[CompilerGenerated()]
	private bool IsMixedWeekdayName(byte[] _MF_ADDR, int _MF_ADDO) {
		bool _MF_RR = false;
		_MF_RR = _MF_ADDR[_MF_ADDO + 26] == 248;
		return _MF_RR;
	}

	[CompilerGenerated()]
	private bool HH_00004AAD(byte[] _MF_ADDR, int _MF_ADDO) {
		bool _MF_RR = false;
		_MF_RR = _MF_ADDR[_MF_ADDO + 34] == 241;
		return _MF_RR;
	}

	[CompilerGenerated()]
	private bool ZH_00004AEF(byte[] _MF_ADDR, int _MF_ADDO) {
		bool _MF_RR = false;
		_MF_RR = _MF_ADDR[_MF_ADDO + 34] == 242;
		return _MF_RR;
	}

	[CompilerGenerated()]
	private bool MI_00004C7C(byte[] _MF_ADDR, int _MF_ADDO) {
		bool _MF_RR = false;
		_MF_RR = _MF_ADDR[_MF_ADDO + 42] == 241;
		return _MF_RR;
	}

	[CompilerGenerated()]
	private bool SS_00004DC8(byte[] _MF_ADDR, int _MF_ADDO) {
		bool _MF_RR = false;
		_MF_RR = _MF_ADDR[_MF_ADDO + 48] == 241;
		return _MF_RR;
	}

	[CompilerGenerated()]
	private bool IsTenthsSecond(byte[] _MF_ADDR, int _MF_ADDO) {
		bool _MF_RR = false;
		_MF_RR = _MF_ADDR[_MF_ADDO + 54] == 241;
		return _MF_RR;
	}

	[CompilerGenerated()]
	private bool IsHundredthsSecond(byte[] _MF_ADDR, int _MF_ADDO) {
		bool _MF_RR = false;
		_MF_RR = _MF_ADDR[_MF_ADDO + 54] == 242;
		return _MF_RR;
	}

	[CompilerGenerated()]
	private bool IsThousandthsSecond(byte[] _MF_ADDR, int _MF_ADDO) {
		bool _MF_RR = false;
		_MF_RR = _MF_ADDR[_MF_ADDO + 54] == 243;
		return _MF_RR;
	}

	[CompilerGenerated()]
	private bool AP_000050EC(byte[] _MF_ADDR, int _MF_ADDO) {
		bool _MF_RR = false;
		_MF_RR = _MF_ADDR[_MF_ADDO + 60] == 241;
		return _MF_RR;
	}

	[CompilerGenerated()]
	private bool IsAmPmFormat2(byte[] _MF_ADDR, int _MF_ADDO) {
		bool _MF_RR = false;
		_MF_RR = _MF_ADDR[_MF_ADDO + 60] == 242;
		return _MF_RR;
	}

	[CompilerGenerated()]
	private bool IsAmPmFormat3(byte[] _MF_ADDR, int _MF_ADDO) {
		bool _MF_RR = false;
		_MF_RR = _MF_ADDR[_MF_ADDO + 60] == 243;
		return _MF_RR;
	}

	[CompilerGenerated()]
	private bool IsAmPmFormat4(byte[] _MF_ADDR, int _MF_ADDO) {
		bool _MF_RR = false;
		_MF_RR = _MF_ADDR[_MF_ADDO + 60] == 244;
		return _MF_RR;
	}

	[CompilerGenerated()]
	private bool IsDelimiterAt(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1) {
		bool _MF_RR = false;
		if (_MF_SUB_1 >= 255 || _MF_SUB_1 < 0) {
			throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
		}
		_MF_RR = _MF_ADDR[_MF_ADDO + 2 + _MF_SUB_1] == 232;
		return _MF_RR;
	}

	[CompilerGenerated()]
	private bool IsFourDigitYear() {
		bool _MF_RR = false;
		_MF_RR = 1 == this.fourDigitYear;
		return _MF_RR;
	}

	[CompilerGenerated()]
	private bool IsAuxFlagSet() {
		bool _MF_RR = false;
		_MF_RR = 1 == this.auxFlag;
		return _MF_RR;
	}

	[CompilerGenerated()]
	private bool parentisascii_000075B3() {
		bool _MF_RR = false;
		_MF_RR = 1 == this.parentAscii;
		return _MF_RR;
	}

	[CompilerGenerated()]
	private void _MF_INITDAT_000000A9(ref _MF_LCTYPE_1 _MF_LCDATA) {
		byte[] _MF_WSPTR;
		_MF_WSPTR = this._MF_WSBLOCK;
		byte[] _MF_LPTR;
		if (this._MF_FIRST_TIME_1 == (0)) {
			this._MF_FIRST_TIME_1 = (1);
			// Sizes fit the layouts the searches index: 140 is 7 weekday entries of 20 bytes, 240
			// is 12 month entries of 20 and 48 is 12 entries of 4.
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSPTR, 16, _MF_LPTR = _MF_LITBLOCK, 1906, 140);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSPTR, 296, _MF_LPTR, 2046, 240);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSPTR, 776, _MF_LPTR, 2286, 48);
			this.picturePos = (short)(0);
			this.leadingSpaces = (short)(0);
			this.Temp1_00006E8B = (byte)(0);
			this.Temp2_00006EEF = (byte)(0);
			this.Temp3_00006FB3 = (ushort)(0);
			this.Temp4_00007017 = (ushort)(0);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_WSPTR, 1104, _MF_LPTR, 2334, 24);
			this.fourDigitYear = (byte)(0);
			this.auxFlag = (byte)(0);
			_MF_WSPTR[1128] = (byte)(199);
			_MF_WSPTR[1136] = (byte)(209);
			this.spareCounter = (ushort)(0);
			this.codesetFunction = (byte)(0);
			this.parentAscii = (byte)(0);
			this.returnCode = (int)(0);
		}
		Reference _LoadExtPtr;
		// External records are looked up on every call, since the local struct and the record
		// fields are rebound per call.
		_LoadExtPtr = ExternalData.GetExternalData("MF-LE-EXTERNAL", 24797, this);
		_MF_LCDATA.leExternal = _LoadExtPtr.Bytes;
		_MF_LCDATA.leExternalOffset = _LoadExtPtr.Index;
		_LoadExtPtr = ExternalData.GetExternalData("DATE-FIELDS", 53, this);
		this.pg = _LoadExtPtr.Bytes;
		this.ph = _LoadExtPtr.Index;
		_LoadExtPtr = ExternalData.GetExternalData("PICTURE-TERMS", 66, this);
		this.pi = _LoadExtPtr.Bytes;
		this.pj = _LoadExtPtr.Index;
		_LoadExtPtr = ExternalData.GetExternalData("DELIMITER-TABLE", 257, this);
		this.pk = _LoadExtPtr.Bytes;
		this.pl = _LoadExtPtr.Index;
	}

	/// <summary>
	/// Clearing the first-time flag makes the next call redo the one-time table load and field
	/// reset.
	/// </summary>
	public void _MF_CANCEL() {
		if (this._MF_FIRST_TIME_1 == (1)) {
			this._MF_FIRST_TIME_1 = (0);
		}
	}
}
