/*
 * Sends trace events to Azure table storage, either as binary records with a four-byte length and
 * type prefix or as formatted text. Each emitter reads its properties in Init, picks the
 * development storage account or a named account, makes sure the table exists, writes a header and
 * only then marks itself initialised. Output formats one event and inserts it as one table entity,
 * under a lock on the emitter; any failure becomes a -1 return. Entities are partitioned by
 * machine name and given a row key that is unique within the process. PlatformEmitters builds both
 * emitters and adds the role instance id to the command line; StringUtils does case-insensitive
 * replacement.
 */
using System;
using System.Collections.Generic;
using System.Text;
using QuabeVex.COBOL.Runtime.Common;
using Microsoft.WindowsAzure.Storage;
using Microsoft.WindowsAzure.Storage.Auth;
using Microsoft.WindowsAzure.Storage.Table;
using Microsoft.WindowsAzure.Storage.Table.DataServices;

namespace QuabeVex.COBOL.Tracing
{
  /// <summary>
  /// Emitter registered as "BINSTORAGE" that writes each trace event as a binary record, one table
  /// entity per record.
  /// </summary>
  internal class BinaryStorageEmitter : EmitterProperties, IEmitter
  {
    private const string DEFAULT_TABLE_NAME = "QuabeVex0CTF0Binary0Storage";
    /// <summary>
    /// Default text for the RUNUNITID property; GetProperties reads this property back as an
    /// integer.
    /// </summary>
    private const string DEFAULT_RUNUNITID_STRING = "true";

    /// <summary>
    /// Set true at the start of every Init attempt and cleared only when it succeeds, so a failed
    /// Init makes later Init calls skip straight to returning -1.
    /// </summary>
    private bool _initialisationError = false;
    private CloudTableClient _tableClient;
    private CloudStorageAccount _storageAccount;
    private CloudTable _cloudTable;

    private string _storageAccountName;
    private string _storageKey;
    private string _tableName;
    private bool _includeRunUnitId;
    /// <summary>
    /// Trace state shared by the header and by every formatted event, so records must be produced
    /// in the order they are written.
    /// </summary>
    private CurrentTraceInfo _currentTraceInfo = new CurrentTraceInfo();

    /// <summary>
    /// Scratch buffer reused by every record builder; each caller copies it out with ToArray before
    /// the next builder overwrites it.
    /// </summary>
    private List<byte> _workBuffer = new List<byte>();

    internal BinaryStorageEmitter(IConsolidatedTracing consolidatedTracing)
      : base(consolidatedTracing, "BINSTORAGE")
    {
      properties.Add("STORAGEACCOUNT", new EmitterProperty(""));
      properties.Add("STORAGEKEY", new EmitterProperty(""));
      properties.Add("TABLENAME", new EmitterProperty(""));
      properties.Add("RUNUNITID", new EmitterProperty(DEFAULT_RUNUNITID_STRING));
    }

    private byte[] FormatTraceEvent(TracerEvent record, out BinaryRecordType recordType)
    {
      // The first event seen from a component sets its ExternalUse flag and writes that
      // component's identifier record first. Later events from the same component skip this step,
      // so readers meet the identifier before any of its events.
      ITracer component = consolidatedTracing.GetComponents()[record.ComponentId];
      if ((component.Flags & TraceControl.ExternalUse) == 0)
      {
        component.Flags |= TraceControl.ExternalUse;
        OutputComponentIdentifier(record);
      }
      // Runs after OutputComponentIdentifier has already copied _workBuffer, so reusing the buffer
      // here cannot damage the identifier record.
      return BinaryTraceUtil.FormatTraceEvent(record, true, _workBuffer, _currentTraceInfo, out recordType, _includeRunUnitId);
    }

    private void GetProperties()
    {
      _storageAccountName = properties["STORAGEACCOUNT"].String;
      _storageKey = properties["STORAGEKEY"].String;
      _tableName = properties["TABLENAME"].String;
      // Any nonzero integer value turns on run-unit ids in the header and in every event.
      _includeRunUnitId = GetIntegerProperty("RUNUNITID") != 0;
    }

