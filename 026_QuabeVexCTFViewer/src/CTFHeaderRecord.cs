/*
 * Parses the fixed header record at the start of a trace. The record's payload is wrapped in a
 * memory stream and read in a fixed field order. Display strings are then built from the
 * variable-length data that the fixed fields point at. Reading happens once, from the constructor,
 * so every property returns text computed at load time. A wrong signature stops loading with an
 * IOException, and a non-empty previous-generation file name is copied onto the owning trace as
 * its GenerationFile.
 */
using System;
using System.IO;
using System.Text;
using System.ComponentModel;

namespace QuabeVex.CTF.Viewer
{
	//===========================================================================
	// REPRESENTS A CTF HEADER RECORD
	//===========================================================================
	[DefaultProperty("CommandLine")]
	public class CTFHeaderRecord : CTFRecord
	{
		// private member data...
		private string _signature;
		private short _version;
		private short _ptrSize;
		private short _pidSize;
		private short _pidOffset;
		private short _tidSize;
		private int _flags;
		private int _date;
		private int _time;
		private short _cmdlineLength;
		private short _cmdlineOffset;
		private int _componenetIdRecord;
		private short _osNameLength;
		private short _osNameOffset;
		private short _mcNameLength;
		private short _mcNameOffset;
		private short _prevGenFileOffset;
		private short _prevGenFileLength;
		private string _pidDisplay;
		private string _dateDisplay;
		private string _timeDisplay;
		private string _cmdLineDisplay;
		private string _osNameDisplay;
		private string _mcNameDisplay;
		private string _prevGenFileDisplay;
		/// <summary>
		/// The array's length, not its contents, sets how many reserved bytes DeSerialize skips
		/// after the fixed fields, so changing the length shifts every later read.
		/// </summary>
		private byte[] _reserved = new byte[74];

		public short PointerSize
		{
			get { return _ptrSize; }
		}

		[Category("Header Record")]
		[ReadOnly(true)]
		[Description("The command-line used to generate the trace")]
		public string CommandLine
		{
			get { return _cmdLineDisplay; }
		}

		[Category("Header Record")]
		[ReadOnly(true)]
		[Description("The process ID of the current command")]
		public string ProcessId 
		{
			get { return _pidDisplay; }
		}

		[Category("Header Record")]
		[Description("The operating system used to execute the command-line")]
		[ReadOnly(true)]
		public string OperatingSystem 
		{
			get { return _osNameDisplay; }
		}

		[Description("The machine that generated the trace information")]
		[ReadOnly(true)]
		[Category("Header Record")]
		public string MachineName 
		{
			get { return _mcNameDisplay; }
		}

		[ReadOnly(true)]
		[Category("Header Record")]
		[Description("The date of trace generation")]
		public string Date
		{
			get { return _dateDisplay; }
		}

		[ReadOnly(true)]
		[Category("Header Record")]
		[Description("The time of trace generation")]
		public string Time
		{
			get { return _timeDisplay; }
		}

		/// <summary>
		/// CTFHeaderRecord CONSTRUCTOR w/ SERIALIZED DATA IS PASSED
		/// </summary>
		public CTFHeaderRecord(CTFTrace parent, short recordLength, byte[] data)
			: base(parent, RecordType.CTF_HEADER_RECORD, recordLength, data)
		{
			// The stream wraps _data, so the seek and byte reads in DeSerialize index the same
			// buffer the UTF-8 strings are cut from.
			Stream s = new MemoryStream(_data);
			this.DeSerialize(ref s);
		}

		public override void Serialize(ref Stream s)
		{
			base.Serialize(ref s);
		}

		public override void DeSerialize(ref Stream s)
		{
			base.DeSerialize(ref s);

			CTFBinaryReader binReader = new CTFBinaryReader(s, (_trace.FileWatch) ? _trace.TraceSource : null);

			// make sure we have a valid file to read...
			_signature = binReader.ReadString(8, Encoding.ASCII);
			// The first eight bytes must match this ASCII text exactly, trailing space included;
			// anything else stops the load before any other field is read.
			if (_signature != "MFTRACE ")
			{
				throw new IOException("Attempting to read an invalid MFTRACE file.  Operation Cancelled");
			}

			// Fields are read strictly in on-disk order with no seeking. Each read's width (16 or
			// 32 bits) and its place in this sequence must match the layout, because swapping two
			// lines misreads every field after them.
			_version = binReader.ReadCompX16();
			_ptrSize = binReader.ReadCompX16();
			_pidSize = binReader.ReadCompX16();
			_pidOffset = binReader.ReadCompX16();
			_tidSize = binReader.ReadCompX16();
			_flags = binReader.ReadCompX32();
			_date = binReader.ReadCompX32();
			_time = binReader.ReadCompX32();
			_cmdlineLength = binReader.ReadCompX16();
			_cmdlineOffset = binReader.ReadCompX16();
			_componenetIdRecord = binReader.ReadCompX32();
			_osNameLength = binReader.ReadCompX16();
			_osNameOffset = binReader.ReadCompX16();
			_mcNameLength = binReader.ReadCompX16();
			_mcNameOffset = binReader.ReadCompX16();

            _prevGenFileLength = binReader.ReadCompX16();
            _prevGenFileOffset = binReader.ReadCompX16();

			_reserved = binReader.ReadBytes(_reserved.Length);

			// now load up all the variable data...
			binReader.BaseStream.Seek(_pidOffset - _headerSize, SeekOrigin.Begin);
			// The seek just before this places the reader at the process-id bytes; how many bytes
			// to read comes from _pidSize rather than a fixed width.
			_pidDisplay = CTFConverter.CompXToUint(binReader.ReadBytes(_pidSize)).ToString();
			_dateDisplay = CTFConverter.GetCTFDate(_date);
	    	_timeDisplay = CTFConverter.GetCTFTime(_time);

			// Stored offsets count from the start of the whole record, header included, so
			// subtracting _headerSize gives the position in _data. For example, an offset of 40
			// with a 12-byte header lands at payload byte 28, and _cmdlineLength bytes are decoded
			// from there.
			_cmdLineDisplay = Encoding.UTF8.GetString(_data, _cmdlineOffset - _headerSize, _cmdlineLength);
			_osNameDisplay = Encoding.UTF8.GetString(_data, _osNameOffset - _headerSize, _osNameLength);
			_mcNameDisplay = Encoding.UTF8.GetString(_data, _mcNameOffset - _headerSize, _mcNameLength);
            // The previous-generation name is optional: a length of zero leaves both its display
            // text and the trace's GenerationFile untouched.
            if (_prevGenFileLength > 0)
            {
                _prevGenFileDisplay = Encoding.UTF8.GetString(_data, _prevGenFileOffset - _headerSize, _prevGenFileLength);
                if (_prevGenFileDisplay != null)
                {
                    _trace.GenerationFile = _prevGenFileDisplay;
                }
            }
		}
	};
}
