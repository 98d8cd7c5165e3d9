/*
 * Wraps one Engine.TraceEntry together with its Engine.Model, view row and file record id, and
 * turns the raw record into strings and lists that the UI can bind to. Almost every property asks
 * the model for its value when read, and returns a placeholder when no entry is held; several keep
 * their first result in a private field. The three TraceEventProperty attributes give each
 * bindable property a category, name and description as resource keys. Update fetches the record
 * again by its file record id and assigns it through the TraceEntry setter, which raises
 * PropertyChanged for a fixed set of names, while bookmarks live in the shared
 * Model.BookmarkManager, keyed by record id and trace file path.
 */
using System.ComponentModel;
using System.Windows.Media;

namespace QuabeVex.CTF.Viewer.UI
{
    public class TraceEntryWrapper : INotifyPropertyChanged
    {
        #region Fields.

        /// <summary>
        /// Position of the row in the view, exposed as Index; distinct from _traceFileRecordId, the
        /// record's id in the file, which Update and the bookmark lookups use.
        /// </summary>
        private int _viewIndex;
        private int _traceFileRecordId;
        /// <summary>
        /// Every derived value is resolved through this model, so the wrapper is only meaningful
        /// together with the model that produced the entry.
        /// </summary>
        private readonly Engine.Model _model;
        /// <summary>
        /// May be null, for example after Update finds no record; each property guards against this
        /// and returns a placeholder such as "" or "0".
        /// </summary>
        private Engine.TraceEntry _traceEntry;
        /// <summary>
        /// Lazy caches: once filled they are kept for the life of the wrapper, and assigning
        /// TraceEntry does not reset them.
        /// </summary>
        private string _creationTime;
        private string _eventDataString;
        private System.Collections.Generic.List<NameValuePair> _eventData;
        /// <summary>
        /// -1 marks "not read yet", so an entry whose id really is -1 is read from the entry again
        /// on every access.
        /// </summary>
        private int _eventId = -1;
        private string _traceLevel;
        private string _process;
        private string _thread;
        private string _appDomain;
        private string _runUnit;

        #endregion

        #region Constructors.

        /// <summary>
        /// Only stores its arguments; no model lookup happens until a property is first read.
        /// </summary>
        public TraceEntryWrapper(Engine.Model model, Engine.TraceEntry traceEntry, int viewIndex, int traceFileRecordId)
        {
            _traceEntry = traceEntry;
            _viewIndex = viewIndex;
            _model = model;
            _traceFileRecordId = traceFileRecordId;
        }

        #endregion

        #region Public properties.

        /// <summary>
        /// Not cached: every read goes to the model.
        /// </summary>
        [TraceEventPropertyCategory("PROCESS_DETAILS")]
        [TraceEventPropertyDisplayName("COMMAND_LINE")]
        [TraceEventPropertyDescription("COMMAND_LINE")]
        public string CommandLine
        {
            get
            {
                if (_traceEntry == null) return "";
                return _model.GetCommandLine(_traceEntry);
            }
        }

        /// <summary>
        /// Returns false when the model has no entry for the stored record id. The assignment goes
        /// through the setter, so listeners are notified even then and afterwards see the
        /// null-entry placeholders.
        /// </summary>
        public bool Update()
        {
            TraceEntry = _model.GetTraceEntry(_traceFileRecordId, false);
            if (TraceEntry == null) return false;
            return true;
        }

        [TraceEventPropertyCategory("TRACE_EVENT")]
        [TraceEventPropertyDisplayName("COMPONENT")]
        [TraceEventPropertyDescription("COMPONENT")]
        public string Component
        {
            get
            {
                if (_traceEntry == null) return "";
                // Two calls on each read: the model resolves the component annotation, then that
                // annotation supplies the display string.
                return _model.GetComponentAnnotation(_traceEntry).GetComponentAnnotation();
            }
        }

        [TraceEventPropertyCategory("TRACE_EVENT")]
        [TraceEventPropertyDisplayName("CREATION_DATE")]
        [TraceEventPropertyDescription("CREATION_DATE")]
        public string CreationDate
        {
            get
            {
                if (_traceEntry == null) return "";
                // Formatted again on every read, unlike CreationTime, which is cached.
                return Engine.Util.GetDateString(_traceEntry.GetDate());
            }
        }

