using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.QUADARO.@internal
{
    /// <summary>
    /// The two routines of quadaro_nls that were missing (quadaro_escentity and quadaro_uni2ascii) and the
    /// literal pool. The pool's layout follows its readers: byte 0 is the space that every length routine
    /// compares with, and the 80 message texts start at 4317 with the lengths that _MF_INITDAT_0015C259
    /// moves into the 80-byte slots. Bytes 1-4316 belonged to the lost routines; the routines written here
    /// use the five XML entities at 1-25, the rest is blank so that the messages keep their offsets.
    /// The message texts are worded after what their readers print next to them (the console, markdown,
    /// report and timings writers and the command-line checks); each ends, after its slot's padding,
    /// in the blanks that those readers look for.
    /// </summary>
    public partial class quadaro_nls
    {
        static quadaro_nls()
        {
            byte[] pool = new byte[5877];
            Alphanumeric.InitBlock(pool, 0, 32, pool.Length);
            System.Text.Encoding.ASCII.GetBytes("&amp;&lt;&gt;&quot;&apos;", 0, 25, pool, 1);
            System.Text.Encoding.ASCII.GetBytes(""
                + "Test Name:" + "Test case   " + "Description        " + "Test Case Detail"
                + "Failure message text:" + "none                  " + "Summary of test run" + "Test run outcome:"
                + "Failed   " + "Passed   " + "Running test case: " + "Test case completed:"
                + "Tests in error: " + "Unable to load the test program named" + "Unable to find the entry point" + "Tests run:  "
                + "Tests passed:  " + "Inconclusive:   " + "Tests skipped:  " + "Tests failed:  "
                + "Elapsed time (seconds):" + "Result   " + "Total time (ms):" + "Time (ms)          "
                + "Setup time (ms):" + "Console output of" + "Error output of " + "Test program ended with status "
                + "Test timed out  " + "Test run was aborted." + "Test fixture could not start" + "Trace output"
                + "Unrecognised option:    " + "Traits of test" + "Test case description:" + "Priority of test case:"
                + "Test was skipped by its setting" + "Expected failure did not happen" + "Test fixture name:   " + "The results directory cannot be used: "
                + "Timeout is too small for test" + "minimum (ms) is" + "Priority is too large for test" + "value is ignored"
                + "Results were written to:  " + "Test program not found in search path:" + "The entry point was not found in test:" + "Configuration file"
                + "Invalid configuration:" + "Unable to create output file" + "Test name" + "Test result is:"
                + "The test run stopped after the first failure" + "Test setup failed" + "Assertion:" + "Teardown failed   "
                + "Return code:" + "Exception text:" + "Stack trace: " + "Source file name: "
                + "Source line no.: " + "Test fixture loaded:" + "Program name:" + "Display output of "
                + "Data file name:" + "Number of data rows:" + "Environment" + "Run started at"
                + "Run finished at" + "Platform used:" + "Machine name" + "User running test"
                + "Test cases          " + "Working directory used: " + "Command line used:" + "Run option:"
                + "Test called STOP RUN directly" + "Test was cancelled" + "Tests skipped (trait)" + "Tests with expected fails"
                , 0, 1560, pool, 4317);
            _MF_LITBLOCK = pool;
            Control.Init(typeof(quadaro_nls).TypeHandle);
        }

        /// <summary>
        /// quadaro_escentity: copies the source field into the target with the XML characters
        /// &amp; &lt; &gt; " and ' written as their entities, so the text can stand in an attribute.
        /// The target is blank-filled first and nothing is written past its length; an entity that
        /// does not fit whole is left out. Returns the number of bytes written.
        /// </summary>
        [SpecialName]
        bool _MF_PERFORM_1426009_9(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            Alphanumeric.InitBlock(_MF_LCDATA.targetData, _MF_LCDATA.targetOffset, (byte)32, _MF_LCDATA.targetLength);
            position = 0;
            for (int i = 0; i < _MF_LCDATA.sourceLength && position < _MF_LCDATA.targetLength; i++)
            {
                byte c = _MF_LCDATA.sourceData[_MF_LCDATA.sourceOffset + i];
                int entity = 0, entityLength = 0;
                switch (c)
                {
                    case 38: entity = 1; entityLength = 5; break;
                    case 60: entity = 6; entityLength = 4; break;
                    case 62: entity = 10; entityLength = 4; break;
                    case 34: entity = 14; entityLength = 6; break;
                    case 39: entity = 20; entityLength = 6; break;
                }
                if (entityLength == 0)
                {
                    _MF_LCDATA.targetData[_MF_LCDATA.targetOffset + position] = c;
                    position++;
                }
                else if (position + entityLength <= _MF_LCDATA.targetLength)
                {
                    Alphanumeric.CopyBlock(_MF_LCDATA.targetData, _MF_LCDATA.targetOffset + position, _MF_LITBLOCK, entity, entityLength);
                    position += entityLength;
                }
                else
                {
                    break;
                }
            }
            _MF_LCDATA._MF_RETTEMP = position;
            return true;
        }

        /// <summary>
        /// quadaro_uni2ascii: puts the message table of this program (working storage 0-6399, set up
        /// by _MF_INITDAT_0015C259) into the shared MFU-NLS area, where the writers read their texts.
        /// </summary>
        [SpecialName]
        bool _MF_PERFORM_1426009_10(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            System.Buffer.BlockCopy(_MF_WSBLOCK, 0, _MF_LCDATA.nlsData, _MF_LCDATA.nlsOffset, 6400);
            _MF_LCDATA._MF_RETTEMP = 0;
            return true;
        }
    }
}
