/*
 * Names the native debug engine libraries and their export names, and declares P/Invoke bindings
 * for a group of the exports. Every DllImport here uses Cdecl, where the caller cleans the stack,
 * so each declared signature must match the native one exactly or the stack is corrupted on
 * return. With no EntryPoint setting, the runtime binds each extern by its method name, so the
 * method names must equal the export strings.
 */
using System;
using System.Runtime.InteropServices;
using CallingConvention = System.Runtime.InteropServices.CallingConvention;


namespace QuabeVex.Debugger.Shared.Native
{
    public static class Entrypoints
    {
        /// <summary>
        /// Two library names are kept; the DllImport attributes below all name DllName.
        /// </summary>
        public const string DllName64 = "cobdebugengine64.dll";
        public const string DllName = "cobdebugengine.dll";
        /// <summary>
        /// Each constant's value is spelled exactly like its identifier, so a lookup by export name
        /// must use the same upper-case text.
        /// </summary>
        internal const string DEBUGINIT = "DEBUGINIT";
        internal const string DEBUGCONNECTREMOTE = "DEBUGCONNECTREMOTE";
        internal const string DEBUGESCONNECT = "DEBUGESCONNECT";
        internal const string DEBUGABORTCONNECT = "DEBUGABORTCONNECT";
        internal const string EVENTGETCONNECTEDINFO = "EVENTGETCONNECTEDINFO";
        internal const string DEBUGESGETMFCCERROR = "DEBUGESGETMFCCERROR";
        internal const string DEBUGSTART = "DEBUGSTART";
        internal const string DEBUGCLOSEREMOTE = "DEBUGCLOSEREMOTE";
        internal const string EVENTGETREALPROCESSID = "EVENTGETREALPROCESSID";
        internal const string EVENTGETREALTHREADID = "EVENTGETREALTHREADID";
        internal const string EVENTGETRTSERRORINFO = "EVENTGETRTSERRORINFO";
        internal const string EVENTGETFUNCERRORINFO = "EVENTGETFUNCERRORINFO";
        internal const string CLEARSYNCEVENT = "CLEARSYNCEVENT";
        internal const string FREECONTEXTID = "FREECONTEXTID";
        internal const string EVENTGETFRAMEENUM = "EVENTGETFRAMEENUM";
        internal const string GETFRAMECOUNT = "GETFRAMECOUNT";
        internal const string GETNEXTFRAME = "GETNEXTFRAME";
        internal const string DEBUGSTEP = "DEBUGSTEP";
        internal const string DEBUGSTOP = "DEBUGSTOP";
        internal const string DEBUGEXECUTE = "DEBUGEXECUTE";
        internal const string DEBUGINTERRUPT = "DEBUGINTERRUPT";
        internal const string DEBUGCONTINUE = "DEBUGCONTINUE";
        internal const string PARSEEXPRESSION = "PARSEEXPRESSION";
        internal const string EVALUATEEXPRALLOCDATA = "EVALUATEEXPRALLOCDATA";
        /// <summary>
        /// Names ending in 2 or 3 are exports separate from their unsuffixed counterparts, and each
        /// needs its own matching signature.
        /// </summary>
        internal const string EVALUATEEXPRALLOCDATA2 = "EVALUATEEXPRALLOCDATA2";
        internal const string GETMOREEXPRALLOCDATA2 = "GETMOREEXPRALLOCDATA2";
        internal const string CREATEPENDINGBP = "CREATEPENDINGBP";
        internal const string BINDPENDINGBP = "BINDPENDINGBP";
        internal const string DELETEPENDINGBP = "DELETEPENDINGBP";
        internal const string ENABLEBP = "ENABLEBP";
        internal const string EVENTGETBPINFO = "EVENTGETBPINFO";
        internal const string EVENTGETBREAKUNBINDINFO = "EVENTGETBREAKUNBINDINFO";
        internal const string EVENTGETBPERRORINFO = "EVENTGETBPERRORINFO";
        internal const string SETPASSCOUNT = "SETPASSCOUNT";
        internal const string GETHITCOUNT = "GETHITCOUNT";
        internal const string SETBPCONDITION = "SETBPCONDITION";
        internal const string CHILDEXPRESSION = "CHILDEXPRESSION";
        internal const string BROTHEREXPRESSION = "BROTHEREXPRESSION";
        internal const string UPDATEEXPRESSION = "UPDATEEXPRESSION";
        internal const string NEXTTABLEEXPRALLOCDATA2 = "NEXTTABLEEXPRALLOCDATA2";
        internal const string DEBUGTERMINATE = "DEBUGTERMINATE";
        internal const string SEEKSTMTFRAME = "SEEKSTMTFRAME";
        internal const string COMPARESAMEFRAME = "COMPARESAMEFRAME";
        internal const string EVENTGETFAILCODE = "EVENTGETFAILCODE";
        internal const string EVENTGETCCIERRORINFO = "EVENTGETCCIERRORINFO";
        internal const string FIRSTCODECONTEXT = "FIRSTCODECONTEXT";
        internal const string NEXTCODECONTEXT = "NEXTCODECONTEXT";
        internal const string CANSETNEXTSTMT = "CANSETNEXTSTMT";
        internal const string SETNEXTSTMT = "SETNEXTSTMT";
        internal const string SETSYMBOLPATH = "SETSYMBOLPATH";
        internal const string EVENTGETMODULEINFO = "EVENTGETMODULEINFO";
        internal const string EVENTGETDEBUGSTRINGINFO = "EVENTGETDEBUGSTRINGINFO";
        internal const string DEBUGESLISTREGIONS = "DEBUGESLISTREGIONS";
        internal const string DEBUGSERVICELISTREGIONS = "DEBUGSERVICELISTREGIONS";
        internal const string DEBUGESGETCICSMATCHID = "DEBUGESGETCICSMATCHID";
        internal const string DEBUGESGETWSMATCHID = "DEBUGESGETWSMATCHID";
        internal const string DEBUGESGETJCLMATCHID = "DEBUGESGETJCLMATCHID";
        internal const string DEBUGESGETIMSMATCHID = "DEBUGESGETIMSMATCHID";
        internal const string DEBUGESGETANYMATCHID = "DEBUGESGETANYMATCHID";
        internal const string DEBUGESISDEBUGENABLED = "DEBUGESISDEBUGENABLED";
        internal const string DEBUGESGETBITSIZE = "DEBUGESGETBITSIZE";
        internal const string DEBUGDETACH = "DEBUGDETACH";
        internal const string DEBUGESDELETEMATCH = "DEBUGESDELETEMATCH";
        internal const string THREADGETFRAMEENUM = "THREADGETFRAMEENUM";
        internal const string THREADGETDETAILS = "THREADGETDETAILS";
        internal const string THREADFREEZE = "THREADFREEZE";
        internal const string THREADTHAW = "THREADTHAW";
        internal const string DEBUGREADMEM = "DEBUGREADMEM";
        internal const string DEBUGWRITEMEM = "DEBUGWRITEMEM";
        internal const string GETPROCESSLIST = "GETPROCESSLIST";
        internal const string PARSEEXPRESSIONINCONTEXT = "PARSEEXPRESSIONINCONTEXT";
        internal const string DEBUGSERVICELISTREGIONS2 = "DEBUGSERVICELISTREGIONS2";
        internal const string GETHITCOUNTANDENABLEMENT = "GETHITCOUNTANDENABLEMENT";
        internal const string NEWEXPRESSIONENUM = "NEWEXPRESSIONENUM";
        internal const string GETEXPRESSIONCOUNT = "GETEXPRESSIONCOUNT";
        internal const string GETNEXTEXPRESSION = "GETNEXTEXPRESSION";
        internal const string EVENTGETDETACHFLAG = "EVENTGETDETACHFLAG";
        internal const string EVENTGETDESTROYREASON = "EVENTGETDESTROYREASON";
        internal const string EVENTGETWPINFO = "EVENTGETWPINFO";
        internal const string EVENTGETDETACHFLAG2 = "EVENTGETDETACHFLAG2";
        internal const string EVENTGETDESTROYREASON2 = "EVENTGETDESTROYREASON2";

