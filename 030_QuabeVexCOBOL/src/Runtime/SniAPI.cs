using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using System;
using System.Diagnostics;
using System.IO;

namespace QuabeVex.COBOL.Runtime
{
    /// <summary>
    /// Runtime APIs CBL_SNI_GET_SWITCH, CBL_SNI_SET_SWITCH, CBL_SNI_ACCEPT_JV and CBL_SNI_DISPLAY_JV.
    /// Defines methods for ability to set the values of switches or job variables and accept job variables
    /// and display job variables for use by the application.
    /// </summary>
    /// <remarks>
    /// This API is specific to Visual COBOL and does not form part of any Standard.
    /// </remarks>
    [CLSCompliant(false)]
    [Callable]
    public class SniAPI
    {
        // These two environment variables define task/user switches
        private const string ENV_SNI_TASK_SW = "VCTSW";
        /// <summary>
        /// Each variable names a file whose first 32 bytes hold one switch byte each: the task file
        /// holds switches 0-31 and the user file holds 32-63.
        /// </summary>
        private const string ENV_SNI_USER_SW = "VCUSW";
        // This environment variable defines the job variables
        private const string ENV_SNI_JOB_VAR = "VCJV";

        // No errors
        private const int ERR_SW_NONE = 0;
        // bad argument
        private const int ERR_SW_NUMBER = 1;
        // file cannot be updated as we did not have an exclusive lock on it
        private const int ERR_SW_WRITE = 2;

        // bad arg or file too short
        private const int ERR_SW_BADNAME = 3;

        // Total switches defined in one task/user
        private const int SW_COUNT = 32;

        // Fixed length of each job variable name, space filled when less than seven characters
        private const int JV_NAME_LEN = 7;
        // Max length of each job variable data, this is the maximum data over each variable
        private const int JV_DATA_LEN = 256;
        // Max total length of each job variable assuming name+space+data
        private const int JV_MAX_LEN = JV_NAME_LEN + 1 + JV_DATA_LEN;

        // No error
        private const int ERR_JV_NONE = 0;
        // No definition defined
        private const int ERR_JV_NO_DEFN = -1;
        // Definition file missing
        private const int ERR_JV_NO_FILE = -2;
        // Bad variable name
        private const int ERR_JV_BADNAME = -3;
        // Read partial buffer
        private const int ERR_JV_PART_READ = -4;
        // I/O error during processing
        private const int ERR_JV_BAD_IO = -5;
        // End of file the variable cannot be found in the file
        private const int ERR_JV_NO_DATA = -6;

        /// <summary>
        /// The mode selects read-only access for GET or read-write access for SET, and it also
        /// decides which return code a failure reports.
        /// </summary>
        private const int MODE_SET = 0;
        private const int MODE_GET = 1;

        /// <summary>
        /// Obtain the value of a switch which has been set previously and return it to the application.
        /// </summary>
        /// <param name="switchNo">Switch number (0-31 task, 32-63 user).</param>
        /// <param name="rc">The value of the switch. The value of the switch is only valid if the return-code 
        /// is 0 
        /// </param>
        /// <returns>RETURN-CODE of value:
        /// 0 - SUCCESSFUL COMPLETION
        /// 1 - INVALID RECEIVING FIELD
        /// </returns>
        /// <remarks>
        /// This API is specific to Visual COBOL and does not form part of any Standard.
        /// </remarks>
        [DebuggerNonUserCode]
        [Callable]
        public static int CBL_SNI_GET_SWITCH(int switchNo, Reference rc)
        {
            // The receiving byte is cleared first because every failure path returns without
            // writing it. A failed or silently skipped GET therefore leaves 0 here.
            rc[0] = 0x00;
            return processSwitches(switchNo, rc, MODE_GET);
        }

