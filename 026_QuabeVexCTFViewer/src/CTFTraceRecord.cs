/*
 * Decodes one binary trace event into display fields and exposes them, along with the trace
 * header, as read-only grid properties. Construction wraps the record's bytes in a MemoryStream
 * and reads only the date and time keys. DeSerialize later reads the level, thread, component and
 * event, then every remaining data item until the stream ends. Each field passes through
 * TypeDescriptorHandler, which reads a type descriptor, an optional length descriptor and an
 * optional value descriptor, then formats the bytes by type. CTFTraceRecord2 reads a variant
 * layout in which a flag byte says which keys are present.
 */
using System;
using System.Diagnostics;
using System.Text;
using System.IO;
using System.ComponentModel;

namespace QuabeVex.CTF.Viewer
{
	public class CTFTraceRecordKey
	{
		public string Date;
		public string Time;
		public string Thread;
		
		public CTFTraceRecordKey()
		{
		}

		public CTFTraceRecordKey(string date, string time, string thread)
		{
			Date = date;
			Time = time;
			Thread = thread;
		}

		public CTFTraceRecordKey(CTFTraceRecordKey keyToCopy)
		{
			Date   = keyToCopy.Date;
			Time   = keyToCopy.Time;
			Thread = keyToCopy.Thread;
		}
	}
	
	public class CTFTraceRecord : CTFRecord, IComparable
	{
		public enum CTFTraceLevel
		{
			DEBUG, INFO, WARN, ERROR, FATAL, ALL,
			// State images of the list view (CTFListView.Icons order): blank and the fatal-error image.
			UNKNOWN = 8, TARGET = 9
		}

		/// <summary>
		/// The bookmark column's images in the list view (CTFListView.Icons order).
		/// </summary>
		public enum CTFImageIndex
		{
			BOOKMARK = 4, NOBOOKMARK = 8
		}
		
		protected int		 _lineNumber;
		protected int        _date;			
		protected int        _time;
		protected int		 _hours;
		protected int		 _minutes;
		protected int		 _seconds;
		protected int		 _milliseconds;
		protected byte       _level;
		protected String	 _dateDisplay;
		protected String	 _timeDisplay;
		protected String	 _threadId;
		protected String	 _componentId;
		protected String	 _eventId;
		protected String	 _eventIdAnnotation;
		protected String	 _componentIdAnnotation;
		protected bool       _bookmarked;
		protected CTFTraceDataCollection _traceData =
			new CTFTraceDataCollection();
		/// <summary>
		/// Cleared once a lookup is settled so the annotation getters stop searching.
		/// </summary>
		protected bool _attemptToLoadEventAnnotation=true;
		protected bool _attemptToLoadComponentAnnotation=true;
		/// <summary>
		/// Static, so all records share one stream and reader; each read method reuses the reader
		/// only while its BaseStream is the stream being read, and otherwise makes a new one.
		/// </summary>
		protected static Stream _s;
		protected static CTFBinaryReader _binReader;
		
		#region IComparable Members
		
		/// <summary>
		/// Orders records by line number alone, which Bookmark relies on for BinarySearch over the
		/// sorted bookmark list; equal line numbers compare as equal.
		/// </summary>
		int IComparable.CompareTo(object rec)
		{
			CTFTraceRecord r=(CTFTraceRecord)rec;
			
			if (r.LineNumber < LineNumber)
			{
				return 1;
			}
			
			if (r.LineNumber > LineNumber)
			{
				return -1;
			}

			return 0;
		}

		/// <summary>
		/// The type is the high nibble of a descriptor byte; GetValueString switches on these
		/// values and throws for any other.
		/// </summary>
		private enum DataTypes
		{
			BINDESC_TYPE_BINARY		= 0,
			BINDESC_TYPE_STRING		= 16,
			BINDESC_TYPE_POINTER	= 32,
			BINDESC_TYPE_COMP5		= 48,
			BINDESC_TYPE_COMPX		= 64,
			BINDESC_TYPE_UTF8		= 80,
			BINDESC_TYPE_SCOMP5		= 96,
			BINDESC_TYPE_SCOMPX		= 112
		};	