        internal const string SETHITCOUNT = "SETHITCOUNT";
        internal const string PARSEEXPRESSIONINCONTEXT2 = "PARSEEXPRESSIONINCONTEXT2";

        internal const string EVENTGETBPINFO2 = "EVENTGETBPINFO2";

        internal const string ASSIGNLINKAGEITEM = "ASSIGNLINKAGEITEM";
        internal const string EVENTGETMODULEINFO3 = "EVENTGETMODULEINFO3";
        internal const string GETCICSCHANNELS = "GETCICSCHANNELS";
        internal const string GETCICSCONTAINERS = "GETCICSCONTAINERS";
        internal const string GETCICSCONTAINERDATA = "GETCICSCONTAINERDATA";
        internal const string EVENTGETUSERINFO = "EVENTGETUSERINFO";
        internal const string SETWPPASSCOUNT = "SETWPPASSCOUNT";
        internal const string SETWPCONDITION = "SETWPCONDITION";
        internal const string GETEXPRESSIONDETAIL3 = "GETEXPRESSIONDETAIL3"; 
    }


    /// <summary>
    /// Groups the connection and start-up externs; all its members are internal, so only this
    /// assembly calls them directly.
    /// </summary>
    public static class cobdebugengine32
  {
    /// <summary>
    /// The two callback delegates are marshalled to native function pointers; the caller must keep
    /// the delegate objects referenced for as long as the engine may call them, or the garbage
    /// collector can free them.
    /// </summary>
    [DllImport(Entrypoints.DllName, CallingConvention = CallingConvention.Cdecl)]
    internal static extern void DEBUGINIT(ref Handshake handShake, EngineEventCallBack eventData, EngineEventTextCallBack getLine,
        ref ExtraConfig extraConfig);

