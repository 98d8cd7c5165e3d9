/*
 * Drives the debug adapter end to end over the protocol. Each adapter test writes the small COBOL
 * program to its own temp folder and opens a DapSession through the fixed sequence in Start. It
 * then sends stackTrace, variables, evaluate, step and custom requests, and matches the responses
 * and events that come back. The session's state lives in the adapter process, so a test only sees
 * it through answers and events, and each assertion waits for the message it needs. The last four
 * tests need no session at all: one starts the exe directly, and three check in-process helpers.
 */
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using QuabeVex.Debugger.Shared;
using Xunit;

namespace QuabeVex.VsCodeDebugProtocol.Tests
{
    public class DebugSessionTests
    {
        private const string Program =
@"       IDENTIFICATION DIVISION.
       PROGRAM-ID. HELLO.
       DATA DIVISION.
       WORKING-STORAGE SECTION.
       01 WS-COUNT PIC 9(4) VALUE 5.
       01 WS-NAME PIC X(10) VALUE 'WORLD'.
       01 WS-GROUP.
          05 WS-A PIC X(3) VALUE 'ABC'.
          05 WS-B PIC 9(2) VALUE 7.
       PROCEDURE DIVISION.
       MAIN-PARA.
           MOVE 'COBOL' TO WS-NAME
           ADD 10 TO WS-COUNT
           MOVE 'XYZ' TO WS-A
           STOP RUN.
";

        /// <summary>
        /// Each call makes a new randomly named folder under the temp path, so tests do not share a
        /// source file. The file is named after the PROGRAM-ID, and the full path returned is what
        /// breakpoints and stack frames are compared against.
        /// </summary>
        private static string WriteProgram()
        {
            string dir = Path.Combine(Path.GetTempPath(), "debugadapter-tests-" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, "HELLO.cbl");
            File.WriteAllText(path, Program);
            return path;
        }

        /// <summary>Initialize and launch, set the given breakpoints, then configurationDone.</summary>
        private static DapSession Start(string path, params int[] lines)
        {
            return Start(path, null, lines);
        }

        /// <summary>
        /// The order is fixed: the initialize capabilities, a successful launch, the initialized
        /// event, then breakpoints and any extra setup, and last configurationDone.
        /// configurationDone lets the program run, so anything that must catch its first statement
        /// has to be set before it.
        /// </summary>
        private static DapSession Start(string path, System.Action<DapSession> configure, params int[] lines)
        {
            var session = new DapSession();
            var init = session.Request("initialize", new { clientID = "vscode", adapterID = "cobol" });
            Assert.True((bool)init["success"]);
            // This capability is outside the standard protocol; the watchpoint test relies on the
            // adapter advertising it.
            Assert.True((bool)init["body"]["supportsQuabeVexWatchpoints"]);
            Assert.True((bool)session.Request("launch", new { program = path, cwd = Path.GetDirectoryName(path) })["success"]);
            // The adapter's first event comes from the engine's thread, the first call into managed
            // code from a native thread; a first run on a fresh machine once waited over 20 seconds.
            session.Event("initialized", seconds: 120);
            // Each line becomes one entry. The response must hold one breakpoint per entry whether
            // or not it is verified yet, because verification arrives later as breakpoint events.
            var bps = session.Request("setBreakpoints", new { source = new { path }, breakpoints = lines.Select(l => new { line = l }).ToArray() });
            Assert.Equal(lines.Length, ((JArray)bps["body"]["breakpoints"]).Count);
            // The program-breakpoint test uses this hook to send its request while the program has
            // not started.
            configure?.Invoke(session);
            session.Request("configurationDone");
            return session;
        }

        /// <summary>
        /// Follows the protocol chain: the top stack frame's id gives the scopes, and the first
        /// scope's variablesReference gives the variables. Indexing [0] throws if either list is
        /// empty.
        /// </summary>
        private static JArray Locals(DapSession session, int threadId)
        {
            var frames = (JArray)session.Request("stackTrace", new { threadId })["body"]["stackFrames"];
            var scopes = (JArray)session.Request("scopes", new { frameId = (int)frames[0]["id"] })["body"]["scopes"];
            return (JArray)session.Request("variables", new { variablesReference = (int)scopes[0]["variablesReference"] })["body"]["variables"];
        }

        /// <summary>
        /// First throws when no variable has the name, which fails the calling test.
        /// </summary>
        private static string Value(JArray variables, string name)
        {
            return (string)variables.First(v => (string)v["name"] == name)["value"];
        }