		#endregion
		
		[ReadOnly(true)]
			[Category("Trace Data")]
			[Description("The tracing level of this event")]
			public String TraceLevel
		{
			get
			{
				// Only level bytes 0 through 4 have text; ALL, UNKNOWN, TARGET and any other byte
				// fall to the default.
				switch ((CTFTraceLevel)_level)
				{
					case CTFTraceLevel.DEBUG:
						return "Debug";
					case CTFTraceLevel.INFO:
						return "Information";
					case CTFTraceLevel.WARN:
						return "Warning";
					case CTFTraceLevel.ERROR:
						return "Error";
					case CTFTraceLevel.FATAL:
						return "Fatal";
					default:
						return "UNKNOWN ERROR LEVEL";
				}
			}
		}
		
		[Description("The command-line used to generate the trace")]
			[ReadOnly(true)]
			[Category("Header Record")]
			public string CommandLine
		{
			get { return _trace.HeaderRecord.CommandLine; }
		}
		
		[Description("The date of trace generation")]
			[ReadOnly(true)]
			[Category("Header Record")]
			public string LogDate
		{
			get { return _trace.HeaderRecord.Date; }
		}

		[Category("Header Record")]
			[Description("The time of trace generation")]
			[ReadOnly(true)]
			public string LogTime
		{
			get { return _trace.HeaderRecord.Time; }			
		}
		
		[ReadOnly(true)]
			[Description("The operating system used to execute the command-line")]
			[Category("Header Record")]
			public string OperatingSystem
		{
			get { return _trace.HeaderRecord.OperatingSystem; }			
		}
		
		[Description("The machine that generated the trace information")]
			[ReadOnly(true)]
			[Category("Header Record")]
			public string MachineName
		{
			get { return _trace.HeaderRecord.MachineName; }			
		}
		
		[ReadOnly(true)]
		[Category("Trace Data")]
		[Description("The date of event execution")]
		public string Date
		{
			get
			{
				return _dateDisplay;
			}
			set
			{
				_dateDisplay = value;
			}
		}

		[Category("Trace Data")]
		[Description("The time of event execution")]
		[ReadOnly(true)]
		public string Time
		{
			get
			{
				return _timeDisplay;
			}
			set
			{
				_timeDisplay = value;
			}
		}
		
		[ReadOnly(true)]
			[Description("The identifier of the thread generating the event")]
			[Category("Trace Data")]
			public String Thread
		{
			get
			{
				return _threadId;
			}
			set
			{
				_threadId = value;
			}
		}
		
		[ReadOnly(true)]
		[Category("Trace Data")]
		[Description("The component generating the event")]
		public String Component
		{
			get
			{
				// Gives "Description (Name)" when a component annotation is known, otherwise the
				// bare name from InternalComponent.
				String component = ComponentAnnotation;
				if (component != null)
				{
					return component + " (" + InternalComponent + ")";
				}

				return InternalComponent;
			}
		}

		[Category("Trace Data")]
		[Description("Event identifier.")]
		[ReadOnly(true)]
		public String Event
		{
			get
			{
				String eventAnn = EventAnnotation;
				if (eventAnn != null)
				{
					return eventAnn + " (" + InternalEvent + ")";
				}

				return InternalEvent;
			}
		}

		[TypeConverterAttribute(typeof (CTFTraceDataCollectionConverter ))]
			[Description("Event associated data.")]
			[ReadOnly(true)]
			[Category("Trace Data")]
			public CTFTraceDataCollection EventData
		{
			get
			{
				return _traceData;
			}
		}	
		
		[Browsable(false)]
			public int LineNumber
		{
			get
			{
				return _lineNumber;	
			}
			set
			{
				_lineNumber = value;
			}
		}
		
		[Browsable(false)]
			public String InternalTraceLevel		
		{
			get
			{
				return _level.ToString();
			}
		}