        [TraceEventPropertyCategory("TRACE_EVENT")]
        [TraceEventPropertyDisplayName("CREATION_TIME")]
        [TraceEventPropertyDescription("CREATION_TIME")]
        public string CreationTime
        {
            get
            {
                if (_traceEntry == null) return "";
                // The time string is formatted only on the first read with an entry present.
                if (_creationTime == null)
                {
                    _creationTime = Engine.Util.GetTimeString(_traceEntry.GetTime());
                }
                return _creationTime;
            }
        }

        public System.Windows.Media.Brush Color
        {
            // Always the same white brush, whatever the entry holds.
            get { return Brushes.White; }
        }

        [TraceEventPropertyCategory("TRACE_EVENT")]
        [TraceEventPropertyDisplayName("EVENT")]
        [TraceEventPropertyDescription("EVENT")]
        public string Event
        {
            get
            {
                if (_traceEntry == null) return "";
                // The annotated name is preferred; only when the model has no annotation (null)
                // does the raw event from GetEvent get shown.
                string eventName = _model.GetEventAnnotation(_traceEntry);
                if (eventName == null)
                {
                    eventName = _model.GetEvent(_traceEntry);
                }
                return eventName;
            }
        }

        /// <summary>
        /// Has no TraceEventProperty attributes and is recomputed on every read; the field only
        /// holds the last result.
        /// </summary>
        public string EventDataString
        {
            get
            {
                if (_traceEntry == null) return "";
                try
                {
                    // Cleared first, so if the call below throws, the field is left at "" while
                    // the exception text is returned.
                    _eventDataString = "";
                    var annotation = new System.Text.StringBuilder();
                    var ignored = new Engine.FieldValue();
                    _eventDataString = _model.GetTraceDataAnnotation(_traceEntry, annotation, ignored);
                    // CR and LF are each replaced by one space so the text stays on a single line;
                    // "a\r\nb" becomes "a  b" with two spaces.
                    _eventDataString = _eventDataString.Replace("\r", " ");
                    _eventDataString = _eventDataString.Replace("\n", " ");
                    return _eventDataString;
                }
                catch (System.Exception e)
                {
                    // Errors surface as the displayed value instead of propagating out of the
                    // getter.
                    return e.ToString();
                }
            }
        }

        [TraceEventPropertyCategory("TRACE_EVENT")]
        [TraceEventPropertyDisplayName("EVENT_DATA")]
        [TraceEventPropertyDescription("EVENT_DATA")]
        public System.Collections.Generic.List<NameValuePair> EventData
        {
            get
            {
                // A new empty list on each call with no entry; nothing is cached in that case.
                if (_traceEntry == null) return new System.Collections.Generic.List<NameValuePair>();
                // The same list instance is returned on later reads, so it is built only once per
                // wrapper.
                if (_eventData != null) return _eventData;
                try
                {
                    // Created before the model call so the catch block can append to it; on
                    // failure the pairs already added are kept, an "error" pair follows, and the
                    // partial list stays cached.
                    _eventData = new System.Collections.Generic.List<NameValuePair>();
                    System.Collections.Generic.IList<Engine.FieldValue> fieldValues = _model.GetTraceDataArray(_traceEntry);
                    // A null array leaves the cached list empty.
                    if (fieldValues != null)
                    {
                        // One builder is reused for all fields; setting Length to 0 clears it for
                        // each field.
                        System.Text.StringBuilder value = new System.Text.StringBuilder();
                        int index = 0;
                        foreach (Engine.FieldValue fieldvalue in fieldValues)
                        {
                            value.Length = 0;
                            // Type 1 values are wrapped in double quotes, so abc shows as "abc"
                            // and a zero-length value as ""; every other type is shown as
                            // returned.
                            if (fieldvalue.GetFieldType() == 1)
                            {
                                // This is a string, so add quotes to it.
                                int length = fieldvalue.GetVallen();
                                value.Append('"');
                                if (length > 0)
                                {
                                    value.Append(fieldvalue.GetValueString());
                                }
                                value.Append('"');
                            }
                            else
                            {
                                value.Append(fieldvalue.GetValueString());
                            }

                            // The name is looked up by the field's position, so index must advance
                            // once per field, in step with the loop.
                            string fieldName = _model.GetTraceDataAnnotation(_traceEntry, index, fieldValues);
                            string fieldValueAsString = value.ToString();
                            _eventData.Add(new NameValuePair(fieldName, fieldValueAsString));
                            index++;
                        }
                    }
                }
                catch (System.Exception exception)
                {
                    _eventData.Add(new NameValuePair("error", exception.ToString()));
                }
                return _eventData;
            }
        }

