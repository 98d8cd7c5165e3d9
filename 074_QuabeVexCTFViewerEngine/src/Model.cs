using QuabeVex.COBOL.Program;
using QuabeVex.CTF.Viewer.Engine;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;

namespace QuabeVex.CTF.Viewer.Engine 
{
    [SourceVersion("@(#) $Id$")]
    public class Model : IModel
    {
        /// <summary>
        /// The Bookmark Manager
        /// </summary>
        private static BookmarkManager _bookmarkManager = new BookmarkManager();

        /// <summary>
        /// Gets the BookmarkManager
        /// </summary>
        public static BookmarkManager BookmarkManager
        {
            get { return _bookmarkManager; }
        }

        /// <summary>
        /// The index of the rows in the filtered view
        /// </summary>
        private MainViewIndex _mainIndex = null;

        private static int CACHED_FILE_POINTERS = 10000;

        private static String MFCTF_COMPONENT_NAME = "MF.CTF";
        private static int MFCTF_EVENT_NEW_PROCESS = 0;

        /// <summary>
        /// Value of the last record number when no record has been read yet
        /// </summary>
        private static int LAST_RECNO_UNSET = -2;

        /// <summary>
        /// The HeaderData
        /// </summary>
        private BinfilHdr _hdr = null;

        /// <summary>
        /// The last position requesyed in a call to Model.GetTraceRecord
        /// </summary>
        private int _lastRecno = LAST_RECNO_UNSET;

        /// <summary>
        /// The last position requesyed in a call to Model.GetTraceRecord
        /// </summary>
        private int _lastRecnoFind;

        /// <summary>
        /// The TraceRecordLocation of the last requested trace read by Model.GetTraceRecord
        /// </summary>
        private TraceRecordLocation _lastTraceRecordLocation = null;

        /// <summary>
        /// The TraceRecordLocation of the last requested trace read by Model.GetTraceRecord
        /// </summary>
        private TraceRecordLocation _lastTraceRecordLocationFind = null;

        /// <summary>
        /// Whether this is the active trace file
        /// </summary>
        private bool _activeTraceFile;


        /// <summary>
        /// The unique identifier used for multiple Model instances in different threads.
        /// </summary>
        private int _mfctfId = -1;


        /// <summary>
        /// The limiting file find seek position
        /// </summary>
        private long _filePointerFind;


        /// <summary>
        /// The maximum number of find strong refferences to hold in FindTraceEntryCache
        /// </summary>
        private static int MAX_FIND_STRONG_REFS = 250;

        /// <summary>
        /// The maximum number of strong refferences to hold in TraceEntryCache
        /// </summary>
        private static int MAX_STRONG_REFS = 500;


        /// <summary>
        /// The AnnotationManager
        /// </summary>
        private IAnnotationMgr _annotationMgr;

        /// <summary>
        /// All app domain ids
        /// </summary>
        private IList<Byte[]> _appDomainIds = null;

        /// <summary>
        /// Step for traceRecordLocations
        /// </summary>
        private int _cachedFilePointerStep = 1;

        /// <summary>
        /// All Component Annotations
        /// </summary>
        private IList<IComponentAnnotations> _componentAnnotation = null;

        /// <summary>
        /// Mapping from list of IDs to extract traceData to the component Annotation ID
        /// </summary>
        private IDictionary<string, int> _componentIdMap = null;

        /// <summary>
        /// Position we are up to in the trace file
        /// </summary>
        private long _filePointer = -1L;

        /// <summary>
        /// Ongoing list of trace entries
        /// </summary>
        private List<TraceRecordLocation> _filePointers = null;

        /// <summary>
        /// Cache of trace file entries. All weak refferences except those in _traceEntryCacheStrongRefs
        /// Map of File RecNo to TraceEntry, where TraceEntry must be != null to reference it
        /// </summary>
        private IDictionary<long, WeakReference> _findTraceEntryCache = new Dictionary<long, WeakReference>();

        /// <summary>
        /// Cache of trace file entries. Strong refferences to the most recent TraceEntries recycled in FIFO queue
        /// Map of File RecNo to TraceEntry, where TraceEntry must be != null to reference it
        /// </summary>
        private IList<StrongCachedTraceEntry> _findTraceEntryCacheStrongRefs = new List<StrongCachedTraceEntry>();

        /// <summary>
        /// Whether the whole trace file has been loaded
        /// </summary>
        private bool _loadComplete;

        /// <summary>
        /// Whether an error occurred while loading the trace file
        /// </summary>
        private bool _loadError;

        /// <summary>
        /// All machine names
        /// </summary>
        private IList<MachineInfo> _machines = null;

        /// <summary>
        /// All machines sorted by name
        /// </summary>
        private SortedList<String, MachineInfo> _sortedMachines = null;

        /// <summary>
        /// Process list
        /// </summary>
        private IList<ProcessInfo> _processInfo = null;

        /// <summary>
        /// Look up table of Processes from key
        /// </summary>
        private IDictionary<String, ProcessInfo> _processLookup = null;

        /// <summary>
        /// The RandomAccess FileStream
        /// </summary>
        private FileStream _raFile;

        /// <summary>
        /// The RandomAccess FileStream for finds
        /// </summary>
        private FileStream _findFile = null;

        /// <summary>
        /// Records to be shown
        /// </summary>
        private int _numRecordsInView = 0;

        /// <summary>
        /// Records in trace file
        /// </summary>
        private int _numRecordsInTraceFile = 0;


        private Object _runMutex = new Object();

        /// <summary>
        /// ModelRequest queue
        /// </summary>
        private Queue<ModelRequest> _requestQueue = null;

        /// <summary>
        /// The list of RunUnit Id's so far
        /// </summary>
        private IList<Byte[]> _runUnitIds = null;

        /// <summary>
        /// User wants to end viewing the trace file
        /// </summary>
        private bool _terminated = false;

        /// <summary>
        /// ThreadInfo list
        /// </summary>
        private IList<ThreadInfo> _threads = null;

        /// <summary>
        /// Local ThreadIdSize
        /// </summary>
        private int _tidSize = 0;

        /// <summary>
        /// Cache of trace file entries. All weak refferences except those in _traceEntryCacheStrongRefs
        /// Map of File RecNo to TraceEntry, where TraceEntry must be != null to reference it
        /// </summary>
        private IDictionary<long, WeakReference> _traceEntryCache = new Dictionary<long, WeakReference>();

        /// <summary>
        /// Cache of trace file entries. Strong refferences to the most recent TraceEntries recycled in FIFO queue
        /// Map of File RecNo to TraceEntry, where TraceEntry must be != null to reference it
        /// </summary>
        private IList<StrongCachedTraceEntry> _traceEntryCacheStrongRefs = new List<StrongCachedTraceEntry>();

        /// <summary>
        /// AutoResetEvent to kick processing of modelRequests
        /// </summary>
        private AutoResetEvent _wakeupFileProcessing = new AutoResetEvent(false);

        /// <summary>
        /// Observers list
        /// </summary>
        private IList<IModelObserver> _observer = new List<IModelObserver>();

        /// <summary>
        /// The filter folder in temp path
        /// </summary>
        private String _filterFolder;
        
        /// <summary>
        /// The Filter applied to this model
        /// </summary>
        private Filter _filter = null;


        /// <summary>
        /// The temp folder to store all temporary index files in
        /// </summary>
        private String _tempFolder;


        /// <summary>
        /// ManualResetEvent to cancel a find
        /// </summary>
        private ManualResetEvent _findCancelEvent = new ManualResetEvent(false);

        /// <summary>
        /// Whether a Find (LastModelRequest) is currently in progress
        /// </summary>
        private bool _searchInProgress = false;

        /// <summary>
        /// The pid size
        /// </summary>
        private int _pidSize;

        /// <summary>
        /// Creates a New Model
        /// </summary>
        /// <param name="p_raFile">Pointer to the .BIN file</param>
        /// <param name="p_annotationMgr">Pointer to the AnnotationManager</param>
        /// <param name="p_activeTraceFile">Whether the file being passed in is the active trace file or not</param>
        /// <param name="p_filter">The TraceFilter to use when loading the tracefile</param>
        public Model(FileStream p_raFile, IAnnotationMgr p_annotationMgr, Boolean p_activeTraceFile, Filter p_filter = null)
        {
            _activeTraceFile = p_activeTraceFile;
            this._annotationMgr = p_annotationMgr;
            this._raFile = p_raFile;

            InitializeFields();

            _tempFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(_tempFolder);

            // The default trace filter is the none filter - no filtering
            if (p_filter == null)
            {
                p_filter = Filter.None;
            }

            // Calling ApplyFilter all setup
            ApplyFilter(p_filter);
        }

        /// <summary>
        /// Determines whether the tracefile is valid or not
        /// </summary>
        /// <param name="p_raFile">Pointer to the .BIN file</param>
        /// <returns>true if tracefile is valid</returns>
        public static bool IsCTFBinfile(FileStream p_raFile)
        {
            byte[] buf = new byte[1024];
            try
            {
                ReadHeaderRecord(p_raFile, ref buf);
                if (BinfilHdr.IsValidHdr(buf))
                {
                    return true;
                }
            }
            catch (IOException) { }
            catch (BinFilException) { }

            return false;
        }

        /// <summary>
        /// Validates the trace file header, returns the header value if it is valid, otherwise throws an exception
        /// </summary>
        /// <param name="p_raFile">Pointer to the .BIN file</param>
        /// <exception cref="BinFilException">if not a valid trace file</exception>
        /// <returns>header flag value</returns>
        public static int ValidateHeader(FileStream p_raFile)
        {
            byte[] buf = new byte[1024];
            ReadHeaderRecord(p_raFile, ref buf);

            if (!BinfilHdr.IsValidHdr(buf))
            {
                throw new BinFilException(BinFilException.INVALID_HEADER_RECORD);
            }

            // file version
            if (Util.GetX2COMPX(buf, 12) > 3)
            {
                throw new BinFilException(BinFilException.INVALID_FILE_VERSION);
            }

            // header flags
            return Util.GetX4COMPX(buf, 22);
        }

        /// <summary>
        /// Reads the Header Record from the file.
        /// </summary>
        /// <param name="p_raFile">FileStream to read from</param>
        private static void ReadHeaderRecord(FileStream p_raFile, ref byte[] p_buf)
        {
            int length = 0;
            int toRead = 0;

            length = 0;
            toRead = 2;

            p_raFile.Seek(0L, SeekOrigin.Begin);
            p_raFile.Read(p_buf, length, toRead);
            length = 2; // record length
            int len = Util.GetX2COMPX(p_buf, 0);

            // A header longer than the buffer gets a larger buffer that keeps the two length bytes
            // already read. The caller sees it because p_buf is passed by ref.
            if (len > p_buf.Length)
            {
                byte[] tmpBuf = null;
                tmpBuf = new byte[len];
                tmpBuf[0] = p_buf[0];
                tmpBuf[1] = p_buf[1];
                p_buf = tmpBuf;
            }

            p_raFile.Read(p_buf, length, len - 2);
        }


        /// <param name="p_annotationPaths">Paths to directories that contain annotation definition (.ADF) files
        /// Each path can be a file or directory.</param>
        public virtual void SetAnnotationFileLocations(String[] p_annotationPaths)
        {
            _annotationMgr.SetAnnotationFileLocations(this, p_annotationPaths);

            IList<String> oldNames = null;
            oldNames = new List<String>();

            foreach (IComponentAnnotations comp in _componentAnnotation)
            {
                oldNames.Add(comp.GetName());
            }

            _componentAnnotation.Clear();

            foreach (String name in oldNames)
            {
                _componentAnnotation.Add(_annotationMgr.GetComponentAnnotations(name, this));
            }
        }

        /// <summary>
        /// Gets the tracefile path that this model was created with 
        /// </summary>
        /// <returns>path to the tracefile</returns>
        public virtual String TraceFilePath
        {
            get { return _raFile.Name; }
        }

