/*
 * Bridges COBOL XML statements to the native cobxmlext.dll library through P/Invoke. Each public
 * XML_ method turns the statement's arguments into the ANSI strings, buffers and argument structs
 * that the matching native entry point expects, then calls it; the arguments are either strings
 * with explicit sizes or COBOL data items passed as Reference. Output-producing methods write
 * results back into the caller's arguments when native code returns zero or a negative value.
 * Every XML_ method runs under one static lock, and all but XML_GetUniqueID first register, once
 * per instance, a callback that walks the run unit's call stack so native code can learn the
 * calling COBOL program's name and module path. Text results are copied out of native memory into
 * managed byte arrays that stay registered in a static set, with the COBOL program given a pointer
 * to them, until XML_FreeText drops them.
 */
using QuabeVex.COBOL.Program;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;
using QuabeVex.COBOL.Runtime.Common;


namespace QuabeVex.COBOL.XmlExtensions
{
    /// <summary>
    /// This class contains generated code from an XML Extension Module and are called from a COBOL program.
    /// </summary>
    public class QuabeVexCOBOLXmlExtensions
    {
        #region create library structure

        //  M_ARG_ENTRY for Calls to XML_SetXSLParameter
        //
        //       static maa_arg[]  for packed-decimal parameter:
        //       #define ARGUMENT_ENTRY_TYPE                152  /* 0x9800 */
        //
        //       static maa_arg[]  for unsigned-display parameter:
        //       #define ARGUMENT_ENTRY_TYPE                 24  /* 0x1800 */
        //
        //       static maa_arg[]  for zero-terminated character data
        //       #define ARGUMENT_ENTRY_TYPE                 17  /* 0x1100 */
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct M_ARG_ENTRY
        {
            /// <summary>
            /// Argument entry sent to the native XSL parameter call with one-byte packing, so the
            /// string pointer, 4-byte length, 2-byte type, digit count and scale sit back to back
            /// with no padding; the string goes across as a pointer to a null-terminated ANSI copy
            /// made for the call.
            /// </summary>
            [MarshalAs(UnmanagedType.LPStr)]
            public string a_address;
            /// <summary>
            /// Number of characters in the value, not counting the terminating null; callers set it
            /// from the COBOL item's length or from the converted string's length.
            /// </summary>
            public uint a_length;
            /// <summary>
            /// Data type code: XML_SetXSLParameter takes it from the top byte of the item's
            /// descriptor, while XML_NewSetXSLParameter always sends 152.
            /// </summary>
            public ushort a_type;
            /// <summary>
            /// Digit count: XML_SetXSLParameter derives it from descriptor bits 16 to 21 plus one,
            /// while XML_NewSetXSLParameter sends 0.
            /// </summary>
            public byte a_digits;
            /// <summary>
            /// Scale, signed so negative values fit; both callers in this class send 0.
            /// </summary>
            public sbyte a_scale;
        }

        /// <summary>
        /// Variant entry whose address field is an inline one-byte array rather than a string
        /// pointer; with no StructLayout attribute it gets the C# default sequential layout and
        /// default packing, so its field offsets can differ from those of the packed M_ARG_ENTRY.
        /// </summary>
        public struct M_ARG_ENTRY_NEW
        {
            /// <summary>
            /// ByValArray with SizeConst 1 reserves exactly one byte inside the struct for the
            /// address field instead of a pointer.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)] 
            public byte[] a_address;
            public uint a_length;
            public ushort a_type;
            public byte a_digits;
            public sbyte a_scale;
        }

        /// <summary>
        /// Signature of the callback that native code calls to identify the calling program; it
        /// uses StdCall, unlike the Cdecl imports below, and both outputs are marshaled back as
        /// BSTRs holding ANSI text.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate Int32 GetCallingProgramInfoCallback([Out][MarshalAs(UnmanagedType.AnsiBStr)] out string ProgName, [Out][MarshalAs(UnmanagedType.AnsiBStr)] out string PathName); // Called from DLL

        /// <summary>
        /// Kept in a static readonly field so the delegate stays reachable, and the function
        /// pointer given to XMLMSetManagedCallbacks stays valid, for the life of the application
        /// domain; every instance registers this same delegate.
        /// </summary>
        private static readonly GetCallingProgramInfoCallback _callingProgramInfoCallbackDelegate = (out string ProgName, out string PathName) =>
        {
            // Both outputs start empty so that a call with no frames on the stack still returns
            // defined strings and 0.
            ProgName = PathName = "";
            var runUnit = RunUnit.GetCurrentRunUnitThread();
            var moduleThread = RunUnit.GetCurrentRunUnit();

            // Get position from end of call stack of first program that is not this one.
            var top = -1;
            // Counts consecutive non-null frames from index 0, stopping at the array length; with
            // three frames filled top ends at 3, and with an empty stack it ends at 0 so the walk
            // below never runs.
            while (++top < runUnit.CallStack.Length && runUnit.PeekCallStack(top) != null)
            {
            }
            // Becomes true once a frame from this library is seen, so the next frame down is the
            // one reported.
            var mustBeThisLib = false;
            // The walk goes from the top of the stack downward. Once a frame from
            // QuabeVex.COBOL.XMLExtensions.dll is seen, the next frame down is reported; if none
            // is found, frame 0 is reported.
            while (--top >= 0)
            {
                // Module of the program type in this frame, used both for the library-name test
                // and for the reported path.
                var module = runUnit.PeekCallStack(top).ProgramType.Module;
                // The top == 0 test comes before the library-name test, so frame 0 is reported
                // even when it belongs to the library itself. Example: frames 0 MAIN, 1 SUB, 2 a
                // type from QuabeVex.COBOL.XMLExtensions.dll; top starts at 3, frame 2 sets the
                // flag, and frame 1 is reported as SUB.
                if (mustBeThisLib || top == 0)
                {
                    // Reports the full type name of the program in this frame and the fully
                    // qualified path of its module file.
                    ProgName = runUnit.PeekCallStack(top).ProgramType.FullName;
                    PathName = module.FullyQualifiedName;
                    break;
                }
                // Case-insensitive exact match on the module's file name only, not on its path.
                if (module.Name.Equals("QuabeVex.COBOL.XMLExtensions.dll", StringComparison.OrdinalIgnoreCase))
                    mustBeThisLib = true;
            }

            // Native code always receives 0, even when no frame was found and both names are
            // empty.
            return 0;
        };

        #region pinvoke

