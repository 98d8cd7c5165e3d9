/*
 * Builds a text report from a block of test results: header lines, a summary table, each test's
 * text block and the contents of each test's trace files, written one line at a time through a
 * file handler. Every method works on the shared 257280-byte _MF_WSBLOCK and on the _MF_LCTYPE_1
 * struct passed by ref, which points at the result block, the 6400-byte label block and the
 * current text. Lines are built in the 63488-byte buffer at offset 0 and flushed by
 * _MF_PERFORM_1270235_4, which clears the buffer again; table rows are built in the fields from
 * 127248 on and handed to _MF_PERFORM_1270235_5. A flag byte at 192552, set by _11 and cleared by
 * _12, makes each flushed line start with six spaces while a text or trace block is being copied.
 * _MF_INITDAT_001361DB must run before the rest, since it fills the buffers, sets up both 216-byte
 * file blocks and maps the label block; _MF_CANCEL sends a final code to each file and makes that
 * setup run again.
 */
using System;
using System.Diagnostics ;
using System.Runtime.InteropServices ;
using QuabeVex.COBOL.Program ;
using QuabeVex.COBOL.Info;
namespace QuabeVex.COBOL.QUADARO.@internal
{
	#pragma warning disable 102
	
	[Settings( 49155,7172,0)]
	[Charset("ASCII")]
	[Callable]
	public partial class quadaro_markdown
	: QuabeVex.COBOL.Program.IObjectControl
	{
		/// <summary>
		/// Carries the arrays and offsets that every method reads, passed by ref so that changes
		/// made by one method, such as testIndex or textOffset, are seen by its caller. No method
		/// here assigns resultBytes or resultOffset; they are only read as given.
		/// </summary>
		[StructLayout( LayoutKind.Auto)]
		private struct _MF_LCTYPE_1
		{
			/// <summary>
			/// Label block mapped by _MF_INITDAT_001361DB on each call. Every offset used into it
			/// is a multiple of 80, from 80 up to 5920, and 6400 bytes hold 80 such 80-byte
			/// entries.
			/// </summary>
			public byte[] nlsBytes;
			public int nlsOffset;
			/// <summary>
			/// Set by _MF_PERFORM_1270235_10 to the text area of the current test, at entry offset
			/// 76241; read byte by byte while that text is split into lines.
			/// </summary>
			public byte[] textBytes;
			public int textOffset;
			/// <summary>
			/// Result block. Fields below 8589 are read at fixed offsets; fields of a test entry
			/// are read at a field offset plus (testIndex - 1) * 77336, for at most 1024 entries.
			/// </summary>
			public byte[] resultBytes;
			public int resultOffset;
			/// <summary>
			/// One-based test number. Each access subtracts 1 and throws
			/// COBOLSubscriptOverflowException unless the result lies in 0..1023, so a value of 0
			/// or above 1024 throws.
			/// </summary>
			public uint testIndex;
			/// <summary>
			/// Loop counter of _MF_PERFORM_1270235_1. It moves in step with testIndex unless
			/// UsesTestOrder makes testIndex come from the order table.
			/// </summary>
			public uint testCounter;
			public int spare1;
			public int spare2;
			public int spare3;
			public int spare4;
			/// <summary>
			/// _MF_INITDAT_001361DB fills 38 bytes at offset 4408 with byte 48 on every call, so
			/// this array must hold at least 4446 bytes.
			/// </summary>
			public byte[] _MF_LCBLOCK;
			public long _MF_RETTEMP;
		}
		
		
		/// <summary>
		/// Sends one request to the output file. The handler is loaded once and cached in
		/// _MF_CIPTR_1; if Control.Load returns null, a new GARDELIO is used for this call, and
		/// since the field stays null the load is tried again next time.
		/// </summary>
		private void CallOutputFile( int _MF_FHPARAM,ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			global::QuabeVex.COBOL.Program.IObjectControl control =_MF_CIPTR_1;
			if(control==null)
			{
				_MF_CIPTR_1 = global::QuabeVex.COBOL.Program.Control.Load(typeof(QuabeVex.COBOL.FileHandler.GARDELIO).TypeHandle,this);
				control=_MF_CIPTR_1;if(ReferenceEquals(control,null))control=new QuabeVex.COBOL.FileHandler.GARDELIO();
			}
			QuabeVex.COBOL.FileHandler.GARDELIO handler=(QuabeVex.COBOL.FileHandler.GARDELIO)control;
			// The two code bytes at 256916 lie at offset 68 of the 216-byte block at 256848 that
			// goes as the second argument, so the handler sees the request code inside its own
			// block.
			_MF_WSBLOCK[256916]=((byte)250);
			_MF_WSBLOCK[256917]=((byte)(_MF_FHPARAM));
			handler.EXTFH( new Reference( _MF_WSBLOCK,256916,2),new Reference( _MF_WSBLOCK,256848,216));
			// The status is copied to 190744 after each request, where IsOutputStatusOk compares
			// it with the literal at 476.
			Helper.MoveStatus( _MF_WSBLOCK,256848,_MF_WSBLOCK,190744);
			return;
		}
		
		/// <summary>
		/// Same pattern as CallOutputFile for the trace file, with its own cached handler
		/// _MF_CIPTR_2 and block at 257064. The status copy at 190736 is what IsTraceStatusOk
		/// tests, while _MF_PERFORM_1270235_18 reads the first byte of the block itself.
		/// </summary>
		private void CallTraceFile( int _MF_FHPARAM,ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			global::QuabeVex.COBOL.Program.IObjectControl control =_MF_CIPTR_2;
			if(control==null)
			{
				_MF_CIPTR_2 = global::QuabeVex.COBOL.Program.Control.Load(typeof(QuabeVex.COBOL.FileHandler.GARDELIO).TypeHandle,this);
				control=_MF_CIPTR_2;if(ReferenceEquals(control,null))control=new QuabeVex.COBOL.FileHandler.GARDELIO();
			}
			QuabeVex.COBOL.FileHandler.GARDELIO handler=(QuabeVex.COBOL.FileHandler.GARDELIO)control;
			_MF_WSBLOCK[257132]=((byte)250);
			_MF_WSBLOCK[257133]=((byte)(_MF_FHPARAM));
			handler.EXTFH( new Reference( _MF_WSBLOCK,257132,2),new Reference( _MF_WSBLOCK,257064,216));
			Helper.MoveStatus( _MF_WSBLOCK,257064,_MF_WSBLOCK,190736);
			return;
		}
		
		/// <summary>
		/// Writes the statistics section: a heading line, a first row chosen by two counts, then
		/// one row per count and a final row for the time at 8558. Each value is a 9-digit field
		/// stripped of leading zeros by _8 or _9, which then pass the row to _5.
		/// </summary>
		private void _MF_PERFORM_1270235_3(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			// The heading line starts with the 3-byte literal at offset 0 and goes on with the
			// label entry at 480.
			byte[] ws =_MF_WSBLOCK;byte[] _MF_ADDR=ws;int _MF_ADDO=0;int _MF_POS=0;int _MF_LEN=3;int scan;
			Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,_MF_LITBLOCK,0,_MF_LEN);
			_MF_POS=_MF_LEN+_MF_POS;
			_MF_LEN=0;
			// Measures the label: it looks for the 3-byte literal at offset 3 of _MF_LITBLOCK at
			// positions 0 to 77 of the 80-byte entry. Found at position 12, 12 bytes are copied;
			// not found by 77, the whole 80-byte entry is used.
			while(true)
			{
				if((int)Alphanumeric.CompareAlphaToAlpha( _MF_LITBLOCK,3,_MF_LCDATA.nlsBytes,_MF_LCDATA.nlsOffset+480+_MF_LEN,3)==0)
					break;
				_MF_LEN=1+_MF_LEN;
				if(78<=_MF_LEN)
				{
					_MF_LEN=80;
					break;
				}
			}
			
			Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,_MF_LCDATA.nlsBytes,_MF_LCDATA.nlsOffset+480,_MF_LEN);
			_MF_POS=_MF_LEN+_MF_POS;
			// Flushes the heading, then _7 blanks the row fields and puts the literal at 357 into
			// both 3-byte separators before the first row is built.
			_MF_PERFORM_1270235_4(ref _MF_LCDATA);
			_MF_PERFORM_1270235_7(ref _MF_LCDATA);
			_MF_ADDR=ws;_MF_ADDO=127251;_MF_POS=0;
			scan=0;
			while(true)
			{
				if((int)Alphanumeric.CompareAlphaToAlpha( _MF_LITBLOCK,3,_MF_LCDATA.nlsBytes,_MF_LCDATA.nlsOffset+560+scan,3)==0)
					break;
				scan=1+scan;
				if(78<=scan)
				{
					scan=80;
					break;
				}
			}
			
