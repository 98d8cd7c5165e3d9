using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.IO;
using Microsoft.CSharp;
using Xunit;

namespace MSSqlTool.Tests
{
    // MSSqlTool runs as the console program; SQL Server itself is not reachable here, so only the
    // jobs that need no server (-check, the argument handling) are run.
    public class MSSqlToolTests
    {
        /// <summary>
        /// Both streams are returned as one string, standard output first, so assertions do not
        /// depend on which stream a message goes to.
        /// </summary>
        private static string Run(out int exitCode, string args)
        {
            var p = new Process();
            p.StartInfo.FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MSSqlTool.exe");
            p.StartInfo.Arguments = args;
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.RedirectStandardOutput = true;
            p.StartInfo.RedirectStandardError = true;
            p.Start();
            string output = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
            p.WaitForExit();
            exitCode = p.ExitCode;
            return output;
        }

        /// <summary>
        /// The assembly is compiled with CodeDOM into the temp folder; a compile error fails the
        /// test here rather than inside the tool.
        /// </summary>
        private static string Compile(string name, string source)
        {
            string path = Path.Combine(Path.GetTempPath(), name + ".dll");
            var options = new CompilerParameters { OutputAssembly = path, GenerateExecutable = false };
            CompilerResults results = new CSharpCodeProvider().CompileAssemblyFromSource(options, source);
            Assert.False(results.Errors.HasErrors);
            return path;
        }

        [Fact]
        public void Check_ReportsTheLevelsAnAssemblyMeets()
        {
            // A read-only static field and an instance field break no rule, so all three levels
            // report OK.
            string clean = Compile("TestsClean", "public class A { public static readonly int X = 1; public int Y; }");
            string output = Run(out int rc, "-check " + clean);
            Assert.Contains("Safe == OK,  External == OK,  Unsafe == OK", output);
        }

        [Theory]
        [InlineData("public class B { public static int Count; }", "Static field B.Count is not read-only")]
        [InlineData("public class C { [System.Runtime.InteropServices.DllImport(\"libc\")] static extern int getpid(); }", "Method C.getpid calls native code (P/Invoke)")]
        [InlineData("public class D { ~D() { } }", "Type D has a finalizer")]
        public void CheckSafe_FailsWithTheBrokenRule(string source, string error)
        {
            // The source's hash in the name gives each case its own file.
            string dll = Compile("TestsCheck" + Math.Abs(source.GetHashCode()), source);
            string output = Run(out int rc, "-check:safe " + dll);
            Assert.Contains(dll + " -> Failed", output);
            Assert.Contains("E:" + error, output);
            // The same assembly passes at the unsafe level; these rules apply only to the safe
            // level.
            Assert.Contains(dll + " -> OK", Run(out rc, "-check:unsafe " + dll));
        }

        [Fact]
        public void Check_UnknownLevelIsReported()
        {
            string output = Run(out int rc, "-check:risky x.dll");
            // An unknown level is reported, yet the exit code stays 0.
            Assert.Equal(0, rc);
            Assert.Contains("Unknown assembly level for -check: risky", output);
        }

        [Fact]
        public void BadOption_IsRejected()
        {
            // An unrecognised option, by contrast, exits with 1.
            string output = Run(out int rc, "-bogus");
            Assert.Equal(1, rc);
            Assert.Contains("Invalid argument -bogus", output);
        }

        [Theory]
        [InlineData("", 255)]   // Main returns -1: the exit status is its low byte
        [InlineData("-verbose", 0)]
        public void NoAction_PrintsTheUsage(string args, int expected)
        {
            // -verbose alone is no action either: the usage is printed, but with exit code 0.
            string output = Run(out int rc, args);
            Assert.Equal(expected, rc);
            Assert.Contains("Usage : MSSqlTool.exe", output);
            Assert.Contains("-connectionstring | -c", output);
        }

        [Fact]
        public void ConnectionString_HoldsForTheGroupsThatFollow()
        {
            string dll = Compile("TestsConn", "public class A { }");
            // Quoted so the connection string stays one argument despite its spaces; it is still
            // reported when given before -check with -verbose after.
            string output = Run(out int rc, "\"-c:Data Source=testhost;Database=testcat\" -check " + dll + " -verbose");
            Assert.Contains("Connection String : Data Source=testhost;Database=testcat", output);
        }

        [Fact]
        public void AddEnv_IsOneBatchWhenTheValueHoldsTheLettersGo()
        {
            // -noexec keeps the batch off any server. The value contains the letters GO, which
            // must not split it into two batches.
            string output = Run(out int rc, "-noexec -verbose -addenv TESTCAT=CATEGORY");
            Assert.Contains("Add envvar = TESTCAT=CATEGORY" + Environment.NewLine, output);
            Assert.DoesNotContain("(1/2)", output);
        }
    }
}
