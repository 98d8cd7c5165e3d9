/*
 * Implements the message retrieval routines that COBOL programs call by name. CBL_NLS_GET_MSG
 * finds a cached message file by group, base name and extension on every call, while
 * CBL_NLS_OPEN_MSG_FILE, CBL_NLS_READ_MSG and CBL_NLS_CLOSE_MSG_FILE work through a numeric handle
 * kept in the run unit's X2Handles table. Both read paths fetch the text by set and message
 * number, expand printf-style insertions through FormatInsertionStrings, encode the result with
 * the run unit's current code page, and copy the bytes into the caller's buffer followed by a zero
 * byte. Each routine writes API entry and exit trace records when API tracing is on at level 1 or
 * lower.
 */
namespace QuabeVex.COBOL.Runtime {
    using QuabeVex.COBOL.Info;
    using QuabeVex.COBOL.Program;
    using QuabeVex.COBOL.Runtime.Common;
    using System;
    using System.IO;
    using System.Text;
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Implements NLS API
    /// </summary>
    [CLSCompliant(false)]
    [Callable]
    [SuppressMessage("Microsoft.Usage", "CA1812:AvoidUninstantiatedInternalClasses", Justification="Only used by internal assembly")]
    public class NLSMessageAPI {

        /// <summary>
        /// Byte offsets into the caller's parameter block used by CBL_NLS_GET_MSG; each field is
        /// read or written as a 2-byte COMP-X value.
        /// </summary>
        private const int NGM_PB_SETNUM = 0; /* offset of message set number */
        private const int NGM_PB_MSGNUM = 2; /* offset of message number */
        private const int NGM_PB_MAXLEN = 4; /* offset of maximum length */
        private const int NGM_PB_RETLEN = 6; /* offset of returned length */
        private const int NGM_PB_FLAGS = 8; /* offset of flags */

        /// <summary>
        /// The insertion block holds a 2-byte count followed by one slot per insertion, each slot
        /// one program pointer wide.
        /// </summary>
        private const int NGM_IS_NUM = 0; /* offset of insertion count */
        private const int NGM_IS_PTS = 2; /* offset of insertion pointers */

        /// <summary>
        /// Bit values tested against the flags word; only the insert bit is checked here, and
        /// without it any insertion count in the block is ignored.
        /// </summary>
        private const int NGM_MF_INSERT = 1; /* insertions supplied */
        private const int NGM_MF_NULLTERM = 2; /* null terminate message */

        private const int NGM_PTS_MAX = 6; /* maximum insertions */

        /// <summary>
        /// Status values returned to the COBOL caller; they are never thrown.
        /// </summary>
        private const int NGM_RET_OK = 0; /* Success */
        private const int NGM_RET_NOSET = 401; /* No such message set on file */
        private const int NGM_RET_NOMSG = 402; /* No such message on file */
        private const int NGM_RET_TOOLONG = 403; /* message to long for buffer */
        private const int NGM_RET_INVHAND = 404; /* invalid file handle */

        private const int NGM_RET_ILLEGAL = 405; /* Illegal parameter passed */
        private const int NGM_RET_ILLFMT = 406; /* Illegal message format string*/

