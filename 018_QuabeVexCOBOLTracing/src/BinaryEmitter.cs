using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Threading;

namespace QuabeVex.COBOL.Tracing
{
	// Emitter defined for all platforms
	class BinaryEmitter : EmitterProperties, IEmitter, IMultiProcFileEmitter
	{
		/// <summary>
		/// MAXFILESIZE is given in kilobytes; the default 10240 becomes 10240 * 1024 = 10485760
		/// bytes in GetProperties.
		/// </summary>
		const int DEFAULT_MAX_SIZE = 10240;
		const int DEFAULT_MAX_GEN = 1;
		const int DEFAULT_FLUSH_FREQUENCY = 1;
		/// <summary>
		/// Read back through GetIntegerProperty, so the string "false" must map to 0 and "true" to
		/// non-zero.
		/// </summary>
		const string DEFAULT_MULTIPROC = "false";
		const string DEFAULT_RUNUNIT_ID = "true";

		int maxgen;        // Maximum number of generations
		int curmax;        // Current generation count
		string file;
		FileMode fileMode;
		FileShare fileShare;     // FileShare value for file
		BinaryWriter output;
		FileStream outputFs;   
		int maximumLength; // Maximum length of a record
		/// <summary>
		/// Running byte count of the current file, including the 4-byte header of every record; it
		/// drives generation rollover.
		/// </summary>
		int accumulatedLength;  // Accumulated length of trace data
		int flushEvery;         // Flush every x records
		int recordsWritten;     // Records written since last flush
		string location;
        private ITracer mfCtfTracer;
        private MultiProcFile multiProcFile;
        private bool multiProcTracing = false;
        // track proc info
        private bool procInfoWritten = false;
        private bool includeRunUnitId = false;
        private UTF8Encoding UTF8 = new UTF8Encoding();
        // working variables
        private List<byte> workBuffer = new List<byte>();
        private CurrentTraceInfo currentTraceInfo = new CurrentTraceInfo();
        // The files written in single-process mode by this process: each run unit has its own
        // emitters, and those of a later run unit join the file rather than truncate it.
        private static readonly HashSet<string> processFiles = new HashSet<string>();

		/// <summary>
		/// Every property is registered here with its default; GetProperties reads them only at
		/// Init, so changes after Init have no effect until re-initialisation.
		/// </summary>
		internal BinaryEmitter(IConsolidatedTracing consolidatedTracing) : base(consolidatedTracing, "BINFILE")
		{
			properties.Add("FILE", new EmitterProperty((string)null, true));
			properties.Add("FLUSHEVERY", new EmitterProperty(DEFAULT_FLUSH_FREQUENCY, true));
			properties.Add("MAXFILESIZE", new EmitterProperty(DEFAULT_MAX_SIZE, true));
			properties.Add("MAXGENERATION", new EmitterProperty(DEFAULT_MAX_GEN, true));
			properties.Add("LOCATION", new EmitterProperty(ConsolidatedTracing.DefaultLocation, true));

			properties.Add("MULTIPROC", new EmitterProperty(DEFAULT_MULTIPROC, true));
			properties.Add("RUNUNITID", new EmitterProperty(DEFAULT_RUNUNIT_ID, true));

		}
			
		/// <summary>
		/// Deinit is idempotent: it does nothing unless initialised. The writer is closed before
		/// the multi-process file, so the mutex and control file outlive the last write.
		/// </summary>
		public int Deinit(EmitterDeinitFlags deinitflags)
		{
			using (new Runtime.Common.SafeThreadLock(this)) {
				if ((emitterStatus & EmitterStatus.INITIALISED) == EmitterStatus.INITIALISED) {
					try {
						output.Flush();
						output.Close();
					} catch (ObjectDisposedException) {
						// Application may have closed the FileStream
					}
					output = null;
					outputFs = null;
                    if (multiProcTracing) {
                        multiProcFile.Terminate(deinitflags);
                        multiProcFile = null;
                    }
					emitterStatus = EmitterStatus.NOT_INITIALISED;
				}
				return 0;
			}
		}

