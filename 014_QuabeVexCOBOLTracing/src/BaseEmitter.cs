using System;
using System.Text;

namespace QuabeVex.COBOL.Tracing
{
	internal abstract class BaseEmitter : EmitterProperties, IEmitter 
	{
		protected const char   DEFAULT_DELIM_CHAR     = ' ';
		protected const int    DEFAULT_HEXBLOCK_SIZE  = 8;
		protected const String DEFAULT_QUOTESTRING    = "true";

		protected String       format;
		protected bool          quoteStrings;
		protected char          delimChar;
		protected int           hexBlockSize;
		private StringBuilder   currentRecord;
	
		//  Methods  //

		public abstract int Deinit(EmitterDeinitFlags deinitflags);
		public abstract int Init(EmitterInitFlags initflags, TracerEvent info);
		public abstract int Output(EmitterOutputFlags outflags, TracerEvent data);

		protected BaseEmitter(IConsolidatedTracing consolidatedTracing, string name)
			: base(consolidatedTracing, name)
		{
			currentRecord = new StringBuilder();
	
			properties.Add("DELIMCHAR",     new EmitterProperty(DEFAULT_DELIM_CHAR.ToString(), true)); 
			properties.Add("QUOTESTRING",   new EmitterProperty(DEFAULT_QUOTESTRING, true)); 
			properties.Add("HEXBLOCKSIZE",  new EmitterProperty(DEFAULT_HEXBLOCK_SIZE, true)); 
		}
	
		/// <summary>
		/// Reads the properties into fields once, so later changes take effect only when this runs
		/// again. DELIMCHAR uses only its first character and needs a non-empty string. QUOTESTRING
		/// is read as an integer, where words such as its "true" default count as 1.
		/// </summary>
		protected void GetBaseProperties()
		{
			quoteStrings  = GetIntegerProperty("QUOTESTRING") != 0;
			delimChar     = properties["DELIMCHAR"].String[0];
			hexBlockSize  = properties["HEXBLOCKSIZE"].Integer;
		}
	
		/// <summary>
		/// Placeholders are matched case-sensitively. DATE, TIME and DATA are only rendered when
		/// present in the format, which saves work for each record.
		/// </summary>
		protected string FormatTraceRecord(TracerEvent rec)
		{
			StringBuilder inProgress = new StringBuilder(format);

			// Mostly just a straight substitute of a rec item for a known string
			inProgress.Replace("$(MACHINE)",   rec.MachineName);
			inProgress.Replace("$(COMPONENT)", rec.ComponentName);

			// If we only want the date, don't DateTime.Now.toString()
			var dateFormat = culture.DateTimeFormat;
			if (format.IndexOf("$(DATE)") != -1)
			{
				// Example: 5 March 2024 at 14:07:09.042 gives "2024/03/05" and "14:07:09.042".
				string strDate = rec.Date.ToString("yyyy/MM/dd", dateFormat);
				inProgress.Replace("$(DATE)", strDate);
			}

			// If we only want the time, don't DateTime.Now.toString()
			if (format.IndexOf("$(TIME)") != -1)
			{
			 	string strTime = rec.Date.ToString("HH:mm:ss.fff", dateFormat);
				inProgress.Replace("$(TIME)", strTime);
			}
		
			inProgress.Replace("$(EVENT)",    rec.EventId.ToString(numberFormat));
			inProgress.Replace("$(LEVEL)",    ((uint)rec.Level).ToString(numberFormat));
			inProgress.Replace("$(THREAD)",   rec.ThreadId.ToString(numberFormat));
			inProgress.Replace("$(PROCESS)",  rec.ProcessId.ToString(numberFormat));
			// PROCESS and PID are aliases for the same value.
			inProgress.Replace("$(PID)",      rec.ProcessId.ToString(numberFormat));
			inProgress.Replace("$(APPDOMAIN)",rec.AppDomainId.ToString(numberFormat));
			inProgress.Replace("$(RUNUNIT)",  rec.RuInfo.runUnitId.ToString(numberFormat));
			inProgress.Replace("$(PLATFORM)", "dotnet");

			// If we don't have any data, don't translate the data
			if (format.IndexOf("$(DATA)") != -1)
			{
				string formattedTraceData = FormatTraceData(rec);
				inProgress.Replace("$(DATA)", formattedTraceData);
			}

			return inProgress.ToString();
		}

