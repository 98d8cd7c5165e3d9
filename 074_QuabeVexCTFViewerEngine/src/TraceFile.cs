/*
 * Holds data types for the trace viewer: a parsed binary trace-file header, blocks of ranges
 * tagged with process and thread ids, and bookmarks on trace entries. BinfilHdr copies the header
 * bytes out of a larger buffer and checks them. Only when the header is valid does it decode
 * fixed-offset fields into cached values. Block owns a list of Range items, each a position and
 * length with a derived inclusive last position. Bookmark saves to and loads from a Bookmark XML
 * element using the same attribute names both ways, raises PropertyChanged when IsEnabled is set,
 * and sorts by record id.
 */
using QuabeVex.COBOL;
using System;
using System.Collections.Generic;
using System.Threading;
using System.ComponentModel;
using System.Xml;
using System.Runtime.CompilerServices;
using System.Text;

namespace QuabeVex.CTF.Viewer.Engine {
  [SourceVersion("@(#) $Id$")]
  [COBOL.Info.Settings(0, 4, 0)]
  [COBOL.Info.Charset("ASCII")]
  public class BinfilHdr {
    /// <summary>
    /// Private copy of the header bytes; GetBytes returns this array itself, so a caller's changes
    /// show up in later Get calls.
    /// </summary>
    private byte[] _binfilhdr = null;

    private string _commandLine;

    private int _flags;

    private string _machineName;

    private string _operatingSystem;

    private string _traceDate;

    private string _traceTime;

    private int _version;

    /// <summary>
    /// All three must hold: the two-byte field at offset 2 is zero, the buffer holds at least 128
    /// bytes, and the eight bytes at offset 4 read as the fixed fingerprint text, trailing space
    /// included.
    /// </summary>
    public static bool IsValidHdr(byte[] p_buf) {
      bool rc;

      string fingerprint = Util.GetString(p_buf, 4, 8);

      rc = Util.GetX2COMPX(p_buf, 2) != 0 || p_buf.Length < 128 || fingerprint.CompareTo("MFTRACE ") != 0
            ? false
            : true;

      return rc;
    }

    public BinfilHdr(byte[] p_contents) {
      int len = 0;

      this._binfilhdr = null;

      // The first two bytes give the header's own length; only that many bytes are copied, so
      // p_contents must hold at least that many, and anything after the header is ignored.
      len = Util.GetX2COMPX(p_contents, 0);

      this._binfilhdr = new byte[len];

      Buffer.BlockCopy(p_contents, 0, this._binfilhdr, 0, len);

      // Validity is judged on the copied bytes; an invalid header, such as one declaring a length
      // under 128, leaves the strings null and version and flags zero, but GetPackedDate and
      // GetPackedTime still read the raw bytes.
      if (this.IsValidHdr()) {
        int offset = 0;

        _version = Util.GetX2COMPX(_binfilhdr, 12);

        // Each text field is stored as a two-byte length and a two-byte offset from the header
        // start: command line at 34/36, operating system at 42/44, machine name at 46/48.
        len = Util.GetX2COMPX(_binfilhdr, 34);

        offset = Util.GetX2COMPX(_binfilhdr, 36);

        this._commandLine = Util.GetString(_binfilhdr, offset, len);

        len = Util.GetX2COMPX(_binfilhdr, 42);

        offset = Util.GetX2COMPX(_binfilhdr, 44);

        this._operatingSystem = Util.GetString(_binfilhdr, offset, len);

        len = Util.GetX2COMPX(_binfilhdr, 46);

        offset = Util.GetX2COMPX(_binfilhdr, 48);

        this._machineName = Util.GetString(_binfilhdr, offset, len);

        _flags = Util.GetX4COMPX(_binfilhdr, 22);

        // Date and time are formatted once here from the packed values at offsets 26 and 30, then
        // served from these cached strings.
        _traceDate = Util.GetDateString(GetPackedDate());

        _traceTime = Util.GetTimeString(GetPackedTime());
      }
    }

    public virtual byte[] GetBytes() {
      byte[] retval = null;

      retval
        = _binfilhdr
        ;

      return retval;
    }