		/// <summary>
		/// Returns -1 when not initialised or when switching generation fails, and 0 otherwise.
		/// With multi-process tracing, the whole write runs under the cross-process mutex, which
		/// the finally block always releases.
		/// </summary>
		public int Output(EmitterOutputFlags outflags, TracerEvent data)
		{
			using (new Runtime.Common.SafeThreadLock(this)) {
				if ((emitterStatus & EmitterStatus.INITIALISED) == 0) {
					return -1;
				}
                if (multiProcTracing) {
                    multiProcFile.Lock();
                } else {
                    Monitor.Enter(processFiles);
                }
                try {
                    // Another run unit's emitter may have written to the file since this emitter's
                    // last record, whose date, time and thread the next record then carries again.
                    if (!multiProcTracing && outputFs.Seek(0, SeekOrigin.End) != accumulatedLength) {
                        accumulatedLength = (int)outputFs.Position;
                        currentTraceInfo.Date = currentTraceInfo.Time = 0;
                        currentTraceInfo.Process = data.ProcessId;
                        currentTraceInfo.TraceRecordOutput = false;
                    }
                    if (multiProcTracing) {
                        if (maxgen > 1) {
                            // Another process may have rolled the generation; this reopens the
                            // current file before anything is written.
                            multiProcFile.GenFileCheck(data);
                        }
                        // ensure we are at the correct current end of file
                        accumulatedLength = (int) outputFs.Seek(0, SeekOrigin.End);
                        // check if have written - process event type and need to write it out
                        if (!procInfoWritten) {  // note that have processed event for this process
                            // The first write by this process into a shared file is preceded by a
                            // record with its process id and command line, so readers can tell
                            // processes apart.
                            TraceDescriptor[] ctfTraceEventTypeEvent = new TraceDescriptor[2];
                            ctfTraceEventTypeEvent[0] = new TraceDescriptor(4, TracerEventType.INTEGER, new TraceReference(data.ProcessId));
                            ctfTraceEventTypeEvent[1] = new TraceDescriptor(data.CommandLine.Length, TracerEventType.STRING, new TraceReference(data.CommandLine, Encoding.Default));
                            TracerEvent pe = data.CreateTracerEvent(mfCtfTracer, 0, TraceLevel.LEVEL1, 0, ctfTraceEventTypeEvent);
                            byte[] record = FormatTraceEvent(pe, out BinaryRecordType recordType);
                            OutputRecord(record, recordType);
                            accumulatedLength += record.Length + 4; // 4 byte length and type header precedes the data
                            procInfoWritten = true;
                        }
                    }
                    BinaryRecordType recordTypeCT;
                    byte[] newRecord = FormatTraceEvent(data, out recordTypeCT);
                    OutputRecord(newRecord, recordTypeCT);
                    currentTraceInfo.TraceRecordOutput = true;
                    accumulatedLength += newRecord.Length + 4; // 4 byte length and type header precedes the data
                    recordsWritten++;
                    // A flushEvery of 0 or less means writes are only flushed by header output,
                    // rollover or Deinit.
                    if (flushEvery > 0 && recordsWritten == flushEvery) {
                        recordsWritten = 0;
                        output.Flush();
                    }
                    // Rollover needs both more than one generation and a non-zero size cap. The
                    // check runs after the write, so a file can exceed the cap by one record.
                    if (maxgen > 1 && maximumLength != 0 && accumulatedLength > maximumLength) {
                        // Roll to new generation
                        int nextGen = curmax + 1;
                        // Generations cycle 1..maxgen. With maxgen 3, the sequence runs 1,2,3,1,
                        // overwriting the oldest file.
                        if (nextGen > maxgen) {
                            nextGen = 1;
                        }
                        // Switch to next generation
                        try {
                            SwitchGenerationFile(nextGen, FileMode.Create, data);
                        }
                        catch (Exception) {
                            // The lock is still released in the finally block. The emitter stays
                            // marked initialised and goes on writing to the previous generation.
                            return -1;
                        }
                        // Each new generation starts with its own header, which also resets
                        // accumulatedLength.
                        OutputHeader(data); // Output header info to new gen file
                        recordsWritten = 0; // Reset counter
                        if (multiProcTracing) {
                            multiProcFile.GenControlUpdate();
                        }
                    }
                } finally {
                    if (multiProcTracing) {
                        multiProcFile.Unlock();
                    } else {
                        Monitor.Exit(processFiles);
                    }
                }
                return 0;
			}
		}