        /// <summary>
        /// Registers the callback by passing a function pointer to the delegate, so the delegate
        /// must outlive all native use of that pointer.
        /// </summary>
        [DllImport("cobxmlext.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int XMLMSetManagedCallbacks([MarshalAs(UnmanagedType.FunctionPtr)]GetCallingProgramInfoCallback callbackPtr);
        /// <summary>
        /// Records a statement label and an exception message as the native status text, which
        /// XML_GetStatusText reads back.
        /// </summary>
        [DllImport("cobxmlext.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern void XMLMSetStatusTextException([MarshalAs(UnmanagedType.LPStr)]string s, [MarshalAs(UnmanagedType.LPStr)]string e);
        /// <summary>
        /// Passes the program file names to native code as one ANSI string.
        /// </summary>
        [DllImport("cobxmlext.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern void XMLMSetProgramFileNames([MarshalAs(UnmanagedType.LPStr)] string ProgramFileNames);
        [DllImport("cobxmlext.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern int XMLMTerminate();
        /// <summary>
        /// XmlVer is passed by reference in both directions so native code can report its version
        /// back.
        /// </summary>
        [DllImport("cobxmlext.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern int XMLMInitialize([MarshalAs(UnmanagedType.I4)] int CblVer, [MarshalAs(UnmanagedType.I4)] ref int XmlVer);
        [DllImport("cobxmlext.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern int XMLMAllOccurrences([MarshalAs(UnmanagedType.I4)] int Flag);
        [DllImport("cobxmlext.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern int XMLMAttributes([MarshalAs(UnmanagedType.I4)] int Flag);
        [DllImport("cobxmlext.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern int XMLMCaching([MarshalAs(UnmanagedType.I4)] int Flag);
        [DllImport("cobxmlext.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern int XMLMCobolFileName([MarshalAs(UnmanagedType.LPStr)] string FileName, [MarshalAs(UnmanagedType.I4)] int Size1);
        [DllImport("cobxmlext.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern int XMLMSetEncoding([MarshalAs(UnmanagedType.LPStr)] string Encoding, [MarshalAs(UnmanagedType.I4)] int Size1);
        [DllImport("cobxmlext.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern int XMLMGetUniqueID([MarshalAs(UnmanagedType.LPStr)] StringBuilder sbUID, [MarshalAs(UnmanagedType.I4)] int Size);
        /// <summary>
        /// A StringBuilder marshaled as LPStr becomes a writable ANSI buffer of the builder's
        /// capacity, and its contents are copied back into the builder after the call; MoreFlag is
        /// passed by reference in both directions.
        /// </summary>
        [DllImport("cobxmlext.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern int XMLMGetStatusText([MarshalAs(UnmanagedType.LPStr)] StringBuilder sbText, [MarshalAs(UnmanagedType.I4)] [In] [Out] ref int MoreFlag, [MarshalAs(UnmanagedType.I4)] int Size);
        [DllImport("cobxmlext.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern int XMLMSetXSLParameter([MarshalAs(UnmanagedType.I4)] int ArgCount, [MarshalAs(UnmanagedType.LPArray)] M_ARG_ENTRY[] NameValueStruct);
        /// <summary>
        /// EntryPoint makes this a second managed name for XMLMSetXSLParameter with the same
        /// signature, so both XSL parameter wrappers end in the same native function and differ
        /// only in how they fill the entries.
        /// </summary>
        [DllImport("cobxmlext.dll", EntryPoint = "XMLMSetXSLParameter", CallingConvention = CallingConvention.Cdecl)]
        static extern int XMLMNewSetXSLParameter([MarshalAs(UnmanagedType.I4)] int ArgCount, [MarshalAs(UnmanagedType.LPArray)] M_ARG_ENTRY[] NameValueStruct);
        /// <summary>
        /// All strings are passed first and their COBOL sizes after them, whereas the managed
        /// wrappers take them as interleaved name and size pairs.
        /// </summary>
        [DllImport("cobxmlext.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern int XMLMTransformFile([MarshalAs(UnmanagedType.LPStr)] string DocFileName, [MarshalAs(UnmanagedType.LPStr)] string StyleSheetName, [MarshalAs(UnmanagedType.LPStr)] string OutputFileName, [MarshalAs(UnmanagedType.I4)] int Size1, [MarshalAs(UnmanagedType.I4)] int Size2, [MarshalAs(UnmanagedType.I4)] int Size3);
        [DllImport("cobxmlext.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern int XMLMValidateFile([MarshalAs(UnmanagedType.LPStr)] string DocFileName, [MarshalAs(UnmanagedType.LPStr)] string SchemaFileName, [MarshalAs(UnmanagedType.I4)] int Size1, [MarshalAs(UnmanagedType.I4)] int Size2);
        [DllImport("cobxmlext.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern int XMLMWellFormedFile([MarshalAs(UnmanagedType.LPStr)] string DocFileName, [MarshalAs(UnmanagedType.I4)] int Size1);
        [DllImport("cobxmlext.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern int XMLMFindFile([MarshalAs(UnmanagedType.LPStr)] string DirectoryName, [MarshalAs(UnmanagedType.LPStr)] StringBuilder sbFileName, [MarshalAs(UnmanagedType.LPStr)] string ExtensionFilter, [MarshalAs(UnmanagedType.I4)] int Size1, [MarshalAs(UnmanagedType.I4)] int Size2, [MarshalAs(UnmanagedType.I4)] int Size3);
        [DllImport("cobxmlext.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern int XMLMRemove([MarshalAs(UnmanagedType.LPStr)] string FileName, [MarshalAs(UnmanagedType.I4)] int Size1);
        [DllImport("cobxmlext.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern int XMLMResolveDocument([MarshalAs(UnmanagedType.LPStr)] StringBuilder sbFileName, [MarshalAs(UnmanagedType.I4)] int Size1);
        [DllImport("cobxmlext.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern int XMLMResolveModelFile([MarshalAs(UnmanagedType.LPStr)] StringBuilder sbFileName, [MarshalAs(UnmanagedType.I4)] int Size1);
        [DllImport("cobxmlext.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern int XMLMResolveSchema([MarshalAs(UnmanagedType.LPStr)] StringBuilder sbFileName, [MarshalAs(UnmanagedType.I4)] int Size1);
        [DllImport("cobxmlext.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern int XMLMResolveStylesheet([MarshalAs(UnmanagedType.LPStr)] StringBuilder sbFileName, [MarshalAs(UnmanagedType.I4)] int Size1);
        [DllImport("cobxmlext.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern int XMLMExportFile([MarshalAs(UnmanagedType.LPStr)] string DataStruct, [MarshalAs(UnmanagedType.LPStr)] string DocFileName, [MarshalAs(UnmanagedType.LPStr)] string ModelFileName, [MarshalAs(UnmanagedType.LPStr)] string StyleSheetName, [MarshalAs(UnmanagedType.I4)] int Size1, [MarshalAs(UnmanagedType.I4)] int Size2, [MarshalAs(UnmanagedType.I4)] int Size3, [MarshalAs(UnmanagedType.I4)] int Size4);
        [DllImport("cobxmlext.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern int XMLMImportFile([MarshalAs(UnmanagedType.LPStr)] StringBuilder sbDataStruct, [MarshalAs(UnmanagedType.LPStr)] string DocFileName, [MarshalAs(UnmanagedType.LPStr)] string ModelFileName, [MarshalAs(UnmanagedType.LPStr)] string StyleSheetName, [MarshalAs(UnmanagedType.I4)] int Size1, [MarshalAs(UnmanagedType.I4)] int Size2, [MarshalAs(UnmanagedType.I4)] int Size3, [MarshalAs(UnmanagedType.I4)] int Size4);
        /// <summary>
        /// DocPointer and DocLength come back holding a buffer allocated by native code and its
        /// length; that buffer is handed back through XMLMFreeText.
        /// </summary>
        [DllImport("cobxmlext.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern int XMLMExportText([MarshalAs(UnmanagedType.LPStr)] string DataStruct, [In][Out]ref IntPtr DocPointer, [MarshalAs(UnmanagedType.I4)][In][Out]ref int DocLength, [MarshalAs(UnmanagedType.LPStr)] string ModelFileName, [MarshalAs(UnmanagedType.LPStr)] string StyleSheetName, [MarshalAs(UnmanagedType.I4)] int Size1, [MarshalAs(UnmanagedType.I4)] int Size4, [MarshalAs(UnmanagedType.I4)] int Size5);
        [DllImport("cobxmlext.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern int XMLMImportText([MarshalAs(UnmanagedType.LPStr)] StringBuilder sbDataStruct, [MarshalAs(UnmanagedType.LPStr)] string DocString, [MarshalAs(UnmanagedType.LPStr)] string ModelFileName, [MarshalAs(UnmanagedType.LPStr)] string StyleSheetName, [MarshalAs(UnmanagedType.I4)] int Size1, [MarshalAs(UnmanagedType.I4)] int Size2, [MarshalAs(UnmanagedType.I4)] int Size3, [MarshalAs(UnmanagedType.I4)] int Size4);
        [DllImport("cobxmlext.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern int XMLMGetText([In][Out]ref IntPtr DocPointer, [MarshalAs(UnmanagedType.I4)][In][Out]ref int DocLength, [MarshalAs(UnmanagedType.LPStr)] string DataFileName, [MarshalAs(UnmanagedType.I4)] int Size2);
        [DllImport("cobxmlext.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern int XMLMPutText([MarshalAs(UnmanagedType.LPStr)] string DocString, [MarshalAs(UnmanagedType.LPStr)] string DataFileName, [MarshalAs(UnmanagedType.I4)] int Size1, [MarshalAs(UnmanagedType.I4)] int Size2);
        [DllImport("cobxmlext.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern int XMLMTransformText([MarshalAs(UnmanagedType.LPStr)] string DocString, [MarshalAs(UnmanagedType.LPStr)] string StyleSheetName, [In][Out]ref IntPtr DocPointer, [MarshalAs(UnmanagedType.I4)][In][Out]ref int OutLength, [MarshalAs(UnmanagedType.I4)] int Size1, [MarshalAs(UnmanagedType.I4)] int Size2);
        [DllImport("cobxmlext.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern int XMLMValidateText([MarshalAs(UnmanagedType.LPStr)] string DocString, [MarshalAs(UnmanagedType.LPStr)] string SchemaFileName, [MarshalAs(UnmanagedType.I4)] int Size1, [MarshalAs(UnmanagedType.I4)] int Size2);
        [DllImport("cobxmlext.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern int XMLMWellFormedText([MarshalAs(UnmanagedType.LPStr)] string DocString, [MarshalAs(UnmanagedType.I4)] int Size1);
        /// <summary>
        /// Releases a buffer returned by the text export, get or transform calls; the pointer is
        /// passed by reference in both directions.
        /// </summary>
        [DllImport("cobxmlext.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern int XMLMFreeText([In][Out]ref IntPtr DocPointer);
        /// <summary>
        /// Flags are read through a by-reference int that native code fills.
        /// </summary>
        [DllImport("cobxmlext.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern int XMLMGetFlags([MarshalAs(UnmanagedType.I4)][In][Out]ref int OutFlags);
        [DllImport("cobxmlext.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern int XMLMSetFlags([MarshalAs(UnmanagedType.I4)] int InFlags);
        [DllImport("cobxmlext.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern int XMLMGetWhitespaceFlags([MarshalAs(UnmanagedType.I4)][In][Out]ref int OutFlags);
        [DllImport("cobxmlext.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern int XMLMSetWhitespaceFlags([MarshalAs(UnmanagedType.I4)] int InFlags);
        [DllImport("cobxmlext.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern int XMLMTrace([MarshalAs(UnmanagedType.I4)] int InFlags, [MarshalAs(UnmanagedType.LPStr)] string TraceFileName, [MarshalAs(UnmanagedType.I4)] int Size);

        #endregion

        /// <summary>
        /// Managed copies of native text that COBOL programs hold pointers to; keeping them here
        /// keeps them alive until XML_FreeText removes them. HashSet uses the default array
        /// equality, which compares by reference, so only the exact array instance added can be
        /// removed.
        /// </summary>
        static HashSet<byte[]> ByteArrayList = new HashSet<byte[]>();
        const int ErrorIncorrectXMLStatementParameters = 72;
        /// <summary>
        /// Both constants equal 72; the XML_ methods return this one from every catch block and
        /// from XML_FreeText's not-found case.
        /// </summary>
        const int ExceptionOccurredProcessingXMLStatementParameters = 72;
        /// <summary>
        /// Static, so all instances share one lock and their native calls never overlap across
        /// threads; Monitor locks are reentrant, so the nested lock taken in
        /// EnsureProgramInfoCallbackSet on the same thread does not block.
        /// </summary>
        private static object SyncObj = new object();
        /// <summary>
        /// Per instance, so each new instance registers the shared delegate again on its first
        /// call.
        /// </summary>
        private bool _callingProgramInfoCallbackSet = false;

        /// <summary>
        /// Return value ExceptionOccurredProcessingXMLStatementParameters
        /// </summary>
        public int XML_Terminate()
        {
            // Pattern shared by the XML_ wrappers: take the shared lock, make sure the callback is
            // registered, forward the arguments and return the native code unchanged. A managed
            // exception instead becomes status text, labelled with the statement name, plus return
            // code 72.
            lock (SyncObj)
            {
                try
                {
                    EnsureProgramInfoCallbackSet();
                    return XMLMTerminate();
                }
                catch (Exception e)
                {
                    // The first argument names the COBOL statement, which labels the status text
                    // later read through XML_GetStatusText.
                    XMLMSetStatusTextException("XML TERMINATE", e.Message);
                    return ExceptionOccurredProcessingXMLStatementParameters;
                }
            }
        }

        /// <summary>
        /// Return value 
        /// ExceptionOccurredProcessingXMLStatementParameters
        /// </summary>
        public int XML_Initialize(int CblVer, ref int XmlVer)
        {
            lock (SyncObj)
            {
                try
                {
                    EnsureProgramInfoCallbackSet();
                    // Cleared before the call so the caller sees 0, rather than whatever it passed
                    // in, if native code leaves the version untouched.
                    XmlVer = 0;
                    return XMLMInitialize(CblVer, ref XmlVer);
                }
                catch (Exception e)
                {
                    XMLMSetStatusTextException("XML INITIALIZE", e.Message);
                    return ExceptionOccurredProcessingXMLStatementParameters;
                }
            }
        }

        /// <summary>
        /// Return value ExceptionOccurredProcessingXMLStatementParameters
        /// </summary>
        public int XML_AllOccurrences(int Flag)
        {
            lock (SyncObj)
            {
                try
                {
                    EnsureProgramInfoCallbackSet();
                    // Flag is passed through as an int with no check here.
                    return XMLMAllOccurrences(Flag);
                }
                catch (Exception e)
                {
                    XMLMSetStatusTextException("XML ... ALL-OCCURRENCES", e.Message);
                    return ExceptionOccurredProcessingXMLStatementParameters;
                }
            }
        }

        /// <summary>
        /// Return value ExceptionOccurredProcessingXMLStatementParameters
        /// </summary>
        public int XML_Attributes(int Flag)
        {
            lock (SyncObj)
            {
                try
                {
                    EnsureProgramInfoCallbackSet();
                    return XMLMAttributes(Flag);
                }
                catch (Exception e)
                {
                    XMLMSetStatusTextException("XML ... ATTRIBUTES", e.Message);
                    return ExceptionOccurredProcessingXMLStatementParameters;
                }
            }
        }

        /// <summary>
        /// Return value ExceptionOccurredProcessingXMLStatementParameters
        /// </summary>
        public int XML_Caching(int Flag)
        {
            lock (SyncObj)
            {
                try
                {
                    EnsureProgramInfoCallbackSet();
                    // Same pass-through as XML_AllOccurrences; only the entry point and the status
                    // label differ.
                    return XMLMCaching(Flag);
                }
                catch (Exception e)
                {
                    XMLMSetStatusTextException("XML ... CACHE", e.Message);
                    return ExceptionOccurredProcessingXMLStatementParameters;
                }
            }
        }

        /// <summary>
        /// Return value ExceptionOccurredProcessingXMLStatementParameters
        /// </summary>
        public int XML_CobolFileName(ref string FileName, int Size1)
        {
            lock (SyncObj)
            {
                try
                {
                    EnsureProgramInfoCallbackSet();
                    // FileName is taken by reference to match the COBOL call but is only read.
                    // Size1 travels separately so native code knows the field length.
                    return XMLMCobolFileName(FileName, Size1);
                }
                catch (Exception e)
                {
                    XMLMSetStatusTextException("XML COBOL FILE-NAME", e.Message);
                    return ExceptionOccurredProcessingXMLStatementParameters;
                }
            }
        }

        /// <summary>
        /// Return value ExceptionOccurredProcessingXMLStatementParameters
        /// </summary>
        public int XML_SetEncoding(ref string Encoding, int Size1)
        {
            lock (SyncObj)
            {
                try
                {
                    EnsureProgramInfoCallbackSet();
                    // The encoding name is forwarded with its COBOL field size; the ref argument
                    // is not written back.
                    return XMLMSetEncoding(Encoding, Size1);
                }
                catch (Exception e)
                {
                    XMLMSetStatusTextException("XML SET ENCODING", e.Message);
                    return ExceptionOccurredProcessingXMLStatementParameters;
                }
            }
        }

        /// <summary>
        /// Return value 
        /// ExceptionOccurredProcessingXMLStatementParameters
        /// </summary>
        public int XML_GetUniqueID(ref string UniqueId, int Size)
        {
            lock (SyncObj)
            {
                try
                {
                    // A null argument is turned into an exception so that it takes the catch path
                    // and yields status text plus 72.
                    if (UniqueId == null)
                    {
                        throw new ArgumentNullException("UniqueId");
                    }
                    // Built in managed code with no native call and no callback check: a new GUID
                    // in its default hyphenated form wrapped in braces, 38 characters in all.
                    UniqueId = String.Format("{{{0}}}", Guid.NewGuid());
                    return 0;
                }
                catch (Exception e)
                {
                    XMLMSetStatusTextException("XML GET UNIQUEID", e.Message);
                    return ExceptionOccurredProcessingXMLStatementParameters;
                }
            }
        }

        /// <summary>
        /// Return value 
        /// ExceptionOccurredProcessingXMLStatementParameters
        /// </summary>
        public int XML_GetStatusText(ref string Text, int Size, ref int MoreFlag)
        {
            lock (SyncObj)
            {
                // There is no try block here, so an exception from the callback check or the
                // native call propagates to the caller instead of becoming status text.
                EnsureProgramInfoCallbackSet();
                // Capacity Size bounds the ANSI buffer that native code writes the message into.
                var sb = new StringBuilder(Size);
                var returnCode = XMLMGetStatusText(sb, ref MoreFlag, Size);
                // Text is replaced whatever the return code is; MoreFlag comes back as native code
                // left it.
                Text = sb.ToString();
                return returnCode;
            }
        }

        /// <summary>
        /// Return value 
        /// ExceptionOccurredProcessingXMLStatementParameters
        /// </summary>
        public int XML_SetXSLParameter(params Reference[] NameValueArgs)
        {
            lock (SyncObj)
            {
                try
                {
                    EnsureProgramInfoCallbackSet();
                    // Arguments are counted up to the first zero-length item; with five items
                    // where the third has length 0, only the first two are sent.
                    var length = NameValueArgs.Length;
                    for (var i = 0; i < length; i++)
                    {
                        if (NameValueArgs[i].Length == 0)
                        {
                            length = i;
                            break;
                        }
                    }
                    // One entry per counted argument; items after the cut-off are not read at all.
                    var args = new M_ARG_ENTRY[length];
                    for (var i = 0; i < length; i++)
                    {
                        // Each byte of the item, from its Index onward, becomes one char with the
                        // same code, so the string carries the item's raw bytes into a_address.
                        var bytes = new char[NameValueArgs[i].Length];
                        var j = 0;
                        var k = NameValueArgs[i].Index;
                        while (j < NameValueArgs[i].Length)
                        {
                            bytes[j] = (char)NameValueArgs[i].Bytes[k];
                            j++;
                            k++;
                        }
                        args[i].a_address = new string(bytes);
                        // Length is the COBOL item's length, matching the number of bytes copied
                        // above.
                        args[i].a_length = (uint)NameValueArgs[i].Length;
                        // Type is the descriptor's top byte and digits are its bits 16 to 21 plus
                        // one: a descriptor of 0x11050000 gives type 0x11 (17) and digits 5 + 1 =
                        // 6.
                        args[i].a_type = (ushort)(NameValueArgs[i].Desc >> 24);
                        args[i].a_digits = (byte)(((NameValueArgs[i].Desc & 0x3F0000) >> 16)+1);
                        args[i].a_scale = 0;
                    }
                    // The count sent is the truncated count, matching the array length.
                    return XMLMSetXSLParameter(length, args);
                }
                catch (Exception e)
                {
                    XMLMSetStatusTextException("XML SET XSL-PARAMETERS", e.Message);
                    return ExceptionOccurredProcessingXMLStatementParameters;
                }
            }
        }

        /// <summary>
        /// Return value 
        /// ExceptionOccurredProcessingXMLStatementParameters
        /// </summary>
        public int XML_NewSetXSLParameter(params Reference[] NameValueArgs)
        {
            lock (SyncObj)
            {
                try
                {
                    EnsureProgramInfoCallbackSet();
                    // Unlike XML_SetXSLParameter, every argument is sent; a zero-length item does
                    // not end the list.
                    var length = NameValueArgs.Length;
                    // The run unit is needed by GetString to read character items.
                    var runUnit = RunUnit.GetCurrentRunUnit();
                    var args = new M_ARG_ENTRY[length];
                    var values = new string[length];
                    for (int i = 0; i < length; i++)
                    {
                        // Numeric items are sent as their decimal text; items of up to 4 bytes are
                        // read as Int32, longer ones as Int64.
                        if (NameValueArgs[i].IsNumeric)
                        {
                            if (NameValueArgs[i].Bytes.Length <= 4)
                                values[i] = NameValueArgs[i].Int32.ToString();
                            else
                                values[i] = NameValueArgs[i].Int64.ToString();
                            // A nonzero UDAlign replaces the integer text with the text of the
                            // double value, which is formatted with the current culture.
                            if (NameValueArgs[i].UDAlign != 0)  //scaled data item
                                values[i] = NameValueArgs[i].ValueAsDouble.ToString();

                        }
                        else
                        {
                            // Character items are read at their full length and stripped of
                            // trailing white space, so "ABC  " is sent as "ABC" with length 3.
                            values[i] = NameValueArgs[i].GetString(NameValueArgs[i].Length, runUnit).TrimEnd();
                        }
                        args[i].a_address = values[i];
                        args[i].a_length = (uint)values[i].Length;
                        // Every entry, numeric or not, carries type 152 with digits and scale 0;
                        // the value itself is always text.
                        args[i].a_type = 152;
                        args[i].a_digits = 0;
                        args[i].a_scale = 0;
                    }
                    // Goes to the same native function as XML_SetXSLParameter through the
                    // EntryPoint alias.
                    return XMLMNewSetXSLParameter(length, args);
                }
                catch (Exception e)
                {
                    XMLMSetStatusTextException("XML SET XSL-PARAMETERS-NEW", e.Message);
                    return ExceptionOccurredProcessingXMLStatementParameters;
                }
            }
        }

        /// <summary>
        /// Return value 
        /// ExceptionOccurredProcessingXMLStatementParameters
        /// </summary>
        public int XML_TransformFile(ref string DocFileName, int Size1, ref string StyleSheetName, int Size2, ref string OutputFileName, int Size3)
        {
            lock (SyncObj)
            {
                try
                {
                    EnsureProgramInfoCallbackSet();
                    // The managed name and size pairs are reordered into all names first, then all
                    // sizes, as the native signature expects; none of the ref strings is written
                    // back.
                    return XMLMTransformFile(DocFileName, StyleSheetName, OutputFileName, Size1, Size2, Size3);
                }
                catch (Exception e)
                {
                    XMLMSetStatusTextException("XML TRANSFORM FILE", e.Message);
                    return ExceptionOccurredProcessingXMLStatementParameters;
                }
            }
        }

        /// <summary>
        /// Return value 
        /// ExceptionOccurredProcessingXMLStatementParameters
        /// </summary>
        public int XML_ValidateFile(ref string DocFileName, int Size1, ref string SchemaFileName, int Size2)
        {
            lock (SyncObj)
            {
                try
                {
                    EnsureProgramInfoCallbackSet();
                    return XMLMValidateFile(DocFileName, SchemaFileName, Size1, Size2);
                }
                catch (Exception e)
                {
                    XMLMSetStatusTextException("XML VALIDATE FILE", e.Message);
                    return ExceptionOccurredProcessingXMLStatementParameters;
                }
            }
        }

        /// <summary>
        /// Return value 
        /// ExceptionOccurredProcessingXMLStatementParameters
        /// </summary>
        public int XML_WellFormedFile(ref string DocFileName, int Size1)
        {
            lock (SyncObj)
            {
                try
                {
                    EnsureProgramInfoCallbackSet();
                    return XMLMWellFormedFile(DocFileName, Size1);
                }
                catch (Exception e)
                {
                    XMLMSetStatusTextException("XML TEST WELLFORMED-FILE", e.Message);
                    return ExceptionOccurredProcessingXMLStatementParameters;
                }
            }
        }

        /// <summary>
        /// Return value 
        /// ExceptionOccurredProcessingXMLStatementParameters
        /// </summary>
        public int XML_FindFile(ref string DirectoryName, int Size1, ref string FileName, int Size2, ref string ExtensionFilter, int Size3)
        {
            lock (SyncObj)
            {
                try
                {
                    EnsureProgramInfoCallbackSet();
                    // The buffer starts empty with capacity Size2, the size of the COBOL FileName
                    // field, for native code to write the found name into.
                    var sb = new StringBuilder(Size2);
                    var returnCode = XMLMFindFile(DirectoryName, sb, ExtensionFilter, Size1, Size2, Size3);

                    // Here and in the other output-producing wrappers, a non-positive return code
                    // counts as success; on a positive code FileName keeps its previous value.
                    if (returnCode <= 0)
                        FileName = sb.ToString();

                    return returnCode;
                }
                catch (Exception e)
                {
                    XMLMSetStatusTextException("XML FIND FILE", e.Message);
                    return ExceptionOccurredProcessingXMLStatementParameters;
                }
            }
        }

        /// <summary>
        /// Return value 
        /// ExceptionOccurredProcessingXMLStatementParameters
        /// </summary>
        public int XML_RemoveFile(ref string FileName, int Size1)
        {
            lock (SyncObj)
            {
                try
                {
                    EnsureProgramInfoCallbackSet();
                    return XMLMRemove(FileName, Size1);
                }
                catch (Exception e)
                {
                    XMLMSetStatusTextException("XML REMOVE FILE", e.Message);
                    return ExceptionOccurredProcessingXMLStatementParameters;
                }
            }
        }

        /// <summary>
        /// Return value 
        /// ExceptionOccurredProcessingXMLStatementParameters
        /// </summary>
        public int XML_ResolveDocument(ref string FileName, int Size1)
        {
            lock (SyncObj)
            {
                try
                {
                    EnsureProgramInfoCallbackSet();
                    // The buffer starts from the caller's file name with capacity Size1, so native
                    // code can replace it in place with the resolved name; the StringBuilder
                    // constructor raises the capacity if FileName is longer than Size1.
                    var sb = new StringBuilder(FileName, Size1);
                    var returnCode = XMLMResolveDocument(sb, Size1);

                    // Written back only on a non-positive return, so a failed resolve leaves the
                    // caller's name as it was.
                    if (returnCode <= 0)
                        FileName = sb.ToString();

                    return returnCode;
                }
                catch (Exception e)
                {
                    XMLMSetStatusTextException("XML RESOLVE DOCUMENT-FILE", e.Message);
                    return ExceptionOccurredProcessingXMLStatementParameters;
                }
            }
        }

        /// <summary>
        /// Return value 
        /// ExceptionOccurredProcessingXMLStatementParameters
        /// </summary>
        public int XML_ResolveModelFile(ref string FileName, int Size1)
        {
            lock (SyncObj)
            {
                try
                {
                    EnsureProgramInfoCallbackSet();
                    // Same in-place resolve as XML_ResolveDocument, against the model-file entry
                    // point.
                    var sb = new StringBuilder(FileName, Size1);
                    var returnCode = XMLMResolveModelFile(sb, Size1);

                    if (returnCode <= 0)
                        FileName = sb.ToString();

                    return returnCode;
                }
                catch (Exception e)
                {
                    XMLMSetStatusTextException("XML RESOLVE MODEL-FILE", e.Message);
                    return ExceptionOccurredProcessingXMLStatementParameters;
                }
            }
        }

        /// <summary>
        /// Return value 
        /// ExceptionOccurredProcessingXMLStatementParameters
        /// </summary>
        public int XML_ResolveSchema(ref string FileName, int Size1)
        {
            lock (SyncObj)
            {
                try
                {
                    EnsureProgramInfoCallbackSet();
                    // Same in-place resolve pattern, against the schema entry point.
                    var sb = new StringBuilder(FileName, Size1);
                    var returnCode = XMLMResolveSchema(sb, Size1);

                    if (returnCode <= 0)
                        FileName = sb.ToString();

                    return returnCode;
                }
                catch (Exception e)
                {
                    XMLMSetStatusTextException("XML RESOLVE SCHEMA-FILE", e.Message);
                    return ExceptionOccurredProcessingXMLStatementParameters;
                }
            }
        }

        /// <summary>
        /// Return value 
        /// ExceptionOccurredProcessingXMLStatementParameters
        /// </summary>
        public int XML_ResolveStylesheet(ref string FileName, int Size1)
        {
            lock (SyncObj)
            {
                try
                {
                    EnsureProgramInfoCallbackSet();
                    // Same in-place resolve pattern, against the stylesheet entry point.
                    var sb = new StringBuilder(FileName, Size1);
                    var returnCode = XMLMResolveStylesheet(sb, Size1);

                    if (returnCode <= 0)
                        FileName = sb.ToString();

                    return returnCode;
                }
                catch (Exception e)
                {
                    XMLMSetStatusTextException("XML RESOLVE STYLESHEET-FILE", e.Message);
                    return ExceptionOccurredProcessingXMLStatementParameters;
                }
            }
        }

        /// <summary>
        /// Return value 
        /// ExceptionOccurredProcessingXMLStatementParameters
        /// </summary>
        public int XML_ExportFile(ref string DataStruct, int Size1, ref string DocFileName, int Size2, ref string ModelFileName, int Size3, ref string StyleSheetName, int Size4)
        {
            lock (SyncObj)
            {
                try
                {
                    EnsureProgramInfoCallbackSet();
                    // Export reads all four names and sizes; DataStruct is passed as an ANSI
                    // string and nothing is written back.
                    return XMLMExportFile(DataStruct, DocFileName, ModelFileName, StyleSheetName, Size1, Size2, Size3, Size4);
                }
                catch (Exception e)
                {
                    XMLMSetStatusTextException("XML EXPORT FILE", e.Message);
                    return ExceptionOccurredProcessingXMLStatementParameters;
                }
            }
        }

        /// <summary>
        /// Return value 
        /// ExceptionOccurredProcessingXMLStatementParameters
        /// </summary>
        public int XML_ImportFile(Reference DataStruct, int Size1, ref string DocFileName, int Size2, ref string ModelFileName, int Size3, ref string StyleSheetName, int Size4)
        {
            lock (SyncObj)
            {
                try
                {
                    EnsureProgramInfoCallbackSet();

                    // Room left in the backing array from the item's start to its end; it becomes
                    // the output buffer size only when it exceeds one million.
                    var length = DataStruct.Bytes.Length - DataStruct.Index;
                    // Only the first Size1 bytes of the item are copied in, each byte becoming one
                    // char with the same code.
                    var tmpBytes = new char[Size1];
                    var i = 0; 
                    var j = DataStruct.Index;
                    while (i < Size1)
                    {
                        tmpBytes[i] = (char)DataStruct.Bytes[j];
                        i++;
                        j++;
                    }
                    // Capacity is at least 1,000,000: with 5,000 bytes in the backing array and
                    // Index 1,000, length is 4,000 and the capacity stays 1,000,000.
                    var sb = new StringBuilder(new string(tmpBytes), length > 1000000 ? length : 1000000);
                    var returnCode = XMLMImportFile(sb, DocFileName, ModelFileName, StyleSheetName, Size1, Size2, Size3, Size4);

                    // On success the imported text is written back into the COBOL item through
                    // PutString with the current run unit.
                    if (returnCode <= 0)
                        DataStruct.PutString(sb.ToString(), RunUnit.GetCurrentRunUnit());

                    return returnCode;
                }
                catch (Exception e)
                {
                    XMLMSetStatusTextException("XML IMPORT FILE", e.Message);
                    return ExceptionOccurredProcessingXMLStatementParameters;
                }
            }
        }


        public int XML_ExportText(ref string DataStruct, int Size1, Reference DocPointer, ref int DocLength, ref string ModelFileName, int Size4, ref string StyleSheetName, int Size5)
        {
            lock (SyncObj)
            {
                try
                {
                    EnsureProgramInfoCallbackSet();

                    // Starts as a null pointer; native code replaces it with a buffer it allocated
                    // and sets DocLength to that buffer's size.
                    var docPointerIn = new IntPtr(0);
                    var returnValue =  XMLMExportText(DataStruct, ref docPointerIn, ref  DocLength, ModelFileName, StyleSheetName, Size1, Size4, Size5);

                    // On a positive return nothing is copied or freed, and the COBOL pointer item
                    // keeps its old value.
                    if(returnValue <= 0)
                    {
                        var runUnit = RunUnit.GetCurrentRunUnit();
                        // The native buffer is copied into a new managed array, which is
                        // registered in ByteArrayList so it stays alive while the COBOL program
                        // holds a pointer to it.
                        var tmpBytes = new byte[DocLength];
                        ByteArrayList.Add(tmpBytes);
                        // The copy has to happen before XMLMFreeText below, which releases the
                        // native memory.
                        Marshal.Copy(docPointerIn, tmpBytes, 0, DocLength);

                        // The COBOL pointer item is set to a Reference over the copy, starting at
                        // offset 0 and covering DocLength bytes.
                        var reference = new Reference(tmpBytes, 0, DocLength);
                        DocPointer.PutPointer(reference, runUnit);
                        // Native memory is released at once; the COBOL program later releases only
                        // the managed copy, through XML_FreeText.
                        XMLMFreeText(ref docPointerIn);
                    }
                    return returnValue;
                }
                catch (Exception e)
                {
                    XMLMSetStatusTextException("XML EXPORT TEXT", e.Message);
                    return ExceptionOccurredProcessingXMLStatementParameters;
                }
            }
        }

        /// <summary>
        /// Return value 
        /// ExceptionOccurredProcessingXMLStatementParameters
        /// </summary>
        public int XML_ImportText(Reference DataStruct, int Size1, Reference DocPointer, int Size2, ref string ModelFileName, int Size3, ref string StyleSheetName, int Size4)
        {
            lock (SyncObj)
            {
                try
                {
                    EnsureProgramInfoCallbackSet();
                    var runUnit = RunUnit.GetCurrentRunUnit();

                    // Same buffer sizing as XML_ImportFile: Size1 bytes of the item are copied in
                    // and the output capacity is at least one million.
                    var length = DataStruct.Bytes.Length - DataStruct.Index;
                    var tmpBytes = new char[Size1];
                    var i = 0; 
                    var j = DataStruct.Index;
                    while (i < Size1)
                    {
                        tmpBytes[i] = (char)DataStruct.Bytes[j];
                        i++;
                        j++;
                    }
                    var sb = new StringBuilder(new string(tmpBytes), length > 1000000 ? length : 1000000);

                    // The document text length is Size2; with Size2 of 0 the pointer is never
                    // dereferenced and an empty string is sent.
                    var bytes = new char[Size2];
                    if(Size2 > 0)
                    {
                        // DocPointer holds a COBOL pointer value, which Reference.GetPointer turns
                        // back into the byte array and offset it points at.
                        var refPtr = Reference.GetPointer(DocPointer.GetPointerValue(runUnit), runUnit);
                        j = 0;
                        var k = refPtr.Index;
                        while (j < Size2)
                        {
                            bytes[j] = (char)refPtr.Bytes[k];
                            j++;
                            k++;
                        }
                    }
                    var docPointerStr = new string(bytes);
                    // All strings go first and all sizes after, as the native signature expects.
                    var returnCode = XMLMImportText(sb, docPointerStr, ModelFileName, StyleSheetName, Size1, Size2, Size3, Size4);

                    // On success the imported data replaces the COBOL item's content.
                    if (returnCode <= 0)
                        DataStruct.PutString(sb.ToString(), runUnit);

                    return returnCode;
                }
                catch (Exception e)
                {
                    XMLMSetStatusTextException("XML IMPORT TEXT", e.Message);
                    return ExceptionOccurredProcessingXMLStatementParameters;
                }
            }
        }

        /// <summary>
        /// Return value 
        /// ExceptionOccurredProcessingXMLStatementParameters
        /// </summary>
        public int XML_GetText(Reference DocPointer, ref int DocLength, ref string DataFileName, int Size2)
        {
            lock (SyncObj)
            {
                try
                {
                    EnsureProgramInfoCallbackSet();

                    var docPointerIn = new IntPtr(0);
                    // Reads the file named by DataFileName; as in XML_ExportText, native code
                    // returns its own buffer and length through the by-reference arguments.
                    var returnValue = XMLMGetText(ref docPointerIn, ref DocLength, DataFileName, Size2);

                    if (returnValue <= 0)
                    {
                        var runUnit = RunUnit.GetCurrentRunUnit();                        
                        // Same copy, register, point and free sequence as XML_ExportText, with
                        // DocLength as the byte count.
                        var tmpBytes = new byte[DocLength];
                        ByteArrayList.Add(tmpBytes);
                        Marshal.Copy(docPointerIn, tmpBytes, 0, DocLength);
                        var reference = new Reference(tmpBytes, 0, DocLength);

                        DocPointer.PutPointer(reference, runUnit);
                        XMLMFreeText(ref docPointerIn);
                    }
                    return returnValue;
                }
                catch (Exception e)
                {
                    XMLMSetStatusTextException("XML GET TEXT", e.Message);
                    return ExceptionOccurredProcessingXMLStatementParameters;
                }
            }
        }

        /// <summary>
        /// Return value 
        /// ExceptionOccurredProcessingXMLStatementParameters
        /// </summary>
        public int XML_PutText(Reference DocPointer, int Size1, ref string DataFileName, int Size2)
        {
            lock (SyncObj)
            {
                try
                {
                    EnsureProgramInfoCallbackSet();

                    // Size1 sets how many bytes are taken from where DocPointer points; 0 sends an
                    // empty string without reading the pointer.
                    var bytes = new char[Size1];
                    if (Size1 > 0)
                    {
                        var runUnit = RunUnit.GetCurrentRunUnit();
                        var refPtr = Reference.GetPointer(DocPointer.GetPointerValue(runUnit), runUnit);
                        var i = 0;
                        var j = refPtr.Index;
                        while (i < Size1)
                        {
                            bytes[i] = (char)refPtr.Bytes[j];
                            i++;
                            j++;
                        }
                    }
                    // The text and the target file name go to native code with both sizes; no
                    // argument is written back.
                    return XMLMPutText(new string(bytes), DataFileName, Size1, Size2);
                }
                catch (Exception e)
                {
                    XMLMSetStatusTextException("XML PUT TEXT", e.Message);
                    return ExceptionOccurredProcessingXMLStatementParameters;
                }
            }
        }

        /// <summary>
        /// Return value 
        /// ExceptionOccurredProcessingXMLStatementParameters
        /// </summary>
        public int XML_TransformText(Reference DocPointer, int Size1, ref string StyleSheetName, int Size2, Reference OutPointer, ref int OutLength)
        {
            lock (SyncObj)
            {
                try
                {
                    EnsureProgramInfoCallbackSet();

                    // Input is read through DocPointer and output returned through OutPointer, so
                    // both pointer items are resolved against this run unit.
                    var runUnit = RunUnit.GetCurrentRunUnit();
                    var docPointerIn = new IntPtr(0);
                    var bytes = new char[Size1];

					// Input text is gathered byte by byte as in the other text calls; a Size1 of 0
					// skips the dereference.
					if(Size1 > 0)
					{
						var refPtr = Reference.GetPointer(DocPointer.GetPointerValue(runUnit), runUnit);
						var i = 0;
						var j = refPtr.Index;
						while(i < Size1)
						{
							bytes[i] = (char)refPtr.Bytes[j];
							i++;
							j++;
						}
					}
                    // Native code sets OutLength to the size of the buffer it returns in
                    // docPointerIn.
                    var returnValue =  XMLMTransformText(new string(bytes), StyleSheetName, ref docPointerIn, ref OutLength, Size1, Size2);

                    if (returnValue <= 0)
                    {
                        // The result is copied, registered and pointed to exactly as in
                        // XML_ExportText, with OutLength as the byte count.
                        var tmpBytes = new byte[OutLength];
                        ByteArrayList.Add(tmpBytes);
                        Marshal.Copy(docPointerIn, tmpBytes, 0, OutLength);

                        var reference = new Reference(tmpBytes, 0, OutLength);
                        OutPointer.PutPointer(reference, runUnit);
                        // The native result buffer is released after the copy; the managed copy
                        // lives until XML_FreeText.
                        XMLMFreeText(ref docPointerIn);
                    }
                    return returnValue;
                }
                catch (Exception e)
                {
                    XMLMSetStatusTextException("XML TRANSFORM TEXT", e.Message);
                    return ExceptionOccurredProcessingXMLStatementParameters;
                }
            }
        }

        /// <summary>
        /// Return value 
        /// ExceptionOccurredProcessingXMLStatementParameters
        /// </summary>
        public int XML_ValidateText(Reference DocPointer, int Size1, ref string SchemaFileName, int Size2)
        {
            lock (SyncObj)
            {
                try
                {
                    EnsureProgramInfoCallbackSet();
                    // Same input gathering as XML_PutText; the return code is the only output.
                    var bytes = new char[Size1];
                    if (Size1 > 0)
                    {
                        var runUnit = RunUnit.GetCurrentRunUnit();
                        var refPtr = Reference.GetPointer(DocPointer.GetPointerValue(runUnit), runUnit);
                        var i = 0;
                        var j = refPtr.Index;
                        while (i < Size1)
                        {
                            bytes[i] = (char)refPtr.Bytes[j];
                            i++;
                            j++;
                        }
                    }

                    return XMLMValidateText(new string(bytes), SchemaFileName, Size1, Size2);
                }
                catch (Exception e)
                {
                    XMLMSetStatusTextException("XML VALIDATE TEXT", e.Message);
                    return ExceptionOccurredProcessingXMLStatementParameters;
                }
            }
        }

        /// <summary>
        /// Return value 
        /// ExceptionOccurredProcessingXMLStatementParameters
        /// </summary>
        public int XML_WellFormedText(Reference DocPointer, int Size1)
        {
            lock (SyncObj)
            {
                try
                {
                    EnsureProgramInfoCallbackSet();

					// Same input gathering, with Size1 also passed so native code knows the text
					// length.
					var bytes = new char[Size1];
					if (Size1 > 0)
					{
						var runUnit = RunUnit.GetCurrentRunUnit();
						var refPtr = Reference.GetPointer(DocPointer.GetPointerValue(runUnit), runUnit);
                        var i = 0;
						var j = refPtr.Index;
						while (i < Size1)
						{
							bytes[i] = (char)refPtr.Bytes[j];
							i++;
							j++;
						}
					}
                    return XMLMWellFormedText(new string(bytes), Size1);
                }
                catch (Exception e)
                {
                    XMLMSetStatusTextException("XML TEST WELLFORMED-TEXT", e.Message);
                    return ExceptionOccurredProcessingXMLStatementParameters;
                }
            }
        }

        /// <summary>
        /// Return value 
        /// ExceptionOccurredProcessingXMLStatementParameters
        /// </summary>
        public int XML_FreeText(Reference DocPointer)
        {
            lock (SyncObj)
            {
                try
                {
                    EnsureProgramInfoCallbackSet();
                    var runUnit = RunUnit.GetCurrentRunUnit();
                    // Follows the COBOL pointer back to the Reference whose byte array was
                    // registered by a text call.
                    var tmpRef = Reference.GetPointer(DocPointer.GetPointerValue(runUnit), runUnit);
                    // Removal succeeds only for the exact array added by XML_ExportText,
                    // XML_GetText or XML_TransformText and not yet removed; any other pointer, or
                    // a second free of the same one, returns 72. Native memory was already
                    // released when the copy was made.
                    if(ByteArrayList.Remove(tmpRef.Bytes))
                    {
                        return 0;
                    }
                    return ExceptionOccurredProcessingXMLStatementParameters;
                }
                catch (Exception e)
                {
                    XMLMSetStatusTextException("XML FREE TEXT", e.Message);
                    return ExceptionOccurredProcessingXMLStatementParameters;
                }
            }
        }

        /// <summary>
        /// Return value 
        /// ExceptionOccurredProcessingXMLStatementParameters
        /// </summary>
        public int XML_GetFlags(ref int OutFlags)
        {
            lock (SyncObj)
            {
                try
                {
                    EnsureProgramInfoCallbackSet();
                    // Native code writes into a local first, so OutFlags changes only on a
                    // non-positive return.
                    var outFlagsIn = 0;
                    var returnCode = XMLMGetFlags(ref outFlagsIn);

                    if (returnCode <= 0)
                        OutFlags = outFlagsIn;

                    return returnCode;
                }
                catch (Exception e)
                {
                    XMLMSetStatusTextException("XML GET FLAGS", e.Message);
                    return ExceptionOccurredProcessingXMLStatementParameters;
                }
            }
        }

        /// <summary>
        /// Return value 
        /// ExceptionOccurredProcessingXMLStatementParameters
        /// </summary>
        public int XML_SetFlags(ref int InFlags)
        {
            lock (SyncObj)
            {
                try
                {
                    EnsureProgramInfoCallbackSet();
                    // InFlags is by reference for the COBOL call but is passed to native code by
                    // value and never changed.
                    return XMLMSetFlags(InFlags);
                }
                catch (Exception e)
                {
                    XMLMSetStatusTextException("XML SET FLAGS", e.Message);
                    return ExceptionOccurredProcessingXMLStatementParameters;
                }
            }
        }

        /// <summary>
        /// Return value 
        /// ExceptionOccurredProcessingXMLStatementParameters
        /// </summary>
        public int XML_GetWhitespaceFlags(ref int OutFlags)
        {
            lock (SyncObj)
            {
                try
                {
                    EnsureProgramInfoCallbackSet();
                    // Same local-first pattern as XML_GetFlags.
                    var outFlagsIn = 0;
                    var returnCode = XMLMGetWhitespaceFlags(ref outFlagsIn);

                    if (returnCode <= 0)
                        OutFlags = outFlagsIn;

                    return returnCode;
                }
                catch (Exception e)
                {
                    XMLMSetStatusTextException("XML GET WHITESPACE-FLAGS", e.Message);
                    return ExceptionOccurredProcessingXMLStatementParameters;
                }
            }
        }

        /// <summary>
        /// Return value 
        /// ExceptionOccurredProcessingXMLStatementParameters
        /// </summary>
        public int XML_SetWhitespaceFlags(ref int InFlags)
        {
            lock (SyncObj)
            {
                try
                {
                    EnsureProgramInfoCallbackSet();
                    return XMLMSetWhitespaceFlags(InFlags);
                }
                catch (Exception e)
                {
                    XMLMSetStatusTextException("XML SET WHITESPACE-FLAGS", e.Message);
                    return ExceptionOccurredProcessingXMLStatementParameters;
                }
            }
        }

        /// <summary>
        /// Return value 
        /// ExceptionOccurredProcessingXMLStatementParameters
        /// </summary>
        public int XML_Trace(int InFlags, ref string TraceFileName, int Size)
        {
            lock (SyncObj)
            {
                try
                {
                    EnsureProgramInfoCallbackSet();

                    // Trace flags, file name and name size go straight through.
                    return XMLMTrace(InFlags, TraceFileName, Size);
                }
                catch (Exception e)
                {
                    XMLMSetStatusTextException("XML TRACE", e.Message);
                    return ExceptionOccurredProcessingXMLStatementParameters;
                }
            }
        }

        /// <summary>
        /// Manually set exception text for error values returned by calls to XML extension module entry points
        /// </summary>
        public void SetStatusTextException(ref string s, ref string e)
        {
            lock (SyncObj)
            {
                // Callable directly from COBOL; unlike the XML_ methods it neither checks the
                // callback registration nor catches exceptions.
                XMLMSetStatusTextException(s, e);
            }
        }

        /// <summary>
        /// Manually set program file names used to localize where exception occurred
        /// </summary>
        public void SetProgramFileNames(ref string ProgramFileNames)
        {
            lock (SyncObj)
            {
                // Likewise no registration check and no exception handling; the string is
                // forwarded under the shared lock.
                XMLMSetProgramFileNames(ProgramFileNames);
            }
        }

        /// <summary>
        /// Return value
        /// 0 for any errors, including incorrect parameters.  Otherwise:
        /// 1 
        /// </summary>
        public int GetCallersProg(Reference ProgramFileName, int Occurrences)
        {
            // Runs without the shared lock and reads the current thread's call stack directly.
            RunUnitThread runUnit = RunUnit.GetCurrentRunUnitThread();

            int runStack = -1;
            // The output item holds Occurrences equal slots, so a 60-byte item with Occurrences 2
            // has 30-byte slots; Occurrences must be nonzero because it divides the length.
            var elementLength = ProgramFileName.Length / Occurrences;
            // Leaves runStack equal to the number of consecutive non-null frames.
            while (runUnit.PeekCallStack(++runStack) != null)
            {
            }

            // With fewer than two frames nothing lies below the top frame, so nothing is written
            // and 0 is returned.
            if (runStack < 2)
            {
                return 0;
            }

            // Drops the top frame so that only the frames below it are reported.
            runStack--;

            // Caps the count at the number of slots.
            if (runStack > Occurrences)
            {
                runStack = Occurrences;
            }

            var curModThread = RunUnit.GetCurrentRunUnit();
            // Fills slots from the bottom of the stack: with frames A, B, C and D and Occurrences
            // 2, runStack becomes 2, so slot 1 at offset 30 gets B's module name and slot 0 at
            // offset 0 gets A's.
            while (--runStack >= 0)
            {
                var module = runUnit.PeekCallStack(runStack).ProgramType.Module;
                // Path.GetFileNameWithoutExtension strips directory and extension from the
                // module's string form before it is stored.
                ProgramFileName.PutString((runStack * elementLength), Path.GetFileNameWithoutExtension(module.ToString()), curModThread);
            }
            // Reached only when the stack had at least two frames.
            return 1;
        }

        /// <summary>
        /// Returns 0 in every case, and callers ignore the value.
        /// </summary>
        private int EnsureProgramInfoCallbackSet()
        {
            // If this method is called from a different thread to the thread that loaded the library and registered callbacks,
            // calls to should be performed from a writing location where this is synchronized.
            // This has been wrapped around the registration function : XMLMSetManagedCallbacks
            if (!_callingProgramInfoCallbackSet)
            {
                // Callers already hold SyncObj; the reentrant lock lets the same thread take it
                // again here.
                lock (SyncObj)
                {
                    try
                    {
                        // DLL not loaded - Exception captured via parent catch block and _callingProgramInfoCallbackSet will not be set.
                        XMLMSetManagedCallbacks(_callingProgramInfoCallbackDelegate);
                        // Set only after registration returns, so a failed attempt leaves it false
                        // and the next wrapper call tries again.
                        _callingProgramInfoCallbackSet = true;
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            return 0; // will never fail for now
        }
        #endregion
    }
}
