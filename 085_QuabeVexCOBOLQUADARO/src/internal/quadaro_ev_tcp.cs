using QuabeVex.COBOL;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using System;
using System.Diagnostics;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace QuabeVex.COBOL.QUADARO.@internal
{
 [Settings(49155, 7172, 0)]
 [Callable]
 [Charset("ASCII")]
 public partial class quadaro_ev_tcp: IObjectControl
 {
  /// <summary>
  /// Resetting the flag makes the next entry blank the working storage, so the stored host, port
  /// and numeric flag are lost until quadaro_ext_tcp runs again.
  /// </summary>
  public void _MF_CANCEL()
  {
   if (this._MF_FIRST_TIME_1 != 0)
   {
    this._MF_FIRST_TIME_1 = 0;
   }
  }

  private UInt32 port;
  /// <summary>
  /// Count of host characters before the first blank, passed to the sender along with the host
  /// field.
  /// </summary>
  private int hostLength;
  /// <summary>
  /// Payload length in bytes, set to 4096 at initialization and used both for the payload reference
  /// and as the size argument.
  /// </summary>
  private int bufferSize;
  private int statusCode;
  private int errorCode;
  internal Int64 returnValue;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private ObjectControl _MF_control;
  /// <summary>
  /// Holds the loaded quadaro_tcp4_send instance after the first numeric send and reuses it
  /// afterwards.
  /// </summary>
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  protected internal IObjectControl _MF_CIPTR_1;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  protected internal IObjectControl _MF_CIPTR_2;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private int _MF_FIRST_TIME_1;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private Byte[] _MF_WSBLOCK;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private static readonly Byte[] _MF_LITBLOCK;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  public virtual ObjectControl _MF_CONTROL
  {
   get
   {
    return this._MF_control;
   }
   set
   {
    this._MF_control = value;
   }
  }

  /// <summary>
  /// index, colonPosition and spacePosition are 1-based character positions within a 128-byte
  /// field.
  /// </summary>
  [StructLayout(LayoutKind.Auto)]
  private struct _MF_LCTYPE_1
  {
   public int eventCode;
   public int eventValue;
   public Byte[] payloadBytes;
   public int payloadIndex;
   public Byte[] addressBytes;
   public int addressIndex;
   public int addressLength;
   public int index;
   public int colonPosition;
   public int spacePosition;
   public Byte[] _MF_LCBLOCK;
   public Int64 _MF_RETTEMP;
  };
  
  [SpecialName]
  private void _MF_PERFORM_1270235_0(ref _MF_LCTYPE_1 _MF_LCDATA)
  {
   Byte[] @_MF_WSBLOCK = this._MF_WSBLOCK;
   {
    // Starts as 'y', so a host that begins with a blank counts as numeric.
    @_MF_WSBLOCK[384] = (byte)'y';
    _MF_LCDATA.index = 1;
    while (true)
    {
     if (_MF_LCDATA.index > 128)
     {
      break;
     }
     if (@_MF_WSBLOCK[128 + _MF_LCDATA.index - 1] == (byte)' ')
     {
      break;
     }
     if (@_MF_WSBLOCK[128 + _MF_LCDATA.index - 1]>=(byte)'0'&&@_MF_WSBLOCK[128 + _MF_LCDATA.index - 1]<=(byte)'9')
     {
      @_MF_WSBLOCK[384] = (byte)'y';
     }
     else
     {
      if (@_MF_WSBLOCK[128 + _MF_LCDATA.index - 1] == (byte)'.')
      {
       @_MF_WSBLOCK[384] = (byte)'y';
      }
      else
      {
       @_MF_WSBLOCK[384] = (byte)'n';
       break;
      }
     }
     _MF_LCDATA.index = _MF_LCDATA.index + 1;
    }
   }
  }

  [SpecialName]
  private void _MF_PERFORM_1270235_1(ref _MF_LCTYPE_1 _MF_LCDATA)
  {
   Byte[] @_MF_WSBLOCK = this._MF_WSBLOCK;
   {
    // Blanks the host and port fields so that text from an earlier address cannot remain.
    Alphanumeric.InitBlock(@_MF_WSBLOCK, 128, (byte)32, 128);
    Alphanumeric.InitBlock(@_MF_WSBLOCK, 256, (byte)32, 128);
    port = 0;
    // An all-blank address returns here with host and port blank and port 0. Byte 384 is not
    // rewritten, so the numeric test keeps its earlier value; on the first call that is the space
    // from initialization, which is not 'y'.
    if (Alphanumeric.CompareAlphaToAllAlpha(@_MF_WSBLOCK, 0, _MF_LITBLOCK, 0, 128, 1) == 0)
    {
     return;
    }
    _MF_LCDATA.colonPosition = 0;
    _MF_LCDATA.index = 1;
    // Keeps overwriting colonPosition, so it ends at the last colon in the 128 bytes.
    while (true)
    {
     if (_MF_LCDATA.index > 128)
     {
      break;
     }
     if (@_MF_WSBLOCK[0 + _MF_LCDATA.index - 1] == (byte)':')
     {
      _MF_LCDATA.colonPosition = _MF_LCDATA.index;
     }
     _MF_LCDATA.index = _MF_LCDATA.index + 1;
    }
    if (_MF_LCDATA.colonPosition != 0)
    {
     if (Alphanumeric.CompareAlphaToAllAlpha(@_MF_WSBLOCK, 0, _MF_LITBLOCK, 0, _MF_LCDATA.colonPosition, 1) == 0)
     {
      Alphanumeric.MoveAlphaToAlpha(@_MF_WSBLOCK, 0, @_MF_WSBLOCK, 256, (int)(_MF_LCDATA.colonPosition - 1), (int)128);
     }
     else
     {
      Alphanumeric.MoveAlphaToAlpha(@_MF_WSBLOCK, 0, @_MF_WSBLOCK, 128, (int)(_MF_LCDATA.colonPosition - 1), (int)128);
      long _MF_TEMP2 = 128-(1 + _MF_LCDATA.colonPosition - 1);
      if (_MF_TEMP2<0)
      {
       throw new COBOLRefModOverflowException();
      }
      Alphanumeric.MoveAlphaToAlpha(@_MF_WSBLOCK, 1 + _MF_LCDATA.colonPosition - 1, @_MF_WSBLOCK, 256, (int)_MF_TEMP2, (int)128);
     }
    }
    else
    {
     // With no colon the whole text is taken as the port. Example "9000" leaves the host blank,
     // and the step below turns it into 127.0.0.1.
     Buffer.BlockCopy(@_MF_WSBLOCK, 0, @_MF_WSBLOCK, 256, 128);
    }
    if (Alphanumeric.CompareAlphaToAllAlpha(@_MF_WSBLOCK, 128, _MF_LITBLOCK, 0, 128, 1) == 0)
    {
     // Copies the 9 characters at literal offset 1 into the host field.
     Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 1, @_MF_WSBLOCK, 128, (int)9, (int)128);
    }
    _MF_LCDATA.spacePosition = 0;
    _MF_LCDATA.index = 1;
    while (true)
    {
     if (_MF_LCDATA.index > 128)
     {
      break;
     }
     // Only the first blank counts. Example: a blank at position 9 gives hostLength 8. A host with
     // no blank leaves hostLength as it was.
     if (_MF_LCDATA.spacePosition == 0)
     {
      if (@_MF_WSBLOCK[128 + _MF_LCDATA.index - 1] == (byte)' ')
      {
       _MF_LCDATA.spacePosition = _MF_LCDATA.index;
       _MF_LCDATA.spacePosition = _MF_LCDATA.spacePosition - 1;
       hostLength = _MF_LCDATA.spacePosition;
      }
     }
     _MF_LCDATA.index = _MF_LCDATA.index + 1;
    }
    // Parses the port text with NUMVAL, using the literal characters from offset 10, then takes up
    // to 9 integer digits. Example: "9000" followed by blanks gives port 9000.
    BigDecimal _MF_DEREF1= BigDecimal.NumVal(@_MF_WSBLOCK, 256, 128, _MF_LITBLOCK, 10);
    port = (System.UInt32)BigDecimal.GetInt(_MF_DEREF1, 9, 0);
    // The numeric flag is set last, from the host field as it now stands.
    this._MF_PERFORM_1270235_0(ref _MF_LCDATA);
   }
  }

  /// <summary>
  /// Takes the "host:port" text of the TCP event stream (its length in addressLength) and splits it
  /// with _MF_PERFORM_1270235_1; an empty host becomes the default 127.0.0.1.
  /// </summary>
  [SpecialName]
  private void _MF_PERFORM_1270235_3(ref _MF_LCTYPE_1 _MF_LCDATA)
  {
   Byte[] @_MF_WSBLOCK = this._MF_WSBLOCK;
   // Copies at most 128 bytes: an addressLength of 200 copies only the first 128.
   Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.addressBytes, _MF_LCDATA.addressIndex, @_MF_WSBLOCK, 0, _MF_LCDATA.addressLength < 128 ? _MF_LCDATA.addressLength : 128, 128);
   this._MF_PERFORM_1270235_1(ref _MF_LCDATA);
   // Always reports 0, even when no port was found.
   this.returnValue = 0L;
   _MF_LCDATA._MF_RETTEMP = this.returnValue;
  }

  /// <summary>
  /// Sends one event (code, value and the bufferSize-byte payload) to the configured host and port
  /// through QUADARO_DNTCP4. That sender takes a numeric IPv4 host only, so a host name is not
  /// sent and gives 1, as an unreachable runner does.
  /// </summary>
  [SpecialName]
  private Boolean _MF_PERFORM_1270235_4(ref _MF_LCTYPE_1 _MF_LCDATA)
  {
   Byte[] @_MF_WSBLOCK = this._MF_WSBLOCK;
   if (!this.IsNumericHost())
   {
    this.returnValue = 1L;
   }
   else
   {
    // Loads the sender on first use and caches it in _MF_CIPTR_1 for later sends.
    quadaro_tcp4_send sender = (quadaro_tcp4_send)(this._MF_CIPTR_1 = this._MF_CIPTR_1 ?? Control.Load(typeof(quadaro_tcp4_send).TypeHandle, this));
    // Passes the whole 128-byte host field together with hostLength, the port as an int, and a
    // reference of bufferSize bytes over the caller's payload.
    this.returnValue = sender.QUADARO_DNTCP4(new Reference(@_MF_WSBLOCK, 128, 128), this.hostLength, (int)this.port, _MF_LCDATA.eventCode, _MF_LCDATA.eventValue, new Reference(_MF_LCDATA.payloadBytes, _MF_LCDATA.payloadIndex, this.bufferSize), this.bufferSize);
   }
   _MF_LCDATA._MF_RETTEMP = this.returnValue;
   return this.returnValue == 0L;
  }

  [Callable]
  public Int64 cag(int eventCode,int eventValue,Reference payload) {
   _MF_LCTYPE_1 LCDATA = default;
   RunUnitThread _mf_rt = default(RunUnitThread);
   try {
    _mf_rt = Control.ProgramEnter(this);
    LCDATA._MF_LCBLOCK = Control.AllocateLocalStorage(_mf_rt,8);
    _MF_INITDAT_001361DB(ref LCDATA);
    Reference _MF_ALIAS3 = payload;
    LCDATA.payloadBytes = _MF_ALIAS3.Bytes;
    LCDATA.payloadIndex = _MF_ALIAS3.Index;
    LCDATA.addressBytes = null;
    LCDATA.addressIndex = 0;
    LCDATA.eventCode = eventCode;
    LCDATA.eventValue = eventValue;
   if (!this._MF_PERFORM_1270235_4(ref LCDATA)) return LCDATA._MF_RETTEMP;
   }
   finally
   {
    Control.ProgramExit(_mf_rt);
   }
   return LCDATA._MF_RETTEMP;
  }


  [Callable]
  public Int64 quadaro_ext_tcp(Reference address,int addressLength) {
   _MF_LCTYPE_1 LCDATA = default;
   RunUnitThread _mf_rt = default(RunUnitThread);
   try {
    _mf_rt = Control.ProgramEnter(this);
    LCDATA._MF_LCBLOCK = Control.AllocateLocalStorage(_mf_rt,8);
    _MF_INITDAT_001361DB(ref LCDATA);
    LCDATA.payloadBytes = null;
    LCDATA.payloadIndex = 0;
    Reference _MF_ALIAS4 = address;
    LCDATA.addressBytes = _MF_ALIAS4.Bytes;
    LCDATA.addressIndex = _MF_ALIAS4.Index;
   LCDATA.addressLength = addressLength;
   this._MF_PERFORM_1270235_3(ref LCDATA);
   return LCDATA._MF_RETTEMP;
   }
   finally
   {
    Control.ProgramExit(_mf_rt);
   }
  }

  [SpecialName]
  private void _MF_INITDAT_001361DB(ref _MF_LCTYPE_1 _MF_LCDATA)
  {
   Byte[] @_MF_WSBLOCK = this._MF_WSBLOCK;
   if (this._MF_FIRST_TIME_1 == 0)
   {
    this._MF_FIRST_TIME_1 = 1;
    Alphanumeric.InitBlock(@_MF_WSBLOCK, 0, (byte)32, 648);
    this.port = 0;
    this.hostLength = 0;
    this.bufferSize = 4096;
    this.statusCode = 0;
    this.errorCode = 0;
    this.returnValue = 0L;
   }
  }

  [SpecialName]
  private Boolean IsNumericHost()
  {
   Byte[] @_MF_WSBLOCK = this._MF_WSBLOCK;
   bool _MF_TEMP20;
   _MF_TEMP20 = (@_MF_WSBLOCK[384] == (byte)'y');
   return (_MF_TEMP20);
  }

  public quadaro_ev_tcp() {
   this._MF_FIRST_TIME_1 = 0;
   this._MF_WSBLOCK = new Byte[648];
  }

  /// <summary>
  /// The literal pool: a space (the blank test), the default host 127.0.0.1 and the NUMVAL
  /// decimal point and separator.
  /// </summary>
  static quadaro_ev_tcp() {
   // Pool offsets: the space at 0, the default host at 1–9, and the two NUMVAL characters at
   // 10–11.
   _MF_LITBLOCK = System.Text.Encoding.ASCII.GetBytes(" 127.0.0.1.,");
   Control.Init(typeof(quadaro_ev_tcp).TypeHandle);
  }
 }
}