    private void OutputHeader(TracerEvent info)
    {
      // Adds the role instance id when running in a role, and stores the result back so that the
      // command record below uses it too.
      info.CommandLine = PlatformEmitters.GetCommandLine(info);
      BinaryTraceUtil.CreateHeader(info, true, _workBuffer, _currentTraceInfo, null, _includeRunUnitId);
      byte[] CTFCommandRecord = _workBuffer.ToArray();

      // The header is written with record type 0.
      OutputRecord(info, CTFCommandRecord, 0);

      TracerEvent cmdCommand;
      // The command record carries two fields: the process id as a 4-byte integer and the command
      // line as an ASCII string, logged against the "MF.CTF" tracer at Level1.
      TraceDescriptor[] cmdDescriptors = new TraceDescriptor[2];
      TraceReference reference = new TraceReference(info.ProcessId);
      cmdDescriptors[0] = new TraceDescriptor(4, TracerEventType.Integer, reference);
      reference = new TraceReference(info.CommandLine, Encoding.Default);
      cmdDescriptors[1] = new TraceDescriptor(info.CommandLine.Length, TracerEventType.AsciiString, reference);

      cmdCommand = info.CreateTracerEvent(consolidatedTracing.GetITracer("MF.CTF"), 0, TraceLevel.Level1, 0, cmdDescriptors);

      BinaryRecordType cmdCommandRecordType;

      // Goes through FormatTraceEvent so that MF.CTF's component identifier is written before its
      // first event.
      byte[] cmdCommandRecord = FormatTraceEvent(cmdCommand, out cmdCommandRecordType);

      OutputRecord(cmdCommand, cmdCommandRecord, cmdCommandRecordType);
    }

    private void OutputComponentIdentifier(TracerEvent record)
    {
      BinaryRecordType type = BinaryTraceUtil.CreateComponentIdentifier(record, true, _workBuffer);
      byte[] CTFComponentIdentifier = _workBuffer.ToArray();

      OutputRecord(record, CTFComponentIdentifier, type);
    }

    /// <summary>
    /// Opens a new service context for each record and saves it at once, so each trace event is one
    /// insert round trip.
    /// </summary>
    private void OutputRecord(TracerEvent data, byte[] record, BinaryRecordType type)
    {
      TableServiceContext ctx = _tableClient.GetTableServiceContext();

      byte[] byteType = new byte[4];
      int htype = (int)type;
      // The prefix is big-endian: two bytes of total length, which counts the 4 prefix bytes, then
      // two bytes of type. For a 100-byte record of type 3, l is 104, so the prefix is 0, 104, 0,
      // 3. Only the low 16 bits of each value are kept.
      int l = record.Length + 4;
      byteType[0] = (byte)(l >> 8);
      byteType[1] = (byte)(l & 0xFF);
      byteType[2] = (byte)(htype >> 8);
      byteType[3] = (byte)(htype & 0xFF);

      // Partition key is the machine name, so all records from one machine share a partition.
      BinaryTraceEventEntity ent = new BinaryTraceEventEntity(data.MachineName);

      ent.EventType = byteType;
      ent.BinaryTraceEvent = record;

      ctx.AddObject(_tableName, ent);
      ctx.SaveChanges();
    }

    public int Deinit(EmitterDeinitFlags deinitflags)
    {
      using (new SafeThreadLock(this))
      {
        if ((emitterStatus & EmitterStatus.EmitterInitialised) != 0)
        {
          // Clears only the status; the table client and _initialisationError are left alone, so
          // Init may run again afterwards.
          this.emitterStatus = EmitterStatus.NotInitialised;
        }
        return 0;
      }
    }