        /// <summary>
        /// Gets the folder holding the index files of the current filter
        /// </summary>
        public virtual String FilterFolder
        {
            get
            {
                String folder;
                if (_filter == Filter.None)
                {
                    folder = _tempFolder;
                }
                else
                {
                    folder = _filterFolder;
                }
                return folder;
            }
        }


        /// <summary>
        /// Clears the internal cache of events
        /// </summary>
        public virtual void ClearEventCache()
        {
            _traceEntryCache.Clear();
            _traceEntryCacheStrongRefs.Clear();
        }

        /// <summary>
        /// Performs the initialization of the member variables, called in NewModel and Restart
        /// </summary>
        internal virtual void InitializeFields()
        {
            _appDomainIds = new List<Byte[]>();

            if (_raFile != null)
            {
                _raFile.Seek(0L, SeekOrigin.Begin);
            }
            _cachedFilePointerStep = 1;
            _componentAnnotation = new List<IComponentAnnotations>();
            _componentIdMap = new Dictionary<String, int>();
            _filePointer = -1L;
            _filePointers = new List<TraceRecordLocation>();
            _lastRecno = LAST_RECNO_UNSET;
            _machines = new List<MachineInfo>();
            _sortedMachines = new SortedList<String, MachineInfo>();
            _mfctfId = -1;
            _processInfo = new List<ProcessInfo>();
            _numRecordsInView = 0;
            _numRecordsInTraceFile = 0;
            _requestQueue = new Queue<ModelRequest>();
            _runUnitIds = new List<byte[]>();
            _terminated = false;
            _threads = new List<ThreadInfo>();
            _traceEntryCache = new Dictionary<long, WeakReference>();
            _traceEntryCacheStrongRefs = new List<StrongCachedTraceEntry>();
            _wakeupFileProcessing = new AutoResetEvent(false);
            _processLookup = new Dictionary<String, ProcessInfo>();
            _loadComplete = false;
            _loadError = false;
        }


        public virtual void Restart(Filter p_filter)
        {
            // finish the getContents processing thread
            _terminated = true;
            _wakeupFileProcessing.Set();

            // sync - wait to get mutex - this means it is the only thing processing (or no longer running)
            lock (_runMutex)
            {
            }

            CancelFind();

            // The wait for a running find is at most 10 × 500 ms, 5 seconds, and then it goes on
            // regardless.
            int tries = 0;
            while (tries < 10)
            {
                if (!_searchInProgress)
                {
                    break;
                }
                Thread.Sleep(500);
                tries++;
            }
            foreach (ThreadInfo thread in _threads)
            {
                thread.CloseFile();
            }

            // The filter must be set before InitializeFields and Start, because new ThreadInfo
            // objects take FilterFolder at creation.
            ApplyFilter(p_filter);
            InitializeFields();
            FireEvent(7, null);

            // Start again
            Start(Thread.CurrentThread.CurrentCulture);
        }

        public virtual void Finish()
        {
            _terminated = true;
            _wakeupFileProcessing.Set();
            
            // We need to close off the file stream to his instance
            try
            {
                Close();

                foreach (ThreadInfo thread in _threads)
                {
                    thread.CloseFile();
                }

                CancelFind();
                int tries = 0;
                while (tries < 10)
                {
                    if (!_searchInProgress)
                    {
                        break;
                    }
                    Thread.Sleep(500);
                    tries++;
                }

                if (_mainIndex != null)
                {
                    _mainIndex.CloseFile();
                }

                // The whole temp folder is deleted, including every filter subfolder, because
                // ApplyFilter builds those folder paths by appending the filter name to
                // _tempFolder.
                if (_tempFolder != null && _tempFolder != "" && Directory.Exists(_tempFolder))
                {
                    Directory.Delete(_tempFolder, true);
                }
            }
            catch (Exception ex)
            {
                ConsoleIO.WriteLine(ex.StackTrace);
            }
        }

        /// <summary>
        /// Returns the component name for the specified trace event
        /// </summary>
        /// <param name="p_traceEntry">trace event</param>
        ///<returns>component name for the specified trace event</returns> 
        public virtual String GetComponentName(TraceEntry p_traceEntry)
        {
            String name;
            ComponentAnnotation component = (ComponentAnnotation)_componentAnnotation[p_traceEntry.GetNameIndex()];
            name = component.GetName();
            return name;
        }

        public virtual void Start(CultureInfo p_cultureInfo)
        {
            // launch the thread
            Thread thread = new Thread(Run);
            thread.IsBackground = true;
            thread.Name = "Trace file processing thread";
            thread.Start(p_cultureInfo);
        }

        /// <summary>
        /// Applies the specified filter. To clear the filter and see all trace events use the <see cref="Filter"/>
        /// </summary>
        /// <param name="p_filter">the TraceFilter to apply</param>
        public virtual void ApplyFilter(Filter p_filter)
        {
            this._filter = p_filter;

            // Create a unque temp folder based on this models temp folder (which already has a unique name).
            // This is where we store all the filter data. By using this approach, we don't have to delete any 
            // index files. If the new filter has the same name as the previous one, it still works
            if (_mainIndex != null)
            {
                _mainIndex.CloseFile();
            }
            if (p_filter == Filter.None)
            {
                _mainIndex = null;

            }
            else
            {
                // The filter name is appended directly to the temp folder path, so each filter
                // gets its own sibling folder and old index files never need deleting.
                _filterFolder = _tempFolder + p_filter.Name ;
                _mainIndex = new MainViewIndex(_filterFolder);
            }
        }

        public virtual void Run(object p_args)
        {
            lock (_runMutex)
            {
                Thread.CurrentThread.CurrentCulture = (CultureInfo)p_args;

                TraceRecordInfo traceRecordInfo = new TraceRecordInfo();
                byte[] buf = new byte[4096];
                traceRecordInfo.SetRecBuf(buf);

                try
                {
                    // Processes the header record of the trace file
                    // This record gives the tracefile the current datetime
                    // and the machine name
                    CreateHeader(traceRecordInfo);

                    // scan through the traceRecords in the trace file
                    GetContents(traceRecordInfo);
                }
                catch (Exception ex)
                {
                    ConsoleIO.WriteLine(ex.StackTrace);
                }
            }
        }

        /// <summary>
        /// Close the files for this Model
        /// </summary>
        public virtual void Close()
        {
            if (_raFile != null)
            {
                try
                {
                    _raFile.Close();
                }
                catch (IOException)
                {
                }

            }
            if (_findFile != null)
            {
                try
                {
                    _findFile.Close();
                }
                catch (IOException)
                {

                }
            }
        }

        /// <summary>
        /// Processes a trace record of type RecType.COMPONENT (RECORDTYPE=1) or type RecType.COMPONENT_INSTANCE (RECORDTYPE=5)
        /// </summary>
        /// <param name="p_traceRecordInfo">the last trace record read from the file. RecType.COMPONENT and RecType.COMPONENT_INSTANCE are processed here</param>
        private void CreateComponent(TraceRecordInfo p_traceRecordInfo)
        {
            int id = 0;
            byte[] buf = p_traceRecordInfo.GetRecBuf(); // get the position ready to read the next record
            int componentIndex = 0;
            int componentId = 0;
            String compId = null;
            int compNameLen = 0;
            String compName = null;
            int pos = 0;
            long pid = 0;
            int indexPid = -1;
            IComponentAnnotations ca = null;
            id = 0;
            pid = 0;
            indexPid = 0;
            if (p_traceRecordInfo.GetRecType() == 5) // COMPONENT_INSTANCE
            {
                FieldValue value = new FieldValue();

                // bits PIDSZ/TIDSZ/APPIDSZ+HDRFLAG_FULL_PIDTID
                byte trcFlags = buf[8];
                byte[] val = null;
                pos = 9;
                // Bit 1 means a pid follows and bit 2 means an instance id follows. Without them
                // the key uses 0.
                if ((trcFlags & 1) != 0)
                {
                    pos = value.SetValueFromDescriptor(buf, pos);
                    val = value.GetValue(value.GetVallen());

                    if (val.Length == 8)
                    {
                        pid = Util.GetX8COMPX(val, 0);
                    }
                    else
                    {
                        pid = Util.GetX4COMPX(val, 0);
                    }
                    int machineId = p_traceRecordInfo.GetMachineIndex();
                    indexPid = GetProcessArrayIndex(_processInfo, machineId, val);
                }

                if ((trcFlags & 2) != 0)
                {
                    pos = value.SetValueFromDescriptor(buf, pos);
                    val = value.GetValue(value.GetVallen());
                    id = Util.GetX4COMPX(val, 0);
                }
            }
            else
            {
                pos = 8;
            }

            componentId = Util.GetX2COMPX(buf, pos);

            pos = pos + 2;
            compNameLen = Util.GetX2COMPX(buf, pos);

            pos = pos + 2;
            compName = Util.GetString(buf, pos, compNameLen);

            // The key takes in machine, pid, process index, instance id and component id, so the
            // same component id from different processes maps separately.
            compId = GetComponentKey(p_traceRecordInfo.GetMachineIndex(), pid, indexPid, id, componentId);
            // Check local cache
            if (_componentIdMap.ContainsKey(compId))
            {
                componentIndex = _componentIdMap[compId];

                if (componentIndex < _componentAnnotation.Count)
                {
                    ca = _componentAnnotation[componentIndex];

                    // A cached hit only counts if the name still matches, compared without regard
                    // to case, because the same key can be reused for a different component.
                    if (String.Compare(ca.GetName(), compName, true) == 0)
                    {
                        return;
                    }
                }
            }

            // if local cache failed look through the list
            for (componentId = 0; componentId != _componentAnnotation.Count; componentId++)
            {
                ca = _componentAnnotation[componentId];
                if (String.Compare(ca.GetName(), compName, true) == 0)
                {
                    _componentIdMap[compId] = componentId;
                    return;
                }
            }
            
            // We no longer need to load the ComponentAnnotation as it is already preloaded. However 
            // we do need to track all unknown components in the tracefile - the user can reference
            // a small subset of the components in the tracefile which is why we don't preload every
            // component we've ever come accross - we conditionally add them in then the user asks
            // for a specific one.
            ca = _annotationMgr.GetComponentAnnotations(compName, this);
            componentId = _componentAnnotation.Count;
            _componentAnnotation.Add(ca);
            _componentIdMap[compId] = componentId;
            // The first annotation named MF.CTF is remembered, so that process-start events in
            // CreateTraceEvent can be recognised.
            if (_mfctfId == -1 && ca.GetName().CompareTo(MFCTF_COMPONENT_NAME) == 0)
            {                
                _mfctfId = componentId;
            }
            FireEvent(1, ca);
        }

        /// <summary>
        /// Gets the row index in the view from the record id of the associated traceEntry
        /// </summary>
        /// <param name="p_recordId">the record id of the traceEntry</param>
        /// <returns>the row index within this view of the specified traceEntry record id</returns>
        public virtual int GetRowFromTraceRecordId(int p_recordId)
        {
            int index;
            if (_mainIndex == null)
            {
                index = p_recordId;
            }
            else
            {
                index = _mainIndex.GetIndexOfRecordId(p_recordId);
            }
            return index;
        }

        /// <summary>
        /// Gets the record id of the associated traceEntry at the specified row index
        /// </summary>
        /// <param name="p_rowIndex">the row index into this view</param>
        /// <returns>the record id of the associated traceEntry</returns>
        public virtual int GetRecordIdFromRow(int p_rowIndex)
        {
            int recordId;
            if (_mainIndex == null)
            {
                recordId = p_rowIndex;
            }
            else
            {
                recordId = _mainIndex.GetRecordId(p_rowIndex);
            }

            return recordId;
        }

        /// <summary>
        /// Adds the machine name from the specified trace record
        /// </summary>
        /// <param name="p_traceRecordInfo">the last trace record read from the file (must be RecType.MACHINE)</param> 
        /// <exception cref="BinFilException"></exception>
        private void CreateMachine(TraceRecordInfo p_traceRecordInfo)
        {
            byte[] buf = p_traceRecordInfo.GetRecBuf();
            String computerName = null;
            int computerNameLen = 0;
            computerNameLen = Util.GetX2COMPX(buf, 5);
            computerName = Util.GetString(buf, 7, computerNameLen);
            AddMachine(computerName);
        }

