using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Threading;
using System.IO;
using QuabeVex.COBOL.Runtime.Common;


namespace QuabeVex.COBOL.Tracing
{
    /// <summary>
    /// Text file emitter
    /// </summary>
    internal class TextEmitter : BaseEmitter, IEmitter, IMultiProcFileEmitter
    {
        private const int DEFAULT_MAX_SIZE = 10240; // KB
        private const int DEFAULT_MAX_GEN = 1;
        private const int DEFAULT_FLUSH_FREQUENCY = 1;
        private const string DEFAULT_TEXT_FORMAT = "$(TIME) $(COMPONENT) $(EVENT) $(LEVEL)$(DATA)";

        private int maxgen;
        private int curmax;  
        private string file;
        private FileMode fileMode;
        private FileShare fileShare;
        private StreamWriter output;
        private FileStream outputFs;
        private int maximumLength;
        private int accumulatedLength;
        private int flushEvery;
        private int recordsWritten;
        private string location;
        ITracer mfCtfTracer;
        private MultiProcFile multiProcFile;
        private bool multiProcTracing;
        private bool procInfoWritten;
        private const string DEFAULT_MULTIPROC = "false";
        // The files written in single-process mode by this process: each run unit has its own
        // emitters, and those of a later run unit join the file rather than truncate it.
        private static readonly HashSet<string> processFiles = new HashSet<string>();

        /// <summary>
        /// Constructor to create an instance of the Text emitter
        /// </summary>
        /// <param name="consolidatedTracing"></param>
        internal TextEmitter(IConsolidatedTracing consolidatedTracing) : base (consolidatedTracing, "TEXTFILE")
        {
            properties.Add("FILE", new EmitterProperty((string)null, true));
            properties.Add("FLUSHEVERY", new EmitterProperty(DEFAULT_FLUSH_FREQUENCY, true));
            properties.Add("FORMAT", new EmitterProperty(DEFAULT_TEXT_FORMAT, true));
            properties.Add("MAXFILESIZE", new EmitterProperty(DEFAULT_MAX_SIZE, true));
            properties.Add("MAXGENERATION", new EmitterProperty(DEFAULT_MAX_GEN, true));
            properties.Add("LOCATION", new EmitterProperty(ConsolidatedTracing.DefaultLocation, true));
            properties.Add("MULTIPROC", new EmitterProperty(DEFAULT_MULTIPROC, true));
        }

        /// <summary>
        /// Deinitialize instance of the text emitter
        /// </summary>
        /// <param name="deinitflags">flags</param>
        /// <returns>status</returns>
        public override int Deinit(EmitterDeinitFlags deinitflags)
        {
            using (new SafeThreadLock(this))
            {
                if ((emitterStatus & EmitterStatus.Initialized) != 0)
                {
                    // flush and close output file
                    try
                    {
                        output.Flush();
                        output.Close();
                    }
                    // attempting to re-Deinit will throw System.ObjectDisposedException
                    // which can be safely ignored
                    catch (ObjectDisposedException)
                    {
                    }

                    output = null;
                    outputFs = null;

                    if (multiProcTracing)
                    {
                        // The shared-file state is released only in multi-process mode, and only
                        // once, because status is then cleared.
                        multiProcFile.Terminate(deinitflags);
                        multiProcFile = null;
                    }

                    // clear initialized flag
                    emitterStatus = EmitterStatus.None;
                }
            }

            return 0;
        }

        /// <summary>
        /// Reads the emitter settings from the list of properties
        /// </summary>
        private void GetProperties()
        {
            base.GetBaseProperties();

            // format
            format = properties["FORMAT"].String;

            // max generation
            maxgen = properties["MAXGENERATION"].Integer;
            // start with first generation
            curmax = 1;

            // max size
            maximumLength = properties["MAXFILESIZE"].Integer;
            // MAXFILESIZE is given in KB. The default of 10240 becomes 10,485,760 bytes.
            maximumLength *= 1024; // convert from KB to bytes

            // file
            file = properties["FILE"].String;
            if (file == null)
            {
                // The default name includes $(GEN) only when rotation is possible, so files in
                // different generations do not collide.
                if (maxgen > 1)
                    file = "$(APPNAME).$(EMITTER).$(PID).log_$(GEN)";
                else
                    file = "$(APPNAME).$(EMITTER).$(PID).log";
            }
            
            // format
            format = properties["FORMAT"].String;
            
            // flusheveryrecords
            flushEvery = properties["FLUSHEVERY"].Integer;

            multiProcTracing = GetIntegerProperty("MULTIPROC") != 0;

            // working directory (location in the file system to store trace file)
            location = properties["LOCATION"].String;

            if (location == null)
            {
                // use application executing directory
                location = ConsolidatedTracing.DefaultLocation;
            }
            else
            {
                // If the directory cannot be created, tracing falls back to the default location
                // instead of failing Init.
                if (!Directory.Exists(location))
                {
                    try
                    {
                        Directory.CreateDirectory(location);
                    }
                    catch (Exception)
                    {
                        // use application executing directory
                        location = ConsolidatedTracing.DefaultLocation;
                    }
                }
            }
        }

