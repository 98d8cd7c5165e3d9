/*
 * Lets a caller store or read one of two four-byte user values held at offsets 656 and 660 of a
 * shared external data area. _CEE3USR first binds its four by-reference arguments and runs the
 * init step, which resets fields on the first call and attaches the external area. It then runs
 * _MF_PERFORM_169_0. The get/set step runs only when the feedback area matches a literal pattern.
 * Last comes an optional CODESET call that writes into the feedback area.
 */
using global::System;
using global::System.IO;
using global::QuabeVex.COBOL;
using global::QuabeVex.COBOL.Info;
using global::QuabeVex.COBOL.Program;
using global::QuabeVex.COBOL.FileHandler;

[Settings(0, 19620, 0)]
[Charset("ASCII")]
[Callable]
public partial class CEE3USR : IObjectControl
{
	private ushort workArea;
	private byte codesetFunction;
	private byte parentIsAsciiFlag;
	/// <summary>
	/// Returned by _CEE3USR. It is zeroed only on the first call or after _MF_CANCEL, so when the
	/// CODESET step is skipped it keeps the previous call's value.
	/// </summary>
	internal int returnCode;
	#pragma warning disable 109
	[System.Diagnostics.DebuggerBrowsable( System.Diagnostics.DebuggerBrowsableState.Never )]
	public virtual ObjectControl _MF_CONTROL { get; set; }
	#pragma warning restore 109
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
	private struct _MF_LCTYPE_1 {
		/// <summary>
		/// Shared external area; the two user values live at _MF_STPO + 656 and _MF_STPO + 660,
		/// four bytes each.
		/// </summary>
		public byte[]  _MF_STP;
		public int     _MF_STPO;
		public byte[]  _MF_PARM3;
		public int     _MF_PARM3O;
		public byte[]  _MF_PARM5;
		public int     _MF_PARM5O;
		public byte[]  _MF_TOKEN;
		public int     _MF_TOKENO;
		public byte[]  _MF_LINK_FC;
		public int     _MF_LNKO_FC;
		}
	/// <summary>
	/// Working storage that stands in for the feedback area when the caller passes none, and holds
	/// the four-byte CODESET argument at offset 16.
	/// </summary>
	private byte[] _MF_WSBLOCK = new byte[24];
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_1 = null;
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_2 = null;
	protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_3 = null;

