using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.Win32;
using QuabeVex.COBOL.Logger;

// The managed half of the bridge between this assembly and the native COBOL checker (check.dll),
// run-time system and dictionary reader. Every native interface handed to the checker is a block
// of two pointers, [vtable, handle]; the vtable holds one function pointer a callback, in the order
// of the class's delegate fields. The block's own address is the handle that the checker passes
// back, and the key of the class's handle dictionary.

namespace QuabeVex.COBOL.CompilerUtil
{
    /// <summary>
    /// The module globals of the mixed-mode assembly: the product bin path (a BSTR), the DLL search
    /// path, module loading and the expression evaluator's further-resolve callback.
    /// </summary>
    internal static unsafe class NativeModule
    {
        public static char* NetExpressBinPath;
        public static sbyte* FurtherResolveTarget;

        /// <summary>No native trampoline is needed in managed code: the checker calls the target itself.</summary>
        public static void* FurtherResolveCallback => FurtherResolveTarget;

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool SetDllDirectoryW(string path);

        public static void SetSearchPath(string path)
        {
            if (string.IsNullOrEmpty(path))
                return;
            NativeHelpers.SetupCobolEnvironment(path);
            try
            {
                SetDllDirectoryW(path);
            }
            catch (DllNotFoundException)
            {
            }
            catch (EntryPointNotFoundException)
            {
            }
        }

        /// <summary>Returns null when the module or the loader itself is not there.</summary>
        public static HINSTANCE__* LoadModule(string name)
        {
            try
            {
                return NativeHelpers.LoadNativeLibrary(name);
            }
            catch (DllNotFoundException)
            {
                return null;
            }
        }