		private void GetProperties()
		{
			maxgen = properties["MAXGENERATION"].Integer;
			curmax = 1;
			maximumLength = properties["MAXFILESIZE"].Integer;
			// Values above about 2097151 KB overflow int here, since the multiplication is
			// unchecked.
			maximumLength = maximumLength * 1024; // Convert to bytes
			file = properties["FILE"].String;
            if (file == null)
			{
				// Without an explicit FILE, the default name carries $(GEN) only when rolling, so
				// generations get distinct files.
				if (maxgen > 1)
                	file = "$(APPNAME).$(EMITTER).$(PID).ctb_$(GEN)";
				else
                	file = "$(APPNAME).$(EMITTER).$(PID).ctb";
			}
			 
			flushEvery = properties["FLUSHEVERY"].Integer;

            multiProcTracing = GetIntegerProperty("MULTIPROC") != 0;

            location = properties["LOCATION"].String;
			if (!Directory.Exists(location)) {
				try {
					Directory.CreateDirectory(location);
				} catch (Exception) {
					// If the configured directory cannot be created, output falls back to the
					// default location rather than failing Init.
					location = ConsolidatedTracing.DefaultLocation;
				}
			}
			includeRunUnitId = GetIntegerProperty("RUNUNITID") != 0;
        }
			
		// Create trace file name with all substitutions applied
		private string CreateFileName(TracerEvent info, int generation, bool useLocation)
		{
			System.Text.StringBuilder newFileName;
            // Rooted FILE paths and callers passing useLocation=false get no location prefix;
            // OutputHeader uses the bare name to refer to the previous generation.
            if ((location == null) || (!useLocation) || Path.IsPathRooted(file)) {
                newFileName = new System.Text.StringBuilder(file);
            } else {
                newFileName = new System.Text.StringBuilder(location + Path.DirectorySeparatorChar + file);
            }

            // Placeholders are matched case-insensitively and every occurrence is replaced;
            // unknown placeholders stay in the name.
            StringUtils.ReplaceAny(newFileName, "$(APPNAME)", info.AppName);
			StringUtils.ReplaceAny(newFileName, "$(PLATFORM)", "dotnet");
			StringUtils.ReplaceAny(newFileName, "$(EMITTER)", emitterName.ToLower(culture));
			StringUtils.ReplaceAny(newFileName, "$(PID)", info.ProcessId.ToString(numberFormat));
			StringUtils.ReplaceAny(newFileName, "$(GEN)", generation.ToString(numberFormat));
			StringUtils.ReplaceAny(newFileName, "$(RUNUNIT)", info.RuInfo.runUnitId.ToString());
			StringUtils.ReplaceAny(newFileName, "$(RUNUNIT_SESSIONNAME)", Runtime.Common.FileUtils.ReplaceInvalidChrs(info.RuInfo.sessionName, '_'));
			StringUtils.ReplaceAny(newFileName, "$(RUNUNIT_GUID)", info.RuInfo.guid);
			
			return (newFileName.ToString());
		}
			
		/// <summary>
		/// Only one process, the creator of the mutex, writes the file header; others open the
		/// existing file. MultiProcFile.Initialise takes the mutex, and the finally block releases
		/// it on both success and failure.
		/// </summary>
		public int Init(EmitterInitFlags initflags, TracerEvent info)
		{
			using (new Runtime.Common.SafeThreadLock(this)) {
				if ((emitterStatus & EmitterStatus.INITIALISED) == EmitterStatus.INITIALISED) {
					return 0;
				}

                GetProperties();
                // Generation 1 is assumed here; in multi-process mode Initialise may swap in the
                // generation that is currently active.
                string fileName = CreateFileName(info, 1, true);
                try {
                    if (multiProcTracing) {
                        multiProcFile = new MultiProcFile(this);
                        fileName = multiProcFile.Initialise(fileName, ".ctb", info);
                        mfCtfTracer = consolidatedTracing.GetITracer("MF.CTF");
                    } else {
                        // An existing file is truncated, unless another run unit of this process
                        // has written it: then it is opened at its end.
                        lock (processFiles)
                            fileMode = processFiles.Add(Path.GetFullPath(fileName)) ? FileMode.Create : FileMode.Append;
                        fileShare = FileShare.ReadWrite;
                    }
                    outputFs = new FileStream(fileName, fileMode, FileAccess.Write, fileShare);
                    output = new BinaryWriter(outputFs);
                    // The emitter is marked initialised before the header is written, so a header
                    // failure returns -1 while the status stays set.
                    emitterStatus |= EmitterStatus.INITIALISED;
                    if (multiProcTracing ? multiProcFile.Creator : fileMode == FileMode.Create) {
                        OutputHeader(info);
                    }
                } catch (Exception) {
                    return -1;
                } finally {
                    if (multiProcTracing) {
                        multiProcFile.Unlock();
                    }
                }
            }
            return 0;
        }
		