		[Browsable(false)]
			public String ComponentID
		{
			get
			{
				return _componentId;
			}
		}
		
		[Browsable(false)]
			public String ComponentAnnotation
		{
			get
			{
				// A found description is cached; until a component annotation is found, the lookup
				// runs again on every read.
				if (_componentIdAnnotation != null || !_attemptToLoadComponentAnnotation)
				{
					return _componentIdAnnotation;
				}

				CTFComponentAnnotation component=
					_trace.FindAnnotation(InternalComponent);

				if (component != null)
				{
					_componentIdAnnotation=component.Description;
					_attemptToLoadComponentAnnotation=false;
				}							

				return _componentIdAnnotation;
			}
		}
		
		[Browsable(false)]
			public String InternalComponent
		{
			get
			{
				// The stored id string is converted to a 16-bit number to find the component
				// record; with no record the result is "Unknown".
				CTFComponentRecord compRec=_trace.GetComponentByID(
					Convert.ToInt16(_componentId));

				if (compRec != null)
				{
					return compRec.Name;
				}

				return "Unknown";
			}
		}
		
		[Browsable(false)]
			public String EventAnnotation
		{
			get
			{
				// The retry flag clears as soon as the component annotation is found, even when it
				// has no matching event, so a missing event description is not searched for again.
				if (_eventIdAnnotation != null || !_attemptToLoadEventAnnotation)
				{
					return _eventIdAnnotation;
				}

				CTFComponentAnnotation component=
					_trace.FindAnnotation(InternalComponent);

				if (component != null)
				{
					CTFEventAnnotation eventAnn =
						component.GetEventByID(InternalEvent);

					if (eventAnn != null)
					{
						_eventIdAnnotation=eventAnn.Description;
					}

					_attemptToLoadEventAnnotation=false;
				}							

				return _eventIdAnnotation;
			}	
		}
		
		[Browsable(false)]
			public String InternalEvent
		{
			get
			{
				return _eventId;
			}
		}
		
		[Browsable(false)]
			public bool Bookmark
		{
			get
			{
				// Reflects membership in the parent's bookmark list rather than the _bookmarked
				// field.
				return (Parent.Bookmarks2.BinarySearch(this) >= 0);
			}
			set
			{
				_bookmarked=value;
				// BinarySearch needs the list sorted by line number, which the Sort after each Add
				// keeps; because a negative index means absent, adding twice or removing an absent
				// record changes nothing.
				int index=Parent.Bookmarks2.BinarySearch(this);

				// remove entry
				if( value == false && index >= 0 )
				{
					Parent.Bookmarks2.RemoveAt(index);
				}
				// add entry
				else if( value == true && index < 0 )
				{
					Parent.Bookmarks2.Add(this);
					Parent.Bookmarks2.Sort();
				}				
			}
		}

		public CTFTraceRecord(CTFTrace parent, Int16 recordLength,
							  byte[] data, int lineNumber)
			: base(parent, RecordType.CTF_TRACE_RECORD, recordLength, data)
		{
			_lineNumber=lineNumber;
			// Only the keys are read here; full decoding waits for DeSerialize.
			_s = new MemoryStream(_data);						
			DeSerializeKeys(ref _s);
		}		

		public override void DeSerialize(ref Stream s)
		{		
			base.DeSerialize(ref s);
			
			if(_binReader == null || _binReader.BaseStream != s)
				_binReader = new CTFBinaryReader(s, this._trace.FileWatch ? this._trace.TraceSource : null);
			
			// Keys are read again from the stream passed in, after the base class has handled it,
			// and the level, thread, component and event follow them.
			DeSerializeKeys(ref s);
			_level       = _binReader.ReadByte();
			_threadId    = TypeDescriptorHandler(ref _binReader);
			_componentId = TypeDescriptorHandler(ref _binReader);
			_eventId     = TypeDescriptorHandler(ref _binReader);

			int i = 0;

			// Every byte left after the event id belongs to data items, named "0", "1" and so on
			// by position.
			while( s.Position < s.Length )
			{
				string data = TypeDescriptorHandler(ref _binReader);
				_traceData.Add(new CTFTraceData(this, i.ToString(), data));
				i++;
			}

			// Refreshed from the bookmark list so that the "B " prefix in ToString matches.
			_bookmarked = (Parent.Bookmarks2.BinarySearch(this) < 0) ? false : true;
		}

