/*
 * Connects native callbacks for collecting "autos" operand names to managed code. Startup stores
 * the caller's list and native handle and returns the callbacks pointer that native code uses.
 * AutosGetNextLine supplies UTF-8 source lines from the Garbelio object for that handle.
 * AutosAddOperand adds each reported operand to the shared list, skipping names already present.
 * Dispose frees the GC handles that pin the callback delegates.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using QuabeVex.COBOL.Garbelio;
using System.Text;


namespace QuabeVex.COBOL.CompilerUtil
{
    public partial class AutosCallBackHandler : IDisposable
    {
        /// <summary>
        /// Pointer handed out by Startup; FixedMemory sets it back to null.
        /// </summary>
        private unsafe IUMAutosCallbacks* _umAutosCallbacks = (IUMAutosCallbacks*)null;
        private List<String> m_pAutosList;
        private unsafe void* m_cdi2Handle;

        private AutosGetNextLineDelegate _autosGetNextLineDelegate = null;
        private AutosAddOperandDelegate _autosAddOperandDelegate = null;

        /// <summary>
        /// These keep the callback delegates from being collected while native code holds them.
        /// FixedMemory frees a handle only if IsAllocated, so calling it more than once does
        /// nothing further.
        /// </summary>
        private GCHandle _gchAutosGetNextLineDelegate;
        private GCHandle _gchAutosAddOperandDelegate;

        public unsafe AutosCallBackHandler()
        {
            _umAutosCallbacks = (IUMAutosCallbacks*)null;
        }

        // Should be dealt with by calling Dispose
        private void Finalize()
        {
            FixedMemory();
            _autosGetNextLineDelegate = null;
            _autosAddOperandDelegate = null;
        }

        private unsafe void FixedMemory()
        {
            if (_gchAutosGetNextLineDelegate.IsAllocated)
            {
                _gchAutosGetNextLineDelegate.Free();
            }
            if (_gchAutosAddOperandDelegate.IsAllocated)
            {
                _gchAutosAddOperandDelegate.Free();
            }
            _umAutosCallbacks = (IUMAutosCallbacks*)null;
        }
        /// <summary>
        /// Call this before native code uses the callbacks, because both callbacks read
        /// m_cdi2Handle and m_pAutosList.
        /// </summary>
        public unsafe IUMAutosCallbacks* Startup(List<String> pAutosList, void* cdi2Handle)
        {
            var umAutosCallbacks = GetUMAutosCallbacks();
            m_pAutosList = pAutosList;
            m_cdi2Handle = cdi2Handle;
            return umAutosCallbacks;
        }

        /// <summary>
        /// The line's byte count is written through length, and the return value is always 0.
        /// </summary>
        public unsafe Int32 AutosGetNextLine(Int32 lineno, sbyte* srctext, Int32* length)
        {
            QuabeVex.COBOL.Garbelio.Garbelio garbelio = QuabeVex.COBOL.Garbelio.Garbelio.FromHandle(m_cdi2Handle);
            *length = garbelio.GetSourceLineUTF8(lineno, srctext);
            GC.KeepAlive(this);
            return 0;
        }

        /// <summary>
        /// Copies length bytes and decodes them as UTF-8. A case-insensitive match returns early
        /// without adding: if the list holds "WS-COUNT" and "ws-count" arrives, String.Compare with
        /// ignoreCase true gives 0, so nothing is added.
        /// </summary>
        public unsafe void AutosAddOperand(Int32 length, sbyte* operand)
        {
            String str;
            byte[] operandBytes = new byte[length];
            Marshal.Copy((IntPtr)((void*)operand), operandBytes, 0, length);
            UTF8Encoding target = new UTF8Encoding();
            str = target.GetString(operandBytes);
            using (List<String>.Enumerator enumerator = m_pAutosList.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    if (String.Compare(enumerator.Current, str, true) == 0)
                    {
                        return;
                    }
                }
            }
            m_pAutosList.Add(str);
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Passing true frees the handles and also clears the delegate references. Passing false
        /// frees only the handles and the callbacks pointer.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                Finalize();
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
    } // Class AutosCallBackHandler
} // Namespace QuabeVex.COBOL.CompilerUtil