        /// <summary>
        /// Set a switch to a given value.
        /// </summary>
        /// <param name="switchNo">Switch number (0-31 task, 32-63 user)</param>
        /// <param name="swval">The new value of the switch. Set to "0" to clear it, any 
        /// other value is interpreted as "1" to set it.
        /// </param>
        /// <returns>RETURN-CODE of value:
        /// 0 - SUCCESSFUL COMPLETION
        /// 1 - INVALID RECEIVING FIELD
        /// 2 - COPYBOOK LOCKED
        /// </returns>
        /// <remarks>
        /// This API is specific to Visual COBOL and does not form part of any Standard.
        /// </remarks>
        [DebuggerNonUserCode]
        [Callable]
        public static int CBL_SNI_SET_SWITCH(int switchNo, int swval)
        {
            // Only the low byte of swval is kept. For example, 256 becomes 0 and clears the
            // switch, while 2 becomes 2 and sets it.
            Reference swvalbyte = new Reference(1);
            swvalbyte[0] = (byte)swval;
            return processSwitches(switchNo, swvalbyte, MODE_SET);
        }

#pragma warning disable CA1502, CA1061
        private static int processSwitches(int switchNo, Reference switchVal, int mode)
        {
            string envVar;
            // Valid numbers are 0 to 63. Anything else is rejected before any file is touched.
            if (switchNo < 0 || switchNo >= SW_COUNT * 2)
            {
                return ERR_SW_NUMBER;
            }
            Stream stream = null;
            byte[] switches = new byte[SW_COUNT];
            // A GET that cannot reach the file reports success with the value left at 0. A SET in
            // the same situation reports ERR_SW_WRITE.
            int error = (mode == MODE_GET ? ERR_SW_NONE : ERR_SW_WRITE);

            // User switches are stored from index 0 of their own file. For example, switch 40 maps
            // to byte 8 of the user file.
            if (switchNo >= SW_COUNT)
            {
                envVar = ENV_SNI_USER_SW;
                switchNo -= SW_COUNT;
            }
            else
            {
                envVar = ENV_SNI_TASK_SW;
            }

            string filename = RuntimePlatform.GetEnvironmentVariable(envVar);
            if (filename == null)
            {
                return error;
            }
            try
            {
                // FileShare.None takes an exclusive lock. If another process holds the file open,
                // the call throws and lands in the catch, which returns the mode's error code.
                stream = RuntimePlatform.OpenFileStream(
                         filename,
                         FileMode.Open,
                         (mode == MODE_GET ? FileAccess.Read : FileAccess.ReadWrite),
                         FileShare.None);
                // A file shorter than 32 bytes is treated as unusable for both modes.
                if (stream.Read(switches, 0, SW_COUNT) != SW_COUNT)
                {
                    stream.Close();
                    return error;
                }
                if (mode == MODE_GET)
                {
                    // Only the low bit is returned, so the stored characters '0' (0x30) and '1'
                    // (0x31) read back as 0 and 1.
                    switchVal[0] = (byte)(switches[switchNo] & 1);
                }
                else
                {
                    // The switch is stored as the character '0' or '1', not as a binary value,
                    // which keeps the file readable as text.
                    switches[switchNo] = (byte)(switchVal[0] == 0 ? '0' : '1');
                    // The read above advanced the position to 32, so the stream is rewound to
                    // rewrite the whole block in place.
                    stream.Seek(0L, SeekOrigin.Begin);
                    stream.Write(switches, 0, SW_COUNT);
                }

            }
            catch (Exception)
            {
                return error;
            }
            finally
            {
                if (stream != null)
                {
                    stream.Close();
                }
            }

            return 0;
        }
#pragma warning restore CA1502, CA1061

        /// <summary>
        /// Returns the value of a job variable defined within a named job.
        /// </summary>
        /// <param name="jvName">The name of the job variable.</param>
        /// <param name="jvLength">The maximum of bytes returned in jvValue. The maximum size of any 
        /// job variable is 256 bytes.</param> 
        /// <param name="jvValue">Contains the value of the job variable on return. If the value occupies 
        /// fewer bytes than this field, it is padded with spaces.</param>
        /// <returns>RETURN CODE of values:
        /// 0 - SUCCESSFUL COMPLETION
        /// -1 - NO DEFINITION DEFINED
        /// -2 - DEFINITION FILE MISSING
        /// -4 - UNABLE TO READ FILE
        /// -5 - OTHER I/O ERROR
        /// -6 - JOB VARIABLE NOT FOUND
        /// </returns>
        /// <remarks>
        /// This API is specific to Visual COBOL and does not form part of any Standard.
        /// </remarks>
        [DebuggerNonUserCode]
        [Callable]
        public static int CBL_SNI_ACCEPT_JV(Reference jvName, Reference jvLength, Reference jvValue)
        {
            return processJobVars(jvName, jvLength, jvValue, MODE_GET);
        }

