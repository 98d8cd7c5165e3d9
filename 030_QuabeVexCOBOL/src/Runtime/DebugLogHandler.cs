/*
 * Formats unhandled exceptions for the user and for a log file when a run unit fails. The
 * AppDomain unhandled-exception handler sets the current run unit's exit code and flags, shows the
 * exception chain through ShowException, stops the run unit and may exit the process.
 * ShowException writes a trimmed stack listing for each nested exception to the debugger and then
 * to the console or a message box. When the chain is too long for a dialog, it calls
 * CreateMFDebug, which writes mfdebug.netlog with full CLR stacks, source excerpts around failing
 * lines, loaded assemblies and OS details. ShowLimitedStackTrace serves both outputs, and its full
 * flag decides whether leading frames are filtered.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Runtime.InteropServices;
using QuabeVex.COBOL.Runtime.Common;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;

namespace QuabeVex.COBOL.Runtime
{
    public class DebugLogHandler
    {

        /// <summary>
        /// Number of source lines DumpFile shows before the failing line; it is also part of the
        /// exception-count threshold for dialogs in ShowException.
        /// </summary>
        private const int beforeLines = 3;
        /// <summary>
        /// Total source lines DumpFile prints per frame; half of it (3) also feeds the dialog
        /// threshold and sets how many trailing exceptions stay visible.
        /// </summary>
        private const int numberOfLines2Display = 6;
        /// <summary>
        /// Cap on frames printed per stack trace, used both in ShowLimitedStackTrace and in the
        /// COBOL frame loop of CreateMFDebug.
        /// </summary>
        private const int limitStackFrame = 20;
        private const bool IgnoreFeeFeeFrame = true;
        private const int limitStackTrace = 20;
        /// <summary>
        /// Header prefix of mfdebug.netlog, followed by the current short date and time.
        /// </summary>
        private const string title = "QuabeVex COBOL Unhandled Exception Handler - ";
        /// <summary>
        /// Written after each frame that is shown in the COBOL stack frame section of the log.
        /// </summary>
        private const string lineDividor = "================================================================================";

        /// <summary>
        /// Serializes the unhandled-exception handler, so exceptions raised on several threads at
        /// once are reported and acted on one at a time.
        /// </summary>
        private static readonly Object safeThreadLockObject = new Object();

        /// <summary>
        /// Returns the assembly that declares the method, or null when either the method or its
        /// declaring type is null.
        /// </summary>
        private Assembly getAssembly(MethodInfo mi)
        {
            if (mi == null)
            {
                return null;
            }
            if (mi.DeclaringType == null)
            {
                return null;
            }
            return mi.DeclaringType.Assembly;
        }

        /// <summary>
        /// debug CLR and COBOL StackFrames by showing first X frames
        /// </summary>
        /// <param name="exception">exception to use</param>
        /// <param name="outf">where data is display</param>
        /// <param name="full">full or truncated debug</param>
        internal static void ShowLimitedStackTrace(Exception exception, TextWriter outf, bool full)
        {
            Assembly exeAssembly = null;
            bool exeAssemblyIsMF = false;

            // Captures file and line details where debug symbols allow; without symbols
            // GetFileName returns null and no location is printed for that frame.
            StackTrace st = new StackTrace(exception, 0, true);
            outf.WriteLine(exception.Message);
            // At most limitStackFrame frames are printed; for example, a 35-frame trace prints 20
            // frames and then the truncation note with count 35.
            int numFrames = (st.FrameCount > limitStackFrame) ? limitStackFrame : st.FrameCount;

            // For a TargetInvocationException, frames start hidden. They stay hidden while they
            // come from the top frame's assembly, so frames 0 and 1 in that assembly followed by
            // frame 2 from another assembly print from frame 2 on.
            bool ignoreFrames = exception is System.Reflection.TargetInvocationException;

            Assembly feeFeeAssembly = null;
            if (st.FrameCount > 0)
            {
                // The top frame's assembly is the reference: a frame from that same assembly keeps
                // the current hide state, and a frame from any other assembly turns printing on.
                feeFeeAssembly = st.GetFrame(0).GetMethod().DeclaringType.Assembly;
            }

            // The log output asks for every frame, so filtering starts off; a frame with a missing
            // assembly can still turn hiding back on.
            if (full)
                ignoreFrames = false;



            for (int i = 0; i < numFrames; i++)
            {
                StackFrame frame = st.GetFrame(i);

                //Exclude files outside the application or outside the standard MF CLR assemblies 
                try
                {
#pragma warning disable 219 // variable assigned but not used
                    // A frame whose assembly is null is hidden; a frame with a missing method or
                    // type throws here instead, and the catch below hides it the same way.
                    if (frame.GetMethod().DeclaringType.Assembly == null)
                    {
                        ignoreFrames = true;

                    }
                    else
                    {
                        if (exeAssemblyIsMF == true)
                        {
                            // Ignore additional stack frames within the MF assembly
                            if (frame.GetMethod().DeclaringType.Assembly.Equals(exeAssembly))
                            {
                                ignoreFrames = true;
                            }
                            else
                            {
                                ignoreFrames = false;
                            }
                        }
                        else
                        {
                            //ignore Fee Fee stack frames
                            if (!frame.GetMethod().DeclaringType.Assembly.Equals(feeFeeAssembly))
                            {
                                ignoreFrames = false;
                            }
                        }

                    }

                }
                //code frame has no assembly information fee fee assembly
                catch (Exception)
                {
                    ignoreFrames = true;

                }

                // Any failure while formatting a frame is swallowed, which drops only that frame's
                // line and lets the rest of the listing continue.
                try
                {
                    if (ignoreFrames == false)
                    {
                        MethodBase method = frame.GetMethod();

                        // Methods with a return type get the expanded form " at <return>
                        // Namespace.Type.Method(params) in file:line N"; constructors and other
                        // MethodBase kinds fall back to ToString.
                        if (method is MethodInfo)
                        {

                            MethodInfo methodInfo = (MethodInfo)frame.GetMethod();

                            outf.Write(" at ");
                            outf.Write(methodInfo.ReturnParameter);
                            outf.Write(' ');

                            //namespace
                            if (methodInfo.DeclaringType.Namespace != null)
                            {
                                outf.Write(methodInfo.DeclaringType.Namespace);
                                outf.Write('.');
                            }
                            //class name
                            outf.Write(method.DeclaringType.Name);
                            outf.Write('.');

                            //method name               
                            outf.Write(methodInfo.Name);

                            ParameterInfo[] parameters = methodInfo.GetParameters();
                            outf.Write('(');
                            for (int j = 0; j < parameters.Length; j++)
                            {
                                outf.Write(parameters[j].ToString());

                                if (1 + j != parameters.Length)
                                {
                                    outf.Write(',');
                                }
                            }
                            outf.Write(')');

                            string filename = frame.GetFileName();
                            // The location suffix needs both a non-empty file name and a non-zero
                            // line number, so frames without symbols print only the signature.
                            if ((filename != null) && (filename.Length != 0))
                            {
                                int lineno = frame.GetFileLineNumber();
                                if (lineno != 0)
                                {
                                    outf.Write(" in ");
                                    outf.Write(filename);
                                    outf.Write(":line ");
                                    outf.Write(lineno.ToString());
                                }
                            }

                            outf.WriteLine();
                        }
                        else
                        {
                            outf.WriteLine(method.ToString());
                        }
                    }
                }
                catch { }
            }

            // The note appears only when frames were cut; a trace with no frames prints nothing
            // extra.
            if ((numFrames != st.FrameCount) && (numFrames != 0))
            {
                outf.WriteLine(".. Stack trace truncated (Stack frame count=" + st.FrameCount + ")");
            }
        }

        /// <summary>
        /// Hook the appdomain Unhandle Exception
        /// </summary>
#pragma warning disable 618
        internal static void CurrentDomain_UnhandledExceptionHandler(object sender, UnhandledExceptionEventArgs e)
        {
            // Looking up the run unit may fail on a thread without one; ru then stays null and the
            // run-unit updates below are skipped.
            RunUnit ru = null;
            try
            {
                ru = RunUnit.GetCurrentRunUnit();
            }
            catch { }

            try
            {
                using (SafeThreadLock lock1 = new SafeThreadLock(safeThreadLockObject))
                {
                    // Check for an unhandled COBOL exception that requires an Abort
                    if ((e.ExceptionObject is COBOLException || e.ExceptionObject.GetType().IsSubclassOf(typeof(COBOLException))) && e.IsTerminating == true)
                    {
                        // Only attempt to Abort/StopRun if the Run Unit has ran
                        if (ru != null && !ru.StopRunCompleted)
                        {
                            // Set the ExitCode and error handling
                            ru.ExitCode = 32;
                            // Flags are cleared here, unlike the HUNG_RUNTIME flag set for other
                            // exceptions further down.
                            ru.RUFlags = 0;
                            // Populate the Error Text if it's not already been set
                            // and invoke the runtime error procs
                            if (ru.ErrorText == null)
                            {
                                Exception cause = (Exception)e.ExceptionObject;
                                ru.ErrorText = cause.Message;
                            }
                            // Error procs receive the error text. The ErrorList's Aborted state
                            // checked next decides whether the run unit is stopped here and the
                            // process ended with -1, rather than going on to the report below.
                            RunUnitAPI.InvokeAllErrorProcs(ru, ru.ErrorText);
                            // Quit since we had an unhandled exception
                            if (ru.ErrorList != null && ru.ErrorList.Aborted)
                            {
                                // Cleanup any presfork locks that might be outstanding
                                if (ru.X2Handles != null)
                                {
                                    ru.X2Handles.BlastLock();
                                    ru.X4Handles.BlastLock();
                                }
                                ru.StopRunUnit();
                                // Exit the application if permitted (-Zd switch)
                                if (InquirePermission.CanUseEnvironmentExit(ru))
                                {
                                    Environment.Exit(-1);
                                }
                            }
                        }
                    }
                    else if (ru != null)
                    {
                        // This is not a terminating COBOL Exception so we don't want to abend but should set the
                        // return code to signal the hung runtime
                        ru.ExitCode = 16;
                        // Reached for any exception that is not a terminating COBOLException,
                        // including a non-terminating one. The run unit is kept, but it records
                        // exit code 16.
                        ru.RUFlags = ExitRunFlags.HUNG_RUNTIME;
                    }

                    Exception ex = (Exception)e.ExceptionObject;

                    if (ex == null)
                    {
                        // This will never be the case because the UnhandledExceptionEventArgs should
                        // always contain exception object
                        return;
                    }
                    // Console applications get the report on the console; all others get a message
                    // box.
                    ShowException(!Global.IsConsoleApplication, ex, null);

                    try
                    {
                        // Runs after the report whenever the run unit has not yet stopped, so it
                        // is stopped once here, with file locks released first.
                        if (ru != null && !ru.StopRunCompleted)
                        {
                            // Free up any file locks
                            ru.X2Handles.BlastLock();
                            ru.X4Handles.BlastLock();
                            // Stop the Run Unit
                            ru.StopRunUnit();
                        }
                    }
                    catch (Exception stopRunCatchEx)
                    {
                        // A failure while stopping is reported separately with its own caption
                        // prefix, instead of ending the handler.
                        ShowException(!Global.IsConsoleApplication, stopRunCatchEx, "An Exception occurred during Stop Run:");
                    }

                    // Check if permitted (-Zd switch) and exit the application
                    if (e.IsTerminating && InquirePermission.CanUseEnvironmentExit(ru))
                    {
                        // Exits with the run unit's current exit code, normally the 32 or 16 set
                        // above.
                        Environment.Exit(ru.ExitCode);
                    }
                }
            }
            catch (Exception) {
                //We wish to consume exception because otherwise it will propagate up the call stack
                //And cause the debugger to stop on this line
            }
        }
#pragma warning restore 618

        /// <summary>
        /// Builds the whole report in memory first, so the same text can go to the debugger and
        /// then to either the console or a dialog. When captionPrefix is not null, it is put in
        /// front of the dialog caption.
        /// </summary>
        private static void ShowException(bool gui, Exception unhandledExceptionObject, string captionPrefix)
        {
            Exception ex = unhandledExceptionObject;
            // Replaced in the loop below by the innermost exception's message, which becomes the
            // dialog caption.
            string caption = ex.Message;

            MemoryStream ms = new MemoryStream();
            TextWriter outf = new StreamWriter(ms, EncodingMF.Default);

            // collect nested exceptions...
            IList<Exception> exceptions = new List<System.Exception>();
            // Collects the chain outermost first, so index 0 is the unhandled exception itself.
            do
            {
                exceptions.Add(ex);
                if (ex.InnerException == null)
                {
                    caption = ex.Message;
                }
                ex = ex.InnerException;
            }
            while (ex != null);

            // set limit for GUI dialog so show... 
            bool limit = false;
            if (gui)
            {
                // The threshold is 6/2 + 3 + 2 = 8, so dialogs shorten chains of more than eight
                // exceptions.
                if (exceptions.Count > ((numberOfLines2Display / 2) + beforeLines + 2))
                {
                    limit = true;
                }
            }

            for (int i = 0; i < exceptions.Count; i++)
            {
                bool ShowExceptions = true;
                Exception nestedEx = exceptions[i];

                if (limit)
                {
                    // With limiting on, indexes 2 through Count-3 are hidden; for 10 exceptions
                    // that hides 2 to 7 and leaves 0, 1, 8 and 9.
                    if (i >= 2 && i <= (exceptions.Count - (numberOfLines2Display / 2)))
                    {
                        ShowExceptions = false;
                    }
                }
                if (ShowExceptions)
                {
                    if (i == 0)
                    {
                        outf.Write("Unhandled Exception: ");
                    }
                    else
                    {
                        outf.Write("Inner Exception: ");
                    }

                    outf.WriteLine(nestedEx.GetType().Name);
                    ShowLimitedStackTrace(nestedEx, outf, false);
                }
                else
                {
                    // The skip notice is written once, at index 3, which always falls inside the
                    // hidden range when limiting applies, since Count is then at least 9.
                    if (gui && i == 3)
                        outf.WriteLine(" ** Skipped Inner Exceptions ** (see mfcobol.netlog)");
                }
            }

            // Flushed before the stream is read, or buffered text would be missing from ToArray.
            // When the dialog text was shortened, CreateMFDebug then writes the full chain to
            // mfdebug.netlog.
            outf.Flush();

            // set debug for non exception in guass since we limit exceptions...
            if (limit)
                CreateMFDebug(unhandledExceptionObject);

            // output to debug
            byte[] outfBuffer = ms.ToArray();
            // Skips a UTF-8 byte order mark if the encoding wrote one, so the text does not begin
            // with a stray character.
            int start = 0;
            if ((outfBuffer[0] == 0xEF) && (outfBuffer[1] == 0xBB) && (outfBuffer[2] == 0xBF))
                start = 3;
            string outstr = EncodingMF.Default.GetString(outfBuffer, start, outfBuffer.Length - start);
            // Sent to an attached debugger's output; with no debugger attached, this has no
            // visible effect.
            Debugger.Log(0, "exception", outstr);

            if (!gui)
            {
                // Locking Console.Out keeps this report from interleaving with other writers that
                // take the same lock.
                using (SafeThreadLock lock1 = new SafeThreadLock(Console.Out))
                {
                    Console.Out.WriteLine(outstr);
                    Console.Out.Flush();
                }
            }
            else
            {
                if (captionPrefix != null)
                    caption = captionPrefix + caption;

                // A return value of 0 from the message box leads to the same console output as the
                // non-GUI path.
                if (RunTimeMessageBox.Show(outstr, caption,
                                RunTimeMessageBox.MessageBoxButtons.OK, RunTimeMessageBox.MessageBoxIcon.Error,
                                RunTimeMessageBox.MessageBoxDefaultButton.Button1,
                                RunTimeMessageBox.MessageBoxOptions.DefaultDesktopOnly | RunTimeMessageBox.MessageBoxOptions.ServiceNotification)
                        == 0)
                {
                    // Output the debug log file to console if appropriate to be shown
                    using (SafeThreadLock lock1 = new SafeThreadLock(Console.Out))
                    {
                        Console.Out.WriteLine(outstr);
                        Console.Out.Flush();
                    }
                }
            }
        }

        /// <summary>
        /// Lists every assembly in the current AppDomain by display name, with its file location on
        /// the following line.
        /// </summary>
        private static void DumpLoadAssemblies(TextWriter outf)
        {
            outf.WriteLine("Assemblies Loaded:");
            outf.WriteLine();
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                outf.WriteLine(a.ToString());
                outf.WriteLine(" " + a.Location);
            }
        }

        /// <summary>
        /// Writes the OS version string and the current process's virtual memory size in bytes.
        /// </summary>
        private static void DumpOSInformation(TextWriter outf)
        {
            outf.WriteLine("OS Information:");
            outf.WriteLine();
            outf.WriteLine(Environment.OSVersion.ToString());
            outf.WriteLine("Virtual Memory Size : {0}", Process.GetCurrentProcess().VirtualMemorySize64);
        }

        /// <summary>
        /// Prints a window of source around a failing line. Each line is prefixed with its number
        /// padded to 8 columns, and the failing line is marked with '&gt;' instead of ':'.
        /// </summary>
        private static void DumpFile(string filename, int lineno, int col, Type typeOfProgram, MethodBase method, TextWriter outf)
        {
            try
            {
                StreamReader sr = new StreamReader(filename, EncodingMF.Default);
                //Skip to the beginning portion
                int x = lineno - (beforeLines);
                if ((lineno - (beforeLines)) < 0)
                {
                    x = 0;
                }

                int currentL = 1;
                for (int i = 1; i < x; i++)
                {
                    sr.ReadLine();
                    currentL++;
                }
                for (int i = 0; i < numberOfLines2Display; i++)
                {
                    string sl = sr.ReadLine();

                    if (currentL == lineno)
                    {
                        //display the line in error...with colon space inserted
                        outf.WriteLine("{0,-8:G}> {1}", currentL, sl);

                        //Present column number if present
                        if (col != 0)
                        {
                            // The caret row copies tabs and spaces up to column col - 1 so it
                            // lines up under the text, then prints ^^^^^; a column past the end of
                            // the line prints no caret.
                            outf.Write("        : ");
                            //preserve tabbing
                            for (int x1 = 0; x1 < sl.Length; x1++)
                            {
                                if (col == (1 + x1))
                                {
                                    outf.Write("^^^^^");
                                    break;
                                }
                                else
                                {
                                    if (sl[x1] == '\t')
                                        outf.Write('\t');
                                    else
                                        outf.Write(" ");
                                }

                            }
                            outf.WriteLine();
                        }

                    }
                    else
                    {
                        // Reads past the end of the file return null and are skipped, so a short
                        // file prints fewer than six lines.
                        if (sl != null)
                        {
                            outf.WriteLine("{0,-8:G}: {1}", currentL, sl);
                        }
                    }

                    currentL++;
                }


            }
            catch (Exception e)
            {
                // A missing or unreadable source file costs only this excerpt; the error text goes
                // to the console and the log carries on.
                Console.WriteLine(e.ToString());
            }
        }

        /// <summary>
        /// Writes a full report to mfdebug.netlog, a path relative to the current directory.
        /// ThreadAbortException and COBOLException return without writing anything.
        /// </summary>
        internal static void CreateMFDebug(Exception e)
        {
            if (e is System.Threading.ThreadAbortException || e is COBOLException)
            {
                return;
            }
            try
            {
                // Opened with append set to false, so each report replaces the previous file.
                TextWriter outf = new StreamWriter("mfdebug.netlog", false, EncodingMF.Default);

                outf.WriteLine(title + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString());
                StackTrace st = new StackTrace(e, 0, true);
                int numFrames = st.FrameCount;

                outf.WriteLine(e.Source.ToString() + " caused " + e.GetType().Name + " exception");
                outf.WriteLine("Message    : " + e.Message);
                outf.WriteLine("Target     : " + e.TargetSite.ToString());

                outf.WriteLine();
                outf.WriteLine("CLR StackFrame:");
                // Passing full as true keeps every frame up to the cap, including the leading
                // frames that ShowException's listing may filter.
                ShowLimitedStackTrace(e, outf, true);
                outf.WriteLine();

                // show inner CLR stack trace...
                if (e.InnerException != null)
                {
                    for (Exception e1 = e.InnerException; e1 != null; e1 = e1.InnerException)
                    {
                        outf.WriteLine("Inner Exception: ");
                        ShowLimitedStackTrace(e1, outf, true);
                    }
                }
                outf.WriteLine();

                // get COBOL frames limiting by limitStackFrame
                outf.WriteLine("COBOL Stack Frame:");

                // Walks the outer exception and then each inner one, rebuilding the stack trace
                // and frame count for each. The parameter e itself is advanced, so it is null
                // after the loop.
                do
                {
                    for (int i = 0; i < numFrames; i++)
                    {
                        if (i >= limitStackFrame)
                        {
                            outf.WriteLine(".. Stack trace truncated");
                            break;
                        }
                        StackFrame sf = st.GetFrame(i);

                        bool isCOBOL = IsCobol(sf.GetMethod().DeclaringType);

                        //exclude files with no information;
                        bool showFrame = true;
                        // Frames whose line number is the 0xFEEFEE marker are left out entirely,
                        // with no divider.
                        if (sf.GetFileLineNumber() != 0xFEEFEE)
                        {
                            // For a frame without a source file, a COBOL type is dropped if the
                            // next frame's method name starts with _MF_PERFORM; otherwise it is
                            // noted as lacking debug information. Non-COBOL frames without a file
                            // are dropped silently.
                            if ((sf.GetFileName() == null) || (sf.GetFileName().Length == 0))
                            {
                                if (isCOBOL)
                                {
                                    //Exclude if preceded by _MF_PERFORM
                                    if (i + 1 < numFrames &&
                                        st.GetFrame(i + 1).GetMethod().Name.StartsWith("_MF_PERFORM"))
                                    {
                                        showFrame = false;
                                    }
                                    else
                                    {
                                        outf.WriteLine("COBOL program : " + sf.GetMethod().DeclaringType.Name + " has no debug information (frame skipped)");
                                    }
                                }

                                else
                                {
                                    showFrame = false;
                                }
                            }
                            else
                            {
                                outf.WriteLine("Filename            : " + sf.GetFileName() + " (" + sf.GetMethod().DeclaringType.Name + ")");
                                outf.WriteLine();

                                // With a file name, the source excerpt around the frame's line and
                                // column follows; DumpFile handles its own read errors.
                                DumpFile(sf.GetFileName(), sf.GetFileLineNumber(), sf.GetFileColumnNumber(), sf.GetMethod().DeclaringType, sf.GetMethod(), outf);
                            }

                            if (showFrame)
                                outf.WriteLine(lineDividor);

                        }

                    }

                    // switch to inner exception for output
                    e = e.InnerException;
                    if (e != null)
                    {
                        outf.WriteLine("Inner COBOL Stack Frame:");
                        st = new StackTrace(e, 0, true);
                        numFrames = st.FrameCount;
                    }
                }
                while (e != null);


                // The report closes with environment details: loaded assemblies, OS details and
                // the CLR version.
                outf.WriteLine();
                DumpLoadAssemblies(outf);
                outf.WriteLine();
                DumpOSInformation(outf);
                outf.WriteLine();
                outf.WriteLine("CLR Information:");
                outf.WriteLine(Environment.Version.ToString());

                outf.Close();
            }
            catch (Exception e1)
            {
                // Any failure while writing the log is reported on the console and not rethrown.
                Console.WriteLine(e1.ToString());
            }
        }

        /// <summary>
        /// Treats a type as COBOL when it, or a base type, carries SettingsAttribute; CreateMFDebug
        /// uses this to decide how frames without source files are handled.
        /// </summary>
        internal static bool IsCobol(Type className)
        {

            object attribute = System.Attribute.GetCustomAttribute(className, typeof(SettingsAttribute), true);
            if ((attribute != null))
            {
                return true;
            }

            return false;

        }

    }
}
