/*
 * Models the viewer's collapsible tree of machines, processes, threads and trace entries, plus a
 * disk-backed list mapping row positions to trace record ids. ItemInfo supplies the shared expand,
 * collapse, visibility and row-offset logic, while subclasses report their own children and
 * neighbours. MachineInfo keeps its processes sorted under a lock and asks Model for neighbouring
 * machines. TraceEntryInfo objects are built on demand from a position within a thread and fetch
 * their record id lazily through Model. MainViewIndex appends 4-byte ids to a temporary file and
 * serves reads through a small in-memory cache.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using Console=System.Console;
using Environment=System.Environment;
using System.IO;
using System.Linq;
using QuabeVex.COBOL.Info;

namespace QuabeVex.CTF.Viewer.Engine
{
 [Charset("ASCII")]
	[Settings(0, 4, 0)]
	[SourceVersion("@(#) $Id:$")]
	public abstract class ModelRequest
	{
		public ModelRequest(ModelRequestType p_type)
		{
			_type = p_type;
		}

		public virtual ModelRequestType Type
		{
			get
			{
				return _type;
			}
		}

		private ModelRequestType _type;
		
		/// <summary>
		/// Being private, this constructor cannot be chained from a subclass, so every subclass
		/// must supply a ModelRequestType.
		/// </summary>
		private ModelRequest()
		{
		}
	}

	[Charset("ASCII")]
	[Settings(0, 4, 0)]
	[SourceVersion("@(#) $Id$")]
	public abstract class ItemInfo : ITreeItem
	{
		protected Model _model;
		protected bool _collapsed;

		/// <summary>
		/// A new item starts collapsed, so it adds only its own row to the tree until Expand is
		/// called.
		/// </summary>
		public ItemInfo(Model p_model)
		{
			_collapsed = true;
			_model = p_model;
		}

		public abstract ITreeItem Next();

		public abstract ITreeItem Prev();

		public virtual void Expand()
		{
			_collapsed = false;
		}

		public virtual void Collapse(bool p_collapseDescendants=false)
		{
			_collapsed = true;
			// Only the collapsed flag changes. Without the recursive option, descendants keep
			// their own state and reappear as they were when this item is expanded again.
			if (p_collapseDescendants) {
				foreach (ITreeItem c in this.Children) {
					c.Collapse(true);
				}
			}
		}

		public abstract int NumVisibleChildren
		{
			get;
		}

		/// <summary>
		/// Offset 0 is this item and offset 1 is the first child's row. Each child occupies one row
		/// plus its visible descendants. Example: children A (2 visible) and B (0 visible), offset
		/// 4: A gets 3, which exceeds its 2 visible rows, so it returns null. The count becomes 4,
		/// and B gets 0, so B is returned.
		/// </summary>
		public virtual ITreeItem ChildAtRowOffset(int p_rowOffset)
		{
			if (p_rowOffset == 0) {
				return this;
			}
			if (p_rowOffset > this.NumVisibleChildren)
			{
				return null;
			}
			int l_count = 1;
			foreach (ITreeItem child in this.Children) {
				ITreeItem candidate = child.ChildAtRowOffset(p_rowOffset - l_count);
				if (candidate != null) {
					return candidate;
				}
				l_count += (1 + child.NumVisibleChildren);
			}
			return null;
		}

		public abstract int RowNumber
		{
			get;
		}

		public virtual bool Collapsed
		{
			get
			{
				return _collapsed;
			}
		}

		/// <summary>
		/// Only ancestors are checked. An item whose own flag is collapsed is still visible; it
		/// just hides its children.
		/// </summary>
		public virtual bool IsVisible
		{
			get
			{
				ITreeItem item = this.Parent;
				while (item != null) {
					if (item.Collapsed) {
						return false;
					}
					item = item.Parent;
				}
				return true;
			}
		}

		public abstract string UniqueId
		{
			get;
		}

		public abstract ITreeItem Parent
		{
			get;
		}

		protected abstract IList<ITreeItem> Children
		{
			get;
		}
	}

	[Charset("ASCII")]
	[Settings(0, 4, 0)]
	[SourceVersion("@(#) $Id$")]
	public class MachineInfo : ItemInfo
	{
		public MachineInfo(Model p_model, string p_machineName) : base(p_model)
		{
			_numTraceEntries = 0;
			_processes = new List<ProcessInfo>();
			_processLookup = new Dictionary<long, ProcessInfo>();
			_machineName = p_machineName;
		}

		/// <summary>
		/// Processes are de-duplicated by Id. If the id is already present, the existing instance
		/// is returned and the argument is left untouched with no Machine set, so callers should
		/// use the return value. The list is re-sorted after each insertion because NextProcess,
		/// PrevProcess and row offsets depend on its order.
		/// </summary>
		public virtual ProcessInfo AddProcess(ProcessInfo p_process)
		{
			ProcessInfo l_process = null;
			lock (_processes) {
				if (!_processLookup.TryGetValue(p_process.Id, out l_process)) {
					p_process.Machine = this;
					_processLookup[p_process.Id] = p_process;
					_processes.Add(p_process);
					l_process = p_process;
					_processes.Sort();
				}
			}
			return l_process;
		}

		public virtual void TraceEntryAdded()
		{
			++_numTraceEntries;
		}

		/// <summary>
		/// Walks depth-first: an expanded machine with processes steps down to its first process;
		/// otherwise Model supplies the following machine.
		/// </summary>
		public override ITreeItem Next()
		{
			lock (_processes) {
				if (!this.Collapsed && _processes.Count > 0) {
					return _processes[0];
				}
			}

			return _model.NextMachine(this);
		}

		/// <summary>
		/// IndexOf returns -1 for a process not in the list, so the index becomes 0 and the first
		/// process is returned. In PrevProcess the same case gives -2 and returns null.
		/// </summary>
		public virtual ProcessInfo NextProcess(ProcessInfo p_process)
		{
			lock (_processes) {
				int index = _processes.IndexOf(p_process) + 1;
				if (index < _processes.Count) {
					return _processes[index];
				} else {
					return null;
				}
			}
		}

		public virtual ProcessInfo PrevProcess(ProcessInfo p_process)
		{
			lock (_processes) {
				int index = _processes.IndexOf(p_process) - 1;
				if (index >= 0) {
					return _processes[index];
				} else {
					return null;
				}
			}
		}

		public override ITreeItem Prev()
		{
			MachineInfo l_prevMachine = _model.PrevMachine(this);
			if (l_prevMachine == null) {
				return null;
			}
			// The row above a machine is the previous machine's last visible row, found by
			// descending through its last process and thread. A non-zero visible count guarantees
			// those lists are non-empty, so Last() has something to return.
			if (l_prevMachine.NumVisibleChildren == 0) {
				return l_prevMachine;
			}
			ProcessInfo l_lastProcess = l_prevMachine.LastProcess();
			if (l_lastProcess.NumVisibleChildren == 0) {
				return l_lastProcess;
			}
			ThreadInfo l_lastThread = l_lastProcess.LastThread();
			if (l_lastThread.NumVisibleChildren == 0) {
				return l_lastThread;
			}
			// Entries are indexed from 0, so the last visible entry of the thread is at
			// NumVisibleChildren - 1.
			return l_lastThread.GetTraceEntryInfo(l_lastThread.NumVisibleChildren - 1);
		}

		public virtual ProcessInfo LastProcess()
		{
			ProcessInfo l_process;
			lock (_processes) {
				l_process = _processes.Last();
			}
			return l_process;
		}

		public virtual ProcessInfo GetProcessById(int p_id)
		{
			lock (_processes) {
				foreach (ProcessInfo l_process in _processes) {
					if (l_process.Id == p_id) {
						return l_process;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// The first process sits one row below the machine, and each earlier process adds its own
		/// row plus its visible descendants. Example: processes with 3 and 0 visible children,
		/// asking for the second gives 1 + 4 = 5. An unknown id yields the offset just past all
		/// processes.
		/// </summary>
		public virtual int ProcessRowOffset(long p_processId)
		{
			int l_processRowOffset;
			lock (_processes) {
				l_processRowOffset = 1;
				int i = 0;
				while (i < _processes.Count && _processes[i].Id != p_processId) {
					l_processRowOffset += _processes[i].NumVisibleChildren + 1;
					++i;
				}
			}

			return l_processRowOffset;
		}

		/// <summary>
		/// Returns a copy made under the lock, so callers such as Collapse can iterate it while
		/// AddProcess runs on another thread.
		/// </summary>
		protected override IList<ITreeItem> Children
		{
			get
			{
				lock (_processes) {
					return this._processes.Cast<ITreeItem>().ToList();
				}
			}
		}

		public virtual List<ProcessInfo> Processes
		{
			get
			{
				return _processes;
			}
		}

		public virtual int NumProcesses
		{
			get
			{
				int l_processCount;
				lock (_processes) {
					l_processCount = _processes.Count;
				}
				return l_processCount;
			}
		}

		/// <summary>
		/// Zero when collapsed; otherwise each process counts one row plus its own visible
		/// descendants.
		/// </summary>
		public override int NumVisibleChildren
		{
			get
			{
				if (this.Collapsed) {
					return 0;
				}
				int l_visibleChildrenCount = 0;
				lock (_processes) {
					foreach (ProcessInfo l_process in _processes) {
						l_visibleChildrenCount += 1 + l_process.NumVisibleChildren;
					}
				}
				return l_visibleChildrenCount;
			}
		}

		public virtual string Name
		{
			get
			{
				return _machineName;
			}
		}

		public override int RowNumber
		{
			get
			{
				return _model.MachineRowNumber(this);
			}
		}

		public override string UniqueId
		{
			get
			{
				return _machineName;
			}
		}

		public override ITreeItem Parent
		{
			get
			{
				return null;
			}
		}
		private string _machineName;
		private List<ProcessInfo> _processes;
		private IDictionary<long, ProcessInfo> _processLookup;
		private int _numTraceEntries;
	}

	[Charset("ASCII")]
	[Settings(0, 4, 0)]
	[SourceVersion("@(#) $Id$")]
	public class TraceEntryInfo : ItemInfo
	{
		public TraceEntryInfo(Model p_model, ProcessInfo p_process, ThreadInfo p_thread, int p_traceEntryIndex) : base(p_model)
		{
			// -1 marks the record id as not yet looked up. TraceFileRecordId replaces it on first
			// use.
			_id = -1;
			_process = p_process;
			_thread = p_thread;
			_index = p_traceEntryIndex;
		}

		public virtual TraceEntry GetTraceEntry()
		{
			return _model.GetTraceEntry(TraceFileRecordId, false);
		}

		/// <summary>
		/// Moves to the next entry in the same thread while one is visible. After that it moves to
		/// the next thread, then the next process, then the next machine, without descending into
		/// any of them.
		/// </summary>
		public override ITreeItem Next()
		{
			int index = _index + 1;
			if (index < _thread.NumVisibleChildren) {
				return new TraceEntryInfo(_model, _process, _thread, index);
			}
			ThreadInfo nextThread = _process.NextThread(_thread);
			if (nextThread != null) {
				return nextThread;
			}
			ProcessInfo nextProcess = _process.Machine.NextProcess(_process);
			if (nextProcess != null) {
				return nextProcess;
			}
			return _model.NextMachine(_process.Machine);
		}

		/// <summary>
		/// The row above entry 0 is its thread.
		/// </summary>
		public override ITreeItem Prev()
		{
			int index = _index - 1;
			if (index < 0) {
				return _thread;
			}
			return new TraceEntryInfo(_model, _process, _thread, index);
		}

		public override ITreeItem ChildAtRowOffset(int p_rowOffset)
		{
			return null;
		}

		public virtual ProcessInfo Process
		{
			get
			{
				return this._process;
			}
		}

		public virtual ThreadInfo Thread
		{
			get
			{
				return this._thread;
			}
		}

		public virtual MachineInfo Machine
		{
			get
			{
				return _process.Machine;
			}
		}

		/// <summary>
		/// The id is fetched from Model once and then cached. A lookup that itself returns -1 is
		/// repeated on every access.
		/// </summary>
		public virtual int TraceFileRecordId
		{
			get
			{
				if (_id == -1) {
					_id = _model.GetTraceRecordId(_process.Machine.Name, _process.Id, _thread.Id, _index);
				}
				return _id;
			}
		}

		public override int NumVisibleChildren
		{
			get
			{
				return 0;
			}
		}

		public override int RowNumber
		{
			get
			{
				// Entries follow their thread's row directly. Example: thread at row 10, entry
				// index 0 is row 11.
				return _thread.RowNumber + _index + 1;
			}
		}

		public override string UniqueId
		{
			get
			{
				// Example: thread id "T" and index 3 give "T.3".
				return _thread.UniqueId + "." + _index;
			}
		}

		protected override IList<ITreeItem> Children
		{
			get
			{
				return null;
			}
		}

		public override ITreeItem Parent
		{
			get
			{
				return _thread;
			}
		}

		private ProcessInfo _process;
		private ThreadInfo _thread;
		private int _index;
		private int _id;
	}

	[Charset("ASCII")]
	[Settings(0, 4, 0)]
	[SourceVersion("@(#) $Id$")]
	public class MainViewIndex
	{
		public MainViewIndex(string p_folder)
		{
			_numRecords = 0;
			MAX_CACHE_SIZE = 50;
			_cache = new Dictionary<int, int>();
			_cacheIndex = new Queue<int>();

			_folder = p_folder;
			Directory.CreateDirectory(p_folder);

			_mainIndexFilePath = p_folder + @"\main.idx";
			// CreateNew throws if main.idx already exists in the folder, so each index needs its
			// own fresh folder.
			_fileStream = new FileStream(_mainIndexFilePath, FileMode.CreateNew, FileAccess.ReadWrite, FileShare.ReadWrite);
			_writer = new BinaryWriter(_fileStream);
			_reader = new BinaryReader(_fileStream);
		}

		/* Non-Persistent Cache of index to recordId */

		public virtual void CacheRecord(int p_index, int p_recordId)
		{
			// Eviction is first-in, first-out by insertion order and caps the cache at
			// MAX_CACHE_SIZE (50) entries.
			if (_cacheIndex.Count >= MAX_CACHE_SIZE) {
				_cache.Remove(_cacheIndex.Dequeue());
			}
			_cache[p_index] = p_recordId;
			_cacheIndex.Enqueue(p_index);
		}

		public virtual void AddRecord(int p_recordId)
		{
			lock(this) {
				// Reads share this stream and move its position, so every append must first seek
				// back to the end. Record i then lives at byte 4*i.
				this._writer.BaseStream.Seek(0, SeekOrigin.End);
				this._writer.Write(p_recordId);
				this.CacheRecord(_numRecords, p_recordId);
				++_numRecords;
			}
		}

		public virtual void CloseFile()
		{
			_writer.Close();
			_reader.Close();
			_fileStream.Close();
			// The folder is deleted non-recursively, which fails if anything else remains in it.
			File.Delete(_mainIndexFilePath);
			Directory.Delete(_folder);
		}

		/// <summary>
		/// The cache is checked under the lock. On a miss, up to 10 consecutive ids from
		/// p_index are read and cached, so scrolling forward reaches the disk about once per 10
		/// rows. For example, index 95 of 100 records reads 5 ids. An index at or beyond the record
		/// count caches nothing and returns 0.
		/// </summary>
		public virtual int GetRecordId(int p_index)
		{
			int recordId = 0;
			lock(this) {
				if (this._cache.TryGetValue(p_index, out recordId)) {
					return recordId;
				}
				int elementsOnDisk = 10;
				this._reader.BaseStream.Seek(p_index*4L, SeekOrigin.Begin);
				var bytes = _reader.ReadBytes(4*elementsOnDisk);
				MemoryStream blockStream = new MemoryStream(bytes);
				BinaryReader blockReader = new BinaryReader(blockStream);

				// The Min bound stops the loop at the last written id, since ReadBytes returns
				// fewer bytes near the end of the file.
				for (int i=0; i< Math.Min(elementsOnDisk, _numRecords - p_index); ++i) {

					Int32 tempRecordId = blockReader.ReadInt32();
					if (i == 0) {
						recordId = tempRecordId;
					}
					this.CacheRecord(p_index + i, tempRecordId);
				}
				blockReader.Close();
				blockStream.Close();

				return recordId;
			}
		}

		/// <summary>
		/// Binary search that relies on ids having been appended in ascending order. Example ids
		/// [3,7,9], searching 8: middle 1 gives 7, so low becomes 2; middle 2 gives 9, so high
		/// becomes 1. high is now below low, so -1 is returned.
		/// </summary>
		public virtual int GetIndexOfRecordId(int p_recordId)
		{
			int low = 0;
			int high = _numRecords - 1;
			while (true) {
				// For non-negative bounds, (low+high)*5/10 equals (low+high)/2.
				int middle = (low + high)*5/10;
				int recordIdAtIndex = GetRecordId(middle);
				if (recordIdAtIndex == p_recordId) {
					return middle;
				}
				if (low == high) {
					return -1;
				}
				if (recordIdAtIndex > p_recordId) {
					high = middle - 1;
				} else {
					low = middle + 1;
				}

				if (high < low) {
					return -1;
				}
			}
		}

		private FileStream _fileStream;
		private BinaryWriter _writer;
		private BinaryReader _reader;
		private int _numRecords;
		private int MAX_CACHE_SIZE;
		private IDictionary<int, int> _cache;
		private Queue<int> _cacheIndex;
		private string _mainIndexFilePath;
		private string _folder;
	}

	[Charset("ASCII")]
	[Settings(0, 4, 0)]
	[SourceVersion("@(#) $Id$")]
	public class TraceRecordLocation
	{
		/// <summary>
		/// All nine fields are value types, so setting each one produces a fully independent copy.
		/// </summary>
		public virtual object Clone()
		{
			TraceRecordLocation temp;
			temp = new TraceRecordLocation();
			temp.SetAppDomainIndex(this._appDomainIndex);
			temp.SetDate(this._date);
			temp.SetMachineIndex(this._machineIndex);
			temp.SetPidIndex(this._pidIndex);
			temp.SetRecNo(this._recNo);
			temp.SetRecPointer(this._recPointer);
			temp.SetRunUnitIndex(this._runUnitIndex);
			temp.SetTidIndex(this._tidIndex);
			temp.SetTime(this._time);
			return temp;
		}

		public virtual int GetAppDomainIndex()
		{
			int rctemp;
			rctemp = this._appDomainIndex;
			return (rctemp);
		}

		public virtual int GetDate()
		{
			int rctemp;
			rctemp = this._date;
			return (rctemp);
		}

		public virtual int GetMachineIndex()
		{
			int rctemp;
			rctemp = this._machineIndex;
			return (rctemp);
		}

		public virtual byte GetPidIndex()
		{
			byte rctemp;
			rctemp = this._pidIndex;
			return (rctemp);
		}

		public virtual int GetRecNo()
		{
			int rctemp;
			rctemp = this._recNo;
			return (rctemp);
		}

		public virtual long GetRecPointer()
		{
			long rctemp;
			rctemp = this._recPointer;
			return (rctemp);
		}

		public virtual int GetRunUnitIndex()
		{
			int rctemp;
			rctemp = this._runUnitIndex;
			return (rctemp);
		}

		public virtual int GetTidIndex()
		{
			int rctemp;
			rctemp = this._tidIndex;
			return (rctemp);
		}

		public virtual int GetTime()
		{
			int rctemp;
			rctemp = this._time;
			return (rctemp);
		}

		public virtual void SetAppDomainIndex(int p_appDomainIndex)
		{
			this._appDomainIndex = p_appDomainIndex;
		}

		public virtual void SetDate(int p_date)
		{
			this._date = p_date;
		}

		public virtual void SetMachineIndex(int p_machineIndex)
		{
			this._machineIndex = p_machineIndex;
		}

		public virtual void SetPidIndex(byte p_pidIndex)
		{
			this._pidIndex = p_pidIndex;
		}

		public virtual void SetRecNo(int p_recNo)
		{
			this._recNo = p_recNo;
		}

		public virtual void SetRecPointer(long p_recPointer)
		{
			this._recPointer = p_recPointer;
		}

		public virtual void SetRunUnitIndex(int p_runUnitIndex)
		{
			this._runUnitIndex = p_runUnitIndex;
		}

		public virtual void SetTidIndex(int p_tidIndex)
		{
			this._tidIndex = p_tidIndex;
		}

		public virtual void SetTime(int p_time)
		{
			this._time = p_time;
		}

		public TraceRecordLocation()
		{
		}

		private int _appDomainIndex;
		private int _date;
		private int _machineIndex;
		private byte _pidIndex;
		private int _recNo;
		private long _recPointer;
		private int _runUnitIndex;
		private int _tidIndex;
		private int _time;
	}

	[Charset("ASCII")]
	[Settings(0, 4, 0)]
	[SourceVersion("@(#) $Id$")]
	public class StrongCachedTraceEntry
	{
		public virtual long RecNo
		{
			get
			{
				return _recNo; 
			}
			set
			{
				this._recNo = value; 
			}
		}

		public virtual TraceEntry TraceEntry
		{
			get
			{
				return _traceEntry; 
			}
			set
			{
				this._traceEntry = value; 
			}
		}

		public StrongCachedTraceEntry()
		{
		}

		private long _recNo;
		private TraceEntry _traceEntry;
	}
}
