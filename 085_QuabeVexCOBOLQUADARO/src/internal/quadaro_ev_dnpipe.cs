/*
 * Sends numbered events to a local listener over a named pipe and returns a status code for each
 * one. quadaro_ext_pipe stores the trimmed pipe name on the instance, and bzq then uses that name
 * for each send, so the name must be set first. bzq packs a 12-byte header (event code, event
 * value, 4096) and a 4096-byte payload into one 4108-byte message, connects, writes it and reads a
 * single reply byte. The result is 0 when the listener answers 0, 1 when the connection fails, 2
 * for any other reply, and 0 without sending for event codes of 1000 or more.
 */
using QuabeVex.COBOL;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Pipes;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace QuabeVex.COBOL.QUADARO.@internal
{
 [Settings(49155, 7172, 0)]
 [Callable]
 [Charset("ASCII")]
 public partial class quadaro_ev_dnpipe: IObjectControl
 {
  /// <summary>
  /// Clears the first-time flag so the next entry reruns the initialization, which also forgets the
  /// stored pipe name.
  /// </summary>
  public void _MF_CANCEL()
  {
   if (this._MF_FIRST_TIME_1 != 0)
   {
    this._MF_FIRST_TIME_1 = 0;
   }
  }

  static quadaro_ev_dnpipe () {
   // Registers the type with the runtime before any instance is used.
   Control.Init(typeof(quadaro_ev_dnpipe).TypeHandle);
   for (;;) { return; }
  }

  /// <summary>
  /// Set by quadaro_ext_pipe and kept across calls; bzq opens a pipe by this name on every send.
  /// </summary>
  private String pipeName_001342C5;
  private Byte[] headerBuffer;
  private Byte[] payloadBuffer;
  private Byte[] messageBuffer;
  private Byte[] replyBuffer;
  private int pipeState;
  internal Int64 returnValue;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private ObjectControl _MF_control;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  protected internal IObjectControl _MF_CIPTR_1;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private int _MF_FIRST_TIME_1;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private Byte[] _MF_WSBLOCK;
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
  /// Per-call locals: each entry point builds a fresh copy and passes it by reference to the
  /// routine it runs.
  /// </summary>
  [StructLayout(LayoutKind.Auto)]
  private struct _MF_LCTYPE_1
  {
   public Int32 eventCode;
   public Int32 eventValue;
   public Byte[] payloadBytes;
   public Int32 payloadIndex;
   public Byte[] headerBytes;
   public Int32 headerIndex;
   public Byte[] pipeNameBytes;
   public Int32 pipeNameIndex;
   public Int32 pipeNameLength;
   public Byte[] _MF_LCBLOCK;
   public Int64 _MF_RETTEMP;
  };
  
  [SpecialName]
  private bool _MF_PERFORM_1261562_2(ref _MF_LCTYPE_1 _MF_LCDATA)
  {
   Byte[] @_MF_WSBLOCK = this._MF_WSBLOCK;
   {
    // Example: event code 1000 returns 0 at once, while 999 goes on to the pipe.
    if (_MF_LCDATA.eventCode >= 1000)
    {
     _MF_LCDATA._MF_RETTEMP = 0;
    }
    else
    {
     // New buffers on each call, so a null payload leaves 4096 zero bytes. 4108 is 12 header bytes
     // plus 4096 payload bytes.
     this.payloadBuffer = new Byte[4096];
     this.headerBuffer = new Byte[12];
     this.messageBuffer = new Byte[4108];
     // Header layout in working storage: event code at offset 0, value at 4, payload length 4096
     // at 8.
     Comp5.Store32bit(_MF_LCDATA.eventCode, @_MF_WSBLOCK, 0);
     Comp5.Store32bit(_MF_LCDATA.eventValue, @_MF_WSBLOCK, 4);
     Comp5.Store32bit(4096, @_MF_WSBLOCK, 8);
     {
      // Points headerBytes at offset 0 of working storage so the next copy takes the 12 header
      // bytes just stored.
      ref _MF_LCTYPE_1 @_MF_ATEMP1_ = ref _MF_LCDATA;
      byte[] @_MF_TEMP = @_MF_WSBLOCK; int @_MF_IDX = 0;
      @_MF_ATEMP1_.headerBytes = @_MF_TEMP;
      _MF_LCDATA.headerIndex = @_MF_IDX;
     }
     this.headerBuffer = Helper.MoveAlphaToByteArray(_MF_LCDATA.headerBytes, _MF_LCDATA.headerIndex, (int)12);
     if (_MF_LCDATA.payloadBytes != null)
     {
      // Always asks for 4096 bytes from the caller's payload, starting at its index.
      this.payloadBuffer = Helper.MoveAlphaToByteArray(_MF_LCDATA.payloadBytes, _MF_LCDATA.payloadIndex, (int)4096);
     }
    
     System.Buffer.BlockCopy(this.headerBuffer, 0, this.messageBuffer, 0, 12);
     System.Buffer.BlockCopy(this.payloadBuffer, 0, this.messageBuffer, 12, 4096);
     
     // "." selects the local machine. The pipe is opened fresh for each event and closed after the
     // reply.
     NamedPipeClientStream pipeClient = new NamedPipeClientStream(".", this.pipeName_001342C5, PipeDirection.InOut, PipeOptions.None);

     try {
         // Waits at most 500 ms. Each of the three failures below ends the call with status 1
         // before anything is written.
         pipeClient.Connect(500);
     }
     catch (InvalidOperationException e) {
         _MF_LCDATA._MF_RETTEMP = 1;
         return true;
     }
     catch (IOException e) {
         _MF_LCDATA._MF_RETTEMP = 1;
         return true;
     }
     catch (TimeoutException e) {
         _MF_LCDATA._MF_RETTEMP = 1;
         return true;
     }

     // The whole message goes out in one write, and the reply is exactly one status byte.
     pipeClient.Write(this.messageBuffer, 0, 4108);
     this.replyBuffer = new Byte[1];
     // If Read returns no bytes, the reply byte keeps its initial 0, which counts as success
     // below.
     pipeClient.Read(this.replyBuffer, 0, 1);
     pipeClient.Close();

     if (this.replyBuffer[0] == 0)
     {
      _MF_LCDATA._MF_RETTEMP = 0;
     }
     else
     {
      _MF_LCDATA._MF_RETTEMP = 2;
     }
    }
   }
   return true;
  }


  /// <summary>
  /// Takes the name of the pipe the runner listens on (its length in pipeNameLength, trailing
  /// spaces dropped); later events are sent to it.
  /// </summary>
  [SpecialName]
  private void _MF_PERFORM_1261562_1(ref _MF_LCTYPE_1 _MF_LCDATA)
  {
   this.pipeName_001342C5 = Helper.MoveAlphaToString(_MF_LCDATA.pipeNameBytes, _MF_LCDATA.pipeNameIndex, _MF_LCDATA.pipeNameLength, this).TrimEnd();
   // This step always reports 0; the name is not checked here.
   this.returnValue = 0L;
   _MF_LCDATA._MF_RETTEMP = this.returnValue;
  }

  [Callable]
  public Int64 bzq(int eventCode,int eventValue,Reference payload) {
   _MF_LCTYPE_1 LCDATA = default;
   RunUnitThread _mf_rt = default(RunUnitThread);
   try {
    _mf_rt = Control.ProgramEnter(this);
    LCDATA._MF_LCBLOCK = Control.AllocateLocalStorage(_mf_rt,8);
    // Initializes working storage only on the first entry, or on the first entry after _MF_CANCEL.
    _MF_INITDAT_00133FFA(ref LCDATA);
    Reference _MF_ALIAS1 = payload;
    LCDATA.payloadBytes = _MF_ALIAS1.Bytes;
    LCDATA.payloadIndex = _MF_ALIAS1.Index;
    LCDATA.headerBytes = null;
    LCDATA.headerIndex = 0;
    LCDATA.pipeNameBytes = null;
    LCDATA.pipeNameIndex = 0;
    LCDATA.eventCode = eventCode;
    LCDATA.eventValue = eventValue;
    if (!this._MF_PERFORM_1261562_2(ref LCDATA)) return LCDATA._MF_RETTEMP;
   }
   finally
   {
    Control.ProgramExit(_mf_rt);
   }
   return LCDATA._MF_RETTEMP;
  }


  [Callable]
  public Int64 quadaro_ext_pipe(Reference pipeName,int pipeNameLength) {
   _MF_LCTYPE_1 LCDATA = default;
   RunUnitThread _mf_rt = default(RunUnitThread);
   try {
    _mf_rt = Control.ProgramEnter(this);
    LCDATA._MF_LCBLOCK = Control.AllocateLocalStorage(_mf_rt,8);
    _MF_INITDAT_00133FFA(ref LCDATA);
    LCDATA.payloadBytes = null;
    LCDATA.payloadIndex = 0;
    LCDATA.headerBytes = null;
    LCDATA.headerIndex = 0;
    Reference _MF_ALIAS2 = pipeName;
    LCDATA.pipeNameBytes = _MF_ALIAS2.Bytes;
    LCDATA.pipeNameIndex = _MF_ALIAS2.Index;
    LCDATA.pipeNameLength = pipeNameLength;
    this._MF_PERFORM_1261562_1(ref LCDATA);
    return LCDATA._MF_RETTEMP;
   }
   finally
   {
    Control.ProgramExit(_mf_rt);
   }
  }

  [SpecialName]
  private void _MF_INITDAT_00133FFA(ref _MF_LCTYPE_1 _MF_LCDATA)
  {
   Byte[] @_MF_WSBLOCK = this._MF_WSBLOCK;
   if (this._MF_FIRST_TIME_1 == 0)
   {
    this._MF_FIRST_TIME_1 = 1;
    Alphanumeric.InitBlock(@_MF_WSBLOCK, 0, (byte)32, 272);
    this.pipeName_001342C5 = null;
    this.headerBuffer = null;
    this.payloadBuffer = null;
    this.messageBuffer = null;
    this.replyBuffer = null;
    this.pipeState = 0;
    this.returnValue = 0L;
   }
  }

  /// <summary>
  /// Allocates working storage; it is filled on the first entry.
  /// </summary>
  public quadaro_ev_dnpipe() {
   this._MF_FIRST_TIME_1 = 0;
   this._MF_WSBLOCK = new Byte[272];
  }
 }
}