		public override void DeSerializeKeys(ref Stream s)
		{
			if(_binReader == null || _binReader.BaseStream != s)
				_binReader = new CTFBinaryReader(s, this._trace.FileWatch ? this._trace.TraceSource : null);

			// Both keys are CompX32 values; the time is also split into hours, minutes, seconds
			// and milliseconds through CTFConverter.
			_date        = _binReader.ReadCompX32();
			_dateDisplay = CTFConverter.GetCTFDate(_date);
			_time        = _binReader.ReadCompX32();
			_timeDisplay = CTFConverter.GetCTFTime(_time);
			_hours       = CTFConverter.DecodeCTFHours(_time);
			_minutes     = CTFConverter.DecodeCTFMinutes(_time);
			_seconds     = CTFConverter.DecodeCTFSeconds(_time);
			_milliseconds= CTFConverter.DecodeCTFMilliseconds(_time);
		}		

		protected String TypeDescriptorHandler(ref CTFBinaryReader reader)
		{
			// In the descriptor byte, the high nibble is the data type. Bit 0x04 means a length
			// descriptor follows; otherwise the low two bits give a length of 1, 2, 4 or 8. Bit
			// 0x08 means a value descriptor follows. For example, 0x32 is type 0x30 with length 1
			// << 2 = 4 and no value, so four zero bytes are formatted as that type.
			byte desc      = reader.ReadByte();			
			String dataString = "";					
			byte dataType  = (byte)(desc & 0xF0);
			int dataLength = -1;

			if ((desc & 0x04) == 0x04)
			{				
				dataLength = LengthDescriptorHandler(ref reader);
			}
			else
			{				
				dataLength = 1 << (desc & 0x3);
			}

			// Only LengthDescriptorHandler can produce -1 here, because the shift gives 1 to 8.
			if (dataLength < 0)
			{
				throw new InvalidDataException("Invalid data length descriptor found");
			}

			byte[] valueData = null;

			if ((desc & 0x08) == 0x08)
			{
				
				valueData = ValueDescriptorHandler(ref reader, dataLength);
			}
			else
			{								
				valueData = new byte[dataLength];
				System.Array.Clear(valueData, 0, dataLength);
			}

			// A type outside DataTypes makes GetValueString throw InvalidEnumArgumentException,
			// and the catch formats the same bytes again as binary hex.
			if (valueData != null)
			{
				try
				{
					dataString = GetValueString(valueData, dataLength,
											        dataType);
				}
				catch (InvalidEnumArgumentException)
				{										
					// we found a custom type
					try
					{
						// treat the data as binary
						dataString = GetValueString(valueData, dataLength, (byte)DataTypes.BINDESC_TYPE_BINARY);
					}
					catch(Exception)
					{
						throw;
					}					
				}
			}

			return dataString;
		}


		/// <summary>
		/// With the high bit clear, the low seven bits are the length, so 0x05 gives 5. With it
		/// set, the low two bits choose what follows: 1 reads one byte and 2 reads a CompX16, while
		/// 0 or 3 end in -1, which callers reject.
		/// </summary>
		private int LengthDescriptorHandler(ref CTFBinaryReader reader)
		{
			// Handles the length descriptor of a single data item	
			byte desc = reader.ReadByte();
			byte type = (byte)(desc & 0x80);
			
			if (type == 0)
			{
				// No followon bytes
				return (desc & 0x7f);
			}
			else if (type == 0x80)
			{
				// Followon bytes
				int lenOctets   = (desc & 0x3);
				
				switch (lenOctets)
				{
					case 0x1:
						return reader.ReadByte();
					case 0x2:
						return reader.ReadCompX16();
					case 0x4:
						return reader.ReadCompX32();
				}
			}

			// Don't care about the rest. Return -1
			return -1;
		}

