/*
 * Keeps managed IRsvProcessor objects, looked up by a native handle value, together with a block
 * of unmanaged memory for each handle and one pinned delegate for the reserved-word callback. A
 * lookup of a missing handle is logged and returns null, and exceptions are logged and stored on
 * the Checker. Dispose(true) removes every processor, frees its memory, and then frees the
 * delegate handle, while Dispose(false) frees only the delegate handle.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using QuabeVex.COBOL.Logger;

namespace QuabeVex.COBOL.CompilerUtil
{
    public partial class CheckerRsvProcessor : IDisposable
    {
        private static ILogger g_logger;
        /// <summary>
        /// The key is the native handle pointer cast to UInt64; _umProcessors uses the same key for
        /// the same handle.
        /// </summary>
        private Dictionary<UInt64, IRsvProcessor> _processors = null;
        private Dictionary<UInt64, IntPtr> _umProcessors = null;
        private unsafe ICheckerRsvProcessorVtbl* _vtable = (ICheckerRsvProcessorVtbl*)null;

        private ProcessNextRsvDelegate _processNextRsvDelegate = null;

        /// <summary>
        /// Keeps the callback delegate from being collected while native code holds it.
        /// </summary>
        private GCHandle _gchProcessNextRsv;

        /// <summary>
        /// Returns null for an unknown handle after logging it. If _processors is null, TryGetValue
        /// throws.
        /// </summary>
        private unsafe IRsvProcessor GetRsvProcessor(void* handle)
        {
            IRsvProcessor rsvProcessor = null;
            if (!_processors.TryGetValue((UInt64)handle, out rsvProcessor))
            {
                g_logger.LogError("Checker passed back non-existent handle");
            }

            GC.KeepAlive(this);
            return rsvProcessor;
        }

        private void HandleException(Exception e, String msg)
        {
            g_logger.LogError(e, msg);
            CheckerFactory.GetChecker().HandleException(e);
            GC.KeepAlive(this);
        }

        public unsafe CheckerRsvProcessor()
        {
            _processors = null;
            _vtable = (ICheckerRsvProcessorVtbl*)null;
            if (g_logger == null)
            {
                g_logger = LogFactory.GetLogger("MF.IDE.CHECKER.RSVPROCESSOR");
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The keys are copied before removal because RemoveRsvProcessor changes _processors while
        /// the loop runs.
        /// </summary>
        private unsafe void FreeHandles()
        {
            using (Dictionary<UInt64, IRsvProcessor>.Enumerator enumerator = _processors.GetEnumerator())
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
                        RemoveRsvProcessor((void*)enumerator2.Current);
                    }
                }
                FixedMemory();
            }
        }

        /// <summary>
        /// Checks IsAllocated so that a second call does not free the handle again.
        /// </summary>
        private void FixedMemory()
        {
            if (_gchProcessNextRsv.IsAllocated)
            {
                _gchProcessNextRsv.Free();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The asserts check, in debug builds only, that both maps exist. Removing an unknown
        /// handle does nothing, and its unmanaged block is freed before the key is dropped.
        /// </summary>
        public unsafe void RemoveRsvProcessor(void* handle)
        {
            byte b;
            if (_processors == null)
            {
                b = 0;
            }
            else
            {
                b = 1;
            }
            System.Diagnostics.Debug.Assert(b != 0);
            if (_umProcessors == null)
            {
                b = 0;
            }
            else
            {
                b = 1;
            }
            System.Diagnostics.Debug.Assert(b != 0);
            if (_processors != null && _processors.ContainsKey((UInt64)handle))
            {
                _processors.Remove((UInt64)handle);
            }
            if (_umProcessors != null && _umProcessors.ContainsKey((UInt64)handle))
            {
                Marshal.FreeHGlobal(_umProcessors[(UInt64)handle]);
                _umProcessors.Remove((UInt64)handle);
            }
            GC.KeepAlive(this);
        }
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                FreeHandles();
            }
            else
            {
                FixedMemory();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    } // Class CheckerRsvProcessor
} // Namespace QuabeVex.COBOL.CompilerUtil
