/*
 * Turns numbered events into JSON text lines and passes each line, as a 1024-byte record, to an
 * external file handler through a 216-byte control block. bxk is the entry point: on first use it
 * sets up working storage. It then builds a header object holding the event number and, for the
 * event types handled in _MF_PERFORM_1261562_2, a detail object read from fixed offsets in the
 * caller's data. It joins both, with literal bytes and a trailing separator, into the record area
 * and runs the write sequence. State is shared through the 3616-byte _MF_WSBLOCK: record at 0,
 * detail JSON at 1024, header JSON at 2048, event type at 3072, status at 3080, separator at 3088,
 * a name area at 3096 and the control block at 3400. _MF_CANCEL issues a last handler call and
 * clears the first-time flag so the next bxk call reinitializes.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using QuabeVex.COBOL;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.QUADARO.@internal
{
	[CharsetAttribute("ASCII"),SettingsAttribute(49155,7172,0),CallableAttribute()]
	public partial class quadaro_ev_logjson : QuabeVex.COBOL.Program.IObjectControl
	{
		/// <summary>
		/// Counts type-1 events; it is zeroed only during first-time initialization, so it keeps
		/// growing across calls until _MF_CANCEL clears the first-time flag.
		/// </summary>
		private int eventCount;
		/// <summary>
		/// Length of the JSON at working-storage offset 1024, taken from the generator's count, or
		/// 25 for event 11; it stays 0 for event types with no detail case, so bxk then copies no
		/// detail bytes.
		/// </summary>
		private int detailJsonLength;
		/// <summary>
		/// Length of the header JSON at offset 2048; bxk copies at most this many bytes, clipped to
		/// the room left in the record.
		/// </summary>
		private int headerJsonLength;
		internal int bwn;
		internal int bwo;
		/// <summary>
		/// Status out-parameter of every JSON generator call; AddJsonItem treats 0 as success, so a
		/// nonzero value ends the &amp;&amp; chain and skips later items and the closing tag,
		/// though WriteJson still runs.
		/// </summary>
		internal int bwp;
		internal int bwq;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private ObjectControl _MF_control;
		/// <summary>
		/// bxk nulls each array in bwr through bxh and zeroes the int right after it (bws, bwv,
		/// bwy, bxb, bxe, bxh) at the start of every call, while the second int of each pair is
		/// left as it was.
		/// </summary>
		public byte[]  bwr;
		public int bws;
		public int bwt;
		public byte[]  bwu;
		public int bwv;
		public int bww;
		public byte[]  bwx;
		public int bwy;
		public int bwz;
		public byte[]  bxa;
		public int bxb;
		public int bxc;
		public byte[]  bxd;
		public int bxe;
		public int bxf;
		public byte[]  bxg;
		public int bxh;
		public int bxi;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected internal IObjectControl _MF_CIPTR_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected internal IObjectControl _MF_CIPTR_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected internal IObjectControl _MF_CIPTR_3;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _MF_FIRST_TIME_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private byte[] _MF_WSBLOCK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static readonly byte[] _MF_LITBLOCK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public virtual ObjectControl _MF_CONTROL
		{
			get { return _MF_control; }
			set { _MF_control = value; }
		}

		/// <summary>
		/// Per-call state passed by ref: the external results area, the event arguments, the
		/// caller's data reference, a 4096-byte local block that events 10 and 15 use to save and
		/// restore the caller's data, and the return value.
		/// </summary>
		[StructLayout(LayoutKind.Auto)]
		private struct _MF_LCTYPE_1
		{
			public byte[]  resultsBytes;
			public int resultsIndex;
			public int eventType;
			public int eventParam;
			public byte[]  dataBytes;
			public int dataIndex;
			public byte[]  _MF_LCBLOCK;
			public long _MF_RETTEMP;
		}

		/// <summary>
		/// Takes an event type, an event parameter and a reference to the event's data, and always
		/// returns 0; types of 1000 or more produce no JSON record, and event 1 produces two
		/// records.
		/// </summary>
		[CallableAttribute()]
		public long bxk(int _MF_PARM_1, int _MF_PARM_2, Reference _MF_PARM_3)
		{
			_MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
			RunUnitThread _MF_THREAD = default(RunUnitThread);
			
			try
			{
				_MF_THREAD = Control.ProgramEnter(this);
				// 4096 bytes is exactly the amount cases 10 and 15 of _MF_PERFORM_1261562_2 save
				// here.
				_MF_LCDATA._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_THREAD, 4096);
				// Must run before any read of the results area, since it fills resultsBytes and
				// resultsIndex used by _MF_PERFORM_1261562_0.
				_MF_INITDAT_00133FFA(ref _MF_LCDATA);
				Reference eventData = _MF_PARM_3;
				// Only the array and offset are kept; the JSON builders read through them, and
				// events 4, 5 and 101 also write into the caller's buffer.
				_MF_LCDATA.dataBytes = eventData.Bytes;
				_MF_LCDATA.dataIndex = eventData.Index;
				bwr = null;
				bws = 0;
				bwu = null;
				bwv = 0;
				bwx = null;
				bwy = 0;
				bxa = null;
				bxb = 0;
				bxd = null;
				bxe = 0;
				bxg = null;
				bxh = 0;
				_MF_LCDATA.eventType = _MF_PARM_1;
				_MF_LCDATA.eventParam = _MF_PARM_2;
				byte[]  _MF_LOCBLOCK = _MF_WSBLOCK;
				{
					// Refreshes the name area at 3096 from the results area before event 1 stores
					// its address in the control block.
					_MF_PERFORM_1261562_0(ref _MF_LCDATA);
					switch ( _MF_LCDATA.eventType )
					{
					// Event 1 issues operation 248, counts the event, then runs the write sequence
					// on a record holding only the literal at 1400 padded to 1024 bytes; the JSON
					// record below follows in the same call.
					case 1:
						Comp5.Store64bit(Reference.GetPointer64(_MF_LOCBLOCK, 3096, 0, this), _MF_LOCBLOCK, 3400 + 168);
						CallFileHandler(248, ref _MF_LCDATA);
						eventCount++;
						Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, ( 1400 ), _MF_LOCBLOCK, 0, ( 1 ), ( 1024 ));
						_MF_PERFORM_1261562_1(ref _MF_LCDATA);
						break;
					}
					// Event 1 is below 1000, so it also goes on to the JSON path.
					if ( _MF_LCDATA.eventType >= ( 1000 ) )
					{
						_MF_LCDATA._MF_RETTEMP = 0L;
					}
					else
					{
						// Stored because _MF_PERFORM_1261562_2 reads the kind from offset 3072,
						// not from the argument.
						Comp5.Store32bit(_MF_LCDATA.eventType, _MF_LOCBLOCK, 3072);
						_MF_PERFORM_1261562_2(ref _MF_LCDATA);
						// Blanked with byte 32 after the JSON build, so every byte past the
						// assembled text stays blank in the 1024-byte record.
						Alphanumeric.InitBlock(_MF_LOCBLOCK, 0, ( 32 ), ( 1024 ));
						// Picks the trailing byte at 3088: event 5 always gets 93, event 4 gets 93
						// only when the 18-digit numbers at data offsets 164 and 146 differ and 44
						// otherwise, and all other types get 44.
						switch ( _MF_LCDATA.eventType )
						{
						case 4:
							if ( Display.Load64bitU(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex + 164, 18) != Display.Load64bitU(_MF_LCDATA.dataBytes, _MF_LCDATA.dataIndex + 146, 18) )
							 {
								_MF_LOCBLOCK[( 3088 )] = 93;
							}
							else
							 {
								_MF_LOCBLOCK[( 3088 )] = 44;
							}
							
							break;
						case 5:
							_MF_LOCBLOCK[( 3088 )] = 93;
							break;
						default:
							_MF_LOCBLOCK[( 3088 )] = 44;
							break;
						}
						byte[]  recordBlock = _MF_LOCBLOCK;
						int recordStart = 0;
						byte[]  record = recordBlock;
						byte[]  headerSource = _MF_LOCBLOCK;
						int headerStart = 2048;
						int headerLength = headerJsonLength;
						int headerOffset = headerStart;
						byte[]  headerBytes = headerSource;
						byte[]  detailSource = _MF_LOCBLOCK;
						int detailStart = 1024;
						int detailLength = detailJsonLength;
						int recordSize = 1024;
						int detailOffset = detailStart;
						byte[]  detailBytes = detailSource;
						int position = 0;
						int separatorOffset = 0;
						// Example: header 40 bytes and detail 100 bytes give literal to 1, header
						// to 41, literal to 42, detail min(100, 982) to 142, literal to 143 and
						// separator to 144; the rest stays blank.
						Alphanumeric.CopyBlock(record, recordStart + position, _MF_LITBLOCK, ( 1400 ), ( 1 ));
						position = (int)( ( 1 ) + position );
						// The room left, cut down to the header length; a 1023-byte header fills
						// the record to 1024, so the check below fails and nothing more is
						// appended.
						int copyLength = -position + recordSize;
						if ( headerLength < copyLength ) {	copyLength = headerLength;	}
						byte[]  headerTarget = record;
						int headerTargetOffset = recordStart + position;
						byte[]  headerCopySource = headerBytes;
						int headerCopyOffset = headerOffset;
						Alphanumeric.CopyBlock(headerTarget, headerTargetOffset, headerCopySource, headerCopyOffset, ( copyLength ));
						position = (int)( copyLength + position );
						// Each later piece is appended only while position is below 1024.
						if ( ( 1024 ) > ( position ) )
						{
							Alphanumeric.CopyBlock(record, recordStart + position, _MF_LITBLOCK, ( 1401 ), ( 1 ));
							position = (int)( ( 1 ) + position );
							copyLength = -position + recordSize;
							if ( detailLength < copyLength ) {	copyLength = detailLength;	}
							byte[]  detailTarget = record;
							int detailTargetOffset = recordStart + position;
							byte[]  detailCopySource = detailBytes;
							int detailCopyOffset = detailOffset;
							Alphanumeric.CopyBlock(detailTarget, detailTargetOffset, detailCopySource, detailCopyOffset, ( copyLength ));
							position = (int)( copyLength + position );
							if ( ( 1024 ) > ( position ) )
							{
								Alphanumeric.CopyBlock(record, recordStart + position, _MF_LITBLOCK, ( 1402 ), ( 1 ));
								position = (int)( ( 1 ) + position );
								if ( ( 1024 ) > ( position ) )
								{
									// separatorOffset is 0, so this copies the byte chosen above
									// from 3088.
									Alphanumeric.CopyBlock(record, recordStart + position, recordBlock, separatorOffset + 3088, ( 1 ));
									position = (int)( ( 1 ) + position );
								}
							}
						}
						// The same write sequence event 1 uses, now on the assembled JSON record.
						_MF_PERFORM_1261562_1(ref _MF_LCDATA);
						_MF_LCDATA._MF_RETTEMP = 0L;
					}
				}
			}
			finally
			{
				// Runs even when a step throws, pairing the ProgramEnter above.
				Control.ProgramExit(_MF_THREAD);
			}
			return _MF_LCDATA._MF_RETTEMP;
		}

		/// <summary>
		/// Initializes the internal data structures
		/// </summary>
		private void _MF_INITDAT_00133FFA(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[]  _MF_LOCBLOCK = _MF_WSBLOCK;
			// First call only: blank all 3616 bytes, copy the 216-byte template to 3400, and store
			// the addresses of the name area (3096) and the record (0) at control-block offsets
			// 168 and 160.
			if ( _MF_FIRST_TIME_1 == 0 )
			{
				_MF_FIRST_TIME_1 = 1;
				Alphanumeric.InitBlock(_MF_LOCBLOCK, 0, ( 32 ), ( 3616 ));
				Alphanumeric.CopyBlock(_MF_LOCBLOCK, ( 3400 ), _MF_LITBLOCK, ( 1403 ), ( ( 216 ) ));
				Comp5.Store64bit(Reference.GetPointer64(_MF_LOCBLOCK, 3096, 0, this), _MF_LOCBLOCK, 3400 + 168);
				Comp5.Store64bit(Reference.GetPointer64(_MF_LOCBLOCK, 0, 0, this), _MF_LOCBLOCK, 3400 + 160);
				eventCount = 0;
				detailJsonLength = 0;
				headerJsonLength = 0;
				bwn = 0;
				bwo = 0;
				bwp = 0;
				bwq = 0;
			}
			// Looked up on every call, not only the first, so the per-call struct always holds a
			// current reference to the shared area.
			Reference testResults = ExternalData.GetExternalData("MFU-TEST-RESULTS", 79365058, this);
			_MF_LCDATA.resultsBytes = testResults.Bytes;
			_MF_LCDATA.resultsIndex = testResults.Index;
		}

		/// <summary>
		/// Clean up any program-level resources
		/// </summary>
		public void _MF_CANCEL()
		{
			if ( _MF_FIRST_TIME_1 != 0 )
			{
				// Operation 128 is sent only when control-block byte 7 is below 128, and no status
				// is copied afterwards; either way the flag is cleared, so the next bxk call
				// reinitializes, eventCount included.
				if ( ( 128 ) > _MF_WSBLOCK[3400 + 7] )
				{
					IObjectControl fileHandler = _MF_CIPTR_3;
					if ( (  fileHandler == null ) )
					{
						_MF_CIPTR_3 = (IObjectControl) Control.Load(typeof(QuabeVex.COBOL.FileHandler.GARDELIO).TypeHandle, this); fileHandler = _MF_CIPTR_3;
					}
					QuabeVex.COBOL.FileHandler.GARDELIO handler = (QuabeVex.COBOL.FileHandler.GARDELIO) (  fileHandler );
					_MF_WSBLOCK[3400 + 68] = 250;
					_MF_WSBLOCK[3400 + 69] = 128;
					handler.EXTFH(new Reference(_MF_WSBLOCK, 3400 + 68, 2), new Reference(_MF_WSBLOCK, 3400, 216));
				}
				_MF_FIRST_TIME_1 = 0;
			}
		}

		/// <summary>
		/// Only allocates working storage; its contents are filled on the first bxk call.
		/// </summary>
		public quadaro_ev_logjson()
		{
			_MF_FIRST_TIME_1 = 0;
			_MF_WSBLOCK = new byte[3616];
		}

		/// <summary>
		/// Loads the handler once into _MF_CIPTR_1, writes 250 and the operation code into the two
		/// bytes at control-block offset 68, and passes them with the whole block; the code is cast
		/// to a byte, as 3, 128, 243 and 248 all fit. The status at the block's start is then
		/// copied to 3080.
		/// </summary>
		private void CallFileHandler(int _MF_PARM_1, ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			IObjectControl fileHandler = _MF_CIPTR_1;
			if ( (  fileHandler == null ) )
			{
				_MF_CIPTR_1 = (IObjectControl) Control.Load(typeof(QuabeVex.COBOL.FileHandler.GARDELIO).TypeHandle, this); fileHandler = _MF_CIPTR_1;
			}
			QuabeVex.COBOL.FileHandler.GARDELIO handler = (QuabeVex.COBOL.FileHandler.GARDELIO) (  fileHandler );
			_MF_WSBLOCK[3400 + 68] = 250;
			_MF_WSBLOCK[3400 + 69] = (byte) _MF_PARM_1;
			handler.EXTFH(new Reference(_MF_WSBLOCK, 3400 + 68, 2), new Reference(_MF_WSBLOCK, 3400, 216));
			Helper.MoveStatus(_MF_WSBLOCK, 3400, _MF_WSBLOCK, 3080);
		}

		/// <summary>
		/// Write sequence: re-copies the name area, zeroes control-block byte 28, re-stores both
		/// addresses, then issues operations 3, 243 and 128 in order, setting the 2-byte field at
		/// offset 62 to 1 after the first; each call overwrites the status at 3080, so only the
		/// last remains.
		/// </summary>
		private void _MF_PERFORM_1261562_1(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[]  _MF_LOCBLOCK = _MF_WSBLOCK;
			{
				_MF_PERFORM_1261562_0(ref _MF_LCDATA);
				_MF_LOCBLOCK[3400 + 28] = 0;
				Comp5.Store64bit(Reference.GetPointer64(_MF_LOCBLOCK, 3096, 0, this), _MF_LOCBLOCK, 3400 + 168);
				Comp5.Store64bit(Reference.GetPointer64(_MF_LOCBLOCK, 0, 0, this), _MF_LOCBLOCK, 3400 + 160);
				CallFileHandler(3, ref _MF_LCDATA);
				CompX.Store32bitU(1, _MF_LOCBLOCK, 3400 + 62, 2);
				CallFileHandler(243, ref _MF_LCDATA);
				CallFileHandler(128, ref _MF_LCDATA);
			}
		}

		/// <summary>
		/// Copies 255 bytes from results offset 3437 into the 265-byte name area at 3096, filling
		/// its last 10 bytes.
		/// </summary>
		private void _MF_PERFORM_1261562_0(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[]  _MF_LOCBLOCK = _MF_WSBLOCK;
			{
				Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsIndex + 3437, _MF_LOCBLOCK, ( 3096 ), ( 255 ), ( 265 ));
			}
		}

		/// <summary>
		/// Loads the generator once into _MF_CIPTR_2; every JSON helper calls through this.
		/// </summary>
		private QuabeVex.COBOL.Xmlgen.xmlchk JsonGenerator()
		{
			IObjectControl loaded = _MF_CIPTR_2;
			if ( (  loaded == null ) )
			{
				_MF_CIPTR_2 = (IObjectControl) Control.Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this); loaded = _MF_CIPTR_2;
			}
			return (QuabeVex.COBOL.Xmlgen.xmlchk) (  loaded );
		}

		/// <summary>
		/// Called before each new object, which also starts from a fresh 2048-byte buffer and a
		/// count of 0.
		/// </summary>
		private void ResetJson()
		{
			JsonGenerator().MFCHK_XMLRESET(Reference.getNull(), Reference.getNull(), Reference.getNull(), Reference.getNull());
		}

		/// <summary>
		/// Adds one value, named from the literal pool, to the JSON in the 2048-byte buffer; count
		/// carries the running length between calls. Returns true only when bwp is 0, which lets
		/// callers chain items with &amp;&amp;.
		/// </summary>
		private bool AddJsonItem(byte[] json, int nameOffset, int nameLength, Reference value, ref int count, int flags)
		{
			JsonGenerator().MFCHK_JSONGENERATE_NAT(new Reference(_MF_LITBLOCK, nameOffset, nameLength), value, Reference.getNull(), new Reference(json, 0, 2048), ref count, flags, ref bwp);
			return bwp == 0;
		}

		/// <summary>
		/// A name with a null value; each object opens with flags 1024 or 0 and closes with 1280 or
		/// 256.
		/// </summary>
		private bool AddJsonTag(byte[] json, int nameOffset, int nameLength, ref int count, int flags)
		{
			return AddJsonItem(json, nameOffset, nameLength, Reference.getNull(), ref count, flags);
		}

		/// <summary>
		/// Emits the built JSON into 1024 bytes of working storage at targetOffset; count comes
		/// back as the text length the caller stores.
		/// </summary>
		private void WriteJson(byte[] json, int targetOffset, ref int count)
		{
			JsonGenerator().MFCHK_JSONGENERATE(new Reference(json, 0, 2048), new Reference(_MF_WSBLOCK, targetOffset, 1024), ref count, ref bwp);
		}

		/// <summary>
		/// Rebuilds both JSON texts for the type stored at 3072: clears both 1024-byte areas and
		/// lengths, builds the header with the formatted event number into 2048, then the detail
		/// for the type into 1024. Any type without a case leaves the detail length at 0.
		/// </summary>
		private void _MF_PERFORM_1261562_2(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[]  _MF_LOCBLOCK = _MF_WSBLOCK;
			Alphanumeric.InitBlock(_MF_LOCBLOCK, 1024, ( 32 ), ( 1024 ));
			Alphanumeric.InitBlock(_MF_LOCBLOCK, 2048, ( 32 ), ( 1024 ));
			detailJsonLength = 0;
			headerJsonLength = 0;

			int headerCount = 0;
			byte[]  json = new byte[2048];
			ResetJson();
			// The closing tag is added only when both earlier adds succeed, but WriteJson runs
			// regardless and its count is stored.
			if ( AddJsonTag(json, 0, 16, ref headerCount, 8) )
			{
				byte[]  eventNumber = new byte[11];
				// Formats the 4-byte event type as an 11-byte edited number using the picture at
				// literal 16.
				Edited.Store64bitNumericEdited(Comp5.Load32bitS(_MF_LOCBLOCK, 3072, 4), eventNumber, 0, 11, _MF_LITBLOCK, 16, 2, _MF_LITBLOCK, 18);
				if ( AddJsonItem(json, 21, 5, new Reference(eventNumber, 0, 11), ref headerCount, 1) )
				{
					AddJsonTag(json, 26, 17, ref headerCount, 264);
				}
			}
			WriteJson(json, 2048, ref headerCount);
			headerJsonLength = headerCount;

			int kind = Comp5.Load32bitS(_MF_LOCBLOCK, 3072, 4);
			byte[]  data = _MF_LCDATA.dataBytes;
			int start = _MF_LCDATA.dataIndex;
			// Shared by every case and starts at 0 for each detail build.
			int count = 0;
			switch ( kind )
			{
			// A single 4078-byte value that starts 18 bytes into the data.
			case 2:
				json = new byte[2048];
				ResetJson();
				if ( AddJsonTag(json, 43, 11, ref count, 1024)
					&& AddJsonItem(json, 54, 11, new Reference(data, start + 18, 4078), ref count, 0) )
				{
					AddJsonTag(json, 65, 12, ref count, 1280);
				}
				WriteJson(json, 1024, ref count);
				detailJsonLength = count;
				break;
			// Sixteen named fields at fixed offsets; the chain stops at the first nonzero status.
			case 1:
				json = new byte[2048];
				ResetJson();
				if ( AddJsonTag(json, 77, 12, ref count, 1024)
					&& AddJsonItem(json, 89, 8, new Reference(data, start, 3), ref count, 9)
					&& AddJsonItem(json, 97, 9, new Reference(data, start + 3, 1), ref count, 8)
					&& AddJsonItem(json, 106, 11, new Reference(data, start + 4, 1), ref count, 8)
					&& AddJsonItem(json, 117, 11, new Reference(data, start + 5, 1), ref count, 8)
					&& AddJsonItem(json, 128, 13, new Reference(data, start + 6, 1), ref count, 8)
					&& AddJsonItem(json, 141, 16, new Reference(data, start + 7, 255), ref count, 8)
					&& AddJsonItem(json, 157, 15, new Reference(data, start + 262, 255), ref count, 8)
					&& AddJsonItem(json, 172, 15, new Reference(data, start + 517, 255), ref count, 8)
					&& AddJsonItem(json, 187, 12, new Reference(data, start + 772, 18), ref count, 9)
					&& AddJsonItem(json, 199, 9, new Reference(data, start + 790, 18), ref count, 9)
					&& AddJsonItem(json, 208, 8, new Reference(data, start + 808, 128), ref count, 8)
					&& AddJsonItem(json, 216, 11, new Reference(data, start + 936, 30), ref count, 8)
					&& AddJsonItem(json, 227, 11, new Reference(data, start + 975, 3), ref count, 9)
					&& AddJsonItem(json, 238, 12, new Reference(data, start + 978, 3), ref count, 9)
					&& AddJsonItem(json, 250, 12, new Reference(data, start + 981, 1), ref count, 8)
					&& AddJsonItem(json, 262, 18, new Reference(data, start + 982, 255), ref count, 8) )
				{
					AddJsonTag(json, 280, 13, ref count, 1280);
				}
				WriteJson(json, 1024, ref count);
				detailJsonLength = count;
				break;
			case 10:
				// Saves the 4096 caller bytes in the local block and sets each zero byte to 32
				// before passing all of them as one value, then restores the saved bytes after
				// generating, so the caller's data ends unchanged.
				System.Buffer.BlockCopy(data, start, _MF_LCDATA._MF_LCBLOCK, 0, 4096);
				// count is used here as the loop index, so it is set back to 0 before the tag
				// calls below start with it.
				for ( count = 0; count < 4096; count++ )
				{
					if ( data[start + count] == 0 )
					{
						data[start + count] = 32;
					}
				}
				count = 0;
				json = new byte[2048];
				ResetJson();
				if ( AddJsonTag(json, 293, 11, ref count, 0)
					&& AddJsonItem(json, 304, 7, new Reference(data, start, 4096), ref count, 0) )
				{
					AddJsonTag(json, 311, 12, ref count, 256);
				}
				WriteJson(json, 1024, ref count);
				detailJsonLength = count;
				System.Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 0, data, start, 4096);
				break;
			case 11:
				// No generator call: the 25-byte literal at pool offset 323 becomes the detail,
				// and the length is set to match.
				detailJsonLength = 25;
				Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 323, _MF_LOCBLOCK, 1024, 25, 1024);
				break;
			case 15:
				// Same save, replace and restore as event 10, with different tag names around the
				// same 4096-byte item.
				System.Buffer.BlockCopy(data, start, _MF_LCDATA._MF_LCBLOCK, 0, 4096);
				for ( count = 0; count < 4096; count++ )
				{
					if ( data[start + count] == 0 )
					{
						data[start + count] = 32;
					}
				}
				count = 0;
				json = new byte[2048];
				ResetJson();
				if ( AddJsonTag(json, 348, 11, ref count, 0)
					&& AddJsonItem(json, 304, 7, new Reference(data, start, 4096), ref count, 0) )
				{
					AddJsonTag(json, 359, 12, ref count, 256);
				}
				WriteJson(json, 1024, ref count);
				detailJsonLength = count;
				System.Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 0, data, start, 4096);
				break;
			case 20:
				// Also passes all 4096 bytes, but zero bytes are neither replaced nor saved.
				json = new byte[2048];
				ResetJson();
				if ( AddJsonTag(json, 371, 12, ref count, 0)
					&& AddJsonItem(json, 304, 7, new Reference(data, start, 4096), ref count, 0) )
				{
					AddJsonTag(json, 383, 13, ref count, 256);
				}
				WriteJson(json, 1024, ref count);
				detailJsonLength = count;
				break;
			// Twenty items; the offsets leave gaps, e.g. 98 + 255 ends at 353 but the next field
			// starts at 362, so those bytes are never emitted.
			case 50:
				json = new byte[2048];
				ResetJson();
				if ( AddJsonTag(json, 396, 15, ref count, 1024)
					&& AddJsonItem(json, 411, 2, new Reference(data, start, 18), ref count, 9)
					&& AddJsonItem(json, 413, 8, new Reference(data, start + 18, 80), ref count, 8)
					&& AddJsonItem(json, 421, 6, new Reference(data, start + 98, 255), ref count, 8)
					&& AddJsonItem(json, 427, 6, new Reference(data, start + 362, 255), ref count, 8)
					&& AddJsonItem(json, 433, 10, new Reference(data, start + 626, 255), ref count, 8)
					&& AddJsonItem(json, 443, 13, new Reference(data, start + 890, 18), ref count, 9)
					&& AddJsonItem(json, 456, 16, new Reference(data, start + 908, 1), ref count, 8)
					&& AddJsonItem(json, 472, 15, new Reference(data, start + 909, 128), ref count, 8)
					&& AddJsonItem(json, 487, 19, new Reference(data, start + 1055, 18), ref count, 9)
					&& AddJsonItem(json, 506, 6, new Reference(data, start + 1073, 128), ref count, 8)
					&& AddJsonItem(json, 512, 10, new Reference(data, start + 1219, 1024), ref count, 8)
					&& AddJsonItem(json, 522, 16, new Reference(data, start + 2261, 18), ref count, 9)
					&& AddJsonItem(json, 538, 13, new Reference(data, start + 2279, 1024), ref count, 8)
					&& AddJsonItem(json, 551, 15, new Reference(data, start + 3321, 18), ref count, 9)
					&& AddJsonItem(json, 566, 23, new Reference(data, start + 3339, 1), ref count, 8)
					&& AddJsonItem(json, 589, 12, new Reference(data, start + 3340, 18), ref count, 9)
					&& AddJsonItem(json, 601, 14, new Reference(data, start + 3358, 128), ref count, 8)
					&& AddJsonItem(json, 615, 22, new Reference(data, start + 3495, 1), ref count, 8)
					&& AddJsonItem(json, 637, 15, new Reference(data, start + 3496, 80), ref count, 8)
					&& AddJsonItem(json, 652, 15, new Reference(data, start + 3578, 80), ref count, 8) )
				{
					AddJsonTag(json, 667, 16, ref count, 1280);
				}
				WriteJson(json, 1024, ref count);
				detailJsonLength = count;
				break;
			case 100:
				json = new byte[2048];
				ResetJson();
				if ( AddJsonTag(json, 683, 9, ref count, 0)
					&& AddJsonItem(json, 411, 2, new Reference(data, start, 18), ref count, 9)
					&& AddJsonItem(json, 692, 12, new Reference(data, start + 18, 80), ref count, 8) )
				{
					AddJsonTag(json, 704, 10, ref count, 256);
				}
				WriteJson(json, 1024, ref count);
				detailJsonLength = count;
				break;
			case 101:
				// Writes an edited copy of the 38-digit field at +434 into the 39-byte field at
				// +502 of the caller's buffer, which is emitted as the last item.
				Edited.MoveDisplayToEdited(data, start + 434, 38, data, start + 502, 39, _MF_LITBLOCK, 714, 5, _MF_LITBLOCK, 18, 38);
				json = new byte[2048];
				ResetJson();
				if ( AddJsonTag(json, 719, 7, ref count, 1024)
					&& AddJsonItem(json, 411, 2, new Reference(data, start, 18), ref count, 9)
					&& AddJsonItem(json, 726, 16, new Reference(data, start + 18, 1), ref count, 9)
					&& AddJsonItem(json, 742, 13, new Reference(data, start + 19, 1), ref count, 9)
					&& AddJsonItem(json, 692, 12, new Reference(data, start + 20, 80), ref count, 8)
					&& AddJsonItem(json, 755, 20, new Reference(data, start + 109, 325), ref count, 8)
					&& AddJsonItem(json, 775, 10, new Reference(data, start + 472, 1), ref count, 9) )
				{
					// Built only after the first six items succeed: a 19-digit value at +473
					// formatted into 20 bytes with the picture at literal 785.
					byte[]  amount = new byte[20];
					BigDecimal.StoreEdited(BigDecimal.LoadDisplayTI(data, start + 473, 19, 0), amount, 0, 20, _MF_LITBLOCK, 785, 3, _MF_LITBLOCK, 18, 19, 0);
					if ( AddJsonItem(json, 788, 11, new Reference(amount, 0, 20), ref count, 9) )
					{
						byte[]  number = new byte[11];
						// A 10-digit value at +492 formatted with the same picture as the header's
						// event number.
						Edited.Store64bitNumericEdited(Display.Load64bitTI(data, start + 492, 10), number, 0, 11, _MF_LITBLOCK, 16, 2, _MF_LITBLOCK, 18);
						if ( AddJsonItem(json, 799, 11, new Reference(number, 0, 11), ref count, 9)
							&& AddJsonItem(json, 810, 17, new Reference(data, start + 502, 39), ref count, 8) )
						{
							AddJsonTag(json, 827, 8, ref count, 1280);
						}
					}
				}
				WriteJson(json, 1024, ref count);
				detailJsonLength = count;
				break;
			case 110:
				json = new byte[2048];
				ResetJson();
				// After each 255-byte field 4 bytes are skipped: 0 + 255 = 255 but the next starts
				// at 259, and 259 + 255 = 514 but the next starts at 518.
				if ( AddJsonTag(json, 835, 12, ref count, 1024)
					&& AddJsonItem(json, 847, 4, new Reference(data, start, 255), ref count, 8)
					&& AddJsonItem(json, 851, 9, new Reference(data, start + 259, 255), ref count, 8)
					&& AddJsonItem(json, 860, 8, new Reference(data, start + 518, 18), ref count, 9) )
				{
					AddJsonTag(json, 868, 13, ref count, 1280);
				}
				WriteJson(json, 1024, ref count);
				detailJsonLength = count;
				break;
			case 111:
				json = new byte[2048];
				ResetJson();
				if ( AddJsonTag(json, 881, 10, ref count, 1024)
					&& AddJsonItem(json, 891, 10, new Reference(data, start, 18), ref count, 9)
					&& AddJsonItem(json, 901, 12, new Reference(data, start + 18, 1), ref count, 9)
					&& AddJsonItem(json, 913, 19, new Reference(data, start + 19, 18), ref count, 9)
					&& AddJsonItem(json, 932, 7, new Reference(data, start + 37, 255), ref count, 8)
					&& AddJsonItem(json, 939, 13, new Reference(data, start + 296, 18), ref count, 9) )
				{
					AddJsonTag(json, 952, 11, ref count, 1280);
				}
				WriteJson(json, 1024, ref count);
				detailJsonLength = count;
				break;
			case 200:
				json = new byte[2048];
				ResetJson();
				if ( AddJsonTag(json, 963, 13, ref count, 1024)
					&& AddJsonItem(json, 976, 7, new Reference(data, start, 18), ref count, 9)
					&& AddJsonItem(json, 413, 8, new Reference(data, start + 18, 80), ref count, 8)
					&& AddJsonItem(json, 983, 13, new Reference(data, start + 98, 1), ref count, 8)
					&& AddJsonItem(json, 996, 13, new Reference(data, start + 99, 1024), ref count, 8) )
				{
					AddJsonTag(json, 1009, 14, ref count, 1280);
				}
				WriteJson(json, 1024, ref count);
				detailJsonLength = count;
				break;
			case 500:
				json = new byte[2048];
				ResetJson();
				if ( AddJsonTag(json, 1023, 12, ref count, 1024)
					&& AddJsonItem(json, 1035, 16, new Reference(data, start, 255), ref count, 8)
					&& AddJsonItem(json, 1051, 21, new Reference(data, start + 259, 80), ref count, 8)
					&& AddJsonItem(json, 1072, 19, new Reference(data, start + 342, 9), ref count, 9) )
				{
					AddJsonTag(json, 1091, 13, ref count, 1280);
				}
				WriteJson(json, 1024, ref count);
				detailJsonLength = count;
				break;
			case 4:
				// Rewrites the caller's 38-digit field at +200 from the value at +108, loaded with
				// scale -4 and stored with scale 0, before it is emitted; +146 and +164 are the
				// pair bxk compares to pick the separator.
				BigDecimal.StoreDisplayU(BigDecimal.LoadDisplayU(data, start + 108, 38, -4), data, start + 200, 38, 0);
				json = new byte[2048];
				ResetJson();
				if ( AddJsonTag(json, 1104, 14, ref count, 1024)
					&& AddJsonItem(json, 1118, 9, new Reference(data, start, 18), ref count, 9)
					&& AddJsonItem(json, 1127, 11, new Reference(data, start + 18, 18), ref count, 9)
					&& AddJsonItem(json, 1138, 11, new Reference(data, start + 36, 18), ref count, 9)
					&& AddJsonItem(json, 1149, 12, new Reference(data, start + 54, 18), ref count, 9)
					&& AddJsonItem(json, 1161, 12, new Reference(data, start + 72, 18), ref count, 9)
					&& AddJsonItem(json, 1173, 12, new Reference(data, start + 90, 18), ref count, 9)
					&& AddJsonItem(json, 187, 12, new Reference(data, start + 146, 18), ref count, 9)
					&& AddJsonItem(json, 199, 9, new Reference(data, start + 164, 18), ref count, 9)
					&& AddJsonItem(json, 1185, 17, new Reference(data, start + 182, 18), ref count, 9)
					&& AddJsonItem(json, 1202, 9, new Reference(data, start + 200, 38), ref count, 9) )
				{
					AddJsonTag(json, 1211, 15, ref count, 1280);
				}
				WriteJson(json, 1024, ref count);
				detailJsonLength = count;
				break;
			case 5:
				// As in event 101, an edited copy of the field at +126 goes to +183 and is emitted
				// last; bxk always gives event 5 the separator value 93.
				Edited.MoveDisplayToEdited(data, start + 126, 38, data, start + 183, 39, _MF_LITBLOCK, 714, 5, _MF_LITBLOCK, 18, 38);
				json = new byte[2048];
				ResetJson();
				if ( AddJsonTag(json, 1226, 14, ref count, 1024)
					&& AddJsonItem(json, 1240, 13, new Reference(data, start, 18), ref count, 9)
					&& AddJsonItem(json, 1253, 14, new Reference(data, start + 18, 18), ref count, 9)
					&& AddJsonItem(json, 1267, 16, new Reference(data, start + 36, 18), ref count, 9)
					&& AddJsonItem(json, 1283, 16, new Reference(data, start + 54, 18), ref count, 9)
					&& AddJsonItem(json, 1299, 17, new Reference(data, start + 72, 18), ref count, 9)
					&& AddJsonItem(json, 1316, 17, new Reference(data, start + 90, 18), ref count, 9)
					&& AddJsonItem(json, 1333, 17, new Reference(data, start + 108, 18), ref count, 9)
					&& AddJsonItem(json, 1350, 22, new Reference(data, start + 165, 18), ref count, 9)
					&& AddJsonItem(json, 1372, 13, new Reference(data, start + 183, 39), ref count, 8) )
				{
					AddJsonTag(json, 1385, 15, ref count, 1280);
				}
				WriteJson(json, 1024, ref count);
				detailJsonLength = count;
				break;
			}
		}
	}
}