        /// <summary>
        /// Initialize the emitter
        /// </summary>
        /// <param name="initflags">init flags</param>
        /// <param name="info">system info</param>
        /// <returns>status</returns>
        public override int Init(EmitterInitFlags initflags, TracerEvent info)
        {
            using (new SafeThreadLock(this))
            {
                // Repeated Init calls are ignored until Deinit clears the status.
                if ((emitterStatus & EmitterStatus.Initialized) != 0)
                    return 0;

                GetProperties();

                // create file name prior to opening file
                string completeFile = CreateFileName(info);

                try
                {
                    if (multiProcTracing)
                    {
                        multiProcFile = new MultiProcFile(this);
                        // The name passed in already has its macros substituted, which is why
                        // CreateFileName must run before Initialise. Initialise also sets fileMode
                        // and fileShare for the shared file.
                        completeFile = multiProcFile.Initialise(completeFile,".log" /*must be done after CreateFileName()*/, info);
                        mfCtfTracer = consolidatedTracing.GetITracer("MF.CTF");
                    }
                    else
                    {
                        // In single-process mode an existing file is truncated, unless another
                        // run unit of this process has written it: then it is opened at its end.
                        lock (processFiles)
                            fileMode = processFiles.Add(Path.GetFullPath(completeFile)) ? FileMode.Create : FileMode.Append;
                        fileShare = FileShare.ReadWrite;
                    }

                    // open output first
                    outputFs = new FileStream(completeFile, fileMode, FileAccess.Write, fileShare);
                    output = new StreamWriter(outputFs);

                    // AutoFlush is set only for a value of exactly 1. Larger values are flushed by
                    // record count in Output.
                    if (flushEvery == DEFAULT_FLUSH_FREQUENCY)
                        output.AutoFlush = true;

                    // set initialized flag
                    emitterStatus |= EmitterStatus.Initialized;

                    // When several processes or run units share the file, only the one that
                    // created it writes the header. Other processes rely on the ProcessInfo
                    // record added in Output.
                    if (multiProcTracing ? multiProcFile.Creator : fileMode == FileMode.Create)
                    {
                        // write initial header
                        WriteHeader(info);
                    }
                }
                catch (Exception)
                {
                    // Any failure while opening reports -1. The Initialized flag may already be
                    // set if the failure happened after the writer was created.
                    return -1;
                }
                finally
                {
                    // Unlock runs on every path because Initialise leaves the shared file locked.
                    // Without it, other processes would block.
                    if (multiProcTracing)
                    {
                        multiProcFile.Unlock();
                    }
                }
            }
            // success
            return 0;
        }

        private void WriteLine(string s)
        {
            // Byte count uses the writer's encoding, not the string's character count, so the size
            // limit is checked against what actually reaches the file.
            accumulatedLength += output.Encoding.GetBytes(s).Length;
            // NewLine is counted in characters, which matches bytes only while the newline is
            // single-byte in the chosen encoding.
            accumulatedLength += output.NewLine.Length;
            output.WriteLine(s);
        }

        private void Write(string s)
        {
            accumulatedLength += output.Encoding.GetBytes(s).Length;
            output.Write(s);
        }

        private void WriteLine(string s, params object[] args)
        {
            string temp = string.Format(culture, s, args);
            accumulatedLength += output.Encoding.GetBytes(temp).Length;
            accumulatedLength += output.NewLine.Length;
            output.WriteLine(temp);
        }

        /// <summary>
        /// Writes a text file header.
        ///     # -MFTRACE Text Emitter-
        ///     # CommandLine      = 
        ///     # ProcessId        = 
        ///     # Date             = 
        ///     # Time             = 
        ///     # Operating System = 
        ///     # Computer Name    = 
        ///     # Format           = 
        /// </summary>
        /// <param name="info">trace event supplying the process and system information</param>
        private void WriteHeader(TracerEvent info)
        {
            // The header starts the size count for a new file, so the bytes it writes count toward
            // MAXFILESIZE.
            accumulatedLength = 0;
            WriteLine("# -MFTRACE Text Emitter-");
            WriteLine("# CommandLine      = " + info.CommandLine);
            WriteLine("# ProcessId        = " + info.ProcessId.ToString());
            Write("# Date             = ");
            WriteLine("{0}/{1:D2}/{2:D2}", info.Date.Year, info.Date.Month, info.Date.Day);
            Write("# Time             = ");
            WriteLine("{0:D2}:{1:D2}:{2:D2}.{3:D3}", info.Date.Hour, info.Date.Minute, info.Date.Second, info.Date.Millisecond);
            WriteLine("# Operating System = " + info.OSName);
            WriteLine("# Computer Name    = " + info.MachineName);
            WriteLine("# Format           = " + format);

            // The header is flushed at once so it precedes any buffered records from other
            // processes sharing the file.
            output.Flush();

            // Processes created in explicit child tracing will not have process information;
            // we need to make sure that at least the first record has this information
            procInfoWritten = true;
        }

