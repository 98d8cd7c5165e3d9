/*
 * Builds report lines from a record block that the caller passes in, using label texts taken from
 * a 6400-byte external text area. Each callable entry points per-call state at that block and at
 * the text area. It then fills a 63488-byte line buffer at the start of the working block and
 * calls _MF_PERFORM_1270235_3 or _MF_PERFORM_1270235_1 once a line or a label and value pair is
 * ready. Labels are cut from 80-byte slots of the text area, and numbers are written as nine
 * display digits with leading zeros trimmed. Three routines each open a second file under a
 * different name and mode byte; the reading routine then copies that file's records, indented,
 * under a heading chosen by that mode byte. All state lives in one 193520-byte working block,
 * which is set up on the first call and kept until _MF_CANCEL clears the first-time flag.
 */
using System;

using QuabeVex.COBOL;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.QUADARO.@internal
{
	/// <summary>
	/// PROGRAM-ID. quadaro-report.
	/// </summary>
	[Callable()]
	[Settings(49155, 7172, 0)]
	[Charset("ASCII")]
	public partial class quadaro_report: IObjectControl
	{
		/// <summary>
		/// Length of the current text segment in _MF_PERFORM_1270235_9, counted while scanning for
		/// its end.
		/// </summary>
		private int aud;
		/// <summary>
		/// One-based scan position inside the segment text in _MF_PERFORM_1270235_9; it moves past
		/// each separator byte, so it always points at the next unread byte.
		/// </summary>
		private int aue;
		/// <summary>
		/// One-based start of the segment being copied in _MF_PERFORM_1270235_9; it is set to the
		/// scan position after each separator.
		/// </summary>
		private int auf;
		/// <summary>
		/// Counts the segments written by _MF_PERFORM_1270235_9, starting at 1.
		/// </summary>
		private int aug;
		/// <summary>
		/// One-based trim index used by the zero-stripping routines; it ends at the first byte to
		/// keep.
		/// </summary>
		private int auh;
		private byte aui;
		/// <summary>
		/// Loop state for the record-reading loop: 1 while reading, 2 once the loop must stop.
		/// </summary>
		private byte auj;
		/// <summary>
		/// Number of records read since the file was last opened; each open routine resets it to 0.
		/// </summary>
		private int auk;
		private int aul;
		/// <summary>
		/// Result value that quadaro_conpresum returns; it is zeroed only on first-time
		/// initialization.
		/// </summary>
		internal long aum;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private ObjectControl _MF_control;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		public virtual ObjectControl _MF_CONTROL
		{
			get { return _MF_control; }
			set { _MF_control = value; }
		}
		/// <summary>
		/// Each _MF_CIPTR field caches a file-handler instance for one call site; it is loaded on
		/// first use through the ?? operator and reused afterwards.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		protected internal IObjectControl _MF_CIPTR_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		protected internal IObjectControl _MF_CIPTR_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		protected internal IObjectControl _MF_CIPTR_3;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		protected internal IObjectControl _MF_CIPTR_4;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		protected internal IObjectControl _MF_CIPTR_5;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		protected internal IObjectControl _MF_CIPTR_6;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		protected internal IObjectControl _MF_CIPTR_7;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		protected internal IObjectControl _MF_CIPTR_8;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		protected internal IObjectControl _MF_CIPTR_9;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		protected internal IObjectControl _MF_CIPTR_10;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		protected internal IObjectControl _MF_CIPTR_11;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		protected internal IObjectControl _MF_CIPTR_12;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		protected internal IObjectControl _MF_CIPTR_13;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		protected internal IObjectControl _MF_CIPTR_14;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		protected internal IObjectControl _MF_CIPTR_15;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		protected internal IObjectControl _MF_CIPTR_16;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		protected internal IObjectControl _MF_CIPTR_17;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		protected internal IObjectControl _MF_CIPTR_18;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		protected internal IObjectControl _MF_CIPTR_19;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		protected internal IObjectControl _MF_CIPTR_20;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		protected internal IObjectControl _MF_CIPTR_21;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		protected internal IObjectControl _MF_CIPTR_22;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		protected internal IObjectControl _MF_CIPTR_23;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		protected internal IObjectControl _MF_CIPTR_24;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int _MF_FIRST_TIME_1 = 0;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private byte[] _MF_WSBLOCK = new byte[193520];
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static readonly byte[] _MF_LITBLOCK;
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
		private struct _MF_LCTYPE_1
		{
			public byte[] cod;
			public int coe;
			public byte[] cof;
			public int cog;
			public byte[] coh;
			public int coi;
			public uint coj;
			public int cok;
			public int col;
			public int com;
			public int con;
			public int coo;
			public int cop;
			public byte[] _MF_LCBLOCK;
			public long _MF_RETTEMP;
		}
		/// <summary>
		/// Sends an operation to the first file through the control block at 193088. Byte 68 is set
		/// to 250 and byte 69 to the low byte of the operation code, and these two bytes are passed
		/// as the first argument. The two status bytes are then copied to 190888, which aut tests.
		/// </summary>
		private void aun(int _MF_FHPARAM, ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			QuabeVex.COBOL.FileHandler.GARDELIO t = (QuabeVex.COBOL.FileHandler.GARDELIO)(_MF_CIPTR_1 ?? (_MF_CIPTR_1 = Control.Load(typeof(QuabeVex.COBOL.FileHandler.GARDELIO).TypeHandle, this)));
			_MF_WSBLOCK[193088 + 68] = 250;
			_MF_WSBLOCK[193088 + 69] = (byte)_MF_FHPARAM;
			t.EXTFH(new Reference(_MF_WSBLOCK, 193088 + 68, 2), new Reference(_MF_WSBLOCK, 193088, 216));
			Helper.MoveStatus(_MF_WSBLOCK, 193088, _MF_WSBLOCK, 190888);
		}
		/// <summary>
		/// Same as aun, but for the second file. It uses the control block at 193304 and copies the
		/// status to 190880, which aus tests after an open.
		/// </summary>
		private void auo(int _MF_FHPARAM, ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			QuabeVex.COBOL.FileHandler.GARDELIO t = (QuabeVex.COBOL.FileHandler.GARDELIO)(_MF_CIPTR_2 ?? (_MF_CIPTR_2 = Control.Load(typeof(QuabeVex.COBOL.FileHandler.GARDELIO).TypeHandle, this)));
			_MF_WSBLOCK[193304 + 68] = 250;
			_MF_WSBLOCK[193304 + 69] = (byte)_MF_FHPARAM;
			t.EXTFH(new Reference(_MF_WSBLOCK, 193304 + 68, 2), new Reference(_MF_WSBLOCK, 193304, 216));
			Helper.MoveStatus(_MF_WSBLOCK, 193304, _MF_WSBLOCK, 190880);
		}
		/// <summary>
		/// Entry point that prepares per-call state and runs _MF_PERFORM_1270235_17. Both return
		/// paths return _MF_RETTEMP, and ProgramExit runs in the finally block even when a
		/// subscript or reference-modification exception escapes.
		/// </summary>
		[Callable()]
		public long aup(Reference e)
		{
			_MF_LCTYPE_1 t = new _MF_LCTYPE_1();
			RunUnitThread _MF_ths = null;
			try
			{
				_MF_ths = global::QuabeVex.COBOL.Program.Control.ProgramEnter(this);
				// Local storage is allocated on every call, so nothing in _MF_LCBLOCK survives
				// between calls; only the working block and the fields persist.
				t._MF_LCBLOCK = global::QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_ths, 8544);
				_MF_INITDAT_001361DB(ref t);
				t.cof = null;
				t.cog = 0;
				Reference t2 = e;
				t.coh = t2.Bytes;
				t.coi = t2.Index;
				if (_MF_PERFORM_1270235_17(ref t))
				{
					return t._MF_RETTEMP;
				}
				return t._MF_RETTEMP;
			}
			finally
			{
				global::QuabeVex.COBOL.Program.Control.ProgramExit(_MF_ths);
			}
		}
		/// <summary>
		/// Entry point that prepares the same per-call state as aup and then runs
		/// _MF_PERFORM_1270235_16, whose last step copies aum into _MF_RETTEMP.
		/// </summary>
		[Callable()]
		public long quadaro_conpresum(Reference e)
		{
			_MF_LCTYPE_1 t = new _MF_LCTYPE_1();
			RunUnitThread _MF_ths = null;
			try
			{
				_MF_ths = global::QuabeVex.COBOL.Program.Control.ProgramEnter(this);
				t._MF_LCBLOCK = global::QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_ths, 8544);
				_MF_INITDAT_001361DB(ref t);
				t.cof = null;
				t.cog = 0;
				Reference t2 = e;
				t.coh = t2.Bytes;
				t.coi = t2.Index;
				_MF_PERFORM_1270235_16(ref t);
				return t._MF_RETTEMP;
			}
			finally
			{
				global::QuabeVex.COBOL.Program.Control.ProgramExit(_MF_ths);
			}
		}
		/// <summary>
		/// auq and aur test the read-loop state in auj for 1 and 2.
		/// </summary>
		private bool auq()
		{
			return (1 == auj);
		}
		private bool aur()
		{
			return (2 == auj);
		}
		/// <summary>
		/// True when the second file's status pair at 190880 matches the 2-byte literal at offset
		/// 554. The open routines read the second file only when this holds.
		/// </summary>
		private bool aus()
		{
			return Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 190880, _MF_LITBLOCK, 554, 2) == 0;
		}
		/// <summary>
		/// Same test as aus, applied to the first file's status at 190888.
		/// </summary>
		private bool aut()
		{
			return Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 190888, _MF_LITBLOCK, 554, 2) == 0;
		}
		/// <summary>
		/// auu, auv and auw each accept one of two values in the mode byte at 192528. The three
		/// pairs share no value, so at most one of them is true. _MF_PERFORM_1270235_10 stores 111,
		/// _11 stores 101 and _12 stores 115, which select the auu, auv and auw branches of
		/// _MF_PERFORM_1270235_14.
		/// </summary>
		private bool auu()
		{
			bool t = _MF_WSBLOCK[192528] == 111;
			if (!t)
			{
				t = _MF_WSBLOCK[192528] == 79;
			}
			return t;
		}
		private bool auv()
		{
			bool t = _MF_WSBLOCK[192528] == 101;
			if (!t)
			{
				t = _MF_WSBLOCK[192528] == 69;
			}
			return t;
		}
		private bool auw()
		{
			bool t = _MF_WSBLOCK[192528] == 115;
			if (!t)
			{
				t = _MF_WSBLOCK[192528] == 83;
			}
			return t;
		}
		/// <summary>
		/// Tests the byte at 192536. _MF_PERFORM_1270235_16 sets that byte to 110, so afterwards
		/// this test is false until another value is stored there.
		/// </summary>
		private bool aux()
		{
			bool t = _MF_WSBLOCK[192536] == 121;
			if (!t)
			{
				t = _MF_WSBLOCK[192536] == 89;
			}
			return t;
		}
		/// <summary>
		/// auy through avb test one flag byte in the caller's block against two accepted values.
		/// avb guards the body of _MF_PERFORM_1270235_16.
		/// </summary>
		private bool auy(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool t = _MF_ADDR[_MF_ADDO + 1543] == 121;
			if (!t)
			{
				t = _MF_ADDR[_MF_ADDO + 1543] == 89;
			}
			return t;
		}
		private bool auz(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool t = _MF_ADDR[_MF_ADDO + 1545] == 121;
			if (!t)
			{
				t = _MF_ADDR[_MF_ADDO + 1545] == 89;
			}
			return t;
		}
		private bool ava(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool t = _MF_ADDR[_MF_ADDO + 1547] == 121;
			if (!t)
			{
				t = _MF_ADDR[_MF_ADDO + 1547] == 89;
			}
			return t;
		}
		private bool avb(byte[] _MF_ADDR, int _MF_ADDO)
		{
			bool t = _MF_ADDR[_MF_ADDO + 1565] == 121;
			if (!t)
			{
				t = _MF_ADDR[_MF_ADDO + 1565] == 89;
			}
			return t;
		}
		/// <summary>
		/// avc, avd, avf and ave each compare one byte of the caller's block with a single value.
		/// There is no second accepted value, unlike auy.
		/// </summary>
		private bool avc(byte[] _MF_ADDR, int _MF_ADDO)
		{
			return _MF_ADDR[_MF_ADDO + 3161] == 121;
		}
		private bool avd(byte[] _MF_ADDR, int _MF_ADDO)
		{
			return _MF_ADDR[_MF_ADDO + 3162] == 121;
		}
		private bool ave(byte[] _MF_ADDR, int _MF_ADDO)
		{
			return _MF_ADDR[_MF_ADDO + 7384] == 108;
		}
		private bool avf(byte[] _MF_ADDR, int _MF_ADDO)
		{
			return _MF_ADDR[_MF_ADDO + 8012] == 121;
		}
		/// <summary>
		/// Tests one field of entry _MF_SUB_1 in the caller's table. Entries are 77336 bytes apart,
		/// and the subscript must be 0 through 1023 or COBOLSubscriptOverflowException is thrown.
		/// Callers pass com - 1, so com is one-based; for example, com = 3 checks the field at 8566
		/// + 2 * 77336 = 163238 past coi.
		/// </summary>
		private bool avg(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
		{
			byte[] t = _MF_ADDR;
			int e = _MF_ADDO + 8566;
			int t2 = _MF_SUB_1;
			if (t2 >= 1024 || t2 < 0)
			{
				throw new COBOLSubscriptOverflowException();
			}
			return Alphanumeric.CompareAlphaToAlpha(t, e + t2 * 77336, _MF_LITBLOCK, 556, 2) == 0;
		}
		private bool avh(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
		{
			byte[] t = _MF_ADDR;
			int e = _MF_ADDO + 8566;
			int t2 = _MF_SUB_1;
			if (t2 >= 1024 || t2 < 0)
			{
				throw new COBOLSubscriptOverflowException();
			}
			return Alphanumeric.CompareAlphaToAlpha(t, e + t2 * 77336, _MF_LITBLOCK, 558, 2) == 0;
		}
		private bool avi(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
		{
			byte[] t = _MF_ADDR;
			int e = _MF_ADDO + 8568;
			int t2 = _MF_SUB_1;
			if (t2 >= 1024 || t2 < 0)
			{
				throw new COBOLSubscriptOverflowException();
			}
			// avi through avp compare 3 bytes at entry offset 8568 with different literals. The
			// extra trailing argument varies between 1, 2 and none.
			return Alphanumeric.CompareAlphaToAlpha(t, e + t2 * 77336, _MF_LITBLOCK, 560, 3, 1) == 0;
		}
		private bool avj(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
		{
			byte[] t = _MF_ADDR;
			int e = _MF_ADDO + 8568;
			int t2 = _MF_SUB_1;
			if (t2 >= 1024 || t2 < 0)
			{
				throw new COBOLSubscriptOverflowException();
			}
			return Alphanumeric.CompareAlphaToAlpha(t, e + t2 * 77336, _MF_LITBLOCK, 561, 3, 2) == 0;
		}
		private bool avk(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
		{
			byte[] t = _MF_ADDR;
			int e = _MF_ADDO + 8568;
			int t2 = _MF_SUB_1;
			if (t2 >= 1024 || t2 < 0)
			{
				throw new COBOLSubscriptOverflowException();
			}
			return Alphanumeric.CompareAlphaToAlpha(t, e + t2 * 77336, _MF_LITBLOCK, 563, 3) == 0;
		}
		private bool avl(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
		{
			byte[] t = _MF_ADDR;
			int e = _MF_ADDO + 8568;
			int t2 = _MF_SUB_1;
			if (t2 >= 1024 || t2 < 0)
			{
				throw new COBOLSubscriptOverflowException();
			}
			return Alphanumeric.CompareAlphaToAlpha(t, e + t2 * 77336, _MF_LITBLOCK, 566, 3, 2) == 0;
		}
		private bool avm(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
		{
			byte[] t = _MF_ADDR;
			int e = _MF_ADDO + 8568;
			int t2 = _MF_SUB_1;
			if (t2 >= 1024 || t2 < 0)
			{
				throw new COBOLSubscriptOverflowException();
			}
			return Alphanumeric.CompareAlphaToAlpha(t, e + t2 * 77336, _MF_LITBLOCK, 568, 3, 1) == 0;
		}
		private bool avn(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
		{
			byte[] t = _MF_ADDR;
			int e = _MF_ADDO + 8568;
			int t2 = _MF_SUB_1;
			if (t2 >= 1024 || t2 < 0)
			{
				throw new COBOLSubscriptOverflowException();
			}
			return Alphanumeric.CompareAlphaToAlpha(t, e + t2 * 77336, _MF_LITBLOCK, 569, 3, 2) == 0;
		}
		private bool avo(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
		{
			byte[] t = _MF_ADDR;
			int e = _MF_ADDO + 8568;
			int t2 = _MF_SUB_1;
			if (t2 >= 1024 || t2 < 0)
			{
				throw new COBOLSubscriptOverflowException();
			}
			return Alphanumeric.CompareAlphaToAlpha(t, e + t2 * 77336, _MF_LITBLOCK, 571, 3, 2) == 0;
		}
		private bool avp(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
		{
			byte[] t = _MF_ADDR;
			int e = _MF_ADDO + 8568;
			int t2 = _MF_SUB_1;
			if (t2 >= 1024 || t2 < 0)
			{
				throw new COBOLSubscriptOverflowException();
			}
			return Alphanumeric.CompareAlphaToAlpha(t, e + t2 * 77336, _MF_LITBLOCK, 573, 3, 1) == 0;
		}
		/// <summary>
		/// avq, avr and avs compare the single byte at entry offset 8572 with three consecutive
		/// values, so at most one of them holds.
		/// </summary>
		private bool avq(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
		{
			byte[] t = _MF_ADDR;
			int e = _MF_ADDO + 8572;
			int t2 = _MF_SUB_1;
			if (t2 >= 1024 || t2 < 0)
			{
				throw new COBOLSubscriptOverflowException();
			}
			return t[e + t2 * 77336] == 50;
		}
		private bool avr(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
		{
			byte[] t = _MF_ADDR;
			int e = _MF_ADDO + 8572;
			int t2 = _MF_SUB_1;
			if (t2 >= 1024 || t2 < 0)
			{
				throw new COBOLSubscriptOverflowException();
			}
			return t[e + t2 * 77336] == 51;
		}
		private bool avs(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
		{
			byte[] t = _MF_ADDR;
			int e = _MF_ADDO + 8572;
			int t2 = _MF_SUB_1;
			if (t2 >= 1024 || t2 < 0)
			{
				throw new COBOLSubscriptOverflowException();
			}
			return t[e + t2 * 77336] == 52;
		}
		private bool avt(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
		{
			byte[] t = _MF_ADDR;
			int e = _MF_ADDO + 8576;
			int t2 = _MF_SUB_1;
			if (t2 >= 1024 || t2 < 0)
			{
				throw new COBOLSubscriptOverflowException();
			}
			return t[e + t2 * 77336] == 121;
		}
		/// <summary>
		/// avu through avx compare 2 bytes at entry offset 76064 with neighbouring literals, using
		/// the same subscript bounds as avg.
		/// </summary>
		private bool avu(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
		{
			byte[] t = _MF_ADDR;
			int e = _MF_ADDO + 76064;
			int t2 = _MF_SUB_1;
			if (t2 >= 1024 || t2 < 0)
			{
				throw new COBOLSubscriptOverflowException();
			}
			return Alphanumeric.CompareAlphaToAlpha(t, e + t2 * 77336, _MF_LITBLOCK, 574, 2, 1) == 0;
		}
		private bool avv(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
		{
			byte[] t = _MF_ADDR;
			int e = _MF_ADDO + 76064;
			int t2 = _MF_SUB_1;
			if (t2 >= 1024 || t2 < 0)
			{
				throw new COBOLSubscriptOverflowException();
			}
			return Alphanumeric.CompareAlphaToAlpha(t, e + t2 * 77336, _MF_LITBLOCK, 575, 2, 1) == 0;
		}
		private bool avw(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
		{
			byte[] t = _MF_ADDR;
			int e = _MF_ADDO + 76064;
			int t2 = _MF_SUB_1;
			if (t2 >= 1024 || t2 < 0)
			{
				throw new COBOLSubscriptOverflowException();
			}
			return Alphanumeric.CompareAlphaToAlpha(t, e + t2 * 77336, _MF_LITBLOCK, 576, 2, 1) == 0;
		}
		private bool avx(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
		{
			byte[] t = _MF_ADDR;
			int e = _MF_ADDO + 76064;
			int t2 = _MF_SUB_1;
			if (t2 >= 1024 || t2 < 0)
			{
				throw new COBOLSubscriptOverflowException();
			}
			return Alphanumeric.CompareAlphaToAlpha(t, e + t2 * 77336, _MF_LITBLOCK, 577, 2) == 0;
		}
		/// <summary>
		/// avy and avz test two adjacent bytes, 85206 and 85207, of an entry.
		/// </summary>
		private bool avy(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
		{
			byte[] t = _MF_ADDR;
			int e = _MF_ADDO + 85206;
			int t2 = _MF_SUB_1;
			if (t2 >= 1024 || t2 < 0)
			{
				throw new COBOLSubscriptOverflowException();
			}
			return t[e + t2 * 77336] == 121;
		}
		private bool avz(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
		{
			byte[] t = _MF_ADDR;
			int e = _MF_ADDO + 85207;
			int t2 = _MF_SUB_1;
			if (t2 >= 1024 || t2 < 0)
			{
				throw new COBOLSubscriptOverflowException();
			}
			return t[e + t2 * 77336] == 121;
		}
		/// <summary>
		/// Runs on every entry. The one-time part fills the working block and both control blocks;
		/// the per-call part fetches the shared text area and resets 38 bytes of local storage.
		/// </summary>
		private void _MF_INITDAT_001361DB(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] t = _MF_WSBLOCK;
			// The flag is set before the setup runs, so a call made during setup would not repeat
			// it.
			if (_MF_FIRST_TIME_1 == 0)
			{
				_MF_FIRST_TIME_1 = 1;
				// Blanks the whole 193520-byte working block before any field is filled.
				Alphanumeric.InitBlock(t, 0, (byte)0x20, 193520);
				// Both control blocks start from the same 216-byte template at literal offset 579.
				// Each then gets its own 64-bit pointers: offset 168 points to its file name area
				// and offset 160 to its record area.
				Alphanumeric.CopyBlock(t, 193088, _MF_LITBLOCK, 579, 216);
				Comp5.Store64bit(Reference.GetPointer64(t, 192544, 0, this), t, 193088 + 168);
				// The first file's record area is the line buffer at offset 0.
				Comp5.Store64bit(Reference.GetPointer64(t, 0, 0, this), t, 193088 + 160);
				Alphanumeric.CopyBlock(t, 193304, _MF_LITBLOCK, 579, 216);
				Comp5.Store64bit(Reference.GetPointer64(t, 192816, 0, this), t, 193304 + 168);
				Comp5.Store64bit(Reference.GetPointer64(t, 63496, 0, this), t, 193304 + 160);
				aud = 0;
				aue = 0;
				auf = 0;
				aug = 0;
				// Fills a table of seven 20-byte entries at 126984 from literals 7 to 9 bytes
				// long.
				Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 795, t, 126984, 7, 20);
				Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 802, t, 126984 + 20, 9, 20);
				Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 811, t, 126984 + 40, 7, 20);
				Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 818, t, 126984 + 60, 7, 20);
				Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 825, t, 126984 + 80, 7, 20);
				Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 832, t, 126984 + 100, 7, 20);
				Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 839, t, 126984 + 120, 8, 20);
				// A second table of six 20-byte entries starts at 127128, right after the first
				// table ends at 126984 + 140.
				Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 847, t, 127128, 7, 20);
				Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 854, t, 127128 + 20, 6, 20);
				Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 860, t, 127128 + 40, 6, 20);
				Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 866, t, 127128 + 60, 12, 20);
				Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 878, t, 127128 + 80, 5, 20);
				Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 883, t, 127128 + 100, 12, 20);
				Alphanumeric.CopyBlock(t, 127354, _MF_LITBLOCK, 3, 3);
				auh = 0;
				aui = 0;
				auj = 0;
				auk = 0;
				aul = 0;
				aum = 0L;
			}
			// The external text area "MFU-NLS" (6400 bytes) is looked up on every call and stored
			// in cod/coe. Label slots are read from it at multiples of 80, for example 320, 480
			// and 1200.
			Reference t2 = ExternalData.GetExternalData("MFU-NLS", 6400, this);
			_MF_LCDATA.cod = t2.Bytes;
			_MF_LCDATA.coe = t2.Index;
			// Fills bytes 8504 to 8541 of the local storage with 0x30, redone on every call.
			Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 8504, (byte)0x30, 38);
		}
		/// <summary>
		/// Writes a text line from the caller's block when its flag byte at 1565 is set, then
		/// clears that flag. Returns true after storing aum as the result.
		/// </summary>
		private bool _MF_PERFORM_1270235_16(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] t = _MF_WSBLOCK;
			{
				// Sets the byte that aux tests, so aux is false from here on.
				t[192536] = 110;
				// Only this flag guards the output; when it is not set, only the return value is
				// stored.
				if (avb(_MF_LCDATA.coh, _MF_LCDATA.coi))
				{
					Alphanumeric.InitBlock(t, 0, (byte)0x20, 63488);
					// Chooses the length source. When the 32-bit count at 5868 is zero, the length
					// at 5864 is used. In both cases the bytes copied start at 5609.
					if (Comp5.Load32bitU(_MF_LCDATA.coh, _MF_LCDATA.coi + 5868, 4) == 0)
					{
						int t4 = (int)Comp5.Load32bitU(_MF_LCDATA.coh, _MF_LCDATA.coi + 5864, 4);
						int t3 = 0;
						int t2;
						// Finds the end of the label in text slot 0. The slot is scanned at
						// positions 0 to 77 for the 3-byte literal at offset 0, and the match
						// position becomes the label length. If no match is found, the loop ends
						// at 78 and the length becomes the full slot of 80.
						for (t2 = 0; 77 >= t2; t2++)
						{
							if (0 == Alphanumeric.CompareAlphaToAlpha(_MF_LITBLOCK, 0, _MF_LCDATA.cod, _MF_LCDATA.coe + t2, 3))
							{
								break;
							}
						}
						if (77 < t2)
						{
							t2 = 80;
						}
						// Layout of the line: the label, then the 3-byte literal at offset 3, then
						// the caller's text. For a 20-byte label, the text starts at 23 and may
						// take up to 63465 bytes.
						Alphanumeric.CopyBlock(t, t3, _MF_LCDATA.cod, _MF_LCDATA.coe, t2);
						t3 += t2;
						Alphanumeric.CopyBlock(t, t3, _MF_LITBLOCK, 3, 3);
						t3 += 3;
						// The caller's text is cut to the room left in the line buffer, and it is
						// shorter when its own length is smaller.
						t2 = 63488 - t3;
						if (t4 < t2)
						{
							t2 = t4;
						}
						Alphanumeric.CopyBlock(t, t3, _MF_LCDATA.coh, _MF_LCDATA.coi + 5609, t2);
					}
					else
					{
						int t8 = (int)Comp5.Load32bitU(_MF_LCDATA.coh, _MF_LCDATA.coi + 5868, 4);
						int t7 = 0;
						int t11;
						for (t11 = 0; 77 >= t11; t11++)
						{
							if (0 == Alphanumeric.CompareAlphaToAlpha(_MF_LITBLOCK, 0, _MF_LCDATA.cod, _MF_LCDATA.coe + t11, 3))
							{
								break;
							}
						}
						if (77 < t11)
						{
							t11 = 80;
						}
						Alphanumeric.CopyBlock(t, t7, _MF_LCDATA.cod, _MF_LCDATA.coe, t11);
						t7 += t11;
						Alphanumeric.CopyBlock(t, t7, _MF_LITBLOCK, 3, 3);
						t7 += 3;
						t11 = 63488 - t7;
						if (t8 < t11)
						{
							t11 = t8;
						}
						Alphanumeric.CopyBlock(t, t7, _MF_LCDATA.coh, _MF_LCDATA.coi + 5609, t11);
					}
					// Clearing flag 1565 after the line is written means a later call outputs
					// nothing until the caller sets the flag again.
					_MF_PERFORM_1270235_3(ref _MF_LCDATA);
					_MF_LCDATA.coh[_MF_LCDATA.coi + 1565] = 110;
				}
			}
			// This runs whether or not a line was written.
			_MF_LCDATA._MF_RETTEMP = aum;
			return true;
		}
		/// <summary>
		/// Writes the totals section. It starts with a blank line and the title from slot 480, then
		/// a status line from slot 560. After that it writes counted lines from the caller's 64-bit
		/// counters at 8494, 8502 and 8526, plus those at 8534, 8518 and 8550 when they are
		/// nonzero. It ends with the figure stored at 8558.
		/// </summary>
		private void _MF_PERFORM_1270235_5(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] t = _MF_WSBLOCK;
			{
				int t2;
				Alphanumeric.InitBlock(t, 0, (byte)0x20, 63488);
				_MF_PERFORM_1270235_3(ref _MF_LCDATA);
				// Title texts may use up to 80 bytes; label texts below are capped at 25 bytes,
				// the width of the label field at 127329.
				for (t2 = 0; 77 >= t2; t2++)
				{
					if (0 == Alphanumeric.CompareAlphaToAlpha(_MF_LITBLOCK, 0, _MF_LCDATA.cod, _MF_LCDATA.coe + 480 + t2, 3))
					{
						break;
					}
				}
				if (77 < t2)
				{
					t2 = 80;
				}
				Alphanumeric.CopyBlock(t, 0, _MF_LCDATA.cod, _MF_LCDATA.coe + 480, t2);
				_MF_PERFORM_1270235_3(ref _MF_LCDATA);
				for (t2 = 0; 77 >= t2; t2++)
				{
					if (0 == Alphanumeric.CompareAlphaToAlpha(_MF_LITBLOCK, 0, _MF_LCDATA.cod, _MF_LCDATA.coe + 560 + t2, 3))
					{
						break;
					}
				}
				// The label from slot 560 is kept at 190848 and also copied into the 25-byte label
				// field.
				if (25 < t2)
				{
					t2 = 25;
				}
				Alphanumeric.CopyBlock(t, 190848, _MF_LCDATA.cod, _MF_LCDATA.coe + 560, t2);
				Alphanumeric.CopyBlock(t, 127329, t, 190848, 25);
				Alphanumeric.InitBlock(t, 127357, (byte)0x20, 63488);
				// When the counters at 8526 and 8534 are both zero, the value comes from text slot
				// 720; otherwise it comes from slot 640.
				if (Comp5.Load64bitU(_MF_LCDATA.coh, _MF_LCDATA.coi + 8526, 8) == 0L && Comp5.Load64bitU(_MF_LCDATA.coh, _MF_LCDATA.coi + 8534, 8) == 0L)
				{
					for (t2 = 0; 77 >= t2; t2++)
					{
						if (0 == Alphanumeric.CompareAlphaToAlpha(_MF_LITBLOCK, 0, _MF_LCDATA.cod, _MF_LCDATA.coe + 720 + t2, 3))
						{
							break;
						}
					}
					if (77 < t2)
					{
						t2 = 80;
					}
					Alphanumeric.CopyBlock(t, 127357, _MF_LCDATA.cod, _MF_LCDATA.coe + 720, t2);
				}
				else
				{
					for (t2 = 0; 77 >= t2; t2++)
					{
						if (0 == Alphanumeric.CompareAlphaToAlpha(_MF_LITBLOCK, 0, _MF_LCDATA.cod, _MF_LCDATA.coe + 640 + t2, 3))
						{
							break;
						}
					}
					if (77 < t2)
					{
						t2 = 80;
					}
					Alphanumeric.CopyBlock(t, 127357, _MF_LCDATA.cod, _MF_LCDATA.coe + 640, t2);
				}
				_MF_PERFORM_1270235_1(ref _MF_LCDATA);
				for (t2 = 0; 77 >= t2; t2++)
				{
					if (0 == Alphanumeric.CompareAlphaToAlpha(_MF_LITBLOCK, 0, _MF_LCDATA.cod, _MF_LCDATA.coe + 1200 + t2, 3))
					{
						break;
					}
				}
				if (25 < t2)
				{
					t2 = 25;
				}
				Alphanumeric.CopyBlock(t, 127329, _MF_LCDATA.cod, _MF_LCDATA.coe + 1200, t2);
				// Only the low nine digits of the counter are written. For example, 1234567890123
				// % 1000000000 = 567890123, and 1500 is stored as 000001500. _MF_PERFORM_1270235_7
				// then trims the leading zeros.
				Display.Store64bitUU((ulong)((long)Comp5.Load64bitU(_MF_LCDATA.coh, _MF_LCDATA.coi + 8494, 8) % 1000000000L), t, 127357, 9);
				_MF_PERFORM_1270235_7(ref _MF_LCDATA);
				for (t2 = 0; 77 >= t2; t2++)
				{
					if (0 == Alphanumeric.CompareAlphaToAlpha(_MF_LITBLOCK, 0, _MF_LCDATA.cod, _MF_LCDATA.coe + 1280 + t2, 3))
					{
						break;
					}
				}
				if (25 < t2)
				{
					t2 = 25;
				}
				Alphanumeric.CopyBlock(t, 127329, _MF_LCDATA.cod, _MF_LCDATA.coe + 1280, t2);
				Display.Store64bitUU((ulong)((long)Comp5.Load64bitU(_MF_LCDATA.coh, _MF_LCDATA.coi + 8502, 8) % 1000000000L), t, 127357, 9);
				_MF_PERFORM_1270235_7(ref _MF_LCDATA);
				for (t2 = 0; 77 >= t2; t2++)
				{
					if (0 == Alphanumeric.CompareAlphaToAlpha(_MF_LITBLOCK, 0, _MF_LCDATA.cod, _MF_LCDATA.coe + 1520 + t2, 3))
					{
						break;
					}
				}
				if (25 < t2)
				{
					t2 = 25;
				}
				Alphanumeric.CopyBlock(t, 127329, _MF_LCDATA.cod, _MF_LCDATA.coe + 1520, t2);
				Display.Store64bitUU((ulong)((long)Comp5.Load64bitU(_MF_LCDATA.coh, _MF_LCDATA.coi + 8526, 8) % 1000000000L), t, 127357, 9);
				_MF_PERFORM_1270235_7(ref _MF_LCDATA);
				// The counter lines for 8534, 8518, 8510 and 8550 are written only when the
				// counter is nonzero.
				if (0 != Comp5.Load64bitU(_MF_LCDATA.coh, _MF_LCDATA.coi + 8534, 8))
				{
					// Blanks the label field first, because the value field and label were left as
					// filled by the line above.
					Alphanumeric.InitBlock(t, 127329, (byte)0x20, 25);
					for (t2 = 0; 77 >= t2; t2++)
					{
						if (0 == Alphanumeric.CompareAlphaToAlpha(_MF_LITBLOCK, 0, _MF_LCDATA.cod, _MF_LCDATA.coe + 960 + t2, 3))
						{
							break;
						}
					}
					if (25 < t2)
					{
						t2 = 25;
					}
					Alphanumeric.CopyBlock(t, 127329, _MF_LCDATA.cod, _MF_LCDATA.coe + 960, t2);
					Display.Store64bitUU((ulong)((long)Comp5.Load64bitU(_MF_LCDATA.coh, _MF_LCDATA.coi + 8534, 8) % 1000000000L), t, 127357, 9);
					_MF_PERFORM_1270235_7(ref _MF_LCDATA);
				}
				if (0 != Comp5.Load64bitU(_MF_LCDATA.coh, _MF_LCDATA.coi + 8518, 8))
				{
					for (t2 = 0; 77 >= t2; t2++)
					{
						if (0 == Alphanumeric.CompareAlphaToAlpha(_MF_LITBLOCK, 0, _MF_LCDATA.cod, _MF_LCDATA.coe + 1360 + t2, 3))
						{
							break;
						}
					}
					if (25 < t2)
					{
						t2 = 25;
					}
					Alphanumeric.CopyBlock(t, 127329, _MF_LCDATA.cod, _MF_LCDATA.coe + 1360, t2);
					Display.Store64bitUU((ulong)((long)Comp5.Load64bitU(_MF_LCDATA.coh, _MF_LCDATA.coi + 8518, 8) % 1000000000L), t, 127357, 9);
					_MF_PERFORM_1270235_7(ref _MF_LCDATA);
				}
				if (0 != Comp5.Load64bitU(_MF_LCDATA.coh, _MF_LCDATA.coi + 8510, 8))
				{
					for (t2 = 0; 77 >= t2; t2++)
					{
						if (0 == Alphanumeric.CompareAlphaToAlpha(_MF_LITBLOCK, 0, _MF_LCDATA.cod, _MF_LCDATA.coe + 1440 + t2, 3))
						{
							break;
						}
					}
					if (25 < t2)
					{
						t2 = 25;
					}
					Alphanumeric.CopyBlock(t, 127329, _MF_LCDATA.cod, _MF_LCDATA.coe + 1440, t2);
					Display.Store64bitUU((ulong)((long)Comp5.Load64bitU(_MF_LCDATA.coh, _MF_LCDATA.coi + 8510, 8) % 1000000000L), t, 127357, 9);
					_MF_PERFORM_1270235_7(ref _MF_LCDATA);
				}
				if (0 != Comp5.Load64bitU(_MF_LCDATA.coh, _MF_LCDATA.coi + 8550, 8))
				{
					for (t2 = 0; 77 >= t2; t2++)
					{
						if (0 == Alphanumeric.CompareAlphaToAlpha(_MF_LITBLOCK, 0, _MF_LCDATA.cod, _MF_LCDATA.coe + 6240 + t2, 3))
						{
							break;
						}
					}
					if (25 < t2)
					{
						t2 = 25;
					}
					Alphanumeric.CopyBlock(t, 127329, _MF_LCDATA.cod, _MF_LCDATA.coe + 6240, t2);
					Display.Store64bitUU((ulong)((long)Comp5.Load64bitU(_MF_LCDATA.coh, _MF_LCDATA.coi + 8550, 8) % 1000000000L), t, 127357, 9);
					_MF_PERFORM_1270235_7(ref _MF_LCDATA);
				}
				for (t2 = 0; 77 >= t2; t2++)
				{
					if (0 == Alphanumeric.CompareAlphaToAlpha(_MF_LITBLOCK, 0, _MF_LCDATA.cod, _MF_LCDATA.coe + 1600 + t2, 3))
					{
						break;
					}
				}
				if (25 < t2)
				{
					t2 = 25;
				}
				Alphanumeric.CopyBlock(t, 127329, _MF_LCDATA.cod, _MF_LCDATA.coe + 1600, t2);
				// The flag at 3162 chooses between an edited form of the figure at 8558, 35 bytes
				// wide and trimmed by _MF_PERFORM_1270235_8, and its integer part cut to nine
				// digits and trimmed by _MF_PERFORM_1270235_7.
				if (avd(_MF_LCDATA.coh, _MF_LCDATA.coi))
				{
					// The edit pattern is the 34-byte literal at offset 10.
					QuabeVex.COBOL.Program.BigDecimal.StoreEdited(QuabeVex.COBOL.Program.BigDecimal.LoadDouble(QuabeVex.COBOL.Program.BigDecimal.LoadDouble(_MF_LCDATA.coh, _MF_LCDATA.coi + 8558)), t, 127357, 35, _MF_LITBLOCK, 6, 4, _MF_LITBLOCK, 10, 34, -4);
					_MF_PERFORM_1270235_8(ref _MF_LCDATA);
				}
				else
				{
					Display.Store32bitU(QuabeVex.COBOL.Program.BigDecimal.ConvertToInt(QuabeVex.COBOL.Program.BigDecimal.LoadDouble(_MF_LCDATA.coh, _MF_LCDATA.coi + 8558), 0, 9) % 1000000000, t, 127357, 9);
					_MF_PERFORM_1270235_7(ref _MF_LCDATA);
				}
			}
		}
		/// <summary>
		/// Writes the heading for the file that was opened for entry com. The mode byte picks one
		/// of three branches, each with its own label slots and name field: 8837 with length at
		/// 9092, 9096 with length at 9351, or 9355 with a scanned length. The name is left out when
		/// the avc flag is set.
		/// </summary>
		private void _MF_PERFORM_1270235_14(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] t = _MF_WSBLOCK;
			{
				Alphanumeric.InitBlock(t, 0, (byte)0x20, 63488);
				Alphanumeric.InitBlock(t, 127357, (byte)0x20, 63488);
				// Mode set by _MF_PERFORM_1270235_10. The label slot is 5040 when either avm or
				// avo holds for the entry, otherwise 2000.
				if (auu())
				{
					if (avm(_MF_LCDATA.coh, _MF_LCDATA.coi, _MF_LCDATA.com - 1) || avo(_MF_LCDATA.coh, _MF_LCDATA.coi, _MF_LCDATA.com - 1))
					{
						int t7;
						for (t7 = 0; 77 >= t7; t7++)
						{
							if (0 == Alphanumeric.CompareAlphaToAlpha(_MF_LITBLOCK, 0, _MF_LCDATA.cod, _MF_LCDATA.coe + 5040 + t7, 3))
							{
								break;
							}
						}
						if (25 < t7)
						{
							t7 = 25;
						}
						Alphanumeric.CopyBlock(t, 127329, _MF_LCDATA.cod, _MF_LCDATA.coe + 5040, t7);
					}
					else
					{
						int t12;
						for (t12 = 0; 77 >= t12; t12++)
						{
							if (0 == Alphanumeric.CompareAlphaToAlpha(_MF_LITBLOCK, 0, _MF_LCDATA.cod, _MF_LCDATA.coe + 2000 + t12, 3))
							{
								break;
							}
						}
						if (25 < t12)
						{
							t12 = 25;
						}
						Alphanumeric.CopyBlock(t, 127329, _MF_LCDATA.cod, _MF_LCDATA.coe + 2000, t12);
					}
					if (!avc(_MF_LCDATA.coh, _MF_LCDATA.coi))
					{
						int t2 = _MF_LCDATA.com - 1;
						if (t2 >= 1024 || t2 < 0)
						{
							throw new COBOLSubscriptOverflowException();
						}
						// The name length is read as a signed 32-bit value into cok and capped at
						// 63488. The 5-byte literal at offset 28 is appended right after the
						// copied name.
						_MF_LCDATA.cok = Comp5.Load32bitS(_MF_LCDATA.coh, _MF_LCDATA.coi + 9092 + t2 * 77336, 4);
						int t3 = 63488;
						if (_MF_LCDATA.cok < t3)
						{
							t3 = _MF_LCDATA.cok;
						}
						Alphanumeric.CopyBlock(t, 127357, _MF_LCDATA.coh, _MF_LCDATA.coi + 8837 + t2 * 77336, t3);
						Alphanumeric.CopyBlock(t, 127357 + t3, _MF_LITBLOCK, 28, 5);
					}
				}
				// Mode set by _MF_PERFORM_1270235_11. The label slot is 4000 when avp holds,
				// otherwise 2080.
				if (auv())
				{
					if (avp(_MF_LCDATA.coh, _MF_LCDATA.coi, _MF_LCDATA.com - 1))
					{
						int t17;
						for (t17 = 0; 77 >= t17; t17++)
						{
							if (0 == Alphanumeric.CompareAlphaToAlpha(_MF_LITBLOCK, 0, _MF_LCDATA.cod, _MF_LCDATA.coe + 4000 + t17, 3))
							{
								break;
							}
						}
						if (25 < t17)
						{
							t17 = 25;
						}
						Alphanumeric.CopyBlock(t, 127329, _MF_LCDATA.cod, _MF_LCDATA.coe + 4000, t17);
					}
					else
					{
						int t22;
						for (t22 = 0; 77 >= t22; t22++)
						{
							if (0 == Alphanumeric.CompareAlphaToAlpha(_MF_LITBLOCK, 0, _MF_LCDATA.cod, _MF_LCDATA.coe + 2080 + t22, 3))
							{
								break;
							}
						}
						if (25 < t22)
						{
							t22 = 25;
						}
						Alphanumeric.CopyBlock(t, 127329, _MF_LCDATA.cod, _MF_LCDATA.coe + 2080, t22);
					}
					if (!avc(_MF_LCDATA.coh, _MF_LCDATA.coi))
					{
						int t2 = _MF_LCDATA.com - 1;
						if (t2 >= 1024 || t2 < 0)
						{
							throw new COBOLSubscriptOverflowException();
						}
						_MF_LCDATA.cok = Comp5.Load32bitS(_MF_LCDATA.coh, _MF_LCDATA.coi + 9351 + t2 * 77336, 4);
						int t3 = 63488;
						if (_MF_LCDATA.cok < t3)
						{
							t3 = _MF_LCDATA.cok;
						}
						Alphanumeric.CopyBlock(t, 127357, _MF_LCDATA.coh, _MF_LCDATA.coi + 9096 + t2 * 77336, t3);
						Alphanumeric.CopyBlock(t, 127357 + t3, _MF_LITBLOCK, 28, 5);
					}
				}
				// Mode set by _MF_PERFORM_1270235_12. This name has no stored length, so its
				// length is found by scanning.
				if (auw())
				{
					int t27;
					for (t27 = 0; 77 >= t27; t27++)
					{
						if (0 == Alphanumeric.CompareAlphaToAlpha(_MF_LITBLOCK, 0, _MF_LCDATA.cod, _MF_LCDATA.coe + 2640 + t27, 3))
						{
							break;
						}
					}
					if (25 < t27)
					{
						t27 = 25;
					}
					Alphanumeric.CopyBlock(t, 127329, _MF_LCDATA.cod, _MF_LCDATA.coe + 2640, t27);
					if (!avc(_MF_LCDATA.coh, _MF_LCDATA.coi))
					{
						int t28 = _MF_LCDATA.com - 1;
						if (t28 >= 1024 || t28 < 0)
						{
							throw new COBOLSubscriptOverflowException();
						}
						byte[] t29 = _MF_LCDATA.coh;
						int t30 = _MF_LCDATA.coi + 9355;
						int t31 = t28 * 77336;
						int t32 = 0;
						// The name length is the count of bytes before the first blank (byte 32),
						// at most 255. For example, a name with a blank at position 12 gives 12,
						// and the literal is appended at 127357 + 12.
						while (255 > t32 && 32 != t29[t30 + t31 + t32])
						{
							t32++;
						}
						Alphanumeric.CopyBlock(t, 127357, t29, t30 + t31, t32);
						Alphanumeric.CopyBlock(t, 127357 + t32, _MF_LITBLOCK, 28, 5);
					}
				}
				_MF_PERFORM_1270235_1(ref _MF_LCDATA);
			}
		}
		/// <summary>
		/// Writes label and value lines from fixed fields of the caller's block. The fields at
		/// 7376, 7385 and 7757 are written only when not filled entirely with the repeated literal
		/// at offset 253. The flag line, the 1-byte field at 7756 and the two 5-byte parts are
		/// always written.
		/// </summary>
		private void _MF_PERFORM_1270235_2(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] t = _MF_WSBLOCK;
			{
				int t2;
				// Compares the whole 8-byte field with the 1-byte literal repeated, so the test is
				// nonzero as soon as any byte differs.
				if (0 != Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.coh, _MF_LCDATA.coi + 7376, _MF_LITBLOCK, 253, 8, 1))
				{
					for (t2 = 0; 77 >= t2; t2++)
					{
						if (0 == Alphanumeric.CompareAlphaToAlpha(_MF_LITBLOCK, 0, _MF_LCDATA.cod, _MF_LCDATA.coe + 5360 + t2, 3))
						{
							break;
						}
					}
					if (25 < t2)
					{
						t2 = 25;
					}
					Alphanumeric.CopyBlock(t, 127329, _MF_LCDATA.cod, _MF_LCDATA.coe + 5360, t2);
					Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.coh, _MF_LCDATA.coi + 7376, t, 127357, 8, 63488);
					_MF_PERFORM_1270235_1(ref _MF_LCDATA);
				}
				if (0 != Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.coh, _MF_LCDATA.coi + 7385, _MF_LITBLOCK, 253, 255, 1))
				{
					for (t2 = 0; 77 >= t2; t2++)
					{
						if (0 == Alphanumeric.CompareAlphaToAlpha(_MF_LITBLOCK, 0, _MF_LCDATA.cod, _MF_LCDATA.coe + 5440 + t2, 3))
						{
							break;
						}
					}
					if (25 < t2)
					{
						t2 = 25;
					}
					Alphanumeric.CopyBlock(t, 127329, _MF_LCDATA.cod, _MF_LCDATA.coe + 5440, t2);
					Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.coh, _MF_LCDATA.coi + 7385, t, 127357, 255, 63488);
					_MF_PERFORM_1270235_1(ref _MF_LCDATA);
				}
				for (t2 = 0; 77 >= t2; t2++)
				{
					if (0 == Alphanumeric.CompareAlphaToAlpha(_MF_LITBLOCK, 0, _MF_LCDATA.cod, _MF_LCDATA.coe + 5520 + t2, 3))
					{
						break;
					}
				}
				if (25 < t2)
				{
					t2 = 25;
				}
				Alphanumeric.CopyBlock(t, 127329, _MF_LCDATA.cod, _MF_LCDATA.coe + 5520, t2);
				// ave tests byte 7384, which lies between the 8-byte and 255-byte fields. The
				// value is the 4-byte literal at 226 when it matches, otherwise the 5-byte literal
				// at 395.
				if (ave(_MF_LCDATA.coh, _MF_LCDATA.coi))
				{
					Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 226, t, 127357, 4, 63488);
				}
				else
				{
					Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 395, t, 127357, 5, 63488);
				}
				_MF_PERFORM_1270235_1(ref _MF_LCDATA);
				if (0 != Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.coh, _MF_LCDATA.coi + 7757, _MF_LITBLOCK, 253, 255, 1))
				{
					for (t2 = 0; 77 >= t2; t2++)
					{
						if (0 == Alphanumeric.CompareAlphaToAlpha(_MF_LITBLOCK, 0, _MF_LCDATA.cod, _MF_LCDATA.coe + 5680 + t2, 3))
						{
							break;
						}
					}
					if (25 < t2)
					{
						t2 = 25;
					}
					Alphanumeric.CopyBlock(t, 127329, _MF_LCDATA.cod, _MF_LCDATA.coe + 5680, t2);
					Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.coh, _MF_LCDATA.coi + 7757, t, 127357, 255, 63488);
					_MF_PERFORM_1270235_1(ref _MF_LCDATA);
				}
				for (t2 = 0; 77 >= t2; t2++)
				{
					if (0 == Alphanumeric.CompareAlphaToAlpha(_MF_LITBLOCK, 0, _MF_LCDATA.cod, _MF_LCDATA.coe + 5600 + t2, 3))
					{
						break;
					}
				}
				if (25 < t2)
				{
					t2 = 25;
				}
				Alphanumeric.CopyBlock(t, 127329, _MF_LCDATA.cod, _MF_LCDATA.coe + 5600, t2);
				Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.coh, _MF_LCDATA.coi + 7756, t, 127357, 1, 63488);
				_MF_PERFORM_1270235_1(ref _MF_LCDATA);
				for (t2 = 0; 77 >= t2; t2++)
				{
					if (0 == Alphanumeric.CompareAlphaToAlpha(_MF_LITBLOCK, 0, _MF_LCDATA.cod, _MF_LCDATA.coe + 5840 + t2, 3))
					{
						break;
					}
				}
				if (25 < t2)
				{
					t2 = 25;
				}
				Alphanumeric.CopyBlock(t, 127329, _MF_LCDATA.cod, _MF_LCDATA.coe + 5840, t2);
				// Builds an 11-byte value: five bytes from 3176, the byte 45 at 127362, then five
				// bytes from 3171, in that order.
				Alphanumeric.CopyBlock(t, 127357, _MF_LCDATA.coh, _MF_LCDATA.coi + 3176, 5);
				t[127362] = 45;
				Alphanumeric.CopyBlock(t, 127363, _MF_LCDATA.coh, _MF_LCDATA.coi + 3171, 5);
				_MF_PERFORM_1270235_1(ref _MF_LCDATA);
			}
		}
		/// <summary>
		/// Clears the label area from 127328, one byte before the 25-byte label, together with the
		/// value field.
		/// </summary>
		private void _MF_PERFORM_1270235_6(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] t = _MF_WSBLOCK;
			{
				Alphanumeric.InitBlock(t, 127328, (byte)0x20, 26);
				Alphanumeric.InitBlock(t, 127357, (byte)0x20, 63488);
			}
		}
		/// <summary>
		/// Writes the opening heading. An 80-byte line is built at 127248 from a 17-byte literal, a
		/// second literal chosen by the auz flag, the caller's name and an 8-byte literal. It is
		/// moved to the line buffer, followed by a 41-byte literal with 2 bytes from offset 1532
		/// and then a blank line.
		/// </summary>
		private void _MF_PERFORM_1270235_0(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] t = _MF_WSBLOCK;
			{
				if (auz(_MF_LCDATA.coh, _MF_LCDATA.coi))
				{
					// With auz set, the fixed parts take 17 + 21 = 38 bytes, so at most 42 bytes
					// of the name at 42 are used, with its length read from 72. Without auz, 17 +
					// 3 = 20 bytes leave room for 60.
					int t3 = 127248;
					int t4 = 0;
					int t5 = Comp5.Load32bitS(_MF_LCDATA.coh, _MF_LCDATA.coi + 72, 4);
					int t7 = 0;
					Alphanumeric.CopyBlock(t, t3 + t4, _MF_LITBLOCK, 400, 17);
					t4 += 17;
					Alphanumeric.CopyBlock(t, t3 + t4, _MF_LITBLOCK, 417, 21);
					t4 += 21;
					t7 = 80 - t4;
					if (t5 < t7)
					{
						t7 = t5;
					}
					Alphanumeric.CopyBlock(t, t3 + t4, _MF_LCDATA.coh, _MF_LCDATA.coi + 42, t7);
					t4 += t7;
					Alphanumeric.CopyBlock(t, t3 + t4, _MF_LITBLOCK, 438, 8);
				}
				else
				{
					int t8 = 127248;
					int t9 = 0;
					int t10 = Comp5.Load32bitS(_MF_LCDATA.coh, _MF_LCDATA.coi + 72, 4);
					int t12 = 0;
					Alphanumeric.CopyBlock(t, t8 + t9, _MF_LITBLOCK, 400, 17);
					t9 += 17;
					Alphanumeric.CopyBlock(t, t8 + t9, _MF_LITBLOCK, 446, 3);
					t9 += 3;
					t12 = 80 - t9;
					if (t10 < t12)
					{
						t12 = t10;
					}
					Alphanumeric.CopyBlock(t, t8 + t9, _MF_LCDATA.coh, _MF_LCDATA.coi + 42, t12);
					t9 += t12;
					Alphanumeric.CopyBlock(t, t8 + t9, _MF_LITBLOCK, 438, 8);
				}
				// The whole 80-byte built line is moved into the line buffer, which still holds
				// its previous content beyond byte 80.
				Alphanumeric.MoveAlphaToAlpha(t, 127248, t, 0, 80, 63488);
				_MF_PERFORM_1270235_3(ref _MF_LCDATA);
				// The 41-byte literal overwrites the start of the line buffer, and the 2 bytes
				// from offset 1532 follow it at 41 to 42.
				Alphanumeric.CopyBlock(t, 0, _MF_LITBLOCK, 449, 41);
				Alphanumeric.CopyBlock(t, 0 + 41, _MF_LCDATA.coh, _MF_LCDATA.coi + 1532, 2);
				_MF_PERFORM_1270235_3(ref _MF_LCDATA);
				Alphanumeric.InitBlock(t, 0, (byte)0x20, 63488);
				_MF_PERFORM_1270235_3(ref _MF_LCDATA);
			}
		}
		/// <summary>
		/// For entry com, writes the segment count from 84241 and then one line per segment of the
		/// text at 76241. Each line is the 2-byte literal at 33 followed by the segment. Nothing is
		/// written when the count is zero.
		/// </summary>
		private void _MF_PERFORM_1270235_9(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] t = _MF_WSBLOCK;
			{
				int t2 = _MF_LCDATA.com - 1;
				if (t2 >= 1024 || t2 < 0)
				{
					throw new COBOLSubscriptOverflowException();
				}
				if (0 == Comp5.Load32bitU(_MF_LCDATA.coh, _MF_LCDATA.coi + 84241 + t2 * 77336, 4))
				{
				}
				else
				{
					Alphanumeric.InitBlock(t, 127329, (byte)0x20, 25);
					int t9;
					for (t9 = 0; 77 >= t9; t9++)
					{
						if (0 == Alphanumeric.CompareAlphaToAlpha(_MF_LITBLOCK, 0, _MF_LCDATA.cod, _MF_LCDATA.coe + 320 + t9, 3))
						{
							break;
						}
					}
					if (25 < t9)
					{
						t9 = 25;
					}
					Alphanumeric.CopyBlock(t, 127329, _MF_LCDATA.cod, _MF_LCDATA.coe + 320, t9);
					// The count is written as nine digits modulo 1000000000 and trimmed by
					// _MF_PERFORM_1270235_7.
					Display.Store32bitUU((uint)((int)Comp5.Load32bitU(_MF_LCDATA.coh, _MF_LCDATA.coi + 84241 + t2 * 77336, 4) % 1000000000), t, 127357, 9);
					_MF_PERFORM_1270235_7(ref _MF_LCDATA);
					t2 = _MF_LCDATA.com - 1;
					if (t2 >= 1024 || t2 < 0)
					{
						throw new COBOLSubscriptOverflowException();
					}
					// cof/cog point at the first byte of the entry's text. aue and auf are
					// one-based from there, which is why every index subtracts 1.
					_MF_LCDATA.cof = _MF_LCDATA.coh;
					_MF_LCDATA.cog = _MF_LCDATA.coi + 76241 + t2 * 77336;
					aue = 1;
					auf = 1;
					aug = 1;
					for (uint t3 = Comp5.Load32bitU(_MF_LCDATA.coh, _MF_LCDATA.coi + 84241 + t2 * 77336, 4); 0 != t3; t3--)
					{
						// Scans until byte 10, counting bytes into aud. The scan also stops once
						// aue goes past the unsigned length at 76237 of the entry, unless that
						// length reads negative as an int. Example: for a length of 7 and count 2,
						// with byte 3 and byte 7 equal to 10, the first line takes bytes 1 to 2
						// and the second takes bytes 4 to 6.
						for (aud = 0; 10 != _MF_LCDATA.cof[_MF_LCDATA.cog + aue - 1];)
						{
							aud++;
							aue++;
							int t4 = aue;
							byte[] t5 = _MF_LCDATA.coh;
							int t6 = _MF_LCDATA.coi + 76237;
							int t7 = _MF_LCDATA.com - 1;
							if (t7 >= 1024 || t7 < 0)
							{
								throw new COBOLSubscriptOverflowException();
							}
							{
								// The bound is read again on every step; the subscript is checked
								// on every step as well.
								uint t8 = Comp5.Load32bitU(t5, t6 + t7 * 77336, 4);
								if ((int)t8 < 0)
								{
									continue;
								}
								if (t4 <= (int)t8)
								{
									continue;
								}
							}
							break;
						}
						// Each segment line starts from a blank buffer, so text from a longer
						// earlier line does not remain.
						Alphanumeric.InitBlock(t, 0, (byte)0x20, 63488);
						Alphanumeric.CopyBlock(t, 0, _MF_LITBLOCK, 33, 2);
						// Caps the segment at the room after the 2-byte prefix, 63486 bytes.
						int t10 = 63488 - 2;
						if (aud < t10)
						{
							t10 = aud;
						}
						Alphanumeric.CopyBlock(t, 0 + 2, _MF_LCDATA.cof, _MF_LCDATA.cog + auf - 1, t10);
						_MF_PERFORM_1270235_3(ref _MF_LCDATA);
						// Steps past the separator byte and starts the next segment there. The
						// outer loop runs exactly count times, whether or not separators remain.
						aue++;
						aug++;
						auf = aue;
					}
				}
			}
		}
		/// <summary>
		/// Trims leading zero digits (byte 48) from the 35-byte value field and moves what remains
		/// to its start, then calls _MF_PERFORM_1270235_1. It works like _MF_PERFORM_1270235_7 but
		/// on a 35-byte field.
		/// </summary>
		private void _MF_PERFORM_1270235_8(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] t = _MF_WSBLOCK;
			{
				auh = 1;
				for (; 35 >= auh;)
				{
					if (48 != t[127357 + auh - 1])
					{
						break;
					}
					auh++;
				}
				// When the first 9 bytes equal the 9-byte literal at offset 35, auh steps back
				// one, so one more leading byte is kept.
				if (0 == Alphanumeric.CompareAlphaToAlpha(t, 127357, _MF_LITBLOCK, 35, 9))
				{
					auh--;
				}
				int t3 = 127357;
				int t4 = auh - 1;
				int t5 = 35 - t4;
				// auh ends between 1 and width + 1, so the remaining length 35 - (auh - 1) is
				// never negative here; the check throws COBOLRefModOverflowException when it is.
				if (35 - t4 < 0)
				{
					throw new COBOLRefModOverflowException();
				}
				int t6 = t5;
				// Example for the nine-digit version: 000001500 stops at auh = 6, so the 4 bytes
				// 1500 move to 127357. The old tail bytes beyond the moved part are handled by
				// MoveAlphaToAlpha with the 63488 destination length.
				Alphanumeric.MoveAlphaToAlpha(t, t3 + t4, t, 127357, t6, 63488);
				_MF_PERFORM_1270235_1(ref _MF_LCDATA);
			}
		}
		/// <summary>
		/// The nine-digit version of _MF_PERFORM_1270235_8, used after every Display.Store of a
		/// count.
		/// </summary>
		private void _MF_PERFORM_1270235_7(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] t = _MF_WSBLOCK;
			{
				auh = 1;
				for (; 9 >= auh;)
				{
					if (48 != t[127357 + auh - 1])
					{
						break;
					}
					auh++;
				}
				if (0 == Alphanumeric.CompareAlphaToAlpha(t, 127357, _MF_LITBLOCK, 35, 9))
				{
					auh--;
				}
				int t3 = 127357;
				int t4 = auh - 1;
				int t5 = 9 - t4;
				if (9 - t4 < 0)
				{
					throw new COBOLRefModOverflowException();
				}
				int t6 = t5;
				Alphanumeric.MoveAlphaToAlpha(t, t3 + t4, t, 127357, t6, 63488);
				_MF_PERFORM_1270235_1(ref _MF_LCDATA);
			}
		}
		/// <summary>
		/// Opens the second file under a name built from the 15-byte literal at offset 13 and 250
		/// bytes of field 8837 of entry com. It sets mode byte 111 and reads the records through
		/// _MF_PERFORM_1270235_13 only when the open status matches.
		/// </summary>
		private void _MF_PERFORM_1270235_10(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] t = _MF_WSBLOCK;
			{
				// Resets the record counter so that the heading in _MF_PERFORM_1270235_13 appears
				// for the first record of this file.
				auk = 0;
				{
					byte[] t3 = t;
					int t4 = 192816;
					byte[] t5 = t3;
					byte[] t6 = _MF_LCDATA.coh;
					int t7 = _MF_LCDATA.coi + 8837;
					int t8 = _MF_LCDATA.com - 1;
					if (t8 >= 1024 || t8 < 0)
					{
						throw new COBOLSubscriptOverflowException();
					}
					t8 = t7 + t8 * 77336;
					int t9 = 250;
					// The name area at 192816 gets the literal prefix first, then 250 bytes of the
					// entry field at 192831.
					Buffer.BlockCopy(_MF_LITBLOCK, 13, t5, t4, 15);
					Buffer.BlockCopy(t6, t8, t5, t4 + 15, t9);
				}
				t[192528] = 111;
				// Byte 28 of the control block is cleared before every open.
				t[193304 + 28] = 0x0;
				// The name and record pointers are stored again before every open, with the same
				// targets as at setup.
				Comp5.Store64bit(Reference.GetPointer64(t, 192816, 0, this), t, 193304 + 168);
				Comp5.Store64bit(Reference.GetPointer64(t, 63496, 0, this), t, 193304 + 160);
				// Operation 0 on the second file; aus then checks the status pair copied to
				// 190880.
				auo(0, ref _MF_LCDATA);
				if (aus())
				{
					_MF_PERFORM_1270235_13(ref _MF_LCDATA);
				}
			}
		}
		/// <summary>
		/// Same as _MF_PERFORM_1270235_10, but the name comes from field 9355 and mode byte 115 is
		/// set after the open.
		/// </summary>
		private void _MF_PERFORM_1270235_12(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] t = _MF_WSBLOCK;
			{
				auk = 0;
				{
					byte[] t3 = t;
					int t4 = 192816;
					byte[] t5 = t3;
					byte[] t6 = _MF_LCDATA.coh;
					int t7 = _MF_LCDATA.coi + 9355;
					int t8 = _MF_LCDATA.com - 1;
					if (t8 >= 1024 || t8 < 0)
					{
						throw new COBOLSubscriptOverflowException();
					}
					t8 = t7 + t8 * 77336;
					int t9 = 250;
					Buffer.BlockCopy(_MF_LITBLOCK, 13, t5, t4, 15);
					Buffer.BlockCopy(t6, t8, t5, t4 + 15, t9);
				}
				t[193304 + 28] = 0x0;
				Comp5.Store64bit(Reference.GetPointer64(t, 192816, 0, this), t, 193304 + 168);
				Comp5.Store64bit(Reference.GetPointer64(t, 63496, 0, this), t, 193304 + 160);
				auo(0, ref _MF_LCDATA);
				// The mode byte is only read later, inside _MF_PERFORM_1270235_14, so setting it
				// after the open still selects the auw branch.
				t[192528] = 115;
				if (aus())
				{
					_MF_PERFORM_1270235_13(ref _MF_LCDATA);
				}
			}
		}
		/// <summary>
		/// Same as _MF_PERFORM_1270235_12, but the name comes from field 9096 and mode byte 101
		/// selects the auv branch.
		/// </summary>
		private void _MF_PERFORM_1270235_11(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] t = _MF_WSBLOCK;
			{
				auk = 0;
				{
					byte[] t3 = t;
					int t4 = 192816;
					byte[] t5 = t3;
					byte[] t6 = _MF_LCDATA.coh;
					int t7 = _MF_LCDATA.coi + 9096;
					int t8 = _MF_LCDATA.com - 1;
					if (t8 >= 1024 || t8 < 0)
					{
						throw new COBOLSubscriptOverflowException();
					}
					t8 = t7 + t8 * 77336;
					int t9 = 250;
					Buffer.BlockCopy(_MF_LITBLOCK, 13, t5, t4, 15);
					Buffer.BlockCopy(t6, t8, t5, t4 + 15, t9);
				}
				t[193304 + 28] = 0x0;
				Comp5.Store64bit(Reference.GetPointer64(t, 192816, 0, this), t, 193304 + 168);
				Comp5.Store64bit(Reference.GetPointer64(t, 63496, 0, this), t, 193304 + 160);
				auo(0, ref _MF_LCDATA);
				t[192528] = 101;
				if (aus())
				{
					_MF_PERFORM_1270235_13(ref _MF_LCDATA);
				}
			}
		}
		/// <summary>
		/// Reads records (245) until the status byte is 49, which ends the loop. A status above 49
		/// writes nothing and also ends the loop. Each record is written indented by two blanks, and
		/// the record is cut to 63486 bytes. A blank line follows only when at least one record was
		/// read. The file is then closed (128), and code 220 is issued on a separate zeroed control
		/// block.
		/// </summary>
		private void _MF_PERFORM_1270235_13(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] t = _MF_WSBLOCK;
			{
				// auj drives the loop: it is set to 2 when the status byte equals 49 or is above
				// it.
				auj = 1;
				for (; !aur();)
				{
					auo(245, ref _MF_LCDATA);
					// The status byte is the first byte of the second control block.
					if (49 >= t[193304])
					{
						if (49 == t[193304])
						{
							auj = 2;
							break;
						}
						auk++;
						// The heading is written only for the first record, so a file that yields
						// no records produces no heading.
						if (1 == auk)
						{
							_MF_PERFORM_1270235_14(ref _MF_LCDATA);
						}
						Alphanumeric.InitBlock(t, 0, (byte)0x20, 2);
						// Copies the record area at 63496 into the line after the two blanks, so
						// each record appears indented.
						Buffer.BlockCopy(t, 63496, t, 2, 63486);
						_MF_PERFORM_1270235_3(ref _MF_LCDATA);
					}
					else
					{
						auj = 2;
					}
				}
				if (0 != auk)
				{
					Alphanumeric.InitBlock(t, 0, (byte)0x20, 63488);
					_MF_PERFORM_1270235_3(ref _MF_LCDATA);
				}
				Alphanumeric.InitBlock(t, 0, (byte)0x20, 63488);
				auo(128, ref _MF_LCDATA);
				{
					// This block is created fresh and zero-filled, so none of the second file's
					// settings are passed with code 220.
					byte[] t3 = new byte[216];
					Alphanumeric.InitBlock(t3, 0, (byte)0x0, 216);
					QuabeVex.COBOL.FileHandler.GARDELIO t5 = (QuabeVex.COBOL.FileHandler.GARDELIO)(_MF_CIPTR_3 ?? (_MF_CIPTR_3 = Control.Load(typeof(QuabeVex.COBOL.FileHandler.GARDELIO).TypeHandle, this)));
					t3[0 + 68] = 250;
					t3[0 + 69] = 220;
					Reference t8 = new Reference(t3, 0 + 68, 2);
					Reference t9 = new Reference(t3, 0, 216);
					t5.EXTFH(t8, t9);
				}
			}
		}
		/// <summary>
		/// Runs only after initialization. Operation 128 is sent to each control block whose byte 7
		/// is below 128, and the first-time flag is cleared so the next entry rebuilds the working
		/// block.
		/// </summary>
		public void _MF_CANCEL()
		{
			if (_MF_FIRST_TIME_1 != 0)
			{
				// Byte 7 of each control block decides whether that file gets operation 128;
				// values of 128 or more skip it.
				if (128 > _MF_WSBLOCK[193088 + 7])
				{
					QuabeVex.COBOL.FileHandler.GARDELIO t = (QuabeVex.COBOL.FileHandler.GARDELIO)(_MF_CIPTR_23 ?? (_MF_CIPTR_23 = Control.Load(typeof(QuabeVex.COBOL.FileHandler.GARDELIO).TypeHandle, this)));
					byte[] t2 = _MF_WSBLOCK;
					int t3 = 193088;
					t2[t3 + 68] = 250;
					t2[t3 + 69] = 128;
					Reference t4 = new Reference(t2, t3 + 68, 2);
					Reference t5 = new Reference(t2, t3, 216);
					t.EXTFH(t4, t5);
				}
				if (128 > _MF_WSBLOCK[193304 + 7])
				{
					QuabeVex.COBOL.FileHandler.GARDELIO t = (QuabeVex.COBOL.FileHandler.GARDELIO)(_MF_CIPTR_24 ?? (_MF_CIPTR_24 = Control.Load(typeof(QuabeVex.COBOL.FileHandler.GARDELIO).TypeHandle, this)));
					byte[] t2 = _MF_WSBLOCK;
					int t3 = 193304;
					t2[t3 + 68] = 250;
					t2[t3 + 69] = 128;
					Reference t4 = new Reference(t2, t3 + 68, 2);
					Reference t5 = new Reference(t2, t3, 216);
					t.EXTFH(t4, t5);
				}
				// The working block itself is not cleared here; the next call's
				// _MF_INITDAT_001361DB blanks it because the flag is 0.
				_MF_FIRST_TIME_1 = 0;
			}
		}
	}
}