        /// <summary>
        /// Retrieves a message
        /// </summary>
        /// <param name="groupname">Message group name</param>
        /// <param name="basename">Message file base name</param>
        /// <param name="ext">Message file extension</param>
        /// <param name="param">Parameters</param>
        /// <param name="buffer">Buffer</param>
        /// <param name="insertion">Insertion</param>
        /// <returns>0 on success, error code otherwise</returns>
        [Callable]
        public static int CBL_NLS_GET_MSG(Reference groupname, Reference basename, Reference ext, Reference param, Reference buffer, Reference insertion) {
            RunUnit ru = RunUnit.GetCurrentRunUnit();
            RuntimeTracing rtsTrace = ru.RtsTrace;
            // Tracing is only active when the API flag is set and the trace level is 0 or 1, so
            // the entry and exit records below are written as a pair or not at all.
            bool trace = (((rtsTrace.Flags & RTSTraceFlags.API) != 0) && (rtsTrace.Level <= 1u));
            int ret = NLSMessageAPI.NGM_RET_OK;
            string message = null;

            Filename groupnameFile = new Filename(groupname, ru);
            Filename basenameFile = new Filename(basename, ru);
            Filename extFile = new Filename(ext, ru);

            int setused = param.Get2CompX(NGM_PB_SETNUM);
            int msgnumused = param.Get2CompX(NGM_PB_MSGNUM);
            int maxlenused = param.Get2CompX(NGM_PB_MAXLEN);
            int flagsused = param.Get2CompX(NGM_PB_FLAGS);
            // The insertion block is only read when the insert flag is set, so a caller may pass
            // an unused block when it asks for no insertions.
            int iscount = (flagsused & NGM_MF_INSERT) == 0 ? 0 : insertion.Get2CompX(NGM_IS_NUM);

            if (trace) {
                rtsTrace.APIEntry(APIEvents.CBL_NLS_GET_MSG,
                                 new object[] {
                                  groupnameFile.Name, basenameFile.Name, extFile.Name, setused, msgnumused, maxlenused, flagsused, iscount });
            }

            String group = groupnameFile.Name;
            // An empty group name falls back to the default message directory.
            if (!(group.Length > 0)) {
                group = "MFLANG"; // the default message directory
            }
            MessageFile messageFile = MessageFile.GetCachedMessageFile(ru, group, basenameFile.Name, extFile.Name);
            // A missing file and a file with no message sets are reported the same way, as NOSET.
            if ((messageFile == null) || (messageFile.MessageSetEmpty)) {
                ret = NLSMessageAPI.NGM_RET_NOSET;
            } else {
                string msg = null;
                try {
                    // Any exception from Read, whatever its cause, is reported as NOMSG rather
                    // than passed up to the COBOL program.
                    msg = messageFile.Read(setused, msgnumused);
                } catch (Exception) {
                    ret = NLSMessageAPI.NGM_RET_NOMSG;
                }

                if (ret == NLSMessageAPI.NGM_RET_OK) {
                    message = msg;
                    if (iscount > 0) {
                        message = FormatInsertionStrings(ru, msg, iscount, insertion);
                    }
                    // The length limit is checked on the encoded bytes, not on the character
                    // count, so a multi-byte code page can make a short message too long.
                    byte[] m = ru.CurrentCodePage.GetBytes(message);
                    if (m.Length > maxlenused) {
                        ret = NLSMessageAPI.NGM_RET_TOOLONG;
                    } else {
                        // The bytes start at offset 0, with a zero byte written directly after
                        // them; the returned length in the parameter block counts only the message
                        // bytes, not the terminator.
                        buffer.PutBytes(m, m.Length);
                        buffer[m.Length] = 0;
                        // Put in actual length used
                        param.Put2CompX(NGM_PB_RETLEN, (ushort)m.Length);
                    }
                }
            }

            if (trace) {
                rtsTrace.APIExit(APIEvents.CBL_NLS_GET_MSG, ret, message);
            }

            return ret;
        }

