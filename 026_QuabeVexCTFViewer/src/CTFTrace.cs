using System;
using System.Threading;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace QuabeVex.CTF.Viewer
{
  /// <summary>
  /// This class provides a container for a CTF Trace file.
  /// </summary>
  public class CTFTrace : ICTFCacheDeserializer
  {
    private bool _fileWatch = false;

    // All CTF Records found in trace file.
    private CTFRecordAddressTable _recordAddressTable = null;

    /// <summary>
    /// Indicates the number of lines that have been written to .CTF or when loaded from .CTF
    /// the number of line found in .CTF
    /// </summary>
		public int LineCount = 0;

    // Maintain the location where the source trace data is retrieved from.
    private string _sourceLocation = "Unknown source location";
    // Maintain optional annotation information to link a component name to 
    // URLs previously retreived.
    private static XmlSerializer _deserializer = new XmlSerializer(typeof(CTFComponentAnnotation));

    // Optimization to notify caller that there is no annotation file.
    private static Hashtable _notFoundAnnotations = new Hashtable();
    // Optimization to store previously found annotation files to avoid XML file retrieval and deserialization.
    private static Hashtable _annotationFiles = new Hashtable();

    // All component records found within the CTF trace file.
    private Hashtable _componentRecords = new Hashtable();
    // There is only one header record, so store it in a special location.
    private CTFHeaderRecord _header = null;

    // All trace records found within the CTF trace file.
    private List<CTFTraceRecord> _traceRecords = new List<CTFTraceRecord>();
    public delegate void TraceCallback(CTFTrace trace);
    public delegate void ViewCallback(CTFTrace trace, string progressText, int progressPercent, int selectedLine);
    private TraceCallback _callback = null;
    // This array contains all currently merged traces.
    private List<CTFTrace> _mergedTraces = new List<CTFTrace>();
    private static List<CTFTraceRecord> _bookmarks = new List<CTFTraceRecord>();
    private List<CTFTraceRecord> _bookmarks2 = new List<CTFTraceRecord>();
    // The currently configured filters.
    public static int ReadOnlyFilterCount = 6;
    private static List<CTFRecordFilter> _viewFilters = new List<CTFRecordFilter>();
    /// <summary>
    /// Constructs an empty CTFTrace object.
    /// </summary>
    public CTFTrace()
    {
      // This structure is only defined if we are adding filters.
      if (_viewFilters.Count == 0)
      {
        CTFRecordFilter filter = new CTFRecordFilter(true, "All Bookmarked Records", null);
        _viewFilters.Add(filter);

        filter = new CTFRecordFilter(CTFRecord.TraceEventType.Error, "All Fatal Error Events", null);
        _viewFilters.Add(filter);

        filter = new CTFRecordFilter(CTFRecord.TraceEventType.Critical, "All Non-Fatal Error Events", null);
        _viewFilters.Add(filter);

        filter = new CTFRecordFilter(CTFRecord.TraceEventType.Warning, "All Warning Events", null);
        _viewFilters.Add(filter);

        filter = new CTFRecordFilter(CTFRecord.TraceEventType.Info, "All Informational Events", null);
        _viewFilters.Add(filter);

        filter = new CTFRecordFilter(CTFRecord.TraceEventType.Dbg, "All Debug Events.", null);
        _viewFilters.Add(filter);
      }
    }

    public CTFTrace(bool fileWatch) : this()
    {
      _fileWatch = fileWatch;
    }

    private static void LoadTraceFromStream(Stream s, TraceCallback callback, string traceSource, bool fileWatch)
    {
      Thread thread = new Thread(new ThreadStart(delegate()
      {
        try
        {
          Thread.Sleep(250);
          if (s.CanRead)
          {
            CTFTrace trace = new CTFTrace(fileWatch);
            try
            {
              trace._sourceLocation = traceSource;
              trace.DeSerialize(ref s, callback);
            }
            catch (Exception e)
            {
              Console.WriteLine(e.Message);
            }
            finally
            {
              if (callback != null) callback(trace);
            }
          }
          else
            throw new IOException("Unable to read supplied stream");
        }
        catch (Exception e)
        {
          MessageBox.Show(e.Message);
          if (e.InnerException != null) MessageBox.Show(e.InnerException.Message);
        }
      }));
      thread.Start();
    }

    public static void LoadTraceFromFile(string fileName, TraceCallback traceCallback, ViewCallback viewCallback, bool fileWatch)
    {
      LoadTraceFromFile2(fileName, traceCallback, viewCallback, fileWatch);
    }

    public static bool LoadTraceFromSocket()
    {
      return false;
    }

    public void Serialize(ref Stream s)
    {
    }
    public void DeSerialize(ref Stream s, TraceCallback callback)
    {
      // reset the merged traces list. 
      _header = null;
      _mergedTraces.Clear();
      _componentRecords.Clear();
      _traceRecords.Clear();
      LineCount = 0;

      CTFCallbackWrapper threadControl = new CTFCallbackWrapper(callback, this);
      TimerCallback timerHandler = new TimerCallback(threadControl.Call);
      System.Threading.Timer timer = null;

      CTFBinaryReader binReader = new CTFBinaryReader(s, _fileWatch ? _sourceLocation : null);
      // The empty-stream check is skipped for watched files, whose reader is given the source
      // location.
      if (!_fileWatch)
      {
        // If there are no bytes in the stream, it is not researchable.
        if ((binReader.BaseStream.CanSeek && binReader.PeekChar() == -1) ||
          !binReader.BaseStream.CanRead)
          throw new IOException("Unable to read supplied stream.");
      }

      // The address table reads through a second reader on the same stream and calls back into
      // this trace through ICTFCacheDeserializer to rebuild records when needed.
      _recordAddressTable = new CTFRecordAddressTable(new CTFBinaryReader(ref s), this);

      try
      {
        while (true)
        {
          long addr = s.Position;
          // record length.  Include header bytes
          Int16 length = binReader.ReadCompX16();
          Int16 type = binReader.ReadCompX16();
          // Any type at or above CTF_MAX_RECORD stops the load with an exception. Lower types that
          // AddCTFRecord does not know are only logged and skipped.
          if (type >= (int)CTFRecord.RecordType.CTF_MAX_RECORD)
            throw new Exception("Invalid record type found.");

          // Calculate length of data.  Remove header size & unsigned marker.
          int contentLength = length - 4;
          // Read the component name.
          byte[] content = binReader.ReadBytes(contentLength);
          // Next create the appropriate record based upon the type.
          AddCTFRecord(length, type, content, ref LineCount, addr);
          // The progress timer starts once, at the first record that raises LineCount above zero,
          // and then calls the wrapper every 100 ms until the end of the stream disposes it.
          if (callback != null && LineCount > 0 && timer == null)
          {
            timer = new System.Threading.Timer(timerHandler, null, 0, 100);
          }
        }
      }
      catch (EndOfStreamException)
      {
        // We have reached the end of trace file.
        if (callback != null)
        {
          if (timer != null) timer.Dispose();
          timer = null;
          threadControl.Call(null);
          threadControl = null;
        }
      }
      catch (Exception e)
      {
        Console.WriteLine(e.Message);
        // Some other type of exception.  Do not handle here.
        throw;
      }
    }

    /// <summary>
    /// LineCount is passed by reference and goes up only for the two trace record kinds, so line
    /// numbers count trace records alone, starting at 0.
    /// </summary>
    private void AddCTFRecord(Int16 recordLength, Int16 recordType, byte[] recordData, ref int traceRecordLineNumber, long recordAddress)
    {
      switch ((CTFRecord.RecordType)recordType)
      {
        case CTFRecord.RecordType.CTF_HEADER_RECORD:
          AddHeaderRecord(new CTFHeaderRecord(this, recordLength, recordData));
          break;
        case CTFRecord.RecordType.CTF_COMPONENT_RECORD:
          AddComponentRecord(new CTFComponentRecord(this, recordLength, recordData));
          break;
        case CTFRecord.RecordType.CTF_TRACE_RECORD:
          AddTraceRecord(new CTFTraceRecord(this, recordLength, recordData, traceRecordLineNumber), recordAddress);
          traceRecordLineNumber++;
          break;
        case CTFRecord.RecordType.CTF_TRACE_RECORD_2:
          AddTraceRecord(new CTFTraceRecord2(this, recordLength, recordData, traceRecordLineNumber), recordAddress);
          traceRecordLineNumber++;
          break;
        default:
          System.Diagnostics.Trace.WriteLine("Invalid record encounted");
          break;
      }
    }

    // Add the header record to the end of the list.
    private void AddHeaderRecord(CTFHeaderRecord record)
    {
      System.Diagnostics.Trace.Assert(record != null, "Attempting to add a null CTFHeaderRecord to CTFTrace structure");
      _header = record;
    }

    // Add the component record to the end of the list.
    private void AddComponentRecord(CTFComponentRecord record)
    {
      System.Diagnostics.Trace.Assert(record != null, "Attempting to add a null CTFComponentRecord to CTFTrace structure");
      // A file written by several run units or processes names a component again; the last
      // record for an id is kept.
      _componentRecords[record.Id] = record;
      // Looking up the annotation here fills the shared annotation caches while the file loads,
      // not when the record is first displayed.
      FindAnnotation(record.Name);
    }

    // Add the trace record to the end of the list.
    private void AddTraceRecord(CTFTraceRecord record, long recordAddress)
    {
      System.Diagnostics.Trace.Assert(record != null, "Attempting to add a null CTFTraceRecord to CTFTrace structure");
      _recordAddressTable.AddRecord(new CTFRecordAddress(record.LineNumber, recordAddress, null), record);
    }

    /// <summary>
    /// A merge only goes ahead when both header records name the same machine and operating system;
    /// otherwise the user is warned and nothing changes.
    /// </summary>
    private void FileMergeCallback(CTFTrace trace)
    {
      System.Diagnostics.Trace.Assert(trace != null, "Load of CTFTrace returned null");
      if (trace.HeaderRecord.MachineName == this.HeaderRecord.MachineName &&
        trace.HeaderRecord.OperatingSystem == this.HeaderRecord.OperatingSystem)
        MergeTrace(trace);
      else MessageBox.Show("Attempting to merge traces from different machines.", "Invalid Trace Merge",
        MessageBoxButtons.OK, MessageBoxIcon.Warning);
    }

    public void MergeTraceFromFile(string filename, TraceCallback callback)
    {
      // The caller's callback is kept in a field, so a second merge started before the first one
      // finishes replaces the callback the first one will use.
      _callback = callback;
      CTFTrace.LoadTraceFromFile(filename, FileMergeCallback, null, false);
    }

    public CTFTrace[] MergedTraceCollection
    {
      get 
      {
        if (_mergedTraces.Count > 0) return _mergedTraces.ToArray();
        return null;
      }
    }

    private void MergeTrace(CTFTrace traceToMerge)
    {
      // We must spawn a thread to perform this merge's ordering logic to
      // allow the GUI to update while we perform our operation.
      Thread thread = new Thread(new ThreadStart(delegate()
      {
        // Empirical testing results show if we pause here, the GUI has a chance to refresh properly.
        // Otherwise, if we do our heavy lifting before updating the GUI the loading animation
        // becomes very choppy.
        Thread.Sleep(250);
        // Start at the beginning, ensuring that all records are in chronoligical order.
        int index = 0;
        // Just to save a few memory reads, store current and next.
        string curTime;
        string nextTime;
        // Cache the record to add.
        CTFTraceRecord addRecord = null;
        IEnumerator mergingListEnumerator = traceToMerge.GetTraceRecordEnumerator();

        // Parse the collection until we have exhausted of the traces to add.
        while (mergingListEnumerator.MoveNext())
        {
          addRecord = mergingListEnumerator.Current as CTFTraceRecord;
          curTime = addRecord.Time;
          // While we still have items in the existing trace collection to 
          // compare against...
          for (; index != _traceRecords.Count; index++)
          {
            // Grab the trace.
            nextTime = _traceRecords[index].Time;
            // If the current link list item is later, we can stop processing the list.
            if (String.Compare(nextTime, curTime) > 0) break;
          }
          // We must be at the end of the list, schedule at the end.
          if (index == _traceRecords.Count)
          {
            _traceRecords.Add(addRecord);
          }
          // We must need to be rescheduled in the middle.
          else
          {
            _traceRecords.Insert(index, addRecord);
          }
          // Move to the next record to place in the collection.
          index++;
        }

        // Record the trace as merged.
        _mergedTraces.Add(traceToMerge);

        // The trace is loaded, notify the caller that we are done.
        if (_callback != null) _callback(this);
      }));
      thread.Start();
    }

    public void UnmergeTrace(CTFTrace traceToUnmerge, TraceCallback callback)
    {
      // We must spawn a thread to perform this unmerge's ordering logic to
      // allow the GUI to update while we perform our operation.
      Thread thread = new Thread(new ThreadStart(delegate()
      {
        CTFTrace trace = this;
        try
        {
          // Empirical testing results show if we pause here, the GUI has a chance to refresh properly.
          // Otherwise, if we do our heavy lifting before updating the GUI the loading animation
          // becomes very choppy.
          Thread.Sleep(250);
          // If we are removing a merged trace.
          if (traceToUnmerge != null && _mergedTraces.Contains(traceToUnmerge))
          {
            // ... Remove all items associated with the merge.
            for (int i = 0; i < _traceRecords.Count; i++)
            {
              if (_traceRecords[i].Parent == traceToUnmerge)
              {
                _traceRecords.RemoveAt(i);
                i--;
              }
            }
            _mergedTraces.Remove(traceToUnmerge);
          }
        }
        catch (Exception)
        {
          trace = null;
        }
        finally
        {
          if (callback != null) callback(trace);
        }
      }));
      thread.Start();
    }

    /// <summary>
    /// Results are cached in static tables shared by all traces. A name that found no file is
    /// remembered and returns null on every later lookup until the process restarts.
    /// </summary>
    public CTFComponentAnnotation FindAnnotation(string componentName)
    {
      if (componentName == null || _notFoundAnnotations.Contains(componentName)) return null;
      CTFComponentAnnotation annotation = null;
      // We have already loaded the file and stored it in the annotation hash
      if (_annotationFiles.Contains(componentName))
      {
        annotation = (CTFComponentAnnotation)_annotationFiles[componentName];
      }
      else
      {
        // See if we can load the annotation file.
        annotation = LoadAnnotationFile(componentName);
        // The found annotation is cached under its own Name, not under the component name asked
        // for. When the two differ, later lookups of this component miss the cache and load the
        // file again.
        if (annotation != null && !_annotationFiles.Contains(annotation.Name))
        {
          _annotationFiles.Add(annotation.Name, annotation);
          // A component looked up before this file was applied no longer counts as not found.
          _notFoundAnnotations.Remove(annotation.Name);
        }
      }
      // Store this record as a negative response in the system.  It will allow us to avoid parsing
      // through an XML file each time a CTF Record with this component is displayed.
      if (annotation == null) _notFoundAnnotations.Add(componentName, null);

      return annotation;
    }

    private static CTFComponentAnnotation LoadAnnotationFile(string componentName)
    {
      CTFComponentAnnotation ca = null;
      // See if we can find the annotation file we are looking for.
      string filename = FindAnnotationFile(componentName);
      if (filename != null)
      {
        // The file exists so attempt to load it.
        TextReader reader = null;
        try
        {
          ca = new CTFComponentAnnotation();
          reader = new StreamReader(filename);
          // DTDs are prohibited and no resolver is set, so the annotation XML cannot pull in
          // external entities.
          XmlReaderSettings settings = new XmlReaderSettings();
          settings.DtdProcessing = DtdProcessing.Prohibit;
          settings.XmlResolver = null;
          ca = (CTFComponentAnnotation)_deserializer.Deserialize(XmlReader.Create(reader, settings));
        }
        catch (Exception e)
        {
          // A problem was found with the annototation file.
          string msg = String.Format("An error was found while processing the annotations found in {0}.  ", filename);
          msg += String.Format("Please correct the following error and restart the viewer to display annotations.\n\n {0}",
            e.Message);
          MessageBox.Show(msg, "Annotation File Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
          ca = null;
        }
        finally
        {
          if (reader != null) reader.Close();
        }
      }
      // Return the fruits of our labors.
      return ca;
    }

    private static string FindAnnotationFile(string fileName)
    {
      if (fileName == null || fileName.Length == 0) return null;

      // First, just open the file if you name it.
      if (File.Exists(fileName)) return fileName;

      // Strip the path from the filename.
      string path = System.IO.Path.GetFileName(fileName);

      // replace spaces with underbars
      path = path.Replace(' ', '_');

      // build the file name
      if (path[path.Length - 1] != '.') path += '.';
      path += "xml";

      // check to see if the user has overridden the location of the annotation files.
      string userPath = Environment.GetEnvironmentVariable("MFTRACE_ANNOTATIONS");
      if (userPath != null)
      {
        // strip off spaces and double quotes from the environment variable.
        userPath = userPath.Trim("\" ".ToCharArray());

        // is there anything left?
        if (userPath.Trim().Length != 0)
        {
          try
          {
            string filepath = Path.Combine(userPath, path);
            if (File.Exists(filepath)) return filepath;
          }
          catch (Exception e)
          {
            System.Diagnostics.Trace.WriteLine(e.Message);
          }
        }
      }

      // Try the current directory.
      string currentDirectory = Environment.CurrentDirectory;
      // This should never fail unless invalid NTFS call.
      if (currentDirectory != null)
      {
        path = Path.Combine(currentDirectory, path);

        if (File.Exists(path)) return path;
      }

      // Unable to find anything, so return null.
      return null;
    }

    public void ViewByFilter(List<CTFTraceRecord> view, List<CTFRecordFilter> filters, ViewCallback callback)
    {
      // Check for invalid input
      if (callback != null)
      {
        // Invalid input calls back immediately, and the worker thread is still started afterwards.
        // A null view or filter list then makes the foreach throw, which the empty catch swallows
        // before the second callback.
        if (view == null || filters == null || filters.Count == 0) callback(this, null, 0, -1);
      }
      Thread thread = new Thread(new ThreadStart(delegate()
      {
        Thread.Sleep(250);
        List<CTFTraceRecord> newView = new List<CTFTraceRecord>();
        try
        {
          // Loop through all of the records.
          foreach (CTFTraceRecord record in view)
          {
            // Potentially, check against all of the filters.
            foreach (CTFRecordFilter filter in filters)
            {
              // The filters are ORed: a record is kept as soon as any one filter matches it.
              if (filter.Compare(record))
              {
                newView.Add(record);
                break;
              }
            }
          }
        }
        catch (Exception)
        {
        }
        finally
        {
          if (callback != null) callback(this, null, 0, -1);
        }
      }));
      thread.Start();
    }

    public int CountUsingFilter(CTFRecordFilter filter)
    {
      System.Diagnostics.Trace.Assert(filter != null, "Attempting to apply a null CTFRecordFilter to the CTFTraceRecord collection");
      // Sanity check
      if (filter == null) return _traceRecords.Count;

      int count = 0;

      // Loop through all of the records.
      foreach (CTFTraceRecord record in _traceRecords)
      {
        if (filter.Compare(record)) ++count;
      }
      return count;
    }

    public int FindByFilter(int index, CTFRecordFilter filter)
    {
      // The search starts after index, and the result is a LineNumber, not a list position; -1
      // means no later match.
      int i = index + 1;
      // Loop through all of the records.
      for (; i < _traceRecords.Count; i++)
      {
        if (filter.Compare(_traceRecords[i])) break;
      }

      return i == _traceRecords.Count ? -1 : _traceRecords[i].LineNumber;
    }

    public List<CTFTraceRecord> AddFilterResultsToView(List<CTFTraceRecord> view, CTFRecordFilter filter)
    {
      List<CTFTraceRecord> results = new List<CTFTraceRecord>();
      // Loop through all of the records.
      foreach (CTFTraceRecord record in _traceRecords)
      {
        // OR.  In the trace view or contained in the filter results
        if (filter.Compare(record) && !view.Contains(record)) results.Add(record);
        // AND. Contained in both the trace view and the filter result lists.
        else if (view.Contains(record))
          results.Add(record);
      }
      return results;
    }

    /// <summary>
    /// Records count as the same bookmark when they have the same parent trace and line number. The
    /// bookmark list is static, so it is shared by every trace.
    /// </summary>
    public void UpdateBookmark(CTFTraceRecord traceRec)
    {
      bool found = false;
      int i = 0;
      // Loop through all of the bookmarks and see if we already have a record that
      // matches the current filter criteria.
      foreach (CTFTraceRecord bookmarkFound in _bookmarks)
      {
        // The parent test uses the overloaded ==, so records from any trace in the same generation
        // chain also count as the same parent.
        if (traceRec.Parent == bookmarkFound.Parent && bookmarkFound.LineNumber == traceRec.LineNumber)
        {
          found = true;
          break;
        }
        i++;
      }
      // User checked it, the record was not previously bookmarked, so add it.
      if (traceRec.Bookmark && !found) _bookmarks.Add(traceRec);
      else if (!traceRec.Bookmark)
      {
        // User unchecked the trace, and it was previously in the list.  Remove it.
        if (found) _bookmarks.RemoveAt(i);
      }
    }

    public List<CTFTraceRecord> BookmarkByFilter(CTFRecordFilter filter)
    {
      List<CTFTraceRecord> results = null;
      // Loop through all of the records.
      foreach (CTFTraceRecord record in _traceRecords)
      {
        if (filter.Compare(record))
        {
          if (results == null) results = new List<CTFTraceRecord>();

          record.Bookmark = true;
          results.Add(record);
        }
      }
      return results;
    }

    public static void ClearBookmarks(List<CTFTraceRecord> traceRecords)
    {
      foreach (CTFTraceRecord trace in traceRecords) trace.Bookmark = false;
    }

    // Contained bookmarks for this trace.
    public List<CTFTraceRecord> Bookmarks
    {
      get { return _bookmarks; }
    }

    public List<CTFTraceRecord> Bookmarks2
    {
      get { return _bookmarks2; }
    }

    // The filter collection is static and shared by all traces.
    public List<CTFRecordFilter> Filters
    {
      get { return _viewFilters; }
    }

    public String TraceSource
    {
      get { return _sourceLocation; }
    }

    public bool FileWatch
    {
      get { return _fileWatch; }
    }

    // Get a component record by id.
    public CTFComponentRecord GetComponentByID(short id)
    {
      return (CTFComponentRecord)_componentRecords[id];
    }

    public Hashtable ComponentRecords
    {
      get { return _componentRecords; }
    }

    // Get the CTFHeaderRecord.
    public CTFHeaderRecord HeaderRecord
    {
      get { return _header; }
    }

    // Return the IEnumerator for the traceRecords collections.
    public IEnumerator GetTraceRecordEnumerator()
    {
      return _traceRecords.GetEnumerator();
    }

    // Get the CTFTraceRecord array.
    public List<CTFTraceRecord> TraceRecords
    {
      get { return _traceRecords; }
    }

    // File has already been deserialzed.  So, we must now return null.
    object ICTFCacheDeserializer.DeserializeFile(CTFBinaryReader binReader, int index)
    {
      return null;
    }

    object ICTFCacheDeserializer.DeserializeRecord(CTFBinaryReader binReader, int index)
    {
      Int16 length = binReader.ReadCompX16();
      Int16 type = binReader.ReadCompX16();
      // Calculate length of data.  Remove header size & unsigned marker.
      int contentLength = length - 4;
      // Read the component name.
      byte[] content = binReader.ReadBytes(contentLength);
      // Next create the appropriate record based upon the type.
      if (type == (int)CTFRecord.RecordType.CTF_TRACE_RECORD)
      {
        return new CTFTraceRecord(this, length, content, index);
      }
      else if (type == (int)CTFRecord.RecordType.CTF_TRACE_RECORD_2)
      {
        return new CTFTraceRecord2(this, length, content, index);
      }
      else return null;
    }

    // Update the CTFTraceRecordKey with all possible information.
    object ICTFCacheDeserializer.UpdateKey(ref object record, object key)
    {
      // Trace record fields that are null are filled in turn from the key passed in (the previous
      // checkpoint), then from the header record, and for a thread from "Unknown Thread". The
      // record is then filled back from the key, so each record carries the latest known date,
      // time and thread.
      if (record != null)
      {
        CTFTraceRecord trc = (CTFTraceRecord)record;
        CTFTraceRecordKey trcKey = null;
        // This was coming from the check point code and there was a key.
        if (key != null)
          trcKey = new CTFTraceRecordKey((CTFTraceRecordKey)key);
        else trcKey = new CTFTraceRecordKey();

        if (trc.Date != null) trcKey.Date = trc.Date;
        else if (trcKey.Date == null) trcKey.Date = this.HeaderRecord.Date;
        if (trc.Time != null) trcKey.Time = trc.Time;
        else if (trcKey.Time == null) trcKey.Time = this.HeaderRecord.Time;
        if (trc.Thread != null) trcKey.Thread = trc.Thread;
        else if (trcKey.Thread == null) trcKey.Thread = "Unknown Thread";


        if (trc.Date == null) trc.Date = trcKey.Date;
        if (trc.Time == null) trc.Time = trcKey.Time;
        if (trc.Thread == null) trc.Thread = trcKey.Thread;
        return trcKey;
      }
      return null;
    }

    bool ICTFCacheDeserializer.AddToCache(object record)
    {
      if (record != null)
      {
        // While a filtered view is active, only records matching at least one current filter are
        // cached; with no filtering, every record that is not null is cached.
        if (_filteredViewFlag && _currentFilters != null)
        {
          foreach (var filter in _currentFilters)
          {
            if (filter.Compare((CTFTraceRecord)record))
            {
              return true;
            }
          }
          return false;
        }
        else
        {
          return true;
        }
      }
      else
      {
        return false;
      }
    }

    // Compare the time stamps and return earlier if date and time are greater.
    // otherwise return later.
    int ICTFCacheDeserializer.CompareRecords(object record1, object record2)
    {
      // Nulls are ordered as less, and otherwise the order is by the text of the Time field alone.
      if (record1 == null || record2 == null) return -1;
      return string.Compare(((CTFTraceRecord)record1).Time, ((CTFTraceRecord)record2).Time);
    }


    // Compare merge order.  Tables are not yet distinguished, so the result is always 1.
    int ICTFCacheDeserializer.CompareRecordTables(CTFRecordAddressTable table1, CTFRecordAddressTable table2)
    {
      if (table1.Count > 0 && table2.Count > 0)
      {
        CTFTraceRecord tr1 = (CTFTraceRecord)table1[0];
        CTFTraceRecord tr2 = (CTFTraceRecord)table2[0];
      }
      return 1;
    }


    public static void LoadTraceFromFile2(string fileName, TraceCallback traceCallback, ViewCallback viewCallback, bool fileWatch)
    {
      InternalLoadTraceFromFile(null, fileName, traceCallback, viewCallback, fileWatch);
    }

    private static void InternalLoadTraceFromFile(CTFTrace addToTrace, string fileName, TraceCallback traceCallback, ViewCallback viewCallback, bool fileWatch)
    {
      if (traceCallback != null)
      {
        try
        {
          CTFRecordAddressTable recordCollection = new CTFRecordAddressTable(fileName);
          LoadTraceFromStream2(recordCollection, traceCallback, viewCallback, fileName, fileWatch, addToTrace);
        }
        catch (Exception e)
        {
          Console.WriteLine(e.Message + " " + e.StackTrace);
          throw e;
        }
      }
    }

    public static bool operator ==(CTFTrace op1, CTFTrace op2)
    {
      // Compare references here so that this operator is not called recursively.
      if ((object)op2 == null) return (object)op1 == (object)op2;
      if ((object)op1 == (object)op2) return true;
      while (op2._generationPrevSibling != null) op2 = op2._generationPrevSibling;
      for (; op2 != null; op2 = op2._generationNextSibling)
      {
        if ((object)op1 == (object)op2) return true;
      }
      return false;
    }
    public static bool operator !=(CTFTrace op1, CTFTrace op2)
    {
      return !(op1 == op2);
    }

    private CTFTrace _generationPrevSibling = null;
    private CTFTrace _generationNextSibling = null;
    private CTFRecordAddressTable _generationTable = null;
    private string _generationSiblingFilename = null;
    public CTFRecordAddressTable GenerationTable
    {
      get { return _generationTable; }
    }
    public string GenerationFile
    {
      get { return _generationSiblingFilename; }
      set { _generationSiblingFilename = value; }
    }

    private void GenerationLoadedCallback(CTFTrace trace)
    {
    }

    /// <summary>
    /// Builds one table over every trace reachable by next-sibling links from the given trace. The
    /// tables are ordered by the Time string of their first record, compared as text. Each table is
    /// linked to its neighbours through PreviousTable and NextTable as it is placed, and every
    /// trace in the chain then shares the resulting table.
    /// </summary>
    private void CreateGenerationTable(CTFTrace trace)
    {
      List<CTFRecordAddressTable> recordTables = new List<CTFRecordAddressTable>();
      // For each trace in trace genaration 
      for (CTFTrace thisTrace = trace; thisTrace != null; thisTrace = thisTrace._generationNextSibling)
      {
        // empty list?  No need to compare it, just insert it.
        if (recordTables.Count == 0)
        {
          recordTables.Add(thisTrace.TraceRecords2);
          continue;
        }
        // Reads index 0 without a check, so every table after the first must hold at least one
        // record.
        CTFTraceRecord rec1 = (CTFTraceRecord)thisTrace.TraceRecords2[0];
        // For each table in record table list, we will loop until we have found the insertion spot.
        for (int tableIndex = 0; ; tableIndex++)
        {
          // Insert the table at the end of the list, nothing else to compare to.
          if (tableIndex == recordTables.Count)
          {
            // Reached only when the new table starts later than all placed tables; it is appended
            // and linked after the current last one.
            recordTables[recordTables.Count - 1].NextTable = thisTrace.TraceRecords2;
            thisTrace.TraceRecords2.PreviousTable = recordTables[recordTables.Count - 1];
            recordTables.Add(thisTrace.TraceRecords2);
            break;
          }
          CTFTraceRecord rec2 = (CTFTraceRecord)recordTables[tableIndex][0];
          // A table whose first time is less than or equal to an already placed table's goes
          // before it, so equal start times put the later-visited trace first.
          if (String.Compare(rec1.Time, rec2.Time) <= 0)
          {
            if (tableIndex > 0)
            {
              recordTables[tableIndex - 1].NextTable = thisTrace.TraceRecords2;
              thisTrace.TraceRecords2.PreviousTable = recordTables[tableIndex - 1];
            }
            recordTables[tableIndex].PreviousTable = thisTrace.TraceRecords2;
            thisTrace.TraceRecords2.NextTable = recordTables[tableIndex];
            recordTables.Insert(tableIndex, thisTrace.TraceRecords2);
            break;
          }
        }
      }
      CTFRecordAddressTable genTable = new CTFRecordAddressTable(recordTables);
      for (CTFTrace thisTrace = trace; thisTrace != null; thisTrace = thisTrace._generationNextSibling)
        thisTrace._generationTable = genTable;
    }

    private static void LoadTraceFromStream2(CTFRecordAddressTable recordCollection, TraceCallback traceCallback, ViewCallback viewCallback, string traceSource, bool fileWatch, CTFTrace addToTrace)
    {
      Thread thread = new Thread(new ThreadStart(delegate()
      {
        try
        {
          Thread.Sleep(0);
          if (recordCollection.CanRead)
          {
            CTFTrace trace = new CTFTrace(fileWatch);
            try
            {
              trace._sourceLocation = traceSource;
              trace._recordAddressTable = recordCollection;
              // associate the deseriaizer to this file.
              if (addToTrace != null)
              {
                trace._generationNextSibling = addToTrace;
                addToTrace._generationPrevSibling = trace;
              }
              recordCollection.Deserializer = trace;
              trace.DeSerialize2(recordCollection, traceCallback, viewCallback);
            }
            catch (Exception e)
            {
              Console.WriteLine(e.Message + " " + e.StackTrace);
              // Do not care about the exception here.
            }
          }
          else
            throw new IOException("Unable to read supplied stream");
        }
        catch (Exception e)
        {
          MessageBox.Show(e.Message + " " + e.StackTrace);
          if (e.InnerException != null) MessageBox.Show(e.InnerException.Message);
        }
      }));
      thread.Start();
    }

    private List<CTFRecordFilter> _currentFilters = null;

    public void DeSerialize2(CTFRecordAddressTable recordCollection, TraceCallback traceCallback, ViewCallback viewCallback)
    {
      // reset the merged traces list. 
      _header = null;
      _mergedTraces.Clear();
      _componentRecords.Clear();
      _traceRecords.Clear();
      // The progress percent.
      int lastPercent = 0;

      LineCount = 0;
      CTFBinaryReader binReader = recordCollection.GetBinaryReader();
      try
      {
        while (true)
        {
          long recordAddress = binReader.BaseStream.Position;
          // record length.  Include header bytes
          Int16 length = binReader.ReadCompX16();
          Int16 type = binReader.ReadCompX16();
          if (type >= (int)CTFRecord.RecordType.CTF_MAX_RECORD)
            throw new Exception("Invalid record type found.");

          // Calculate length of data.  Remove header size & unsigned marker.
          int contentLength = length - 4;
          // Read the component name.
          byte[] content = binReader.ReadBytes(contentLength);
          // Next create the appropriate record based upon the type.
          AddCTFRecord(length, type, content, ref LineCount, recordAddress);
          // Progress is the byte position as a share of stream length, e.g. position 5,000 of
          // 20,000 bytes gives 5,000*100/20,000 = 25. The multiply is done in long, so large files
          // do not overflow before the divide.
          int percent = (int)(((binReader.BaseStream.Position * 100) / binReader.BaseStream.Length));
          // Always display the first 100.  If the overall file is very small, we still need to
          // display some progress.  Otherwise the progress indicator will blink the entire time without
          // removing the old progress indicator.
          if (_recordAddressTable.Count == 100 || _recordAddressTable.Count == 0)
          {
            if (viewCallback != null) viewCallback(null, String.Format("Loading {0}", _sourceLocation), percent, -1);
          }
          else if (percent != lastPercent && percent % 10 == 0)
          {
            if (viewCallback != null) viewCallback(null, String.Format("Loading {0}", _sourceLocation), percent, -1);
            lastPercent = percent;
          }
        }
      }
      catch (EndOfStreamException)
      {
        // We have reached the end of trace file.
        if (_generationSiblingFilename != null)
        {
          string fileName;
          CTFTrace sibling = _generationNextSibling;
          for (; sibling != null; sibling = sibling._generationNextSibling)
          {
            fileName = System.IO.Path.GetFileName(sibling._sourceLocation);
            if (String.Compare(fileName, _generationSiblingFilename, true) == 0) break;
          }
          if (sibling != null)
          {
            CreateGenerationTable(this);
            if (viewCallback != null) viewCallback(this, "Ready", 0, -1);
            traceCallback(this);
          }
          else
          {
            // The follow-on file is loaded with fileWatch false, whatever this trace used.
            string sNextFilename = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(_sourceLocation), _generationSiblingFilename);
            InternalLoadTraceFromFile(this, sNextFilename, traceCallback, viewCallback, false);
          }
        }
        else
        {
          if (viewCallback != null) viewCallback(this, "Ready", 0, -1);
          traceCallback(this);
        }
      }
      catch (Exception e)
      {
        Console.WriteLine(e.Message + " " + e.StackTrace);
        // Some other type of exception.  Do not handle here.
        throw;
      }
    }

    public void CreateFilteredRecordAddressTable(List<CTFRecordFilter> filters, ViewCallback callback)
    {
      Thread thread = new Thread(new ThreadStart(delegate()
      {
        CTFRecordAddressTable recordTable = null;
        // If we have multiple generations, use the generation table which transparently
        // displays all generations.
        if (_generationTable != null)
          recordTable = _generationTable;
        // Just use the default non-generation table if we just have 1.
        else if (_recordAddressTable != null)
          recordTable = _recordAddressTable;

        // The clone is the target for the matching records. Its address is the row index in the
        // source table, not a file position, so -1 is passed for the address.
        CTFRecordAddressTable tableClone = new CTFRecordAddressTable(recordTable);
        int lastPercent = 0;
        int percent;
        CTFTraceRecord record = null;
        int logCount = 0;

        try
        {
          for (int i = 0; i < recordTable.Count; i++)
          {
            // Catch the point where we throw the exception
            logCount = i;
            // Decode the next entry
            record = (CTFTraceRecord)recordTable[i];
            // Records are decoded in full before filtering so that filters can test every field.
            record.DeSerializeAllItems();
            // Calculate the progress percent
            percent = i * 100 / recordTable.Count;
            // First record.  Always do it.
            if (i == 0 || (percent != lastPercent && percent % 10 == 0))
            {
              callback(null, String.Format("Generating Filtered View: {0}% Complete", percent.ToString()), percent, -1);
              Console.WriteLine(String.Format("{0}% complete", percent.ToString()));
              lastPercent = percent;
            }
            foreach (CTFRecordFilter filter in filters)
            {
              if (filter.Compare(record))
              {
                Console.WriteLine("Bookmark found at line {0}", record.LineNumber);
                CTFRecordAddress recordAddress = new CTFRecordAddress(i, -1, null);
                tableClone.AddRecord(recordAddress, record);
                break;
              }
            }
          }
        }
        catch (Exception e)
        {
          Console.WriteLine("Record " + logCount.ToString() + " " + e.Message + " " + e.StackTrace);
          // The finally block runs after this catch and sets the view and flag again, so a failed
          // pass leaves the partly filled clone in use as the filtered view.
          _filteredView = null;
          _filteredViewFlag = false;
        }
        finally
        {
          // Keeping these filters lets ViewByFilter2 skip a rebuild when the same set is asked for
          // again.
          _currentFilters = filters;
          _filteredView = tableClone;
          _filteredViewFlag = true;
          if (callback != null) callback(this, null, 0, -1);
        }
      }));
      thread.Start();
    }


    public void ViewByFilter2(List<CTFTraceRecord> view, List<CTFRecordFilter> filters, ViewCallback callback)
    {
      // Check to see if the filters are already implemented.
      bool execFilter = true;
      // A rebuild is skipped only when the counts are equal and each current filter matches a new
      // one by reference (==, as no other comparison is shown). Duplicates in one list can
      // therefore make two different sets seem equal.
      if (_currentFilters != null && _currentFilters.Count > 0)
      {
        // Count matches
        if (_currentFilters.Count == filters.Count)
        {
          execFilter = false;
          foreach (var curFilt in _currentFilters)
          {
            bool match = false;
            foreach (var newFilt in filters)
            {
              if (curFilt == newFilt)
              {
                match = true;
                break;
              }
            }
            if (!match)
            {
              execFilter = true;
              break;
            }
          }
        }
        // This sets the filtered view flag before deciding whether a rebuild is needed, so
        // TraceRecords2 switches to the filtered view table at once.
        _filteredViewFlag = true;
      }

      if (execFilter)
      {
        CreateFilteredRecordAddressTable(filters, callback);
      }
      else
      {
        // Let the caller know the operation is done, it is always done
        // because of the static filter stuff.
        if (callback != null)
        {
          // This reply comes first, with a null trace; the second one, with this trace, is sent
          // only for invalid input.
          callback(null, null, 0, -1);
          // Check for invalid input
          if (callback != null)
          {
            if (view == null || filters == null || filters.Count == 0) callback(this, null, 0, -1);
          }
        }
      }
    }

    public void FindByFilter2(int index, CTFRecordFilter filter, ViewCallback callback)
    {
      Thread thread = new Thread(new ThreadStart(delegate()
      {
        try
        {
          int percent;
          int lastPercent = 0;
          // For example, searching from index 40 in 240 records gives count 200, and i = 140
          // reports 70%. Values can pass 100 near the end, because i counts from the start of the
          // table while count only covers the part from index on.
          int count = TraceRecords2.Count - index;
          int i = index + 1;
          CTFTraceRecord record = null;
          // Loop through all of the records.
          for (; i < TraceRecords2.Count; i++)
          {
            // calculate percent complete
            percent = (i * 100 / count);
            // first reading 0, then 100's. then every 10 percent after the fact
            if (i == 0 || (percent != lastPercent && percent % 10 == 0))
              callback(null, String.Format("Searching Trace File: {0}% Searched", percent.ToString()), percent, -1);

            // Use the raw file for deserialization and searching the string.  no point
            // in parsing everything else.
            record = (CTFTraceRecord)TraceRecords2[i];
            record.DeSerializeAllItems();
            if (filter.Compare(record)) break;
          }
          // The line returned is the record's own line plus its table's base index, which gives
          // its place across all chained files. -1 means nothing matched.
          callback(this, "Ready", 0, i == TraceRecords2.Count || record == null ?
            -1 : record.LineNumber + record.Parent._recordAddressTable.TableBaseIndex);
        }
        catch (Exception e)
        {
          Console.WriteLine(e.Message);
          callback(null, "Ready", 0, -1);
        }
      }));
      thread.Start();
    }

    public int CountUsingFilters(int index, List<CTFRecordFilter> filters)
    {
      if (filters == null || filters.Count == 0) return 0;
      int count = 0;
      // Loop through all of the records.
      CTFTraceRecord record = null;
      int i = index;
      // This counts over this file's own table from index on, whatever view is active.
      while (i < _recordAddressTable.Count)
      {
        record = (CTFTraceRecord)_recordAddressTable[i];
        // read in the entire record.
        record.DeSerializeAllItems();
        foreach (CTFRecordFilter filter in filters)
        {
          if (filter.Compare(record))
          {
            ++count;
            break;
          }
        }
        i++;
      }
      return count;
    }

    public List<CTFTraceRecord> AddFilterResultsToView2(List<CTFTraceRecord> view, CTFRecordFilter filter)
    {
      List<CTFTraceRecord> results = new List<CTFTraceRecord>();
      // Loop through all of the records.
      foreach (CTFTraceRecord record in _traceRecords)
      {
        // OR.  In the trace view or contained in the filter results
        if (filter.Compare(record) && !view.Contains(record)) results.Add(record);
        // AND. Contained in both the trace view and the filter result lists.
        else if (view.Contains(record))
          results.Add(record);
      }
      return results;
    }

    public void BookmarkByFilter2(CTFRecordFilter filter, ViewCallback callback)
    {
      Thread thread = new Thread(new ThreadStart(delegate()
      {
        try
        {
          int percent;
          int lastPercent = 0;
          // With an empty table the loop does not run, so the division by count never happens.
          int count = TraceRecords2.Count;
          CTFTraceRecord record = null;
          // Loop through all of the records.
          for (int i = 0; i < TraceRecords2.Count; i++)
          {
            percent = (i * 100 / count);
            if (i == 0 || (percent != lastPercent && percent % 10 == 0))
              callback(null, String.Format("Searching Trace File: {0}% Searched", percent.ToString()), percent, -1);

            record = (CTFTraceRecord)TraceRecords2[i];
            record.DeSerializeAllItems();
            if (filter.Compare(record))
              record.Bookmark = true;
          }
        }
        catch (Exception e)
        {
          Console.WriteLine(e.Message);
        }
        finally
        {
          callback(this, "Ready", 0, -1);
        }
      }));
      thread.Start();
    }

    private bool _filteredViewFlag = false;
    public bool FilteredViewFlag { get { return _filteredViewFlag; } set { _filteredViewFlag = value; } }
    // Return this, because it contains both the filter and the full trace listing.
    public CTFRecordAddressTable TraceRecords2
    {
      get
      {
        // The order of these checks sets which table callers see: a filtered view wins while the
        // flag is set, then the generation table spanning all chained files, then this file's own
        // table. With the flag set and no filtered view built, this returns null.
        if (_filteredViewFlag) return _filteredView;
        if (_generationTable != null) return _generationTable;
        return _recordAddressTable;
      }
    }


    /// <summary>
    /// Each pass clears the Bookmark flag of the first entry; this loop ends only if clearing that
    /// flag removes the record from _bookmarks2.
    /// </summary>
    public static void ClearBookmarks2(CTFTrace trace)
    {
      while (trace._bookmarks2.Count > 0)
        trace._bookmarks2[0].Bookmark = false;
    }
    // The filtered view is kept separately so that it can be retrieved independent
    // of the original composite view.
    private CTFRecordAddressTable _filteredView = null;
    public CTFRecordAddressTable FilteredView { get { return _filteredView; } set { _filteredView = value; } }
    public CTFRecordAddressTable UnfilteredView { get { return _recordAddressTable; } set { _recordAddressTable = value; } }

  }


}