    public int Init(EmitterInitFlags initflags, TracerEvent info)
    {
      using (new SafeThreadLock(this))
      {
        // Does nothing if already initialised or if an earlier attempt failed. In the first case
        // it returns 0, in the second -1.
        if (((emitterStatus & EmitterStatus.EmitterInitialised) == 0) && !_initialisationError)
        {
          GetProperties();

          try
          {
            _initialisationError = true;

            // An empty or null account name selects local development storage. A named account
            // with a null key leaves _storageAccount null, so Init returns -1 without throwing.
            if (_storageAccountName == null || _storageAccountName.Length == 0)
            {
              _storageAccount = CloudStorageAccount.DevelopmentStorageAccount;
            }
            else if (_storageKey != null)
            {
              StorageCredentials cred = new StorageCredentials(_storageAccountName, _storageKey);
              // true makes the account use HTTPS endpoints.
              _storageAccount = new CloudStorageAccount(cred, true);
            }

            if (_storageAccount != null)
            {
              _tableClient = new CloudTableClient(_storageAccount.TableEndpoint, _storageAccount.Credentials);

              if (_tableName == null || _tableName.Length == 0)
              {
                _tableName = DEFAULT_TABLE_NAME;
              }
              _cloudTable = _tableClient.GetTableReference(_tableName);

              if (!_cloudTable.Exists())
              {
                _cloudTable.CreateIfNotExists();
              }

              // The header must be written before the status flag is set, so that Output never
              // writes events ahead of it; a failed header leaves the emitter uninitialised.
              OutputHeader(info);
              _initialisationError = false;
              emitterStatus |= EmitterStatus.EmitterInitialised;
            }
          }
          catch
          {
            // Ignore any failure
          }
        }
        return _initialisationError ? -1 : 0;
      }
    }
    public int Output(EmitterOutputFlags writeflags, TracerEvent data)
    {
      // Stays -1 when the emitter is not initialised or when formatting or the insert throws.
      int rc = -1;
      using (new SafeThreadLock(this))
      {
        if ((emitterStatus & EmitterStatus.EmitterInitialised) != 0)
        {
          try
          {
            BinaryRecordType recordType;
            byte[] binaryRecord = FormatTraceEvent(data, out recordType);
            OutputRecord(data, binaryRecord, recordType);
            rc = 0;
          }
          catch
          {
            // Ignore any failure
          }
        }
      }
      return rc;
    }
  }

  [System.CLSCompliant(false)]
  public class BinaryTraceEventEntity : TableServiceEntity
  {
    /// <summary>
    /// One GUID per entity type per process, paired with a counter, so row keys such as "guid:0"
    /// and "guid:1" never repeat within the process, and writers in other processes get a different
    /// GUID.
    /// </summary>
    static readonly Guid g_guid = Guid.NewGuid();
    static ulong g_msgCount = 0;
    static object g_lockObj = new object();
    /// <summary>
    /// Parameterless constructor for the table client to use when it builds entities from stored
    /// rows.
    /// </summary>
    public BinaryTraceEventEntity()
    {
    }

    public BinaryTraceEventEntity(string partitionKey)
    {
      // The lock makes each counter read and increment atomic, so concurrent emitters never share
      // a row key.
      lock (g_lockObj)
      {
        this.PartitionKey = partitionKey;
        this.RowKey = String.Format("{0}:{1}", g_guid, g_msgCount++);
      }
    }

    public byte[] BinaryTraceEvent
    {
      get;
      set;
    }

    /// <summary>
    /// Holds the four-byte length and type prefix built by OutputRecord.
    /// </summary>
    public byte[] EventType
    {
      get;
      set;
    }
  }
  [System.CLSCompliant(false)]
  public class TextTraceEventEntity : TableServiceEntity
  {
    static readonly Guid g_guid = Guid.NewGuid();
    static ulong g_msgCount = 0;
    static object g_lockObj = new object();
    public TextTraceEventEntity()
    {
    }

    public TextTraceEventEntity(string partitionKey)
    {
      // Same keying as BinaryTraceEventEntity; this type keeps its own GUID and counter.
      lock (g_lockObj)
      {
        this.PartitionKey = partitionKey;
        this.RowKey = String.Format("{0}:{1}", g_guid, g_msgCount++);
      }
    }

    public string TextTraceEvent
    {
      get;
      set;
    }
  }
  /// <summary>
  /// Emitter registered as "TEXTSTORAGE" that writes each event as one string entity, using the
  /// base class's FormatTraceRecord and the FORMAT property.
  /// </summary>
  internal class TextStorageEmitter : BaseEmitter, IEmitter
  {
    private const string DEFAULT_TABLE_NAME = "QuabeVex0CTF0Text0Storage";
    private const string DEFAULT_TEXT_FORMAT = "$(TIME) $(COMPONENT) $(EVENT) $(LEVEL)$(DATA)";