        [TraceEventPropertyCategory("TRACE_EVENT")]
        [TraceEventPropertyDisplayName("EVENT_ID")]
        [TraceEventPropertyDescription("EVENT_ID")]
        public int EventId
        {
            get
            {
                // Returns 0 when no entry is held, not the -1 sentinel.
                if (_traceEntry == null) return 0;
                if (_eventId == -1)
                {
                    _eventId = _traceEntry.GetEventId();
                }
                return _eventId;
            }
        }


        [TraceEventPropertyCategory("PROCESS_DETAILS")]
        [TraceEventPropertyDisplayName("COMPUTER_NAME")]
        [TraceEventPropertyDescription("COMPUTER_NAME")]
        public string ComputerName
        {
            get
            {
                // Not cached, and _traceEntry is passed to the model as it is.
                return _model.GetMachineName(_traceEntry);
            }
        }


        public byte TraceLevel
        {
            get
            {
                // Raw level byte; with no entry it reports 1, while Level reports "" in that case.
                if (_traceEntry == null) return 1;
                return _traceEntry.GetTraceLevel();
            }
        }

        public Engine.Bookmark Bookmark
        {
            get
            {
                // Looked up on every read, keyed by file record id and trace file path rather than
                // view row, so the bookmark follows the record wherever it is displayed.
                return Engine.Model.BookmarkManager.GetBookmark(_traceFileRecordId, _model.TraceFilePath);
            }
        }

        public bool HasBookmark
        {
            get
            {
                // Each read does a full lookup through Bookmark.
                return Bookmark != null;
            }
        }

        public void ToggleBookmark()
        {
            // The bookmark label is the component and event joined by a space, e.g. "Net Connect".
            Engine.Model.BookmarkManager.ToggleBookmark(_traceFileRecordId, _model.TraceFilePath,
                this.Component + " " + this.Event);
            // Bindings on HasBookmark and Bookmark would otherwise keep showing the state from
            // before the toggle.
            RefreshBookmark();
        }

        public void RefreshBookmark()
        {
            // The event is null when nothing has subscribed, so raising it unguarded would throw.
            if (this.PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs("HasBookmark"));
                PropertyChanged(this, new PropertyChangedEventArgs("Bookmark"));
            }
        }

        [TraceEventPropertyCategory("TRACE_EVENT")]
        [TraceEventPropertyDisplayName("LEVEL")]
        [TraceEventPropertyDescription("LEVEL")]
        public string Level
        {
            get
            {
                if (_traceEntry == null) return "";
                if (_traceLevel == null)
                {
                    // Levels 0 to 3 map to debug, information, warning and error; any other byte,
                    // e.g. 4 or 255, maps to severe. The text is read once from the resources and
                    // cached.
                    switch (_traceEntry.GetTraceLevel())
                    {
                        case 0:
                            _traceLevel = UI.Resources.PropertyDisplayNames.TRACE_LEVEL_DEBUG;
                            break;
                        case 1:
                            _traceLevel = UI.Resources.PropertyDisplayNames.TRACE_LEVEL_INFORMATION;
                            break;
                        case 2:
                            _traceLevel = UI.Resources.PropertyDisplayNames.TRACE_LEVEL_WARNING;
                            break;
                        case 3:
                            _traceLevel = UI.Resources.PropertyDisplayNames.TRACE_LEVEL_ERROR;
                            break;
                        // This is the most severe level of a trace.
                        default:
                            _traceLevel = UI.Resources.PropertyDisplayNames.TRACE_LEVEL_SEVERE;
                            break;
                    }
                }
                return _traceLevel;
            }
        }


        [TraceEventPropertyCategory("PROCESS_DETAILS")]
        [TraceEventPropertyDisplayName("OPERATING_SYSTEM")]
        [TraceEventPropertyDescription("OPERATING_SYSTEM")]
        public string OperatingSystem
        {
            get
            {
                if (this._traceEntry == null)
                    return "";

                // The entry is only checked for null; the operating system text comes from the
                // model itself.
                return this._model.GetOperatingSystem();
            }
        }

        [TraceEventPropertyCategory("PROCESS_DETAILS")]
        [TraceEventPropertyDisplayName("PROCESS")]
        [TraceEventPropertyDescription("PROCESS")]
        public string Process
        {
            get
            {
                // Returns "0" rather than "" when no entry is held, as Thread does.
                if (_traceEntry == null) return "0";
                if (_process == null)
                {
                    _process = _model.GetProcessId(_traceEntry).ToString();
                }
                return _process;
            }
        }