        /// <summary>
        /// Opens a message file. Based on parameters, call MessageFile
        /// </summary>
        /// <param name="filename">Filename</param>
        /// <param name="length">Filename's length</param>
        /// <param name="handle">Handle</param>
        /// <returns>0 on success, error code otherwise</returns>
        [Callable]
        public static int CBL_NLS_OPEN_MSG_FILE(Reference filename, ref byte length, Reference handle) {
            int tmphandle = 0, retstatus = 0;
            RunUnit ru = RunUnit.GetCurrentRunUnit();
            RuntimeTracing rtsTrace = ru.RtsTrace;
            bool trace = (((rtsTrace.Flags & RTSTraceFlags.API) != 0) && (rtsTrace.Level <= 1u));
            Filename messagefilename = new Filename(filename, 0, length, ru);

            if (trace) {
                rtsTrace.APIEntry(APIEvents.CBL_NLS_OPEN_MSG_FILE, new object[] { messagefilename.Name });
            }

            // The name is split so the extension loses its leading dot and spaces; for example
            // "errors.msg" gives "errors" and "msg", and a name with no extension gives an empty
            // extension.
            string fname = Path.GetFileNameWithoutExtension(messagefilename.Name);
            string extension = Path.GetExtension(messagefilename.Name);
            if ((extension != null) && (extension.Length > 0))
                extension = extension.Substring(1).Trim();

            ru.GetCurrentAssemblyName();
            // The current assembly name is used as the group, so the file is looked up relative to
            // the calling program rather than a named message directory.
            MessageFile messageFile = MessageFile.GetCachedMessageFile(ru, ru.GetCurrentAssemblyName(), fname, extension);
            if ((messageFile == null) || (messageFile.MessageSetEmpty)) {
                retstatus = NLSMessageAPI.NGM_RET_NOSET;
            } else {
                try {
                    // On success the handle number is what later READ and CLOSE calls must pass
                    // back.
                    tmphandle = ru.X2Handles.AllocateHandle(messageFile);
                } catch (Exception) {
                    // Unhandled external exceptions 
                    // Tolerate these and report a disk error
                    tmphandle = 0;
                    // A failure to allocate a handle is reported as status 40, and handle 0 is
                    // still written back to the caller.
                    retstatus = 40;
                }
                // The handle field is only written when a message file was found; on NOSET it
                // keeps whatever the caller put there.
                handle.Put4CompX((uint)tmphandle);
            }

            if (trace) {
                rtsTrace.APIExit(APIEvents.CBL_NLS_OPEN_MSG_FILE, retstatus, tmphandle);
            }

            return retstatus;
        }

        /// <summary>
        /// Closes a message file
        /// </summary>
        /// <param name="handle">File handle</param>
        /// <returns>0 on success, error code otherwise</returns>
        [Callable]
        public static int CBL_NLS_CLOSE_MSG_FILE(Reference handle) {
            int thandle = (int)handle.Get4CompX();
            int status = NLSMessageAPI.NGM_RET_OK;
            bool trace;

            RunUnit ru = RunUnit.GetCurrentRunUnit();
            RuntimeTracing rtsTrace = ru.RtsTrace;
            trace = (((rtsTrace.Flags & RTSTraceFlags.API) != 0) && (rtsTrace.Level <= 1u));
            if (trace) {
                rtsTrace.APIEntry(APIEvents.CBL_NLS_CLOSE_MSG_FILE, new object[] { thandle });
            }

            try {
                // An unknown handle raises COBOLHandleException, which becomes INVHAND; other
                // exceptions are not caught here.
                ru.X2Handles.FreeHandle(thandle);
            } catch (COBOLHandleException) {
                status = NLSMessageAPI.NGM_RET_INVHAND;
            }

            if (trace) {
                rtsTrace.APIExit(APIEvents.CBL_NLS_CLOSE_MSG_FILE, status);
            }

            return status;
        }