    private bool _initialisationError = false;
    private CloudTableClient _tableClient;
    private CloudStorageAccount _storageAccount;
    private CloudTable _cloudTable;

    private string _storageAccountName;
    private string _storageKey;
    private string _tableName;

    internal TextStorageEmitter(IConsolidatedTracing consolidatedTracing)
      : base(consolidatedTracing, "TEXTSTORAGE")
    {
      properties.Add("FORMAT", new EmitterProperty(DEFAULT_TEXT_FORMAT, true));
      properties.Add("STORAGEACCOUNT", new EmitterProperty(""));
      properties.Add("STORAGEKEY", new EmitterProperty(""));
      properties.Add("TABLENAME", new EmitterProperty(""));
    }
    private void GetProperties()
    {
      // The base properties are loaded before FORMAT is copied into the shared format field that
      // FormatTraceRecord uses.
      GetBaseProperties();
      format = properties["FORMAT"].String;
      _storageAccountName = properties["STORAGEACCOUNT"].String;
      _storageKey = properties["STORAGEKEY"].String;
      _tableName = properties["TABLENAME"].String;
    }

    private void OutputHeader(TracerEvent info)
    {
      StringBuilder recordBuilder = new StringBuilder();
      info.CommandLine = PlatformEmitters.GetCommandLine(info);
      // The header is one multi-line entity of "#"-prefixed lines. Date fields are zero-padded:
      // month 3 shows as "03", and 7 milliseconds shows as "007".
      recordBuilder.Append("# -MFTRACE Text Emitter-");
      recordBuilder.Append(Environment.NewLine);
      recordBuilder.Append("# CommandLine      = " + info.CommandLine);
      recordBuilder.Append(Environment.NewLine);
      recordBuilder.Append("# ProcessId        = " + info.ProcessId);
      recordBuilder.Append(Environment.NewLine);
      recordBuilder.Append("# Date             = " + String.Format("{0}/{1:D2}/{2:D2}",
                                                                   info.Date.Year, info.Date.Month, info.Date.Day));
      recordBuilder.Append(Environment.NewLine);
      recordBuilder.Append("# Time             = " + String.Format("{0:D2}:{1:D2}:{2:D2}.{3:D3}",
                                                                   info.Date.Hour, info.Date.Minute, info.Date.Second, info.Date.Millisecond));
      recordBuilder.Append(Environment.NewLine);
      recordBuilder.Append("# Operating System = " + info.OSName);
      recordBuilder.Append(Environment.NewLine);
      recordBuilder.Append("# Computer Name    = " + info.MachineName);
      recordBuilder.Append(Environment.NewLine);
      recordBuilder.Append("# Format           = " + format);

      OutputRecord(info, recordBuilder.ToString());

      TracerEvent FormatRecord = null;
      TraceDescriptor[] traceDescriptor = new TraceDescriptor[2];
      TraceReference reference = new TraceReference(info.ProcessId);
      traceDescriptor[0] = new TraceDescriptor(4, TracerEventType.Integer, reference);
      reference = new TraceReference(info.CommandLine, Encoding.Default);
      traceDescriptor[1] = new TraceDescriptor(info.CommandLine.Length, TracerEventType.AsciiString, reference);

      // Same process-id and command-line event as in the binary header, here turned into text by
      // FormatTraceRecord and stored as a second entity.
      FormatRecord = info.CreateTracerEvent(consolidatedTracing.GetITracer("MF.CTF"), 0, TraceLevel.Level1, 0, traceDescriptor);

      OutputRecord(info, FormatTraceRecord(FormatRecord));
    }

    private void OutputRecord(TracerEvent data, string record)
    {
      TableServiceContext ctx = _tableClient.GetTableServiceContext();

      TextTraceEventEntity ent = new TextTraceEventEntity(data.MachineName);

      ent.TextTraceEvent = record;

      ctx.AddObject(_tableName, ent);
      ctx.SaveChanges();
    }

    public override int Deinit(EmitterDeinitFlags deinitflags)
    {
      using (new SafeThreadLock(this))
      {
        if ((emitterStatus & EmitterStatus.EmitterInitialised) != 0)
        {
          this.emitterStatus = EmitterStatus.NotInitialised;
        }
        return 0;
      }
    }