    public virtual int GetVersion() {
      int retval = _version
                 ;

      return retval;
    }

    public virtual bool IsValidHdr() {
      bool retval = IsValidHdr(_binfilhdr)
                  ;

      return retval;
    }

    /// <summary>
    /// Reads the raw buffer on every call instead of a cached field, so it works even when the
    /// header was not valid.
    /// </summary>
    public virtual int GetPackedDate() {
      int retval = Util.GetX4COMPX(_binfilhdr, 26)
                 ;

      return retval;
    }

    public virtual int GetPackedTime() {
      long retval = Util.GetX4COMPX(_binfilhdr, 30)
                   ;

      return (int) retval;
    }

    public virtual string GetCommandLine() {
      string retval = _commandLine
                    ;

      return retval;
    }

    public virtual int GetFlags() {
      int retval = _flags
                 ;

      return retval;
    }

    public virtual string GetMachineName() {
      string retval = _machineName
                    ;

      return retval;
    }

    public virtual string GetOperatingSystem() {
      string retval = _operatingSystem
                    ;

      return retval;
    }

    public virtual string GetTraceDate() {
      string retval = _traceDate
                    ;

      return retval;
    }

    public virtual string GetTraceTime() {
      string retval = _traceTime
                    ;

      return retval;
    }

  }

  /// <summary>
  /// Groups ranges recorded for one process and thread; Ranges starts as an empty list, so it is
  /// non-null unless a caller sets it to null.
  /// </summary>
  [SourceVersion("@(#) $Id$")]
  [COBOL.Info.Settings(0, 4, 0)]
  [COBOL.Info.Charset("ASCII")]
  public class Block {
    #region Properties
    #region ProcessId
    private long _processId;

    public virtual long ProcessId {
      get { return _processId; }

      set { _processId = value; }
    }
    #endregion ProcessId

    #region ThreadId
    private long _threadId;

    public virtual long ThreadId {
      get { return _threadId; }

      set { _threadId = value; }
    }
    #endregion ThreadId

    #region Ranges
    private IList<Range> _ranges;

    public virtual IList<Range> Ranges {
      get { return _ranges; }

      set { _ranges = value; }
    }
    #endregion Ranges

    #endregion Properties
    #region Constructors
    public Block() {
      this._ranges = new List<Range>();
    }
    #endregion Constructors
  }

  [SourceVersion("@(#) $Id$")]
  [COBOL.Info.Charset("ASCII")]
  [COBOL.Info.Settings(0, 4, 0)]
  public class Range {
    #region Pos
    private int _pos;

    public virtual int Pos {
      get { return _pos; }

      set { _pos = value; }
    }
    #endregion Pos

    #region Start
    private int _start;

    public virtual int Start {
      get { return _start; }

      set { _start = value; }
    }
    #endregion Start

    #region Length
    private int _length;

    public virtual int Length {
      get { return _length; }

      set { _length = value; }
    }
    #endregion Length

    #region LastPos
    /// <summary>
    /// Inclusive end: Pos 10 with Length 5 gives 14, and Length 0 gives Pos - 1; the sum is
    /// computed in long and cast back to int.
    /// </summary>
    public virtual int LastPos {
      get { return (int) (_pos + _length - 1L); }
    }
    #endregion LastPos

  }

  [SourceVersion("@(#) $Id$")]

  [COBOL.Info.Settings(0, 4, 0)]
  [COBOL.Info.Charset("ASCII")]
  public class Bookmark : INotifyPropertyChanged, IComparable<Bookmark> {
    private int recordId;

    /// <summary>
    /// The first constructor keeps this "name" default; the XML constructor replaces it with the
    /// Name attribute, or with null when that is absent.
    /// </summary>
    private string name = "name";

    private string fileName;

    private bool _enabled = true;

    private string description;

    /// <summary>
    /// Backing delegate for PropertyChanged, changed only through the event's add and remove
    /// accessors.
    /// </summary>
    private PropertyChangedEventHandler __PropertyChanged;
    #region Properties
    #region RecordId
    public virtual int RecordId {
      get { return recordId; }
    }
    #endregion RecordId

