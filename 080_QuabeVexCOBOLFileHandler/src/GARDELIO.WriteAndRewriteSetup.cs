/*
 * Builds, reads back and rewrites records by moving bytes at fixed offsets in the shared
 * working-storage array _MF_WSBLOCK and through byte-array/index pairs held in _MF_LCDATA
 * (apj/apk, aqr/aqs, aqx/aqy, art/aru). _98 is the dispatcher: it switches on the byte at 64969
 * and hands off to _933, _716, or a case that loads a key and may run _183 and then _946. _951
 * stores the buffer that the 64-bit value at 35432 points to in apj/apk. _716, _956 and _968 later
 * read record bytes from that apj/apk buffer. _716, _956, _550 and _724 build output in art at
 * offset aru, leave the byte count in the 32-bit value at 35396, and then perform _361.
 */
using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.FileHandler
{
	public partial class GARDELIO: IObjectControl
	{
		#region MF Utility PERFORMs compiled as private procedures
		/// <summary>
		/// Reloads variable-length state, reads a block, and handles the resulting two-byte status
		/// at 37078. It then writes dummy records for the current location and, if one was saved,
		/// the first record location, and finishes by flushing the cache.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_946( ref _MF_LCTYPE_3 _MF_LCDATA )
		{
			// The test on 37040 that follows must come before 37040 is zeroed further down,
			// because that test decides whether ts and tr get new values or ts is set to 0.
			_MF_WSBLOCK[37036] = ( byte )( 2 );
			// 067400     IF TO-NEXTBLOCK-NO = 1 THEN
			if( (( int )( _MF_WSBLOCK[37040] ) == ( int )( 1 )) )
			{
				// 067500         MOVE TO-NEXTBLOCK-LOC TO TS-FIRSTRECLOC
				ts = to;
				// 067600         MOVE TM-FIRSTRECLOC TO TR-FIRSTRECLOC
				tr = tm;
			}
			else
			{
				// 067800         MOVE ZERO TO TS-FIRSTRECLOC
				ts = 0;
			}
			// 068000     MOVE TM-RECLOC TO TL-OLDRECLOC
			Comp5.Store64bit( ( long )( Comp5.Load64bitU( _MF_WSBLOCK, 35600, 8 ) ), _MF_WSBLOCK, 37328 );
			// 068100     MOVE ZERO TO TO-NEXTBLOCK-NO
			_MF_WSBLOCK[37040] = ( byte )( 0 );
			// 068200     MOVE ZERO TO VG-RECBUFLEN, VD-RECCT
			vg = ( byte )( 0 );
			// 068300     MOVE ZERO TO VD-RECCT
			vd = 0;
			// 068400     MOVE 1 TO VF-VARLEN-REC
			vf = ( byte )( 1 );
			// 068500     MOVE 4294967295 TO VB-VAR-BUFLEN
			vb = 4294967295;
			// 068600     PERFORM XREADBLOCK
			_MF_PERFORM_802794_172( ref _MF_LCDATA );
			// 068700     IF PB-FSTAT-SUCCESS OR PB-FSTAT-SUCC2 THEN
			if( (( QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha( _MF_WSBLOCK, 37078, _MF_LITBLOCK, 293, 2 ) == 0 || ( QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha( _MF_WSBLOCK, 37078, _MF_LITBLOCK, 2943, 2 ) == 0 ) )) )
			{
				// 068800         IF PB-FH--VARIABLELEN THEN
				if( (( ( ( ( int )( _MF_WSBLOCK[64979] ) == ( int )( 4 ) ) || ( ( int )( _MF_WSBLOCK[64979] ) == ( int )( 8 ) ) ) || ( ( int )( _MF_WSBLOCK[64979] ) == ( int )( 16 ) ) ) || ( ( int )( _MF_WSBLOCK[64979] ) == ( int )( 12 ) ) ) )
				{
					// 068900             PERFORM XVARIABLERECLEN
					_MF_PERFORM_802794_402( ref _MF_LCDATA );
				}
				else
				{
					// 069000         ELSE
					// 069100             MOVE PB-BUFLEN TO VA-CANT-REC-BLEN
					va = Comp5.Load32bitU( _MF_WSBLOCK, 64904, 4 );
					// 069200             MOVE 4294967295 TO UZ-SEQ-BUFLEN
					uz = 4294967295;
					// 069300             PERFORM XSEQRECORDLEN
					_MF_PERFORM_802794_405( ref _MF_LCDATA );
				}
				// 068800         IF PB-FH--VARIABLELEN THEN
				// 068700     IF PB-FSTAT-SUCCESS OR PB-FSTAT-SUCC2 THEN
			}
			else
			{
				// 070300         IF PB-FSTAT-EOF AND
				if( (( ( ( QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha( _MF_WSBLOCK, 37078, _MF_LITBLOCK, 2945, 2 ) != 0 ) && ( QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha( _MF_WSBLOCK, 37078, _MF_LITBLOCK, 2939, 2 ) != 0 ) ) )) )
				{
					// 070500             PERFORM XVARIABLERECLEN
					_MF_PERFORM_802794_402( ref _MF_LCDATA );
					// 070600             MOVE 1 TO VG-RECBUFLEN
					vg = ( byte )( 1 );
					// 070700             MOVE PB-CANT-REC TO PB-BUF
					System.Buffer.BlockCopy( ( System.Array )_MF_WSBLOCK, 62312, ( System.Array )_MF_WSBLOCK, 61288, ( int )( Comp5.Load32bitU( _MF_WSBLOCK, 65056, 4 ) ) );
					// 070800             PERFORM XREWRITEBLOCK
					_MF_PERFORM_802794_448( ref _MF_LCDATA );
					// 070900             PERFORM XVARIABLERECLEN
					_MF_PERFORM_802794_449( ref _MF_LCDATA );
					// 070300         IF PB-FSTAT-EOF AND
				}
				// 071100         IF PB-FSTAT-EOF AND TP-ALLOC-UTIL THEN
				if( (( QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha( _MF_WSBLOCK, 37078, _MF_LITBLOCK, 2945, 2 ) != 0 )) )
				{
					// 071200             IF PB-FH--VARIABLELEN THEN
					if( (( ( int )( _MF_WSBLOCK[64979] ) > ( int )( 2 ) )) )
					{
						// 071300                 MOVE PB-RRN TO TT-CURRENT-RECLOC
						tt = Comp5.Load32bitU( _MF_WSBLOCK, 35408, 4 );
					}
					else
					{
						// 071400             ELSE
						// 071500                 MOVE PB-CANT-REC TO TT-CURRENT-RECLOC
						tt = Comp5.Load32bitU( _MF_WSBLOCK, 64800, 4 );
						// 071600             ENDIF
					}
					// 071900             MOVE PB-CURR-BLOCK TO PB-PREV-BLOCK
					System.Buffer.BlockCopy( ( System.Array )_MF_WSBLOCK, 37112, ( System.Array )_MF_WSBLOCK, 40328, 8 );
					// 072000             MOVE PB-FIRSTBLOCK TO PB-NEXT-BLOCK
					System.Buffer.BlockCopy( ( System.Array )_MF_WSBLOCK, 37120, ( System.Array )_MF_WSBLOCK, 40320, 8 );
					// 072300             MOVE TT-CURRENT-RECLOC TO PB-RRN
					Comp5.Store32bit( ( int )( tt ), _MF_WSBLOCK, 35396 );
					// 072400             PERFORM XDUMMYWRITEREC
					_MF_PERFORM_802794_430( ref _MF_LCDATA );
					// 071100         IF PB-FSTAT-EOF AND TP-ALLOC-UTIL THEN
				}
			}
			// 072600     MOVE TM-RECLOC TO TT-CURRENT-RECLOC, PB-RRN
			Comp5.Store64bit( ( long )( Comp5.Load64bitU( _MF_WSBLOCK, 35600, 8 ) ), _MF_WSBLOCK, 35432 );
			// 072700     PERFORM XADDRECLOCBLOCKNO
			_MF_PERFORM_802794_174( ref _MF_LCDATA );
			// 072800     MOVE TL-NEWRECLOC TO PB-RRN
			System.Buffer.BlockCopy( ( System.Array )_MF_WSBLOCK, 37120, ( System.Array )_MF_WSBLOCK, 35320, 8 );
			// 072900     MOVE TT-CURRENT-RECLOC TO PB-CANT-REC
			Comp5.Store32bit( ( int )( tt ), _MF_WSBLOCK, 35396 );
			// 073000     PERFORM XDUMMYWRITEREC
			_MF_PERFORM_802794_950( ref _MF_LCDATA );
			// 073100     IF TS-FIRSTRECLOC NOT = ZEROS THEN
			if( (( ( long )( ( long )( ts ) )) != ( int )( 0 )) )
			{
				// 073200         MOVE TR-FIRSTRECLOC TO PB-RRN
				Comp5.Store64bit( ( long )( tr ), _MF_WSBLOCK, 35320 );
				// 073300         MOVE TS-FIRSTRECLOC TO PB-CANT-REC
				Comp5.Store32bit( ( int )( ts ), _MF_WSBLOCK, 35396 );
				// 073400         PERFORM XDUMMYWRITEREC
				_MF_PERFORM_802794_950( ref _MF_LCDATA );
				// 073100         IF TS-FIRSTRECLOC NOT = ZEROS THEN
			}
			// 073500     PERFORM XCACHEFLUSH
			_MF_PERFORM_802794_170( ref _MF_LCDATA );
			// This test runs only after the flush performed just above; _171 runs when the byte at
			// 64980 is 0 or 1 and is skipped for any larger value.
			if( (( ( int )( _MF_WSBLOCK[64980] ) <= ( int )( 1 ) )) )
			{
				// 073700         PERFORM XCACHEINIT
				_MF_PERFORM_802794_171( ref _MF_LCDATA );
			}
		}
		
		/// <summary>
		/// Runs _309, then _36, then resolves the 64-bit value at 35432 into the buffer later
		/// methods use as apj/apk, and ends with _341.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_951( ref _MF_LCTYPE_3 _MF_LCDATA )
		{
			// 059800     PERFORM XSETUPDATA THRU XROUND8RECSIZE
			_MF_PERFORM_802794_309( ref _MF_LCDATA );
			{
				// _36 runs before 35432 is read, so the pointer below is the value as it stands
				// after _36.
				_MF_PERFORM_802794_36( ref _MF_LCDATA );
				// The same 64-bit value is also stored at 35600; _946 later copies 35600 into
				// 37328 and back into 35432.
				var _MF_TGT_1 = ( long )( Comp5.Load64bitU( _MF_WSBLOCK, 35432, 8 ) );
				Comp5.Store64bit( _MF_TGT_1, _MF_WSBLOCK, 35600 );
				// Reference.GetReference turns the 64-bit pointer into a backing byte array plus
				// start index.
				Reference _MF_SRC_1 = Reference.GetReference( ( long )( Comp5.Load64bitU( _MF_WSBLOCK, 35432, 8 ) ), 0, ( IObjectControl )this );
				// apj/apk stay set after this method returns; _716's 4096-byte window, _956's
				// record copy, _968's copy to 40520 and _98's GetPointer64 all read from them.
				_MF_LCDATA.apj = _MF_SRC_1.Bytes;
				_MF_LCDATA.apk = _MF_SRC_1.Index;
			}
			// 059900           THRU XEXPAND8RECSIZE.
			_MF_PERFORM_802794_341( ref _MF_LCDATA );
		}
		
		/// <summary>
		/// Copies the byte at 65075 into 37094, then runs _951 and _342 in that order.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_183( ref _MF_LCTYPE_3 _MF_LCDATA )
		{
			// This byte is stored before _951 runs, so every step performed inside _951 and _342
			// sees the new value.
			_MF_WSBLOCK[37094] = _MF_WSBLOCK[65075];
			_MF_PERFORM_802794_951( ref _MF_LCDATA );
			_MF_PERFORM_802794_342( ref _MF_LCDATA );
		}
		
		/// <summary>
		/// Runs _412, and then does nothing more unless the byte at 35296 equals 48. In that case
		/// it may call TLOGREWR or TLOGWRTE, saves the 35320 key at 37296, and then either deletes
		/// links (_725) or appends record bytes to art and performs _361.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_716( ref _MF_LCTYPE_3 _MF_LCDATA )
		{
			// 106900     PERFORM 4090-FINDSTARTRECORD THRU 4090-FINDSTARTRECORD-EX
			_MF_PERFORM_802794_412( ref _MF_LCDATA );
			// Any value at 35296 other than 48 after _412 ends the method with no call and no
			// buffer change.
			if( (( int )( _MF_WSBLOCK[35296] ) == ( int )( 48 )) )
			{
				// 107100     IF TP-NM-C-SELF-INDEXED AND PC-REC-FOUND THEN
				if( (( ( int )( _MF_WSBLOCK[64541] ) == ( int )( 1 ) ) && ( ( int )( 0 ) == ( int )( se ) ) ) )
				{
					// 107200         IF TK-C-REC-EXITED THEN
					if( (( ( int )( _MF_WSBLOCK[37081] ) == ( int )( 4 ) ) || ( ( ( ( int )( _MF_WSBLOCK[37081] ) == ( int )( 3 ) ) && ( Comp5.Load64bitU( _MF_WSBLOCK, 37120, 8 ) != 0 ) ) )) )
					{
						// 107400           CALL 'TLOGREWR' USING BY REFERENCE PE-OVERHDFIELD,
						var _MF_TMP_1 = Reference.GetReference( ( long )( Comp5.Load64bitU( _MF_WSBLOCK, 37120, 8 ) ), 0, ( IObjectControl )this );
						// aqx/aqy get the buffer that the pointer at 37120 refers to; they are set
						// only in this branch and feed the 65536-byte window passed below.
						_MF_LCDATA.aqx = _MF_TMP_1.Bytes;
						_MF_LCDATA.aqy = _MF_TMP_1.Index;
						// The GARDELIO instance is loaded through Control.Load only while
						// _MF_CIPTR_55 is null; later calls reuse the cached instance.
						GARDELIO _MF_TMP_2 = ( GARDELIO )( _MF_CIPTR_55 ?? ( _MF_CIPTR_55 = Control.Load( typeof( GARDELIO ).TypeHandle, ( IObjectControl )this ) ) );
						// Values passed by ref are first copied into locals from working storage
						// and then stored back after the call, so any changes the callee makes
						// reach 64496, 37164, 37376, 35320 and 37304.
						uint _MF_TMP_3 = Comp5.Load32bitU( _MF_WSBLOCK, 64496, 4 );
						// A Reference is a window over existing bytes (array, offset, length), so
						// the callee reads and writes those bytes in place instead of using
						// copies.
						Reference _MF_TMP_4 = new Reference( _MF_WSBLOCK, 30000, 8, -1627389952 );
						Reference _MF_TMP_5 = new Reference( _MF_LCDATA.aqx, _MF_LCDATA.aqy, 65536, -1744830464 );
						uint _MF_TMP_6 = Comp5.Load32bitU( _MF_WSBLOCK, 37164, 4 );
						Reference _MF_TMP_7 = new Reference( _MF_LCDATA.apj, _MF_LCDATA.apk, 4096, -1744830464 );
						uint _MF_TMP_8 = Comp5.Load32bitU( _MF_WSBLOCK, 37376, 4 );
						ulong _MF_TMP_9 = Comp5.Load64bitU( _MF_WSBLOCK, 35320, 8 );
						ulong _MF_TMP_10 = Comp5.Load64bitU( _MF_WSBLOCK, 37304, 8 );
						Reference _MF_TMP_11 = new Reference( _MF_WSBLOCK, 39896, 14, -1744830464 );
						{
							// The int result is spread over 15464..15467 with the most significant
							// byte first. For example, 0x00000207 leaves 0, 0, 2, 7.
							var _MF_TGT_1 = ( int )( _MF_TMP_2.TLOGREWR( ref _MF_TMP_3, _MF_TMP_4, _MF_TMP_5, ref _MF_TMP_6, _MF_TMP_7, ref _MF_TMP_8, ref _MF_TMP_9, ref _MF_TMP_10, _MF_TMP_11 ) );
							var _MF_VAL_1 = ( ( ( _MF_TGT_1 << 24 ) >> 24 ) & 255 );
							_MF_WSBLOCK[15467] = ( byte )( ( ( int )( _MF_VAL_1 ) ) );
							_MF_VAL_1 = ( ( ( ( _MF_TGT_1 << 16 ) >> 24 ) & 255 ) );
							_MF_WSBLOCK[15466] = ( byte )( ( ( int )( _MF_VAL_1 ) ) );
							_MF_VAL_1 = ( ( ( ( _MF_TGT_1 << 8 ) >> 24 ) & 255 ) );
							_MF_WSBLOCK[15465] = ( byte )( ( ( int )( _MF_VAL_1 ) ) );
							_MF_VAL_1 = ( ( ( ( _MF_TGT_1 ) >> 24 ) & 255 ) );
							_MF_WSBLOCK[15464] = ( byte )( ( ( int )( _MF_VAL_1 ) ) );
						}
						// This write-back order matches the ref arguments; 35320 may now hold a
						// key the callee changed, and it is copied to 37296 below.
						Comp5.Store32bit( ( int )( _MF_TMP_3 ), _MF_WSBLOCK, 64496 );
						Comp5.Store32bit( ( int )( _MF_TMP_6 ), _MF_WSBLOCK, 37164 );
						Comp5.Store32bit( ( int )( _MF_TMP_8 ), _MF_WSBLOCK, 37376 );
						Comp5.Store64bit( ( long )( _MF_TMP_9 ), _MF_WSBLOCK, 35320 );
						Comp5.Store64bit( ( long )( _MF_TMP_10 ), _MF_WSBLOCK, 37304 );
						// 107500               PE-OVERHD-PTR, PE-OVERHD-LEN, PE-OVERHD-RETLENPTR,
						// 107600               PE-VERSION     RETURNING PE-RESPONSE
						// 107700                              ON EXCEPTION
						// 107800                                  MOVE 255 TO PE-RESPONSE
						// 107900           END-CALL
						if( (( QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha( _MF_WSBLOCK, 15464, _MF_LITBLOCK, 0, 4 ) != 0 )) )
						{
							// If the four result bytes differ from the 4-byte literal at 0, the
							// two low bytes become the status at 35296..35297. For example, result
							// 0x00000207 sets 35296 to 2 and 35297 to 7.
							_MF_WSBLOCK[35297] = ( byte )( ( ( int )( _MF_WSBLOCK[15467] ) ) );
							// The second-lowest result byte goes to 35296, the byte that _716, _98
							// and _404 test against 48.
							_MF_WSBLOCK[35296] = ( byte )( ( ( int )( _MF_WSBLOCK[15466] ) ) );
						}
						// 108100         IF TP-FH-NONLOG THEN
					}
					else
					{
						// Reaching here with 37081 equal to 3 means the 64-bit value at 37120 was
						// zero; values of 37081 other than 3 or 4 make no call at all.
						if( (( ( int )( _MF_WSBLOCK[37081] ) == ( int )( 3 ) )) )
						{
							// 108200           CALL 'TLOGWRTE' USING BY REFERENCE PE-OVERHDFIELD,
							GARDELIO _MF_TMP_13 = ( GARDELIO )( _MF_CIPTR_56 ?? ( _MF_CIPTR_56 = Control.Load( typeof( GARDELIO ).TypeHandle, ( IObjectControl )this ) ) );
							// TLOGWRTE gets no window at 37120 and no 37164 length; the other
							// arguments are built as for TLOGREWR.
							uint _MF_TMP_14 = Comp5.Load32bitU( _MF_WSBLOCK, 64496, 4 );
							Reference _MF_TMP_15 = new Reference( _MF_WSBLOCK, 30000, 8, -1627389952 );
							Reference _MF_TMP_16 = new Reference( _MF_LCDATA.apj, _MF_LCDATA.apk, 4096, -1744830464 );
							uint _MF_TMP_17 = Comp5.Load32bitU( _MF_WSBLOCK, 37376, 4 );
							ulong _MF_TMP_18 = Comp5.Load64bitU( _MF_WSBLOCK, 35320, 8 );
							ulong _MF_TMP_19 = Comp5.Load64bitU( _MF_WSBLOCK, 37304, 8 );
							Reference _MF_TMP_20 = new Reference( _MF_WSBLOCK, 39896, 14, -1744830464 );
							{
								// The result is packed into 15464..15467 the same way as after
								// TLOGREWR.
								var _MF_TGT_1 = ( int )( _MF_TMP_13.TLOGWRTE( ref _MF_TMP_14, _MF_TMP_15, _MF_TMP_16, ref _MF_TMP_17, ref _MF_TMP_18, ref _MF_TMP_19, _MF_TMP_20 ) );
								var _MF_VAL_1 = ( ( ( _MF_TGT_1 << 24 ) >> 24 ) & 255 );
								_MF_WSBLOCK[15467] = ( byte )( ( ( int )( _MF_VAL_1 ) ) );
								_MF_VAL_1 = ( ( ( ( _MF_TGT_1 << 16 ) >> 24 ) & 255 ) );
								_MF_WSBLOCK[15466] = ( byte )( ( ( int )( _MF_VAL_1 ) ) );
								_MF_VAL_1 = ( ( ( ( _MF_TGT_1 << 8 ) >> 24 ) & 255 ) );
								_MF_WSBLOCK[15465] = ( byte )( ( ( int )( _MF_VAL_1 ) ) );
								_MF_VAL_1 = ( ( ( ( _MF_TGT_1 ) >> 24 ) & 255 ) );
								_MF_WSBLOCK[15464] = ( byte )( ( ( int )( _MF_VAL_1 ) ) );
							}
							// Only the four ref values TLOGWRTE receives are written back; 37164
							// is left as it was.
							Comp5.Store32bit( ( int )( _MF_TMP_14 ), _MF_WSBLOCK, 64496 );
							Comp5.Store32bit( ( int )( _MF_TMP_17 ), _MF_WSBLOCK, 37376 );
							Comp5.Store64bit( ( long )( _MF_TMP_18 ), _MF_WSBLOCK, 35320 );
							Comp5.Store64bit( ( long )( _MF_TMP_19 ), _MF_WSBLOCK, 37304 );
							// 108300             PE-OVERHD-PTR, PE-OVERHD-LEN, PE-OVERHD-RETLENPTR,
							// 108400             PE-VERSION     RETURNING PE-RESPONSE
							// 108500                      ON EXCEPTION
							// 108600                          MOVE 255 TO PE-RESPONSE
							// 108700           END-CALL
							if( (( QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha( _MF_WSBLOCK, 15464, _MF_LITBLOCK, 0, 4 ) != 0 )) )
							{
								// The nonzero-result status copy matches the TLOGREWR branch.
								_MF_WSBLOCK[35297] = ( byte )( ( ( int )( _MF_WSBLOCK[15467] ) ) );
								_MF_WSBLOCK[35296] = ( byte )( ( ( int )( _MF_WSBLOCK[15466] ) ) );
							}
						}
						// 107200         IF TK-C-REC-EXITED THEN
					}
				}
				// 108900           MOVE PE-OVERHD-KEY TO TU-RECVIRDATALOC
				System.Buffer.BlockCopy( ( System.Array )_MF_WSBLOCK, 35320, ( System.Array )_MF_WSBLOCK, 37296, 8 );
				// 109300         IF PD-RECLENZERO THEN
				if( (( ( int )( Comp5.Load32bitU( _MF_WSBLOCK, 64952, 4 ) ) == ( int )( 0 ) )) )
				{
					// 109400           PERFORM 4060-DELETE-LINKS THRU 4060-DELETE-LINKS-EX
					_MF_PERFORM_802794_725( ref _MF_LCDATA );
				}
				else
				{
					// 111000           MOVE PD-RECLEN TO PB-CANT-REC
					System.Buffer.BlockCopy( ( System.Array )_MF_WSBLOCK, 37388, ( System.Array )_MF_WSBLOCK, 35396, 4 );
					// 111100           IF TP-VARIABLELEN THEN
					_MF_PERFORM_802794_137( ref _MF_LCDATA );
					// 111400             COMPUTE TL-CURRBUFPTR = PB-CURRRECPTR + CY-RECIDSZ - 1
					_MF_LCDATA.art[_MF_LCDATA.aru] = ( byte )( ( _MF_LCDATA.art[_MF_LCDATA.aru] + 64 ) );
					// The +1 and -1 cancel, so the record bytes from apj/apk land at art[aru +
					// value at 35396], with the length taken from 64792. For example, offset 10
					// and length 8 fill art[aru+10..aru+17].
					Buffer.BlockCopy( _MF_LCDATA.apj, _MF_LCDATA.apk, _MF_LCDATA.art, ( int )( _MF_LCDATA.aru ) + ( ( int )( ( ( int )( Comp5.Load32bitU( _MF_WSBLOCK, 35396, 4 ) ) + 1 ) ) - 1 ), ( int )( Comp5.Load32bitU( _MF_WSBLOCK, 64792, 4 ) ) );
					// 111500             COMPUTE PB-CANT-REC = PB-CANT-REC + CY-RECIDSZ
					Comp5.Store32bit( ( int )( ( ( int )( Comp5.Load32bitU( _MF_WSBLOCK, 35396, 4 ) ) + ( int )( Comp5.Load32bitU( _MF_WSBLOCK, 64792, 4 ) ) ) ), _MF_WSBLOCK, 35396 );
					// 111600             MOVE PB-LRECORD-LEN TO TL-CURRBUFPTR (PB-CANT-REC:2)
					Buffer.BlockCopy( _MF_WSBLOCK, 64960, _MF_LCDATA.art, ( int )( _MF_LCDATA.aru ) + ( ( int )( ( int )( ( int )( Comp5.Load32bitU( _MF_WSBLOCK, 35396, 4 ) ) + 1 ) - 1 ) ), 2 );
					// 111700             ADD 2 TO PB-CANT-REC
					Comp5.Store32bit( ( int )( ( ( int )( Comp5.Load32bitU( _MF_WSBLOCK, 35396, 4 ) ) + ( int )( Comp5.Load32bitU( _MF_WSBLOCK, 64936, 4 ) ) ) ), _MF_WSBLOCK, 35396 );
					// 112600           PERFORM 4050-PUT-DATA-RECORD THRU 4050-PUT-DATA-RECORD-EX
					_MF_PERFORM_802794_361( ref _MF_LCDATA );
				}
			}
		}
		
		/// <summary>
		/// Does the same as the tail of _716 but copies a record whose length is at 37388, and
		/// appends the two bytes from 64960 only when the 32-bit value at 64936 is positive. It
		/// then performs _361 with the total length at 35396.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_956( ref _MF_LCTYPE_3 _MF_LCDATA )
		{
			// A zero 32-bit value at 64952 sends the call to link deletion (_725); nothing is
			// copied into art.
			if( (( ( int )( Comp5.Load32bitU( _MF_WSBLOCK, 64952, 4 ) ) == ( int )( 0 ) )) )
			{
				// 109400           PERFORM 4060-DELETE-LINKS THRU 4060-DELETE-LINKS-EX
				_MF_PERFORM_802794_725( ref _MF_LCDATA );
			}
			else
			{
				// The offset used below is whatever 35396 holds after _137 runs on this value.
				System.Buffer.BlockCopy( ( System.Array )_MF_WSBLOCK, 37388, ( System.Array )_MF_WSBLOCK, 35396, 4 );
				_MF_PERFORM_802794_137( ref _MF_LCDATA );
				// Adds 64 to the first byte at art[aru]; the byte cast wraps modulo 256, so 200
				// becomes 8.
				_MF_LCDATA.art[_MF_LCDATA.aru] = ( byte )( ( _MF_LCDATA.art[_MF_LCDATA.aru] + 64 ) );
				// Copies the record bytes from apj/apk to art[aru + offset], with the length taken
				// from 37388.
				Buffer.BlockCopy( _MF_LCDATA.apj, _MF_LCDATA.apk, _MF_LCDATA.art, ( int )( _MF_LCDATA.aru ) + ( ( int )( ( ( int )( Comp5.Load32bitU( _MF_WSBLOCK, 35396, 4 ) ) + 1 ) ) - 1 ), ( int )( Comp5.Load32bitU( _MF_WSBLOCK, 37388, 4 ) ) );
				// Advances 35396 by the record length. For example, offset 10 and length 40 leave
				// 50.
				Comp5.Store32bit( ( int )( ( ( int )( Comp5.Load32bitU( _MF_WSBLOCK, 35396, 4 ) ) + ( int )( Comp5.Load32bitU( _MF_WSBLOCK, 37388, 4 ) ) ) ), _MF_WSBLOCK, 35396 );
				// 111300             PERFORM 4057-PUT-VAR-RECLEN THRU 4057-PUT-RECLEN-EX
				if( (( ( int )( Comp5.Load32bitU( _MF_WSBLOCK, 64936, 4 ) ) > ( int )( 0 ) )) )
				{
					// The two bytes from 64960 go right after the record, and 35396 then grows by
					// the value at 64936; when that value is 0 the block is skipped and the total
					// stays unchanged.
					Buffer.BlockCopy( _MF_WSBLOCK, 64960, _MF_LCDATA.art, ( int )( _MF_LCDATA.aru ) + ( ( int )( ( ( int )( Comp5.Load32bitU( _MF_WSBLOCK, 35396, 4 ) ) + 1 ) ) - 1 ), 2 );
					Comp5.Store32bit( ( int )( ( ( int )( Comp5.Load32bitU( _MF_WSBLOCK, 35396, 4 ) ) + ( int )( Comp5.Load32bitU( _MF_WSBLOCK, 64936, 4 ) ) ) ), _MF_WSBLOCK, 35396 );
				}
				// _361 runs with 35396 holding the full byte count built above.
				_MF_PERFORM_802794_361( ref _MF_LCDATA );
			}
		}
		
		/// <summary>
		/// Sets the current key from 37112 and runs _790 and _954. It then reloads the saved length
		/// and runs _412. Depending on two flags it either deletes links or rebuilds and writes the
		/// record through _956.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_933( ref _MF_LCTYPE_3 _MF_LCDATA )
		{
			// For _98's cases 0 and 1, 37112 holds a copy of the 37296 key taken just before, so
			// this puts that key back into both 37296 and 35320.
			System.Buffer.BlockCopy( ( System.Array )_MF_WSBLOCK, 37112, ( System.Array )_MF_WSBLOCK, 37296, 8 );
			System.Buffer.BlockCopy( ( System.Array )_MF_WSBLOCK, 37112, ( System.Array )_MF_WSBLOCK, 35320, 8 );
			_MF_PERFORM_802794_790( ref _MF_LCDATA );
			_MF_PERFORM_802794_954( ref _MF_LCDATA );
			// The saved length at 37164 is put back into 37388 before _412 runs, and _956 reads
			// 37388 for its copy length.
			System.Buffer.BlockCopy( ( System.Array )_MF_WSBLOCK, 37164, ( System.Array )_MF_WSBLOCK, 37388, 4 );
			_MF_PERFORM_802794_412( ref _MF_LCDATA );
			// A nonzero byte at 64985, or the 128 bit set in the byte at 37445, selects link
			// deletion; only when both are clear is the record rebuilt.
			if( (( ( ( int )( _MF_WSBLOCK[64985] ) != ( int )( 0 ) ) || ( ( int )( ( ( int )( _MF_WSBLOCK[37445] ) & 128 ) ) != ( int )( 0 ) ) )) )
			{
				_MF_PERFORM_802794_725( ref _MF_LCDATA );
			}
			else
			{
				_MF_PERFORM_802794_956( ref _MF_LCDATA );
			}
		}
		
		/// <summary>
		/// Dispatches on the byte at 64969. Cases 0 and 1 both save the key, length and record
		/// address and then perform _933; case 3 performs _716; case 2 reads by key. Any other
		/// value does only the two stores made first.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_98( ref _MF_LCTYPE_3 _MF_LCDATA )
		{
			// 37081 is set to 255, which is neither 3 nor 4, so on the case 3 path _716 calls
			// TLOGREWR or TLOGWRTE only if _412 changes this byte.
			_MF_WSBLOCK[37081] = ( byte )( 255 );
			// The current key at 37296 is copied to 35320 before the switch, for every case.
			System.Buffer.BlockCopy( ( System.Array )_MF_WSBLOCK, 37296, ( System.Array )_MF_WSBLOCK, 35320, 8 );
			// 055100     EVALUATE TRUE
			switch ( ( int )( ( int )( _MF_WSBLOCK[64969] ) ) )
			{
				// 055200       WHEN TP-NM-RANDOM
				case 0:
					// 055300         MOVE TU-RECVIRDATALOC TO PE-GENERIC-KEY
					System.Buffer.BlockCopy( ( System.Array )_MF_WSBLOCK, 37296, ( System.Array )_MF_WSBLOCK, 37112, 8 );
					// 055400         MOVE PD-RECLEN TO PE-SAVERECLEN, PE-SAVERECLEN8
					System.Buffer.BlockCopy( ( System.Array )_MF_WSBLOCK, 37388, ( System.Array )_MF_WSBLOCK, 37164, 4 );
					// 055500         SET PE-SAVERECORD TO ADDRESS OF RECORD-CLS
					Comp5.Store64bit( Reference.GetPointer64( _MF_LCDATA.apj, _MF_LCDATA.apk, 0, ( IObjectControl )this ), _MF_WSBLOCK, 37120 );
					// 055600         PERFORM 0978-READ-RANDOM THRU 0978-READ-RANDOM-EX
					_MF_PERFORM_802794_933( ref _MF_LCDATA );
					// Cases 0 and 1 run identical steps.
					break;
				// 055700       WHEN TP-NM-READ-PREVIOUS
				case 1:
					// 055800         MOVE TU-RECVIRDATALOC TO PE-GENERIC-KEY
					System.Buffer.BlockCopy( ( System.Array )_MF_WSBLOCK, 37296, ( System.Array )_MF_WSBLOCK, 37112, 8 );
					// 055900         MOVE PD-RECLEN TO PE-SAVERECLEN, PE-SAVERECLEN8
					System.Buffer.BlockCopy( ( System.Array )_MF_WSBLOCK, 37388, ( System.Array )_MF_WSBLOCK, 37164, 4 );
					// 056000         SET PE-SAVERECORD TO ADDRESS OF RECORD-CLS
					Comp5.Store64bit( Reference.GetPointer64( _MF_LCDATA.apj, _MF_LCDATA.apk, 0, ( IObjectControl )this ), _MF_WSBLOCK, 37120 );
					// 056100         PERFORM 0978-READ-RANDOM THRU 0978-READ-RANDOM-EX
					_MF_PERFORM_802794_933( ref _MF_LCDATA );
					break;
				// 056200       WHEN TP-NM-READ-NEXT
				case 3:
					// 056300         PERFORM 4070-FINDNEXTRECORD THRU
					// 056400                         4070-FINDNEXTRECORD-EX
					_MF_PERFORM_802794_716( ref _MF_LCDATA );
					break;
				// 056500       WHEN TP-NM-READ
				case 2:
					// 056600         MOVE TX-RECBUFPTR TO PC-CURRENT-KEY
					if( (( ( int )( _MF_WSBLOCK[65078] ) == ( int )( 0 ) )) )
					{
						// Compares the two values as unsigned 64-bit numbers; a key at 37296
						// greater than or equal to the value at 64680 skips the whole read.
						if( (( Comp5.Load64bitU( _MF_WSBLOCK, 37296, 8 ) < Comp5.Load64bitU( _MF_WSBLOCK, 64680, 8 ) )) )
						{
							// The key is stored at 40320 and 37120, and the byte at 37039 is set
							// to 1, before the record is fetched.
							System.Buffer.BlockCopy( ( System.Array )_MF_WSBLOCK, 37296, ( System.Array )_MF_WSBLOCK, 40320, 8 );
							System.Buffer.BlockCopy( ( System.Array )_MF_WSBLOCK, 37296, ( System.Array )_MF_WSBLOCK, 37120, 8 );
							_MF_WSBLOCK[37039] = ( byte )( 1 );
							// Copies the first eight record bytes from apj/apk into 35384, the
							// same area _550 and _547 later copy from.
							System.Buffer.BlockCopy( ( System.Array )_MF_LCDATA.apj, _MF_LCDATA.apk, ( System.Array )_MF_WSBLOCK, 35384, 8 );
							long recordKey = 0;
							// Reads the eight bytes most-significant first. For example, 00 00 00
							// 00 00 00 01 02 gives 258.
							for( int keyIndex = 35384; keyIndex < 35392; keyIndex++ )
							{
								recordKey = ( recordKey << 8 ) + _MF_WSBLOCK[keyIndex];
							}
							// The assembled number is stored with Comp5 at both 37112 and 40304.
							Comp5.Store64bit( recordKey, _MF_WSBLOCK, 37112 );
							Comp5.Store64bit( recordKey, _MF_WSBLOCK, 40304 );
							// 056700           MOVE TU-RECVIRDATALOC TO TL-OLDRECLOC
							_MF_PERFORM_802794_177( ref _MF_LCDATA );
							// _177 and _335 run in that order before the buffer copy below.
							_MF_PERFORM_802794_335( ref _MF_LCDATA );
							// 057000         MOVE TX-RECBUFPTR TO PB-BUF
							System.Buffer.BlockCopy( ( System.Array )_MF_WSBLOCK, 61288, ( System.Array )_MF_WSBLOCK, 62312, ( int )( Comp5.Load32bitU( _MF_WSBLOCK, 65056, 4 ) ) );
							// Copies the buffer at 61288 into 62312, the reverse of _946's copy
							// from 62312 into 61288; the length comes from 65056 in both cases.
							if( (( ( ( int )( _MF_WSBLOCK[37082] ) != ( int )( 32 ) ) && ( QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha( _MF_WSBLOCK, 35296, _MF_LITBLOCK, 324, 2 ) == 0 ) )) )
							{
								// When the byte at 37082 is not 32 and the status at 35296 equals
								// the two-byte literal at 324, the key at 37112 becomes the
								// current key. Then _183 sets up the record and _946 rewrites the
								// block.
								System.Buffer.BlockCopy( ( System.Array )_MF_WSBLOCK, 37112, ( System.Array )_MF_WSBLOCK, 35320, 8 );
								_MF_PERFORM_802794_183( ref _MF_LCDATA );
								_MF_PERFORM_802794_946( ref _MF_LCDATA );
							}
							else
							{
								// Otherwise, unless the status at 37078 equals the literal at
								// 2939, the status at 35296 is set to the literal at 324.
								if( (( QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha( _MF_WSBLOCK, 37078, _MF_LITBLOCK, 2939, 2 ) != 0 )) )
								{
									QuabeVex.COBOL.Program.Alphanumeric.CopyBlock( _MF_WSBLOCK, 35296, _MF_LITBLOCK, 324, 2 );
								}
							}
						}
					}
					else
					{
						// A nonzero byte at 65078 selects this path, which is also skipped when
						// 37078 equals the literal at 2939.
						if( (( QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha( _MF_WSBLOCK, 37078, _MF_LITBLOCK, 2939, 2 ) != 0 )) )
						{
							_MF_PERFORM_802794_955( ref _MF_LCDATA );
							// After _955, a value at 35296 other than 48 clears the byte at 64540
							// and performs _56; a value of 48 sets vg and runs _948 and _422.
							if( (( ( int )( _MF_WSBLOCK[35296] ) != ( int )( 48 ) )) )
							{
								_MF_WSBLOCK[64540] = ( byte )( 0 );
								_MF_PERFORM_802794_56( ref _MF_LCDATA );
							}
							else
							{
								// 057200         MOVE 1 TO VG-RECBUFLEN
								vg = ( byte )( 1 );
								// 058600         PERFORM XROUND8RECSIZE THRU XROUND8RECSIZE-EX
								_MF_PERFORM_802794_948( ref _MF_LCDATA );
								// 058700         PERFORM XVARIABLERECLEN THRU XVARIABLERECLEN-EX
								_MF_PERFORM_802794_422( ref _MF_LCDATA );
							}
						}
					}
					// Values at 64969 other than 0 to 3 match no case.
					break;
			}
		}
		
		/// <summary>
		/// Moves the key at 35320 forward by the 32-bit value at 64780 for the duration of _361,
		/// then moves it back. For example, 1000 and 16 give 1016 during the write and 1000
		/// afterwards.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_724( ref _MF_LCTYPE_3 _MF_LCDATA )
		{
			Comp5.Store64bit( ( long )( ( ( ( long )( Comp5.Load64bitU( _MF_WSBLOCK, 35320, 8 ) ) + Comp5.Load32bitU( _MF_WSBLOCK, 64780, 4 ) ) ) ), _MF_WSBLOCK, 35320 );
			// The byte count for _361 comes from 64936.
			System.Buffer.BlockCopy( ( System.Array )_MF_WSBLOCK, 64936, ( System.Array )_MF_WSBLOCK, 35396, 4 );
			_MF_PERFORM_802794_361( ref _MF_LCDATA );
			// The restore subtracts whatever 64780 holds now, so 35320 returns to its earlier
			// value only if _361 leaves 64780 unchanged.
			Comp5.Store64bit( ( long )( ( ( ( long )( Comp5.Load64bitU( _MF_WSBLOCK, 35320, 8 ) ) - Comp5.Load32bitU( _MF_WSBLOCK, 64780, 4 ) ) ) ), _MF_WSBLOCK, 35320 );
		}
		
		/// <summary>
		/// Puts the two bytes at 64962 at the start of art and then writes them through _724.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_712( ref _MF_LCTYPE_3 _MF_LCDATA )
		{
			System.Buffer.BlockCopy( ( System.Array )_MF_WSBLOCK, 64962, ( System.Array )_MF_LCDATA.art, _MF_LCDATA.aru, 2 );
			_MF_PERFORM_802794_724( ref _MF_LCDATA );
		}
		
		/// <summary>
		/// Runs _127, copies the record from apj/apk into 40520, and runs _292 with uy set to 1. It
		/// then makes vr the current key and also saves it at 40304.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_968( ref _MF_LCTYPE_3 _MF_LCDATA )
		{
			// 050200     PERFORM XSETUPREWRITE
			_MF_PERFORM_802794_127( ref _MF_LCDATA );
			// The length of the copy from apj/apk into 40520 comes from the 32-bit value at 40212.
			Buffer.BlockCopy( _MF_LCDATA.apj, _MF_LCDATA.apk, _MF_WSBLOCK, 40520, ( int )( Comp5.Load32bitU( _MF_WSBLOCK, 40212, 4 ) ) );
			// 050300     MOVE 1 TO VF-VARLEN-REC
			uy = ( byte )( 1 );
			// 050400     MOVE TL-CURRBUFLOC TO PE-TESTVSAMREC
			// 050500     PERFORM XVARIABLERECLEN THRU XVARIABLERECLEN-EX
			_MF_PERFORM_802794_292( ref _MF_LCDATA );
			// 050600     MOVE TU-RECVIRDATALOC TO PE-GENERIC-KEY
			Comp5.Store64bit( ( long )( vr ), _MF_WSBLOCK, 35320 );
			// 050700     MOVE PE-GENERIC-KEY TO TL-OLDRECLOC
			System.Buffer.BlockCopy( ( System.Array )_MF_WSBLOCK, 35320, ( System.Array )_MF_WSBLOCK, 40304, 8 );
		}
		
		/// <summary>
		/// Reads a length of 2 or 4 bytes from art[aru], most-significant byte first, and stores it
		/// at 35396.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_901( ref _MF_LCTYPE_3 _MF_LCDATA )
		{
			// The width is placed at 35396 before _331 runs, and is overwritten with the value
			// read below.
			System.Buffer.BlockCopy( ( System.Array )_MF_WSBLOCK, 64932, ( System.Array )_MF_WSBLOCK, 35396, 4 );
			_MF_PERFORM_802794_331( ref _MF_LCDATA );
			// A width of exactly 2 reads two bytes; any other width reads four. For example, 01 2C
			// gives 300.
			if( (( ( int )( Comp5.Load32bitU( _MF_WSBLOCK, 64932, 4 ) ) == ( int )( 2 ) )) )
			{
				Comp5.Store32bit( ( ( ( int )( _MF_LCDATA.art[_MF_LCDATA.aru] ) << 8 ) + ( int )( _MF_LCDATA.art[( int )( _MF_LCDATA.aru + 1 )] ) ), _MF_WSBLOCK, 35396 );
			}
			else
			{
				Comp5.Store32bit( ( ( ( ( ( ( ( ( int )( _MF_LCDATA.art[_MF_LCDATA.aru] ) << 8 ) + ( int )( _MF_LCDATA.art[( int )( _MF_LCDATA.aru + 1 )] ) ) << 8 ) + ( int )( _MF_LCDATA.art[( int )( _MF_LCDATA.aru + 2 )] ) ) << 8 ) + ( int )( _MF_LCDATA.art[( int )( _MF_LCDATA.aru + 3 )] ) ) ), _MF_WSBLOCK, 35396 );
			}
		}
		
		/// <summary>
		/// Adds a length read from the record to the count at 35396, and leaves 35320 as it was on
		/// entry.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_643( ref _MF_LCTYPE_3 _MF_LCDATA )
		{
			// tw and tu are fields, and they hold the entry count and key until the end of this
			// method.
			tw = Comp5.Load32bitU( _MF_WSBLOCK, 35396, 4 );
			tu = Comp5.Load64bitU( _MF_WSBLOCK, 35320, 8 );
			_MF_PERFORM_802794_332( ref _MF_LCDATA );
			// The key is moved forward by the current count before _901 reads the length.
			Comp5.Store64bit( ( long )( ( long )( Comp5.Load64bitU( _MF_WSBLOCK, 35320, 8 ) ) + Comp5.Load32bitU( _MF_WSBLOCK, 35396, 4 ) ), _MF_WSBLOCK, 35320 );
			_MF_PERFORM_802794_901( ref _MF_LCDATA );
			// Adds back the saved count. For example, tw = 6 and a read value of 300 leave 306;
			// then 35320 is restored from tu.
			Comp5.Store32bit( ( int )( ( ( int )( Comp5.Load32bitU( _MF_WSBLOCK, 35396, 4 ) ) + ( int )( tw ) ) ), _MF_WSBLOCK, 35396 );
			Comp5.Store64bit( ( long )( tu ), _MF_WSBLOCK, 35320 );
		}
		
		/// <summary>
		/// Sets the count to the sum of the values at 64952 and 64912 and runs the block and record
		/// reads in order. When the status at 35296 is 48, it may add a variable length (through
		/// _643) and recompute the block location.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_404( ref _MF_LCTYPE_3 _MF_LCDATA )
		{
			// 111000           MOVE PD-RECLEN TO PB-CANT-REC
			System.Buffer.BlockCopy( ( System.Array )_MF_WSBLOCK, 64952, ( System.Array )_MF_WSBLOCK, 35396, 4 );
			// 111500             COMPUTE PB-CANT-REC = PB-CANT-REC + CY-RECIDSZ
			Comp5.Store32bit( ( int )( ( ( int )( Comp5.Load32bitU( _MF_WSBLOCK, 35396, 4 ) ) + ( int )( Comp5.Load32bitU( _MF_WSBLOCK, 64912, 4 ) ) ) ), _MF_WSBLOCK, 35396 );
			// For example, 100 at 64952 and 8 at 64912 make the count 108 before _331 runs.
			_MF_PERFORM_802794_331( ref _MF_LCDATA );
			if( (( ( int )( _MF_WSBLOCK[35296] ) == ( int )( 48 ) )) )
			{
				// 110600             PERFORM XREADGTRKEY THRU XREADGTRKEY-EX
				_MF_PERFORM_802794_541( ref _MF_LCDATA );
			}
			// _136 runs first, and the count it leaves is saved at 40344 before _886, _403 and
			// _887 run.
			_MF_PERFORM_802794_136( ref _MF_LCDATA );
			System.Buffer.BlockCopy( ( System.Array )_MF_WSBLOCK, 35396, ( System.Array )_MF_WSBLOCK, 40344, 4 );
			// 110300           THRU XBLOCKSTARTLOC-EX
			_MF_PERFORM_802794_886( ref _MF_LCDATA );
			_MF_PERFORM_802794_403( ref _MF_LCDATA );
			// 110400           PERFORM XREADCURRREC THRU XREADCURRREC-EX
			_MF_PERFORM_802794_887( ref _MF_LCDATA );
			// 110500         IF TP-FH-CHANSEQ THEN
			if( (( int )( _MF_WSBLOCK[35298] ) == ( int )( 0 )) )
			{
				// 110600             PERFORM XREADGTRKEY THRU XREADGTRKEY-EX
				_MF_PERFORM_802794_542( ref _MF_LCDATA );
				// 110700             PERFORM XREADCURRREC THRU XREADCURRREC-EX
				// 110800             MOVE PE-RECLENPTR-TEMP TO PE-RECLENPTR
				_MF_PERFORM_802794_888( ref _MF_LCDATA );
				// 110500         IF TP-FH-CHANSEQ THEN
			}
			// This second pass runs only if the status at 35296 still equals 48 after the reads
			// above.
			if( (( ( int )( _MF_WSBLOCK[35296] ) == ( int )( 48 ) )) )
			{
				// 111100           IF TP-VARIABLELEN THEN
				if( (( int )( _MF_WSBLOCK[37082] ) == ( int )( 80 )) )
				{
					// Only when the byte at 37082 is 80 does _643 add the stored length to 35396.
					_MF_PERFORM_802794_643( ref _MF_LCDATA );
				}
				_MF_PERFORM_802794_136( ref _MF_LCDATA );
				System.Buffer.BlockCopy( ( System.Array )_MF_WSBLOCK, 35396, ( System.Array )_MF_WSBLOCK, 40344, 4 );
				// 110300           THRU XBLOCKSTARTLOC-EX
				_MF_PERFORM_802794_403( ref _MF_LCDATA );
			}
		}
		
		/// <summary>
		/// Copies part of the key area that starts at 35384 into art at aru and writes it through
		/// _361.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_550( ref _MF_LCTYPE_3 _MF_LCDATA )
		{
			// The +1 and -1 cancel, so the copy starts at 35384 plus the value at 64916 and its
			// length comes from 64912. For example, 2 and 6 copy 35386..35391 to art[aru..aru+5].
			Buffer.BlockCopy( _MF_WSBLOCK, 35384 + ( ( int )( ( ( int )( Comp5.Load32bitU( _MF_WSBLOCK, 64916, 4 ) ) + 1 ) ) - 1 ), _MF_LCDATA.art, ( int )( _MF_LCDATA.aru ), ( int )( Comp5.Load32bitU( _MF_WSBLOCK, 64912, 4 ) ) );
			// The byte count for _361 equals the copied length.
			System.Buffer.BlockCopy( ( System.Array )_MF_WSBLOCK, 64912, ( System.Array )_MF_WSBLOCK, 35396, 4 );
			_MF_PERFORM_802794_361( ref _MF_LCDATA );
		}
		
		/// <summary>
		/// If the byte at 65077 is positive, runs _523 and copies the key slice into aqr; in every
		/// case it then runs _548, _550 and _549 in that order.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_547( ref _MF_LCTYPE_3 _MF_LCDATA )
		{
			if( (( ( int )( _MF_WSBLOCK[65077] ) > ( int )( 0 ) )) )
			{
				_MF_PERFORM_802794_523( ref _MF_LCDATA );
				// The slice is the same one _550 copies, placed at aqr[aqs + vx].
				Buffer.BlockCopy( _MF_WSBLOCK, 35384 + ( ( int )( ( ( int )( Comp5.Load32bitU( _MF_WSBLOCK, 64916, 4 ) ) + 1 ) ) - 1 ), _MF_LCDATA.aqr, ( int )( _MF_LCDATA.aqs ) + ( ( int )( ( int )( vx ) + 1 ) - 1 ), ( int )( Comp5.Load32bitU( _MF_WSBLOCK, 64912, 4 ) ) );
			}
			// 112700         IF TX-RECBUFPTR NOT = SPACES THEN
			// 112800             COMPUTE TL-CURRBUFPTR = PB-CURRRECPTR + CY-RECIDSZ - 1,
			_MF_PERFORM_802794_548( ref _MF_LCDATA );
			// 112900             MOVE TX-RECBUFPTR TO TL-CURRBUFPTR (PB-CANT-REC:PD-RECLEN)
			_MF_PERFORM_802794_550( ref _MF_LCDATA );
			// _549 runs last, after _550 has written the slice through _361.
			_MF_PERFORM_802794_549( ref _MF_LCDATA );
		}
		#endregion // MF Utility PERFORMs
	}
}