    public override int Init(EmitterInitFlags initflags, TracerEvent info)
    {
      using (new SafeThreadLock(this))
      {
        // Same guard and return codes as BinaryStorageEmitter.Init: a failed attempt is never
        // retried, and the header is written before the emitter is marked initialised.
        if (((emitterStatus & EmitterStatus.EmitterInitialised) == 0) && !_initialisationError)
        {
          GetProperties();

          try
          {
            _initialisationError = true;

            if (_storageAccountName == null || _storageAccountName.Length == 0)
            {
              _storageAccount = CloudStorageAccount.DevelopmentStorageAccount;
            }
            else if (_storageKey != null)
            {
              StorageCredentials cred = new StorageCredentials(_storageAccountName, _storageKey);
              _storageAccount = new CloudStorageAccount(cred, true);
            }

            if (_storageAccount != null)
            {
              _tableClient = new CloudTableClient(_storageAccount.TableEndpoint, _storageAccount.Credentials);

              if (_tableName == null || _tableName.Length == 0)
              {
                _tableName = DEFAULT_TABLE_NAME;
              }
              _cloudTable = _tableClient.GetTableReference(_tableName);

              if (!_cloudTable.Exists())
              {
                _cloudTable.CreateIfNotExists();
              }

              OutputHeader(info);
              _initialisationError = false;
              emitterStatus |= EmitterStatus.EmitterInitialised;
            }
          }
          catch
          {
            // Ignore any failure
          }
        }

        return _initialisationError ? -1 : 0;
      }
    }

    public override int Output(EmitterOutputFlags writeflags, TracerEvent data)
    {
      int rc = -1;
      using (new SafeThreadLock(this))
      {
        if ((emitterStatus & EmitterStatus.EmitterInitialised) != 0)
        {
          try
          {
            OutputRecord(data, FormatTraceRecord(data));
            rc = 0;
          }
          catch
          {
            // Ignore any failure
          }
        }
      }
      return rc;
    }
  }

  public class PlatformEmitters
  {
    static string g_roleId;
    /// <summary>
    /// The role lookup throws when not running in a role; that failure is swallowed and leaves
    /// g_roleId null.
    /// </summary>
    static PlatformEmitters()
    {
      try
      {
        g_roleId = Microsoft.WindowsAzure.ServiceRuntime.RoleEnvironment.CurrentRoleInstance.Id;
      }
      catch
      {
        // Ignoring any failure
      }
    }

    public static string GetCommandLine(TracerEvent info)
    {
      string newCommandLine;
      // With a role id, "app.exe" becomes "app.exe (roleId)"; otherwise the command line is
      // returned unchanged.
      if (g_roleId != null)
        newCommandLine = String.Format("{0} ({1})", info.CommandLine, g_roleId);
      else
        newCommandLine = info.CommandLine;

      return newCommandLine;
    }
    public static IEmitter[] GetPlatformEmitters(IConsolidatedTracing consolidatedTracing)
    {
      // Each call builds new instances: the binary emitter first, then the text emitter.
      return new IEmitter[] {new BinaryStorageEmitter(consolidatedTracing),
                             new TextStorageEmitter(consolidatedTracing)};

    }
  }

  public static class StringUtils
  {
    /// <summary>
    /// Replaces every occurrence of oldValue in result with newValue, ignoring case under the
    /// current culture. For example, "a$(TIME)b" with "$(time)" and "X" becomes "aXb".
    /// </summary>
    public static void ReplaceAny(StringBuilder result, string oldValue, string newValue)
    {
      // Searches a snapshot of the text, so inserted newValue text is never searched again and
      // cannot cause further matches.
      string tempResult = result.ToString();
      result.Length = 0;

      int prevPos = 0;

      for (; ; )
      {
        int pos = tempResult.IndexOf(oldValue, prevPos, StringComparison.CurrentCultureIgnoreCase);
        if (pos < 0)
          break;

        result.Append(tempResult, prevPos, pos - prevPos);
        result.Append(newValue);

        // Searching resumes after the match, so matches never overlap.
        prevPos = pos + oldValue.Length;
      }
      // Copies the text that follows the last match, or all of it when nothing matched.
      result.Append(tempResult, prevPos, tempResult.Length - prevPos);
    }
  }
}