			// The label field at 127251 is 23 bytes wide: with _MF_POS at 0 the copy takes the
			// smaller of 23 and the measured label length, so longer labels are cut at 23.
			_MF_LEN=23-_MF_POS;
			if(scan<_MF_LEN)_MF_LEN=scan;
			Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,_MF_LCDATA.nlsBytes,_MF_LCDATA.nlsOffset+560,_MF_LEN);
			_MF_POS=_MF_LEN+_MF_POS;
			Alphanumeric.InitBlock( _MF_ADDR,127277,(byte)32,63458);
			// The value field is blanked first; the label at 720 is chosen when both 8-byte counts
			// at 8526 and 8534 are zero, and the one at 640 otherwise.
			if(0==Comp5.Load64bitU( _MF_LCDATA.resultBytes,_MF_LCDATA.resultOffset+8526,8)&&0==Comp5.Load64bitU( _MF_LCDATA.resultBytes,_MF_LCDATA.resultOffset+8534,8))
			{
				_MF_ADDR=ws;_MF_ADDO=127277;_MF_POS=0;
				_MF_LEN=0;
				while(true)
				{
					if((int)Alphanumeric.CompareAlphaToAlpha( _MF_LITBLOCK,3,_MF_LCDATA.nlsBytes,_MF_LCDATA.nlsOffset+720+_MF_LEN,3)==0)
						break;
					_MF_LEN=1+_MF_LEN;
					if(78<=_MF_LEN)
					{
						_MF_LEN=80;
						break;
					}
				}
				
				Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,_MF_LCDATA.nlsBytes,_MF_LCDATA.nlsOffset+720,_MF_LEN);
				_MF_POS=_MF_LEN+_MF_POS;
			}
			else
			{
				_MF_ADDR=ws;_MF_ADDO=127277;_MF_POS=0;
				_MF_LEN=0;
				while(true)
				{
					if((int)Alphanumeric.CompareAlphaToAlpha( _MF_LITBLOCK,3,_MF_LCDATA.nlsBytes,_MF_LCDATA.nlsOffset+640+_MF_LEN,3)==0)
						break;
					_MF_LEN=1+_MF_LEN;
					if(78<=_MF_LEN)
					{
						_MF_LEN=80;
						break;
					}
				}
				
				Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,_MF_LCDATA.nlsBytes,_MF_LCDATA.nlsOffset+640,_MF_LEN);
				_MF_POS=_MF_LEN+_MF_POS;
			}
			
			// _5 takes the row just built, and _6 follows it with a row made of the single literal
			// byte at 356.
			_MF_PERFORM_1270235_5(ref _MF_LCDATA);
			_MF_PERFORM_1270235_6(ref _MF_LCDATA);
			_MF_ADDR=ws;_MF_ADDO=127251;_MF_POS=0;
			scan=0;
			while(true)
			{
				if((int)Alphanumeric.CompareAlphaToAlpha( _MF_LITBLOCK,3,_MF_LCDATA.nlsBytes,_MF_LCDATA.nlsOffset+1200+scan,3)==0)
					break;
				scan=1+scan;
				if(78<=scan)
				{
					scan=80;
					break;
				}
			}
			
			_MF_LEN=23-_MF_POS;
			if(scan<_MF_LEN)_MF_LEN=scan;
			Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,_MF_LCDATA.nlsBytes,_MF_LCDATA.nlsOffset+1200,_MF_LEN);
			_MF_POS=_MF_LEN+_MF_POS;
			// The count is reduced modulo 1000000000 and stored as 9 zero-padded digits, so 1234
			// becomes 000001234; _8 then strips the zeros to leave 1234.
			Display.Store64bitUU((ulong)((long)Comp5.Load64bitU(_MF_LCDATA.resultBytes,_MF_LCDATA.resultOffset+8494,8)%1000000000L),ws,127277,9);
			_MF_PERFORM_1270235_8(ref _MF_LCDATA);
			_MF_ADDR=ws;_MF_ADDO=127251;_MF_POS=0;
			scan=0;
			while(true)
			{
				if((int)Alphanumeric.CompareAlphaToAlpha( _MF_LITBLOCK,3,_MF_LCDATA.nlsBytes,_MF_LCDATA.nlsOffset+1280+scan,3)==0)
					break;
				scan=1+scan;
				if(78<=scan)
				{
					scan=80;
					break;
				}
			}
			
			_MF_LEN=23-_MF_POS;
			if(scan<_MF_LEN)_MF_LEN=scan;
			Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,_MF_LCDATA.nlsBytes,_MF_LCDATA.nlsOffset+1280,_MF_LEN);
			_MF_POS=_MF_LEN+_MF_POS;
			Display.Store64bitUU((ulong)((long)Comp5.Load64bitU( _MF_LCDATA.resultBytes,_MF_LCDATA.resultOffset+8502,8)%1000000000L),ws,127277,9);
			_MF_PERFORM_1270235_8(ref _MF_LCDATA);
			_MF_ADDR=ws;_MF_ADDO=127251;_MF_POS=0;
			scan=0;
			while(true)
			{
				if((int)Alphanumeric.CompareAlphaToAlpha( _MF_LITBLOCK,3,_MF_LCDATA.nlsBytes,_MF_LCDATA.nlsOffset+1520+scan,3)==0)
					break;
				scan=1+scan;
				if(78<=scan)
				{
					scan=80;
					break;
				}
			}
			
			_MF_LEN=23-_MF_POS;
			if(scan<_MF_LEN)_MF_LEN=scan;
			Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,_MF_LCDATA.nlsBytes,_MF_LCDATA.nlsOffset+1520,_MF_LEN);
			_MF_POS=_MF_LEN+_MF_POS;
			Display.Store64bitUU((ulong)((long)Comp5.Load64bitU( _MF_LCDATA.resultBytes,_MF_LCDATA.resultOffset+8526,8)%1000000000L),ws,127277,9);
			_MF_PERFORM_1270235_8(ref _MF_LCDATA);
			// The counts at 8534, 8518 and 8510 each get a row only when nonzero; the rows at
			// 8494, 8502 and 8526 and the time row are always written.
			if(0!=Comp5.Load64bitU( _MF_LCDATA.resultBytes,_MF_LCDATA.resultOffset+8534,8))
			{
				// Only this optional row blanks the 23-byte label before copying, so no bytes of
				// the previous, longer label can remain.
				Alphanumeric.InitBlock( _MF_ADDR,127251,(byte)32,23);
				_MF_ADDO=127251;
				_MF_POS=0;
				scan=0;
				while(true)
				{
					if((int)Alphanumeric.CompareAlphaToAlpha( _MF_LITBLOCK,3,_MF_LCDATA.nlsBytes,_MF_LCDATA.nlsOffset+960+scan,3)==0)
						break;
					scan=1+scan;
					if(78<=scan)
					{
						scan=80;
						break;
					}
				}
				
				_MF_LEN=23-_MF_POS;
				if(scan<_MF_LEN)_MF_LEN=scan;
				Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,_MF_LCDATA.nlsBytes,_MF_LCDATA.nlsOffset+960,_MF_LEN);
				_MF_POS=_MF_LEN+_MF_POS;
				Display.Store64bitUU((ulong)((long)Comp5.Load64bitU( _MF_LCDATA.resultBytes,_MF_LCDATA.resultOffset+8534,8)%1000000000L),ws,127277,9);
				_MF_PERFORM_1270235_8(ref _MF_LCDATA);
			}
			
			if(0!=Comp5.Load64bitU( _MF_LCDATA.resultBytes,_MF_LCDATA.resultOffset+8518,8))
			{
				_MF_ADDR=ws;_MF_ADDO=127251;_MF_POS=0;
				scan=0;
				while(true)
				{
					if((int)Alphanumeric.CompareAlphaToAlpha( _MF_LITBLOCK,3,_MF_LCDATA.nlsBytes,_MF_LCDATA.nlsOffset+1360+scan,3)==0)
						break;
					scan=1+scan;
					if(78<=scan)
					{
						scan=80;
						break;
					}
				}
				
				_MF_LEN=23-_MF_POS;
				if(scan<_MF_LEN)_MF_LEN=scan;
				Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,_MF_LCDATA.nlsBytes,_MF_LCDATA.nlsOffset+1360,_MF_LEN);
				_MF_POS=_MF_LEN+_MF_POS;
				Display.Store64bitUU((ulong)((long)Comp5.Load64bitU( _MF_LCDATA.resultBytes,_MF_LCDATA.resultOffset+8518,8)%1000000000L),ws,127277,9);
				_MF_PERFORM_1270235_8(ref _MF_LCDATA);
			}
			
			if(0!=Comp5.Load64bitU( _MF_LCDATA.resultBytes,_MF_LCDATA.resultOffset+8510,8))
			{
				_MF_ADDR=ws;_MF_ADDO=127251;_MF_POS=0;
				scan=0;
				while(true)
				{
					if((int)Alphanumeric.CompareAlphaToAlpha( _MF_LITBLOCK,3,_MF_LCDATA.nlsBytes,_MF_LCDATA.nlsOffset+1440+scan,3)==0)
						break;
					scan=1+scan;
					if(78<=scan)
					{
						scan=80;
						break;
					}
				}
				
				_MF_LEN=23-_MF_POS;
				if(scan<_MF_LEN)_MF_LEN=scan;
				Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,_MF_LCDATA.nlsBytes,_MF_LCDATA.nlsOffset+1440,_MF_LEN);
				_MF_POS=_MF_LEN+_MF_POS;
				Display.Store64bitUU((ulong)((long)Comp5.Load64bitU( _MF_LCDATA.resultBytes,_MF_LCDATA.resultOffset+8510,8)%1000000000L),ws,127277,9);
				_MF_PERFORM_1270235_8(ref _MF_LCDATA);
			}
			
			_MF_ADDR=ws;_MF_ADDO=127251;_MF_POS=0;
			scan=0;
			while(true)
			{
				if((int)Alphanumeric.CompareAlphaToAlpha( _MF_LITBLOCK,3,_MF_LCDATA.nlsBytes,_MF_LCDATA.nlsOffset+1600+scan,3)==0)
					break;
				scan=1+scan;
				if(78<=scan)
				{
					scan=80;
					break;
				}
			}
			
			_MF_LEN=23-_MF_POS;
			if(scan<_MF_LEN)_MF_LEN=scan;
			Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,_MF_LCDATA.nlsBytes,_MF_LCDATA.nlsOffset+1600,_MF_LEN);
			_MF_POS=_MF_LEN+_MF_POS;
			// When the byte at 3162 of the result block is 121, the double at 8558 is shown with
			// decimals; otherwise it is truncated to a whole number.
			if(true==IsFractionalTime(_MF_LCDATA.resultBytes,_MF_LCDATA.resultOffset))
			{
				// The value is edited into a 35-byte field using the two literal pieces at offsets
				// 6 and 10 and a scale of -4, then _9 strips leading zero bytes from it.
				BigDecimal.StoreEdited( BigDecimal.LoadDouble( BigDecimal.LoadDouble( _MF_LCDATA.resultBytes,_MF_LCDATA.resultOffset+8558)),ws,127277,35,_MF_LITBLOCK,6,4,_MF_LITBLOCK,10,34,(-4));
				_MF_PERFORM_1270235_9(ref _MF_LCDATA);
			}
			else
			{
				// ConvertToInt keeps at most 9 digits, then modulo 1000000000 keeps the 9-digit
				// field within range before _8 strips it.
				Display.Store32bitU(BigDecimal.ConvertToInt( BigDecimal.LoadDouble( _MF_LCDATA.resultBytes,_MF_LCDATA.resultOffset+8558),0,9)%1000000000,ws,127277,9);
				_MF_PERFORM_1270235_8(ref _MF_LCDATA);
			}
		}
		
		/// <summary>
		/// Opens one trace file of the current test, the one whose name field sits at entry offset
		/// 9355. Only when the open returns the literal status at 476 is the file copied into the
		/// report by _18.
		/// </summary>
		private void _MF_PERFORM_1270235_15(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] ws =_MF_WSBLOCK;
			traceLineCount=0;
			Alphanumeric.InitBlock( ws,256576,(byte)32,265);
			// The name buffer at 256576 is 265 bytes: a 15-byte prefix from the literal at 13
			// followed by the file name.
			byte[] _MF_ADDR=ws;int _MF_ADDO=256576;int _MF_POS=0;byte[] src=_MF_LCDATA.resultBytes;int srcBase=_MF_LCDATA.resultOffset+9355;int srcOffset=(int)(_MF_LCDATA.testIndex)-1;if(srcOffset>=1024||srcOffset<0)throw new COBOLSubscriptOverflowException();srcOffset=srcBase+srcOffset*77336;int _MF_LEN=15;
			Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,_MF_LITBLOCK,13,_MF_LEN);
			_MF_POS=_MF_LEN+_MF_POS;
			// The name ends at the first space or after 255 bytes. A field holding "run.log"
			// followed by spaces gives nameLength 7.
			int nameLength=0;
			do {
				if(32==src[srcOffset+nameLength])
					break;
				nameLength=1+nameLength;
			} while ((255>nameLength));
			
			// At most 265 - 15 = 250 bytes of the name fit after the prefix, so names longer than
			// that are cut.
			_MF_LEN=265-_MF_POS;
			if(nameLength<_MF_LEN)_MF_LEN=nameLength;
			Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,src,srcOffset,_MF_LEN);
			_MF_POS=_MF_LEN+_MF_POS;
			// Byte 28 of the trace block is cleared and the two pointers from _MF_INITDAT_001361DB
			// are stored again before each open, so the block names the buffer at 256576 and reads
			// records into 63496.
			ws[257064+28]=((byte)0);
			Comp5.Store64bit(Reference.GetPointer64( ws,256576,0,this),ws,257064+168);//POINTER  VALUE
			Comp5.Store64bit(Reference.GetPointer64( ws,63496,0,this),ws,257064+160);//POINTER  VALUE
			CallTraceFile( 0,ref _MF_LCDATA);
			// The kind byte at 192384 tells _19 which heading to write; 115 is one of the two
			// values IsSysoutTrace accepts.
			ws[192384]=((byte)115);
			if(true==IsTraceStatusOk())
			_MF_PERFORM_1270235_18(ref _MF_LCDATA);
		}
		
		/// <summary>
		/// Same as _15 but for the name field at entry offset 9096, and the kind byte is set to
		/// 101, a value IsErrorTrace accepts.
		/// </summary>
		private void _MF_PERFORM_1270235_14(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] ws =_MF_WSBLOCK;
			traceLineCount=0;
			Alphanumeric.InitBlock( ws,256576,(byte)32,265);
			byte[] _MF_ADDR=ws;int _MF_ADDO=256576;int _MF_POS=0;byte[] src=_MF_LCDATA.resultBytes;int srcBase=_MF_LCDATA.resultOffset+9096;int srcOffset=(int)(_MF_LCDATA.testIndex)-1;if(srcOffset>=1024||srcOffset<0)throw new COBOLSubscriptOverflowException();srcOffset=srcBase+srcOffset*77336;int _MF_LEN=15;
			Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,_MF_LITBLOCK,13,_MF_LEN);
			_MF_POS=_MF_LEN+_MF_POS;
			int nameLength=0;
			do {
				if(32==src[srcOffset+nameLength])
					break;
				nameLength=1+nameLength;
			} while ((255>nameLength));
			
			_MF_LEN=265-_MF_POS;
			if(nameLength<_MF_LEN)_MF_LEN=nameLength;
			Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,src,srcOffset,_MF_LEN);
			_MF_POS=_MF_LEN+_MF_POS;
			ws[257064+28]=((byte)0);
			Comp5.Store64bit(Reference.GetPointer64( ws,256576,0,this),ws,257064+168);//POINTER  VALUE
			Comp5.Store64bit(Reference.GetPointer64( ws,63496,0,this),ws,257064+160);//POINTER  VALUE
			CallTraceFile( 0,ref _MF_LCDATA);
			ws[192384]=((byte)101);
			if(true==IsTraceStatusOk())
			_MF_PERFORM_1270235_18(ref _MF_LCDATA);
		}
		
		/// <summary>
		/// Writes the heading line that comes before a trace block, chosen by the kind byte at
		/// 192384. It first blanks the line buffer and the value field, and _16 blanks the label,
		/// value, line and both separators.
		/// </summary>
		private void _MF_PERFORM_1270235_19(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] ws =_MF_WSBLOCK;Alphanumeric.InitBlock( ws,0,(byte)32,63488);Alphanumeric.InitBlock( ws,127277,(byte)32,63458);
			_MF_PERFORM_1270235_16(ref _MF_LCDATA);
			byte[] _MF_ADDR=ws;int _MF_ADDO=0;int _MF_POS=0;byte[] src;int srcOffset;int _MF_LEN;int partLen;int nlsOffset;byte[] nls;int scan;
			if(true==IsOutputTrace())
			{
				// For an output trace, tests of kind 5 or 7 take the label at 5040 and the others
				// the label at 2000; both are followed by the literal at 32 and the test name.
				if(true==IsTestKind5(_MF_LCDATA.resultBytes,_MF_LCDATA.resultOffset,(int)_MF_LCDATA.testIndex-1)||true==IsTestKind7(_MF_LCDATA.resultBytes,_MF_LCDATA.resultOffset,(int)_MF_LCDATA.testIndex-1))
				{
					_MF_ADDR=ws;_MF_ADDO=0;byte[] nameBytes=_MF_LCDATA.resultBytes;
					int nameOffset=_MF_LCDATA.resultOffset+8589;
					// The name starts at entry offset 8589 and its length is the 4-byte number at
					// 8669, so the name is copied at that length, not trimmed at spaces.
					int nameSub=(int)(_MF_LCDATA.testIndex)-1;if(nameSub>=1024||nameSub<0)throw new COBOLSubscriptOverflowException();nameOffset=nameOffset+nameSub*77336;byte[] lengthBytes=_MF_LCDATA.resultBytes;
					int lengthOffset=_MF_LCDATA.resultOffset+8669;
					int lengthSub=(int)(_MF_LCDATA.testIndex)-1;if(lengthSub>=1024||lengthSub<0)throw new COBOLSubscriptOverflowException();int nameLength=(int)Comp5.Load32bitU(lengthBytes,lengthOffset+lengthSub*77336,4);src=nameBytes;srcOffset=nameOffset;
					_MF_POS=0;_MF_LEN=0;partLen=4;
					Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,_MF_LITBLOCK,28,partLen);
					_MF_POS=partLen+_MF_POS;
					nls=_MF_LCDATA.nlsBytes;
					nlsOffset=_MF_LCDATA.nlsOffset+5040;
					scan=0;
					while(true)
					{
						if((int)Alphanumeric.CompareAlphaToAlpha( _MF_LITBLOCK,3,nls,nlsOffset+scan,3)==0)
							break;
						scan=1+scan;
						if(78<=scan)
						{
							scan=80;
							break;
						}
					}
					
					partLen=scan;
					Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,_MF_LCDATA.nlsBytes,_MF_LCDATA.nlsOffset+5040,partLen);
					_MF_POS=partLen+_MF_POS;
					partLen=3;
					Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,_MF_LITBLOCK,32,partLen);
					_MF_POS=partLen+_MF_POS;
					// The name is cut to whatever remains of the 63488-byte line after the 4-byte
					// literal, the label and the 3-byte literal.
					partLen=63488-_MF_POS;
					if(nameLength<partLen)partLen=nameLength;
					Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,src,srcOffset,partLen);
					_MF_POS=partLen+_MF_POS;
				}
				else
				{
					_MF_ADDR=ws;_MF_ADDO=0;byte[] nameBytes=_MF_LCDATA.resultBytes;
					int nameOffset=_MF_LCDATA.resultOffset+8589;
					int nameSub=(int)(_MF_LCDATA.testIndex)-1;if(nameSub>=1024||nameSub<0)throw new COBOLSubscriptOverflowException();nameOffset=nameOffset+nameSub*77336;byte[] lengthBytes=_MF_LCDATA.resultBytes;
					int lengthOffset=_MF_LCDATA.resultOffset+8669;
					int lengthSub=(int)(_MF_LCDATA.testIndex)-1;if(lengthSub>=1024||lengthSub<0)throw new COBOLSubscriptOverflowException();int nameLength=(int)Comp5.Load32bitU(lengthBytes,lengthOffset+lengthSub*77336,4);src=nameBytes;srcOffset=nameOffset;
					_MF_POS=0;_MF_LEN=0;partLen=4;
					Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,_MF_LITBLOCK,28,partLen);
					_MF_POS=partLen+_MF_POS;
					nls=_MF_LCDATA.nlsBytes;
					nlsOffset=_MF_LCDATA.nlsOffset+2000;
					scan=0;
					while(true)
					{
						if((int)Alphanumeric.CompareAlphaToAlpha( _MF_LITBLOCK,3,nls,nlsOffset+scan,3)==0)
							break;
						scan=1+scan;
						if(78<=scan)
						{
							scan=80;
							break;
						}
					}
					
					partLen=scan;
					Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,_MF_LCDATA.nlsBytes,_MF_LCDATA.nlsOffset+2000,partLen);
					_MF_POS=partLen+_MF_POS;
					partLen=3;
					Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,_MF_LITBLOCK,32,partLen);
					_MF_POS=partLen+_MF_POS;
					partLen=63488-_MF_POS;
					if(nameLength<partLen)partLen=nameLength;
					Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,src,srcOffset,partLen);
					_MF_POS=partLen+_MF_POS;
				}
				
			}
			
			// The kind values are exclusive, so at most one of the three branches builds the line;
			// the error and sysout headings carry only a label, no test name.
			if(true==IsErrorTrace())
			{
				_MF_ADDR=ws;_MF_ADDO=0;_MF_POS=0;
				_MF_LEN=4;
				Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,_MF_LITBLOCK,28,_MF_LEN);
				_MF_POS=_MF_LEN+_MF_POS;
				scan=0;
				while(true)
				{
					if((int)Alphanumeric.CompareAlphaToAlpha( _MF_LITBLOCK,3,_MF_LCDATA.nlsBytes,_MF_LCDATA.nlsOffset+2080+scan,3)==0)
						break;
					scan=1+scan;
					if(78<=scan)
					{
						scan=80;
						break;
					}
				}
				
				_MF_LEN=scan;
				Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,_MF_LCDATA.nlsBytes,_MF_LCDATA.nlsOffset+2080,_MF_LEN);
				_MF_POS=_MF_LEN+_MF_POS;
			}
			
			if(true==IsSysoutTrace())
			{
				_MF_ADDR=ws;_MF_ADDO=0;_MF_POS=0;
				_MF_LEN=4;
				Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,_MF_LITBLOCK,28,_MF_LEN);
				_MF_POS=_MF_LEN+_MF_POS;
				scan=0;
				while(true)
				{
					if((int)Alphanumeric.CompareAlphaToAlpha( _MF_LITBLOCK,3,_MF_LCDATA.nlsBytes,_MF_LCDATA.nlsOffset+2640+scan,3)==0)
						break;
					scan=1+scan;
					if(78<=scan)
					{
						scan=80;
						break;
					}
				}
				
				_MF_LEN=scan;
				Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,_MF_LCDATA.nlsBytes,_MF_LCDATA.nlsOffset+2640,_MF_LEN);
				_MF_POS=_MF_LEN+_MF_POS;
			}
			
			// The heading is flushed here without indentation, because _18 only calls _11 after
			// this method returns.
			_MF_PERFORM_1270235_4(ref _MF_LCDATA);
		}
		
		/// <summary>
		/// Copies every record of the open trace file into the report as a fenced block. traceState
		/// is 1 while reading and becomes 2 when the first status byte is 49. Any status byte above
		/// 49 also sets it to 2 and ends the reading.
		/// </summary>
		private void _MF_PERFORM_1270235_18(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			// Each pass reads one record with code 245. The loop stops once traceState is 2; a
			// record is only copied while the first status byte is below 49.
			byte[] ws =_MF_WSBLOCK;traceState=(byte)(1);
			while(true)
			{
				if(true==IsTraceAtEnd())
					break;
				CallTraceFile( 245,ref _MF_LCDATA);
				// A status byte of 49 or above ends the loop; only a status below 49 counts as a
				// record.
				if(49<ws[257064])
					traceState=(byte)(2);
				if(49>=ws[257064])
				{
					if(49==ws[257064])
					traceState=(byte)(2);
					else
					{
						traceLineCount=traceLineCount+1;
						// The heading and the start of the indented block are written on the first
						// record only, so a trace file with no records adds nothing to the report.
						if(1==traceLineCount)
						{
							_MF_PERFORM_1270235_19(ref _MF_LCDATA);
							_MF_PERFORM_1270235_11(ref _MF_LCDATA);
						}
						
						// The record read into 63496 is copied whole into the line buffer at 0;
						// both areas are 63488 bytes.
						Buffer.BlockCopy(ws,63496,ws,0,63488);
						_MF_PERFORM_1270235_4(ref _MF_LCDATA);
					}
					
				}
				
			}
			
			// The indent flag is cleared only if it was set, that is, if at least one record was
			// copied.
			if(0!=traceLineCount)
			_MF_PERFORM_1270235_12(ref _MF_LCDATA);
			Alphanumeric.InitBlock( ws,0,(byte)32,63488);
			// After the loop the line buffer is blanked and code 128 is sent, whether the file
			// held records or not.
			CallTraceFile( 128,ref _MF_LCDATA);
			return;
		}
		
		/// <summary>
		/// Same as _15 but for the name field at entry offset 8837; the kind byte is set to 111,
		/// which IsOutputTrace accepts. It is set before the open here, after it in _14 and _15;
		/// CallTraceFile does not read that byte, so the order makes no difference.
		/// </summary>
		private void _MF_PERFORM_1270235_13(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] ws =_MF_WSBLOCK;
			traceLineCount=0;
			Alphanumeric.InitBlock( ws,256576,(byte)32,265);
			byte[] _MF_ADDR=ws;int _MF_ADDO=256576;int _MF_POS=0;byte[] src=_MF_LCDATA.resultBytes;int srcBase=_MF_LCDATA.resultOffset+8837;int srcOffset=(int)(_MF_LCDATA.testIndex)-1;if(srcOffset>=1024||srcOffset<0)throw new COBOLSubscriptOverflowException();srcOffset=srcBase+srcOffset*77336;int _MF_LEN=15;
			Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,_MF_LITBLOCK,13,_MF_LEN);
			_MF_POS=_MF_LEN+_MF_POS;
			int nameLength=0;
			do {
				if(32==src[srcOffset+nameLength])
					break;
				nameLength=1+nameLength;
			} while ((255>nameLength));
			
			_MF_LEN=265-_MF_POS;
			if(nameLength<_MF_LEN)_MF_LEN=nameLength;
			Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,src,srcOffset,_MF_LEN);
			_MF_POS=_MF_LEN+_MF_POS;
			ws[192384]=((byte)111);
			ws[257064+28]=((byte)0);
			Comp5.Store64bit(Reference.GetPointer64( ws,256576,0,this),ws,257064+168);//POINTER  VALUE
			Comp5.Store64bit(Reference.GetPointer64( ws,63496,0,this),ws,257064+160);//POINTER  VALUE
			CallTraceFile( 0,ref _MF_LCDATA);
			if(true==IsTraceStatusOk())
			_MF_PERFORM_1270235_18(ref _MF_LCDATA);
		}
		
		/// <summary>
		/// Sets the flag byte at 192552 to 110, which IsOutOfCodeBlock accepts and IsInCodeBlock
		/// does not, so later lines are written without the six-space indent.
		/// </summary>
		private void _MF_PERFORM_1270235_12(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] ws =_MF_WSBLOCK;ws[192552]=((byte)110);
		}
		
		/// <summary>
		/// Sets the flag byte at 192552 to 121, which IsInCodeBlock accepts, so _4 indents each
		/// following line by six spaces.
		/// </summary>
		private void _MF_PERFORM_1270235_11(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] ws =_MF_WSBLOCK;ws[192552]=((byte)121);
		}
		
		/// <summary>
		/// Strips leading zero bytes (byte 48) from the 9-digit value at 127277 and moves the rest
		/// to the start of the 63458-byte field, padding with spaces, then passes the row to _5.
		/// </summary>
		private void _MF_PERFORM_1270235_8(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] ws =_MF_WSBLOCK;digitStart=1;
			byte[] _MF_ADDR=ws;int _MF_ADDO=127277;int _MF_POS=0;int _MF_LEN=0;
			// Counts leading zeros, at most 9. For 000001234 the count is 5, digitStart becomes 6
			// and skip 5, so the 4 bytes 1234 are kept.
			while(true)
			{
				if(9<=_MF_LEN)
					break;
				if(48!=_MF_ADDR[_MF_ADDO+_MF_LEN])
					break;
				_MF_POS=1+_MF_POS;
				_MF_LEN=1+_MF_LEN;
			}
			
			digitStart=digitStart+_MF_POS;
			// When the 9 bytes equal the 9-byte literal at 35, digitStart steps back by one and
			// one byte more is kept; without that step an all-zero field would give skip 9 and
			// move no bytes.
			if(0==Alphanumeric.CompareAlphaToAlpha( ws,127277,_MF_LITBLOCK,35,9))
			digitStart=digitStart-1;
			byte[] source=ws;int sourceOffset=127277;int skip=digitStart-1;
			if(9-skip<0)throw new COBOLRefModOverflowException();
			Alphanumeric.MoveAlphaToAlpha(source,sourceOffset+skip,ws,127277,9-skip,63458);
			_MF_PERFORM_1270235_5(ref _MF_LCDATA);
		}
		
		/// <summary>
		/// Writes a test's text as a row giving its line count, followed by its lines with the
		/// six-space indent. The lines are split at line feeds, within the text length stored at
		/// entry offset 76237.
		/// </summary>
		private void _MF_PERFORM_1270235_10(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			// The 4-byte literal and the label are written from 127248 with no 23-byte cap; the
			// copies to 127274 and 127277 that follow overwrite any part of the label that runs
			// past 127274.
			byte[] ws =_MF_WSBLOCK;byte[] _MF_ADDR=ws;int _MF_ADDO=127248;int _MF_POS=0;int _MF_LEN=4;
			Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,_MF_LITBLOCK,28,_MF_LEN);
			_MF_POS=_MF_LEN+_MF_POS;
			_MF_LEN=0;
			while(true)
			{
				if((int)Alphanumeric.CompareAlphaToAlpha( _MF_LITBLOCK,3,_MF_LCDATA.nlsBytes,_MF_LCDATA.nlsOffset+320+_MF_LEN,3)==0)
					break;
				_MF_LEN=1+_MF_LEN;
				if(78<=_MF_LEN)
				{
					_MF_LEN=80;
					break;
				}
			}
			
			Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,_MF_LCDATA.nlsBytes,_MF_LCDATA.nlsOffset+320,_MF_LEN);
			_MF_POS=_MF_LEN+_MF_POS;
			Buffer.BlockCopy(_MF_LITBLOCK,32,ws,127274,3);
			byte[] countBytes=_MF_LCDATA.resultBytes;int countOffset=_MF_LCDATA.resultOffset+84241;int sub=(int)(_MF_LCDATA.testIndex)-1;if(sub>=1024||sub<0)throw new COBOLSubscriptOverflowException();
			// The line count at entry offset 84241 goes into the value field as 9 digits, reduced
			// modulo 1000000000.
			Display.Store32bitUU((uint)((int)Comp5.Load32bitU(countBytes,countOffset+sub*77336,4)%1000000000),ws,127277,9);
			_MF_PERFORM_1270235_5(ref _MF_LCDATA);
			_MF_LCDATA.textBytes=_MF_LCDATA.resultBytes;_MF_ADDR=ws;_MF_ADDO=_MF_LCDATA.resultOffset+76241;sub=(int)(_MF_LCDATA.testIndex)-1;if(sub>=1024||sub<0)throw new COBOLSubscriptOverflowException();sub=_MF_ADDO+sub*77336;_MF_LCDATA.textOffset=sub;
			charPos=1;
			lineStart=1;
			lineNumber=1;
			countBytes=_MF_LCDATA.resultBytes;countOffset=_MF_LCDATA.resultOffset+84241;sub=(int)(_MF_LCDATA.testIndex)-1;if(sub>=1024||sub<0)throw new COBOLSubscriptOverflowException();
			// The indent flag is set only when the count is above zero, so a test with no lines
			// writes the row and leaves the flag unchanged.
			if(Comp5.Load32bitU(countBytes,countOffset+sub*77336,4)>0)
			_MF_PERFORM_1270235_11(ref _MF_LCDATA);
			countBytes=_MF_LCDATA.resultBytes;countOffset=_MF_LCDATA.resultOffset+84241;sub=(int)(_MF_LCDATA.testIndex)-1;if(sub>=1024||sub<0)throw new COBOLSubscriptOverflowException();uint linesLeft=Comp5.Load32bitU(countBytes,countOffset+sub*77336,4);
			while(true)
			{
				if(0==linesLeft)
					break;
				lineLength=0;
				// Scans from charPos until a line feed (byte 10) or until the next position passes
				// the length at 76237. For text "ab", line feed, "cd" with length 5, the first
				// line is 2 bytes at position 1 and the second 2 bytes at position 4.
				while(true)
				{
					byte[] textBytes=_MF_LCDATA.textBytes;
					int textOffset=_MF_LCDATA.textOffset;int charSub=charPos-1;if(textBytes[textOffset+charSub]==10)
						break;
					lineLength=lineLength+1;
					charPos=charPos+1;
					int nextPos=charPos;
					byte[] limitBytes=_MF_LCDATA.resultBytes;
					int limitOffset=_MF_LCDATA.resultOffset+76237;
					int limitSub=(int)(_MF_LCDATA.testIndex)-1;if(limitSub>=1024||limitSub<0)throw new COBOLSubscriptOverflowException();int textLimit=(int)Comp5.Load32bitU(limitBytes,limitOffset+limitSub*77336,4);
					if(textLimit>=0&&nextPos>textLimit)
						break;
				}
				
				Alphanumeric.InitBlock( ws,0,(byte)32,63488);
				// At most 63488 bytes of a line are copied, starting at lineStart.
				_MF_LEN=63488;if(lineLength<_MF_LEN)_MF_LEN=lineLength;
				Alphanumeric.CopyBlock( ws,0,_MF_LCDATA.textBytes,_MF_LCDATA.textOffset+lineStart-1,_MF_LEN);
				_MF_PERFORM_1270235_4(ref _MF_LCDATA);
				// The extra step skips the line feed, so the next line starts just after it.
				charPos=charPos+1;
				lineNumber=lineNumber+1;
				lineStart=charPos;
				linesLeft=linesLeft-1;
			}
			
			countBytes=_MF_LCDATA.resultBytes;countOffset=_MF_LCDATA.resultOffset+84241;sub=(int)(_MF_LCDATA.testIndex)-1;if(sub>=1024||sub<0)throw new COBOLSubscriptOverflowException();
			if(Comp5.Load32bitU(countBytes,countOffset+sub*77336,4)>0)
			_MF_PERFORM_1270235_12(ref _MF_LCDATA);
		}
		
		/// <summary>
		/// Same stripping as for counts, but for the 35-byte edited time. The step back by one
		/// happens when the field compares lower than the literal at 44.
		/// </summary>
		private void _MF_PERFORM_1270235_9(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			// The time value is 35 bytes wide, so up to 35 leading zero bytes are counted;
			// digitStart steps back by one when the comparison with the literal at 44 returns a
			// positive result.
			byte[] ws =_MF_WSBLOCK;digitStart=1;
			byte[] _MF_ADDR=ws;int _MF_ADDO=127277;int _MF_POS=0;int _MF_LEN=0;
			while(true)
			{
				if(35<=_MF_LEN)
					break;
				if(48!=_MF_ADDR[_MF_ADDO+_MF_LEN])
					break;
				_MF_POS=1+_MF_POS;
				_MF_LEN=1+_MF_LEN;
			}
			
			digitStart=digitStart+_MF_POS;
			if((int)Alphanumeric.CompareAlphaToAlpha( ws,127277,_MF_LITBLOCK,44,35,1)>0)
			digitStart=digitStart-1;
			byte[] source=ws;int sourceOffset=127277;int skip=digitStart-1;
			if(35-skip<0)throw new COBOLRefModOverflowException();
			Alphanumeric.MoveAlphaToAlpha(source,sourceOffset+skip,ws,127277,35-skip,63458);
			_MF_PERFORM_1270235_5(ref _MF_LCDATA);
		}
		
		private void _MF_PERFORM_1270235_6(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			// Emits a row whose label and value both hold the single literal byte at 356 padded
			// with spaces, with the separators _7 sets.
			byte[] ws =_MF_WSBLOCK;_MF_PERFORM_1270235_7(ref _MF_LCDATA);
			Alphanumeric.MoveAlphaToAlpha( _MF_LITBLOCK,356,ws,127251,1,23);
			Alphanumeric.MoveAlphaToAlpha( _MF_LITBLOCK,356,ws,127277,1,63458);
			_MF_PERFORM_1270235_5(ref _MF_LCDATA);
			return;
		}
		
		private void _MF_PERFORM_1270235_16(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			// Blanks the label, value and line buffer and also both 3-byte separators; _7 fills
			// the separators with the literal at 357 instead.
			byte[] ws =_MF_WSBLOCK;Alphanumeric.InitBlock( ws,127251,(byte)32,23);Alphanumeric.InitBlock( ws,127277,(byte)32,63458);Alphanumeric.InitBlock( ws,0,(byte)32,63488);Alphanumeric.InitBlock( ws,127248,(byte)32,3);Alphanumeric.InitBlock( ws,127274,(byte)32,3);
			return;
		}
		
		private void _MF_PERFORM_1270235_7(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			// Resets the row fields before a row that should have separators: the label, value and
			// line buffer are blanked and both separators get the literal at 357.
			byte[] ws =_MF_WSBLOCK;Alphanumeric.InitBlock( ws,127251,(byte)32,23);Alphanumeric.InitBlock( ws,127277,(byte)32,63458);Alphanumeric.InitBlock( ws,0,(byte)32,63488);Buffer.BlockCopy(_MF_LITBLOCK,357,ws,127248,3);Buffer.BlockCopy(_MF_LITBLOCK,357,ws,127274,3);
			return;
		}
		
		private void _MF_PERFORM_1270235_1(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			// Writes the summary: a single line when there are no tests, or when the count at 8466
			// equals the 8-byte count at 8518; otherwise a heading, a header row and one row per
			// test that is not excluded.
			byte[] ws =_MF_WSBLOCK;_MF_LCDATA.testIndex=1;
			Alphanumeric.InitBlock( ws,0,(byte)32,63488);
			byte[] _MF_ADDR;int _MF_ADDO;int _MF_POS;int _MF_LEN;byte[] nls;int nlsOffset;int scan;
			// Both the one-line case and the table start with the literal at 0 and the label at
			// 5760; the one-line case adds the literal at 360 and the label at 400.
			if(0==Comp5.Load32bitU( _MF_LCDATA.resultBytes,_MF_LCDATA.resultOffset+8466,4)||(long)Comp5.Load32bitU( _MF_LCDATA.resultBytes,_MF_LCDATA.resultOffset+8466,4)==(long)Comp5.Load64bitU( _MF_LCDATA.resultBytes,_MF_LCDATA.resultOffset+8518,8))
			{
				_MF_ADDR=ws;_MF_ADDO=0;_MF_POS=0;
				_MF_LEN=3;
				Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,_MF_LITBLOCK,0,_MF_LEN);
				_MF_POS=_MF_LEN+_MF_POS;
				nls=_MF_LCDATA.nlsBytes;
				nlsOffset=_MF_LCDATA.nlsOffset+5760;
				scan=0;
				while(true)
				{
					if((int)Alphanumeric.CompareAlphaToAlpha( _MF_LITBLOCK,3,nls,nlsOffset+scan,3)==0)
						break;
					scan=1+scan;
					if(78<=scan)
					{
						scan=80;
						break;
					}
				}
				
				_MF_LEN=scan;
				Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,_MF_LCDATA.nlsBytes,_MF_LCDATA.nlsOffset+5760,_MF_LEN);
				_MF_POS=_MF_LEN+_MF_POS;
				_MF_LEN=3;
				Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,_MF_LITBLOCK,360,_MF_LEN);
				_MF_POS=_MF_LEN+_MF_POS;
				nls=_MF_LCDATA.nlsBytes;
				nlsOffset=_MF_LCDATA.nlsOffset+400;
				scan=0;
				while(true)
				{
					if((int)Alphanumeric.CompareAlphaToAlpha( _MF_LITBLOCK,3,nls,nlsOffset+scan,3)==0)
						break;
					scan=1+scan;
					if(78<=scan)
					{
						scan=80;
						break;
					}
				}
				
				_MF_LEN=scan;
				Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,_MF_LCDATA.nlsBytes,_MF_LCDATA.nlsOffset+400,_MF_LEN);
				_MF_POS=_MF_LEN+_MF_POS;
				_MF_PERFORM_1270235_4(ref _MF_LCDATA);
			}
			else
			{
				_MF_ADDR=ws;_MF_ADDO=0;_MF_POS=0;
				_MF_LEN=3;
				Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,_MF_LITBLOCK,0,_MF_LEN);
				_MF_POS=_MF_LEN+_MF_POS;
				nls=_MF_LCDATA.nlsBytes;
				nlsOffset=_MF_LCDATA.nlsOffset+5760;
				scan=0;
				while(true)
				{
					if((int)Alphanumeric.CompareAlphaToAlpha( _MF_LITBLOCK,3,nls,nlsOffset+scan,3)==0)
						break;
					scan=1+scan;
					if(78<=scan)
					{
						scan=80;
						break;
					}
				}
				
				_MF_LEN=scan;
				Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,_MF_LCDATA.nlsBytes,_MF_LCDATA.nlsOffset+5760,_MF_LEN);
				_MF_POS=_MF_LEN+_MF_POS;
				_MF_PERFORM_1270235_4(ref _MF_LCDATA);
				Alphanumeric.InitBlock( ws,127251,(byte)32,23);
				_MF_ADDR=ws;_MF_ADDO=127251;_MF_POS=0;
				scan=0;
				while(true)
				{
					if((int)Alphanumeric.CompareAlphaToAlpha( _MF_LITBLOCK,3,_MF_LCDATA.nlsBytes,_MF_LCDATA.nlsOffset+80+scan,3)==0)
						break;
					scan=1+scan;
					if(78<=scan)
					{
						scan=80;
						break;
					}
				}
				
				_MF_LEN=23-_MF_POS;
				if(scan<_MF_LEN)_MF_LEN=scan;
				Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,_MF_LCDATA.nlsBytes,_MF_LCDATA.nlsOffset+80,_MF_LEN);
				_MF_POS=_MF_LEN+_MF_POS;
				_MF_ADDR=ws;_MF_ADDO=127277;_MF_POS=0;
				_MF_LEN=0;
				while(true)
				{
					if((int)Alphanumeric.CompareAlphaToAlpha( _MF_LITBLOCK,3,_MF_LCDATA.nlsBytes,_MF_LCDATA.nlsOffset+1680+_MF_LEN,3)==0)
						break;
					_MF_LEN=1+_MF_LEN;
					if(78<=_MF_LEN)
					{
						_MF_LEN=80;
						break;
					}
				}
				
				Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,_MF_LCDATA.nlsBytes,_MF_LCDATA.nlsOffset+1680,_MF_LEN);
				_MF_POS=_MF_LEN+_MF_POS;
				_MF_PERFORM_1270235_5(ref _MF_LCDATA);
				_MF_PERFORM_1270235_6(ref _MF_LCDATA);
				// Both counters start at 1 and the loop runs while testCounter is at most the
				// count at 8466.
				_MF_LCDATA.testIndex=1;
				_MF_LCDATA.testCounter=1;
				while(true)
				{
					if(_MF_LCDATA.testCounter>Comp5.Load32bitU( _MF_LCDATA.resultBytes,_MF_LCDATA.resultOffset+8466,4))
						break;
					// With the order flag set, the test shown at step n is taken from the n-th
					// entry of the order table at entry offset 85214, instead of being test n.
					if(true==UsesTestOrder(_MF_LCDATA.resultBytes,_MF_LCDATA.resultOffset))
					{
						byte[] orderBytes=_MF_LCDATA.resultBytes;
						int orderOffset=_MF_LCDATA.resultOffset+85214;
						int orderSub=(int)(_MF_LCDATA.testCounter)-1;if(orderSub>=1024||orderSub<0)throw new COBOLSubscriptOverflowException();_MF_LCDATA.testIndex=Comp5.Load32bitU(orderBytes,orderOffset+orderSub*77336,4);
					}
					
					// Excluded tests get no row, but both counters still advance, so the loop
					// visits every step up to the count.
					if(false==IsTestExcluded(_MF_LCDATA.resultBytes,_MF_LCDATA.resultOffset,(int)_MF_LCDATA.testIndex-1))
					{
						byte[] nameBytes=_MF_LCDATA.resultBytes;
						int nameOffset=_MF_LCDATA.resultOffset+8589;
						int nameSub=(int)(_MF_LCDATA.testIndex)-1;if(nameSub>=1024||nameSub<0)throw new COBOLSubscriptOverflowException();nameOffset=nameOffset+nameSub*77336;byte[] lengthBytes=_MF_LCDATA.resultBytes;
						int lengthOffset=_MF_LCDATA.resultOffset+8669;
						int lengthSub=(int)(_MF_LCDATA.testIndex)-1;if(lengthSub>=1024||lengthSub<0)throw new COBOLSubscriptOverflowException();int nameLength=(int)Comp5.Load32bitU(lengthBytes,lengthOffset+lengthSub*77336,4);
						// The test name is moved into the 23-byte label, padded with spaces or cut
						// to 23.
						Alphanumeric.MoveAlphaToAlpha(nameBytes,nameOffset,ws,127251,nameLength,23);
						int codeSub=(int)(_MF_LCDATA.testIndex)-1;if(codeSub>=1024||codeSub<0)throw new COBOLSubscriptOverflowException();
						// The status is one display digit at entry offset 8572; it picks an entry
						// of the seven-entry status text table at 126984.
						statusCode=(byte)Display.Load32bitU( _MF_LCDATA.resultBytes,_MF_LCDATA.resultOffset+8572+codeSub*77336,1);
						if(true==IsStatusCode2(_MF_LCDATA.resultBytes,_MF_LCDATA.resultOffset,(int)_MF_LCDATA.testIndex-1))
						{
							_MF_ADDR=ws;_MF_ADDO=127277;_MF_POS=0;
							// A status digit outside 1..7 throws. Status 3 selects the 20-byte
							// entry at 126984 + 2 * 20 = 127024.
							int statusSub=(int)(statusCode)-1;if(statusSub>=7||statusSub<0)throw new COBOLSubscriptOverflowException();int statusOffset=126984+statusSub*20;
							byte[] reasonBytes=_MF_LCDATA.resultBytes;
							int reasonField=_MF_LCDATA.resultOffset+8571;
							// For status 2, the reason digit at entry offset 8571 must be 1..6 and
							// selects an entry of the reason table at 127128, joined to the status
							// text by the 3-byte literal at 45.
							int reasonSub=(int)(_MF_LCDATA.testIndex)-1;if(reasonSub>=1024||reasonSub<0)throw new COBOLSubscriptOverflowException();reasonSub=Display.Load32bitU(reasonBytes,reasonField+reasonSub*77336,1)-1;if(reasonSub>=6||reasonSub<0)throw new COBOLSubscriptOverflowException();int reasonOffset=127128+reasonSub*20;
							// Each table entry is trimmed at its first space, at most 20 bytes.
							int textLength=0;
							do {
								if(32==ws[statusOffset+textLength])
									break;
								textLength=1+textLength;
							} while ((20>textLength));
							
							_MF_LEN=textLength;
							Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,ws,statusOffset,_MF_LEN);
							_MF_POS=_MF_LEN+_MF_POS;
							_MF_LEN=3;
							Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,_MF_LITBLOCK,45,_MF_LEN);
							_MF_POS=_MF_LEN+_MF_POS;
							textLength=0;
							do {
								if(32==ws[reasonOffset+textLength])
									break;
								textLength=1+textLength;
							} while ((20>textLength));
							
							_MF_LEN=textLength;
							Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,ws,reasonOffset,_MF_LEN);
							_MF_POS=_MF_LEN+_MF_POS;
						}
						else
						{
							_MF_ADDR=ws;_MF_ADDO=127277;_MF_POS=0;
							int statusSub=(int)(statusCode)-1;if(statusSub>=7||statusSub<0)throw new COBOLSubscriptOverflowException();int statusOffset=126984+statusSub*20;
							int textLength=0;
							do {
								if(32==ws[statusOffset+textLength])
									break;
								textLength=1+textLength;
							} while ((20>textLength));
							
							_MF_LEN=textLength;
							Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,ws,statusOffset,_MF_LEN);
							_MF_POS=_MF_LEN+_MF_POS;
						}
						
						_MF_PERFORM_1270235_5(ref _MF_LCDATA);
					}
					
					// testIndex is also advanced here, which matters only when the order table is
					// not used, since otherwise it is overwritten at the start of the next step.
					_MF_LCDATA.testIndex=_MF_LCDATA.testIndex+1;
					_MF_LCDATA.testCounter=_MF_LCDATA.testCounter+1;
				}
				
			}
			
		}
		
		private void _MF_PERFORM_1270235_17(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			// Writes the detail lines of the header section, each starting with the 2-byte literal
			// at 363. The fields at 7376, 7385 and 7757 each get a line only when they differ from
			// a run of the literal at 254; the lines for 7384, 7756 and 3176 are always written.
			byte[] ws =_MF_WSBLOCK;byte[] _MF_ADDR;int _MF_ADDO;int _MF_POS;int _MF_LEN;byte[] nls;int nlsOffset;int scan;if((int)Alphanumeric.CompareAlphaToAllAlpha( _MF_LCDATA.resultBytes,_MF_LCDATA.resultOffset+7376,_MF_LITBLOCK,254,8,1)!=0)
			{
				_MF_ADDR=ws;_MF_ADDO=0;_MF_POS=0;
				_MF_LEN=2;
				Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,_MF_LITBLOCK,363,_MF_LEN);
				_MF_POS=_MF_LEN+_MF_POS;
				nls=_MF_LCDATA.nlsBytes;
				nlsOffset=_MF_LCDATA.nlsOffset+5360;
				scan=0;
				while(true)
				{
					if((int)Alphanumeric.CompareAlphaToAlpha( _MF_LITBLOCK,3,nls,nlsOffset+scan,3)==0)
						break;
					scan=1+scan;
					if(78<=scan)
					{
						scan=80;
						break;
					}
				}
				
				_MF_LEN=scan;
				Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,_MF_LCDATA.nlsBytes,_MF_LCDATA.nlsOffset+5360,_MF_LEN);
				_MF_POS=_MF_LEN+_MF_POS;
				_MF_LEN=3;
				Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,_MF_LITBLOCK,32,_MF_LEN);
				_MF_POS=_MF_LEN+_MF_POS;
				_MF_LEN=8;
				// The 8-byte field is copied at full width, not trimmed.
				Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,_MF_LCDATA.resultBytes,_MF_LCDATA.resultOffset+7376,_MF_LEN);
				_MF_POS=_MF_LEN+_MF_POS;
				_MF_PERFORM_1270235_4(ref _MF_LCDATA);
			}
			
			if((int)Alphanumeric.CompareAlphaToAllAlpha( _MF_LCDATA.resultBytes,_MF_LCDATA.resultOffset+7385,_MF_LITBLOCK,254,255,1)!=0)
			{
				_MF_ADDR=ws;_MF_ADDO=0;_MF_POS=0;
				_MF_LEN=2;
				Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,_MF_LITBLOCK,363,_MF_LEN);
				_MF_POS=_MF_LEN+_MF_POS;
				nls=_MF_LCDATA.nlsBytes;
				nlsOffset=_MF_LCDATA.nlsOffset+5440;
				scan=0;
				while(true)
				{
					if((int)Alphanumeric.CompareAlphaToAlpha( _MF_LITBLOCK,3,nls,nlsOffset+scan,3)==0)
						break;
					scan=1+scan;
					if(78<=scan)
					{
						scan=80;
						break;
					}
				}
				
				_MF_LEN=scan;
				Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,_MF_LCDATA.nlsBytes,_MF_LCDATA.nlsOffset+5440,_MF_LEN);
				_MF_POS=_MF_LEN+_MF_POS;
				_MF_LEN=3;
				Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,_MF_LITBLOCK,32,_MF_LEN);
				_MF_POS=_MF_LEN+_MF_POS;
				_MF_LEN=255;
				Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,_MF_LCDATA.resultBytes,_MF_LCDATA.resultOffset+7385,_MF_LEN);
				_MF_POS=_MF_LEN+_MF_POS;
				_MF_PERFORM_1270235_4(ref _MF_LCDATA);
			}
			
			// The byte at 7384, just after the 8-byte field at 7376, chooses between the 8-byte
			// literal at 365 and the 9-byte literal at 373.
			if(true==IsListingMode(_MF_LCDATA.resultBytes,_MF_LCDATA.resultOffset))
			{
				_MF_ADDR=ws;_MF_ADDO=0;_MF_POS=0;
				_MF_LEN=2;
				Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,_MF_LITBLOCK,363,_MF_LEN);
				_MF_POS=_MF_LEN+_MF_POS;
				nls=_MF_LCDATA.nlsBytes;
				nlsOffset=_MF_LCDATA.nlsOffset+5520;
				scan=0;
				while(true)
				{
					if((int)Alphanumeric.CompareAlphaToAlpha( _MF_LITBLOCK,3,nls,nlsOffset+scan,3)==0)
						break;
					scan=1+scan;
					if(78<=scan)
					{
						scan=80;
						break;
					}
				}
				
				_MF_LEN=scan;
				Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,_MF_LCDATA.nlsBytes,_MF_LCDATA.nlsOffset+5520,_MF_LEN);
				_MF_POS=_MF_LEN+_MF_POS;
				_MF_LEN=8;
				Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,_MF_LITBLOCK,365,_MF_LEN);
				_MF_POS=_MF_LEN+_MF_POS;
			}
			else
			{
				_MF_ADDR=ws;_MF_ADDO=0;_MF_POS=0;
				_MF_LEN=2;
				Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,_MF_LITBLOCK,363,_MF_LEN);
				_MF_POS=_MF_LEN+_MF_POS;
				nls=_MF_LCDATA.nlsBytes;
				nlsOffset=_MF_LCDATA.nlsOffset+5520;
				scan=0;
				while(true)
				{
					if((int)Alphanumeric.CompareAlphaToAlpha( _MF_LITBLOCK,3,nls,nlsOffset+scan,3)==0)
						break;
					scan=1+scan;
					if(78<=scan)
					{
						scan=80;
						break;
					}
				}
				
				_MF_LEN=scan;
				Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,_MF_LCDATA.nlsBytes,_MF_LCDATA.nlsOffset+5520,_MF_LEN);
				_MF_POS=_MF_LEN+_MF_POS;
				_MF_LEN=9;
				Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,_MF_LITBLOCK,373,_MF_LEN);
				_MF_POS=_MF_LEN+_MF_POS;
			}
			
			_MF_PERFORM_1270235_4(ref _MF_LCDATA);
			if((int)Alphanumeric.CompareAlphaToAllAlpha( _MF_LCDATA.resultBytes,_MF_LCDATA.resultOffset+7757,_MF_LITBLOCK,254,255,1)!=0)
			{
				_MF_ADDR=ws;_MF_ADDO=0;_MF_POS=0;
				_MF_LEN=2;
				Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,_MF_LITBLOCK,363,_MF_LEN);
				_MF_POS=_MF_LEN+_MF_POS;
				nls=_MF_LCDATA.nlsBytes;
				nlsOffset=_MF_LCDATA.nlsOffset+5680;
				scan=0;
				while(true)
				{
					if((int)Alphanumeric.CompareAlphaToAlpha( _MF_LITBLOCK,3,nls,nlsOffset+scan,3)==0)
						break;
					scan=1+scan;
					if(78<=scan)
					{
						scan=80;
						break;
					}
				}
				
				_MF_LEN=scan;
				Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,_MF_LCDATA.nlsBytes,_MF_LCDATA.nlsOffset+5680,_MF_LEN);
				_MF_POS=_MF_LEN+_MF_POS;
				_MF_LEN=3;
				Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,_MF_LITBLOCK,32,_MF_LEN);
				_MF_POS=_MF_LEN+_MF_POS;
				_MF_LEN=255;
				Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,_MF_LCDATA.resultBytes,_MF_LCDATA.resultOffset+7757,_MF_LEN);
				_MF_POS=_MF_LEN+_MF_POS;
				_MF_PERFORM_1270235_4(ref _MF_LCDATA);
			}
			
			_MF_ADDR=ws;_MF_ADDO=0;_MF_POS=0;
			_MF_LEN=2;
			Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,_MF_LITBLOCK,363,_MF_LEN);
			_MF_POS=_MF_LEN+_MF_POS;
			nls=_MF_LCDATA.nlsBytes;
			nlsOffset=_MF_LCDATA.nlsOffset+5600;
			scan=0;
			while(true)
			{
				if((int)Alphanumeric.CompareAlphaToAlpha( _MF_LITBLOCK,3,nls,nlsOffset+scan,3)==0)
					break;
				scan=1+scan;
				if(78<=scan)
				{
					scan=80;
					break;
				}
			}
			
			_MF_LEN=scan;
			Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,_MF_LCDATA.nlsBytes,_MF_LCDATA.nlsOffset+5600,_MF_LEN);
			_MF_POS=_MF_LEN+_MF_POS;
			_MF_LEN=3;
			Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,_MF_LITBLOCK,32,_MF_LEN);
			_MF_POS=_MF_LEN+_MF_POS;
			// The guard keeps the one-byte copy within the 63488-byte line.
			if(_MF_POS<63488)
			{
				Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,_MF_LCDATA.resultBytes,_MF_LCDATA.resultOffset+7756,1);
				_MF_POS=1+_MF_POS;
			}
			
			_MF_PERFORM_1270235_4(ref _MF_LCDATA);
			_MF_ADDR=ws;_MF_ADDO=0;_MF_POS=0;
			_MF_LEN=2;
			Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,_MF_LITBLOCK,363,_MF_LEN);
			_MF_POS=_MF_LEN+_MF_POS;
			nls=_MF_LCDATA.nlsBytes;
			nlsOffset=_MF_LCDATA.nlsOffset+5840;
			scan=0;
			while(true)
			{
				if((int)Alphanumeric.CompareAlphaToAlpha( _MF_LITBLOCK,3,nls,nlsOffset+scan,3)==0)
					break;
				scan=1+scan;
				if(78<=scan)
				{
					scan=80;
					break;
				}
			}
			
			_MF_LEN=scan;
			Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,_MF_LCDATA.nlsBytes,_MF_LCDATA.nlsOffset+5840,_MF_LEN);
			_MF_POS=_MF_LEN+_MF_POS;
			_MF_LEN=3;
			Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,_MF_LITBLOCK,32,_MF_LEN);
			_MF_POS=_MF_LEN+_MF_POS;
			// Writes the 5 bytes at 3176, then the byte at literal 356 and the 5 bytes at 3171.
			_MF_LEN=5;
			Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,_MF_LCDATA.resultBytes,_MF_LCDATA.resultOffset+3176,_MF_LEN);
			_MF_POS=_MF_LEN+_MF_POS;
			if(_MF_POS<63488)
			{
				Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,_MF_LITBLOCK,356,1);
				_MF_POS=1+_MF_POS;
				_MF_LEN=5;
				Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,_MF_LCDATA.resultBytes,_MF_LCDATA.resultOffset+3171,_MF_LEN);
				_MF_POS=_MF_LEN+_MF_POS;
			}
			
			_MF_PERFORM_1270235_4(ref _MF_LCDATA);
		}
		
		private void _MF_PERFORM_1270235_4(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			// Flushes the line buffer. An indented line is shifted right by six spaces through the
			// scratch area at 192816, which drops its last six bytes.
			byte[] ws =_MF_WSBLOCK;if(true==IsInCodeBlock())
			{
				// Spaces go into the first 6 bytes of the scratch area, the first 63482 line bytes
				// follow them, and all 63488 bytes are copied back to offset 0.
				Alphanumeric.InitBlock( ws,192816,(byte)32,6);
				Buffer.BlockCopy(ws,0,ws,192816+6,63482);
				Buffer.BlockCopy(ws,192816,ws,0,63488);
			}
			
			// When the first two bytes equal the 2-byte literal at 382, a blank line is written
			// first; the line is kept in the scratch area at 192816 during that write and restored
			// after.
			if(0==Alphanumeric.CompareAlphaToAlpha( ws,0,_MF_LITBLOCK,382,2,2))
			{
				Buffer.BlockCopy(ws,0,ws,192816,63488);
				Alphanumeric.InitBlock( ws,0,(byte)32,63488);
				// 1 is stored in the 2-byte field at offset 62 of the output block before each of
				// the three writes with code 243.
				CompX.Store32bitU( (uint)(1),ws,256848+62,2);
				CallOutputFile( 243,ref _MF_LCDATA);
				Buffer.BlockCopy(ws,192816,ws,0,63488);
			}
			
			CompX.Store32bitU( (uint)(1),ws,256848+62,2);
			CallOutputFile( 243,ref _MF_LCDATA);
			// A line whose first byte is 35 is followed by a blank line.
			if(ws[0]==35)
			{
				Alphanumeric.InitBlock( ws,0,(byte)32,63488);
				CompX.Store32bitU( (uint)(1),ws,256848+62,2);
				CallOutputFile( 243,ref _MF_LCDATA);
			}
			
			// The first 160 bytes of the written line are kept at 192392 before the buffer is
			// blanked for the next line.
			Buffer.BlockCopy(ws,0,ws,192392,160);
			Alphanumeric.InitBlock( ws,0,(byte)32,63488);
			return;
		}
		
		private void _MF_PERFORM_1270235_0(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			// Writes the header lines: a title line from the text at 5609, a line for the 30-byte
			// field at 42, another for the field at 8 when it differs, a line with two bytes at
			// 1532, then the detail lines through _17.
			byte[] ws =_MF_WSBLOCK;Alphanumeric.InitBlock( ws,0,(byte)32,63488);
			byte[] _MF_ADDR=ws;int _MF_ADDO=0;int _MF_POS=0;int _MF_LEN;byte[] src;int srcOffset;int srcLength;byte[] nls;int nlsOffset;int scan;
			// The title length is the 4-byte number at 5868 when it is nonzero and the one at 5864
			// when it is zero; the text at 5609 is cut to 63488 - 23 bytes after the 2- and
			// 21-byte literals.
			if(0==Comp5.Load32bitU( _MF_LCDATA.resultBytes,_MF_LCDATA.resultOffset+5868,4))
			{
				_MF_ADDR=ws;_MF_ADDO=0;
				src=_MF_LCDATA.resultBytes;srcOffset=_MF_LCDATA.resultOffset+5609;srcLength=(int)Comp5.Load32bitU( _MF_LCDATA.resultBytes,_MF_LCDATA.resultOffset+5864,4);
				_MF_POS=0;
				_MF_LEN=2;
				Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,_MF_LITBLOCK,384,_MF_LEN);
				_MF_POS=_MF_LEN+_MF_POS;
				_MF_LEN=21;
				Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,_MF_LITBLOCK,386,_MF_LEN);
				_MF_POS=_MF_LEN+_MF_POS;
				_MF_LEN=63488-_MF_POS;
				if(srcLength<_MF_LEN)_MF_LEN=srcLength;
				Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,src,srcOffset,_MF_LEN);
				_MF_POS=_MF_LEN+_MF_POS;
			}
			else
			{
				_MF_ADDR=ws;_MF_ADDO=0;
				src=_MF_LCDATA.resultBytes;srcOffset=_MF_LCDATA.resultOffset+5609;srcLength=(int)Comp5.Load32bitU( _MF_LCDATA.resultBytes,_MF_LCDATA.resultOffset+5868,4);
				_MF_POS=0;
				_MF_LEN=2;
				Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,_MF_LITBLOCK,384,_MF_LEN);
				_MF_POS=_MF_LEN+_MF_POS;
				_MF_LEN=21;
				Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,_MF_LITBLOCK,386,_MF_LEN);
				_MF_POS=_MF_LEN+_MF_POS;
				_MF_LEN=63488-_MF_POS;
				if(srcLength<_MF_LEN)_MF_LEN=srcLength;
				Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,src,srcOffset,_MF_LEN);
				_MF_POS=_MF_LEN+_MF_POS;
			}
			
			_MF_PERFORM_1270235_4(ref _MF_LCDATA);
			_MF_ADDR=ws;_MF_ADDO=0;
			// The length at 72 is read as signed.
			src=_MF_LCDATA.resultBytes;srcOffset=_MF_LCDATA.resultOffset+42;srcLength=(int)Comp5.Load32bitS( _MF_LCDATA.resultBytes,_MF_LCDATA.resultOffset+72,4);
			_MF_POS=0;
			_MF_LEN=2;
			Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,_MF_LITBLOCK,363,_MF_LEN);
			_MF_POS=_MF_LEN+_MF_POS;
			nls=_MF_LCDATA.nlsBytes;
			nlsOffset=_MF_LCDATA.nlsOffset+2720;
			scan=0;
			while(true)
			{
				if((int)Alphanumeric.CompareAlphaToAlpha( _MF_LITBLOCK,3,nls,nlsOffset+scan,3)==0)
					break;
				scan=1+scan;
				if(78<=scan)
				{
					scan=80;
					break;
				}
			}
			
			_MF_LEN=scan;
			Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,_MF_LCDATA.nlsBytes,_MF_LCDATA.nlsOffset+2720,_MF_LEN);
			_MF_POS=_MF_LEN+_MF_POS;
			_MF_LEN=3;
			Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,_MF_LITBLOCK,32,_MF_LEN);
			_MF_POS=_MF_LEN+_MF_POS;
			_MF_LEN=63488-_MF_POS;
			if(srcLength<_MF_LEN)_MF_LEN=srcLength;
			Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,src,srcOffset,_MF_LEN);
			_MF_POS=_MF_LEN+_MF_POS;
			_MF_PERFORM_1270235_4(ref _MF_LCDATA);
			src=_MF_LCDATA.resultBytes;
			srcOffset=_MF_LCDATA.resultOffset+42;
			srcLength=(int)Comp5.Load32bitS( _MF_LCDATA.resultBytes,_MF_LCDATA.resultOffset+72,4);byte[] otherBytes=_MF_LCDATA.resultBytes;
			int otherOffset=_MF_LCDATA.resultOffset+8;
			int otherLength=(int)Comp5.Load32bitS( _MF_LCDATA.resultBytes,_MF_LCDATA.resultOffset+38,4);
			// The field at 8 gets its own line only when it differs from the field at 42, each
			// compared at its own length.
			if((int)Alphanumeric.CompareAlphaToAlpha( src,srcOffset,otherBytes,otherOffset,srcLength,otherLength)!=0)
			{
				_MF_ADDR=ws;_MF_ADDO=0;
				src=_MF_LCDATA.resultBytes;srcOffset=_MF_LCDATA.resultOffset+8;srcLength=(int)Comp5.Load32bitS( _MF_LCDATA.resultBytes,_MF_LCDATA.resultOffset+38,4);
				_MF_POS=0;
				_MF_LEN=2;
				Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,_MF_LITBLOCK,363,_MF_LEN);
				_MF_POS=_MF_LEN+_MF_POS;
				nls=_MF_LCDATA.nlsBytes;
				nlsOffset=_MF_LCDATA.nlsOffset+5920;
				scan=0;
				while(true)
				{
					if((int)Alphanumeric.CompareAlphaToAlpha( _MF_LITBLOCK,3,nls,nlsOffset+scan,3)==0)
						break;
					scan=1+scan;
					if(78<=scan)
					{
						scan=80;
						break;
					}
				}
				
				_MF_LEN=scan;
				Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,_MF_LCDATA.nlsBytes,_MF_LCDATA.nlsOffset+5920,_MF_LEN);
				_MF_POS=_MF_LEN+_MF_POS;
				_MF_LEN=3;
				Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,_MF_LITBLOCK,32,_MF_LEN);
				_MF_POS=_MF_LEN+_MF_POS;
				_MF_LEN=63488-_MF_POS;
				if(srcLength<_MF_LEN)_MF_LEN=srcLength;
				Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,src,srcOffset,_MF_LEN);
				_MF_POS=_MF_LEN+_MF_POS;
				_MF_PERFORM_1270235_4(ref _MF_LCDATA);
			}
			
			_MF_ADDR=ws;_MF_ADDO=0;_MF_POS=0;
			_MF_LEN=2;
			Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,_MF_LITBLOCK,363,_MF_LEN);
			_MF_POS=_MF_LEN+_MF_POS;
			nls=_MF_LCDATA.nlsBytes;
			nlsOffset=_MF_LCDATA.nlsOffset+5280;
			scan=0;
			while(true)
			{
				if((int)Alphanumeric.CompareAlphaToAlpha( _MF_LITBLOCK,3,nls,nlsOffset+scan,3)==0)
					break;
				scan=1+scan;
				if(78<=scan)
				{
					scan=80;
					break;
				}
			}
			
			_MF_LEN=scan;
			Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,_MF_LCDATA.nlsBytes,_MF_LCDATA.nlsOffset+5280,_MF_LEN);
			_MF_POS=_MF_LEN+_MF_POS;
			_MF_LEN=3;
			Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,_MF_LITBLOCK,32,_MF_LEN);
			_MF_POS=_MF_LEN+_MF_POS;
			_MF_LEN=13;
			Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,_MF_LITBLOCK,407,_MF_LEN);
			_MF_POS=_MF_LEN+_MF_POS;
			if(_MF_POS<63488)
			{
				Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,_MF_LITBLOCK,420,1);
				_MF_POS=1+_MF_POS;
				_MF_LEN=2;
				Alphanumeric.CopyBlock( _MF_ADDR,_MF_ADDO+_MF_POS,_MF_LCDATA.resultBytes,_MF_LCDATA.resultOffset+1532,_MF_LEN);
				_MF_POS=_MF_LEN+_MF_POS;
			}
			
			_MF_PERFORM_1270235_4(ref _MF_LCDATA);
			// Each of the two fields is checked on its own, so _17 runs once for each of them that
			// differs from a run of the literal at 254.
			if((int)Alphanumeric.CompareAlphaToAllAlpha( _MF_LCDATA.resultBytes,_MF_LCDATA.resultOffset+7376,_MF_LITBLOCK,254,8,1)!=0)
			_MF_PERFORM_1270235_17(ref _MF_LCDATA);
			if((int)Alphanumeric.CompareAlphaToAllAlpha( _MF_LCDATA.resultBytes,_MF_LCDATA.resultOffset+7385,_MF_LITBLOCK,254,255,1)!=0)
			_MF_PERFORM_1270235_17(ref _MF_LCDATA);
		}
		
		/// <summary>
		/// traceState is 0 after setup, 1 while _18 reads and 2 once it has stopped; it is set back
		/// to 1 at the start of each _18.
		/// </summary>
		private bool IsTraceReading()
		{
			return 1==traceState;
		}
		
		private bool IsTraceAtEnd()
		{
			return 2==traceState;
		}
		
		/// <summary>
		/// True when the 2-byte trace status kept at 190736 equals the literal at 476.
		/// </summary>
		private bool IsTraceStatusOk()
		{
			return 0==Alphanumeric.CompareAlphaToAlpha( _MF_WSBLOCK,190736,_MF_LITBLOCK,476,2);
		}
		
		private bool IsOutputStatusOk()
		{
			return 0==Alphanumeric.CompareAlphaToAlpha( _MF_WSBLOCK,190744,_MF_LITBLOCK,476,2);
		}
		
		/// <summary>
		/// The kind predicates accept two byte values each, 32 apart, which under ASCII are the
		/// lower and upper case of one letter; _13, _14 and _15 store the first value of each pair.
		/// </summary>
		private bool IsOutputTrace()
		{
			return 111==_MF_WSBLOCK[192384]||79==_MF_WSBLOCK[192384];
		}
		
		private bool IsErrorTrace()
		{
			return 101==_MF_WSBLOCK[192384]||69==_MF_WSBLOCK[192384];
		}
		
		private bool IsSysoutTrace()
		{
			return 115==_MF_WSBLOCK[192384]||83==_MF_WSBLOCK[192384];
		}
		
		/// <summary>
		/// The indent flag uses the same two-case pattern; _11 stores 121 and _12 stores 110.
		/// </summary>
		private bool IsInCodeBlock()
		{
			return 121==_MF_WSBLOCK[192552]||89==_MF_WSBLOCK[192552];
		}
		
		private bool IsOutOfCodeBlock()
		{
			return 110==_MF_WSBLOCK[192552]||78==_MF_WSBLOCK[192552];
		}
		
		/// <summary>
		/// Reads header bytes at 1543 and 1547, not a test entry.
		/// </summary>
		private bool IsFirstSwitchOn( byte[] _MF_ADDR,int _MF_ADDO)
		{
			return 121==_MF_ADDR[_MF_ADDO+1543]||89==_MF_ADDR[_MF_ADDO+1543];
		}
		
		private bool IsSecondSwitchOn( byte[] _MF_ADDR,int _MF_ADDO)
		{
			return 121==_MF_ADDR[_MF_ADDO+1547]||89==_MF_ADDR[_MF_ADDO+1547];
		}
		
		/// <summary>
		/// Only the single value 121 is accepted here, not a two-case pair.
		/// </summary>
		private bool IsFractionalTime( byte[] _MF_ADDR,int _MF_ADDO)
		{
			return 121==_MF_ADDR[_MF_ADDO+3162];
		}
		
		private bool IsListingMode( byte[] _MF_ADDR,int _MF_ADDO)
		{
			return 108==_MF_ADDR[_MF_ADDO+7384];
		}
		
		/// <summary>
		/// The order flag at 8012 makes _1 take the test order from the table at entry offset
		/// 85214.
		/// </summary>
		private bool UsesTestOrder( byte[] _MF_ADDR,int _MF_ADDO)
		{
			return 121==_MF_ADDR[_MF_ADDO+8012];
		}
		
		/// <summary>
		/// Each test predicate takes a zero-based index, callers passing testIndex - 1, throws
		/// COBOLSubscriptOverflowException outside 0..1023, and reads the field at _MF_ADDO + field
		/// offset + index * 77336.
		/// </summary>
		private bool IsResultKind1( byte[] _MF_ADDR,int _MF_ADDO,int _MF_SUB_1)
		{
			byte[] data =_MF_ADDR;int fieldOffset=_MF_ADDO+8566;
			int index=_MF_SUB_1;
			if(index>=1024||index<0)throw new COBOLSubscriptOverflowException();
			return 0==Alphanumeric.CompareAlphaToAlpha( data,fieldOffset+index*77336,_MF_LITBLOCK,478,2);
		}
		
		private bool IsResultKind2( byte[] _MF_ADDR,int _MF_ADDO,int _MF_SUB_1)
		{
			byte[] data =_MF_ADDR;int fieldOffset=_MF_ADDO+8566;
			int index=_MF_SUB_1;
			if(index>=1024||index<0)throw new COBOLSubscriptOverflowException();
			return 0==Alphanumeric.CompareAlphaToAlpha( data,fieldOffset+index*77336,_MF_LITBLOCK,480,2);
		}
		
		private bool IsTestKind1( byte[] _MF_ADDR,int _MF_ADDO,int _MF_SUB_1)
		{
			byte[] data =_MF_ADDR;int fieldOffset=_MF_ADDO+8568;
			int index=_MF_SUB_1;
			if(index>=1024||index<0)throw new COBOLSubscriptOverflowException();
			return 0==Alphanumeric.CompareAlphaToAlpha( data,fieldOffset+index*77336,_MF_LITBLOCK,482,3,1);
		}
		
		private bool IsTestKind2( byte[] _MF_ADDR,int _MF_ADDO,int _MF_SUB_1)
		{
			byte[] data =_MF_ADDR;int fieldOffset=_MF_ADDO+8568;
			int index=_MF_SUB_1;
			if(index>=1024||index<0)throw new COBOLSubscriptOverflowException();
			return 0==Alphanumeric.CompareAlphaToAlpha( data,fieldOffset+index*77336,_MF_LITBLOCK,483,3,2);
		}
		
		private bool IsTestKind3( byte[] _MF_ADDR,int _MF_ADDO,int _MF_SUB_1)
		{
			byte[] data =_MF_ADDR;int fieldOffset=_MF_ADDO+8568;
			int index=_MF_SUB_1;
			if(index>=1024||index<0)throw new COBOLSubscriptOverflowException();
			return 0==Alphanumeric.CompareAlphaToAlpha( data,fieldOffset+index*77336,_MF_LITBLOCK,485,3);
		}
		
		private bool IsTestKind4( byte[] _MF_ADDR,int _MF_ADDO,int _MF_SUB_1)
		{
			byte[] data =_MF_ADDR;int fieldOffset=_MF_ADDO+8568;
			int index=_MF_SUB_1;
			if(index>=1024||index<0)throw new COBOLSubscriptOverflowException();
			return 0==Alphanumeric.CompareAlphaToAlpha( data,fieldOffset+index*77336,_MF_LITBLOCK,488,3,2);
		}
		
		private bool IsTestKind5( byte[] _MF_ADDR,int _MF_ADDO,int _MF_SUB_1)
		{
			byte[] data =_MF_ADDR;int fieldOffset=_MF_ADDO+8568;
			int index=_MF_SUB_1;
			if(index>=1024||index<0)throw new COBOLSubscriptOverflowException();
			return 0==Alphanumeric.CompareAlphaToAlpha( data,fieldOffset+index*77336,_MF_LITBLOCK,490,3,1);
		}
		
		private bool IsTestKind6( byte[] _MF_ADDR,int _MF_ADDO,int _MF_SUB_1)
		{
			byte[] data =_MF_ADDR;int fieldOffset=_MF_ADDO+8568;
			int index=_MF_SUB_1;
			if(index>=1024||index<0)throw new COBOLSubscriptOverflowException();
			return 0==Alphanumeric.CompareAlphaToAlpha( data,fieldOffset+index*77336,_MF_LITBLOCK,491,3,2);
		}
		
		private bool IsTestKind7( byte[] _MF_ADDR,int _MF_ADDO,int _MF_SUB_1)
		{
			byte[] data =_MF_ADDR;int fieldOffset=_MF_ADDO+8568;
			int index=_MF_SUB_1;
			if(index>=1024||index<0)throw new COBOLSubscriptOverflowException();
			return 0==Alphanumeric.CompareAlphaToAlpha( data,fieldOffset+index*77336,_MF_LITBLOCK,493,3,2);
		}
		
		private bool IsTestKind8( byte[] _MF_ADDR,int _MF_ADDO,int _MF_SUB_1)
		{
			byte[] data =_MF_ADDR;int fieldOffset=_MF_ADDO+8568;
			int index=_MF_SUB_1;
			if(index>=1024||index<0)throw new COBOLSubscriptOverflowException();
			return 0==Alphanumeric.CompareAlphaToAlpha( data,fieldOffset+index*77336,_MF_LITBLOCK,495,3,1);
		}
		
		/// <summary>
		/// Tests the byte that _1 reads as the one-digit status code against 50, 51, 52 or 54.
		/// </summary>
		private bool IsStatusCode2( byte[] _MF_ADDR,int _MF_ADDO,int _MF_SUB_1)
		{
			byte[] data =_MF_ADDR;int fieldOffset=_MF_ADDO+8572;
			int index=_MF_SUB_1;
			if(index>=1024||index<0)throw new COBOLSubscriptOverflowException();
			return 50==data[fieldOffset+index*77336];
		}
		
		private bool IsStatusCode3( byte[] _MF_ADDR,int _MF_ADDO,int _MF_SUB_1)
		{
			byte[] data =_MF_ADDR;int fieldOffset=_MF_ADDO+8572;
			int index=_MF_SUB_1;
			if(index>=1024||index<0)throw new COBOLSubscriptOverflowException();
			return 51==data[fieldOffset+index*77336];
		}
		
		private bool IsStatusCode4( byte[] _MF_ADDR,int _MF_ADDO,int _MF_SUB_1)
		{
			byte[] data =_MF_ADDR;int fieldOffset=_MF_ADDO+8572;
			int index=_MF_SUB_1;
			if(index>=1024||index<0)throw new COBOLSubscriptOverflowException();
			return 52==data[fieldOffset+index*77336];
		}
		
		private bool IsStatusCode6( byte[] _MF_ADDR,int _MF_ADDO,int _MF_SUB_1)
		{
			byte[] data =_MF_ADDR;int fieldOffset=_MF_ADDO+8572;
			int index=_MF_SUB_1;
			if(index>=1024||index<0)throw new COBOLSubscriptOverflowException();
			return 54==data[fieldOffset+index*77336];
		}
		
		/// <summary>
		/// A value of 121 at entry offset 8576 makes _1 skip the test.
		/// </summary>
		private bool IsTestExcluded( byte[] _MF_ADDR,int _MF_ADDO,int _MF_SUB_1)
		{
			byte[] data =_MF_ADDR;int fieldOffset=_MF_ADDO+8576;
			int index=_MF_SUB_1;
			if(index>=1024||index<0)throw new COBOLSubscriptOverflowException();
			return 121==data[fieldOffset+index*77336];
		}
		
		private bool IsOutcome1( byte[] _MF_ADDR,int _MF_ADDO,int _MF_SUB_1)
		{
			byte[] data =_MF_ADDR;int fieldOffset=_MF_ADDO+76064;
			int index=_MF_SUB_1;
			if(index>=1024||index<0)throw new COBOLSubscriptOverflowException();
			return 0==Alphanumeric.CompareAlphaToAlpha( data,fieldOffset+index*77336,_MF_LITBLOCK,496,2,1);
		}
		
		private bool IsOutcome2( byte[] _MF_ADDR,int _MF_ADDO,int _MF_SUB_1)
		{
			byte[] data =_MF_ADDR;int fieldOffset=_MF_ADDO+76064;
			int index=_MF_SUB_1;
			if(index>=1024||index<0)throw new COBOLSubscriptOverflowException();
			return 0==Alphanumeric.CompareAlphaToAlpha( data,fieldOffset+index*77336,_MF_LITBLOCK,497,2,1);
		}
		
		private bool IsOutcome3( byte[] _MF_ADDR,int _MF_ADDO,int _MF_SUB_1)
		{
			byte[] data =_MF_ADDR;int fieldOffset=_MF_ADDO+76064;
			int index=_MF_SUB_1;
			if(index>=1024||index<0)throw new COBOLSubscriptOverflowException();
			return 0==Alphanumeric.CompareAlphaToAlpha( data,fieldOffset+index*77336,_MF_LITBLOCK,498,2,1);
		}
		
		private bool IsOutcome4( byte[] _MF_ADDR,int _MF_ADDO,int _MF_SUB_1)
		{
			byte[] data =_MF_ADDR;int fieldOffset=_MF_ADDO+76064;
			int index=_MF_SUB_1;
			if(index>=1024||index<0)throw new COBOLSubscriptOverflowException();
			return 0==Alphanumeric.CompareAlphaToAlpha( data,fieldOffset+index*77336,_MF_LITBLOCK,499,2);
		}
		
		/// <summary>
		/// Two separate one-byte flags at entry offsets 85206 and 85207.
		/// </summary>
		private bool IsTestFlag1( byte[] _MF_ADDR,int _MF_ADDO,int _MF_SUB_1)
		{
			byte[] data =_MF_ADDR;int fieldOffset=_MF_ADDO+85206;
			int index=_MF_SUB_1;
			if(index>=1024||index<0)throw new COBOLSubscriptOverflowException();
			return 121==data[fieldOffset+index*77336];
		}
		
		private bool IsTestFlag2( byte[] _MF_ADDR,int _MF_ADDO,int _MF_SUB_1)
		{
			byte[] data =_MF_ADDR;int fieldOffset=_MF_ADDO+85207;
			int index=_MF_SUB_1;
			if(index>=1024||index<0)throw new COBOLSubscriptOverflowException();
			return 121==data[fieldOffset+index*77336];
		}
		
		private void _MF_INITDAT_001361DB(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			// The buffers are filled only when _MF_FIRST_TIME_1 is 0, so later calls keep the
			// current state until _MF_CANCEL resets that field.
			byte[] ws =_MF_WSBLOCK;byte[] lit;if(0==_MF_FIRST_TIME_1)
			{
				_MF_FIRST_TIME_1=1;
				// Blanks the whole buffer. Layout: line buffer at 0, trace record area at 63496,
				// status texts at 126984, reason texts at 127128, row fields at 127248, statuses
				// at 190736 and 190744, kind byte at 192384, indent flag at 192552, scratch line
				// at 192816, trace name at 256576, output block at 256848 and trace block at
				// 257064.
				Alphanumeric.InitBlock( ws,0,(byte)32,257280);
				// Both 216-byte file blocks start as the same literal template at 501, then get
				// their own pointers at offsets 160 and 168.
				Alphanumeric.CopyBlock( ws,256848,lit=_MF_LITBLOCK,501,216);
				// The output block points at 256304 and at the line buffer, so each write takes
				// the line straight from offset 0.
				Comp5.Store64bit(Reference.GetPointer64( ws,256304,0,this),ws,256848+168);//POINTER  VALUE
				Comp5.Store64bit(Reference.GetPointer64( ws,0,0,this),ws,256848+160);//POINTER  VALUE
				Alphanumeric.CopyBlock( ws,257064,lit,501,216);
				Comp5.Store64bit(Reference.GetPointer64( ws,256576,0,this),ws,257064+168);//POINTER  VALUE
				Comp5.Store64bit(Reference.GetPointer64( ws,63496,0,this),ws,257064+160);//POINTER  VALUE
				lineLength=0;
				charPos=0;
				lineStart=0;
				lineNumber=0;
				// Seven 20-byte status texts, selected by status digits 1..7 in _1, padded with
				// spaces.
				Alphanumeric.MoveAlphaToAlpha( lit,717,ws,126984,7,20);
				Alphanumeric.MoveAlphaToAlpha( lit,724,ws,126984+20,9,20);
				Alphanumeric.MoveAlphaToAlpha( lit,733,ws,126984+40,7,20);
				Alphanumeric.MoveAlphaToAlpha( lit,740,ws,126984+60,7,20);
				Alphanumeric.MoveAlphaToAlpha( lit,747,ws,126984+80,7,20);
				Alphanumeric.MoveAlphaToAlpha( lit,754,ws,126984+100,7,20);
				Alphanumeric.MoveAlphaToAlpha( lit,761,ws,126984+120,8,20);
				// Six 20-byte reason texts, selected by reason digits 1..6.
				Alphanumeric.MoveAlphaToAlpha( lit,769,ws,127128,7,20);
				Alphanumeric.MoveAlphaToAlpha( lit,776,ws,127128+20,6,20);
				Alphanumeric.MoveAlphaToAlpha( lit,782,ws,127128+40,6,20);
				Alphanumeric.MoveAlphaToAlpha( lit,788,ws,127128+60,12,20);
				Alphanumeric.MoveAlphaToAlpha( lit,800,ws,127128+80,5,20);
				Alphanumeric.MoveAlphaToAlpha( lit,805,ws,127128+100,12,20);
				Alphanumeric.CopyBlock( ws,127248,lit,357,3);
				Alphanumeric.CopyBlock( ws,127274,lit,357,3);
				digitStart=0;
				statusCode=(byte)(0);
				traceState=(byte)(0);
				traceLineCount=0;
				spareCount=0;
				spareTotal=0;
			}
			
			// Done on every call: the label block is fetched by name as 6400 bytes and its array
			// and offset are stored in the struct for all later scans.
			Reference _MF_TMP_6 = ExternalData.GetExternalData("MFU-NLS",6400,this);
			_MF_LCDATA.nlsBytes = _MF_TMP_6.Bytes;
			_MF_LCDATA.nlsOffset = _MF_TMP_6.Index;
			Alphanumeric.InitBlock( _MF_LCDATA._MF_LCBLOCK,4408,(byte)48,38);
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public virtual ObjectControl _MF_CONTROL
		{
			get
			{
				return _MF_control;
			}
			set
			{
				_MF_control=value;
			}
			}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private ObjectControl _MF_control;
		
		/// <summary>
		/// Cached handler for the output file, filled on first use by CallOutputFile.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected internal IObjectControl _MF_CIPTR_1;
		
		/// <summary>
		/// Cached handler for the trace file, used by CallTraceFile.
		/// </summary>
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
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected internal IObjectControl _MF_CIPTR_10;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected internal IObjectControl _MF_CIPTR_11;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected internal IObjectControl _MF_CIPTR_12;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected internal IObjectControl _MF_CIPTR_13;
		
		/// <summary>
		/// _MF_CANCEL loads its own handlers into _MF_CIPTR_14 and _MF_CIPTR_15 instead of reusing
		/// the first two.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected internal IObjectControl _MF_CIPTR_14;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected internal IObjectControl _MF_CIPTR_15;
		
		/// <summary>
		/// 0 until _MF_INITDAT_001361DB has set up the buffers; _MF_CANCEL sets it back to 0.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _MF_FIRST_TIME_1;
		
		/// <summary>
		/// Shared 257280-byte buffer, allocated by the constructor and blanked on first setup.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private byte[] _MF_WSBLOCK;
		
		/// <summary>
		/// Length of the line being scanned in _10; charPos, lineStart and lineNumber are one-based
		/// positions set to 1 there before scanning.
		/// </summary>
		int lineLength;
		
		int charPos;
		
		int lineStart;
		
		int lineNumber;
		
		/// <summary>
		/// One-based start of the digits kept by _8 and _9.
		/// </summary>
		int digitStart;
		
		byte statusCode;
		
		/// <summary>
		/// Stop state of the trace read loop; see IsTraceReading and IsTraceAtEnd.
		/// </summary>
		byte traceState;
		
		/// <summary>
		/// Records copied from the current trace file, reset by each of _13, _14 and _15.
		/// </summary>
		int traceLineCount;
		
		int spareCount;
		
		internal long spareTotal;
		
		/// <summary>
		/// Shared literal bytes that every method reads by offset.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static readonly byte[] _MF_LITBLOCK;
		
		/// <summary>
		/// Does nothing unless setup has run. For each file block whose byte 7 is below 128, code
		/// 128 is sent through its own cached handler; then _MF_FIRST_TIME_1 is cleared so the next
		/// setup blanks and rebuilds all buffers.
		/// </summary>
		public void _MF_CANCEL()
		{
			if(0!=_MF_FIRST_TIME_1)
			{
				if(128>_MF_WSBLOCK[256848+7])
				{
					global::QuabeVex.COBOL.Program.IObjectControl control =_MF_CIPTR_14;
					if(control==null)
					{
						_MF_CIPTR_14 = global::QuabeVex.COBOL.Program.Control.Load(typeof(QuabeVex.COBOL.FileHandler.GARDELIO).TypeHandle,this);
						control=_MF_CIPTR_14;if(ReferenceEquals(control,null))control=new QuabeVex.COBOL.FileHandler.GARDELIO();
					}
					QuabeVex.COBOL.FileHandler.GARDELIO handler=(QuabeVex.COBOL.FileHandler.GARDELIO)control;
					_MF_WSBLOCK[256916]=((byte)250);
					_MF_WSBLOCK[256917]=((byte)128);
					handler.EXTFH( new Reference( _MF_WSBLOCK,256916,2),new Reference( _MF_WSBLOCK,256848,216));
				}
				
				if(128>_MF_WSBLOCK[257064+7])
				{
					global::QuabeVex.COBOL.Program.IObjectControl control =_MF_CIPTR_15;
					if(control==null)
					{
						_MF_CIPTR_15 = global::QuabeVex.COBOL.Program.Control.Load(typeof(QuabeVex.COBOL.FileHandler.GARDELIO).TypeHandle,this);
						control=_MF_CIPTR_15;if(ReferenceEquals(control,null))control=new QuabeVex.COBOL.FileHandler.GARDELIO();
					}
					QuabeVex.COBOL.FileHandler.GARDELIO handler=(QuabeVex.COBOL.FileHandler.GARDELIO)control;
					_MF_WSBLOCK[257132]=((byte)250);
					_MF_WSBLOCK[257133]=((byte)128);
					handler.EXTFH( new Reference( _MF_WSBLOCK,257132,2),new Reference( _MF_WSBLOCK,257064,216));
				}
				
				_MF_FIRST_TIME_1=0;
			}
			return;
		}
		
		/// <summary>
		/// Only allocates the buffer; nothing else is ready until _MF_INITDAT_001361DB runs.
		/// </summary>
		public quadaro_markdown()
		{
			_MF_FIRST_TIME_1=0;
			_MF_WSBLOCK=new byte[257280];
		}
	};
	#pragma warning restore 102
}