        [DllImport("kernel32.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern IntPtr GetProcAddress(IntPtr module, string name);

        public static void* GetProcAddress(HINSTANCE__* module, string name)
        {
            if (module == null)
                return null;
            try
            {
                return GetProcAddress((IntPtr)module, name).ToPointer();
            }
            catch (DllNotFoundException)
            {
                return null;
            }
        }

        /// <summary>Builds a native vtable from the delegates, each pinned by the caller's GCHandle.</summary>
        public static IntPtr BuildVtable(int size, params Delegate[] functions)
        {
            IntPtr vtable = Marshal.AllocHGlobal(size);
            for (int i = 0; i < size / IntPtr.Size; i++)
                Marshal.WriteIntPtr(vtable, i * IntPtr.Size, i < functions.Length ? Marshal.GetFunctionPointerForDelegate(functions[i]) : IntPtr.Zero);
            return vtable;
        }

        /// <summary>An interface block [vtable, handle]; its address is the handle.</summary>
        public static IntPtr NewInterface(void* vtable)
        {
            IntPtr block = Marshal.AllocHGlobal(2 * IntPtr.Size);
            Marshal.WriteIntPtr(block, 0, (IntPtr)vtable);
            Marshal.WriteIntPtr(block, IntPtr.Size, block);
            return block;
        }
    }

    internal static class MarshalUtilities
    {
        public static unsafe string PtrToStringUTF8(IntPtr text)
        {
            if (text == IntPtr.Zero)
                return null;
            int len = 0;
            while (((byte*)text)[len] != 0)
                len++;
            return PtrToStringUTF8(text, len);
        }

        public static unsafe string PtrToStringUTF8(IntPtr text, int len)
        {
            if (text == IntPtr.Zero)
                return null;
            return new string((sbyte*)text, 0, len, Encoding.UTF8);
        }
    }

    internal partial class LogFactory
    {
        public static ILogger GetLogger(string name)
        {
            return new DefaultLogger(name);
        }
    }

    internal partial class DefaultLogger
    {
        public DefaultLogger(string name)
        {
            _name = name;
        }
    }

    public delegate string ReadUTF8Func(IntPtr text);

    public partial class CheckerFactory
    {
        private unsafe delegate void* GetFuncFn(sbyte* name);
        private unsafe delegate int CblLocateFileFn(byte* userFileSpec, byte* userMode, byte* actualFileSpec, byte* existFlag, byte* pathFlag);

        static private unsafe void* g_fpGetFunc;
        static private unsafe void* g_fpCobCall;
        static private unsafe void* g_fpCobPostExitProc;
        static private unsafe void* g_fpCobPostErrorProc;
        static private unsafe void* g_fpCobRemoveExitProc;
        static private unsafe void* g_fpCblLocateFile;
        static private unsafe void* g_fpSetScansourceEntry;
        static private unsafe void* g_fpScansourceWrapperFn;
        static private unsafe void* g_fpRegGetNetExpressBin;
        static private unsafe void* g_fpLicenseIsDaemonRunning;
        static private unsafe void* g_fpLicenseLoadCOBOL;

        /// <summary>
        /// Loads the COBOL run-time system from the bin path and takes the entry points this class
        /// calls (the others, cleared by the static constructor, are not called). False when the
        /// run-time system is not there.
        /// </summary>
        static private unsafe bool InitFunctionPointers()
        {
            if (g_bCblRuntimeLoaded)
                return true;
            if (!InitNetXPaths())
                return false;
            string bin = Marshal.PtrToStringBSTR((IntPtr)NativeModule.NetExpressBinPath);
            NativeModule.SetSearchPath(bin);
            g_hCobolRts = NativeModule.LoadModule(IntPtr.Size == 8 ? "cblrtsm64.dll" : "cblrtsm.dll");
            if (g_hCobolRts == null)
                return false;
            g_fpGetFunc = NativeModule.GetProcAddress(g_hCobolRts, "cobgetfuncaddr");
            g_fpCblLocateFile = NativeModule.GetProcAddress(g_hCobolRts, "CBL_LOCATE_FILE");
            g_bCblRuntimeLoaded = g_fpGetFunc != null;
            return g_bCblRuntimeLoaded;
        }

        /// <summary>
        /// Finds the product's bin directory: COBDIR's first entry plus \bin, else the install key
        /// in the registry. Also takes the PACKAGES path beside it.
        /// </summary>
        static private unsafe bool InitNetXPaths()
        {
            if (NativeModule.NetExpressBinPath != null)
                return true;
            string install = null;
            string cobdir = Environment.GetEnvironmentVariable("COBDIR");
            if (!string.IsNullOrEmpty(cobdir))
                install = cobdir.Split(';')[0];
            if (string.IsNullOrEmpty(install))
            {
                try
                {
                    install = Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\QuabeVex\Visual COBOL\COBOL\Install", "INSTALLDIR", null) as string;
                }
                catch (Exception)
                {
                    install = null;
                }
            }
            if (string.IsNullOrEmpty(install))
                return false;
            string bin = System.IO.Path.Combine(install, "bin");
            NativeModule.NetExpressBinPath = (char*)Marshal.StringToBSTR(bin);
            g_NetExpressPackages = System.IO.Path.Combine(install, "PACKAGES");
            return true;
        }

        /// <summary>Loads a native COBOL program or DLL through the run-time system; null when it is not there.</summary>
        static internal unsafe void* CobGetFuncAddr(string name)
        {
            if (g_fpGetFunc == null || name == null)
                return null;
            IntPtr ansi = Marshal.StringToHGlobalAnsi(name);
            try
            {
                GetFuncFn fn = (GetFuncFn)Marshal.GetDelegateForFunctionPointer((IntPtr)g_fpGetFunc, typeof(GetFuncFn));
                return fn((sbyte*)ansi);
            }
            finally
            {
                Marshal.FreeHGlobal(ansi);
            }
        }

        /// <summary>
        /// Reads a null-terminated string as UTF-8; text that is not valid UTF-8 is read by the
        /// fallback instead.
        /// </summary>
        static internal unsafe string ReadUTF8String(ReadUTF8Func fallback, sbyte* text)
        {
            if (text == null)
                return null;
            int len = 0;
            while (text[len] != 0)
                len++;
            try
            {
                return new UTF8Encoding(false, true).GetString((byte*)text, len);
            }
            catch (DecoderFallbackException)
            {
                return fallback((IntPtr)text);
            }
        }

        /// <summary>
        /// CBL_LOCATE_FILE of the run-time system: the file name in, the full name and how it was
        /// found out. Non-zero when the run-time system is not loaded or the call fails.
        /// </summary>
        static internal unsafe int CBL_LOCATE_FILE(string name, out string path, out CblLocateFileExists exists)
        {
            path = null;
            exists = CblLocateFileExists.FileNotFound;
            if (g_fpCblLocateFile == null)
                return 1;
            const int size = 260;
            byte[] spec = new byte[2 + size];
            byte[] actual = new byte[2 + size];
            byte[] nameBytes = Encoding.Default.GetBytes(name);
            int n = Math.Min(nameBytes.Length, size);
            spec[0] = (byte)(n >> 8);
            spec[1] = (byte)n;
            Buffer.BlockCopy(nameBytes, 0, spec, 2, n);
            actual[0] = size >> 8;
            actual[1] = size & 0xFF;
            byte mode = 0, exist = 0, pathFlag = 0;
            int rc;
            fixed (byte* pSpec = spec, pActual = actual)
            {
                CblLocateFileFn fn = (CblLocateFileFn)Marshal.GetDelegateForFunctionPointer((IntPtr)g_fpCblLocateFile, typeof(CblLocateFileFn));
                rc = fn(pSpec, &mode, pActual, &exist, &pathFlag);
            }
            if (rc == 0)
            {
                int len = actual[0] << 8 | actual[1];
                path = Encoding.Default.GetString(actual, 2, Math.Min(len, size)).TrimEnd(' ', '\0');
                exists = (CblLocateFileExists)exist;
            }
            return rc;
        }

        /// <summary>Copies the null-terminated source into dest, cut to size - 1 bytes plus the terminator.</summary>
        static internal unsafe void STRCPY(sbyte* source, ulong size, sbyte* dest)
        {
            if (size == 0)
                return;
            ulong i = 0;
            while (i + 1 < size && source[i] != 0)
            {
                dest[i] = source[i];
                i++;
            }
            dest[i] = 0;
        }

        static internal CCheckerConsumer GetCheckerConsumer()
        {
            if (g_checkerConsumer == null)
                g_checkerConsumer = new CCheckerConsumer();
            return g_checkerConsumer;
        }

        static internal CheckerRsvProcessor GetCheckerRsvProcessor()
        {
            if (g_checkerRsvProcessor == null)
                g_checkerRsvProcessor = new CheckerRsvProcessor();
            return g_checkerRsvProcessor;
        }
    }

    public unsafe partial class Checker
    {
        private unsafe delegate int ScanSourceFn(void* resolver, void* events, void* consumer, sbyte* filename, sbyte* directives, uint flags);
        private unsafe delegate int ProcessRsvListFn(void* processor);

        private void* _pScanSource3;
        private void* _pParseOPD;
        private void* _pProcessRsvList;

        /// <summary>Takes the checker's entry points once the checker is loaded.</summary>
        private bool InitEntries()
        {
            if (!_bInitialized && CheckerFactory.LoadChecker())
            {
                _pScanSource3 = CheckerFactory.CobGetFuncAddr("ScanSource3");
                _pParseOPD = CheckerFactory.CobGetFuncAddr("ParseOPD");
                _pProcessRsvList = CheckerFactory.CobGetFuncAddr("ProcessRsvList");
                _bInitialized = _pScanSource3 != null;
            }
            return _bInitialized;
        }

        /// <summary>
        /// Registers the resolver, the event handler and the syntax listener with the checker, scans
        /// the file and removes them again. An exception raised by a callback during the scan is
        /// thrown here, and so is a checker that cannot be loaded, as a failed native call would
        /// throw. Returns the checker's code.
        /// </summary>
        public virtual int ParseFromStream(IFileResolver resolver, ICheckerEventHandler handler, ISyntaxListener listener, object helper, string filename, string directives, uint flags)
        {
            if (!InitEntries())
                throw NotLoaded();
            CheckerFileResolver resolvers = CheckerFactory.GetCheckerFileResolver();
            CheckerEventHandler handlers = CheckerFactory.GetCheckerEventHandler();
            CCheckerConsumer consumers = CheckerFactory.GetCheckerConsumer();
            void* r = resolvers.AddFileResolver(resolver);
            void* e = handlers.AddEventHandler(handler);
            void* c = consumers.AddListener(listener);
            IntPtr file = Marshal.StringToHGlobalAnsi(filename);
            IntPtr dirs = Marshal.StringToHGlobalAnsi(directives);
            _ExceptionDuringParse = null;
            try
            {
                ScanSourceFn scan = (ScanSourceFn)Marshal.GetDelegateForFunctionPointer((IntPtr)_pScanSource3, typeof(ScanSourceFn));
                int rc = scan(r, e, c, (sbyte*)file, (sbyte*)dirs, flags);
                if (_ExceptionDuringParse != null)
                    throw new CheckerException(_ExceptionDuringParse.Message, _ExceptionDuringParse);
                return rc;
            }
            finally
            {
                Marshal.FreeHGlobal(file);
                Marshal.FreeHGlobal(dirs);
                resolvers.RemoveFileResolver(r);
                handlers.RemoveEventHandler(e);
                consumers.RemoveListener(c);
            }
        }

        private CheckerException NotLoaded()
        {
            g_logger.LogError("The checker (check.dll) is not loaded");
            return new CheckerException("The checker (check.dll) is not loaded", new DllNotFoundException("check.dll"));
        }

        /// <summary>Hands every reserved word of the checker's table to the processor.</summary>
        public int ProcessReservedWords(IRsvProcessor iprocessor)
        {
            if (!InitEntries() || _pProcessRsvList == null)
                throw NotLoaded();
            CheckerRsvProcessor processors = CheckerFactory.GetCheckerRsvProcessor();
            void* p = processors.AddRsvProcessor(iprocessor);
            try
            {
                ProcessRsvListFn fn = (ProcessRsvListFn)Marshal.GetDelegateForFunctionPointer((IntPtr)_pProcessRsvList, typeof(ProcessRsvListFn));
                return fn(p);
            }
            finally
            {
                processors.RemoveRsvProcessor(p);
            }
        }
    }

    public partial class CheckerFileResolver
    {
        public unsafe void* AddFileResolver(IFileResolver resolver)
        {
            if (_vtable == null)
            {
                _locateDelegate = Locate;
                _openDelegate = Open;
                _gchLocate = GCHandle.Alloc(_locateDelegate);
                _gchOpen = GCHandle.Alloc(_openDelegate);
                _vtable = (ICheckerFileResolverVtbl*)NativeModule.BuildVtable(sizeof(ICheckerFileResolverVtbl), _locateDelegate, _openDelegate);
            }
            if (_resolvers == null)
            {
                _resolvers = new Dictionary<UInt64, IFileResolver>();
                _umResolvers = new Dictionary<UInt64, IntPtr>();
            }
            IntPtr block = NativeModule.NewInterface(_vtable);
            _resolvers[(UInt64)block] = resolver;
            _umResolvers[(UInt64)block] = block;
            return block.ToPointer();
        }
    }

    public partial class CheckerEventHandler
    {
        public unsafe void* AddEventHandler(ICheckerEventHandler handler)
        {
            if (_vtable == null)
            {
                _breakDelegate = IsBreak;
                _messageDelegate = Message;
                _programCompleteDelegate = ProgramComplete;
                _dialectUpdatedDelegate = DialectUpdated;
                _sourceLineEventDelegate = SourceLineEvent;
                _gchBreak = GCHandle.Alloc(_breakDelegate);
                _gchMessage = GCHandle.Alloc(_messageDelegate);
                _gchProgramComplete = GCHandle.Alloc(_programCompleteDelegate);
                _gchDialectUpdated = GCHandle.Alloc(_dialectUpdatedDelegate);
                _gchSourceLineEvent = GCHandle.Alloc(_sourceLineEventDelegate);
                _vtable = (ICheckerEventsVtbl*)NativeModule.BuildVtable(sizeof(ICheckerEventsVtbl), _breakDelegate, _messageDelegate,
                    _programCompleteDelegate, _dialectUpdatedDelegate, _sourceLineEventDelegate);
            }
            if (_handlers == null)
            {
                _handlers = new Dictionary<UInt64, ICheckerEventHandler>();
                _umHandlers = new Dictionary<UInt64, IntPtr>();
            }
            IntPtr block = NativeModule.NewInterface(_vtable);
            _handlers[(UInt64)block] = handler;
            _umHandlers[(UInt64)block] = block;
            return block.ToPointer();
        }
    }

    public partial class CheckerRsvProcessor
    {
        public unsafe void* AddRsvProcessor(IRsvProcessor processor)
        {
            if (_vtable == null)
            {
                _processNextRsvDelegate = ProcessNextRsv;
                _gchProcessNextRsv = GCHandle.Alloc(_processNextRsvDelegate);
                _vtable = (ICheckerRsvProcessorVtbl*)NativeModule.BuildVtable(sizeof(ICheckerRsvProcessorVtbl), _processNextRsvDelegate);
            }
            if (_processors == null)
            {
                _processors = new Dictionary<UInt64, IRsvProcessor>();
                _umProcessors = new Dictionary<UInt64, IntPtr>();
            }
            IntPtr block = NativeModule.NewInterface(_vtable);
            _processors[(UInt64)block] = processor;
            _umProcessors[(UInt64)block] = block;
            return block.ToPointer();
        }

        /// <summary>The checker's callback for one word of its table; the reserved argument is unused.</summary>
        public unsafe void ProcessNextRsv(void* handle, sbyte* name, uint dialect, uint level, uint token, uint flags, uint reserved)
        {
            try
            {
                IRsvProcessor processor = GetRsvProcessor(handle);
                if (processor != null)
                    processor.ProcessNextRsv(Marshal.PtrToStringAnsi((IntPtr)name), dialect, level, token, flags);
            }
            catch (Exception e)
            {
                HandleException(e, "CheckerRsvProcessor::ProcessNextRsv");
            }
        }
    }

    public partial class CCheckerConsumer
    {

        public unsafe void* AddListener(ISyntaxListener listener)
        {
            if (m_icConsumer == null)
            {
                m_dPush = Push;
                m_dPop = Pop;
                m_dOpen = OpenFile;
                m_dAddAttr = PushAttr;
                m_dClose = Close;
                m_gchPush = GCHandle.Alloc(m_dPush);
                m_gchPop = GCHandle.Alloc(m_dPop);
                m_gchOpen = GCHandle.Alloc(m_dOpen);
                m_gchAddAttr = GCHandle.Alloc(m_dAddAttr);
                m_gchClose = GCHandle.Alloc(m_dClose);
                m_icConsumer = (ICheckerConsumer*)NativeModule.BuildVtable(sizeof(ICheckerConsumer), m_dPush, m_dPop, m_dOpen, m_dAddAttr, m_dClose);
                _vtable = m_icConsumer;
            }
            if (_listeners == null)
            {
                _listeners = new Dictionary<ulong, ISyntaxListener>();
                _umConsumers = new Dictionary<ulong, IntPtr>();
            }
            IntPtr block = NativeModule.NewInterface(m_icConsumer);
            _nextHandle++;
            _listeners[(ulong)block] = listener;
            _umConsumers[(ulong)block] = block;
            return block.ToPointer();
        }
    }

    public partial class CheckerStream
    {
        /// <summary>
        /// Attaches a managed stream to the interface block that the checker passed in: the block
        /// gets the stream vtable and a handle under which the stream is found again.
        /// </summary>
        public unsafe void SetInterface(ICheckerStream stream, IUMCheckerStream* target)
        {
            if (_vtable == null)
            {
                _readDelegate = Read;
                _getNameDelegate = GetName;
                _closeDelegate = Close;
                _gchRead = GCHandle.Alloc(_readDelegate);
                _gchGetName = GCHandle.Alloc(_getNameDelegate);
                _gchClose = GCHandle.Alloc(_closeDelegate);
                _vtable = (ICheckerStreamVtbl*)NativeModule.BuildVtable(sizeof(ICheckerStreamVtbl), _readDelegate, _getNameDelegate, _closeDelegate);
            }
            if (_streams == null)
                _streams = new Dictionary<ulong, ICheckerStream>();
            _streams[(ulong)target] = stream;
            Marshal.WriteIntPtr((IntPtr)target, 0, (IntPtr)_vtable);
            Marshal.WriteIntPtr((IntPtr)target, IntPtr.Size, (IntPtr)target);
        }

        /// <summary>Closes the managed stream and frees its buffer; the handle is then unknown.</summary>
        unsafe public uint Close(void* handle)
        {
            ICheckerStream stream = GetStream(handle);
            if (stream == null)
                return COMPC_ERROR;
            try
            {
                stream.Close();
            }
            catch (Exception e)
            {
                g_logger.LogError(e, "CheckerStream::Close()");
            }
            if (_buffers != null && _buffers.ContainsKey(stream))
            {
                Marshal.FreeHGlobal(_buffers[stream]);
                _buffers.Remove(stream);
            }
            _streams.Remove((ulong)handle);
            return COMPC_SUCCESS;
        }
    }

    public partial class ModelCallBackHandler
    {
        private unsafe IUMModelCallbacks* GetUMCallbacks()
        {
            if (_umCallbacks == null)
            {
                _appendChunkDelegate = ModelAppendChunk;
                _gchAppendChunkDelegate = GCHandle.Alloc(_appendChunkDelegate);
                _umCallbacks = (IUMModelCallbacks*)NativeModule.BuildVtable(sizeof(IUMModelCallbacks), _appendChunkDelegate);
            }
            return _umCallbacks;
        }
    }

    public partial class AutosBuilder
    {
        private unsafe void* _pMFAutosBuilder;
    }

    public partial class ModelBuilder
    {
        private unsafe void* _pMFASTBuilder;
    }
}
