/*
 * Checks the COBOL logging classes. LOGPROG runs inside a runtime session, asks LogTracer for the
 * level and handle of the name TESTS.LOGGER, logs through a Logger at several levels, and leaves
 * the level and the error-event messages in static fields. The first test writes a trace
 * configuration to a fresh temporary folder, points MFTRACE_CONFIG at it, runs LOGPROG and then
 * reads the .log file written there. The other tests use LogFactory and Logger directly, without
 * the runtime, to check the fallback and null loggers, the level threshold and message formatting.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;
using Xunit;

namespace QuabeVex.COBOL.Logger.Tests
{
    /// <summary>
    /// A COBOL program that logs as the program joins the logger: the tracer gives the handle and
    /// level for the logger name, the Logger writes through it.
    /// </summary>
    [Callable]
    [Settings(0, 7172, 0)]
    public class LOGPROG : IObjectControl
    {
        public virtual ObjectControl _MF_CONTROL { get; set; }
        /// <summary>
        /// These fields are static because the runtime creates the LOGPROG instance. Each run
        /// appends here, and the test reads both fields after Execute returns.
        /// </summary>
        internal static readonly List<string> Errors = new List<string>();
        internal static LogLevel Level;

        [Callable]
        public int _LOGPROG()
        {
            RunUnitThread thread = default;
            try
            {
                // ProgramExit sits in finally, so the thread is also released on the early return
                // of 1.
                thread = Control.ProgramEnter(this);
                LogTracer tracer = new LogTracer();
                LogLevel level = LogLevel.NONE;
                int handle = 0;
                // InitTrace fills level and handle by ref from the trace configuration. A false
                // result ends the program with 1, which fails the test's expected 0.
                if (!tracer.InitTrace(ref level, ref handle, "TESTS.LOGGER"))
                    return 1;
                Level = level;
                Logger logger = new Logger(level, (uint)handle, "TESTS.LOGGER", tracer);
                // Going by the tests' assertions, the event is raised only for error and fatal
                // messages, so the warnings add nothing to Errors.
                logger.LogErrorEvent += e => Errors.Add(e.LogMessage);
                logger.LogDebug("debug is below the level");
                logger.LogWarn("warned {0} times", 3);
                logger.LogError("it failed");
                // A handle that names no tracer: the tracer gets the handle again by the logger's name.
                new Logger(level, 9999u, "TESTS.LOGGER", tracer).LogWarn("traced on a new handle");
                return 0;
            }
            finally
            {
                Control.ProgramExit(thread);
            }
        }
    }

    public class LoggerTests
    {
        [Fact]
        public void CobolLoggerTracesAtItsLevelToTheLog()
        {
            string dir = Path.Combine(Path.GetTempPath(), "logger-tests" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string config = Path.Combine(dir, "ctf.cfg");
            File.WriteAllLines(config, new[] {
                "mftrace.dest = textfile",
                "mftrace.level.tests.logger = warn",
                "mftrace.emitter.textfile#location = " + dir,
            });
            // The variable is set before Execute so that the tracer set up inside LOGPROG sees
            // this configuration.
            Environment.SetEnvironmentVariable("MFTRACE_CONFIG", config);

            RuntimeSessionManager session = new RuntimeSessionManager(false);
            Assert.Equal(0, session.Execute("LOGPROG", new object[0]));
            // Errors from stopping the run are ignored; only the results gathered before it
            // matter.
            try { session.StopRun(0); } catch (Exception) { }

            Assert.Equal(LogLevel.WARN, LOGPROG.Level);
            string log;
            // ReadWrite sharing lets the file open even while the trace writer still holds it. The
            // folder is new, so the first .log file is the one LOGPROG wrote.
            using (var s = new FileStream(Directory.GetFiles(dir, "*.log")[0], FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var r = new StreamReader(s))
                log = r.ReadToEnd();
            // Each traced line carries the name, 0, a level number (2 for the warning, 3 for the
            // error) and the quoted formatted message; for example, "warned {0} times" with 3
            // becomes "warned 3 times".
            Assert.Contains("TESTS.LOGGER 0 2 \"warned 3 times\"", log);
            Assert.Contains("TESTS.LOGGER 0 3 \"it failed\"", log);
            Assert.DoesNotContain("debug is below", log);
            // The logger built with handle 9999 still writes under TESTS.LOGGER at the warn level.
            Assert.Contains("TESTS.LOGGER 0 2 \"traced on a new handle\"", log);
            Assert.Equal(new[] { "it failed" }, LOGPROG.Errors);
        }

        [Fact]
        public void NamedLoggerWithoutNativeCtfFallsBackToDefaultAndRaisesErrors()
        {
            ILogger logger = LogFactory.GetLogger("TESTS.NAMED");
            Assert.IsType<DefaultLogger>(logger);
            Assert.Equal("TESTS.NAMED", logger.LoggerName);
            var listener = new CollectingLogErrorListener();
            logger.LogErrorEvent += listener.OnLogError;
            logger.LogInfo("info");
            logger.LogWarn("warn");
            logger.LogError("error {0}", 1);
            logger.LogFatal("fatal");
            // Info and warn raise no event, while error and fatal do, with their arguments
            // formatted in.
            Assert.Equal(new[] { "error 1", "fatal" }, listener.MessagesLogged);
        }

        [Fact]
        public void NullLoggerLogsNothing()
        {
            ILogger logger = LogFactory.GetNullLogger();
            var listener = new CollectingLogErrorListener();
            logger.LogErrorEvent += listener.OnLogError;
            Assert.False(logger.IsLoggingFatal());
            logger.LogFatal("fatal");
            Assert.Empty(listener.MessagesLogged);
        }

        [Theory]
        [InlineData(LogLevel.WARN, LogLevel.INFO, false)]
        [InlineData(LogLevel.WARN, LogLevel.WARN, true)]
        public void LoggerThresholdPassesLevelsAtOrAboveIt(LogLevel threshold, LogLevel level, bool logged)
        {
            // With a WARN threshold, INFO is rejected and WARN passes.
            Assert.Equal(logged, new Logger(threshold, 0u).IsLogging(level));
        }

        [Fact]
        public void BaseLoggerFormatsPlainAndHexPlaceholders()
        {
            var logger = new Logger(LogLevel.DEBUG, 0u);
            var messages = new List<string>();
            logger.LogErrorEvent += e => messages.Add(e.LogMessage);
            logger.LogError("status {0} code {1:X}", "bad", 255);
            // {1:X} formats 255 as hexadecimal FF, and the DEBUG threshold lets the error through.
            Assert.Equal(new[] { "status bad code FF" }, messages);
        }
    }
}