		/// <summary>
		/// Each item is preceded by the delimiter, so the result starts with one, for example " 42
		/// "abc"". With no items it is empty.
		/// </summary>
		private String FormatTraceData(TracerEvent tracerEvent)
		{
			int dataCount;
			// Reuses one shared buffer, so calls on the same emitter must not overlap.
			currentRecord.Length = 0;

			// Only format up to 'dataitems' NUMBER of items in the message
			if ((dataCount = tracerEvent.DataCount) != 0)
			{
				int itemLength = 0;
				TracerEventType cbltype = 0;
				TracePointer traceptr = new TracePointer();
				TraceReference dataref = default(TraceReference);
				// A packet holds every item in one buffer of same-typed, same-length fields
				// described by the first descriptor. A negative length seems to start the
				// following per-item step at the buffer's beginning.
				if ((tracerEvent.Flags & TracerEventControl.Array) != 0)
				{
					// If the data part of the message has been packaged into a structure use that
					// and put it in the current data reference
					TraceDescriptor dataitem = (TraceDescriptor)tracerEvent.DataItems[0];
					cbltype = tracerEvent.DataItems[0].Type;
					itemLength = tracerEvent.DataItems[0].Length;
					dataref = (cbltype == TracerEventType.Pointer) ? dataitem.Data : new TraceReference(dataitem.Data, -itemLength);
				}

				int n = 0;
				// Retrieve the message data item
				for (var i = 0; i < dataCount; i++)
				{
					currentRecord.Append(delimChar);

					if ((tracerEvent.Flags & TracerEventControl.Array) == 0)
					{
						itemLength = tracerEvent.DataItems[i].Length;
						cbltype = tracerEvent.DataItems[i].Type;
						if (cbltype == TracerEventType.Pointer)
							traceptr = ((TracePointerDescriptor)tracerEvent.DataItems[i]).Pointer;
						else
							dataref = ((TraceDescriptor)tracerEvent.DataItems[i]).Data;
					}
					else if (cbltype == TracerEventType.Pointer)
					{
						// Pointers in a packet are read at running offset n. An 8-byte value is
						// kept at its full 64 bits.
						long p = (itemLength == 4) ? dataref.Get4Comp5(n) : (long)dataref.Get8Comp5(n);
						traceptr = new TracePointer(new IntPtr(p), itemLength);
						n += itemLength;
					}
					else
						dataref = new TraceReference(dataref, itemLength);

					switch (cbltype)
					{
						case TracerEventType.Text:
							String s = dataref.GetString(itemLength);
							FormatTextString(s, true);
							break;

						case TracerEventType.Pointer:
							FormatAddressString(traceptr);
							break;

						case TracerEventType.SigComp5:
							SignedComp5ToText(dataref, itemLength);
							break;

						case TracerEventType.Comp5:
							Comp5ToText(dataref, itemLength);
							break;

						case TracerEventType.SigCompX:
							SignedCompXToText(dataref, itemLength);
							break;

						case TracerEventType.CompX:
							CompXToText(dataref, itemLength);
							break;

						default:
							FormatHexString(dataref, itemLength, true);
							break;
					}
				}
			}

			return currentRecord.ToString();
		}

		private void FormatTextString(String s, bool quote)
		{
			bool add = quote && quoteStrings;
			if (add)
				currentRecord.Append('\"');

			currentRecord.Append(s);

			if (add) 
				currentRecord.Append('\"');
		}

		private void FormatAddressString(TracePointer ptr)
		{
			byte[] addr = ptr.Bytes;
			currentRecord.Append("0X");
			FormatHexString(addr, addr.Length, 0, false);
		}

		private void FormatHexString(TraceReference addr, int len, bool delimit)
		{
			FormatHexString(addr.Bytes, len, addr.Index , delimit);
		}

		/// <summary>
		/// With delimit on, a "-" goes between every hexBlockSize bytes. Example: size 2 and bytes
		/// 01 02 03 give "0102-03". A block size of 0 puts a "-" before every byte after the first.
		/// </summary>
		private void FormatHexString(byte[] bytes, int len, int offset, bool delimit)
		{
			// Format as hex
			// This doesn't lend itself to StringBuilder.AppendFormat usage as the "-" may or may not be literal text.
			int blocksize = hexBlockSize;
			int index = offset;
			while (len > 0)
			{
				if (delimit)
				{
					if (blocksize == 0)
					{
						currentRecord.Append("-");
						blocksize = hexBlockSize;
					}
					--blocksize;
				}
				currentRecord.AppendFormat("{0:X2}", bytes[index]);
				--len;
				++index;
			}
		}

		/// <summary>
		/// Comp5 is native byte order. On big-endian hosts it matches CompX and is handed on.
		/// </summary>
		private void SignedComp5ToText(TraceReference data, int len)
		{
			if (!BitConverter.IsLittleEndian)
			{
				SignedCompXToText(data, len);
				return;
			}

			long result = 0;
			// A set top bit on the last (most significant) byte starts the value at all ones, so
			// the shifts sign-extend. Example: FE FF gives -2.
			if (data[len - 1] >= 0x80)
				result = -1;

			// Lengths above 8 bytes overflow the 64-bit result and keep only the low bytes.
			while (len > 0)
				result = (result << 8) + data[--len];

			currentRecord.Append(result);
		}

		/// <summary>
		/// Big-endian signed value. Example: FF FE gives -2, and 01 00 gives 256.
		/// </summary>
		private void SignedCompXToText(TraceReference data, int len)
		{
			long result = 0;
			int pos = 0;

			if (data[0] >= 0x80)
				result = -1;

			while (--len >= 0)
				result = (result << 8) + data[pos++];

			currentRecord.Append(result);
		}

		/// <summary>
		/// Little-endian unsigned value, read from the last byte down. Example: 00 01 gives 256.
		/// </summary>
		private void Comp5ToText(TraceReference data, int len)
		{
			if (!BitConverter.IsLittleEndian)
			{
				CompXToText(data, len);
				return;
			}

			ulong result = 0;
			int index = len;
			while (--len >= 0)
				result = (result << 8) + data[--index];

			currentRecord.Append(result);
		}

		/// <summary>
		/// Big-endian unsigned value. Example: 00 01 gives 1.
		/// </summary>
		private void CompXToText(TraceReference data, int len)
		{
			ulong result = 0;
			int index = 0;
			while (--len >= 0)
				result = (result << 8) + data[index++];

			currentRecord.Append(result);
		}
	}
}