        [TraceEventPropertyCategory("TRACE_EVENT")]
        [TraceEventPropertyDisplayName("THREAD")]
        [TraceEventPropertyDescription("THREAD")]
        public string Thread
        {
            get
            {
                if (_traceEntry == null) return "0";
                if (_thread == null)
                {
                    Engine.ThreadInfo threadInfo = _model.GetThread(_traceEntry);
                    if (threadInfo == null)
                    {
                        // The "????" placeholder is cached too, so a missing thread is not looked
                        // up again.
                        _thread = "????";
                    }
                    else
                    {
                        _thread = System.Convert.ToString((ulong)threadInfo.Id);
                    }
                }
                return _thread;
            }
        }

        [TraceEventPropertyCategory("TRACE_EVENT")]
        [TraceEventPropertyDisplayName("APP_DOMAIN")]
        [TraceEventPropertyDescription("APP_DOMAIN")]
        public string AppDomain
        {
            get
            {
                if (_traceEntry == null) return "";
                if (_appDomain == null)
                {
                    _appDomain = _model.GetAppDomain(_traceEntry).ToString();
                }
                return _appDomain;
            }
        }


        [TraceEventPropertyCategory("TRACE_EVENT")]
        [TraceEventPropertyDisplayName("RUN_UNIT")]
        [TraceEventPropertyDescription("RUN_UNIT")]
        public string RunUnit
        {
            get
            {
                if (_traceEntry == null) return "";
                if (_runUnit == null)
                {
                    _runUnit = _model.GetRunUnit(_traceEntry).ToString();
                }
                return _runUnit;
            }
        }

        [TraceEventPropertyCategory("PROCESS_DETAILS")]
        [TraceEventPropertyDisplayName("TRACE_DATE")]
        [TraceEventPropertyDescription("TRACE_DATE")]
        public string TraceDate
        {
            get
            {
                if (_traceEntry == null) return "";
                return _model.GetTraceDate(_traceEntry);
            }
        }

        [TraceEventPropertyCategory("PROCESS_DETAILS")]
        [TraceEventPropertyDisplayName("TRACE_TIME")]
        [TraceEventPropertyDescription("TRACE_TIME")]
        public string TraceTime
        {
            get
            {
                if (_traceEntry == null) return "";
                return _model.GetTraceTime(_traceEntry);
            }
        }

        /// <summary>
        /// Row index given at construction; never changes.
        /// </summary>
        public int Index
        {
            get
            {
                return this._viewIndex;
            }
        }

        /// <summary>
        /// The file record id from construction, the same key used by Update and the bookmark
        /// lookups.
        /// </summary>
        public int TraceFileIndex
        {
            get
            {
                return this._traceFileRecordId;
            }
        }

        public Engine.TraceEntry TraceEntry
        {
            get
            {
                return _traceEntry;
            }
            // The field is set before notifying, so handlers see the new entry. CommandLine,
            // CreationDate, EventId, OperatingSystem, RunUnit, TraceDate, TraceTime, Bookmark and
            // HasBookmark are not in the list and get no notification here.
            set
            {
                _traceEntry = value;
                if (this.PropertyChanged != null)
                {
                    // If a handler throws, the exception is swallowed and the names after it in
                    // the list are not raised.
                    try
                    {
                        this.PropertyChanged(this, new PropertyChangedEventArgs("TraceEntry"));
                        this.PropertyChanged(this, new PropertyChangedEventArgs("CreationTime"));
                        this.PropertyChanged(this, new PropertyChangedEventArgs("Component"));
                        this.PropertyChanged(this, new PropertyChangedEventArgs("Process"));
                        this.PropertyChanged(this, new PropertyChangedEventArgs("AppDomain"));
                        this.PropertyChanged(this, new PropertyChangedEventArgs("Thread"));
                        this.PropertyChanged(this, new PropertyChangedEventArgs("Event"));
                        this.PropertyChanged(this, new PropertyChangedEventArgs("EventData"));
                        this.PropertyChanged(this, new PropertyChangedEventArgs("ComputerName"));
                        this.PropertyChanged(this, new PropertyChangedEventArgs("Level"));
                        this.PropertyChanged(this, new PropertyChangedEventArgs("TraceLevel"));
                        this.PropertyChanged(this, new PropertyChangedEventArgs("EventDataString"));
                    }
                    catch (System.Exception)
                    {
                    }
                    }
            }
        }


        #endregion

        #region INotifyPropertyChanged events.

        /// <summary>
        /// Raised by the TraceEntry setter and by RefreshBookmark.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
    }
}