        /// <summary>
        /// Reads a message
        /// </summary>
        /// <param name="handle">Handle</param>
        /// <param name="param">Parameters</param>
        /// <param name="insertion">Insertion string</param>
        /// <param name="buffer">Buffer</param>
        /// <returns>0 on success, error code otherwise</returns>
        [Callable]
        public static int CBL_NLS_READ_MSG(Reference handle, Reference param, Reference insertion, Reference buffer) {
            int status = NLSMessageAPI.NGM_RET_OK;
            RunUnit ru = RunUnit.GetCurrentRunUnit();
            RuntimeTracing rtsTrace = ru.RtsTrace;
            bool trace = (((rtsTrace.Flags & RTSTraceFlags.API) != 0) && (rtsTrace.Level <= 1u));
            int thandle = (int)handle.Get4CompX();
            // Unlike CBL_NLS_GET_MSG, the insertion count is read whether or not the caller
            // supplied insertions, and the maximum length comes from the first two bytes of the
            // output buffer itself.
            int setused = param.Get2CompX();
            int msgnumused = param.Get2CompX(2);
            int maxlenused = buffer.Get2CompX();
            int iscount = insertion.Get2CompX(NGM_IS_NUM);
            string message = null;

            if (trace) {
                rtsTrace.APIEntry(APIEvents.CBL_NLS_READ_MSG, new object[] { thandle, setused, msgnumused, maxlenused, iscount });
            }

            MessageFile messageFile = null;
            try {
                // The handle must refer to an entry allocated by CBL_NLS_OPEN_MSG_FILE; a bad
                // handle leaves messageFile null, and the status check below skips every use of
                // it.
                messageFile = (MessageFile)ru.X2Handles[thandle];
            } catch (COBOLHandleException) {
                status = NLSMessageAPI.NGM_RET_INVHAND;
            }

            if (status == NLSMessageAPI.NGM_RET_OK) {
                string msg = null;
                try {
                    msg = messageFile.Read(setused, msgnumused);
                } catch (Exception) {
                    status = NLSMessageAPI.NGM_RET_NOMSG;
                }
                if (status == NLSMessageAPI.NGM_RET_OK) {
						if (iscount > 0) {
                        message = FormatInsertionStrings(ru, msg, iscount, insertion);
                    } else {
                        message = msg;
                    }
                    byte[] m = ru.CurrentCodePage.GetBytes(message);
                    if (m.Length > maxlenused) {
                        status = NLSMessageAPI.NGM_RET_TOOLONG;
                    } else {
                        // Bytes are copied from buffer offset 2 so the 2-byte length prefix read
                        // above is kept; a 5-byte message fills offsets 2 to 6 and the terminator
                        // goes at offset 7.
                        for (int i = 2; i < m.Length + 2; i++) {
                            buffer[i] = m[i - 2];
                        }
                        // Null terminate the message like the API routine
                        buffer[m.Length + 2] = 0;
                    }
                }
            }

            if (trace) {
                rtsTrace.APIExit(APIEvents.CBL_NLS_READ_MSG, status, message);
            }

            return status;
        }

        /// <summary>
        /// Formats insertion strings
        /// </summary>
        /// <param name="runUnit">Executing run unit, used to ascertain pointer's size</param>
        /// <param name="formatstring">Format string</param>
        /// <param name="count">Number of insertions</param>
        /// <param name="insertionblock">Array of insertions</param>
        /// <returns>Formatted string</returns>
        private static string FormatInsertionStrings(RunUnit runUnit, string formatstring, int count, Reference insertionblock) {
            // Each insertion slot is one pointer wide, so the slot for insertion i starts at
            // offset 2 plus i times the pointer size; with 4-byte pointers the second slot starts
            // at offset 6.
            int pointersize = runUnit.GetCurrentProgramPointerSize;

            IntPtr[] insertionRefs = new IntPtr[count];
            uint[] insertionNums = new uint[count];

            for (int i = 0; i < count; i++) {
                // Every slot is read twice, once as a pointer and once as a 4-byte COMP-5 number,
                // so the format string decides which reading is used: %s uses the pointer, numeric
                // and character conversions use the number.
                insertionRefs[i] = insertionblock.GetPointerValue(NLSMessageAPI.NGM_IS_PTS + i * pointersize, runUnit);
                insertionNums[i] = insertionblock.Get4Comp5(NLSMessageAPI.NGM_IS_PTS + i * pointersize);
            }

            return FormatInsertionStrings(runUnit, formatstring, insertionRefs, insertionNums);
        }

