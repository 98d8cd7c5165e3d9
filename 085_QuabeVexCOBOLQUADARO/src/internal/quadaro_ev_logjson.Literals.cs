/*
 * Builds the JSON log handler's literal pool once, in the static constructor, before any handler
 * code can read it. A 1619-byte array is blank-filled up to 1403, and the JSON names, one complete
 * JSON object, the array punctuation and the edit descriptor bytes are written at fixed offsets.
 * The tail from 1403 receives a line sequential FCD. The finished array is stored in _MF_LITBLOCK,
 * and only then is the type registered with Control.Init. Readers address the pool purely by
 * offset and length, so every entry must stay exactly where it is.
 */
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.QUADARO.@internal
{
    /// <summary>
    /// The JSON log event handler's literal pool, which no file held. The JSON names are not in the
    /// repo: each is chosen to fit the length the handler passes (a closing name is "/" and the
    /// opening one). 16/714/785 are the edit descriptors of the event number 9(11), of a time
    /// 9(34).9(4) and of an amount -(19)9, 18 their point and comma; 1400-1402 the "[", "," and "]"
    /// that join the records into one JSON array; 1403 the FCD of the log file (line sequential).
    /// </summary>
    public partial class quadaro_ev_logjson
    {
        static quadaro_ev_logjson()
        {
            byte[] pool = new byte[1619];
            // The blank fill stops at 1403, so the FCD area from 1403 to the end (1619 - 1403 =
            // 216 bytes) stays zero until LineSequentialFcd writes into it.
            Alphanumeric.InitBlock(pool, 0, 32, 1403);
            // The names are packed end to end: "mfu-event-header" takes bytes 0-15 and
            // "/mfu-event-header" (17 bytes) takes 26-42, right before "mfu-message" at 43.
            // Changing a name's length therefore overwrites or shifts its neighbour, while its
            // readers keep the old offset.
            Put(pool, 0, "mfu-event-header");
            Put(pool, 21, "event");
            Put(pool, 26, "/mfu-event-header");
            Put(pool, 43, "mfu-message");
            Put(pool, 54, "messagetext");
            Put(pool, 65, "/mfu-message");
            Put(pool, 77, "mfu-test-run");
            Put(pool, 89, "apilevel");
            Put(pool, 97, "run-local");
            Put(pool, 106, "run-managed");
            Put(pool, 117, "run-in-proc");
            Put(pool, 128, "debug-enabled");
            Put(pool, 141, "fixture-filename");
            Put(pool, 157, "fixture-dirname");
            Put(pool, 172, "command-options");
            Put(pool, 187, "tests-in-run");
            Put(pool, 199, "tests-run");
            Put(pool, 208, "hostname");
            Put(pool, 216, "run-started");
            Put(pool, 227, "bitism-size");
            Put(pool, 238, "version-code");
            Put(pool, 250, "codeset-used");
            Put(pool, 262, "user-running-tests");
            Put(pool, 280, "/mfu-test-run");
            Put(pool, 293, "mfu-display");
            Put(pool, 304, "content");
            Put(pool, 311, "/mfu-display");
            // This entry is a whole JSON object rather than a name, stored as text that can be
            // written out unchanged.
            Put(pool, 323, "{\"keep-alive\":\"test-run\"}");
            Put(pool, 348, "mfu-errtext");
            Put(pool, 359, "/mfu-errtext");
            Put(pool, 371, "mfu-tracelog");
            Put(pool, 383, "/mfu-tracelog");
            Put(pool, 396, "mfu-test-detail");
            Put(pool, 411, "id");
            Put(pool, 413, "testname");
            Put(pool, 421, "module");
            Put(pool, 427, "method");
            Put(pool, 433, "setup-name");
            Put(pool, 443, "timeout-in-ms");
            Put(pool, 456, "expected-failure");
            Put(pool, 472, "test-categories");
            Put(pool, 487, "line-number-in-file");
            Put(pool, 506, "source");
            Put(pool, 512, "test-notes");
            Put(pool, 522, "data-row-numbers");
            Put(pool, 538, "data-row-text");
            Put(pool, 551, "priority-number");
            Put(pool, 566, "terminate-after-failure");
            Put(pool, 589, "return-value");
            Put(pool, 601, "data-file-name");
            Put(pool, 615, "skip-test-by-its-trait");
            Put(pool, 637, "setup-test-name");
            Put(pool, 652, "teardown-method");
            Put(pool, 667, "/mfu-test-detail");
            Put(pool, 683, "mfu-start");
            Put(pool, 692, "testcasename");
            Put(pool, 704, "/mfu-start");
            Put(pool, 719, "mfu-end");
            Put(pool, 726, "final-test-state");
            Put(pool, 742, "running-state");
            Put(pool, 755, "failure-message-text");
            Put(pool, 775, "error-kind");
            Put(pool, 788, "return-code");
            Put(pool, 799, "assertcount");
            Put(pool, 810, "time-in-millisecs");
            Put(pool, 827, "/mfu-end");
            Put(pool, 835, "mfu-file-out");
            Put(pool, 847, "name");
            Put(pool, 851, "directory");
            Put(pool, 860, "filesize");
            Put(pool, 868, "/mfu-file-out");
            Put(pool, 881, "mfu-assert");
            Put(pool, 891, "assert-num");
            Put(pool, 901, "assert-state");
            Put(pool, 913, "assert-source-lines");
            Put(pool, 932, "message");
            Put(pool, 939, "assert-result");
            Put(pool, 952, "/mfu-assert");
            Put(pool, 963, "mfu-test-info");
            Put(pool, 976, "test-id");
            Put(pool, 983, "info-category");
            Put(pool, 996, "info-text-msg");
            Put(pool, 1009, "/mfu-test-info");
            Put(pool, 1023, "mfu-run-stop");
            Put(pool, 1035, "stop-reason-text");
            Put(pool, 1051, "test-running-at-abort");
            Put(pool, 1072, "seconds-before-stop");
            Put(pool, 1091, "/mfu-run-stop");
            Put(pool, 1104, "mfu-suite-done");
            Put(pool, 1118, "suite-num");
            Put(pool, 1127, "tests-found");
            Put(pool, 1138, "passed-runs");
            Put(pool, 1149, "failing-runs");
            Put(pool, 1161, "errored-runs");
            Put(pool, 1173, "skipped-runs");
            Put(pool, 1185, "tests-not-started");
            Put(pool, 1202, "time-secs");
            Put(pool, 1211, "/mfu-suite-done");
            Put(pool, 1226, "mfu-run-result");
            Put(pool, 1240, "fixture-count");
            Put(pool, 1253, "tests-executed");
            Put(pool, 1267, "number-of-passes");
            Put(pool, 1283, "number-of-failed");
            Put(pool, 1299, "number-of-errored");
            Put(pool, 1316, "inconclusive-runs");
            Put(pool, 1333, "number-of-skipped");
            Put(pool, 1350, "skipped-by-their-trait");
            Put(pool, 1372, "total-seconds");
            Put(pool, 1385, "/mfu-run-result");
            // The three separators are single bytes at consecutive offsets, ending just before the
            // FCD at 1403.
            Put(pool, 1400, "[");
            Put(pool, 1401, ",");
            Put(pool, 1402, "]");
            // These bytes fill gaps between the names: 16-19 after "mfu-event-header", 714-718
            // after "/mfu-start" (704-713), and 785-787 after "error-kind" (775-784). They are
            // stored as raw bytes because Encoding.ASCII turns any value above 0x7F, such as 0xE0,
            // into '?'.
            pool[16] = 0x49; pool[17] = 0x40;
            Put(pool, 18, ".,");
            pool[714] = 0x4F; pool[715] = 0x4F; pool[716] = 0x41; pool[717] = 0xE0; pool[718] = 0x43;
            pool[785] = 0x1F; pool[786] = 0x12; pool[787] = 0x40;
            // The log file's FCD is laid out in the pool's tail by the helper that
            // quadaro_junit_results provides.
            quadaro_junit_results.LineSequentialFcd(pool, 1403, 1024);
            // The pool is assigned before Control.Init, so it is already in place when the type is
            // registered.
            _MF_LITBLOCK = pool;
            Control.Init(typeof(quadaro_ev_logjson).TypeHandle);
        }

        /// <summary>
        /// GetBytes writes only the text's own bytes, with no padding or terminator, so the bytes
        /// around each entry keep the blank fill. It throws ArgumentException if the text would run
        /// past the end of the array.
        /// </summary>
        private static void Put(byte[] pool, int offset, string text)
        {
            System.Text.Encoding.ASCII.GetBytes(text, 0, text.Length, pool, offset);
        }
    }
}
