using System.Collections;
using System.Collections.Generic;
using System;
using System.Text.RegularExpressions;
using System.Linq;
using System.Threading;

namespace QuabeVex.CTF.Viewer.Engine
{
    [SourceVersion("@(#) $Id$")]
    public class ProcessInfo :
       ItemInfo,
       IComparable<ProcessInfo>
	{
		#region Members
		private string _commandLine;
		private int _firstRec;
		private int _lastRec;
		private byte [] _pid;
		private string _traceDate;
		private string _traceTime;
		private long _id;
		private List<ThreadInfo> _threads = new List<ThreadInfo>();
		private int _numTraceEntries;
		private MachineInfo _machine;
		private string _processName = "";
		#endregion

		#region Constructors

		/// <summary>
		/// Constructor for Process Info.
		/// </summary>
		/// <param name="p_model">Reference to the Model.</param>
		/// <param name="p_machine">Reference to the Machine the Process resides on.</param>
		/// <param name="p_pidValue">The process id.</param>
		/// <param name="p_commandLine">The command for starting up the process.</param>
		public ProcessInfo(Model p_model, MachineInfo p_machine
                        	     , byte [] p_pidValue
                        	     , string p_commandLine) :
													 base(p_model)
		{
			// The byte array is kept as given rather than copied, so later changes by the caller
			// show through GetProcessId. An 8-byte id is read with GetX8COMPX and every other
			// length with GetX4COMPX.
			_pid = p_pidValue;
			if (p_pidValue.Length == 8)
				_id = Util.GetX8COMPX(p_pidValue, 0);
			else
				_id = Util.GetX4COMPX(p_pidValue, 0);
			_commandLine = p_commandLine;
			_machine = p_machine;
		}
		#endregion

		#region Methods

		/// <summary>
		/// Adds a Thread to the Threads list.
		/// </summary>
		/// <param name="p_thread">The thread to be added.</param>       
		 public virtual void AddThread(ThreadInfo p_thread)
		{

			// Duplicates are skipped, so adding the same thread twice leaves the list and its
			// order unchanged.
			lock (_threads)
			{
			if (_threads.Contains(p_thread) != true)
      {
				// The list is kept sorted by thread id through CompareTo, so NextThread,
				// PrevThread and the row offsets follow id order rather than the order threads
				// were added.
				_threads.Add(p_thread);
        // sort the threads
        _threads.Sort();
      }
			}
		}
		/// <summary>
		/// Increment the Trace Entry Count.
		/// </summary>
		public virtual void TraceEntryAdded()
		{
			_numTraceEntries++;
		}
		/// <summary>
		/// Getter for the Command Line that was used to invoke this process.
		/// </summary>
		/// <returns>The command line that was used to invoke this process.</returns>
		public virtual string GetCommandLine()
		{
			return _commandLine;
		}
		/// <summary>
		/// Getter for the ID of the first record pertaining to this Process.
		/// </summary>
		/// <returns>The record ID of the first record pertaining to this Process.</returns>
		public virtual int GetFirstRec()
		{
			return _firstRec;
		}
		/// <summary>
		/// Getter for the ID of the last record pertaining to this Process.
		/// </summary>
		/// <returns>The record ID of the last record pertaining to this Process.</returns>
		public virtual int GetLastRec()
		{
			return _lastRec;
		}
		/// <summary>
		/// Getter for the ProcessId value.
		/// </summary>
		/// <returns>The ProcessId value that identifies the Process.</returns>
		public virtual byte[] GetProcessId()
		{
			byte[] result = null;
				result = _pid;
			return result;
		}
		/// <summary>
		/// Getter for the date on which the trace for the process was collected.
		/// </summary>
		/// <returns>The date on which the trace of the process were collected.</returns>
		public virtual string GetTraceDate()
		{
			return _traceDate;
		}
		/// <summary>
		/// Getter for the time at which the trace for the process was collected.
		/// </summary>
		/// <returns>The time at which the trace for the process was collected.</returns>
		public virtual string GetTraceTime()
		{
			return _traceTime;
		}
		/// <summary>
		/// Setter for the Command Line.
		/// </summary>
		/// <param name="p_commandLine">The command line that was used to invoke the Process.</param>      
		public virtual void SetCommandLine(string p_commandLine)
		{
			_commandLine = p_commandLine;
		}
		/// <summary>
		/// Setter for the ID of the First Record associated with this Process.
		/// </summary>
		/// <param name="p_recId">The ID of the first record corresponding to the Process.</param>     
		public virtual void SetFirstRec(int p_recId)
		{
			_firstRec = p_recId;
		}
		/// <summary>
		/// Setter for the ID of the Last Record associated with this Process.
		/// </summary>
		/// <param name="p_recId">The ID of the last record correpsonding to this Process.</param>       
		public virtual void SetLastRec(int p_recId)
		{
			_lastRec = p_recId;
		}
		/// <summary>
		/// Setter for the date on which the Process trace records are being collected.
		/// </summary>
		/// <param name="p_traceDate">The date (dd-mm-yyyy) on which Trace Records are being collected.</param>       
		public virtual void SetTraceDate(string p_traceDate)
		{
			_traceDate = p_traceDate;
		}
		/// <summary>
		/// Setter for the time at which the Process trace records are being collected.
		/// </summary>
		/// <param name="p_traceTime">The time (hh-mm-ss:cs) at which the Trace records are being collected.</param>      
		public virtual void SetTraceTime(string p_traceTime)
		{
			_traceTime = p_traceTime;
		}
		/// <summary>
		/// Next Method of retrieving the Thread following the indicated Thread.
		/// </summary>
		/// <param name="p_thread">The Thread preceeding the Thread to be returned.</param>
		/// <returns>The Thread following that indicated in the Parameter.</returns>
		public virtual ThreadInfo NextThread(ThreadInfo p_thread)
		{
			ThreadInfo result;
			lock (_threads)
			{
				// IndexOf returns -1 for a thread not in the list, so an unknown thread gives the
				// first thread here rather than null.
				int newIndex = _threads.IndexOf(p_thread) + 1;

				if (newIndex < _threads.Count)
				{
					result = _threads[newIndex];
				}
				else
					result = null;
			}
			return result;
		}

		/// <summary>
		/// Previous Method of retrieving the Thread preceeding the indicated Thread.
		/// </summary>
		/// <param name="p_thread">The Thread following the Thread to be returned.</param>
		/// <returns>The Thread preceeding that indicated in the Parameter.</returns>
		public virtual ThreadInfo PrevThread(ThreadInfo p_thread)
		{
			ThreadInfo result;
			lock (_threads)
			{
				// An unknown thread gives -2 here and so returns null, like the first thread.
				int newIndex = _threads.IndexOf(p_thread) - 1;

				if (newIndex >= 0)
					result = _threads[newIndex];
				else
					result = null;
			}
			return result;
		}

		public override ITreeItem Next()
		{
			ITreeItem result = null;
			lock (_threads)
			{
				// A collapsed process or one with no threads falls through to the next sibling
				// process, then the next machine.
				if (Collapsed == false && _threads.Count > 0)
				{
					result = _threads[0];
				}
			}
			if (result == null)
			{
				// Check if there is another process following this one, and
				// return it if there is.
				ProcessInfo next = Machine.NextProcess(this);
				if (next != null)
					result = next;
				else
				{
					// Since there are no more Threads and no more Processes
					// look for the next possible Machine.
					result = _model.NextMachine(Machine);
				}
			}
			return result;
		}

		public override ITreeItem Prev()
		{
			ITreeItem result;
			// Because there is a previous Process, return the Last Thread for the
			// Previous Process, if any.
			ProcessInfo prevProc = Machine.PrevProcess(this);
			// With no earlier process the row above is the machine itself.
			if (prevProc == null)
			{
				result = Machine;
			}
			else if (prevProc.NumVisibleChildren == 0)
			{
				result = prevProc;
			}
			else
			{
				// prevProc has visible children, so it is expanded and has at least one thread,
				// and Last will not throw.
				ThreadInfo lastThread = prevProc.LastThread();
				if (lastThread.NumVisibleChildren == 0)
				{
					result = lastThread;
				}
				else
				{
					// The last visible row of the previous process is the final trace entry of its
					// last thread.
					result = lastThread.GetTraceEntryInfo(lastThread.NumVisibleChildren - 1);
				}
			}
			return result;
		}

		public virtual ThreadInfo LastThread()
		{
			ThreadInfo last;
			lock (_threads)
			{
				// Last throws InvalidOperationException when the process has no threads.
				last = _threads.Last();
			}
				return last;
		}

		public virtual ThreadInfo GetThreadById(long p_id)
		{
			ThreadInfo result = null;
			lock (_threads)
			{
				foreach (ThreadInfo thread in _threads)
				{
					if (thread.Id == p_id)
					{
						result = thread;
						break;
					}
				}
			}
			return result;
		}

		public virtual int ThreadRowOffset(ThreadInfo p_thread)
		{
			int result;
			lock (_threads)
			{
				// Row 0 is this process itself, so the first thread sits at offset 1, and each
				// earlier thread adds its own row plus its visible entries. For example, with
				// threads of 3 and 2 visible entries, the third thread is at 1 + 4 + 3 = 8.
				int rowOffset = 1; // account for padding row

				//
				// Iterate through children until we find the specified thread
				//
				int i = 0;
				// The thread must be in the list. The index is read before the bounds test, so a
				// missing thread runs past the end and throws ArgumentOutOfRangeException.
				while ( !(_threads[i] == p_thread && (i < _threads.Count)))
				{ 
					rowOffset += _threads[i].NumVisibleChildren + 1;
					++i;
				}
				result = rowOffset;
			}
			return result;
		}

		public virtual int CompareTo(ProcessInfo p_compareProcess)
		{
			int result;
			// Processes are ordered by the numeric id decoded from the pid bytes.
			long ourId = _id;
			long theirId = p_compareProcess.Id;

			if (ourId > theirId)
			{
				result = 1;
			}
			else if (ourId < theirId)
			{
				result = -1;
			}
			else
			{
				result = 0;
			}
			return result;
		}

		#endregion
    
    #region Properties
    protected override IList<ITreeItem> Children
    {
      get
      {
        // The getter returns a new list each time, so changing it does not change _threads.
        IList<ITreeItem> result;
        lock (_threads)
          result = _threads.Cast<ITreeItem>().ToList();
        return result;
      }
    }

    public virtual int NumThreads
    {
      get
      {
        int result;
        lock (_threads)
        {
          result = _threads.Count;
        }
        return result;
      }
    }

		public override int NumVisibleChildren
		{
			get
			{
				int result;
				if (Collapsed)
				{
					result = 0;
				}
				else
				{
					// This walks _threads under the lock used elsewhere. Each thread counts as
					// one row plus its visible entries.
					int numVisibleChildren = 0;
					lock (_threads)
					foreach (ThreadInfo thread in _threads)
					{
						numVisibleChildren += 1 + thread.NumVisibleChildren;
					}
					result = numVisibleChildren;
				}
				return result;
			}
		}

		public override int RowNumber
		{
			get
			{
				int result;
				int ourRowOffset = Machine.ProcessRowOffset(Id);
				result = Machine.RowNumber + ourRowOffset;
				return result;
			}
		}

		public override string UniqueId
		{
			get
			{
				// The id is unique only within one machine, so the machine name is put in front.
				return _machine.Name + "." + Convert.ToString(_id);
			}
		}

		public virtual string ProcessName
		{
			get
			{
				string result;
				// The name is worked out once and cached. An empty result is worked out again on
				// each read.
				if (_processName.Length == 0)
				{
					string procCommand = GetCommandLine();

					// Split always returns at least one element, so the first token is the
					// executable. A quoted path with spaces is cut at the first space.
					string[] tokens = procCommand.Split(' ');
					if (tokens.Length > 0)
					{
						_processName = tokens[0];

						// Strip path if it exists
						int lastDelim = _processName.LastIndexOfAny(new char[] {'\\', '/'});
						// lastDelim > 0 leaves a name that begins with a separator unchanged, and
						// a trailing separator is kept because stripping it would leave nothing.
						if (lastDelim > 0 && lastDelim < (_processName.Length - 1))
							_processName = _processName.Substring(lastDelim + 1);

						// This removes a closing quote left over from a quoted executable path.
						_processName = _processName.TrimEnd('\"');
						if (_processName.Equals(@"type WaWorkerHost::exe", StringComparison.CurrentCultureIgnoreCase))
						{
							// Groups[0] is the whole match, and Groups.Count is never zero even
							// when nothing matches, so a command without a trailing parenthesised
							// part appends " " followed by an empty value.
							Match checkFormat = Regex.Match(procCommand, @"(\([\w\W]*\))$");
							if (checkFormat.Groups.Count > 0)
							{
								string param1 = checkFormat.Groups[0].Value;
								_processName += (" " + param1);
							}
						}
					}
				}
				result = _processName;
				return result;
			}
		}

		public override ITreeItem Parent
		{
			get
			{
				return _machine;
			}
		}


		public virtual long Id
		{
			get
			{
				return _id;
			}
		}


		public virtual List<ThreadInfo> Threads
		{
			get
			{
				return _threads;
			}
		}


		public virtual MachineInfo Machine
		{
			get
			{
				return _machine;
			}
			set
			{
				_machine = value;
			}
		}
		#endregion
	}

}