        /// <summary>
        /// Formats insertion strings
        /// </summary>
        /// <param name="runUnit">Executing run unit, used to ascertain pointer's size</param>
        /// <param name="formatstring">Format string</param>
        /// <param name="insertionRefs">Insertion references</param>
        /// <param name="insertionNums">Insertion numbers</param>
        /// <returns>Formatted string</returns>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Simple case statement.")]
        internal static string FormatInsertionStrings(RunUnit runUnit, string formatstring, IntPtr[] insertionRefs, uint[] insertionNums) {
            Reference tmpRef;
            int fieldIndex = 0;
            // percent walks the format string and j marks the start of the literal text still to
            // be copied; fieldIndex selects the insertion used by the next conversion.
            int percent;
            StringBuilder sb = new StringBuilder();
            int j = 0;
            do {
                // Find next insertion
                percent = formatstring.IndexOf('%', j);
                // With no further '%', the rest of the string is treated as literal text; stepping
                // past its end then triggers the break below, which ends the loop.
                if (percent < 0) {
                    // No more found
                    percent = formatstring.Length;
                }
                // copy up to, but not including, perc
                sb.Append(formatstring, j, percent - j);
                // step over percent
                percent++;
                // if its the last character, end
                if (percent >= formatstring.Length) {
                    // A '%' as the final character is dropped, since nothing follows it to
                    // convert.
                    break;
                }

                int numberOfChars = -1;
                if (Char.IsDigit(formatstring[percent])) {
                    // Digits after '%' are either an argument number ending in '$' or a width; for
                    // example in "%2$4d" the 2 selects insertion index 1 and the 4 sets the width.
                    int number = GetNumber(formatstring, ref percent);
                    if (formatstring[percent] == '$') {
                        // argument number
                        fieldIndex = number - 1;
                        if (Char.IsDigit(formatstring[++percent])) {
                            numberOfChars = GetNumber(formatstring, ref percent);
                        }
                    } else {
                        numberOfChars = number;
                    } 
                    if (formatstring[percent] == '*') {
                        percent++;
                        // A '*' takes the width from the current insertion's number and moves
                        // fieldIndex on, so the value itself comes from the next insertion.
                        numberOfChars = (int)insertionNums[fieldIndex++];
                    }
                }

                // '%%' outputs a single '%'; any other non-letter after '%' is not consumed.
                if (formatstring[percent] == '%') {
                    sb.Append('%');
                    percent++;
                } else if (Char.IsLetter(formatstring[percent])) {
                    IntPtr aref = (IntPtr)0;
                    if (insertionRefs != null) {
                        // When an array is null the pointer or number stays 0, which is how a call
                        // with no insertion data is handled.
                        aref = insertionRefs[fieldIndex];
                    }
                    UInt32 anum = 0;
                    if (insertionNums != null) {
                        anum = insertionNums[fieldIndex];
                    }
                    // A width of zero or less gives an empty format suffix, so "x" + "" prints
                    // plain hex with no padding.
                    string ncs = (numberOfChars <= 0 ? "" : numberOfChars.ToString());
                    switch (formatstring[percent]) {
                        case 's':
                            tmpRef = Reference.GetReference(aref, runUnit);
                            // %s reads a zero-terminated string at the insertion's address; any
                            // width given for %s is ignored.
                            sb.Append(tmpRef.GetNullString(runUnit));
                            break;
                        case 'c':
                            sb.Append((char)anum);
                            break;
                        case 'd':
                        case 'i':
                            // Without a width the value is cast to Int32 and prints signed, so
                            // 0xFFFFFFFF shows as -1; with a width the "D" format runs on the
                            // unsigned value and pads with zeros, so 42 with width 5 gives
                            // "00042".
                            if (numberOfChars > 0) {
                                sb.Append(anum.ToString("D" + ncs));
                            } else {
                                sb.Append((Int32)anum);
                            }
                            break;
                        case 'u':
                            if (numberOfChars > 0) {
                                sb.Append(anum.ToString("D" + ncs));
                            } else {
                                sb.Append(anum);
                            }
                            break;
                        case 'x':
                            sb.Append(anum.ToString("x" + ncs));
                            break;
                        case 'X':
                            sb.Append(anum.ToString("X" + ncs));
                            break;
                    }
                    // Each letter conversion uses up one insertion, including an unrecognised
                    // letter, which prints nothing.
                    fieldIndex++;
                    percent++;
                }
                // Characters the switch did not consume, such as a non-letter after '%', become
                // the start of the next literal run.
                j = percent;
            } while (percent < formatstring.Length);

            return sb.ToString();
        }

        /// <summary>
        /// Converts a string to a number
        /// </summary>
        /// <param name="formatString">Input string</param>
        /// <param name="formatOffset">Offset at start of search, offset returned after number found</param>
        /// <returns>Integer value found</returns>
        private static int GetNumber(string formatString, ref int formatOffset) {
            int number = 0;
            do {
                // Accumulates decimal digits from the starting offset, which the caller has
                // already checked is a digit, and leaves the offset on the first non-digit; for
                // "12$", starting at 0, it returns 12 with the offset at 2.
                number = number * 10 + (formatString[formatOffset++] - '0');
            } while (formatOffset < formatString.Length && Char.IsDigit(formatString[formatOffset]));

            return number;
        }
    }
}