        /// <summary>
        /// Output a trace record using the text file emitter
        /// </summary>
        /// <param name="writeflags">output flags</param>
        /// <param name="data">trace event to write out</param>
        /// <returns>status</returns>
        public override int Output(EmitterOutputFlags writeflags, TracerEvent data)
        {
            // ensure that our emitter is initialized
            using (new SafeThreadLock(this))
            {
                if ((emitterStatus & EmitterStatus.Initialized) == 0)
                    return -1;

                if (multiProcTracing)
                {
                    // This lock spans the generation check, the seek, the write and any rotation,
                    // so processes sharing the file cannot interleave within these steps.
                    multiProcFile.Lock();
                }
                else
                {
                    Monitor.Enter(processFiles);
                }

                try
                {
                    // formatted string
                    string strData;
                    // Other writers of the file may have added to it since this emitter's last record.
                    outputFs.Seek(0, SeekOrigin.End);

                    if (multiProcTracing)
                    {
                        // when we are in multiproc mode, the generation is shared so we need to check it before we do anything
                        if (maxgen > 1)
                        {
                            // Another process may have rotated the shared file already. This call
                            // can switch this emitter onto the current generation before it
                            // writes.
                            multiProcFile.GenFileCheck(data);
                        }

                        // now ensure that we are on the correct generation
                        accumulatedLength = (int)outputFs.Seek(0, SeekOrigin.End);

                        // procInfoWritten is cleared by SwitchGenerationFile, so each new
                        // generation gets a ProcessInfo record before this process's first record
                        // in it.
                        if (!procInfoWritten)
                        {
                            // we are running in explicit child tracing, so we may not have written our ProcessInfo record;
                            // if we have not we need to manufacture one and place it first
                            TraceDescriptor[] procInfoDesc = new TraceDescriptor[2];
                            TraceReference reference = new TraceReference(data.ProcessId);
                            // The process id is described as a native int, and its size comes from
                            // the marshalled int size.
                            procInfoDesc[0] = new TraceDescriptor(MarshalAdaptor.SizeOf(typeof(int)), TracerEventType.NUMERIC_INT, reference);
                            reference = new TraceReference(data.CommandLine, Encoding.Default);
                            procInfoDesc[1] = new TraceDescriptor(data.CommandLine.Length, TracerEventType.CHARACTER, reference);
                            TracerEvent e = data.CreateTracerEvent(mfCtfTracer, 0, TraceLevel.Information, 0, procInfoDesc);
                            WriteLine(FormatTraceRecord(e));
                            procInfoWritten = true;
                        }
                    }

                    // format the data first
                    strData = base.FormatTraceRecord(data);
                    WriteLine(strData);
                    recordsWritten++;

                    // Flushing by count applies only when FLUSHEVERY is above 1. A value of 1 uses
                    // AutoFlush instead, and 0 leaves flushing to the writer's buffer. For
                    // example, FLUSHEVERY 5 flushes after records 5, 10, 15 and so on.
                    if (flushEvery > DEFAULT_FLUSH_FREQUENCY && recordsWritten == flushEvery)
                    {
                        // apply flushEveryRecords property
                        recordsWritten = 0;
                        output.Flush();
                    }

                    // Rotation needs more than one generation and a non-zero size. With
                    // MAXGENERATION 1 the file grows without limit. A MAXFILESIZE of 0 turns the
                    // check off.
                    if ((maxgen > DEFAULT_MAX_GEN) && (maximumLength != 0) && (accumulatedLength > maximumLength))
                    {
                        // apply MaxFileSize property w/ generational names
                        int nextGen = curmax + 1;
                        // Generations wrap around, so with maxgen 3 the sequence is 1, 2, 3, 1.
                        // FileMode.Create then truncates the oldest file.
                        if (nextGen > maxgen)
                            nextGen = 1;
                        try
                        {
                            // If the switch fails, the method returns -1 before writing the
                            // header. The finally block still releases the multi-process lock.
                            SwitchGenerationFile(nextGen, FileMode.Create, data);
                        }
                        catch (Exception)
                        {
                            return -1;
                        }

                        // also write header to new file
                        WriteHeader(data);
                        recordsWritten = 0;

                        if (multiProcTracing)
                        {
                            // This runs only after the new file and its header exist, so other
                            // processes see the new generation when it is already usable.
                            multiProcFile.GenControlUpdate();
                        }
                    }
                }
                finally
                {
                    if (multiProcTracing)
                    {
                        multiProcFile.Unlock();
                    }
                    else
                    {
                        Monitor.Exit(processFiles);
                    }
                }
            }

            // successful
            return 0;
        }

