using System;
using System.Runtime.InteropServices;

namespace QuabeVex.COBOL.FileHandler
{
/// <summary>
/// The ASCII charset attribute means alphanumeric data in this program is handled as ASCII bytes.
/// The values in Settings are passed through as they stand.
/// </summary>
[QuabeVex.COBOL.Info.Callable]
[QuabeVex.COBOL.Info.Charset("ASCII")]
[QuabeVex.COBOL.Info.Settings(16387, 6148, 0)]
public class FHXSCOMP : QuabeVex.COBOL.Program.IObjectControl
{
    /// <summary>
    /// These fields start at zero for every new instance. _MF_CANCEL does not reset them, so they
    /// keep their values across a cancel.
    /// </summary>
    private ushort ushortField1 = 0;
	private ushort ushortField2 = 0;
	private ushort ushortField3 = 0;
	private byte   byteField1 = 0;
	private byte   byteField2 = 0;
	private uint   uintField = 0;
	private byte   byteField3 = 0;
	/// <summary>
	/// intField has no initialiser, so it starts at the default zero. It is internal, so other
	/// types in the assembly can read and write it.
	/// </summary>
	internal int   intField;

	#region IObjectControl Members

    /// <summary>
    /// Control block for this program instance. The setter replaces it outright, so whoever assigns
    /// it decides which block the instance uses.
    /// </summary>
    private QuabeVex.COBOL.Program.ObjectControl _MF_control;

    /// <summary>
    /// Readonly accessor into the object control block for this program.
    /// </summary>
    public virtual QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL
    {
        get { return _MF_control; }
        set { _MF_control = value; }
    }


    [System.Runtime.CompilerServices.SpecialName]
    internal void _MF_DUMMY()
    {
    }


    /// <summary>
    /// Cancel resources associated with the COBOL program.
    /// </summary>
    public void _MF_CANCEL()
    {
        // The test keeps cancel harmless when repeated. Calling it twice, or before the program
        // has run, leaves the flag at zero.
        if (_MF_FIRST_TIME_1 != 0)
        {
            // Zero here is the same value the constructor sets, so a cancelled program is back in
            // its freshly constructed first-time state.
            _MF_FIRST_TIME_1 = 0;
        }
    }

    #endregion
	#region Program Data

    /// <summary>
    /// First-time flag for this program. Only zero is ever assigned in the code shown, by both the
    /// constructor and _MF_CANCEL.
    /// </summary>
    private int _MF_FIRST_TIME_1;

    /// <summary>
    /// Constructor for the programs/classes in the assembly.
    /// </summary>
    public FHXSCOMP()
    {
        // This sets the flag explicitly rather than relying on the default, so construction and
        // cancel agree on the starting state.
        _MF_FIRST_TIME_1 = 0;
        // Each instance gets its own 40-byte local-storage block, so separate instances never
        // share this storage. The size is fixed, and any offsets into it must stay below 40.
        _MF_WSBLOCK = new byte[40];
    }

    #region Working Storage


