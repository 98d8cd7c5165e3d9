/*
 * Runs the launcher end to end inside a run unit, with the console sent to a StringWriter, then
 * checks the printed text, the return code and the files written. One test runs the full suite
 * with junit, markdown and results output into a fresh temporary folder and reads each output
 * back. The other passes an option the launcher does not know and checks that it returns 1 without
 * running a test. The console is restored in a finally block, so a failing run does not leave
 * later tests writing into the captured buffer.
 */
using System;
using System.IO;
using QuabeVex.COBOL.RuntimeServices;
using Xunit;

// Job: run a suite. 068's launcher (quadaro_manmain, entry b) is CALLed with a command line naming
// the test programs of QuadaroSuitePrograms.cs (in this assembly) and one that does not exist.
public class QuadaroRunTests
{
    [Fact]
    public void Launcher_RunsTheSuite_ReportsEachTestAndTheMissingProgram()
    {
        // A GUID-named folder for each run keeps files from earlier runs out of the checks.
        string outDir = Path.Combine(Path.GetTempPath(), "mfurun_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(outDir);
        // The suite is named by the assembly that holds MFUTADD, so the launcher loads its test
        // programs from this test assembly.
        string suite = typeof(MFUTADD).Assembly.Location;
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        int returnCode;
        try
        {
            Console.SetOut(output);
            using (RunUnit runUnit = new RunUnit())
            {
                // The command line names both the real suite and nosuch.dll, so one run covers
                // tests that run and a program that cannot be loaded.
                runUnit.CommandLine = "-junit -markdown -results -outdir:" + outDir + " " + suite + " nosuch.dll";
                using (runUnit.Enter())
                    returnCode = runUnit.Call(typeof(quadaro_manmain).Assembly.Location + "!b");
            }
        }
        finally
        {
            Console.SetOut(console);
        }

        string text = output.ToString();
        Assert.Contains("Test case completed: MFUT_ADDS Passed", text);
        Assert.Contains("Test case completed: MFUT_SUBTRACTS Failed (expected 5 got 4)", text);
        Assert.Contains("Unable to load the test program named nosuch.dll", text);
        Assert.Equal(173, returnCode);
        Assert.Contains("failures=\"000\"", File.ReadAllText(Path.Combine(outDir, "TEST-MFUT_ADDS.xml")));
        Assert.Contains("<failure message=\"expected 5 got 4\"", File.ReadAllText(Path.Combine(outDir, "TEST-MFUT_SUBTRACTS.xml")));
        string markdown = File.ReadAllText(Path.Combine(outDir, Path.GetFileNameWithoutExtension(suite) + ".md"));
        Assert.Contains("| MFUT_ADDS               | Completed - Passed", markdown);
        Assert.Contains("| MFUT_SUBTRACTS          | Completed - Failed", markdown);
        // The run's results file, as the IDE reads it back.
        string resultsFile = Path.GetFileNameWithoutExtension(suite) + ".mfurun";
        // The results file name has no folder, so it is read and deleted in the current directory
        // rather than in outDir.
        var results = QuabeVex.COBOL.QUADARO.Ide.MFUResultsProcessor.GetTestResultsFromResultsFile(resultsFile);
        File.Delete(resultsFile);
        Assert.Equal(QuabeVex.COBOL.QUADARO.Ide.MFURunState.Passed, results["MFUT_ADDS"].FinalState);
        Assert.Equal("expected 5 got 4", results["MFUT_SUBTRACTS"].FailureMessage);
        // The folder is removed only after every assert passes.
        Directory.Delete(outDir, true);
    }

    // The command line refuses an option it does not know, and runs nothing.
    [Fact]
    public void Launcher_ReportsAnUnknownOption()
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        int returnCode;
        try
        {
            Console.SetOut(output);
            using (RunUnit runUnit = new RunUnit())
            {
                runUnit.CommandLine = "-bogus " + typeof(MFUTADD).Assembly.Location;
                using (runUnit.Enter())
                    returnCode = runUnit.Call(typeof(quadaro_manmain).Assembly.Location + "!b");
            }
        }
        finally
        {
            Console.SetOut(console);
        }
        // Three checks pin the refusal together: code 1, a message that names the option, and no
        // test output at all.
        Assert.Equal(1, returnCode);
        Assert.Contains("Unrecognised option: -bogus", output.ToString());
        Assert.DoesNotContain("Test case completed", output.ToString());
    }
}