        /// <summary>
        /// Breaks on the ADD. By then MOVE 'COBOL' has run, so WS-NAME shows COBOL padded with five
        /// spaces to its PIC X(10), while WS-COUNT still shows VALUE 5 as four digits.
        /// </summary>
        [Fact]
        public void LaunchedProgramStopsAtBreakpointShowsStackAndVariablesAndRunsToTheEnd()
        {
            string path = WriteProgram();
            using (var session = Start(path, 13))
            {
                // Event searches every message collected so far, so this finds the verified
                // breakpoint event whether it arrived before or after the stop.
                session.Event("breakpoint", e => (bool)e["body"]["breakpoint"]["verified"]);
                var stopped = session.Event("stopped");
                Assert.Equal("breakpoint", (string)stopped["body"]["reason"]);
                int threadId = (int)stopped["body"]["threadId"];
                // An unknown request gets an error response, and the session goes on.
                var unknown = session.Request("noSuchRequest");
                Assert.False((bool)unknown["success"]);
                Assert.Contains("noSuchRequest", (string)unknown["message"]);
                Assert.Equal(threadId, (int)session.Request("threads")["body"]["threads"][0]["id"]);

                var frame = session.Request("stackTrace", new { threadId })["body"]["stackFrames"][0];
                Assert.Equal(13, (int)frame["line"]);
                // The frame name is the program, then the paragraph, then the source line.
                Assert.Equal("HELLO.MAIN-PARA Line 13", (string)frame["name"]);
                Assert.Equal(path, (string)frame["source"]["path"]);

                var locals = Locals(session, threadId);
                Assert.Equal("COBOL     ", Value(locals, "WS-NAME"));
                Assert.Equal("0005", Value(locals, "WS-COUNT"));
                var group = locals.First(v => (string)v["name"] == "WS-GROUP");
                // Sending a group item's variablesReference back in a variables request must list
                // its 05-level children in the order declared.
                var children = (JArray)session.Request("variables", new { variablesReference = (int)group["variablesReference"] })["body"]["variables"];
                Assert.Equal(new[] { "WS-A", "WS-B" }, children.Select(c => (string)c["name"]));

                Assert.True((bool)session.Request("continue", new { threadId })["success"]);
                session.Event("terminated");
                Assert.True((bool)session.Request("disconnect", new { })["success"]);
            }
        }

        [Fact]
        public void StepEvaluateAndSetVariableWorkOnTheStoppedFrame()
        {
            string path = WriteProgram();
            using (var session = Start(path, 13))
            {
                int threadId = (int)session.Event("stopped")["body"]["threadId"];
                session.Request("next", new { threadId });
                var step = session.Event("stopped", e => (string)e["body"]["reason"] == "step");
                var frame = session.Request("stackTrace", new { threadId })["body"]["stackFrames"][0];
                Assert.Equal(14, (int)frame["line"]);

                var result = session.Request("evaluate", new { expression = "WS-COUNT", frameId = (int)frame["id"], context = "watch" });
                Assert.Equal("0015", (string)result["body"]["result"]);
                // The error for an unknown name is read from the result text, not from a failed
                // request.
                var unknown = session.Request("evaluate", new { expression = "NO-SUCH-ITEM", frameId = (int)frame["id"], context = "watch" });
                Assert.Contains("NO-SUCH-ITEM is not a data item", (string)unknown["body"]["result"]);

                // In the repl context the form NAME = value assigns. 42 is then shown with PIC
                // 9(4) as 0042.
                var set = session.Request("evaluate", new { expression = "WS-COUNT = 42", frameId = (int)frame["id"], context = "repl" });
                Assert.Equal("0042", (string)set["body"]["result"]);

                // With terminateDebuggee set, disconnect ends the program, and terminated confirms
                // it.
                session.Request("disconnect", new { terminateDebuggee = true });
                session.Event("terminated");
            }
        }

        [Fact]
        public void WatchpointAndInlineVariableRequestsAreAnswered()
        {
            string path = WriteProgram();
            using (var session = Start(path, 13))
            {
                int threadId = (int)session.Event("stopped")["body"]["threadId"];
                var frameId = (int)session.Request("stackTrace", new { threadId })["body"]["stackFrames"][0]["id"];
                var inline = session.Request("queryQuabeVexInlineVariables", new { frameId });
                // Only the level-01 items come back, in declaration order; WS-A and WS-B inside
                // WS-GROUP are not listed.
                Assert.Equal(new[] { "WS-COUNT", "WS-NAME", "WS-GROUP" }, inline["body"]["variables"].Select(v => (string)v));

                // The expression carries a trailing space, and the watchpoint must still be
                // announced as verified.
                var set = session.Request("setQuabeVexWatchpoints", new
                {
                    source = new { path },
                    watchpoints = new[] { new { id = 1, sourceFile = path, expression = "WS-A ", isConditionEnabled = false } }
                });
                Assert.True((bool)set["success"]);
                session.Event("quabeVexWatchpoint", e => (bool)e["body"]["watchpoint"]["verified"]);

                session.Request("continue", new { threadId });
                // MOVE 'XYZ' TO WS-A changes the watched item: the watchpoint is hit once.
                session.Event("quabeVexWatchpoint", e => (int?)e["body"]["watchpoint"]["currentHitCount"] == 1);
                // The stop after the hit is reported at the next statement, STOP RUN, since the
                // MOVE has already run.
                var frame = session.Request("stackTrace", new { threadId })["body"]["stackFrames"][0];
                Assert.Equal(15, (int)frame["line"]);
                session.Request("disconnect", new { });
            }
        }