    [Callable]
    public int _CEE3USR( QuabeVex.COBOL.Program.Reference function, QuabeVex.COBOL.Program.Reference fieldNumber, QuabeVex.COBOL.Program.Reference userValue, QuabeVex.COBOL.Program.Reference FC ) {
      _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);RunUnitThread _MF_RUNUNIT = default(RunUnitThread);
      try {
        _MF_RUNUNIT = Control.ProgramEnter( this );
        _MF_INITDAT_000000A9( ref _MF_LCDATA );
        QuabeVex.COBOL.Program.Reference _MF_TEMPREF = function;
        _MF_LCDATA._MF_PARM3 = _MF_TEMPREF.Bytes;_MF_LCDATA._MF_PARM3O = _MF_TEMPREF.Index;
        _MF_TEMPREF = fieldNumber;
        _MF_LCDATA._MF_PARM5 = _MF_TEMPREF.Bytes;_MF_LCDATA._MF_PARM5O = _MF_TEMPREF.Index;
        _MF_TEMPREF = userValue;
        _MF_LCDATA._MF_TOKEN = _MF_TEMPREF.Bytes;_MF_LCDATA._MF_TOKENO = _MF_TEMPREF.Index;
        _MF_TEMPREF = FC;
        _MF_LCDATA._MF_LINK_FC = _MF_TEMPREF.Bytes;_MF_LCDATA._MF_LNKO_FC = _MF_TEMPREF.Index;
        // With no caller feedback area, the pattern check and the CODESET output use the start of
        // _MF_WSBLOCK instead. The CODESET output goes to bytes 5 to 7, clear of offset 16.
        if ( _MF_LCDATA._MF_LINK_FC == null ) {
          _MF_LCDATA._MF_LINK_FC = _MF_WSBLOCK;_MF_LCDATA._MF_LNKO_FC = 0;
        }
        _MF_PERFORM_169_0( ref _MF_LCDATA );
        // The get/set runs only if the feedback area compares equal to a repeated literal pattern;
        // any other content skips the transfer.
        if ( Alphanumeric.CompareAlphaToAllAlpha( _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 21, 12, 1 ) == 0 ) {
          _MF_PERFORM_169_1( ref _MF_LCDATA );
        }
        _MF_PERFORM_169_2( ref _MF_LCDATA );
      } finally {
        // Runs even when a step throws, pairing with ProgramEnter.
        Control.ProgramExit(_MF_RUNUNIT);
      }
      return returnCode;
    }

    private void _MF_PERFORM_169_2( ref _MF_LCTYPE_1 _MF_LCDATA ) {
      byte[] _MF_WS = _MF_WSBLOCK;
      // Runs only when parentIsAsciiFlag is exactly 1; otherwise the feedback area and returnCode
      // are left untouched.
      if ( parentisascii_000034C7() ) {
        codesetFunction = 0;
        Alphanumeric.CopyBlock( _MF_WS, 16, _MF_LITBLOCK, 0, 4 );
        QuabeVex.COBOL.Program.IObjectControl ___mfp_val;
        // The CODESET program is loaded once and cached in _MF_CIPTR_1 for later calls.
        if ((___mfp_val = _MF_CIPTR_1) == null) _MF_CIPTR_1 = ___mfp_val = Control.Load(typeof(QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, (QuabeVex.COBOL.Program.IObjectControl)this);
        // CODESET receives function 0, the four bytes at working-storage offset 16 and three bytes
        // at feedback offset 5; its result becomes the return code.
        returnCode = ((QuabeVex.COBOL.FileHandler.CODESET)___mfp_val)._CODESET( ref codesetFunction, new QuabeVex.COBOL.Program.Reference( _MF_WS, 16, 4,168345603 ), new QuabeVex.COBOL.Program.Reference( _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3,-1207959552 ) );
      }
    }

    private void _MF_PERFORM_169_1( ref _MF_LCTYPE_1 _MF_LCDATA ) {
      byte[] _MF_WS = _MF_WSBLOCK;
      // When function matches the literal, userValue is written into the shared area (set);
      // otherwise a slot is copied out into userValue (get).
      if ( Alphanumeric.CompareAlphaToAlpha( _MF_LCDATA._MF_PARM3, _MF_LCDATA._MF_PARM3O,_MF_LITBLOCK, 4, 4 ) == 0 ) {
        if ( Alphanumeric.CompareAlphaToAlpha( _MF_LCDATA._MF_PARM5, _MF_LCDATA._MF_PARM5O,_MF_LITBLOCK, 4, 4 ) == 0 ) {
          // A fieldNumber that matches the literal selects the slot at 656 and anything else
          // selects 660, so a set with a non-matching field number overwrites bytes 660 to 663.
          System.Buffer.BlockCopy( _MF_LCDATA._MF_TOKEN, _MF_LCDATA._MF_TOKENO, _MF_LCDATA._MF_STP, _MF_LCDATA._MF_STPO + 656, 4 );
        }
        else {
          System.Buffer.BlockCopy( _MF_LCDATA._MF_TOKEN, _MF_LCDATA._MF_TOKENO, _MF_LCDATA._MF_STP, _MF_LCDATA._MF_STPO + 660, 4 );
        }
      }
      else if ( Alphanumeric.CompareAlphaToAlpha( _MF_LCDATA._MF_PARM5, _MF_LCDATA._MF_PARM5O,_MF_LITBLOCK, 4, 4 ) == 0 ) {
        // Get mirrors set: the slot choice is the same, the copy direction is reversed, and
        // exactly four bytes move.
        System.Buffer.BlockCopy( _MF_LCDATA._MF_STP, _MF_LCDATA._MF_STPO + 656, _MF_LCDATA._MF_TOKEN, _MF_LCDATA._MF_TOKENO, 4 );
      }
      else {
        System.Buffer.BlockCopy( _MF_LCDATA._MF_STP, _MF_LCDATA._MF_STPO + 660, _MF_LCDATA._MF_TOKEN, _MF_LCDATA._MF_TOKENO, 4 );
      }
    }

    private bool IsMarkerByte( byte[] _MF_ADDR, int _MF_ADDO ) {
      return _MF_ADDR[_MF_ADDO + 1] == 232;
    }

    private static readonly byte[] _MF_LITBLOCK;
    private bool parentisascii_000034C7() {
      return 1 == parentIsAsciiFlag;
    }

    /// <summary>
    /// When zero, the next call re-zeroes the fields. The first call sets it to 1, and _MF_CANCEL
    /// clears it.
    /// </summary>
    private int _MF_FIRST_TIME_1 = 0;
    private void _MF_INITDAT_000000A9( ref _MF_LCTYPE_1 _MF_LCDATA ) {
      byte[] _MF_WS = _MF_WSBLOCK;
      if ( _MF_FIRST_TIME_1 == 0 ) {
        _MF_FIRST_TIME_1 = 1;
        workArea = 0;
        codesetFunction = 0;
        parentIsAsciiFlag = 0;
        returnCode = 0;
      }
      // Looked up on every call, not just the first, so each call attaches the current shared
      // area.
      QuabeVex.COBOL.Program.Reference _MF_TEMPREF = QuabeVex.COBOL.Program.ExternalData.GetExternalData("MF-LE-EXTERNAL", 24797, this);
      _MF_LCDATA._MF_STP = _MF_TEMPREF.Bytes;
      _MF_LCDATA._MF_STPO = _MF_TEMPREF.Index;
    }

    /// <summary>
    /// Clearing the flag makes the next call start from zeroed fields, returnCode included.
    /// </summary>
    public void _MF_CANCEL() {
      if ( _MF_FIRST_TIME_1 != 0 ) {
        _MF_FIRST_TIME_1 = 0;
      }
    }
 }