        /// <summary>
        /// Adds the header details from the specified trace record
        /// </summary>
        /// <param name="p_traceRecordInfo">the last trace record read from the file (must be RecType.HEADER)</param>
        /// <exception cref="BinFilException"></exception>
        private void CreateHeader(TraceRecordInfo p_traceRecordInfo)
        {
            byte[] buf = p_traceRecordInfo.GetRecBuf();
            int pos = 0;

            ReadHeaderRecord(_raFile, ref buf);
            _hdr = new BinfilHdr(buf);

            if (!_hdr.IsValidHdr())
            {
                throw new BinFilException(BinFilException.INVALID_HEADER_RECORD);
            }

            if (_hdr.GetVersion() > 3)
            {
                throw new BinFilException(BinFilException.INVALID_FILE_VERSION);
            }

            p_traceRecordInfo.SetDate(_hdr.GetPackedDate());
            p_traceRecordInfo.SetTime(_hdr.GetPackedTime());

            _pidSize = Util.GetX2COMPX(buf, 16);
            pos = Util.GetX2COMPX(buf, 18);
            Byte[] processId = new byte[_pidSize];
            System.Buffer.BlockCopy(buf, pos, processId, 0, _pidSize);
            String commandLine = _hdr.GetCommandLine();
            String traceDate = _hdr.GetTraceDate();
            String traceTime = _hdr.GetTraceTime();
            _tidSize = Util.GetX2COMPX(buf, 20);

            MachineInfo machine = AddMachine(_hdr.GetMachineName());
            ProcessInfo currentProcess = new ProcessInfo(this, machine, processId, commandLine);
            currentProcess.SetTraceDate(traceDate);
            currentProcess.SetTraceTime(traceTime);
            lock (_processInfo) { _processInfo.Add(currentProcess); }

            StringBuilder sb = new StringBuilder();
            sb.Append(machine.Name);
            sb.Append('.');
            sb.Append(currentProcess.Id);

            _processLookup[sb.ToString()] = currentProcess;

            FireEvent(6, currentProcess);
            machine.AddProcess(currentProcess);

            FireEvent(0, _hdr);
        }

        /// <summary>
        /// Checks whether the trace record matches the current filter
        /// </summary>
        /// <param name="p_traceEntry"> the last trace event read from the file.</param>
        /// <returns>true if there is no filter (<see cref="Filter.None"/>)	or the event matches the filter</returns>
        public virtual bool MatchesFilter(TraceEntry p_traceEntry)
        {
            bool matches;
            if (_filter == Filter.None)
            {
                matches = true;
            }
            else
            {
                matches = _filter.Matches(this, p_traceEntry);
            }
            return matches;
        }

        /// <summary>
        /// Processes a trace record of type RecType.TRACE_EVENT (RECORDTYPE=3) or type RecType.BLOCK_EVENT (RECORDTYPE=4)
        /// </summary>
        /// <param name="p_traceRecordInfo">the last trace record read from the file. 
        /// RecType.TRACE_EVENT and RecType.BLOCK_EVENT are processed here</param>
        /// <param name="p_fieldValue">used to store extracted field names and values</param>
        /// <param name="p_recNo">the record number</param>
        /// <param name="p_openingFile">bypasses performance conditions</param>
        /// <returns>the created TraceEntry record, or null if TraceEntry not created</returns>
        private TraceEntry CreateTraceEvent(TraceRecordInfo p_traceRecordInfo, FieldValue p_fieldValue, int p_recNo, bool p_openingFile)
        {
            TraceEntry re;
            int appDomainId = 0;
            byte[] buf = p_traceRecordInfo.GetRecBuf();
            int recLen = p_traceRecordInfo.GetRecLength();
            int componentId = 0;
            int pos = 6;
            long pid = 0;
            byte[] val = null;
            TraceEntry traceEntry = new TraceEntry(null);
            byte[] idVal = null;
            byte flags = buf[5];
            int threadIndex = 0;
            long threadId = 0;
            byte machineIndex = 0;
            ProcessInfo process = null;
            MachineInfo mach = null;

            traceEntry.SetTraceLevel(buf[4]);

            // bits DATESZ/TIMESZ/TIDSZ/PIDSZ/APPIDSZ/RUNIDSZ+HDRFLAG_FULL_RUNUNIT
            if ((flags & 1) != 0)
            {
                p_traceRecordInfo.SetDate(Util.GetX4COMPX(buf, pos));
                pos = pos + 4;
            }

            traceEntry.SetDate(p_traceRecordInfo.GetDate());

            if ((flags & 2) != 0)
            {
                p_traceRecordInfo.SetTime(Util.GetX4COMPX(buf, pos));
                pos = pos + 4;
            }

            traceEntry.SetTime(p_traceRecordInfo.GetTime());

            if ((flags & 4) != 0)
            {
                pos = p_fieldValue.SetValueFromDescriptor(buf, pos);
                idVal = p_fieldValue.GetValue(_tidSize);

                // The thread id must be exactly the size given in the header. Any other length
                // stops parsing with an exception.
                if (idVal.Length != _tidSize)
                {
                    throw new BinFilException(BinFilException.INVALID_THREAD_ID_SIZE);
                }

                threadId = (long)Convert.ToUInt64(Util.GetCOMPXString(idVal));
                // -1 tells the lock block below to search _threads for this machine, process and
                // thread id.
                threadIndex = -1;
                p_traceRecordInfo.SetTidIndex(threadIndex);
            }
            else
            {
                threadIndex = p_traceRecordInfo.GetTidIndex();
                threadId = _threads[threadIndex].Id;
            }

            if ((flags & 8) != 0)
            {
                pos = p_fieldValue.SetValueFromDescriptor(buf, pos);
                val = p_fieldValue.GetValue(_pidSize);

                if (val.Length != _pidSize)
                {
                    throw new BinFilException(BinFilException.INVALID_PROCESS_ID_SIZE);
                }

                int machineId = p_traceRecordInfo.GetMachineIndex();
                // The index of the process is kept in a byte, so process indexes above 255 wrap
                // around.
                machineIndex = (byte)GetProcessArrayIndex(_processInfo, machineId, val);
                p_traceRecordInfo.SetPidIndex(machineIndex);

                if (val.Length == 8)
                {
                    pid = Util.GetX8COMPX(val, 0);
                }
                else
                {
                    pid = Util.GetX4COMPX(val, 0);
                }
            }
                    
            machineIndex = p_traceRecordInfo.GetPidIndex();

            traceEntry.SetProcessIndex(machineIndex);

            if ((flags & 16) != 0)
            {
                pos = p_fieldValue.SetValueFromDescriptor(buf, pos);
                idVal = p_fieldValue.GetValue(4);

                if (idVal.Length != 4)
                {
                    throw new BinFilException(BinFilException.INVALID_APPDOMAIN_ID_SIZE);
                }

                p_traceRecordInfo.SetAppDomainIndex(GetArrayIndex(_appDomainIds, idVal));
                appDomainId = Util.GetX4COMPX(idVal, 0);
            }

            traceEntry.SetAppDomainIndex(p_traceRecordInfo.GetAppDomainIndex());

            if ((flags & 32) != 0)
            {
                pos = p_fieldValue.SetValueFromDescriptor(buf, pos);
                idVal = p_fieldValue.GetValue(8);
                int valLen = idVal.Length;

                if (valLen != 1 && valLen != 2 && valLen != 4 && valLen != 8)
                {
                    throw new BinFilException(BinFilException.INVALID_RUNUNIT_ID_SIZE);
                }

                p_traceRecordInfo.SetRunUnitIndex(GetArrayIndex(_runUnitIds, idVal));
            }

            traceEntry.SetRunUnitIndex(p_traceRecordInfo.GetRunUnitIndex());

            pos = p_fieldValue.SetValueFromDescriptor(buf, pos);
            componentId = p_fieldValue.GetIntValue(48, 4);

            String cAkey = GetComponentKey(p_traceRecordInfo.GetMachineIndex(), pid, p_traceRecordInfo.GetPidIndex(), appDomainId, componentId);
            // This throws KeyNotFoundException if no component record registered this key before
            // the event.
            int componentIndex = _componentIdMap[cAkey];
            traceEntry.SetNameIndex(componentIndex);

            // get Machine details
            traceEntry.SetMachineIndex(p_traceRecordInfo.GetMachineIndex());
            mach = AddMachine(GetMachineName(traceEntry));

            // get process details
            process = GetProcess(machineIndex);

            lock (_threads)
            {
                // Retrieve the thread index
                if (threadIndex == -1)
                {
                    threadIndex = 0;

                    while (threadIndex != _threads.Count)
                    {
                        if (_threads[threadIndex].Machine == mach && _threads[threadIndex].Process == process && _threads[threadIndex].Id == threadId)
                        {
                            break;
                        }
                        threadIndex++;
                    }
                }

                p_traceRecordInfo.SetTidIndex(threadIndex); // cache this index as this records tidSize may differ to the following reocrd

                traceEntry.SetThreadIndex(threadIndex);

                // add Thread details
                if (threadIndex == _threads.Count)
                {
                    ThreadInfo th = new ThreadInfo(this, mach, process, threadId, FilterFolder);
                    _threads.Add(th);
                }
            }

            pos = p_fieldValue.SetValueFromDescriptor(buf, pos);
            traceEntry.SetEventId(p_fieldValue.GetIntValue(48, 4));

            // Get remaining data bytes
            if (pos < recLen)
            {
                int size = (int)(recLen - pos);
                byte[] bytes = new byte[size];
                System.Buffer.BlockCopy(buf, pos, bytes, 0, size);
                traceEntry.SetTraceData(bytes);
            }

            if (componentIndex == _mfctfId)
            {
                IList<FieldValue> fv = GetTraceDataArray(traceEntry);
                // A new-process event from this component whose command line differs from the
                // known one takes over the process record. If it already had a command line, the
                // old process is closed at p_recNo and a process entry is looked up again for this
                // event.
                if (traceEntry.GetEventId() == MFCTF_EVENT_NEW_PROCESS && fv.Count > 1)
                {
                    String currentCommandLine = null;
                    String foundCommandLine = fv[1].GetValueString();
                    ProcessInfo currentProcessInfo = GetProcess(traceEntry);
                    currentCommandLine = currentProcessInfo.GetCommandLine();
                    if (currentCommandLine == null || currentCommandLine.CompareTo(foundCommandLine) != 0)
                    {
                        // This only applies when the record carried its own pid (val), because the
                        // process lookup needs the id bytes.
                        if (val != null && currentCommandLine != null && currentCommandLine.Length > 0)
                        {
                            // We need to create a true new process here
                            currentProcessInfo.SetLastRec(p_recNo);
                            int machineIndexCurrent = p_traceRecordInfo.GetMachineIndex();
                            p_traceRecordInfo.SetPidIndex((byte)GetProcessArrayIndex(_processInfo, machineIndexCurrent, val));
                            traceEntry.SetProcessIndex(p_traceRecordInfo.GetPidIndex());
                            currentProcessInfo = GetProcess(traceEntry);
                            if (!_componentIdMap.ContainsKey(cAkey))
                            {
                                cAkey = GetComponentKey(p_traceRecordInfo.GetMachineIndex(), pid, p_traceRecordInfo.GetPidIndex(), appDomainId, componentId);
                                _componentIdMap[cAkey] = componentId;
                            }
                        }
                        currentProcessInfo.SetCommandLine(fv[1].GetValueString());
                        currentProcessInfo.SetFirstRec(p_recNo);
                        currentProcessInfo.SetTraceDate(Util.GetDateString(traceEntry.GetDate()));
                        currentProcessInfo.SetTraceTime(Util.GetTimeString(traceEntry.GetTime()));
                    }
                }
            }

            re = traceEntry;
            return re;
        }

