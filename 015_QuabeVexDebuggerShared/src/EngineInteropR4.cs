/*
 * Wraps the R4 native debug engine entry points for managed callers and converts between .NET
 * strings and the zero-terminated byte strings the engine reads and writes. Each protected or
 * private wrapper makes one cobdebugengineR4 call. If that call raises an
 * AccessViolationException, the wrapper reports it through EngineExceptionHandling and returns a
 * sentinel instead of letting it escape. The public overrides build the native arguments, choose
 * between entry points by the handshake version where there is a choice, and run most calls inside
 * AcquireCheckerAndExecute. They free each unmanaged buffer they allocate once the call returns.
 * Strings coming back from the engine are read up to their zero terminator and decoded with _utf8.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using QuabeVex.COBOL.Logger;
using QuabeVex.Debugger.Shared.Native;

namespace QuabeVex.Debugger.Shared
{
    [ComVisible(false)]
    public class EngineInteropR4 : EngineInteropR3
    {
        /// <summary>
        /// HandleProcessCorruptedStateExceptions lets the catch below see an access violation
        /// raised inside the native call, which the .NET Framework runtime otherwise does not hand
        /// to managed catch blocks. An engine return of 0 clears the shared
        /// EngineInteropState.IsDebugEngineStopped flag. Any other code leaves that flag as it was,
        /// and a fault yields -1.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected int DEBUGSTART(byte[] executableName,
                                 byte[] parameters,
                                 byte[] environmentVars,
                               byte[] workingDirectory,
                               byte[] debugOptions,
                               IntPtr rtsEnvBlock,
                               ref Int64 processHandle,
                               EngineEventCallBack eventData,
                               EngineEventTextCallBack getLine)
        {
            try
            {
                int ret = cobdebugengineR4.DEBUGSTART(executableName, parameters, environmentVars, workingDirectory, debugOptions,
                               rtsEnvBlock, ref processHandle, eventData, getLine);
                if (ret == 0)
                {

                    EngineInteropState.IsDebugEngineStopped = false;
                }
                return ret;
            }
            catch (AccessViolationException ae)
            {
                EngineExceptionHandling.ReportException(ae);
                return -1;
            }
        }

        /// <summary>
        /// Passes the parse straight to the engine, which writes its message into parseErrorText.
        /// The caller allocates and frees that buffer. A fault is reported and turned into -1.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected int PARSEEXPRESSION(UInt32 parseFlags,
                             UInt32 radix,
                             ref Int64 processHandle,
                             ref CobolExpressionContext expressionContext,
                             byte[] parseString,
                             ref DBID expressionHandle,
                             IntPtr parseErrorText)
        {
            try
            {
                return cobdebugengineR4.PARSEEXPRESSION(parseFlags, radix, ref processHandle, ref expressionContext, parseString,
                              ref expressionHandle, parseErrorText);
            }
            catch (AccessViolationException ae)
            {
                EngineExceptionHandling.ReportException(ae);
                return -1;
            }
        }

        /// <summary>
        /// Same arguments as PARSEEXPRESSION plus a source line and column.
        /// ParseExpressionInContext and ParseExpressionInContext2 call it only when the handshake
        /// reports version 4.1 or later. A fault returns -1.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected int PARSEEXPRESSIONINCONTEXT(UInt32 parseFlags,
                             UInt32 radix,
                             ref Int64 processHandle,
                             ref CobolExpressionContext expressionContext,
                             byte[] parseString,
                             ref DBID expressionHandle,
                             IntPtr parseErrorText,
                             UInt32 line,
                             UInt32 column)
        {
            try
            {
                return cobdebugengineR4.PARSEEXPRESSIONINCONTEXT(parseFlags, radix, ref processHandle, ref expressionContext, parseString,
                              ref expressionHandle, parseErrorText, line, column);
            }
            catch (AccessViolationException ae)
            {
                EngineExceptionHandling.ReportException(ae);
                return -1;
            }
        }

        /// <summary>
        /// bpStatement must be zero-terminated, and errorTextPtr is a caller-owned buffer for the
        /// engine's message. A fault returns -1.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected int SETBPCONDITION(ref Int64 processHandle, ref DBID bpID, uint style, byte[] bpStatement, IntPtr errorTextPtr)
        {
            try
            {
                return cobdebugengineR4.SETBPCONDITION(ref processHandle, ref bpID, style, bpStatement, errorTextPtr);
            }
            catch (AccessViolationException ae)
            {
                EngineExceptionHandling.ReportException(ae);
                return -1;
            }
        }

        /// <summary>
        /// The engine reports the comparison through isSame. The return value is only its status
        /// code, or -1 after a fault.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected int COMPARESAMEFRAME(ref DBID frameId, byte[] sourceFile, UInt32 line, UInt32 column, ref UInt32 isSame)
        {
            try
            {
                return cobdebugengineR4.COMPARESAMEFRAME(ref frameId, sourceFile, line, column, ref isSame);
            }
            catch (AccessViolationException ae)
            {
                EngineExceptionHandling.ReportException(ae);
                return -1;
            }
        }

        /// <summary>
        /// frame is a caller-supplied pointer passed through unchanged. A fault returns -1, as in
        /// NEXTCODECONTEXT below.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected int FIRSTCODECONTEXT(ref Int64 processHandle,
                              byte[] sourceFile,
                              ref CobolExpressionContext expressionContext,
                              UInt32 line,
                              UInt32 column,
                              IntPtr frame)
        {
            try
            {
                return cobdebugengineR4.FIRSTCODECONTEXT(ref processHandle, sourceFile, ref expressionContext, line, column, frame);
            }
            catch (AccessViolationException ae)
            {
                EngineExceptionHandling.ReportException(ae);
                return -1;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected int NEXTCODECONTEXT(ref Int64 processHandle,
                             byte[] sourceFile,
                             ref CobolExpressionContext expressionContext,
                             UInt32 line,
                             UInt32 column,
                             IntPtr frame)
        {
            try
            {
                return cobdebugengineR4.NEXTCODECONTEXT(ref processHandle, sourceFile, ref expressionContext, line, column, frame);
            }
            catch (AccessViolationException ae)
            {
                EngineExceptionHandling.ReportException(ae);
                return -1;
            }
        }

        /// <summary>
        /// symbolFlags goes by reference, so the engine can write back into it. A fault returns -1.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected int SETSYMBOLPATH(ref System.Int64 processHandle, byte[] symbolPath,
                           byte[] symbolCache,
                           ref COMP4X symbolFlags)
        {
            try
            {
                return cobdebugengineR4.SETSYMBOLPATH(ref processHandle, symbolPath, symbolCache, ref symbolFlags);
            }
            catch (AccessViolationException ae)
            {
                EngineExceptionHandling.ReportException(ae);
                return -1;
            }
        }

        /// <summary>
        /// Private, so only getESRegions in this class reaches it. regionList is an out parameter,
        /// so the catch has to assign it. IntPtr.Zero there makes getESRegions produce a null list.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        private int DEBUGSERVICELISTREGIONS2(int serviceClass, String repositoryPath, out IntPtr regionList)
        {
            try
            {
                return cobdebugengineR4.DEBUGSERVICELISTREGIONS2(serviceClass, repositoryPath, out regionList);
            }
            catch (AccessViolationException ae)
            {
                EngineExceptionHandling.ReportException(ae);
                regionList = IntPtr.Zero;
                return -1;
            }
        }

        /// <summary>
        /// The four ref values carry the engine's results back to getBreakHitCountAndEnablement. A
        /// fault returns -1.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        private int GETHITCOUNTANDENABLEMENT(ref DBID pendingHandle, ref UInt32 style, ref UInt32 count, ref UInt32 passCount,
                                     ref UInt32 flag)
        {
            try
            {
                return cobdebugengineR4.GETHITCOUNTANDENABLEMENT(ref pendingHandle, ref style, ref count, ref passCount, ref flag);
            }
            catch (AccessViolationException ae)
            {
                EngineExceptionHandling.ReportException(ae);
                return -1;
            }
        }

        /// <summary>
        /// Unlike most wrappers here, a fault returns 0. GetExpressionEnum stores this return value
        /// as its expression count, so a fault reads as an empty enumeration.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        private int NEWEXPRESSIONENUM(ref DBID frameID, ref DBID enumID, ref COMP4X cookie)
        {
            try
            {
                return cobdebugengineR4.NEWEXPRESSIONENUM(ref frameID, ref enumID, ref cookie);
            }
            catch (AccessViolationException ae)
            {
                EngineExceptionHandling.ReportException(ae);
                return 0;
            }
        }

        /// <summary>
        /// The return value is the expression count itself, not a status code, so a fault returns 0
        /// rather than -1.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        private int GETEXPRESSIONCOUNT(ref DBID enumID)
        {
            try
            {
                return cobdebugengineR4.GETEXPRESSIONCOUNT(ref enumID);
            }
            catch (AccessViolationException ae)
            {
                EngineExceptionHandling.ReportException(ae);
                return 0;
            }
        }

        /// <summary>
        /// variables must point to room for count DBID entries, which GetExpressions allocates. A
        /// fault returns -1.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        private int GETNEXTEXPRESSION(ref DBID enumID, ref COMP4X count, IntPtr variables)
        {
            try
            {
                return cobdebugengineR4.GETNEXTEXPRESSION(ref enumID, ref count, variables);
            }
            catch (AccessViolationException ae)
            {
                EngineExceptionHandling.ReportException(ae);
                return -1;
            }
        }

        static readonly ILogger g_logger = LogFactory.GetLogger(typeof(EngineInteropR4));

        public EngineInteropR4(EngineEventCallBack eventCallBack, EngineEventTextCallBack textCallBack, Handshake handshake,IEngineExceptionHandling exceptionhandling,ICheckerSynchronizer checkerSync)
            : base(eventCallBack, textCallBack, handshake,exceptionhandling,checkerSync)
        {

        }

        /// <summary>
        /// Converts every string to a zero-terminated byte array and starts the debuggee through
        /// DEBUGSTART. The event and text callbacks stored by the base class are passed on. A null
        /// string reaches the engine as a single zero byte.
        /// </summary>
        public override int EngineStart(string executableName,
                       string parameters,
                       string environmentVars,
                       string workingDirectory,
                       string debugOptions,
                       byte[] rtsEnvironmentBlock,
                       Int64 processHandle)
        {
            g_logger.LogInfo("EngineInteropR4::EngineStart({0})", executableName + " " + parameters);
            g_logger.LogDebug("environmentVars: " + environmentVars);
            g_logger.LogDebug("workingDirectory: " + workingDirectory);
            g_logger.LogDebug("debugOptions: " + debugOptions);

            IntPtr _rtsEnvironmentBlock;
            // The runtime environment block goes to the engine as a COMP4X length prefix followed
            // by the raw bytes. For a 40-byte block the allocation is 40 + COMP4X.Size() bytes.
            // The count 40 is written at offset 0, and the 40 data bytes start at offset
            // COMP4X.Size().
            if (rtsEnvironmentBlock != null)
            {
                //special handling for rtsEnvironmentBlock, which is byte array
                _rtsEnvironmentBlock = Marshal.AllocHGlobal(rtsEnvironmentBlock.Length + COMP4X.Size());
                COMP4X count = new COMP4X();
                count.SetInt((uint)rtsEnvironmentBlock.Length);
                count.ToIntPtr(_rtsEnvironmentBlock);

                //copy data 
                Marshal.Copy(rtsEnvironmentBlock, 0, new IntPtr(_rtsEnvironmentBlock.ToInt64() + COMP4X.Size()), rtsEnvironmentBlock.Length);
            }
            else
            {
                // Without a block the engine receives a null pointer, and nothing is freed
                // afterwards.
                _rtsEnvironmentBlock = new IntPtr(0);
            }

            byte[] exec = ConvertToUTF8(executableName);
            byte[] exe_parm = ConvertToUTF8(parameters);
            byte[] env = ConvertToUTF8(environmentVars);
            byte[] wrk = ConvertToUTF8(workingDirectory);
            byte[] dbgopt = ConvertToUTF8(debugOptions);

            int ret = DEBUGSTART(exec,
                            exe_parm,
                            env,
                            wrk,
                            dbgopt,
                            _rtsEnvironmentBlock,
                            ref processHandle,
                            _eventCallBack,
                            _textCallBack);

            // The same null test as the allocation decides the free, so the unmanaged block exists
            // only for the duration of the DEBUGSTART call.
            if (rtsEnvironmentBlock != null)
            {
                Marshal.FreeHGlobal(_rtsEnvironmentBlock);
            }

            g_logger.LogInfo("EngineInteropR4::EngineStart() returning {0}", ret);
            return ret;
        }

        /// <summary>
        /// C# does not let an anonymous method use ref or out parameters, so expressionHandle and
        /// the error text are copied into locals. The delegate writes the locals, and they are
        /// copied back after AcquireCheckerAndExecute returns its result.
        /// </summary>
        public override int ParseExpression(DebugParseFlags parseFlags,
                                    UInt32 radix,
                                    Int64 processHandle,
                                    CobolExpressionContext expressionContext,
                                    String parseString,
                                    ref DBID expressionHandle,
                                    out String expressionError)
        {
            String localExpressionError = string.Empty;
            DBID localExpressionHandle = expressionHandle;
            int retCode = AcquireCheckerAndExecute(delegate()
            {
                g_logger.LogInfo("EngineInteropR4::ParseExpression()");
                byte[] utf8bytes = ConvertToUTF8(parseString);
                // The engine's message lands in a 265-byte unmanaged buffer. The buffer is read up
                // to its first zero byte and freed before the delegate returns.
                IntPtr parseErrorText = Marshal.AllocHGlobal(265);

                int retInteropCode = PARSEEXPRESSION((UInt32)parseFlags,
                                       radix,
                                       ref processHandle,
                                       ref expressionContext,
                                       utf8bytes,
                                       ref localExpressionHandle,
                                       parseErrorText);
                int byteLength = 0;
                // The message is read back on every return code, success included.
                localExpressionError = GetString(parseErrorText, out byteLength);
                Marshal.FreeHGlobal(parseErrorText);
                return retInteropCode;
            });
            expressionHandle = localExpressionHandle;
            expressionError = localExpressionError;
            return retCode;
        }

        public override int ParseExpressionInContext(DebugParseFlags parseFlags,
                                             UInt32 radix,
                                             Int64 processHandle,
                                             CobolExpressionContext expressionContext,
                                             String parseString,
                                             ref DBID expressionHandle,
                                             out String expressionError,
                                             UInt32 line)
        {
            String localExpressionError = string.Empty;
            DBID localExpressionHandle = expressionHandle;
            int retCode = AcquireCheckerAndExecute(delegate()
            {
                g_logger.LogInfo("EngineInteropR4::ParseExpressionInContext()");
                byte[] utf8bytes = ConvertToUTF8(parseString);
                IntPtr parseErrorText = Marshal.AllocHGlobal(265);

                int retInteropCode;
                // Versions 4.1 and later (for example 4.1, 4.7 or 5.0) use the in-context entry
                // point with the given line and a fixed column of 1. Earlier versions, such as 4.0
                // or 3.9, fall back to PARSEEXPRESSION, and the line is not passed on.
                if ((_handShake.versionMajor == 4 && _handShake.versionMinor >= 1) || (_handShake.versionMajor > 4))
                {
                    retInteropCode = PARSEEXPRESSIONINCONTEXT((UInt32)parseFlags,
                                           radix,
                                           ref processHandle,
                                           ref expressionContext,
                                           utf8bytes,
                                           ref localExpressionHandle,
                                           parseErrorText,
                                           line,
                                           1);
                }
                else
                {
                    retInteropCode = PARSEEXPRESSION((UInt32)parseFlags,
                                       radix,
                                       ref processHandle,
                                       ref expressionContext,
                                       utf8bytes,
                                       ref localExpressionHandle,
                                       parseErrorText);
                }
                int byteLength = 0;
                localExpressionError = GetString(parseErrorText, out byteLength);
                Marshal.FreeHGlobal(parseErrorText);
                return retInteropCode;
            });
            expressionError = localExpressionError;
            expressionHandle = localExpressionHandle;
            return retCode;
        }

        /// <summary>
        /// Follows ParseExpressionInContext step for step: the same locals, the same 265-byte error
        /// buffer, the same version test and column 1.
        /// </summary>
        public override int ParseExpressionInContext2(DebugParseFlags parseFlags,
                                             UInt32 radix,
                                             Int64 processHandle,
                                             CobolExpressionContext expressionContext,
                                             String parseString,
                                             ref DBID expressionHandle,
                                             out String expressionError,
                                             UInt32 line,
                                             String sourcename)
        {
            String localExpressionError = string.Empty;
            DBID localExpressionHandle = expressionHandle;
            int retCode = AcquireCheckerAndExecute(delegate()
            {
                g_logger.LogInfo("EngineInteropR4::ParseExpressionInContext2()");
                byte[] utf8bytes = ConvertToUTF8(parseString);
                IntPtr parseErrorText = Marshal.AllocHGlobal(265);

                int retInteropCode;
                if ((_handShake.versionMajor == 4 && _handShake.versionMinor >= 1) || (_handShake.versionMajor > 4))
                {
                    retInteropCode = PARSEEXPRESSIONINCONTEXT((UInt32)parseFlags,
                                           radix,
                                           ref processHandle,
                                           ref expressionContext,
                                           utf8bytes,
                                           ref localExpressionHandle,
                                           parseErrorText,
                                           line,
                                           1);
                }
                else
                {
                    retInteropCode = PARSEEXPRESSION((UInt32)parseFlags,
                                       radix,
                                       ref processHandle,
                                       ref expressionContext,
                                       utf8bytes,
                                       ref localExpressionHandle,
                                       parseErrorText);
                }
                int byteLength = 0;
                localExpressionError = GetString(parseErrorText, out byteLength);
                Marshal.FreeHGlobal(parseErrorText);
                return retInteropCode;
            });
            expressionError = localExpressionError;
            expressionHandle = localExpressionHandle;
            return retCode;
        }

        /// <summary>
        /// Engines at handshake version 2.1 or later list regions through DEBUGSERVICELISTREGIONS2,
        /// passing the service class as an int. Earlier ones use DEBUGESLISTREGIONS, which takes
        /// only the repository path.
        /// </summary>
        public override int getESRegions(String repositoryPath, ESServiceClasses serviceClass, out String regionList)
        {
            g_logger.LogInfo("EngineInteropR4::DebugESListRegions()");
            IntPtr ptr = new IntPtr();
            int retCode = 0;
            if ((_handShake.versionMajor == 2 && _handShake.versionMinor >= 1) || (_handShake.versionMajor > 2))
            {
                retCode = DEBUGSERVICELISTREGIONS2((int)serviceClass, repositoryPath, out ptr);
            }
            else
            {
                // Any exception from the older call is swallowed, and retCode then stays 0.
                try
                {
                    retCode = DEBUGESLISTREGIONS(repositoryPath, out ptr);
                }
                catch (Exception)
                {
                    //not supported on that version
                }
            }

            // The list is read as an ANSI zero-terminated string. A zero pointer gives a null
            // regionList.
            regionList = Marshal.PtrToStringAnsi(ptr);
            return retCode;
        }

        /// <summary>
        /// The statement defaults to one zero byte, an empty string. Only BpStyleCondition with a
        /// non-null condition replaces it. BpStyleFromPassCount returns -1 before any buffer is
        /// allocated or any engine call is made.
        /// </summary>
        public override int setBreakCondition(Int64 processHandle,
                                      DBID bpID,
                                      string condition,
                                      BreakpointPassCountStyle style)
        {
            return AcquireCheckerAndExecute<int>(delegate () 
            {
                g_logger.LogInfo("EngineInteropR4::setBreakCondition()");
                byte[] bpStatement = new byte[1];
                IntPtr errorTextPtr;

                switch (style)
                {
                    case BreakpointPassCountStyle.BpStyleCondition:
                        if (condition != null)
                        {
                            bpStatement = ConvertToUTF8(condition);
                        }
                        //else the default
                        break;

                    case BreakpointPassCountStyle.BpStyleAlways:
                        //use the default
                        break;

                    case BreakpointPassCountStyle.BpStyleFromPassCount:
                        return -1;

                    default:
                        break;
                }

                errorTextPtr = Marshal.AllocHGlobal(265);
                // style reaches the engine as its numeric value. The engine's message is read from
                // errorTextPtr, and the buffer is freed before the return code goes back.
                int retInteropCode = SETBPCONDITION(ref processHandle, ref bpID, (uint)style, bpStatement, errorTextPtr);
                Int32 extSize = 0;
                String parseErrorText = GetString(errorTextPtr, out extSize);
                Marshal.FreeHGlobal(errorTextPtr);
                return retInteropCode;
            });
        }

        /// <summary>
        /// Runs outside AcquireCheckerAndExecute. The locals start at zero and are copied to the
        /// out parameters whatever the return code is.
        /// </summary>
        public override int getBreakHitCountAndEnablement(Int64 processHandle,
                                                  DBID pendingHandle,
                                                  out UInt32 style,
                                                  out UInt32 count,
                                                  out UInt32 passCount,
                                                  out UInt32 flag)
        {
            UInt32 _style = 0, _count = 0, _passCount = 0, _flag = 0;
            g_logger.LogInfo("EngineInteropR4::getBreakHitCountAndEnablement()");
            int retInteropCode = GETHITCOUNTANDENABLEMENT(ref pendingHandle, ref _style, ref _count, ref _passCount, ref _flag);
            style = _style;
            count = _count;
            passCount = _passCount;
            flag = _flag;
            return retInteropCode;
        }

        /// <summary>
        /// The engine's status code is not used. isSame starts at 0, so the result is false unless
        /// the engine writes a nonzero value.
        /// </summary>
        public override Boolean CompareFrame(DBID frameId, String sourceFile, uint line, uint column)
        {
            g_logger.LogInfo("EngineInteropR4::CompareFrame()");
            uint isSame = 0;
            byte[] utf8sourceFile = ConvertToUTF8(sourceFile);
            COMPARESAMEFRAME(ref frameId, utf8sourceFile, line, column, ref isSame);
            return (isSame != 0 ? true : false);
        }

        /// <summary>
        /// Both code-context methods convert the source file name to a zero-terminated byte array
        /// and run the native call inside AcquireCheckerAndExecute. Each returns the engine's code.
        /// </summary>
        public override int GetFirstCodeContext(Int64 processHandle,
                                        String sourceFile,
                                        CobolExpressionContext expressionContext,
                                        uint line,
                                        uint column,
                                        IntPtr frame)
        {
            return AcquireCheckerAndExecute(delegate()
            {
                g_logger.LogInfo("EngineInteropR4::GetFirstCodeContext()");

                byte[] utf8sourceFile = ConvertToUTF8(sourceFile);
                return FIRSTCODECONTEXT(ref processHandle, utf8sourceFile, ref expressionContext, line, column, frame);
            });
        }

        public override int GetNextCodeContext(Int64 processHandle,
                                       String sourceFile,
                                       CobolExpressionContext expressionContext,
                                       uint line,
                                       uint column,
                                       IntPtr frame)
        {
            return AcquireCheckerAndExecute(delegate()
            {
                g_logger.LogInfo("EngineInteropR4::GetNextCodeContext()");
                byte[] utf8sourceFile = ConvertToUTF8(sourceFile);
                return NEXTCODECONTEXT(ref processHandle, utf8sourceFile, ref expressionContext, line, column, frame);
            });
        }

        /// <summary>
        /// The symbol cache is passed as a single zero byte, an empty string, and symbolFlags as a
        /// new COMP4X. Unlike most overrides here, this call does not go through
        /// AcquireCheckerAndExecute.
        /// </summary>
        public override int SetSymbolPath(Int64 processHandle,
                                  String symbolPaths)
        {
            g_logger.LogInfo("SetSymbolPath(" + symbolPaths + ")");
            COMP4X symbolFlags = new COMP4X();
            byte[] utf8tempStore = new byte[1];
            byte[] utf8symPath = ConvertToUTF8(symbolPaths);

            return SETSYMBOLPATH(ref processHandle, utf8symPath, utf8tempStore, ref symbolFlags);
        }

        /// <summary>
        /// The engine reads each of these as a zero-terminated string, so the terminator is added
        /// here; a null string becomes one zero byte, an empty string.
        /// </summary>
        public byte[] ConvertToUTF8(String string2Convert)
        {
            byte[] result = null;

            if (string2Convert == null)
            {
                result = new byte[1];
                result[0] = 0;
            }
            else
            {
                // Appending "\0" before encoding puts the terminator at the end of the byte array,
                // so the array is one byte longer than the encoded text alone.
                result = _utf8.GetBytes(string2Convert + "\0");
            }
            return result;
        }

        /// <summary>
        /// Reads a zero-terminated string from unmanaged memory. It counts bytes up to the first
        /// zero, copies that many and decodes them. Three bytes x, y, 0 give byteLength 2, and the
        /// terminator is not part of the result. A zero pointer returns "" with byteLength 0.
        /// </summary>
        public override string GetString(IntPtr intPtr, out Int32 byteLength)
        {
            byteLength = 0;
            String result = "";

            if (intPtr != IntPtr.Zero)
            {
                while (Marshal.ReadByte(intPtr, byteLength) != 0)
                {
                    ++byteLength;
                }

                Byte[] buffer = new Byte[byteLength];
                Marshal.Copy(intPtr, buffer, 0, byteLength);

                result = _utf8.GetString(buffer);
            }
            return result;
        }

        /// <summary>
        /// Same scan, except it also stops after stringSize bytes when no zero byte comes first.
        /// With stringSize 4 and no terminator, byteLength is 4. With a zero at offset 1,
        /// byteLength is 1.
        /// </summary>
        public override string GetString(IntPtr intPtr, UInt32 stringSize, out Int32 byteLength)
        {
            String result = String.Empty;
            byteLength = 0;

            if (intPtr != IntPtr.Zero)
            {
                while (byteLength < stringSize && Marshal.ReadByte(intPtr, byteLength) != 0)
                {
                    ++byteLength;
                }

                Byte[] buffer = new Byte[byteLength];
                Marshal.Copy(intPtr, buffer, 0, byteLength);

                result = _utf8.GetString(buffer);
            }
            return result;
        }

        /// <summary>
        /// Decodes the first stringSize bytes of the array as they are, any zero bytes included.
        /// byteLength is taken from the decoded string's Length, which is a character count. A null
        /// array gives "" and 0, and a stringSize beyond the array length makes Encoding.GetString
        /// throw.
        /// </summary>
        public override string GetString(Byte[] utf8Bytes, UInt32 stringSize, out Int32 byteLength)
        {
            String result;

            byteLength = 0;

            if (utf8Bytes == null)
            {
                result = "";
            }
            else
            {
                result = _utf8.GetString(utf8Bytes, 0, (int)stringSize);
            }

            byteLength = result.Length;

            return result;
        }

        /// <summary>
        /// cookieX is seeded with 10 before the call and read back afterwards, so cookie holds
        /// whatever value it ends with. count is NEWEXPRESSIONENUM's own return value, and enumID
        /// is copied through a local because the delegate cannot use a ref parameter. The method
        /// itself always returns 0.
        /// </summary>
        public override int GetExpressionEnum(DBID frameID, ref DBID enumID, out int cookie, out int count)
        {
            COMP4X cookieX = new COMP4X();
            DBID expressionEnumID = enumID;
            cookieX.SetInt(10);

            count = AcquireCheckerAndExecute(delegate ()
            {
                return NEWEXPRESSIONENUM(ref frameID, ref expressionEnumID, ref cookieX);
            });

            cookie = (int)cookieX.ToInt();
            enumID = expressionEnumID;
            return 0;
        }

        /// <summary>
        /// The native value goes straight to count. The method always returns 0, so a fault shows
        /// only as a count of 0. Not run through AcquireCheckerAndExecute.
        /// </summary>
        public override int GetExpressionCount(DBID enumID, out int count)
        {
            count = GETEXPRESSIONCOUNT(ref enumID);
            return 0;
        }

        /// <summary>
        /// The caller's count sizes both the native request and the unmanaged buffer. With count 3,
        /// the buffer holds 3 * Marshal.SizeOf(DBID) bytes. The method always returns 0.
        /// </summary>
        public override int GetExpressions(DBID enumID, int count, out DBID[] expressions)
        {
            COMP4X countX = new COMP4X();
            countX.SetInt((uint)count);
            Int32 dbidSize = Marshal.SizeOf(typeof(DBID));
            IntPtr variables = Marshal.AllocHGlobal(count * dbidSize);

            GETNEXTEXPRESSION(ref enumID, ref countX, variables);
            expressions = new DBID[count];

            IntPtr loopPtr = variables;
            // Entries are copied out one DBID at a time, stepping dbidSize bytes, so entry i comes
            // from offset i * dbidSize. The buffer is freed afterwards, and a count of 0 yields an
            // empty array.
            for (Int32 i = 0; i < expressions.Length; i++)
            {
                expressions[i] = (DBID)Marshal.PtrToStructure(loopPtr, typeof(DBID));
                loopPtr = IntPtr.Add(loopPtr, dbidSize);
            }

            Marshal.FreeHGlobal(variables);

            return 0;
        }
    }
}
