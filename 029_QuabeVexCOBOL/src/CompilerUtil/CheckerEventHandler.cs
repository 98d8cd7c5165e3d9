/*
 * Sends native checker event callbacks (break check, message, program complete, dialect updated,
 * source line event) to managed ICheckerEventHandler objects, looked up by a native handle value.
 * Each callback finds its handler, converts native strings and numbers, and calls the handler. Any
 * exception is caught, logged, and stored on the Checker, so no exception ever leaves a callback
 * for the native caller. _umHandlers uses the same keys and holds unmanaged memory, which is freed
 * when a handle is removed. Dispose(true) removes every registered handle.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Reflection;
using QuabeVex.COBOL.Logger;


namespace QuabeVex.COBOL.CompilerUtil
{
    public partial class CheckerEventHandler : IDisposable
    {
        private static ILogger g_logger;
        /// <summary>
        /// The key is the native handle pointer cast to UInt64; _umHandlers uses the same key for
        /// the same handle.
        /// </summary>
        private Dictionary<UInt64, ICheckerEventHandler> _handlers = null;
        /// <summary>
        /// Each entry is freed with Marshal.FreeHGlobal when its handle is removed.
        /// </summary>
        private Dictionary<UInt64, IntPtr> _umHandlers = null;

        private unsafe ICheckerEventsVtbl* _vtable = (ICheckerEventsVtbl*)null;
        /// <summary>
        /// IsBreak invokes this on _typeHelper only when both of them are non-null.
        /// </summary>
        private MethodBase _undoMethod = null;
        private Object _typeHelper = null;
        private IsBreakDelegate _breakDelegate = null;
        private MessageDelegate _messageDelegate = null;
        private ProgramCompleteDelegate _programCompleteDelegate = null;
        private DialectUpdatedDelegate _dialectUpdatedDelegate = null;
        private SourceLineEventDelegate _sourceLineEventDelegate = null;

        /// <summary>
        /// These pin the callback delegates for as long as native code may call them.
        /// </summary>
        private GCHandle _gchBreak;
        private GCHandle _gchMessage;
        private GCHandle _gchProgramComplete;
        private GCHandle _gchDialectUpdated;
        private GCHandle _gchSourceLineEvent;

        /// <summary>
        /// Returns null for an unknown handle after logging it, and the callers then do nothing. If
        /// _handlers is null, TryGetValue throws; every caller makes this call inside its own try
        /// block.
        /// </summary>
        private unsafe ICheckerEventHandler GetHandler(void* handle)
        {
            ICheckerEventHandler eventHandler = null;
            if (!_handlers.TryGetValue((UInt64)handle, out eventHandler))
            {
                g_logger.LogError("Checker passed back non-existent handle");
            }

            GC.KeepAlive(this);
            return eventHandler;
        }

        /// <summary>
        /// Logs the exception, then stores it on the Checker singleton so the parse can see what
        /// failed.
        /// </summary>
        private void HandleException(Exception e, String msg)
        {
            g_logger.LogError(e, msg);
            CheckerFactory.GetChecker().HandleException(e);
            GC.KeepAlive(this);
        }

        public unsafe CheckerEventHandler()
        {
            _handlers = null;
            _vtable = (ICheckerEventsVtbl*)null;
            // The static logger is created by the first instance and shared by every later one.
            if (g_logger == null)
            {
                g_logger = LogFactory.GetLogger("MF.IDE.CHECKER.EVENTHANDLER");
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The keys are copied into a list first because RemoveEventHandler changes _handlers, and
        /// removing from a Dictionary while enumerating it throws InvalidOperationException.
        /// </summary>
        private unsafe void FreeHandles()
        {
            using (Dictionary<UInt64, ICheckerEventHandler>.Enumerator enumerator = _handlers.GetEnumerator())
            {
                List<UInt64> list = new List<UInt64>();
                while (enumerator.MoveNext())
                {
                    list.Add(enumerator.Current.Key);
                }
                using (List<UInt64>.Enumerator enumerator2 = list.GetEnumerator())
                {
                    while (enumerator2.MoveNext())
                    {
                        RemoveEventHandler((void*)enumerator2.Current);
                    }
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The asserts check that both maps exist, in debug builds only. Removing an unknown handle
        /// does nothing, and the unmanaged block is freed before its key is dropped so that the
        /// pointer is not lost.
        /// </summary>
        public unsafe void RemoveEventHandler(void* handle)
        {
            byte b;
            if (_handlers == null)
            {
                b = 0;
            }
            else
            {
                b = 1;
            }
            System.Diagnostics.Debug.Assert(b != 0);
            if (_umHandlers == null)
            {
                b = 0;
            }
            else
            {
                b = 1;
            }
            System.Diagnostics.Debug.Assert(b != 0);
            if (_handlers != null && _handlers.ContainsKey((UInt64)handle))
            {
                _handlers.Remove((UInt64)handle);
            }
            if (_umHandlers != null && _umHandlers.ContainsKey((UInt64)handle))
            {
                Marshal.FreeHGlobal(_umHandlers[(UInt64)handle]);
                _umHandlers.Remove((UInt64)handle);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Returns 1 when the handler asks to break, after running the undo method if one is set.
        /// Returns 0 when there is no break or no handler.
        /// </summary>
        public unsafe UInt32 IsBreak(void* handle)
        {
            Exception e = null;
            try
            {
                ICheckerEventHandler eventHandler = GetHandler(handle);
                if (eventHandler != null && eventHandler.IsBreak())
                {
                    if (_typeHelper != null && _undoMethod != null)
                    {
                        g_logger.LogDebug("Undoing TIH changes.");
                        _undoMethod.Invoke(_typeHelper, null);
                    }
                    return 1u;
                }
                return 0;
            }
            catch (Exception e2)
            {
                e = e2;
                HandleException(e, "CheckerEventHandler::IsBreak()");
            }
            // Reached only after an exception, so a failure is reported to native code as a break.
            return 1u;
        }

        /// <summary>
        /// The file names and the component code are read as ANSI strings, and the message text
        /// goes through CheckerFactory.ReadUTF8String. Severity is cast to the enum without a range
        /// check. Always returns 0.
        /// </summary>
        public unsafe UInt32 Message(void* handle, sbyte* mainfile,
                                     sbyte* copyfile, Int32 seqno, Int32 copyLine,
                                     Int32 colStart, Int32 colEnd, sbyte* message,
                                     Int32 severity,
                                     Int32 errorNum,
                                     sbyte* componentCode)
        {
            Exception e = null;
            try
            {
                ICheckerEventHandler eventHandler = GetHandler(handle);
                if (eventHandler != null)
                {
                    string mainFileName = Marshal.PtrToStringAnsi((IntPtr)((void*)mainfile));
                    String copyFileName = Marshal.PtrToStringAnsi((IntPtr)((void*)copyfile));
                    string messageText = CheckerFactory.ReadUTF8String(Marshal.PtrToStringAnsi, message);
                    string component_code = Marshal.PtrToStringAnsi((IntPtr)((void*)componentCode));
                    g_logger.LogDebug("Checker Message = {0}", new object[] { messageText });
                    eventHandler.Message(mainFileName, copyFileName, seqno, copyLine, colStart, colEnd, messageText, (CheckerMessageSeverity)severity, errorNum, component_code);
                }
            }
            catch (Exception e3)
            {
                e = e3;
                HandleException(e, "CheckerEventHandler::Message");
            }
            return 0;
        }

        /// <summary>
        /// Returns 1 only when the handler's ProgramComplete returns true. It returns 0 when there
        /// is no handler, when the handler returns false, or when an exception occurs.
        /// </summary>
        public unsafe UInt32 ProgramComplete(void* handle, void* cdi2Handle, uint dialectGuess)
        {
            UInt32 result = 0u;
            Exception e = null;
            try
            {
                ICheckerEventHandler eventHandler = GetHandler(handle);
                if (eventHandler != null)
                {
                    g_logger.LogDebug("Program complete");
                    IntPtr cdi2Ptr = new IntPtr(cdi2Handle);

                    if (false == eventHandler.ProgramComplete(cdi2Ptr, dialectGuess))
                    {
                        result = 0;
                    }
                    else
                    {
                        result = 1;
                    }
                }
            }
            catch (Exception e2)
            {
                e = e2;
                HandleException(e, "CheckerEventHandler::ProgramComplete");
            }
            return result;
        }

        /// <summary>
        /// Always returns 0, whether or not a handler exists or an exception is thrown.
        /// </summary>
        public unsafe UInt32 DialectUpdated(void* handle, uint dialect, uint mflevel)
        {
            Exception e = null;
            try
            {
                ICheckerEventHandler eventHandler = GetHandler(handle);
                if (eventHandler != null)
                {
                    g_logger.LogDebug("Dialect updated to {0}",
                                                        new object[] { dialect });
                    eventHandler.DialectUpdated(dialect, mflevel);
                }
            }
            catch (Exception e2)
            {
                e = e2;
                HandleException(e, "CheckerEventHandler::DialectUpdated()");
            }
            return 0;
        }

        public unsafe UInt32 SourceLineEvent(void* handle, uint sourceLine, uint eventCode)
        {
            Exception e = null;
            try
            {
                ICheckerEventHandler eventHandler = GetHandler(handle);
                if (eventHandler != null)
                {
                    g_logger.LogDebug("SourceLineEvent {0} at line {1}",
                                                        new object[] { eventCode, sourceLine });
                    // Both values are cast from uint to Int32, so 0x80000000 becomes -2147483648.
                    eventHandler.SourceLineEvent((Int32)sourceLine, (CheckerSourceLineEventCode)(Int32)eventCode);
                }
            }
            catch (Exception e2)
            {
                e = e2;
                HandleException(e, "CheckerEventHandler::SourceLineEvent()");
            }
            return 0;
        }

        /// <summary>
        /// Either argument may be null, in which case IsBreak skips the undo.
        /// </summary>
        public void SetUndoMethod(Object typeHelper, MethodBase undoMethod)
        {
            _undoMethod = undoMethod;
            _typeHelper = typeHelper;
        }

        /// <summary>
        /// Passing false does nothing here: the delegate handles are not freed.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                FreeHandles();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    } // Class CheckerEventHandler
} // Namespace QuabeVex.COBOL.CompilerUtil