        /// <summary>
        /// Notifies all observers of the specified event
        /// </summary>
        /// <param name="p_eventType">the eventType</param>
        /// <param name="p_eventData">data to accompany the event</param>
        internal virtual void FireEvent(int p_eventType, System.Object p_eventData)
        {
            lock (_observer)
            {
                if (_observer.Count != 0)
                {
                    ChangeEvent e = new ChangeEvent(p_eventType, p_eventData, -1);
                    foreach (IModelObserver client in _observer)
                    {
                        client.ModelChange(e);
                    }
                }
            }
        }

        /// <summary>
        /// Notifies the observers that the currently executing find request has finished
        /// </summary>
        /// <param name="p_findCriteria">the find criteria of the request that just completed </param>
        internal virtual void FireFindComplete(FindCriteria p_findCriteria)
        {
            lock (_observer)
            {
                foreach (IModelObserver client in _observer)
                {
                    client.FindComplete(p_findCriteria);
                }
            }
        }

        /// <summary>
        /// Notifies observers of the progress of currently executing find request
        /// </summary>
        /// <param name="p_findCriteria">the find criteria of the request</param>
        /// <param name="p_progress">progress val between 0.0 and 1.0</param>
        internal virtual void FireFindProgressUpdate(FindCriteria p_findCriteria, Double p_progress)
        {
            lock (_observer)
            {
                foreach (IModelObserver client in _observer)
                {
                    client.FindProgressUpdate(p_findCriteria, p_progress);
                }
            }
        }

        /// <summary>
        /// Adds the specified dat to the specified array if it is not already in the array, returns the index of the data in the array
        /// </summary>
        /// <param name="p_array">array to add the data to</param>
        /// <param name="p_value">data to add</param>
        /// <returns>the array index of the data</returns>
        private int GetArrayIndex(IList<byte[]> p_array, byte[] p_value)
        {
            int re;
            int i = 0;
            // Ids are stored as first seen, and the position in the list is the index kept on each
            // event. Entries are never removed until InitializeFields.
            lock (p_array)
            {
                foreach (byte[] val in p_array)
                {
                    if (Util.ByteArraysMatch(val, p_value))
                    {
                        return i;
                    }
                    i++;
                }
                p_array.Add(p_value);
                re = i;
            }
            return re;
        }

        /// <summary>
        /// Gets a unique id for the component defined by the combined machine, pid, pidIndex, appDomainId and compId.
        /// </summary>
        /// <param name="p_machineIndex"> the index of the machine annotation</param>
        /// <param name="p_pid">the process id (or 0 if there is no process id in this event)</param>
        /// <param name="p_pidIndex">process index in internal list</param>
        /// <param name="p_appdomainId">the app domain id (or 0 if there is no process id in this event)</param>
        /// <param name="p_compId">the component id (an index into the component_annotation array)</param>
        /// <returns>a unique key for each component</returns>
        private String GetComponentKey(int p_machineIndex, long p_pid, int p_pidIndex, int p_appdomainId, int p_compId)
        {
            String re;
            StringBuilder buf = new StringBuilder();
            buf.Append(p_machineIndex);
            buf.Append('.');
            buf.Append(p_pid);
            buf.Append('.');
            buf.Append(p_pidIndex);
            buf.Append('.');
            buf.Append(p_appdomainId);
            buf.Append('.');
            buf.Append(p_compId);
            re = buf.ToString();
            return re;
        }