		private byte[] ValueDescriptorHandler(ref CTFBinaryReader reader,
											  int dataLength)
		{
			// Handles the value of a single data item.
			// First, byte contains the data length, if necessary (when the
			// most significant bit is 1)
			byte desc =  reader.ReadByte();			
			int length = 0;
			byte[] data = null;
			bool encoded = false;

			// High bit clear means the descriptor carries a one-byte value in its low seven bits,
			// so 0x05 yields {0x05}.
			if ((desc & 0x80) == 0)
			{
				// Empty data
				data = new byte[1];
				data[0] = (byte)(desc & 0x7F);
				return data;
			}

			// Bit 0x08 selects a full length descriptor; otherwise the low three bits give the
			// stored byte count, 0 to 7.
			if ((desc & 0x08) == 0x08)
			{
				// Long descriptor
				length = LengthDescriptorHandler(ref reader);
			}
			else
			{
				length = desc & 0x7;
			}

			if (length < 0)
			{
				throw new InvalidDataException("Invalid value length descriptor found");
			}

			// Check if length is zero
			if (length == 0)
			{
				length = dataLength;
			}

			// Bit 0x40 marks run-length encoded bytes: the stored count is read and then expanded
			// by CTFConverter.
			encoded = (desc & 0x40) == 0x40;

			if (encoded)
			{
				data = CTFConverter.ExpandCTFRunLength(reader.ReadBytes(length));
			}
			else
			{
				data = reader.ReadBytes(length);
			}


			return data;
		}		

		private String GetValueString(byte[] valueData, int dataLength,
									  int dataType)
		{			
			// Check for zero padding
			if ((valueData.Length % 2 != 0) && (dataLength > valueData.Length))
			{
				// Data is not even. Assume zero pad on left hand side when
				// encoded and place the data on the right hand
				byte [] t_valueData = new byte[dataLength];
				Array.Copy(valueData, 0, t_valueData,
						   dataLength - valueData.Length, valueData.Length);
				valueData = t_valueData;
			}

			String DataValue = "";
			// Text types decode no more than the declared data length, even if more bytes were
			// stored.
			int textLength = Math.Min(dataLength, valueData.Length);

			switch ((DataTypes)dataType)
			{
				case DataTypes.BINDESC_TYPE_BINARY:
					DataValue = CTFConverter.BytesToHexString(valueData, true); 
					break;
				case DataTypes.BINDESC_TYPE_STRING:			
					DataValue = "\"" + System.Text.Encoding.Default.GetString(
						valueData, 0, textLength) + "\"";
					break;
				case DataTypes.BINDESC_TYPE_POINTER:
					DataValue = CTFConverter.BytesToHexString(valueData, false);
					break;
				case DataTypes.BINDESC_TYPE_COMP5:
				case DataTypes.BINDESC_TYPE_COMPX:
					ulong unum = CTFConverter.ToULong(valueData);
					DataValue = unum.ToString();				
					break;
				case DataTypes.BINDESC_TYPE_SCOMP5: 
				case DataTypes.BINDESC_TYPE_SCOMPX:
					Int64 num = CTFConverter.ToLong(valueData);
					DataValue = num.ToString();
					break;
				case DataTypes.BINDESC_TYPE_UTF8:
					DataValue = System.Text.Encoding.UTF8.GetString(valueData,
						0, textLength);
					break;
				default:
					throw new InvalidEnumArgumentException(
						"Invalid datatype descriptor found");
			}			
			
			return DataValue;
		}		
		