		// Output a trace event
		private void OutputRecord(byte[] record, BinaryRecordType type)
		{
			// Write the 2 byte length in big endian format
			int recordType = (int)type;
			// The length includes the header itself and is written in 16 bits. For example, a
			// 100-byte record is written as length 104: bytes 0x00 0x68. Records of 65532 bytes or
			// more would have their length truncated.
			int newlen = record.Length + 4; // 4 byte length and type header precedes the data
			output.Write((byte)(newlen >> 8));
			output.Write((byte)(newlen));
			// Write the 2 byte type in big endian format
			output.Write((byte)(recordType >> 8));
			output.Write((byte)(recordType));
			// Write the record data
			output.Write(record);
		}
		
		// Output file header including process information
		private void OutputHeader(TracerEvent info)
		{   // Create file header
			// The header names the previous generation's file (curmax - 1), without the location
			// prefix; for generation 1 there is none.
			string nextGeneration = ((curmax > 1) ? CreateFileName(info, curmax - 1, false) : null);
            BinaryTraceUtil.CreateHeader(info, multiProcTracing, workBuffer, currentTraceInfo, nextGeneration, includeRunUnitId);
            byte[] newRecord = workBuffer.ToArray();
			// Output it
			OutputRecord(newRecord, BinaryRecordType.Header);
            output.Flush(); // avoid losing header if power failure
			// Assigned rather than added to, because the header is always the first record of a
			// fresh file.
			accumulatedLength = newRecord.Length + 4; // 4 byte length and type header precedes the data
			procInfoWritten = true;
		}

        /// <summary>
        /// workBuffer is shared scratch space, so its contents must be copied out with ToArray
        /// before the next formatting call.
        /// </summary>
        private void OutputComponentIdentifier(TracerEvent record)
        {
            BinaryRecordType recordType = BinaryTraceUtil.CreateComponentIdentifier(record, multiProcTracing, workBuffer);
            byte[] newRecord = workBuffer.ToArray();
            OutputRecord(newRecord, recordType);
            accumulatedLength += newRecord.Length + 4; // 4 byte length and type header precedes the data
        }

        
        // Format a trace event
        private byte[] FormatTraceEvent(TracerEvent record, out BinaryRecordType recordType)
        {
            // Check if Component identifier has been written
            // output component identifier record for new user components
            // When multiproc tracing, the component could have been established by another process, but we are writing to a new file
            ITracer tracer = consolidatedTracing.GetComponents()[record.ComponentId];
            // The identifier record must come before the event that references it, which is why it
            // is written from within formatting.
            if ((tracer.Flags & TraceControl.IDWRITTEN) == 0)
            {
                tracer.Flags |= TraceControl.IDWRITTEN;
                OutputComponentIdentifier(record);
            }
            return BinaryTraceUtil.FormatTraceEvent(record, multiProcTracing, workBuffer, currentTraceInfo, out recordType, includeRunUnitId);
        }

        public string CreateFileName(TracerEvent info)
		{
			return CreateFileName(info, curmax, true);
		}

		/// <summary>
		/// Component ids and process info are cleared so that the new file is self-describing.
		/// FileMode.Create truncates the file; FileMode.Open joins a file already written by
		/// another process.
		/// </summary>
		public void SwitchGenerationFile(int newGen, FileMode fileMode, TracerEvent data)
		{
			int prevGen = curmax;
			curmax = newGen;
			output.Close();
			string fileName = CreateFileName(data);
			try {
				outputFs = new FileStream(fileName, fileMode, FileAccess.Write, fileShare);
			}
			catch (Exception) {
				// keep tracing to the previous generation file
				curmax = prevGen;
				outputFs = new FileStream(CreateFileName(data), FileMode.Append, FileAccess.Write, fileShare);
				output = new BinaryWriter(outputFs);
				throw;
			}
			output = new BinaryWriter(outputFs);
            foreach (ITracer tracer in consolidatedTracing.GetComponents())
            {
                // This clears the flag on every component, including those traced only by other
                // emitters.
                tracer.Flags &= (~TraceControl.IDWRITTEN); // Always write a component id
            }
            procInfoWritten = false;
        }

        public int CurrGeneration {
            get { return curmax; }
            set { curmax = value; }
        }

        public FileMode FileMode {
            get { return fileMode; }
            set { fileMode = value; }
        }

        public FileShare FileShare
        {
            get { return fileShare; }
            set { fileShare = value; }
        }

        public int MaxGeneration {
            get { return maxgen; }
            set { maxgen = value; }
        }
    }
}