        /// <summary>
        /// Sets the value of a job variable defined within a named job.
        /// </summary>
        /// <param name="jvName">The name of the job variable.</param>
        /// <param name="jvLength">The length of the job variable passed in jvValue</param>
        /// <param name="jvValue">Contains the value of the job variable to be set.</param>
        /// <returns>RETURN CODE of values:
        /// 0 - SUCCESSFUL COMPLETION
        /// -1 - NO DEFINITION DEFINED - FIRST RUN
        /// -2 - DEFINITION FILE MISSING
        /// -5 - OTHER I/O ERROR
        /// -6 - JOB VARIABLE NOT FOUND
        /// </returns>
        /// <remarks>
        /// This API is specific to Visual COBOL and does not form part of any Standard.
        /// </remarks>
        [DebuggerNonUserCode]
        [Callable]
        public static int CBL_SNI_DISPLAY_JV(Reference jvName, Reference jvLength, Reference jvValue)
        {
            return processJobVars(jvName, jvLength, jvValue, MODE_SET);
        }

        private static int processJobVars(Reference jvName, Reference jvLength, Reference jvValue, int mode)
        {
            // The length comes from a 4-byte COMP-X field and is capped at 256. A cap of 256 with
            // a 300 request still moves only 256 bytes.
            uint length = jvLength.Get4CompX();
            Stream stream = null;
            byte[] name = new byte[JV_NAME_LEN];
            long pos = 0L;
            int error = ERR_JV_NONE;

            if (length > JV_DATA_LEN)
            {
                length = JV_DATA_LEN;
            }

            string filename = RuntimePlatform.GetEnvironmentVariable(ENV_SNI_JOB_VAR);
            if (filename == null)
            {
                return ERR_JV_NO_DEFN;
            }
            try
            {
                stream = RuntimePlatform.OpenFileStream(
                         filename,
                         FileMode.Open,
                         FileAccess.ReadWrite,
                         FileShare.None);

                try
                {
                    // The file is scanned as fixed records of 264 bytes (7 name, 1 separator, 256
                    // data). Record n starts at n * 264, and the value is read or written starting
                    // right after the separator byte.
                    while (error == ERR_JV_NONE)
                    {
                        stream.Seek(pos, SeekOrigin.Begin);
                        // Read the name
                        if (stream.Read(name, 0, JV_NAME_LEN) != JV_NAME_LEN)
                        {
                            // Running out of bytes while reading a name ends the loop with "not
                            // found". An empty file gives -6 on its first pass.
                            error = ERR_JV_NO_DATA;
                        }
                        else
                        {
                            int index = 0;
                            for (; index < JV_NAME_LEN; index++)
                            {
                                // The comparison is byte-for-byte over all seven positions, so a
                                // shorter name must be space padded by the caller to match.
                                if (name[index] != jvName[index]) break;
                            }
                            if (index == JV_NAME_LEN)
                            {
                                // A match leaves the stream positioned just after the separator for
                                // the read or write below.
                                stream.Seek(pos + JV_NAME_LEN + 1, SeekOrigin.Begin);
                                break;
                            }
                        }

                        pos += JV_MAX_LEN;
                    }

                    if (error == ERR_JV_NONE)
                    {
                        if (mode == MODE_GET)
                        {
                            if (stream.Read(jvValue.Bytes, jvValue.Index, (int)length) != length)
                            {
                                // On a short read the first two bytes of the value are overwritten
                                // with a marker, and -4 is returned.
                                jvValue[0] = (byte)'\\';
                                jvValue[1] = (byte)'*';
                                error = ERR_JV_PART_READ;
                            }
                        }
                        else
                        {
                            // A SET always fills the full 256 data bytes, padding with spaces, so
                            // the next record keeps its fixed offset. For example, a 10-byte value
                            // is followed by 246 spaces.
                            uint leftover = (JV_DATA_LEN - length);
                            // Write the complete buffer out to avoid seeks
                            stream.Write(jvValue.Bytes, jvValue.Index, (int)length);
                            if (leftover > 0)
                            {
                                byte[] blank = new byte[leftover];
                                // Fill with spaces
                                for (int i = 0; i < leftover; i++) blank[i] = (byte)' ';
                                stream.Write(blank, 0, (int)leftover);
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    // Failures after the file is open report -5, as distinct from a failure to
                    // open.
                    return ERR_JV_BAD_IO;
                }
            }
            catch (Exception)
            {
                // Any exception from opening the file, including a lock held elsewhere, reports
                // "definition file missing".
                return ERR_JV_NO_FILE;
            }
            finally
            {
                if (stream != null)
                {
                    stream.Close();
                }
            }

            return error;
        }
    }
}