		public override string ToString()
		{
			// Builds a one-line text form of level byte, time, component, thread, event and
			// name=value pairs, prefixed with "B " when bookmarked.
			Int16 c_id = Convert.ToInt16(_componentId);
			CTFComponentRecord component = _trace.GetComponentByID(c_id);
			// Shows "Unknown" if the component id has no component record.
			string compName = component == null ? "Unknown" : (string.IsNullOrEmpty(component.AnnotatedName) ? component.Name : component.AnnotatedName);
			// Uses the event annotation only if EventAnnotation has already cached it; otherwise
			// uses the raw event id.
			string eventName = string.IsNullOrEmpty(_eventIdAnnotation) ? _eventId : _eventIdAnnotation;
			StringBuilder callParameters = new StringBuilder();
			foreach(CTFTraceData ctfTraceData in _traceData)
			{
				callParameters.Append(ctfTraceData.Name);
				callParameters.Append("=");
				callParameters.Append(ctfTraceData.Value);
				callParameters.Append(" ");
			}
			string parameters = callParameters.ToString();

			string ret = null;			
			ret = ret + _level.ToString() + " ";				
			ret = ret + _timeDisplay + " ";					
			ret = ret + compName + " " + _threadId + " ";
			ret = ret + eventName + " ";
			ret = ret + parameters;
			
			if(!_bookmarked)
			{
				return "" + ret;
			}
			else
			{
				return "B " + ret;
			}
			
		}
	}

	/// <summary>
	/// Variant record layout that reuses the parent's item decoding but reads the level and
	/// optional keys in its own DeSerializeKeys.
	/// </summary>
	internal class CTFTraceRecord2 : CTFTraceRecord
	{
		private byte   _flags;
	
		public CTFTraceRecord2(CTFTrace parent, Int16 recordLength,
							   byte[] data, int lineNumber)
			: base(parent, recordLength, data, lineNumber)
		{						
			// Set after the base constructor, which was given CTF_TRACE_RECORD.
			_recordType = RecordType.CTF_TRACE_RECORD_2;
		}
		
		/// <summary>
		/// Reads the whole body itself: the keys, including level and thread, come from this
		/// class's DeSerializeKeys, followed by component, event and data items.
		/// </summary>
		public override void DeSerialize(ref Stream s)
		{
			if(_binReader == null || _binReader.BaseStream != s)
				_binReader = new CTFBinaryReader(s, this._trace.FileWatch ? this._trace.TraceSource : null);

			DeSerializeKeys(ref s);
			_componentId = TypeDescriptorHandler(ref _binReader);
			_eventId     = TypeDescriptorHandler(ref _binReader);

			int i = 0;

			while( s.Position < s.Length )
			{
				string data = TypeDescriptorHandler(ref _binReader);
				_traceData.Add(new CTFTraceData(this, i.ToString(), data));
				i++;
			}
		}

		public override void DeSerializeKeys(ref Stream s)
		{
			if(_binReader == null || _binReader.BaseStream != s)
				_binReader = new CTFBinaryReader(s, this._trace.FileWatch ? this._trace.TraceSource : null);

			// The level and a flag byte come first; flag bit 1 adds a date, bit 2 a time and bit 4
			// a thread id, so flags 0x05 read a date and a thread but no time.
			_level = _binReader.ReadByte();			
			_flags = _binReader.ReadByte();

			if ((_flags & 1) == 1)
			{
				_date = _binReader.ReadCompX32();
				_dateDisplay = CTFConverter.GetCTFDate(_date);
			}

			if ((_flags & 2) == 2)
			{
				_time = _binReader.ReadCompX32();
				_timeDisplay = CTFConverter.GetCTFTime(_time);
				_hours = CTFConverter.DecodeCTFHours(_time);
				_minutes = CTFConverter.DecodeCTFMinutes(_time);
				_seconds = CTFConverter.DecodeCTFSeconds(_time);
				_milliseconds = CTFConverter.DecodeCTFMilliseconds(_time);
			}			

			if ((_flags & 4) == 4)
			{
				_threadId = TypeDescriptorHandler(ref _binReader);
			}
		}		
	}
}