        [Fact]
        public void ProgramBreakpointStopsAtTheProgramsFirstStatement()
        {
            string path = WriteProgram();
            using (var session = Start(path, s =>
                Assert.True((bool)s.Request("setQuabeVexProgramBreakpoints", new { programBreakpoints = new[] { new { breakpointID = 1, program = "HELLO" } } })["success"])))
            {
                session.Event("quabeVexProgramBreakpoint", e => (bool)e["body"]["programBreakpoint"]["bound"]);
                int threadId = (int)session.Event("stopped", e => (string)e["body"]["reason"] == "breakpoint")["body"]["threadId"];
                Assert.Equal(12, (int)session.Request("stackTrace", new { threadId })["body"]["stackFrames"][0]["line"]);
                session.Request("disconnect", new { });
            }
        }

        [Fact]
        public void LaunchOfAMissingProgramEndsTheSessionWithTheFailure()
        {
            using (var session = new DapSession())
            {
                session.Request("initialize", new { clientID = "vscode", adapterID = "cobol" });
                // The launch request itself succeeds. The missing file is reported afterwards as
                // stderr output, followed by terminated.
                Assert.True((bool)session.Request("launch", new { program = "/no/such/PROG.cbl" })["success"]);
                var output = session.Event("output", e => (string)e["body"]["category"] == "stderr");
                Assert.StartsWith("Cannot start debugger: /no/such/PROG.cbl: No such file or directory", (string)output["body"]["output"]);
                session.Event("terminated");
                // The adapter's process then ends, but not always: Mono's shutdown can wait for ever on
                // the engine's thread when that thread leaves at the same time. Dispose ends it.
                Assert.True((bool)session.Request("disconnect", new { })["success"]);
            }
        }

        [Fact]
        public void DisconnectBeforeAnyLaunchIsAnswered()
        {
            using (var session = new DapSession())
            {
                session.Request("initialize", new { clientID = "vscode", adapterID = "cobol" });
                // Nothing has been launched, yet disconnect must still get a successful response.
                Assert.True((bool)session.Request("disconnect", new { })["success"]);
            }
        }

        [Fact]
        public void JitArgumentIsHandedToTheJitHelperInsteadOfServingTheProtocol()
        {
            string exe = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "QuabeVexVsCodeDebugProtocol.exe");
            // With an argument of the form %PXYZ, the exe hands it to its JIT helper instead of
            // reading protocol frames. XYZ is not hexadecimal, so the complaint appears on stdout.
            // ReadToEnd returns only when stdout closes, and the process must then exit within 20
            // seconds.
            var psi = new System.Diagnostics.ProcessStartInfo("mono", "\"" + exe + "\" %PXYZ") { UseShellExecute = false, RedirectStandardOutput = true };
            using (var process = System.Diagnostics.Process.Start(psi))
            {
                string output = process.StandardOutput.ReadToEnd();
                Assert.True(process.WaitForExit(20000));
                Assert.Contains("not a valid hexadecimal number", output);
            }
        }

        [Fact]
        public void ClientReadsAQueryWatchpointsResponseWithValues()
        {
            // Runs in-process with no adapter: the camel-case JSON fields must bind to the
            // response type's properties.
            var body = JObject.Parse("{\"values\":[{\"id\":1,\"value\":\"ABC\",\"type\":\"PIC X(3)\",\"isValid\":true}]}");

            var response = body.ToObject<QuabeVex.VsCodeDebugProtocol.Shared.Messages.QueryWatchpointsResponse>();

            var value = Assert.Single(response.Values);
            Assert.Equal(1, value.Id);
            Assert.Equal("ABC", value.Value);
            Assert.Equal("PIC X(3)", value.Type);
            Assert.True(value.IsValid);
        }

        /// <summary>
        /// '== 3' and a bare '7' both give equal-to with that count, and '% 4' gives multiple-of 4.
        /// '&gt;= 5' gives greater-than-or-equal with pass count 4, one below the text. Text with
        /// no readable number gives None and 0.
        /// </summary>
        [Theory]
        [InlineData("== 3", 3u, BreakpointPassCountStyle.EqualTo)]
        [InlineData("7", 7u, BreakpointPassCountStyle.EqualTo)]
        [InlineData("% 4", 4u, BreakpointPassCountStyle.MultipleOf)]
        [InlineData(">= 5", 4u, BreakpointPassCountStyle.GreaterThanOrEqualTo)]
        [InlineData("> x", 0u, BreakpointPassCountStyle.None)]
        public void HitConditionParsesTheClientsText(string text, uint passCount, BreakpointPassCountStyle style)
        {
            var condition = HitCondition.Parse(text);
            Assert.Equal(passCount, condition.PassCount);
            Assert.Equal(style, condition.Style);
        }

        [Fact]
        public void ChildStatusSignalIsKnownByItsName()
        {
            // The signal is looked up by name and must resolve to 17.
            Assert.True(PLI.PliSignalNames.IsKnownSignal("SIGCHLD", out int id));
            Assert.Equal(17, id);
        }
    }
}