        /// <summary>
        /// Create file name for output content of the trace.
        /// Substitutes valid macro keywords in the value of the FILE property.
        /// </summary>
        /// <returns>the filename</returns>
        public string CreateFileName(TracerEvent info)
        {
            System.Text.StringBuilder cmpStr;

            // An absolute FILE path is used unchanged and LOCATION is ignored.
            if (location == null || Path.IsPathRooted(file))
                cmpStr = new System.Text.StringBuilder(file);
            else
            {
                cmpStr = new System.Text.StringBuilder(location + Path.DirectorySeparatorChar + file);
            }

            // $(APPNAME) - application name, ie. executable name - no extension
            StringUtils.ReplaceAny(cmpStr, "$(APPNAME)", info.AppName);

            // $(EMITTER) - emitter name - text, textfile, etc.
            // in lowercase to match Unix names
            StringUtils.ReplaceAny(cmpStr, "$(EMITTER)", emitterName.ToLower(culture));

            // $(PLATFORM)
            StringUtils.ReplaceAny(cmpStr, "$(PLATFORM)", "dotnet");

            // $(PID)
            StringUtils.ReplaceAny(cmpStr, "$(PID)", info.ProcessId.ToString(numberFormat));

            // $(GEN)
            StringUtils.ReplaceAny(cmpStr, "$(GEN)", curmax.ToString(numberFormat));

            // $(RUNUNIT)
            StringUtils.ReplaceAny(cmpStr, "$(RUNUNIT)", info.RuInfo.runUnitId.ToString());
            StringUtils.ReplaceAny(cmpStr,
                                    "$(RUNUNIT_SESSIONNAME)",
                                    FileUtils.ReplaceInvalidChrs(info.RuInfo.sessionName,
                                                                    '_'));
            StringUtils.ReplaceAny(cmpStr,
                                    "$(RUNUNIT_GUID)",
                                    info.RuInfo.guid);

            return cmpStr.ToString();
        }

        /// <summary>
        /// At the IMultiProcFileEmitter level for creating a new generation file.
        /// Closes the current output and opens the file for the given generation.
        /// </summary>
        /// <param name="newGen">generation to switch to</param>
        /// <param name="fileMode">mode used to open the new file</param>
        /// <param name="data">trace event used to build the file name</param>
        public void SwitchGenerationFile(int newGen, FileMode fileMode, TracerEvent data)
        {
            // curmax must be set before CreateFileName so that $(GEN) expands to the new
            // generation.
            int prevGen = curmax;
            curmax = newGen;
            // Closing the writer also closes the underlying FileStream, which releases the old
            // generation file.
            output.Close();

            string completeFile = CreateFileName(data);

            // fileShare keeps the value chosen at Init, so every generation is opened with the
            // same sharing as the first.
            try
            {
                outputFs = new FileStream(completeFile, fileMode, FileAccess.Write, fileShare);
            }
            catch (Exception)
            {
                // keep tracing to the previous generation file
                curmax = prevGen;
                outputFs = new FileStream(CreateFileName(data), FileMode.Append, FileAccess.Write, fileShare);
                output = new StreamWriter(outputFs);
                if (flushEvery == DEFAULT_FLUSH_FREQUENCY)
                    output.AutoFlush = true;
                throw;
            }
            output = new StreamWriter(outputFs);

            // if zero, buffer up to allocated size
            // if one, flush after every line
            if (flushEvery == DEFAULT_FLUSH_FREQUENCY)
                output.AutoFlush = true;

            // New generation may be creted by a child process
            // and since we cannot gurantee that parent will create it no
            // process info will be printed for the first record in new file
            // Give child process oportunity to add info first
            procInfoWritten = false;
        }
        #region IMultiProcFileEmitter Members

        /// <summary>
        /// MultiProcFile reads and sets these members to keep the shared generation in step across
        /// processes.
        /// </summary>
        public int CurrGeneration
        {
            get
            {
                return curmax;
            }
            set
            {
                curmax = value;
            }
        }

        public FileMode FileMode
        {
            get
            {
                return fileMode;
            }
            set
            {
                fileMode = value;
            }
        }

        public FileShare FileShare
        {
            get
            {
                return fileShare;
            }
            set
            {
                fileShare = value;
            }
        }

        public int MaxGeneration
        {
            get
            {
                return maxgen;
            }
            set
            {
                maxgen = value;
            }
        }

        #endregion
    }
}
