/*
 * Describes a record filter as a set of criteria, each either matching everything (FILTER_ALL) or
 * one stored value (FILTER_SPECIFIC), and tests trace records against them. Constructors make a
 * criterion specific only when given a value other than -1, null or the all-events text. Compare
 * checks a record against each criterion in turn and fails on the first mismatch. The == and !=
 * operators compare two filters field by field, and the read-only properties render the criteria
 * as text for a property grid.
 */
using System.IO.Compression;
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace QuabeVex.CTF.Viewer
{
	//===========================================================================
	// MANAGES THE FILTERING OF TRACE RECORDS
	//===========================================================================
	[DefaultProperty("Name")]
	public class CTFRecordFilter
	{
		//===========================================================================
		// FILTER TYPE - BY DEFAULT ALL RECORDS PASS THE FILTER
		//===========================================================================
		private enum FilterType
		{
			FILTER_ALL = 0,
			FILTER_SPECIFIC = 1
		}

		private CTFTrace _trace;
		private bool _apply = true;
		private string _name = "New Filter";
		private FilterType _lineNumber;
		private int _lineNumberId = -1;
		private FilterType _bookmarks;
		private FilterType _ctfMessage;
		private int _ctfMessageLevel = -1;
		private FilterType _component;
		private string _componentId;
		private FilterType _event;
		private string _eventId;
		private FilterType _process;
		private string _processId;
		private FilterType _thread;
		private string _threadId;
		/// <summary>
		/// This starts as FILTER_SPECIFIC and is never reassigned, so filter equality always
		/// compares the argument lists item by item.
		/// </summary>
		private FilterType _argument = FilterType.FILTER_SPECIFIC;
		private CTFTraceDataCollection _arguments = new CTFTraceDataCollection();

		[Description("The assigned name for this particular filters")]
		[ReadOnly(true)]
		[Category("CTF Record Filter")]
		public string Name
		{
			get { return _name; }
		}

		[ReadOnly(true)]
		[Category("CTF Record Filter")]
		[Description("The component(s) being searched by this filter")]
		public string Component
		{
			get { return (_component == FilterType.FILTER_ALL)?"Search all components":_componentId; }
		}

		[Description("The event(s) being searched by this filter")]
		[Category("CTF Record Filter")]
		[ReadOnly(true)]
		public string EventId
		{
			get { return (_event == FilterType.FILTER_ALL)?"Search all events":_eventId; }
		}

		[Description("The event(s) being searched by this filter")]
		[Category("CTF Record Filter")]
		[ReadOnly(true)]
		[TypeConverter(typeof(CTFTraceDataCollectionConverter))]
		public CTFTraceDataCollection ArgumentComparisons
		{
			get { return _arguments; }
			set { _arguments = value; }
		}

		[ReadOnly(true)]
		[Category("CTF Record Filter")]
		[Description("The event trace level being interrogated by this filter")]
		public string EventLevel
		{
			get 
			{
				// Levels map as 0 debug, 1 informational, 2 warning, 3 non-fatal error and 4 fatal
				// error; -1 or any other value reads as all levels.
				switch (_ctfMessageLevel)
				{
					case 0:
						return "All Debug Events";
					case 3:
						return "All Non-Fatal Error Events";
					case 4:
						return "All Fatal Error Events";
					case 1:
						return "All Informational Events";
					case 2:
						return "All Warning Events";
					default:
						return "All Trace Event Levels";
				}
			}
		}

		[Browsable(false)]
		public bool Apply
		{
			get { return _apply; }
			set { _apply = value; }
		}

		public CTFRecordFilter()
		{
		}

		public CTFRecordFilter(string componentId, string eventId, bool bookMarked, int messageLevel, string name, int lineNumber, CTFTrace trace)
		{
			_trace = trace;
			_name = name;
			_bookmarks = (bookMarked) ? FilterType.FILTER_SPECIFIC : FilterType.FILTER_ALL;
			// -1 means no level or line-number restriction; any other value, including 0, makes
			// the criterion specific.
			_ctfMessage = (messageLevel == -1) ? FilterType.FILTER_ALL : FilterType.FILTER_SPECIFIC;
			_ctfMessageLevel = messageLevel;
			_lineNumber = (lineNumber == -1) ? FilterType.FILTER_ALL : FilterType.FILTER_SPECIFIC;
			_lineNumberId = lineNumber;

			if (componentId != null)
			{
				_componentId = componentId;
				_component = FilterType.FILTER_SPECIFIC;
			}

            // The text that EventId shows for an all-events filter is treated like null, so that
            // value read back from the property grid does not become a literal event filter.
            if (eventId != null && eventId != "Search all events")
			{
				_eventId = eventId;
				_event = FilterType.FILTER_SPECIFIC;
			}
		}

		public CTFRecordFilter(CTFRecordFilter filterToCopy)
		{
			filterToCopy.CopyTo(this);
		}

		/// <summary>
		/// Copies the trace, the name, and the line, bookmark, level, component and event criteria.
		/// The target's apply flag and its process, thread and argument settings keep their
		/// existing values.
		/// </summary>
		public void CopyTo(CTFRecordFilter filter)
		{
			if (filter != null)
			{
				filter._trace = _trace;
				filter._name = _name;
                filter._bookmarks = _bookmarks;
				filter._ctfMessage = _ctfMessage;
				filter._ctfMessageLevel = _ctfMessageLevel;
				filter._lineNumber = _lineNumber;
				filter._lineNumberId = _lineNumberId;
				filter._componentId = _componentId;
                filter._component = _component;
				filter._eventId = _eventId;
				filter._event = _event;
			}
		}

		public CTFRecordFilter(bool bookmarked, string name, CTFTrace trace)
		{
			_trace = trace;
			_name = name;
			_bookmarks = (bookmarked) ? FilterType.FILTER_SPECIFIC : FilterType.FILTER_ALL;
		}

		public CTFRecordFilter(int messageLevel, string name, CTFTrace trace)
		{
			_trace = trace;
			_name = name;
			_ctfMessage = (messageLevel == -1) ? FilterType.FILTER_ALL : FilterType.FILTER_SPECIFIC;
			_ctfMessageLevel = messageLevel;
		}

		public static bool operator ==(CTFRecordFilter op1, CTFRecordFilter op2)
		{
			return CompareFilters(op1, op2);
		}

		public static bool operator !=(CTFRecordFilter op1, CTFRecordFilter op2)
		{
			return !CompareFilters(op1, op2);
		}
   
		private static bool CompareFilters(CTFRecordFilter op1, CTFRecordFilter op2)
		{
			// Casting to object avoids calling this overloaded == recursively; two nulls are
			// equal, and one null against a filter is not.
			if ((object)op1 == null || (object)op2 == null)
			{
				return (object) op1 == (object) op2;
			}

            // Filters tied to different record collections, compared by reference, are never
            // equal; a filter with no trace skips this check.
            if( op1._trace != null && op2._trace != null &&
                    (object)op1._trace.TraceRecords2 !=  (object)op2._trace.TraceRecords2)
                return false;

			if (op1._apply != op2._apply)
				return false;

			// Line Number Compare
			if (op1._lineNumber != op2._lineNumber)
				return false;
			if (op1._lineNumberId != op2._lineNumberId)
				return false;

			// Bookmarks Compare
			if (op1._bookmarks != op2._bookmarks)
				return false;

			// Message Compare
			if (op1._ctfMessage != op2._ctfMessage)
				return false;
			if (op1._ctfMessageLevel != op2._ctfMessageLevel)
				return false;					

			// Component Compare
			if (op1._component != op2._component)
				return false;
			if (op1._componentId != op2._componentId)
				return false;
					
			// Event Compare
			if (op1._event != op2._event)
				return false;
			if (op1._eventId != op2._eventId)
				return false;

			// Process Compare
			if (op1._process != op2._process)
				return false;
			if (op1._processId != op2._processId)
				return false;

			// Thread Compare
			if (op1._thread != op2._thread)
				return false;
			if (op1._threadId != op2._threadId)
				return false;

			// argument level comparison
			if (op1._argument != op2._argument)
				return false;

			// if specific argument comparison choosen, compare specific items
			if (op1._argument == FilterType.FILTER_SPECIFIC)
			{
				if (op1._arguments.Count != op2._arguments.Count)
					return false;

				for (int i = 0; i < op1._arguments.Count; ++i)
				{
					// Arguments are compared pairwise by position, so the same values in a
					// different order make the filters unequal.
					if (op1._arguments[i].Value != op2._arguments[i].Value)
						return false;
				}
			}

			// they must be the same...
			return true;
		}

		public bool Compare(CTFTraceRecord traceToCompare)
		{
		    // A filter bound to a trace rejects records whose parent has a different record
		    // collection, compared by reference.
		    if (_trace != null && (object)_trace.TraceRecords2 != (object)traceToCompare.Parent.TraceRecords2)
		        return false;

		    traceToCompare.DeSerializeAllItems();
			// The level is compared as text: a filter level of 2 matches only a record whose
			// InternalTraceLevel is "2". A record passes only if every specific criterion below
			// matches too.
			if (_ctfMessage == FilterType.FILTER_SPECIFIC && traceToCompare.InternalTraceLevel != _ctfMessageLevel.ToString())
				return false;

			if (_lineNumber == FilterType.FILTER_SPECIFIC && traceToCompare.LineNumber != _lineNumberId)
				return false;

			if (_bookmarks == FilterType.FILTER_SPECIFIC && !traceToCompare.Bookmark)
				return false;

			if (_component == FilterType.FILTER_SPECIFIC && traceToCompare.InternalComponent != _componentId)
				return false;

			if (_event == FilterType.FILTER_SPECIFIC && traceToCompare.InternalEvent != _eventId)
				return false;

			if (_process == FilterType.FILTER_SPECIFIC && traceToCompare.Parent.HeaderRecord.ProcessId != _processId)
				return false;

	        return true;
		}

		public override string ToString()
		{
            return null;
		}
	}
}
