#pragma warning disable 169
#pragma warning disable 649
#pragma warning disable 659
#pragma warning disable 660
namespace QuabeVex.COBOL.FileHandler
{
    using System;
    using QuabeVex.COBOL.Program;
    using QuabeVex.COBOL.Info;
    public partial class gardeLio: QuabeVex.COBOL.Program.IObjectControl
    {
        /// <summary>
        /// Kept out of debugger variable windows. The getter and setter pass the control object
        /// straight through with no check.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public virtual QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL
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
		/// Byte 3416 is zeroed first, so any value other than 1 at ajb[ajc] leaves it 0. A 2 is
		/// rewritten to 1 but still yields 0 on this call, and only a following call turns that 1
		/// into status 1. ajb needs an array before this runs.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_119(ref  _MF_LCTYPE_1 _MF_LCDATA)
        {
			/*"     MOVE 0  TO FH-FILE-STATUS-3              */
			_MF_WSBLOCK[3416] = 0;
			/*"316  IF   MSGNO  =  CR-000-EMPTY-STOP-MSG   THEN                      */
			if(_MF_LCDATA.ajb[_MF_LCDATA.ajc] == 2)
			{
				/*"317        MOVE CR-000-EMPTY-STOP-MSG  TO CR-CONTROL-001         */
				_MF_LCDATA.ajb[_MF_LCDATA.ajc] = 1;
				/*"318        MOVE 0 TO FH-FILE-STATUS-3                            */
				_MF_WSBLOCK[3416] = 0;
			}
			else
			{
				/*"319     ELSE */
				/*"320        IF   MSGNO  =  CR-000-EMPTY-STOP-MSG-2   THEN         */
				if(_MF_LCDATA.ajb[_MF_LCDATA.ajc] == 1)
				{
					/*"            MOVE 1  TO FH-FILE-STATUS-3.                       */
					_MF_WSBLOCK[3416] = 1;
				}
			}
		}
		/// <summary>
		/// The display step runs last, after the dialog and parent steps, in this fixed order.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_118(ref  _MF_LCTYPE_1 _MF_LCDATA)
        {
			/*"     PERFORM  CRGRPMSG-get-MSGDIALOG THRU CRGRPMSG-get-MSGDIALOG-EXIT*/
			_MF_PERFORM_346_194(ref _MF_LCDATA);
			/*"     PERFORM  CRGRPMSG-get-PARENT THRU CRGRPMSG-get-PARENT-EXIT      */
			_MF_PERFORM_346_197(ref _MF_LCDATA);
			/*"     PERFORM  CRGRPMSG-DISPLAY-MSGDIALOG THRU CRGRPMSG-DISPLAY-MSGDIALOG-EXIT*/
			_MF_PERFORM_346_196(ref _MF_LCDATA);
		}
		/// <summary>
		/// Maps status byte 768 to key mode byte 729. With np equal to 2, status 1 keeps 18, 19, 20
		/// or 22 and otherwise sets 17, while status 2 keeps only 18, 19 or 20 and otherwise sets
		/// 21, so a 22 is replaced there. With np not 2, status 1 and 2 set 17 and 21, and every
		/// other status sets 255. Status 0 with np equal to 2 leaves byte 729 alone. Example:
		/// status 1, np 2 and a byte 729 of 19 keeps 19.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_15(ref  _MF_LCTYPE_1 _MF_LCDATA)
        {
			/*"346        IF WFH-ST1 = '1' THEN                                      */
			if(_MF_WSBLOCK[768] == 1)
			{
				/*"347            IF  NOT (TR-NO-TRANSACTION OR TR-START-TRANSACTION)*/
				if(2 == np)
				{
					/*"348              IF                                        */
					if(_MF_WSBLOCK[729] != 18 && _MF_WSBLOCK[729] != 19 && _MF_WSBLOCK[729] != 20 && _MF_WSBLOCK[729] != 22)
					{
						/*"349                    SET KEYISAUTONAM TO TRUE           */
						_MF_WSBLOCK[729] = 17;
					}
				}
				else
				{
					/*"350            ELSE                                           */
					/*"351              SET KEYISAUTONAM TO TRUE.                 */
					_MF_WSBLOCK[729] = 17;
				}
			}
			else
			{
				/*"352         ELSE */
				/*"353            IF  WFH-ST1 = '2' THEN                             */
				if(_MF_WSBLOCK[768] == 2)
				{
					/*"354                IF  NOT (TR-NO-TRANSACTION OR TR-START-TRANSACTION)*/
					if(2 == np)
					{
						/*"355                  IF                                    */
						if(_MF_WSBLOCK[729] != 18 && _MF_WSBLOCK[729] != 19 && _MF_WSBLOCK[729] != 20)
						{
							/*"356                        SET KEYISSUPNAM TO TRUE.    */
							_MF_WSBLOCK[729] = 21;
						}
					}
					else
					{
						/*"357                ELSE                                   */
						/*"358                  SET KEYISSUPNAM TO TRUE              */
						_MF_WSBLOCK[729] = 21;
					}
				}
				else
				{
					/*"359             ELSE                                          */
					/*"360                IF  NOT (TR-NO-TRANSACTION OR TR-START-TRANSACTION)*/
					if(2 != np)
					{
						/*"361                    SET KEYISTRANS TO TRUE.           */
						_MF_WSBLOCK[729] = 255;
					}
				}
			}
		}
		/// <summary>
		/// lg is 0 while the redirection step runs and 1 afterwards, whatever that step leaves in
		/// it, unless the step throws.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_33(ref  _MF_LCTYPE_1 _MF_LCDATA)
        {
			/*"     MOVE 0                  TO RETURN-CODE                         */
			lg = 0;
			/*"     PERFORM  FHREDIR-GET-FILE-REDIRECTION                          */
			_MF_PERFORM_346_34(ref _MF_LCDATA);
			/*"     MOVE 1                  TO RETURN-CODE.                        */
			lg = 1;
		}
		/// <summary>
		/// Unlike the key-mode step above, the exemption test reads byte 14217, and bytes 729 and
		/// 14217 are written together. Any status other than 1 or 2 changes nothing. Status 1
		/// exempts 18, 19, 20 and 22, and status 2 exempts only 18, 19 and 20. Example: status 2
		/// with byte 14217 at 22 sets both bytes to 21.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_73(ref  _MF_LCTYPE_1 _MF_LCDATA)
        {
			/*"346        IF WFH-ST1 = '0' THEN                                     */
			if(_MF_WSBLOCK[768] == 0)
			{
				/*"347            CONTINUE                                           */
			}
			else
			{
				/*"348        ELSE                                                   */
				/*"349         IF WFH-ST1 = '1' THEN                                 */
				if(_MF_WSBLOCK[768] == 1)
				{
					/*"350            IF (MODIFICATION-OPERATION NOT EQUAL TO 18 AND*/
					if(_MF_LCDATA._MF_LCBLOCK[14217] != 18 && _MF_LCDATA._MF_LCBLOCK[14217] != 19 && _MF_LCDATA._MF_LCBLOCK[14217] != 20 && _MF_LCDATA._MF_LCBLOCK[14217] != 22)
					{
						/*"                  SET KEYISAUTONAM       TO TRUE          */
						_MF_WSBLOCK[729] = 17;
						/*"                  SET MODIFICATION-IS-INSERT TO TRUE      */
						_MF_LCDATA._MF_LCBLOCK[14217] = 17;
					}
				}
				else
				{
					/*"                ELSE                                        */
					/*"                  IF WFH-ST1 = '2' THEN                     */
					if(_MF_WSBLOCK[768] == 2)
					{
						/*"                IF (MODIFICATION-OPERATION NOT EQUAL TO 18 AND*/
						if(_MF_LCDATA._MF_LCBLOCK[14217] != 18 && _MF_LCDATA._MF_LCBLOCK[14217] != 19 && _MF_LCDATA._MF_LCBLOCK[14217] != 20)
						{
							/*"                      SET KEYISSUPNAM        TO TRUE */
							_MF_WSBLOCK[729] = 21;
							/*"                      SET MODIFICATION-IS-SUP-INSERT TO TRUE */
							_MF_LCDATA._MF_LCBLOCK[14217] = 21;
						}
					}
					/*"                  END-IF                                    */
				}
			}
			/*"                END-IF                                              */
		}
		/// <summary>
		/// Bit 1 of byte 14211 is always set. Bit 2 of byte 14228 is set only when bit 128 of that
		/// same byte is on, and the other bits are kept.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_102(ref  _MF_LCTYPE_1 _MF_LCDATA)
        {
			/*"     IF CONTROL-REQUIRED-BIT = 0                                   */
			if((_MF_LCDATA._MF_LCBLOCK[14227] & 2) == 0)
			{
				// Byte 5 of the second parameter becomes 1 only when bit 2 of byte 14227 is clear.
				// Otherwise it keeps its value.
				_MF_LCDATA.ahr[_MF_LCDATA.ahs + 5] = 1;
			}
			/*"           MOVE CONTROL-STATUS-CURRENT-BIT TO CONTROL-STATUS-BIT*/
			_MF_LCDATA._MF_LCBLOCK[14211] = (Byte)(_MF_LCDATA._MF_LCBLOCK[14211] | 1);
			/*"347      IF CONTROL-MORE-RESPONSES-OK-BIT IS ON THEN              */
			if((_MF_LCDATA._MF_LCBLOCK[14228] & 128) != 0)
			{
				/*"348          MOVE CONTROL-MORE-RESPONSES-BIT TO CONTROL-STATUS-BIT*/
				_MF_LCDATA._MF_LCBLOCK[14228] = (Byte)(_MF_LCDATA._MF_LCBLOCK[14228] | 2);
			}
		}
		/// <summary>
		/// Byte 76 is the mask that the check-state step ORs into byte 14216 or clears from it, so
		/// it holds 8 before either branch runs and only bit 8 of 14216 can change. An me of 128
		/// toggles the value first, and any other me applies it as it stands.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_101(ref  _MF_LCTYPE_1 _MF_LCDATA)
        {
			/*"     MOVE 8 TO MSGOPTS                                            */
			_MF_LCDATA._MF_LCBLOCK[76] = ((8)) & 0xFF;
			/*"     IF CHECKBOX-CHECKED THEN                                     */
			if(128 == me)
			{
				/*"346        MOVE CONTROL-CHECKED-STATE                             */
				_MF_PERFORM_346_100(ref _MF_LCDATA);
			}
			else
			{
				/*"348     ELSE                                                    */
				/*"349        PERFORM CRGRPMSG-CHECK-STATE THRU CRGRPMSG-CHECK-STATE-EXIT*/
				_MF_PERFORM_346_99(ref _MF_LCDATA);
			}
		}
		/// <summary>
		/// Toggles byte 74 before applying it: 0 becomes 1 and any nonzero value becomes 0, so a 5
		/// ends as 0 and clears the masked bits. A 255 skips both the toggle and the apply.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_100(ref  _MF_LCTYPE_1 _MF_LCDATA)
        {
			/*"     IF MSGVAL NOT = SPACE THEN                                   */
			if(_MF_LCDATA._MF_LCBLOCK[74] != 255)
			{
				/*"346        IF MSGVAL = 0 THEN                                     */
				if(_MF_LCDATA._MF_LCBLOCK[74] == 0)
				{
					/*"347           MOVE 1 TO MSGVAL                                   */
					_MF_LCDATA._MF_LCBLOCK[74] = ((1)) & 0xFF;
				}
				else
				{
					/*"348        ELSE                                                  */
					/*"349           MOVE 0 TO MSGVAL                                   */
					_MF_LCDATA._MF_LCBLOCK[74] = ((0)) & 0xFF;
				}
				/*"350        PERFORM CRGRPMSG-CHECK-STATE THRU CRGRPMSG-CHECK-STATE-EXIT*/
				_MF_PERFORM_346_99(ref _MF_LCDATA);
			}
		}
		/// <summary>
		/// A 255 in byte 74 leaves byte 14216 unchanged. Otherwise any nonzero value sets the bits
		/// in mask byte 76, and zero clears them. Bits outside the mask are kept. Example: 14216 at
		/// 0x03 with mask 8 and value 1 gives 0x0B.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_99(ref  _MF_LCTYPE_1 _MF_LCDATA)
        {
			/*"     IF MSGVAL NOT = SPACE THEN                                   */
			if(_MF_LCDATA._MF_LCBLOCK[74] != 255)
			{
				/*"346        IF MSGVAL NOT = 0 THEN                                 */
				if(_MF_LCDATA._MF_LCBLOCK[74] != 0)
				{
					/* set the TYPEOPTS bits in MSGFLAGS */
					_MF_LCDATA._MF_LCBLOCK[14216] = (Byte)(_MF_LCDATA._MF_LCBLOCK[14216] | _MF_LCDATA._MF_LCBLOCK[76]);
				}
				else
				{
					/* clear the TYPEOPTS bits in MSGFLAGS */
					_MF_LCDATA._MF_LCBLOCK[14216] = (Byte)(_MF_LCDATA._MF_LCBLOCK[14216] & ~_MF_LCDATA._MF_LCBLOCK[76]);
				}
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_98(ref  _MF_LCTYPE_1 _MF_LCDATA)
        {
			// Byte 74 is read once, so both tests see the same value. Only 0 and 1 change byte
			// 14208, and any other value, 255 included, leaves it as is.
			Byte _MF_SW8 = (Byte)(_MF_LCDATA._MF_LCBLOCK[74]);
			/*"346        EVALUATE MSGVAL                                          */
			/*"347           WHEN 0                                                */
			if(_MF_SW8 == 0)
			{
				/* clear the TYPEOPTS bits in CTLOPTS */
				_MF_LCDATA._MF_LCBLOCK[14208] = (Byte)(_MF_LCDATA._MF_LCBLOCK[14208] & ~_MF_LCDATA._MF_LCBLOCK[76]);
			}
			/*"348           WHEN 1                                                */
			else
			if(_MF_SW8 == 1)
			{
				/* set the TYPEOPTS bits in CTLOPTS */
				_MF_LCDATA._MF_LCBLOCK[14208] = (Byte)(_MF_LCDATA._MF_LCBLOCK[14208] | _MF_LCDATA._MF_LCBLOCK[76]);
			}
		}
		/// <summary>
		/// The first test that holds wins. When none holds, byte 14239 keeps its earlier value,
		/// which the window reset step also sets to 0.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_177(ref  _MF_LCTYPE_1 _MF_LCDATA)
        {
			/*"     Evaluate TRUE    */
			/*"     When MF-Default-Is-Cancel     move 0 to CTLOPTS */
			if(xn(_MF_LCDATA._MF_LINK_jseb, _MF_LCDATA._MF_LNKO_jseb))
			{
				_MF_LCDATA._MF_LCBLOCK[14239] = ((0)) & 0xFF;
			}
			else
			/*"     When MF-Default-Is-Yes        move 2 to CTLOPTS */
			if(xo(_MF_LCDATA._MF_LINK_jseb, _MF_LCDATA._MF_LNKO_jseb))
			{
				_MF_LCDATA._MF_LCBLOCK[14239] = ((2)) & 0xFF;
			}
			else
			/*"     When MF-Default-Is-No         move 4 to CTLOPTS */
			if(xp(_MF_LCDATA._MF_LINK_jseb, _MF_LCDATA._MF_LNKO_jseb))
			{
				_MF_LCDATA._MF_LCBLOCK[14239] = ((4)) & 0xFF;
			}
			else
			/*"     When MF-Default-Is-Close      move 3 to CTLOPTS */
			if(xq(_MF_LCDATA._MF_LINK_jseb, _MF_LCDATA._MF_LNKO_jseb))
			{
				_MF_LCDATA._MF_LCBLOCK[14239] = ((3)) & 0xFF;
			}
			else
			/*"     When MF-Default-Is-Help       move 1 to CTLOPTS */
			if(xr(_MF_LCDATA._MF_LINK_jseb, _MF_LCDATA._MF_LNKO_jseb))
			{
				_MF_LCDATA._MF_LCBLOCK[14239] = ((1)) & 0xFF;
			}
			/*"     End-evaluate                                     */
		}
		/// <summary>
		/// aky, byte 14239 and mi are cleared before branching, so neither branch sees leftovers
		/// from an earlier call. The modal branch needs both bit 128 of byte 14220 and a nonzero
		/// lx, and if either is missing the open branch runs.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_65(ref  _MF_LCTYPE_1 _MF_LCDATA)
        {
			/*"     MOVE ZEROES TO MSGNO                                          */
			_MF_LCDATA.aky = 0u;
			/*"346      MOVE   0            TO CR-000-DEFAULT                      */
			_MF_LCDATA._MF_LCBLOCK[14239] = ((0)) & 0xFF;
			/*"747      MOVE   0            TO CR-000-ActiveWindow                 */
			mi = 0;
			/*"748      IF   ( CONTROL-ENABLED )                                   */
			if((_MF_LCDATA._MF_LCBLOCK[14220] & 128) != 0 && 0 != lx)
			{
				/*"749        IF mWindow-Modal                                     */
				_MF_PERFORM_346_133(ref _MF_LCDATA);
			}
			else
			{
				/*"751        ELSE                                                 */
				/*"752        IF mWindow-Open                                      */
				_MF_PERFORM_346_134(ref _MF_LCDATA);
			}
		}
		/// <summary>
		/// Exactly one of bytes 28 and 21 of the second parameter changes: byte 28 when byte 4 is
		/// 0, and byte 21 for any other value. Example: 0x2F becomes 0x8F.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_49(ref  _MF_LCTYPE_1 _MF_LCDATA)
        {
			/*"     IF FH-GLOBAL-ENTRY = 0 THEN                                   */
			if(_MF_LCDATA.ahr[_MF_LCDATA.ahs + 4] == 0)
			{
				/* set bit 128 and clear bit 32 */
				_MF_LCDATA.ahr[_MF_LCDATA.ahs + 28] = (Byte)((_MF_LCDATA.ahr[_MF_LCDATA.ahs + 28] | 128) & ~32);
			}
			else
			{
				/* set bit 128 and clear bit 32 */
				_MF_LCDATA.ahr[_MF_LCDATA.ahs + 21] = (Byte)((_MF_LCDATA.ahr[_MF_LCDATA.ahs + 21] | 128) & ~32);
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_24(ref  _MF_LCTYPE_1 _MF_LCDATA)
        {
			/*"     PERFORM FHDLG-FH-GET-DIALOG-DATA                               */
			_MF_PERFORM_346_38(ref _MF_LCDATA);
		}
		/// <summary>
		/// Byte 75 is zeroed first, so it ends as 0 when bit 16 of byte 14228 is clear. Otherwise
		/// it keeps only bits 32 and 64 of 14228: 0x70 gives 0x60, and 0x30 gives 0x20.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_181(ref  _MF_LCTYPE_1 _MF_LCDATA)
        {
			/*"     MOVE 0                   TO FH-REQ-DIRECTIVES                 */
			_MF_LCDATA._MF_LCBLOCK[75] = ((0)) & 0xFF;
			/*"     IF UT-TABSTOP-IS-ACTIVE THEN                                  */
			if((_MF_LCDATA._MF_LCBLOCK[14228] & 16) != 0)
			{
				/*"        MOVE CONTROL-UTILITY THRU CONTROL-DIRECTIVES TO FH-REQ-DIRECTIVES*/
				_MF_LCDATA._MF_LCBLOCK[75] = (Byte)(_MF_LCDATA._MF_LCBLOCK[14228] & 96);
			}
		}
		/// <summary>
		/// Runs only when the first picture byte is '=', '"' or an apostrophe, and otherwise
		/// changes nothing. The two-byte field at 3568 is compared with one-byte literals, and when
		/// it matches neither, byte 14214 keeps its value.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_167(ref  _MF_LCTYPE_1 _MF_LCDATA)
        {
			/*"     if DISPMESS-FLDPIC [1:1] = '='  or '"' or  "'"                  */
			if(_MF_LCDATA._MF_LCBLOCK[352] == 61 || _MF_LCDATA._MF_LCBLOCK[352] == 34 || _MF_LCDATA._MF_LCBLOCK[352] == 39)
			{
				/*"              PERFORM   URIDLGHLP-GET-PICTURE-STRING             */
				_MF_PERFORM_346_166(ref _MF_LCDATA);
				/*"              If FIELD-TYPE = 'X'                                */
				if(QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 3568, _MF_LITBLOCK, 934, 2, 1) == 0)
				{
					/*"                  MOVE 0 to NUMERIC-ASCII-STATE             */
					_MF_LCDATA._MF_LCBLOCK[14214] = ((0)) & 0xFF;
				}
				else
				/*"                  If FIELD-TYPE = 'N'                           */
				if(QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 3568, _MF_LITBLOCK, 935, 2, 1) == 0)
				{
					/*"                     MOVE 1 to NUMERIC-ASCII-STATE          */
					_MF_LCDATA._MF_LCBLOCK[14214] = ((1)) & 0xFF;
				}
			}
		}
		/// <summary>
		/// Finds the first byte from offset 352 that equals the picture's first byte at 352 and
		/// overwrites it with a space. akv ends as the count of bytes before it.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_171(ref  _MF_LCTYPE_1 _MF_LCDATA)
        {
			/*"346      MOVE 0 TO MF-Quotes-Pos                                   */
			_MF_LCDATA.akv = ((((UInt32)(0))) & 0xFFFFFFFF);
			/*"347      Perform until DISPMESS-FLDPIC (MF-Quotes-pos + 1:1) = DISPMESS-FLDPIC (1:1)*/
			for(;;)
			{
				// 352 + akv is the current byte, because the +1 and -1 cancel when the one-based
				// position becomes an offset. At akv 0 that is the picture's first byte itself, so
				// akv stays 0 and byte 352 is blanked.
				if(!(_MF_LCDATA._MF_LCBLOCK[352 + (int)_MF_LCDATA.akv + 1 - 1] != _MF_LCDATA._MF_LCBLOCK[352]))
					break;
				/*"348      MOVE MF-Quotes-Pos + 1 to MF-Quotes-Pos                */
				_MF_LCDATA.akv = _MF_LCDATA.akv + 1u;
			}
			/*"360      MOVE SPACE to DISPMESS-FLDPIC (MF-Quotes-pos + 1:1)       */
			_MF_LCDATA._MF_LCBLOCK[352 + (int)_MF_LCDATA.akv + 1 - 1] = ((32)) & 0xFF;
		}
		/// <summary>
		/// Byte 3482 is 1 only when me equals 128. Both list-box positions are reset on every call,
		/// whichever branch runs.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_8(ref  _MF_LCTYPE_1 _MF_LCDATA)
        {
			/*"     IF ( CHECKBOX-CHECKED )                                       */
			if(128 == me)
			{
				/*"        MOVE 1 to MF-DIALOG-CHECKED-STATE                      */
				_MF_WSBLOCK[3482] = 1;
			}
			else
			{
				/*"        MOVE 0 to MF-DIALOG-CHECKED-STATE                      */
				_MF_WSBLOCK[3482] = 0;
			}
			/*"608      MOVE 0      to MF-LIST-BOX-X-POS                          */
			_MF_LCDATA.alm = ((((Int32)(0))) & -1);
			/*"609      MOVE 0      TO MF-LIST-BOX-Y-POS                          */
			_MF_LCDATA.aln = ((((Int32)(0))) & -1);
		}
		/// <summary>
		/// Sets akv to the length of the 260-byte name at 968 without trailing spaces. 'ABC'
		/// followed by 257 spaces gives 3, and all spaces give 0.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_131(ref  _MF_LCTYPE_1 _MF_LCDATA)
        {
			/*"305      PERFORM  VARYING  MF-LENGTH                                   */
			/*"347         FROM  FUNCTION LENGTH(FILENAME)                            */
			/*"348         BY    -1                                                   */
			/*"349         UNTIL MF-LENGTH = ZERO                                     */
			/*"350            OR FILENAME (MF-LENGTH:1) NOT = SPACE                   */
			/*"353         CONTINUE                                                   */
			_MF_LCDATA.akv = ((UInt32)(260));
			// The zero test comes first, so the index 968 + akv - 1 is never evaluated with akv at
			// 0.
			while(!((_MF_LCDATA.akv == 0)||(_MF_LCDATA._MF_LCBLOCK[968 + (int)_MF_LCDATA.akv - 1] != 32)))
			{
				// The body runs only with akv nonzero, so the unchecked subtraction never wraps.
				_MF_LCDATA.akv = unchecked(_MF_LCDATA.akv - 1u);
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_161(ref  _MF_LCTYPE_1 _MF_LCDATA)
        {
			/*"     PERFORM   FH-GET-CURRENT-PATHNAME                             */
			_MF_PERFORM_346_86(ref _MF_LCDATA);
		}
		/// <summary>
		/// The local branch takes any byte 4 value other than 1, while the show-dialog step below
		/// sends only 0 to its local branch. For values other than 0 and 1, the two steps choose
		/// different sides.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_48(ref  _MF_LCTYPE_1 _MF_LCDATA)
        {
			/*"     IF MF-CURRENT-STATUS THEN                                        */
			if(xl(_MF_LCDATA.als))
			{
				/*"       CONTINUE                                                   */
			}
			else
			/*"       IF FH-GLOBAL-ENTRY NOT = 1                                  */
			if(_MF_LCDATA.ahr[_MF_LCDATA.ahs + 4] != 1)
			{
				/*"346        PERFORM  FHDLG-SET-LOCAL-DEFAULT-PUSHBUTTO            */
				_MF_PERFORM_346_59(ref _MF_LCDATA);
			}
			else
			{
				/*"347        ELSE                                                  */
				/*"348        PERFORM  FHDLG-SET-GLOBAL-DEFAULT-PUSHBUTT            */
				_MF_PERFORM_346_60(ref _MF_LCDATA);
			}
		}
		/// <summary>
		/// The 260-byte area at 1488 is passed as both the second and the third argument. The
		/// prefix area at 12314 is 24 bytes, and the areas at 1748 and 2008 are 260 bytes each.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_143(ref  _MF_LCTYPE_1 _MF_LCDATA)
        {
			/*"     CALL "CBL_JOIN_FILENAME" USING UNC-PREFIX TEMP-FILENAME       */
			/*"                                    TEMP-FILENAME CONCATENATED FILENAME*/
			QuabeVex.COBOL.Runtime.FileNameAPI.CBL_JOIN_FILENAME(new QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LCBLOCK, 12314, 24, -1744830464),new QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LCBLOCK, 1488, 260, -1744830464),new QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LCBLOCK, 1488, 260, -1744830464),new QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LCBLOCK, 1748, 260, -1744830464),new QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LCBLOCK, 2008, 260, -1744830464))/*"-                 TEMP-FILENAME CONCATENATED FILENAME". */;
		}
		/// <summary>
		/// aml is cleared first and becomes 1 only when one of at most five 35-byte trap entries
		/// matches. An mw of zero or less skips the scan.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_135(ref  _MF_LCTYPE_1 _MF_LCDATA)
        {
			/*"     MOVE False TO MF-Trapped-Event                            */
			_MF_LCDATA.aml = 0;
			/*"275      IF MF-Trappable-Events > 0 THEN                           */
			if(mw > 0)
			{
				/*"346         Perform varying I from 1 by 1                          */
				/*"347            until I > WFH-TRAP-LIST-RECORD-CT                   */
				/*"348               or (WFH-TRAP-TRAP-EVENT-TYPE (I) = CONTROL-TYPE */
				/*"                               and WFH-TRAP-TRAP-EVENT-WIDGET(I) = CONTROL-HANDLE)*/
				mx = ((UInt32)(1));
				// Entry mx starts at 2226 + (mx - 1) * 35, and its compare length is the byte just
				// before it. Entry 3 starts at 2296 and takes its length from 2295. An entry made
				// up entirely of the literal at 444 never matches. The loop ends with mx at 6 when
				// nothing matched.
				while(!((mx > 5)||(QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(_MF_WSBLOCK, 2226 + (int)((UInt32)((mx - 1) * 35u)), _MF_LITBLOCK, 444, 25, 1) != 0 && QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 968, _MF_WSBLOCK, 2226 + (int)((UInt32)((mx - 1) * 35)), _MF_WSBLOCK[2225 + ((int)mx - 1) * 35], _MF_WSBLOCK[2225 + ((int)mx - 1) * 35]) == 0)))
				{
					/*"349                  Continue                                */
					mx++;
				}
				/*"352         If I is not > WFH-TRAP-LIST-RECORD-CT                  */
				if(!((mx > 5)))
				{
					/*"353            Move True to MF-Trapped-Event                      */
					_MF_LCDATA.aml = 1;
				}
			}
		}
		/// <summary>
		/// The early exit needs both xl(als) true and md equal to 0. Otherwise a byte 4 of 0 shows
		/// the local dialog, and any other value shows the global one.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_62(ref  _MF_LCTYPE_1 _MF_LCDATA)
        {
			/*"     IF MF-CURRENT-STATUS AND CONTROL-STYLE = 'M' THEN             */
			if(xl(_MF_LCDATA.als) && 0 == md)
			{
				/*"       CONTINUE                                                   */
			}
			else
			/*"       IF FH-GLOBAL-ENTRY = 0                                     */
			if(_MF_LCDATA.ahr[_MF_LCDATA.ahs + 4] == 0)
			{
				/*"346        PERFORM  FHDLG-SHOW-DIALOG-LOCAL                      */
				_MF_PERFORM_346_57(ref _MF_LCDATA);
			}
			else
			{
				/*"347        ELSE                                                  */
				/*"348        PERFORM  FHDLG-SHOW-DIALOG-GLOBAL                     */
				_MF_PERFORM_346_58(ref _MF_LCDATA);
			}
		}
		/// <summary>
		/// The local picture flags are bit 2 of byte 116 and bit 8 of byte 119. Each bit is written
		/// only when its gate byte, 3418 or 3420, equals 1, and any other gate value leaves it
		/// untouched.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_122(ref  _MF_LCTYPE_1 _MF_LCDATA)
        {
			/*"     IF WFH-ST3 = 1 THEN                                           */
			if(_MF_WSBLOCK[3418] == 1)
			{
				/*"         IF F7-BUF-TYPE-NUMERIC THEN                              */
				if(_MF_WSBLOCK[3419] != 0)
				{
					/*"346          MOVE "9" TO CONTROL-NATIONAL-PIC                   */
					_MF_LCDATA.ahr[_MF_LCDATA.ahs + 116] = (Byte)(_MF_LCDATA.ahr[_MF_LCDATA.ahs + 116] | 2);
				}
				else
				{
					/*"347             MOVE "X" TO CONTROL-NATIONAL-PIC                 */
					_MF_LCDATA.ahr[_MF_LCDATA.ahs + 116] = (Byte)(_MF_LCDATA.ahr[_MF_LCDATA.ahs + 116] & ~2);
				}
			}
			/*"363      IF WFH-ST4 = 1 THEN                                       */
			if(_MF_WSBLOCK[3420] == 1)
			{
				/*"364          IF F7-PIC-SIGNED THEN                                 */
				if(_MF_WSBLOCK[3421] != 0)
				{
					/*"365              MOVE 1 TO CONTROL-PIC-SIGNED-BIT             */
					_MF_LCDATA.ahr[_MF_LCDATA.ahs + 119] = (Byte)(_MF_LCDATA.ahr[_MF_LCDATA.ahs + 119] | 8);
				}
				else
				{
					/*"367              MOVE 0 TO CONTROL-PIC-SIGNED-BIT             */
					_MF_LCDATA.ahr[_MF_LCDATA.ahs + 119] = (Byte)(_MF_LCDATA.ahr[_MF_LCDATA.ahs + 119] & ~8);
				}
			}
		}
		/// <summary>
		/// Same rules as the local step, written to bit 2 of byte 17 and bit 8 of byte 24 instead.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_121(ref  _MF_LCTYPE_1 _MF_LCDATA)
        {
			/*"     IF WFH-ST3 = 1 THEN                                           */
			if(_MF_WSBLOCK[3418] == 1)
			{
				/*"         IF F7-BUF-TYPE-NUMERIC THEN                              */
				if(_MF_WSBLOCK[3419] != 0)
				{
					/*"346            MOVE "9" TO CONTROL-PIC-TYPE                     */
					_MF_LCDATA.ahr[_MF_LCDATA.ahs + 17] = (Byte)(_MF_LCDATA.ahr[_MF_LCDATA.ahs + 17] | 2);
				}
				else
				{
					/*"347             MOVE "X" TO CONTROL-PIC-TYPE                     */
					_MF_LCDATA.ahr[_MF_LCDATA.ahs + 17] = (Byte)(_MF_LCDATA.ahr[_MF_LCDATA.ahs + 17] & ~2);
				}
			}
			/*"362      IF WFH-ST4 = 1 THEN                                       */
			if(_MF_WSBLOCK[3420] == 1)
			{
				/*"363          IF F7-PIC-SIGNED THEN                                 */
				if(_MF_WSBLOCK[3421] != 0)
				{
					/*"364             MOVE 1 TO FH-PIC-SIGNED-BIT                   */
					_MF_LCDATA.ahr[_MF_LCDATA.ahs + 24] = (Byte)(_MF_LCDATA.ahr[_MF_LCDATA.ahs + 24] | 8);
				}
				else
				{
					/*"366             MOVE 0 TO FH-PIC-SIGNED-BIT                   */
					_MF_LCDATA.ahr[_MF_LCDATA.ahs + 24] = (Byte)(_MF_LCDATA.ahr[_MF_LCDATA.ahs + 24] & ~8);
				}
			}
		}
		/// <summary>
		/// Only a byte 4 of exactly 1 picks the global variant.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_22(ref  _MF_LCTYPE_1 _MF_LCDATA)
        {
			/*"     IF FH-GLOBAL-ENTRY = 1 THEN                                   */
			if(_MF_LCDATA.ahr[_MF_LCDATA.ahs + 4] == 1)
			{
				/*"346      PERFORM  FHSETBUF-FH-GET-PICTURE-INFO-GLOBAL           */
				_MF_PERFORM_346_121(ref _MF_LCDATA);
			}
			else
			{
				/*"347      ELSE                                                   */
				/*"348      PERFORM  FHSETBUF-FH-GET-PICTURE-INFO-LOCAL            */
				_MF_PERFORM_346_122(ref _MF_LCDATA);
			}
		}
		/// <summary>
		/// The target keeps its old value when byte 74 is 255 after the parse. The window-option
		/// steps below follow the same rule.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_281(ref  _MF_LCTYPE_1 _MF_LCDATA)
        {
			/*"     PERFORM CTL-PARSE                                            */
			_MF_PERFORM_346_90(ref _MF_LCDATA);
			/*"     IF MSGVAL NOT = SPACE THEN                                   */
			if(_MF_LCDATA._MF_LCBLOCK[74] != 255)
			{
				/*"     MOVE MSGVAL TO mBox-Type                                 */
				mk = _MF_LCDATA._MF_LCBLOCK[74];
			}
		}
		/// <summary>
		/// This step parses with a different routine from the window-option steps. The compare
		/// starts at the one-based position in byte 76, counted from 3584, and runs for the length
		/// in byte 77. It is evaluated before the byte 732 test. Byte 732 only goes from 2 to 3, so
		/// a further call once it is 3 does nothing.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_254(ref  _MF_LCTYPE_1 _MF_LCDATA)
        {
			/*"     PERFORM CTL-PARSE                                            */
			_MF_PERFORM_346_87(ref _MF_LCDATA);
			/*"349       PERFORM CTL-GET-LINEPOS THRU CTL-GET-LINEPOS-EXIT        */
			_MF_PERFORM_346_89(ref _MF_LCDATA);
			/*"350       PERFORM FlipOpenFromMenu THRU FlipOpenFromMenu-EXIT       */
			_MF_PERFORM_346_292(ref _MF_LCDATA);
			/* compare the line part at the current position with a literal; only when APPWFHARGPTR-OPERATION = 2 */
			if(QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 3584 + _MF_LCDATA._MF_LCBLOCK[76] - 1, _MF_LITBLOCK, 1378, _MF_LCDATA._MF_LCBLOCK[77], 5) == 0 && _MF_WSBLOCK[732] == 2)
			{
				/*"352        ADD 1 TO APPWFHARGPTR-OPERATION                           */
				_MF_WSBLOCK[732] = (Byte)(_MF_WSBLOCK[732] + 1);
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_217(ref  _MF_LCTYPE_1 _MF_LCDATA)
        {
			/*"     PERFORM CTL-PARSE                                            */
			_MF_PERFORM_346_90(ref _MF_LCDATA);
			/*"     IF MSGVAL NOT = SPACE THEN                                   */
			if(_MF_LCDATA._MF_LCBLOCK[74] != 255)
			{
				/*"     MOVE MSGVAL TO WINDOW-STATE                              */
				lw = _MF_LCDATA._MF_LCBLOCK[74];
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_216(ref  _MF_LCTYPE_1 _MF_LCDATA)
        {
			/*"     PERFORM CTL-PARSE                                            */
			_MF_PERFORM_346_90(ref _MF_LCDATA);
			/*"     IF MSGVAL NOT = SPACE THEN                                   */
			if(_MF_LCDATA._MF_LCBLOCK[74] != 255)
			{
				/*"     MOVE MSGVAL TO WINDOW-CUSTOM-FLAG                        */
				lv = _MF_LCDATA._MF_LCBLOCK[74];
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_215(ref  _MF_LCTYPE_1 _MF_LCDATA)
        {
			/*"     PERFORM CTL-PARSE                                            */
			_MF_PERFORM_346_90(ref _MF_LCDATA);
			/*"     IF MSGVAL NOT = SPACE THEN                                   */
			if(_MF_LCDATA._MF_LCBLOCK[74] != 255)
			{
				/*"     MOVE MSGVAL TO WINDOW-TITLE-BAR-FLAG                     */
				lu = _MF_LCDATA._MF_LCBLOCK[74];
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_213(ref  _MF_LCTYPE_1 _MF_LCDATA)
        {
			/*"     PERFORM CTL-PARSE                                            */
			_MF_PERFORM_346_90(ref _MF_LCDATA);
			/*"     IF MSGVAL NOT = SPACE THEN                                   */
			if(_MF_LCDATA._MF_LCBLOCK[74] != 255)
			{
				/*"     MOVE MSGVAL TO WINDOW-RESIZE-FLAG                        */
				mh = _MF_LCDATA._MF_LCBLOCK[74];
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_211(ref  _MF_LCTYPE_1 _MF_LCDATA)
        {
			/*"     PERFORM CTL-PARSE                                            */
			_MF_PERFORM_346_90(ref _MF_LCDATA);
			/*"     IF MSGVAL NOT = SPACE THEN                                   */
			if(_MF_LCDATA._MF_LCBLOCK[74] != 255)
			{
				/*"     MOVE MSGVAL TO WINDOW-MINIMIZE-FLAG                      */
				lt = _MF_LCDATA._MF_LCBLOCK[74];
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_210(ref  _MF_LCTYPE_1 _MF_LCDATA)
        {
			/*"296      PERFORM CTL-PARSE                                            */
			_MF_PERFORM_346_90(ref _MF_LCDATA);
			/*"297       IF MSGVAL NOT = SPACE THEN                                  */
			if(_MF_LCDATA._MF_LCBLOCK[74] != 255)
			{
				/*"298       MOVE MSGVAL TO WINDOW-LOOP-FLAG                         */
				ls = _MF_LCDATA._MF_LCBLOCK[74];
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_209(ref  _MF_LCTYPE_1 _MF_LCDATA)
        {
			/*"296      PERFORM CTL-PARSE                                            */
			_MF_PERFORM_346_90(ref _MF_LCDATA);
			/*"297       IF MSGVAL NOT = SPACE THEN                                  */
			if(_MF_LCDATA._MF_LCBLOCK[74] != 255)
			{
				/*"298       MOVE MSGVAL TO WINDOW-HSCROLL-FLAG                      */
				lr = _MF_LCDATA._MF_LCBLOCK[74];
			}
		}
		[System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_206(ref  _MF_LCTYPE_1 _MF_LCDATA)
        {
			/*"     PERFORM CTL-PARSE                                            */
			_MF_PERFORM_346_90(ref _MF_LCDATA);
			/*"     IF MSGVAL NOT = SPACE THEN                                   */
			if(_MF_LCDATA._MF_LCBLOCK[74] != 255)
			{
				/*"     MOVE MSGVAL TO WINDOW-VSCROLL-FLAG                       */
				lm = _MF_LCDATA._MF_LCBLOCK[74];
			}
		}
		/// <summary>
		/// FILENAME is filled with 4096 spaces first, so a lookup that fails leaves it blank and a
		/// shorter value ends space-padded. The variable name is taken from the 260-byte area at
		/// 1748.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_86(ref  _MF_LCTYPE_1 _MF_LCDATA)
        {
			/*"     MOVE SPACES               TO FILENAME                        */
			QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 3584, ((byte)(((int)(0x20))))/*"-                 TO FILENAME"*/, 4096);
			/*"     MOVE FILE-DSN             TO ENVVAR-NAME                     */
			QuabeVex.COBOL.Program.EnvVar.SetName(QuabeVex.COBOL.Program.Helper.MoveAlphaToString(_MF_LCDATA._MF_LCBLOCK, 1748, 260, this), this);
			/*"     CALL X"91" USING X"01FC" ENVVAR-NAME  ENVVAR-VALUE             */
			string envVarValue = QuabeVex.COBOL.Program.EnvVar.GetEnvVar(this);
			/*"     IF RETURN-CODE = 0 THEN                                        */
			if(!QuabeVex.COBOL.Program.EnvVar.IsOnException(this))
			{
				/*"     MOVE ENVVAR-VALUE TO FILENAME                              */
				QuabeVex.COBOL.Program.Helper.MoveStringToAlpha(_MF_LCDATA._MF_LCBLOCK, 3584, 4096, envVarValue, this);
			}
		}
		/// <summary>
		/// The property result lands in amn, which the console trace step tests against 0. The
		/// 271-byte area at 14480 and the 4-byte area at 14276 are passed, and the third reference
		/// is null.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_124(ref  _MF_LCTYPE_1 _MF_LCDATA)
        {
			/*"     CALL X"91" USING                                                   */
			/*"          WFH-STAT-OP-SET                                               */
			/*"          Detail-Param                                               */
			/*"          WFHTRACE-COMPONENT-CONSOLE-WIN                                */
			/*"          WFHTRACE-PropertyUNDOCUMEN                                */
			/*"     RETURNING TRC-ERR                                                  */
			_MF_LCDATA.amn = (UInt32)QuabeVex.COBOL.Runtime.ConsolidatedTracingFacility.CBL_CTF_COMP_PROPERTY_GET(536870915u, new QuabeVex.COBOL.Program.Reference(_MF_WSBLOCK, 16, 4, 185122819)/*"-         WFH-STAT-OP-SET"*/, new QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LCBLOCK, 14480, 271, -1744830464)/*"-         Detail-Param"*/, QuabeVex.COBOL.Program.Reference.getNull(), new QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LCBLOCK, 14276, 4, 185122819))/*"-         WFHTRACE-PropertyUNDOCUMEN"*//*"-         RETURNING TRC-ERR". */;
		}
		/// <summary>
		/// The console parameter is read only when the property call left amn at 0.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_295(ref  _MF_LCTYPE_1 _MF_LCDATA)
        {
			/*"     PERFORM SETUP-CONSOLE-TRACE                                        */
			_MF_PERFORM_346_124(ref _MF_LCDATA);
			/*"     IF TRC-ERR = 0 THEN                                                */
			if(_MF_LCDATA.amn == 0)
			{
				/*"         PERFORM READ-CONSOLE-PARAM                                 */
				_MF_PERFORM_346_296(ref _MF_LCDATA);
			}
		}
		/// <summary>
		/// Entry point for the host runtime. Calls on one instance are serialized by the monitor on
		/// this. Only the two parameters are bound, and every other linkage item starts null with
		/// offset 0.
		/// </summary>
		[Callable]
        public int ws(QuabeVex.COBOL.Program.Reference firstParameter, QuabeVex.COBOL.Program.Reference secondParameter)
        {
			// The lock is taken before the try, so the finally only releases a lock that was
			// acquired.
			System.Threading.Monitor.Enter(this);
			_MF_LCTYPE_1 localData = default(_MF_LCTYPE_1);
			QuabeVex.COBOL.Program.RunUnitThread runUnit = default(QuabeVex.COBOL.Program.RunUnitThread);
			try
			{
				runUnit = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
				// The 15016 bytes cover every local offset used here. The highest is 14480 + 271 =
				// 14751.
				localData._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(runUnit, 15016);
				_MF_INITDAT_0000015A(ref localData);
				/* first linkage item */
				localData.ahg = firstParameter.Bytes;
				localData.ahh = firstParameter.Index;
				localData.ahj = null; localData.ahk = 0;
				localData.ahl = null; localData.ahm = 0;
				localData.aho = null; localData.ahp = 0;
				/* second linkage item */
				localData.ahr = secondParameter.Bytes;
				// Later steps read this parameter as ahr[ahs + n]. Byte 4 chooses local or global
				// handling, and bytes 5, 17, 21, 24, 28, 116 and 119 receive flags.
				localData.ahs = secondParameter.Index;
				/* linkage items not passed */
				localData.aht = null; localData.ahu = 0;
				localData.ahv = null; localData.ahw = 0;
				localData.ahx = null; localData.ahy = 0;
				localData.ahz = null; localData.aia = 0;
				localData.aib = null; localData.aic = 0;
				localData.aid = null; localData.aie = 0;
				localData.aif = null; localData.aig = 0;
				localData.aih = null; localData.aii = 0;
				localData.ail = null; localData.aim = 0;
				localData.ain = null; localData.aio = 0;
				localData.aip = null; localData.aiq = 0;
				localData.air = null; localData.ais = 0;
				localData.ait = null; localData.aiu = 0;
				localData.aiv = null; localData.aiw = 0;
				localData.aix = null; localData.aiy = 0;
				localData.aiz = null; localData.aja = 0;
				localData.ajb = null; localData.ajc = 0;
				localData.ajg = null; localData.ajh = 0;
				localData.aji = null; localData.ajj = 0;
				localData.ajk = null; localData.ajl = 0;
				localData.ajn = null; localData.ajo = 0;
				localData.ajr = null; localData.ajs = 0;
				localData.ajt = null; localData.aju = 0;
				localData.ajv = null; localData.ajw = 0;
				localData.ajy = null; localData.ajz = 0;
				localData.aka = null; localData.akb = 0;
				// These are the references handed to xn through xr when the default button is
				// chosen. This entry point leaves them null.
				localData._MF_LINK_jseb = null; localData._MF_LNKO_jseb = 0;
				localData.akc = null; localData.akd = 0;
				localData.ake = null; localData.akf = 0;
				localData.akg = null; localData.akh = 0;
				localData.aki = null; localData.akj = 0;
				/* run the procedure division */
				_MF_PERFORM_346_356(ref localData);
			}
			finally
			{
				// Runs even when the procedure throws. The lock is released before ProgramExit is
				// called.
				System.Threading.Monitor.Exit(this);
				QuabeVex.COBOL.Program.Control.ProgramExit(runUnit);
			}
			// localData is this call's own struct, so reading the return value after the finally
			// sees only this call's data.
			return localData._MF_RETTEMP;
		}
    }
}
#pragma warning restore 169
#pragma warning restore 649
#pragma warning restore 659
#pragma warning restore 660