    /// <summary>
    /// Class fields maintaining state for performs.
    /// </summary>
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Auto)]
    private struct _MF_LCTYPE_1
    {
        /// <summary>
        /// Class Field of 'SENDDATA' in Working-Storage.
        /// </summary>
        /// <remarks>
        /// PIC X(70000)
        /// USAGE DISPLAY. 
        /// </remarks>
        public byte[] sendData;

        /// <summary>
        /// Class Field of 'SENDSIZE' in Working-Storage.
        /// </summary>
        /// <remarks>
        /// PIC 9(9)
        /// USAGE COMP-5. 
        /// </remarks>
        public int sendSize;

        /// <summary>
        /// Class Field of 'RECVDATA' in Working-Storage.
        /// </summary>
        /// <remarks>
        /// PIC X(70000)
        /// USAGE DISPLAY. 
        /// </remarks>
        public byte[] recvData;

        /// <summary>
        /// Class Field of 'RECVSIZE' in Working-Storage.
        /// </summary>
        /// <remarks>
        /// PIC 9(9)
        /// USAGE COMP-5. 
        /// </remarks>
        public int recvSize;

        /// <summary>
        /// Class Field of 'ERRORSIZE' in Working-Storage.
        /// </summary>
        public byte errorSize;

        /// <summary>
        /// Thread ID of the thread in which a PERFORM statement was
        /// executed. 
        /// </summary>
        public QuabeVex.COBOL.Program.RunUnitThread _MF_THREAD_ID;
    }

    /// <summary>
    /// Class Field of 'LCTYPE' in Local-Storage.
    /// </summary>
    private byte[] _MF_WSBLOCK;

    /// <summary>
    /// Class Field of 'LITBLOCK' in a COBOL program.
    /// </summary>
    /// <remarks>
    /// This literal block will be used to create a single byte array
    /// for literals in a program.
    /// </remarks>
    private static readonly byte[] _MF_LITBLOCK = new byte[] { 32, 0, 32, 0, 32, 0, 32, 0, 49, 0, 48, 0, 57, 0, 54, 0, 53, 0, 50, 0, 51, 0, 32, 0, 32, 0, 49, 0, 52, 0, 55, 0, 32, 0, 32, 0, 48, 0, 0, 0, 0, 0, 32, 0, 32, 0, 32, 0, 32, 0, 0, 0, 0, 0, 32, 0, 32, 0, 0, 0, 0, 0, 32, 0, 32, 0, 32, 0, 32, 0, 32, 0, 32, 0, 32, 0, 32, 0, 32, 0, 32, 0, 32, 0, 32, 0, 32, 0, 32, 0, 32, 0, 32, 0, 32, 0, 32, 0, 32, 0, 32, 0, 0, 0, 0, 0, 32, 0, 32, 0, 32, 0, 32, 0, 0, 0, 0, 0, 32, 0, 32, 0, 0, 0, 0, 0, 32, 0, 32, 0, 32, 0, 32, 0, 32, 0, 32, 0, 32, 0, 32, 0, 32, 0, 32, 0, 32, 0, 32, 0, 32, 0, 32, 0, 32, 0, 32, 0, 32, 0, 32, 0, 32, 0, 32, 0, 32, 0, 32, 0, 32, 0, 32, 0, 32, 0, 32, 0, 32, 0, 32, 0, 32, 0, 32, 0, 32, 0, 32, 0, 32, 0, 32, 0, 32, 0, 32, 0, 32, 0, 32, 0, 32, 0, 32, 0, 32, 0, 32, 0, 32, 0, 32, 0, 32, 0, 32, 0 };

    #endregion

    #endregion
}
}

	/// <summary>
	/// Native entry points of the TCP client library. All of them use Cdecl, so the caller clears
	/// the stack. SetLastError is true, so Marshal.GetLastWin32Error can be read right after a
	/// call, before any other interop call overwrites it. Parameters declared ref ulong, ref int or
	/// ref uint map to the pointer types listed above each method. The native side may write
	/// through them, so callers must read them back after the call. IntPtr parameters are raw
	/// addresses. The memory they point to must stay pinned or otherwise fixed, and large enough
	/// for the native side, until the call returns. Every method returns an int status from the
	/// library.
	/// </summary>
	internal class Module
	{
/// Return Type: int
///A_0: unsigned char*
    [DllImportAttribute("CCITCP.DLL", EntryPoint="CCITCP", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    public static extern  int CCITCP(IntPtr A_0) ;
    

/// Return Type: int
///A_0: uint64*
    [DllImportAttribute("CCITCP.DLL", EntryPoint="CCI_TCP_Closeclient", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    public static extern  int CCI_TCP_Closeclient(ref ulong A_0) ;
    

/// Return Type: int
///A_0: char*
///A_1: unsigned char*
///A_2: int*
    [DllImportAttribute("CCITCP.DLL", EntryPoint="CCI_TCP_Geterror", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    public static extern  int CCI_TCP_Geterror(IntPtr A_0,
                                               IntPtr A_1,
                                               IntPtr A_2) ;
    

/// Return Type: int
///A_0: char*
///A_1: char*
///A_2: uint64*
///A_3: int*
///A_4: unsigned int*
    [DllImportAttribute("CCITCP.DLL", EntryPoint="CCI_TCP_Initclient", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    public static extern  int CCI_TCP_Initclient(IntPtr A_0,
                                                 IntPtr A_1,
                                                 ref ulong A_2,
                                                 ref int A_3,
                                                 ref uint A_4) ;
    

/// Return Type: int
///A_0: uint64*
///A_1: char*
///A_2: char*
///A_3: uint64*
///A_4: int*
///A_5: unsigned int*
    [DllImportAttribute("CCITCP.DLL", EntryPoint="CCI_TCP_Receive", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    public static extern  int CCI_TCP_Receive(ref ulong A_0,
                                              IntPtr A_1,
                                              IntPtr A_2,
                                              ref ulong A_3,
                                              ref int A_4,
                                              ref uint A_5) ;
    
    
    /// Return Type: int
    ///A_0: uint64*
    ///A_1: int*
    ///A_2: unsigned int*
    [DllImportAttribute("CCITCP.DLL", EntryPoint="CCI_TCP_Resumeclient", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    public static extern  int CCI_TCP_Resumeclient(ref ulong A_0,
                                                   ref int A_1,
                                                   ref uint A_2) ;
    
    /// Return Type: int
        ///A_0: uint64*
        ///A_1: char*
        ///A_2: uint64*
        ///A_3: int*
        ///A_4: unsigned int*
    [DllImportAttribute("CCITCP.DLL", EntryPoint="CCI_TCP_Send", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    public static extern  int CCI_TCP_Send(ref ulong A_0,
                                           IntPtr A_1,
                                           ref ulong A_2,
                                           ref int A_3,
                                           ref uint A_4) ;

    /// Return Type: int
        ///A_0: uint64*
    [DllImportAttribute("CCITCP.DLL", EntryPoint="CCI_TCP_Suspendclient", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    public static extern  int CCI_TCP_Suspendclient(ref ulong A_0) ;
    
    /// Return Type: int
        ///A_0: unsigned int*
        ///A_1: unsigned int*
    [DllImportAttribute("CCITCP.DLL", EntryPoint="CCI_TCP_Timeout", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    public static extern  int CCI_TCP_Timeout(ref uint A_0,
                                              ref uint A_1) ;
    
    /// Return Type: int
        ///A_0: int*
        ///A_1: int*
        ///A_2: unsigned int*
    [DllImportAttribute("CCITCP.DLL", EntryPoint="CCI_TCP_Trace", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    public static extern  int CCI_TCP_Trace(IntPtr A_0,
                                            IntPtr A_1,
                                            ref uint A_2) ;

    /// Return Type: int
        ///A_0: uint64*
        ///A_1: char*
        ///A_2: uint64*
        ///A_3: char*
        ///A_4: uint64*
        ///A_5: unsigned int*
    [DllImportAttribute("CCITCP.DLL", EntryPoint="CCI_TCP_Transact", SetLastError=true, CallingConvention=CallingConvention.Cdecl)]
    public static extern  int CCI_TCP_Transact(ref ulong A_0,
                                               IntPtr A_1,
                                               ref ulong A_2,
                                               IntPtr A_3,
                                               ref ulong A_4,
                                               ref uint A_5) ;
    }
