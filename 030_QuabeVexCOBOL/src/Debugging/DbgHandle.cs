using System;
using System.Text;
using System.Reflection;
using QuabeVex.COBOL.Runtime;
using QuabeVex.COBOL.Runtime.Common;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.Debugging
{
    /// <summary>
    /// Class for providing COBOL info to the debugger for a various COBOL types referenced by a handle.
	/// May not be complete.
    /// </summary>
	[CLSCompliant(false)] 
	public class DbgHandle
	{
        /// <summary>
        /// Byte offsets within the file data item: two status bytes at 0 and 1, open mode at 7.
        /// </summary>
        private const int status1Offset = 0;
        private const int status2Offset = 1;
        private const int openModeOffset = 7;

        // map a COBOL type to a textual COBOL data type name
        private static string getCobolTypeGivenType(object handle)
        {
            if (handle is ProcedurePointer)
            {
                return "procedure-pointer";
            }
            if (handle is CobolEvent)
            {
                return "event-pointer";
            }
            if (handle is CobolMutex)
            {
                return "mutex-pointer";
            }
            if (handle is CobolMonitor)
            {
                return "monitor-pointer";
            }
            if (handle is CobolSemaphore)
            {
                return "semaphore-pointer";
            }
            if (handle is CobolThread)
            {
                return "thread-pointer";
            }
            // Matched by type name rather than by type, so any class whose name contains this text
            // counts as a file handle.
            if (handle.GetType().Name.Contains("CobolFileInfo"))
            {
                return "file-handle";
            }
            return "unknown handle";
        }

        // get textual information for the open mode and statuss of a file
        /// <summary>
        /// Provide textual information about the mode of a file.
        /// </summary>
        /// <param name="bytes">Bytes holding the byte data representation of the file.</param>
        /// <param name="off">Offset to the file as a COBOL data item.</param>
        /// <returns>A textual description of the file mode.</returns>
        public static string GetDebuggerHintForFile(byte[] bytes, int off)
        {
            StringBuilder sb = new StringBuilder();
            // Assumes off + 7 lies inside bytes; a short buffer throws IndexOutOfRangeException,
            // which this method does not catch.
            int openMode = bytes[off + openModeOffset];
            // Any value with the high bit set reads as closed; 4 to 127 fall outside the four
            // known modes.
            if (openMode >= 128)
            {
                sb.Append("Closed");
            }
            else if (openMode > 3)
            {
                sb.Append("Unknown");
            }
            else
            {
                // Trailing space separates "Open" from the mode word, giving e.g. "Open I-O".
                sb.Append("Open ");
                if (openMode == 0)
                {
                    sb.Append("Input");
                }
                else if (openMode == 1)
                {
                    sb.Append("Output");
                }
                else if (openMode == 2)
                {
                    sb.Append("I-O");
                }
                else if (openMode == 3)
                {
                    sb.Append("Extend");
                }
            }

            sb.Append(" Last Status: ");
            int s1 = bytes[off + status1Offset];
            // A first status byte below 48 (below the '0' character) is treated as never set. E.g.
            // bytes '3','5' give "3/5".
            if (s1 >= 48)
            {
                sb.Append((char)s1);
                sb.Append('/');
                int s2 = bytes[off + status2Offset];
                // When the first status byte is '9', the second byte is written as its decimal
                // number, not as a character; e.g. '9' and 0x41 give "9/65".
                if (s1 == 57)
                {
                    sb.Append(s2);
                }
                else
                {
                    sb.Append((char)s2);
                }
            }
            else
            {
                sb.Append("Unset");
            }

            return sb.ToString();
        }


        /// <summary>
        /// Provide textual information about a COBOL thread handling mechanism identified by a handle.
        /// </summary>
        /// <param name="genericHandle">Identifies the COBOL data item to provide information about.</param>
        /// <param name="handleType">Mnemonic indicating the type of data described by handle.</param>
        /// <returns>Returns null if there was a problem otherwise a string describing the handle.</returns>
        public static string GetDebuggerHintForHandle(IntPtr genericHandle, HandleType handleType)
        {
            // ToInt32 throws OverflowException on a 64-bit process if the pointer value does not
            // fit in 32 bits; this call sits outside any try.
            return GetDebuggerHintForHandle((uint)genericHandle.ToInt32(), handleType);
        }

        /// <summary>
        /// Provide textual information about a COBOL thread handling mechanism identified by a handle.
        /// </summary>
        /// <param name="genericHandle">Identifies the COBOL data item to provide information about.</param>
        /// <param name="handleType">Mnemonic indicating the type of data described by handle.</param>
        /// <returns>Returns null if there was a problem otherwise a string describing the handle.</returns>
        public static string GetDebuggerHintForHandle(uint genericHandle, HandleType handleType)
        {
            // Unchecked reinterpretation: values above int.MaxValue become negative handles for
            // the lookup.
            int handle = (int)genericHandle;

            object o;

            // get the current run unit
            RunUnit ru = RunUnit.GetCurrentRunUnit();

            // prepare string to go back to debugger
            StringBuilder sb = new StringBuilder();

            // Every lookup or formatting error is swallowed; the caller only sees null from the
            // empty-builder check below.
            try
            {
                // look up handle in the X4 gateway
                o = ru.X4Handles.GetObject(handle);
                switch (handleType)
                {
                    // Only this case prefixes a type name and appends the handle, e.g. handle 26
                    // gives "[Handle=0x001a]".
                    case HandleType.UNKNOWN:
                        // find out the COBOL type of the handle
                        sb.Append(getCobolTypeGivenType(o));
                        sb.Append("=");
                        sb.Append(o.ToString());
                        sb.Append(" [Handle=0x");
                        sb.Append(handle.ToString("x4"));
                        sb.Append(']');
                        break;

                    case HandleType.PROCEDURE_POINTER:
                        // For a typed request, a handle that resolves to another kind leaves the
                        // builder empty, so the method returns null.
                        if (o is ProcedurePointer)
                        {
							ProcedurePointer  pp = o as ProcedurePointer;
                            MethodInfo mi = pp.Method;
                            // Native procedure pointers have no managed method to name, so their
                            // own text is shown instead.
                            if (pp.IsNative)
                            {
                                sb.Append(pp.ToString());
                            }
                            else
                            {
                                // A method with no declaring type, such as a global module method,
                                // is shown by name alone.
                                if (mi.DeclaringType == null)
                                {
                                    sb.Append(mi.Name);
                                }
                                else
                                {
                                    sb.Append(mi.DeclaringType);
                                    sb.Append("::");
                                    sb.Append(mi.Name);
                                }
                            }
                        }
                        break;

                    case HandleType.EVENT_POINTER:
                        if (o is CobolEvent)
                        {
                            sb.Append(o.ToString());
                        }
                        break;

                    case HandleType.MUTEX_POINTER:
                        if (o is CobolMutex)
                        {
                            sb.Append(o.ToString());
                        }
                        break;

                    case HandleType.MONITOR_POINTER:
                        if (o is CobolMonitor)
                        {
                            sb.Append(o.ToString());
                        }
                        break;

                    case HandleType.SEMAPHORE_POINTER:
                        if (o is CobolSemaphore)
                        {
                            sb.Append(o.ToString());
                        }
                        break;

                    case HandleType.FILE_HANDLE:
                        // Same name-based test as getCobolTypeGivenType, so both must change
                        // together.
                        if (o.GetType().Name.Contains("CobolFileInfo"))
                        {
                            sb.Append(o.ToString());
                        }
                        break;

                    case HandleType.THREAD_POINTER:
                        if (o is CobolThread)
                        {
                            sb.Append(o.ToString());
                        }
                        break;
                }
            }
            catch (Exception)
            {
            }

            // An empty result, whether from an error or a type mismatch, is reported as null
            // rather than as an empty string.
            if (sb.Length == 0)
            {
                return null;
            }
            return sb.ToString();
        }

        /// <summary>
        /// Provide textual information about a COBOL thread handling mechanism identified by a handle.
        /// </summary>
        /// <param name="genericHandle">Identifies the COBOL data item to provide information about.</param>
        /// <param name="handleType">Mnemonic indicating the type of data described by handle.</param>
        /// <param name="ruThread">Thread id for the provided data item. Not used.</param>
        /// <returns>Returns null if there was a problem otherwise a string describing the handle.</returns>
        public static string GetDebuggerHintForHandle(IntPtr genericHandle, HandleType handleType, RunUnitThread ruThread)
        {
            // The run unit thread argument is ignored; the lookup always uses the current run
            // unit.
            return GetDebuggerHintForHandle((uint)genericHandle.ToInt32(), handleType);
        }

        /// <summary>
        /// Provide textual information about a COBOL thread handling mechanism identified by a handle.
        /// </summary>
        /// <param name="genericHandle">Identifies the COBOL data item to provide information about.</param>
        /// <param name="handleType">Mnemonic indicating the type of data described by handle.</param>
        /// <param name="ruThread">Thread id for the provided data item. Not used.</param>
        /// <returns>Returns null if there was a problem otherwise a string describing the handle.</returns>
        public static string GetDebuggerHintForHandle(uint genericHandle, HandleType handleType, RunUnitThread ruThread)
        {
            return GetDebuggerHintForHandle(genericHandle, handleType);
        }

	}
}