    #region Name
    public virtual string Name {
      get { return name; }

      set { name = value; }
    }
    #endregion Name

    #region FileName
    public virtual string FileName {
      get { return fileName; }
    }
    #endregion FileName

    #region Description
    public virtual string Description {
      get { return description; }
    }
    #endregion Description
    #region IsEnabled
    public virtual bool IsEnabled {
      get { bool tmpOpenCobol = _enabled; return tmpOpenCobol; }

      // The event is raised on every set, even when the value does not change; no other property
      // raises it.
      set { bool tmpOpenCobol = value;
        _enabled = tmpOpenCobol;

        __PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("IsEnabled"));
      }
    }
    #endregion IsEnabled
    #region PropertyChanged
    public event PropertyChangedEventHandler PropertyChanged {
      // Lock-free update: the combined delegate is stored only if the field still holds the value
      // just read; otherwise the loop rereads and retries, so concurrent subscriptions are not
      // lost.
      add {
        PropertyChangedEventHandler tmpOpenCobol;

        do {
          tmpOpenCobol = this.__PropertyChanged;
        } while (Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this.__PropertyChanged, (PropertyChangedEventHandler) Delegate.Combine(tmpOpenCobol, value), tmpOpenCobol) != tmpOpenCobol);
      }
      remove {
        PropertyChangedEventHandler tmpOpenCobol;

        do {
          tmpOpenCobol = this.__PropertyChanged;
        } while (Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this.__PropertyChanged, (PropertyChangedEventHandler) Delegate.Remove(tmpOpenCobol, value), tmpOpenCobol) != tmpOpenCobol);
      }
    }
    #endregion PropertyChanged
    #endregion Properties
    #region Constructors
    public Bookmark(int p_recordId, string p_fileName, string p_description) {
      this.recordId = p_recordId;
      this.fileName = p_fileName;
      this.description = p_description;
    }
    #endregion Constructors
    #region Converting Constructors
    /// <summary>
    /// Expects the reader on a Bookmark element as written by SerializeToXml. A missing IsEnabled
    /// gives false and a missing TraceEntryId gives 0, because Convert maps a null string so; text
    /// that isn't a boolean or integer throws FormatException.
    /// </summary>
    public Bookmark(XmlReader p_reader) {
      this.name = p_reader.GetAttribute("Name");
      this.description = p_reader.GetAttribute("Description");
      this._enabled = Convert.ToBoolean(p_reader.GetAttribute("IsEnabled"));
      this.recordId = Convert.ToInt32(p_reader.GetAttribute("TraceEntryId"));
      this.fileName = p_reader.GetAttribute("FileName");
    }

    #endregion Converting Constructors
    #region Methods
    /// <summary>
    /// Writes one element whose attribute names match those the XmlReader constructor reads, so a
    /// saved bookmark loads back with the same values.
    /// </summary>
    public virtual void SerializeToXml(XmlWriter p_writer) {
      p_writer.WriteStartElement("Bookmark");

      p_writer.WriteStartAttribute("Name");

      p_writer.WriteValue(name);

      p_writer.WriteEndAttribute();

      p_writer.WriteStartAttribute("Description");

      p_writer.WriteValue(description);

      p_writer.WriteEndAttribute();

      p_writer.WriteStartAttribute("IsEnabled");

      p_writer.WriteValue(_enabled);

      p_writer.WriteEndAttribute();

      p_writer.WriteStartAttribute("TraceEntryId");

      p_writer.WriteValue(recordId);

      p_writer.WriteEndAttribute();

      p_writer.WriteStartAttribute("FileName");

      p_writer.WriteValue(fileName);

      p_writer.WriteEndAttribute();

      p_writer.WriteEndElement();
    }

    /// <summary>
    /// Orders bookmarks by record id alone, so two bookmarks with equal ids compare as equal
    /// whatever their names; the argument must not be null.
    /// </summary>
    public virtual int CompareTo(Bookmark p_bookmark1) {
      int result = RecordId.CompareTo(p_bookmark1.RecordId);

      return result;
    }
    #endregion Methods
  }

} // "QuabeVex.CTF.Viewer.Engine"