    /// <summary>
    /// Strings marshal as ANSI because no CharSet is given, and processHandle is ref, so the engine
    /// can write a handle back into the caller's variable.
    /// </summary>
    [DllImport(Entrypoints.DllName, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int DEBUGCONNECTREMOTE(Int32 connectType, string machineName, string serverName, ref long processHandle, ref Handshake handShake,
      EngineEventCallBack eventData, EngineEventTextCallBack getLine);


    /// <summary>
    /// Takes an endpoint string in place of the connect type and machine name, with the same handle
    /// and callback parameters as DEBUGCONNECTREMOTE.
    /// </summary>
    [DllImport(Entrypoints.DllName, CallingConvention = CallingConvention.Cdecl)]

    internal static extern int DEBUGESCONNECT(string endPoint, string serverName, ref long processHandle, ref Handshake handShake,
      EngineEventCallBack eventData, EngineEventTextCallBack getLine);

    /// <summary>
    /// Aborting takes the process handle by ref, as the connect calls do.
    /// </summary>
    [DllImport(Entrypoints.DllName, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int DEBUGABORTCONNECT(ref long processHandle);


    /// <summary>
    /// OSInformation is a Pack = 1 sequential struct, so its declared field order must match the
    /// native record it is filled from.
    /// </summary>
    [DllImport(Entrypoints.DllName, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int EVENTGETCONNECTEDINFO(ref DBID eventId, ref Handshake handShake, ref OSInformation osInfo);

    /// <summary>
    /// errorText is a pointer passed by value, so the text can only land in a buffer the caller
    /// allocated beforehand.
    /// </summary>
    [DllImport(Entrypoints.DllName, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int DEBUGESGETMFCCERROR(int errorCode, IntPtr errorText);   
  }

  /// <summary>
  /// Holds the CICS channel and container externs together with EVENTGETUSERINFO, bound to the same
  /// DllName.
  /// </summary>
  public static class cobdebugengine32_R14
  {
     /// <summary>
     /// The count arrives as a ushort through ref, and channels and channelDetails come back as raw
     /// pointers that managed code must read itself, for example with Marshal.
     /// </summary>
     [DllImport(Entrypoints.DllName, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int GETCICSCHANNELS(ref long processHandle, ref ushort channelCount, ref IntPtr channels,ref IntPtr channelDetails);

    /// <summary>
    /// channelName is an IntPtr, so the caller converts the name to native memory before the call.
    /// </summary>
    [DllImport(Entrypoints.DllName, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int GETCICSCONTAINERS(ref long processHandle,IntPtr channelName, ref ushort containerCount, ref IntPtr containerNames);


    /// <summary>
    /// Returns several values through ref at once: a 64-bit dataPtr, the length, the CCSID, the
    /// type and an access byte.
    /// </summary>
    [DllImport(Entrypoints.DllName, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int GETCICSCONTAINERDATA(ref long processHandle, IntPtr channelName ,IntPtr containerName ,ref ulong dataPtr, ref uint len,ref uint ccsid, ref uint type,ref byte access);

        /// <summary>
        /// Writes a message code and flags as uint, plus two raw pointers whose contents the caller
        /// reads separately.
        /// </summary>
        [DllImport(Entrypoints.DllName, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int EVENTGETUSERINFO(ref DBID eventId, ref uint messageCode, ref uint flags, ref IntPtr ptr,ref IntPtr ptr2);
  
    
  }

}