        /// <summary>
        /// Process the trace file: extract log. this process must be run asynchronously and will process all entries in the tracefile one at a time.
        /// Each time it processes a new entry, it notifies any observers that there is a new log. It finishes when it reaches the end of the tracefile.
        /// If the tracefile is still buliding, it will process the next entry as its added.
        /// </summary>
        /// <param name="p_traceRecordInfo">record from the tracefile that is parsed</param>
        private void GetContents(TraceRecordInfo p_traceRecordInfo)
        {
            FieldValue fieldValue = new FieldValue();
            ModelRequest request = null;
            long seekpos = 0;
            TraceEntry te = null;
            StrongCachedTraceEntry stce = null;
            TraceRecordLocation trl = null;

            p_traceRecordInfo.SetFilePointer(_raFile.Position);

            while (true)
            {
                // process model requests
                request = null;
                lock (_requestQueue)
                {
                    if (_requestQueue.Count != 0)
                    {
                        request = _requestQueue.Dequeue();
                    }
                }
                // Queued requests move the shared stream. The load position is saved first and the
                // stream is moved back to it afterwards, so background loading carries on from
                // where it stopped.
                if (request != null)
                {
                    // save off required seek pos
                    seekpos = _filePointer;

                    // clear off old state
                    _filePointer = -1L;
                    _lastRecno = LAST_RECNO_UNSET;
                    _lastRecnoFind = LAST_RECNO_UNSET;

                    // process the queued request
                    ProcessQueuedRequest(request, null);

                    // move back to required seek pos

                    _raFile.Seek(seekpos, SeekOrigin.Begin);

                    // set up file pointer for next read
                    _filePointer = seekpos;
                }
                else
                {
                    // if terminated  get out now
                    if (_terminated)
                    {
                        break;
                    }

                    // if trace file is not being viewed in real time and 
                    // processing the file has been completed, wait to go
                    // underneath at next statement
                    if (!_activeTraceFile && _loadComplete && !_loadError)
                    {
                        // A finished, inactive file blocks here until Restart, Finish, a new
                        // request or a switch to active wakes it.
                        _wakeupFileProcessing.WaitOne();
                    }
                    else
                    {
                        // trace file is active - process the next record

                        try
                        {
                            // A null read means the end of the data so far. An inactive file is
                            // then marked complete, while an active file polls again every second
                            // for appended records.
                            if (ReadTraceRecord(p_traceRecordInfo, _raFile) == null)
                            {
                                if (!_activeTraceFile)
                                {
                                    FireEvent(-1, null); // indicate end of trace file processing
                                    _loadComplete = true;
                                }
                                _wakeupFileProcessing.WaitOne(1000);
                            }
                            else // got a record
                            {
                                // check record type
                                switch (p_traceRecordInfo.GetRecType())
                                {
                                    case 5:        // COMPONENT_INSTANCE
                                    case 1:        // COMPONENT_CODE    = 01 PRE .net2  
                                        CreateComponent(p_traceRecordInfo);
                                        _filePointer = p_traceRecordInfo.GetFilePointer();
                                        break;

                                    case 3:  // TRACE_EVENT_CODE  = 03 PRE .net2
                                    case 4:  // BLOCK_EVENT_CODE  = 04 PRE .net2
                                        // The record number passed here is _numRecordsInView, the
                                        // count of records shown before this one. The stored
                                        // record number below uses _numRecordsInTraceFile instead.
                                        te = CreateTraceEvent(p_traceRecordInfo, fieldValue, _numRecordsInView, true);

                                        // cache traceRecordInfo
                                        int i = 0;
                                        int j = 0;
                                        int v = _numRecordsInTraceFile;
                                        int y = _numRecordsInTraceFile;
                                        if (_cachedFilePointerStep != 0)
                                        {
                                            int x = _cachedFilePointerStep;
                                            // Only every _cachedFilePointerStep-th record gets a
                                            // saved location. j is the remainder of the record
                                            // count divided by the step, so a location is saved
                                            // only when j is zero. Example: with step 4, records
                                            // 0, 4, 8 and so on are saved.
                                            i = j = v / x;
                                            j = y - j * x;
                                        }

                                        if (j == 0)
                                        {
                                            // When the sample list reaches CACHED_FILE_POINTERS,
                                            // it keeps every second entry and doubles the step, so
                                            // memory stays bounded while the whole file stays
                                            // reachable. Example: 10000 entries at step 1 become
                                            // 5000 entries at step 2, and from then on only every
                                            // second record number is sampled.
                                            if (_filePointers.Count >= CACHED_FILE_POINTERS)
                                            {
                                                // merge cache nobs and double distance
                                                int newsize = _filePointers.Count >> 1;
                                                List<TraceRecordLocation> newList =
                                                  new List<TraceRecordLocation>(newsize);

                                                newList.Add(_filePointers[0]);

                                                for (i = 1; i < newsize; i++)
                                                {
                                                    newList.Add(_filePointers[i << 1]);
                                                }

                                                _filePointers = newList;
                                                _cachedFilePointerStep <<= 1;
                                            }

                                            // save off trl
                                            trl = (TraceRecordLocation)p_traceRecordInfo.GetTraceRecordLocation().Clone();
                                            trl.SetRecNo(_numRecordsInTraceFile);
                                            _filePointers.Add(trl);
                                        }

                                        _filePointer = p_traceRecordInfo.GetFilePointer();
                                        _numRecordsInTraceFile += 1;

                                        // apply filter if any
                                        if (!MatchesFilter(te))
                                        {
                                            // record does not match filter - dont display = skip this one
                                        }
                                        else
                                        {
                                            // save off machine/process/thread
                                            MachineInfo mach = GetMachine(te);

                                            if (!_sortedMachines.ContainsKey(mach.Name))
                                            {
                                                _sortedMachines.Add(mach.Name, mach);
                                                FireEvent(5, mach.Name);
                                            }
                                            ProcessInfo proc = GetProcess(te);
                                            if (!mach.Processes.Contains(proc))
                                            {
                                                mach.AddProcess(proc);
                                                FireEvent(6, proc);
                                            }
                                            ThreadInfo thci = GetThread(te);
                                            if (!proc.Threads.Contains(thci))
                                            {
                                                proc.AddThread(thci);
                                                FireEvent(3, thci);
                                            }

                                            // _numRecordsInTraceFile was already incremented, so
                                            // the record id of this event is one less.
                                            thci.AddEventId(_numRecordsInTraceFile - 1);

                                            if (_mainIndex != null)
                                            {
                                                _mainIndex.AddRecord(_numRecordsInTraceFile - 1);
                                            }

                                            lock (_traceEntryCache)
                                            {
                                                // Loading only keeps entries while there are fewer
                                                // than MAX_STRONG_REFS strong references. Later
                                                // events are read again on demand through
                                                // GetRecordRequest.
                                                if (_traceEntryCacheStrongRefs.Count < MAX_STRONG_REFS)
                                                {
                                                    // add strong ref
                                                    stce = new StrongCachedTraceEntry();
                                                    stce.RecNo = _numRecordsInView;
                                                    stce.TraceEntry = te;
                                                    _traceEntryCacheStrongRefs.Add(stce);

                                                    // add cached entry - weak refs only
                                                    _traceEntryCache[_numRecordsInTraceFile - 1] = new WeakReference(te);
                                                }
                                            }
                                            _numRecordsInView += 1;
                                            FireEvent(2, te);
                                        }
                                        break;

                                    case 6:        // MACHINE_CODE      = 06 PRE .net2
                                        CreateMachine(p_traceRecordInfo);
                                        _filePointer = p_traceRecordInfo.GetFilePointer();
                                        break;

                                    default:
                                        // All the records we are not interested in will fail straight through here
                                        _filePointer = _raFile.Position;
                                        break;
                                }
                            }
                        }
                        catch (Exception)
                        {
                            // Any parse failure sets _loadError. This keeps an inactive file out
                            // of the idle wait, so the loop keeps trying to read.
                            _loadError = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets the unique tracerecordid for the specified machine, process id, thread id and point in the thread
        /// </summary>
        /// <param name="p_machineName">the machine name</param>
        /// <param name="p_processId">the process id</param>
        /// <param name="p_threadId">the thread id</param>
        /// <param name="p_position">the position within the thread, from 0 to size-1 </param>
        /// <returns>the id of the trace event, or 0 if no such event can be found</returns>
        public virtual int GetTraceRecordId(String p_machineName, long p_processId, long p_threadId, int p_position)
        {
            int re;
            lock (_threads)
            {
                foreach (ThreadInfo thci in _threads)
                {
                    if ((thci.Process.Machine.Name == p_machineName) && (thci.Process.Id == p_processId) && (thci.Id == p_threadId))
                    {
                        re = thci.GetIdOfEntry(p_position);
                        return re;
                    }
                }
            }
            re = 0;
            return re;
        }

        /// <summary>
        /// Adds the specified dat to the process array if it is not already in the array, returns the index of the data in the array
        /// </summary>
        /// <param name="p_array">array to add the data to</param>
        /// <param name="p_machineId">machine id</param>
        /// <param name="p_value">data to add</param>
        /// <returns>the array index of the data</returns>
        private int GetProcessArrayIndex(IList<ProcessInfo> p_array, int p_machineId, byte[] p_value)
        {
            int re;
            Byte[] id = null;
            int i = 0;
            MachineInfo mach = _machines[p_machineId];
            lock (p_array)
            {
                foreach (ProcessInfo pr in p_array)
                {
                    id = pr.GetProcessId();
                    // A process is matched on both id bytes and machine, so the same pid on two
                    // machines makes two entries.
                    if (Util.ByteArraysMatch(id, p_value) && pr.Machine == mach)
                    {
                        re = i;
                        return re;
                    }
                    i++;
                }

                ProcessInfo process = new ProcessInfo(this, mach, p_value, "");
                p_array.Add(process);

                StringBuilder key = new StringBuilder();
                key.Append(mach.Name);
                key.Append('.');
                key.Append(process.Id);

                _processLookup[key.ToString()] = process;

                re = i;
            }
            return re;
        }

        /// <summary>
        /// Gets the process with the specified id.
        /// </summary>
        /// <param name="p_machineName">the machine name</param>
        /// <param name="p_processId">the process id</param>
        /// <returns>the process info for the specified process id, or null if process id is not recognised</returns>
        public virtual ProcessInfo GetProcess(String p_machineName, long p_processId)
        {
            ProcessInfo re;

            StringBuilder key = new StringBuilder();
            key.Append(p_machineName);
            key.Append('.');
            key.Append(p_processId);

            re = _processLookup[key.ToString()];

            return re;
        }

        /// <summary>
        /// Tells any currently executing find request to stop
        /// </summary>
        public virtual void CancelFind()
        {
            _findCancelEvent.Set();
        }

        /// <summary>
        /// Searchces the trace from the find-from position in the direction specified
        /// </summary>
        /// <param name="p_traceRecordInfo">used to parse trace records</param>
        /// <param name="p_request">the find request - used as a mutex and to cancel the request</param>
        private void HandleFindRequest(TraceRecordInfo p_traceRecordInfo, FindRecordRequest p_request)
        {
            // Local variables
            FieldValue l_fieldValue = new FieldValue();
            FindCriteria l_findCriteria = p_request.FindCriteria;
            int l_hdrFlags = _hdr.GetFlags();
            StringBuilder l_sb = new StringBuilder();
            StringBuilder l_sbData = new StringBuilder();

            String l_compStr;
            String l_eventStr;
            int l_maxReadAttempts = 50;
            int l_viewRecordIndex = (int)l_findCriteria.Row;
             
            // The search term, that we will want to also compare against
            String l_searchTerm = l_findCriteria.SearchTerm;

            // Simple hooks, trees etc
            TraceEntry l_traceEntry;

            if (_findFile == null)
            {
                _findFile = new FileStream(_raFile.Name, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            }

            if (!l_findCriteria.CaseSensitive)
            {
                // compare with lower case if case insensitive
                l_searchTerm = l_searchTerm.ToLower();
            }

            // The cancel event is reset before the worker starts, so a CancelFind from an earlier
            // search does not end this one.
            _findCancelEvent.Reset();
            _searchInProgress = true;

            // perform search in background

            Thread thread = null;
            thread = new Thread( delegate ()
            {

                ITreeItem l_treeNodeIndex = null;
                if (l_findCriteria.TreeSearch)
                {
                    l_treeNodeIndex = ItemAtRow(l_viewRecordIndex);
                }

                // Start from the beginning
                l_findCriteria.Result = FindResult.NotFound;

                int totalCount = 0;

                if (l_findCriteria.TreeSearch)
                {
                    foreach (MachineInfo machine in _machines)
                    {
                        totalCount++;
                        foreach (ProcessInfo process in machine.Processes)
                        {
                            totalCount++;
                            foreach (ThreadInfo th in process.Threads)
                            {
                                totalCount += 1 + th.NumTraceEntries;
                            }
                        }
                    }
                }

                try
                {
                    int count = 0;
                    while (true)
                    {
                        // Cancellation and progress are checked only every 1000 records, to keep
                        // the search loop cheap.
                        if ((count % 1000) == 0)
                        {
                            if (_findCancelEvent.WaitOne(0, true))
                            {
                                l_findCriteria.Result = FindResult.Cancelled;
                                break;
                            }

                            // top index we start from is useful as a base for progress updates
                            long topIndex = l_findCriteria.Row;
                            int maxIndex = 0;
                            int currentIndex = 0;
                            if (l_findCriteria.TreeSearch)
                            {
                                currentIndex = totalCount;
                            }
                            else
                            {
                                currentIndex = _numRecordsInView;
                            }
                            if (l_findCriteria.Forward)
                            {
                                maxIndex = (int)((long)_numRecordsInView - ((int)topIndex + count));
                            }
                            else
                            {
                                maxIndex = (int)(topIndex - count);
                            }

                            // Progress is done divided by done plus remaining. Example: forward
                            // from row 100 of 1100 after 500 steps gives 500 / (500 + 500) = 0.5.
                            Double progress = count / ((Double)maxIndex + count);
                            FireFindProgressUpdate(l_findCriteria, progress);
                        }

                        count++;
                        // move forward or back
                        if (l_findCriteria.Forward)
                        {
                            if (l_findCriteria.TreeSearch)
                            {
                                l_treeNodeIndex = l_treeNodeIndex.Next();
                                if (l_treeNodeIndex == null)
                                {
                                    break;
                                }
                            }
                            else
                            {
                                l_viewRecordIndex++;
                                if (l_viewRecordIndex >= _numRecordsInView)
                                {
                                    break; // no more records in trace file
                                }
                            }
                        }
                        else
                        {
                            if (l_findCriteria.TreeSearch)
                            {
                                l_treeNodeIndex = l_treeNodeIndex.Prev();
                                if (l_treeNodeIndex == null)
                                {
                                    break;
                                }
                            }
                            else
                            {
                                l_viewRecordIndex--;
                                if (l_viewRecordIndex < 0)
                                {
                                    break; // no more records in trace file
                                }
                            }
                        }

                        // get the readRecno
                        int readRecno = 0;
                        TraceEntryInfo node = null;
                        if (l_findCriteria.TreeSearch)
                        {
                            node = l_treeNodeIndex as TraceEntryInfo;
                            if (node == null)
                            {
                                continue;
                            }
                            readRecno = node.TraceFileRecordId;
                        }
                        else
                        {
                            readRecno = l_viewRecordIndex;
                            if (_mainIndex != null)
                            {
                                readRecno = _mainIndex.GetRecordId(l_viewRecordIndex);
                            }
                        }

                        if (_findTraceEntryCache.ContainsKey(readRecno))
                        {
                            l_traceEntry = (TraceEntry)_findTraceEntryCache[readRecno].Target;
                        }
                        else
                        {
                            l_traceEntry = null;
                        }

                        int i = 0;
                        for (i = 0; i != l_maxReadAttempts; i++)
                        {
                            l_traceEntry = ReadTraceRecord(p_traceRecordInfo, readRecno, _findTraceEntryCache, _findTraceEntryCacheStrongRefs, MAX_FIND_STRONG_REFS, true);
                            if (l_traceEntry != null)
                            {
                                break;
                            }

                            // this should only happen if the file doesnt have any more records to be read
                            // SYNC BYTE wait on event (interruptable)
                            if (_findCancelEvent.WaitOne(0, true))
                            {
                                i = l_maxReadAttempts;
                                break;
                            }
                            // Failed reads back off by 0, 50, 100 … ms, about 61 seconds in total
                            // over 50 attempts, before the search reports Cancelled.
                            Thread.Sleep(i * 50); // wait gradually longer until finally 5 seconds
                        }

                        if (i == l_maxReadAttempts)
                        {
                            // cancel this search
                            l_findCriteria.Result = FindResult.Cancelled;
                            break;
                        }

                        /////////////////////////////////////////////////////
                        // we must have a result - apply to it
                        /////////////////////////////////////////////////////

                        if (l_findCriteria.MatchError || l_findCriteria.MatchWarning)
                        {
                            bool matchLevel = false;
                            if (l_findCriteria.MatchError)
                            {
                                // Trace levels 3 and 4 count as error, and level 2 counts as
                                // warning.
                                if (l_traceEntry.GetTraceLevel() == 3 || l_traceEntry.GetTraceLevel() == 4)
                                { 
                                // is an error or a fatal error
                                    matchLevel = true;
                                }
                            }

                            if (l_findCriteria.MatchWarning && l_traceEntry.GetTraceLevel() == 2)
                            { // is a warning
                                matchLevel = true;
                            }

                            if (!matchLevel)
                            {
                                // next - this record doesnt match level
                                continue;
                            }
                        }

                        l_sb.Length = 0;
                        l_sb.Append(Util.GetTimeString(l_traceEntry.GetTime()));
                        l_sb.Append(' ');
                        l_sb.Append(GetComponentAnnotation(l_traceEntry).GetComponentAnnotation());
                        l_sb.Append(' ');
                        long pid = 0;

                        // The text built here mirrors one view row: time, component, optional pid
                        // and app domain, pid, thread, event and data. The search term is then
                        // matched against it.
                        if ((l_hdrFlags & IBinfil.BINFILHDR_FLAGS_MULTIPROC) != 0)
                        {
                            l_sb.Append(GetProcessId(l_traceEntry));
                            l_sb.Append(' ');
                        }
                        if ((l_hdrFlags & IBinfil.BINFILHDR_FLAGS_APPDOMAINS) != 0)
                        {
                            l_sb.Append(GetAppDomain(l_traceEntry));
                            l_sb.Append(' ');
                        }

                        pid = GetProcessId(l_traceEntry);
                        l_sb.Append(pid);
                        l_sb.Append(' ');
                        
                        ThreadInfo threadInfo = GetThread(l_traceEntry);
                        if (threadInfo == null)
                        {
                            l_sb.Append("????");
                        }
                        else
                        {
                            l_sb.Append(threadInfo.Id);
                        }
                        l_sb.Append(' ');

                        l_compStr = GetEventAnnotation(l_traceEntry);
                        if (l_compStr == null)
                        {
                            l_compStr = GetEvent(l_traceEntry);
                        }
                        l_sb.Append(l_compStr);
                        l_sb.Append(' ');

                        l_sb.Append(GetTraceDataAnnotation(l_traceEntry, l_sbData, l_fieldValue));

                        // Convert to a string
                        l_eventStr = l_sb.ToString();
                        if (!l_findCriteria.CaseSensitive)
                        {
                            // change to lower case if case insensitive
                            l_eventStr = l_eventStr.ToLower();
                        }

                        if (l_eventStr.Contains(l_searchTerm))
                        {
                            l_findCriteria.Result = FindResult.Found;

                            // return
                            if (l_findCriteria.TreeSearch)
                            {
                                l_findCriteria.Row = node.RowNumber;
                            }
                            else
                            {
                                l_findCriteria.Row = l_viewRecordIndex;
                            }
                            break;
                        }
                    }
                }
                catch (Exception)
                {
                    l_findCriteria.Result = FindResult.Cancelled;
                }
                // The flag is cleared before the completion callback, so Restart and Finish stop
                // waiting as soon as the search ends.
                _searchInProgress = false;

                FireFindComplete(l_findCriteria);
            });
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Handles the queued request as specified
        /// </summary>
        /// <param name="p_request">the queued request</param>
        /// <param name="p_traceRecordInfo">used to parse trace records</param>
        private void ProcessQueuedRequest(ModelRequest p_request, TraceRecordInfo p_traceRecordInfo)
        {

            ModelRequestType modelRequestType = p_request.Type;
            if (modelRequestType == ModelRequestType.FindRecord)
            {
                HandleFindRequest(p_traceRecordInfo, (FindRecordRequest)p_request);
            }
            else if (modelRequestType == ModelRequestType.GetRecord)
            {
                GetRecordRequest grr = (GetRecordRequest)p_request;
                ReadTraceRecord(p_traceRecordInfo, (int)grr.Id, _traceEntryCache, _traceEntryCacheStrongRefs, MAX_STRONG_REFS, false);
            }
        }

        /// <summary>
        /// Reads the next record from the trace file.
        /// </summary>
        /// <param name="p_fstream">FileStream to read from</param>
        /// <returns>a byte[] with the record in it, or null if the next record could not be read
        /// because the end of the file has been reached, or there was an IO error</returns>
        private byte[] ReadTraceRecord(TraceRecordInfo p_traceRecordInfo, FileStream p_fstream)
        {
            byte[] re = null;

            byte[] buf = p_traceRecordInfo.GetRecBuf();

            long seekpos = p_traceRecordInfo.GetFilePointer(); // save the location of this record

            int tot = 0;
            int reclen = 0;

            p_traceRecordInfo.SetRecPointer(seekpos);

            BigDecimal bnTemp;

            // Header flag 16 means each record is preceded by a machine index of one byte, or two
            // bytes when the top bit of the first byte is set. Example: bytes 0x81 0x05 give
            // machine (1 << 8) | 5 = 261.
            if ((_hdr.GetFlags() & IBinfil.BINFILHDR_FLAGS_MACHINEID_PREFIX) != 0)
            {
                int trId = 0;
                if (p_fstream.Read(buf, 0, 1) != 1)
                {
                    // On a short read the stream is moved back to the last good position, so a
                    // file that is still being written can be read again from the same record once
                    // more bytes arrive.
                    p_fstream.Seek(seekpos, SeekOrigin.Begin);
                    re = null; // eof
                    return re;
                }
                trId = buf[0] & 0x7f;
                bnTemp = BigDecimal.Add(BigDecimal.LoadLong(seekpos), BigDecimal.LoadUInt(1));
                seekpos = BigDecimal.GetLong(bnTemp, 18, 0);
                if ((buf[0] & 128) != 0)
                {
                    if (p_fstream.Read(buf, 1, 1) != 1)
                    {
                        p_fstream.Seek(p_traceRecordInfo.GetRecPointer(), SeekOrigin.Begin);
                        re = null; // eof
                        return re;
                    }
                    trId = (trId << 8) | buf[1];
                    bnTemp = BigDecimal.Add(BigDecimal.LoadLong(seekpos), BigDecimal.LoadUInt(1));
                    seekpos = BigDecimal.GetLong(bnTemp, 18, 0);
                }
                p_traceRecordInfo.SetMachineIndex(trId);
            }
            else
            {
                p_traceRecordInfo.SetMachineIndex(0);
            }

            tot = 0;
            reclen = 2;

            if (p_fstream.Read(buf, tot, reclen) != reclen)
            {
                p_fstream.Seek(p_traceRecordInfo.GetRecPointer(), SeekOrigin.Begin); // file mightve been updated - keep trying to read from here
                re = null;
            }
            else
            {
                bnTemp = BigDecimal.Add(BigDecimal.LoadLong(seekpos), BigDecimal.LoadInt(reclen));
                seekpos = BigDecimal.GetLong(bnTemp, 18, 0);
                tot = 2;
                reclen = Util.GetX2COMPX(buf, 0);

                if (reclen > buf.Length)
                {
                    byte[] tmpBuf = null;
                    // An oversized record gets a new buffer with 256 bytes to spare, which is kept
                    // through SetRecBuf so that a run of slightly growing records does not
                    // reallocate every time.
                    long len = reclen + 256;
                    tmpBuf = new byte[len];
                    tmpBuf[0] = buf[0];
                    tmpBuf[1] = buf[1];
                    buf = tmpBuf;
                    p_traceRecordInfo.SetRecBuf(buf);
                }

                p_traceRecordInfo.SetRecLength(reclen);
                reclen -= 2; // we have already read the length

                if (reclen > 0)
                {
                    if (p_fstream.Read(buf, tot, reclen) != reclen)
                    {
                        // Back to the start of this partial record, its machine-index prefix
                        // included, so it is read again whole once more bytes arrive.
                        p_fstream.Seek(p_traceRecordInfo.GetRecPointer(), SeekOrigin.Begin);
                        re = null;
                        return re;
                    }
                    else
                    {
                        bnTemp = BigDecimal.Add(BigDecimal.LoadLong(seekpos), BigDecimal.LoadInt(reclen));
                        seekpos = BigDecimal.GetLong(bnTemp, 18, 0);
                    }
                }
                // From here the file pointer points just past this record, which is where the next
                // sequential read starts.
                p_traceRecordInfo.SetFilePointer(seekpos); // save off latest seek pos - this points at the record just read in
                re = buf; // everything ok
            }
            return re;
        }

        /// <summary>
        /// Gets a trace record from a restricted range in the file
        /// </summary>
        /// <param name="p_traceRecordInfo">used to parse trace records</param>
        /// <param name="p_key">is the recNo</param>
        /// <param name="p_traceEntryCache">cache of weak references to the trace entries read</param> 
        /// <param name="p_traceEntryCacheStrongRefs">strong references to the most recently read trace entries</param>
        /// <param name="p_maxStrongRefs">maximum number of strong references to place into _traceEntryCacheStrongRefs</param> 
        /// <param name="p_find">true if this find will use _findPos rather than _pos</param>
        /// <returns>the trace entry read, or null if it could not be read</returns>
        private TraceEntry ReadTraceRecord(TraceRecordInfo p_traceRecordInfo, int p_key,
            IDictionary<long, WeakReference> p_traceEntryCache, IList<StrongCachedTraceEntry> p_traceEntryCacheStrongRefs, int p_maxStrongRefs, Boolean p_find = false)
        {
            TraceEntry te = null;

            try
            {
                // find out requested initialPos
                long initialPos = 0;
                FileStream fstream = _raFile;
                if (p_find)
                {
                    fstream = _findFile;
                }
                int currentKey = p_key;
                int currentPos = 0;
                int cacheIndex = 0;
                StrongCachedTraceEntry stce = null;
                TraceRecordLocation trl = null;
                int lastRecNo = 0;
                TraceRecordLocation ltrl = null;

                // create a buffer for the record
                if (p_traceRecordInfo == null)
                {
                    p_traceRecordInfo = new TraceRecordInfo(null);
                    byte[] buf = new byte[4096];
                    p_traceRecordInfo.SetRecBuf(buf);
                }

                // The find path takes _filePointerFind, and the view path takes _filePointer, as
                // the starting position. Only the sequential branch uses this value, because the
                // random branch overwrites it from the saved location.
                if (p_find)
                {
                    lastRecNo = this._lastRecnoFind;
                    ltrl = this._lastTraceRecordLocationFind;
                    initialPos = this._filePointerFind;
                }
                else
                {
                    lastRecNo = this._lastRecno;
                    ltrl = this._lastTraceRecordLocation;
                    initialPos = this._filePointer;
                }

                // If the previous read on this stream was the record just before this one, the
                // read carries on from the last location and skips the index lookup.
                if (lastRecNo == (currentKey - 1))
                {

                    // sequentual
                    currentPos = currentKey;
                    cacheIndex = currentKey;
                    p_traceRecordInfo.SetTraceRecordLocation(ltrl);
                }
                else
                {
                    // setup for what were going to be random - read this all in
                    TraceRecordLocation searchTrl = new TraceRecordLocation();
                    searchTrl.SetRecNo(p_key);
                    cacheIndex = _filePointers.BinarySearch(searchTrl, new TraceRecordComparer());
                    if (cacheIndex < 0)
                    {
                        // BinarySearch returns the complement of the insertion point when the key
                        // is missing. -cacheIndex - 2 turns that into the index of the nearest
                        // saved location below the key. Example: a result of -4 means an insertion
                        // point of 3, so entry 2 is used and reading runs forward from there.
                        cacheIndex = -cacheIndex - 2;
                    }
                    trl = _filePointers[cacheIndex];
                    p_traceRecordInfo.SetTraceRecordLocation((TraceRecordLocation)trl.Clone());
                    initialPos = p_traceRecordInfo.GetRecPointer();
                    fstream.Seek(initialPos, SeekOrigin.Begin);
                    currentPos = p_traceRecordInfo.GetRecNo();
                    if (currentPos != currentKey)
                    {
                        // When the saved location is below the wanted record, p_key follows
                        // currentPos. The loop then reads forward until currentPos equals
                        // currentKey, and the cache is keyed on the record that was actually
                        // wanted.
                        p_key = currentPos; // report downgraded position
                    }
                }

                p_traceRecordInfo.SetFilePointer(initialPos);

                bool locked_ = false;
                try
                {
                    System.Threading.Monitor.Enter(p_traceEntryCache);
                    locked_ = true;

                    while (true)
                    {

                        if (ReadTraceRecord(p_traceRecordInfo, fstream) == null)
                        {
                            // A short read here means the record is not yet complete on disk. The
                            // catch below turns this into a null return, and find retries that
                            // with growing waits.
                            throw new IOException("Error reading record ", cacheIndex);
                        }

                        int type = p_traceRecordInfo.GetRecType();
                        if (type == 3 || type == 4)
                        {
                            try
                            {
                                te = CreateTraceEvent(p_traceRecordInfo, new FieldValue(), currentPos, false);
                            }
                            catch (Exception e)
                            {
                                ConsoleIO.WriteLine(e.StackTrace);
                            }
                            if (currentPos == currentKey)
                            {

                                // add returned record/file cache entry

                                try
                                {
                                    if (!p_traceEntryCache.ContainsKey(p_key))
                                    {

                                        // The strong references form a FIFO of size
                                        // p_maxStrongRefs. When it is full, the oldest holder is
                                        // reused: its record is dropped from the weak cache and
                                        // the holder is given the new entry.
                                        if (p_traceEntryCacheStrongRefs.Count == p_maxStrongRefs)
                                        {
                                            // oldest entry must not have been accessed - its safe to remove it from cache
                                            stce = p_traceEntryCacheStrongRefs[0];
                                            try
                                            {
                                                p_traceEntryCache.Remove(stce.RecNo);
                                            }
                                            catch (Exception e)
                                            {
                                                ConsoleIO.WriteLine(e.StackTrace);
                                            }
                                            p_traceEntryCacheStrongRefs.RemoveAt(0);
                                        }
                                        else
                                        {
                                            stce = new StrongCachedTraceEntry();
                                        }
                                        stce.RecNo = p_key;
                                        stce.TraceEntry = te;
                                        p_traceEntryCacheStrongRefs.Add(stce);
                                        p_traceEntryCache[p_key] = new WeakReference(te);
                                    }
                                }
                                catch (Exception e)
                                {
                                    ConsoleIO.WriteLine(e.StackTrace);
                                }

                                // update last file pos
                                if (p_find)
                                {
                                    this._lastRecnoFind = currentPos;
                                    this._lastTraceRecordLocationFind = p_traceRecordInfo.GetTraceRecordLocation();
                                    this._filePointerFind = p_traceRecordInfo.GetFilePointer();
                                }
                                else
                                {
                                    this._lastRecno = currentPos;
                                    this._lastTraceRecordLocation = p_traceRecordInfo.GetTraceRecordLocation();
                                    this._filePointer = p_traceRecordInfo.GetFilePointer();
                                }
                                break;
                            }
                            else
                            {
                                // keep looking - dont add to cache (we did earlier just on chance)
                                currentPos++;
                                p_key = currentPos;
                            }
                        }
                    }
                }
                finally
                {
                    if (locked_)
                    {
                        System.Threading.Monitor.Exit(p_traceEntryCache);
                    }
                }


                // Only view reads announce the loaded entry with event 4. Find reads stay silent
                // so the visible rows are not disturbed.
                if (!p_find)
                {

                    // Tell listeners about this extracted event...
                    bool locked__ = false;
                    try
                    {
                        System.Threading.Monitor.Enter(_observer);
                        locked__ = true;

                        foreach (IModelObserver client in _observer)
                        {
                            client.ModelChange(new ChangeEvent(4, te, currentPos));
                        }
                    }
                    finally
                    {

                        if (locked__)
                        {
                            System.Threading.Monitor.Exit(_observer);
                        }
                    }
                }

            }
            catch (Exception e)
            {
                ConsoleIO.WriteLine(e.StackTrace);
            }
            return te;
        }

        /// <summary>
        /// Adds the specified observer
        /// </summary>
        /// <param name="p_observer">the observer</param>
        public virtual void AddObserver(IModelObserver p_observer)
        {
            lock (_observer)
            {
                if (!_observer.Contains(p_observer))
                {
                    _observer.Add(p_observer);
                }
            }
        }

        /// <summary>
        /// Enable or Disables the trace file is an active trace file
        /// </summary>
        /// <param name="p_enableActiveTraceFile">Enable the active trace file true or false</param>
        public virtual void EnableActiveTraceFile(Boolean p_enableActiveTraceFile)
        {
            this._activeTraceFile = p_enableActiveTraceFile;
            // Turning active mode off marks the load as complete, so the loop idles instead of
            // polling.
            this._loadComplete = !p_enableActiveTraceFile;
            _wakeupFileProcessing.Set();
        }

        /// <summary>
        /// Queues a request for the Model to handle
        /// </summary>
        /// <param name="p_request">the request to be added to the request queue</param>
        public virtual void EnqueueRequest(ModelRequest p_request)
        {
            lock (_requestQueue)
            {
                _requestQueue.Enqueue(p_request);
                // PulseAll wakes any Monitor waiters, and Set wakes the processing thread if it is
                // waiting on the file.
                System.Threading.Monitor.PulseAll(_requestQueue);
                _wakeupFileProcessing.Set();
            }
        }

        /// <summary>
        /// Queues a request to  find or continue to search for trace records matching the find criteria
        /// </summary>
        /// <param name="p_findCriteria">the FindCriteria</param>
        public virtual void Find(FindCriteria p_findCriteria)
        {
            EnqueueRequest(new FindRecordRequest(p_findCriteria));
        }

        /// <summary>
        /// Gets the app domain from the specified trace event
        /// </summary>
        /// <param name="p_traceEntry">trace event</param>
        /// <returns> app domain for the specified trace event or 0 if event does not contain this information</returns> 
        public virtual int GetAppDomain(TraceEntry p_traceEntry)
        {
            int appDomain;
            int appDomainId = 0;
            int appDomainIndex = p_traceEntry.GetAppDomainIndex();
            lock (_appDomainIds)
            {
                if (appDomainIndex < _appDomainIds.Count)
                {
                    Byte[] appDomainBytes = _appDomainIds[appDomainIndex];
                    appDomainId = Util.GetX4COMPX(appDomainBytes, 0);
                }
                else
                {
                    appDomainId = 0;
                }
            }

            appDomain = appDomainId;
            return appDomain;
        }

        /// <summary>
        /// Gets the command line from the specified trace event
        /// </summary>
        /// <param name="p_traceEntry">trace event</param>
        /// <returns>the command line for the specified trace event</returns> 
        public virtual String GetCommandLine(TraceEntry p_traceEntry)
        {
            String commandLine;
            ProcessInfo processInfo = GetProcess(p_traceEntry);
            commandLine = processInfo.GetCommandLine();
            return commandLine;
        }

        /// <summary>
        /// Gets the component name/event text for the specified trace event, or null if this information is not available for the event
        /// </summary>
        /// <param name="p_traceEntry">trace event</param>
        /// <returns>the component name/event text for the specified trace event</returns> 
        public virtual IComponentAnnotations GetComponentAnnotation(TraceEntry p_traceEntry)
        {
            return (ComponentAnnotation)_componentAnnotation[p_traceEntry.GetNameIndex()];
        }

        /// <summary>
        /// Gets the event id for the specified trace event
        /// </summary>
        /// <param name="p_traceEntry">trace event</param>
        /// <returns> the event id for the specified trace event</returns> 
        public virtual String GetEvent(TraceEntry p_traceEntry)
        {
            return p_traceEntry.GetEventId().ToString();
        }

        /// <summary>
        /// Gets the verbose event text for the specified trace event, if this information is not available the eventId
        /// </summary>
        /// <param name="p_traceEntry">trace event</param>
        /// <returns> the verbose event text for the specified trace event, if this information is not available the eventId</returns> 
        public virtual String GetEventAnnotation(TraceEntry p_traceEntry)
        {
            String re;
            IComponentAnnotations comp = GetComponentAnnotation(p_traceEntry);
            re = comp.GetEventAnnotationString(p_traceEntry.GetEventId());
            return re;
        }

        /// <summary>
        /// Adds the Machine to the model, or returns the existing machine if it already exists. 
        /// </summary>
        /// <param name="p_machineName">the name of the machine</param>
        /// <returns>the machine info object</returns>
        public virtual MachineInfo AddMachine(String p_machineName)
        {
            MachineInfo re;
            lock (_machines)
            {
                foreach (MachineInfo machine in _machines)
                {
                    if (machine.Name.CompareTo(p_machineName) == 0)
                    {
                        re = machine;
                        return re;
                    }
                }

                MachineInfo newMachine = new MachineInfo(this, p_machineName);
                _machines.Add(newMachine);
                re = newMachine;

            }
            return re;
        }

        /// <summary>
        /// Gets the machine name from the specified trace event, or null if this information is not available for the event
        /// </summary>
        /// <param name="p_traceEntry">trace event</param>
        /// <returns>the machine name for the specified trace event</returns> 
        public virtual String GetMachineName(TraceEntry p_traceEntry)
        {
            String name = null;
            if (p_traceEntry != null)
            {
                int machineIndex = p_traceEntry.GetMachineIndex();
                if (machineIndex >= 0 && machineIndex < _machines.Count)
                {
                    name = _machines[machineIndex].Name;
                }
                else
                {
                    name = "????";
                }
            }
            else
            {
                name = _hdr.GetMachineName();
            }

            return name;
        }

        /// <summary>
        /// Gets the operating System from the trace file header
        /// </summary>
        /// <returns>the operating System of the trace file</returns> 
        public virtual String GetOperatingSystem()
        {
            return _hdr.GetOperatingSystem();
        }

        /// <summary>
        /// Gets the process id from the specified trace event
        /// </summary>
        /// <param name="p_traceEntry">trace event</param>
        /// <returns>the process id for the specified trace event</returns> 
        public virtual long GetProcessId(TraceEntry p_traceEntry)
        {
            long processId;
            Byte[] pId = null;
            pId = GetProcess(p_traceEntry).GetProcessId();
            if (pId.Length == 8)
            {
                processId = Util.GetX8COMPX(pId, 0);
            }
            else
            {
                processId = Util.GetX4COMPX(pId, 0);
            }
            return processId;
        }

        /// <summary>
        /// Gets the RunUnit id from the specified trace event
        /// </summary>
        /// <param name="p_traceEntry">trace event</param>
        /// <returns>the run unit for the specified trace event, or 0 if not found</returns> 
        public virtual long GetRunUnit(TraceEntry p_traceEntry)
        {
            long runUnit;
            long runUnitId = 0;
            int runUnitIndex = p_traceEntry.GetRunUnitIndex();
            lock (_runUnitIds)
            {
                if (runUnitIndex < _runUnitIds.Count)
                {
                    Byte[] runUnitBytes = _runUnitIds[runUnitIndex];
                    int len = runUnitBytes.Length;
                    if (len == 8)
                    {
                        runUnitId = Util.GetX8COMPX(runUnitBytes, 0);
                    }
                    else if (len == 4)
                    {
                        runUnitId = Util.GetX4COMPX(runUnitBytes, 0);
                    }
                    else if (len == 2)
                    {
                        runUnitId = Util.GetX2COMPX(runUnitBytes, 0);
                    }
                    else
                    {
                        runUnitId = runUnitBytes[0];
                    }
                }
                else
                {
                    runUnitId = 0;
                }
            }
            runUnit = runUnitId;
            return runUnit;
        }

        /// <summary>
        /// Gets the thread from the specified trace event
        /// </summary>
        /// <param name="p_traceEntry">trace event</param>
        /// <returns>the thread for the specified trace event, or null if not found</returns> 
        public virtual ThreadInfo GetThread(TraceEntry p_traceEntry)
        {
            ThreadInfo re;
            int tpIndex = p_traceEntry.GetThreadIndex();
            lock (_threads)
            {
                if (tpIndex >= 0 && tpIndex < _threads.Count)
                {
                    re = _threads[tpIndex];
                    return re;
                }
            }
            re = null;
            return re;
        }

        /// <summary>
        /// Gets the verbose trace data for the specified trace event
        /// </summary>
        /// <param name="p_traceEntry">trace event</param>
        /// <returns>the verbose trace data for the specified trace event</returns> 
        public virtual String GetTraceDataAnnotation(TraceEntry p_traceEntry)
        {
            return GetTraceDataAnnotation(p_traceEntry, new StringBuilder(256), new FieldValue());
        }

        /// <summary>
        /// Gets the verbose string for the specified trace data item
        /// </summary>
        /// <param name="p_traceEntry">the entry containing the argument</param>
        /// <param name="p_argId">the argument</param>
        /// <param name="p_traceData">the trace data</param>
        /// <returns> the verbose argument for the specified trace data item, or null if no such information is available</returns>
        public virtual String GetTraceDataAnnotation(TraceEntry p_traceEntry, int p_argId, IList<FieldValue> p_traceData)
        {
            StringBuilder re = new StringBuilder(128);
            re.Append('[');
            re.Append(p_argId.ToString());
            re.Append(']');
            IArgumentAnnotation arg = null;
            IComponentAnnotations comp = GetComponentAnnotation(p_traceEntry);
            IEventAnnotation eventInfo = comp.GetEventAnnotation(p_traceEntry.GetEventId());
            if (eventInfo != null)
            {
                arg = eventInfo.GetArgumentAnnotation(p_argId);
                if (arg != null)
                {
                    String argText = arg.GetArgumentAnnotation(p_traceData);
                    if (argText != null && argText.Length != 0)
                    {
                        String desc = arg.GetArgumentDescription();
                        re.Append(' ');
                        if (desc.CompareTo(argText) != 0)
                        {
                            String itemDescFormat = arg.GetTraceDataItemDescriptionFormat();
                            if (itemDescFormat != null)
                            {
                                argText = itemDescFormat.Replace("{description}", argText);
                            }
                        }
                        re.Append(argText);
                    }
                }
            }
            return re.ToString();
        }

        /// <summary>
        /// Gets the verbose string for the specified trace data. Use {0}...{n-1} to indicate arguments, and {d} to indicate data
        /// Once the trace data is extracted from the annotation file the string may look like this: [5] "reset [[ComponentName]]". where 
        /// "reset" is the captured reason, "[5]" is the argument id, and "ComponentName" is the unformatted component meaning (text)
        /// </summary>
        /// <param name="p_traceEntry">trace event</param>
        /// <param name="p_annotation">the annotation</param>
        /// <param name="p_value">used to store values when processing the annotation</param>
        /// <returns> the verbose string for the specified trace data</returns> 
        public virtual String GetTraceDataAnnotation(TraceEntry p_traceEntry, StringBuilder p_annotation, FieldValue p_value)
        {

            string re;
            byte[] buf = p_traceEntry.GetTraceData();
            if (buf == null || buf.Length == 0)
            {
                re = " ";
            }
            else
            {
                IComponentAnnotations comp = GetComponentAnnotation(p_traceEntry);
                IEventAnnotation eventInfo = comp.GetEventAnnotation(p_traceEntry.GetEventId());
                String descFmt = null;
                Exception ex = null;
                p_annotation.Length = 0;
                if (eventInfo != null)
                {
                    descFmt = eventInfo.GetTraceDataDescriptionFormat();
                    if (descFmt != null)
                    {
                        try
                        {
                            IArgumentAnnotation arg = null;
                            int i = 0;
                            int k = 0;
                            bool matchFlag = false;
                            int fieldIndex = 0;
                            int type = 0;
                            int current = 0;
                            int param = 0;
                            string str = null;
                            IList<FieldValue> fv = GetTraceDataArray(p_traceEntry);
                            byte fmtFieldTypemask = 0;
                            current = 0;
                            while (true)
                            {
                                // Placeholders have the form {n.description} or {n.data}, where n
                                // indexes the parsed trace data. An unknown numbered field gives
                                // "????", and text in braces that does not start with a number is
                                // copied unchanged.
                                param = descFmt.IndexOf('{', current);
                                if (param != -1)
                                {
                                    if (current != param)
                                    {
                                        p_annotation.Append(descFmt.Substring(current, param-current));
                                    }
                                    i = descFmt.IndexOf('}', param);
                                    if (i == -1)
                                    {
                                        break;
                                    }
                                    str = descFmt.Substring(param + 1, i - param - 1);
                                    matchFlag = false;
                                    k = str.IndexOf('.');
                                    if (k != -1 && Util.GetNumeric(str.Substring(0, k), out fieldIndex) && fieldIndex >= 0)
                                    {
                                        str = str.Substring(k + 1);
                                        if (fieldIndex < fv.Count)
                                        {
                                            if (String.Compare(str, "description", true) == 0)
                                            {
                                                arg = eventInfo.GetArgumentAnnotation(fieldIndex);
                                                str = arg != null ? arg.GetArgumentAnnotation(fv) : null;
                                                if (str != null)
                                                {
                                                    matchFlag = true;
                                                    p_annotation.Append(str);
                                                }
                                            }
                                            else if (String.Compare(str, "data", true) == 0)
                                            {
                                                matchFlag = true;
                                                p_value = fv[fieldIndex];
                                                fmtFieldTypemask = 16;
                                                // 16 shifted right by 4 is 1. Fields of type 1 are
                                                // shown in quotes, and an empty one shows as "".
                                                fmtFieldTypemask = (byte)(((uint)fmtFieldTypemask) >> 4);

                                                if (p_value.GetFieldType() == fmtFieldTypemask)
                                                {
                                                    type = p_value.GetVallen();
                                                    p_annotation.Append('"');
                                                    if (type > 0)
                                                    {
                                                        p_annotation.Append(p_value.GetValueString());
                                                    }
                                                    p_annotation.Append('"');
                                                }
                                                else
                                                {
                                                    p_annotation.Append(p_value.GetValueString());
                                                }
                                            }
                                        }

                                        if (!matchFlag)
                                        {
                                            p_annotation.Append("????");

                                        }
                                    }
                                    else
                                    {
                                        p_annotation.Append(descFmt.Substring(param, i - param + 1));
                                    }
                                    current = i + 1;
                                }
                                else
                                {
                                    break;
                                }
                            }
                            if (current < descFmt.Length)
                            {
                                p_annotation.Append(descFmt.Substring(current));
                            }
                        }
                        catch (Exception x)
                        {
                            ex = x;
                            p_annotation.Append(Util.TEXT_FIELD_CORRUPTION);
                        }
                        re = p_annotation.ToString();
                        return re;
                    }
                }
                byte fmtTextFieldTypemask = 0;
                int pos = 0;
                int max = buf.Length;
                string sTemp = null;
                try
                {
                    while (pos < max)
                    {
                        if (pos != 0)
                        {
                            p_annotation.Append(' ');
                        }
                        pos = p_value.SetValueFromDescriptor(buf, pos);
                        fmtTextFieldTypemask = 16;
                        fmtTextFieldTypemask = (byte)(((uint)fmtTextFieldTypemask) >> 4);
                        if (p_value.GetFieldType() == fmtTextFieldTypemask)
                        {
                            p_annotation.Append('"');
                            if (p_value.GetVallen() != 0)
                            {
                                p_annotation.Append(p_value.GetValueString());
                            }
                            p_annotation.Append('"');
                        }
                        else
                        {
                            sTemp = p_value.GetValueString();
                            if (sTemp.Length > 0)
                            {
                                p_annotation.Append(sTemp);
                            }
                            else
                            {
                                p_annotation.Append("<Unknown>");
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    ex = e;
                    p_annotation.Append(Util.TEXT_FIELD_CORRUPTION);
                }

                // An empty result gives "???", so the view never shows a blank data column.
                if (p_annotation.Length == 0)
                {
                    re = "???";
                }
                else
                {
                    re = p_annotation.ToString();
                }
            }

            return re;
        }

        /// <summary>
        /// Gets the tracedata array of strings for the specified trace event
        /// </summary>
        /// <param name="p_traceEntry">trace event</param>
        /// <returns>the tracedata array of <see cref="FieldValue"/> 's</returns>
        public virtual IList<FieldValue> GetTraceDataArray(TraceEntry p_traceEntry)
        {
            IList<FieldValue> re;
            byte[] buf = p_traceEntry.GetTraceData();
            // Returns null, not an empty list, when the event has no trace data.
            if (buf == null || buf.Length == 0)
            {
                re = null;
            }
            else
            {
                IList<FieldValue> list = null;
                list = new List<FieldValue>();
                int pos = 0;
                int max = buf.Length;
                FieldValue fieldValue = null;
                while (pos < max)
                {
                    fieldValue = new FieldValue(buf, pos);
                    pos = fieldValue.SetValueFromDescriptor(buf, pos);
                    list.Add(fieldValue);
                }
                re = list;
            }
            return re;
        }

        /// <summary>
        /// Gets the trace date from the specified trace event
        /// </summary>
        /// <param name="p_traceEntry">trace event</param>
        /// <returns>the trace date of the process of the specified trace event</returns> 
        public virtual String GetTraceDate(TraceEntry p_traceEntry)
        {
            return GetProcess(p_traceEntry).GetTraceDate();
        }

        /// <summary>
        /// Gets the trace event of the specified index
        /// </summary>
        /// <param name="p_index">index</param>
        /// <returns>trace event specified to retrieve or null if that index doesnt have one</returns>
        public virtual TraceEntry GetTraceEntry(int p_index, bool p_noRefresh)
        {
            TraceEntry re;
            TraceEntry te = null;
            // Only cached entries are returned. A miss queues a background read unless p_noRefresh
            // is set, and the loaded entry arrives later through event 4.
            if (p_index < _numRecordsInTraceFile)
            {
                lock (_traceEntryCache)
                {
                    if (_traceEntryCache.ContainsKey(p_index))
                    {
                        te = (TraceEntry)_traceEntryCache[p_index].Target;
                    }
                    else
                    {
                        te = null;
                    }
                }

                if (te == null && !p_noRefresh)
                {
                    EnqueueRequest(new GetRecordRequest(p_index, this));
                }
            }
            else
            {
                te = null;
            }
            re = te;
            return re;
        }

        /// <summary>
        /// gets the trace Time from the specified trace event
        /// </summary>
        /// <param name="p_traceEntry">trace event</param>
        /// <returns>the trace time of the process of the specified trace event</returns> 
        public virtual String GetTraceTime(TraceEntry p_traceEntry)
        {
            return GetProcess(p_traceEntry).GetTraceTime();
        }

        public virtual bool HasAppDomains()
        {
            return !((_hdr.GetFlags() & IBinfil.BINFILHDR_FLAGS_APPDOMAINS) == 0);
        }

        /// <summary>
        /// Determines if the file has finished loading.
        /// </summary>
        /// 
        /// <returns> true if file has finished loading.</returns>
        public virtual bool IsLoadComplete()
        {
            return _loadComplete;
        }

        /// <summary>
        /// Removes the specified observer
        /// </summary>
        /// <param name="p_observer">the observer </param>
        public virtual void RemoveObserver(IModelObserver p_observer)
        {
            lock (_observer)
            {
                _observer.Remove(p_observer);
            }
        }

        public virtual MachineInfo NextMachine(MachineInfo p_machine)
        {
            MachineInfo nextMachine;
            lock (_machines)
            {
                // IndexOfKey gives -1 for an unknown name, so +1 then returns the first machine.
                int index = _sortedMachines.IndexOfKey(p_machine.Name) + 1;
                if (index < _sortedMachines.Count)
                {
                    nextMachine = _sortedMachines.Values[index];
                }
                else
                {
                    nextMachine = null;
                }
            }

            return nextMachine;
        }

        public virtual MachineInfo PrevMachine(MachineInfo p_machine)
        {
            MachineInfo prevMachine;
            lock (_machines)
            {
                int index = _sortedMachines.IndexOfKey(p_machine.Name) - 1;
                if (index >= 0)
                {
                    prevMachine = _sortedMachines.Values[index];
                }
                else
                {
                    prevMachine = null;
                }
            }
            return prevMachine;
        }

        /// <summary>
        /// Gets the process from the specified trace event
        /// </summary>
        /// <param name="p_traceEntry">trace event</param>
        /// <returns>the process for the specified trace event</returns> 
        public virtual ProcessInfo GetProcess(TraceEntry p_traceEntry)
        {
            return GetProcess(p_traceEntry.GetProcessIndex());
        }

        /// <summary>
        /// Gets a process from the index
        /// </summary>
        /// <param name="p_processIndex">internal index</param>
        /// <returns>the process specified by p_processIndex</returns>
        public virtual ProcessInfo GetProcess(int p_processIndex)
        {
            ProcessInfo re;
            lock (_processInfo)
            {
                if (p_processIndex >= 0 && p_processIndex < _processInfo.Count)
                {
                    re = _processInfo[p_processIndex];
                }
                else
                {
                    re = null;
                }
            }

            return re;
        }
        /// <summary>
        /// Gets the machine from the specified trace event
        /// </summary>
        /// <param name="p_traceEntry">trace event</param>
        /// <returns>the machine for the specified trace event</returns> 
        public virtual MachineInfo GetMachine(TraceEntry p_traceEntry)
        {
            MachineInfo re;
            int maIndex = p_traceEntry.GetMachineIndex();
            lock (_machines)
            {
                if (maIndex >= 0 && maIndex < _machines.Count)
                {
                    re = _machines[maIndex];
                    return re;
                }
                else
                {
                    re = _machines[maIndex];
                    return re;
                }
            }
        }

        public virtual MachineInfo GetMachine(String p_machineName)
        {
            MachineInfo mach;
            lock (_sortedMachines) { mach = _sortedMachines[p_machineName]; }
            return mach;
        }

        public virtual ITreeItem ItemAtRow(int p_rowNumber)
        {
            ITreeItem re;
            lock (_sortedMachines)
            {
                int currentRow = 0;
                for (int i = 0; i < _sortedMachines.Count; i++)
                {
                    MachineInfo mach = _sortedMachines.Values[i];
                    // Each machine takes one row plus its visible children. The offset is relative
                    // to the start row of the machine.
                    ITreeItem item = mach.ChildAtRowOffset(p_rowNumber - currentRow);
                    if (item != null)
                    {
                        re = item;
                        return re;
                    }
                    currentRow += mach.NumVisibleChildren + 1;
                }

            }

            re = null;
            return re;
        }

        public virtual int MachineRowNumber(MachineInfo p_machine)
        {
            int index;
            lock (_sortedMachines)
            {
                int i = 0, rows = 0;
                while (i < _sortedMachines.Count && _sortedMachines.Values[i] != p_machine)
                {
                    rows += _sortedMachines.Values[i].NumVisibleChildren + 1;
                    i++;
                }
                index = rows;
            }
            return index;
        }

        public virtual IList<MachineInfo> Machines
        {
            get
            {
                return _sortedMachines.Values;
            }
        }

        /// <summary>
        /// Gets whether the trace file is an active trace file
        /// </summary>
        public virtual bool IsActiveTracingEnabled
        {
            get { return _activeTraceFile; }
        }

        /// <summary>
        /// Gets the index of the rows in the filtered view, or null if there is no filter
        /// </summary>
        public virtual MainViewIndex MainIndex
        {
            get { return _mainIndex; }
        }

        /// <summary>
        /// Gets or sets the temp folder to store all temporary index files in
        /// </summary>
        public virtual String TempFolder
        {
            get { return _tempFolder; }
            set { _tempFolder = value; }
        }

        /// <summary>
        /// Gets whether a find is currently in progress
        /// </summary>
        public virtual bool SearchInProgress
        {
            get { return _searchInProgress; }
        }
    }
}
