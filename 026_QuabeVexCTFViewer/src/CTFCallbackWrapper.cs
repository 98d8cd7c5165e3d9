using System;
using System.Collections;
using System.Windows.Forms;
using System.Timers;
using System.Xml.Serialization;

namespace QuabeVex.CTF.Viewer {
    // CTFRelationAnnotation stands twice in this part; the built copy (the one in use) is in
    // CTFEventAnnotation.cs. This older copy stays out of the build.
#if CTFRELATION_DUPLICATE
    [XmlType("Relation")]
    public class CTFRelationAnnotation {
        private string _type;
        private string _eventId;
        private ArrayList _argumentRelations = new ArrayList();

        public CTFRelationAnnotation() {
            _type = "precedes";
            _eventId = "1";
            CTFArgumentMatchAnnotation argument = new CTFArgumentMatchAnnotation();
            _argumentRelations.Add(argument);
        }

        [XmlAttribute]
        public string Type {
            get { return _type; }
            set { _type = value; }
        }

        [XmlAttribute]
        public string EventId {
            get { return _eventId; }
            set { _eventId = value; }
        }

        /// <summary>
        /// The ArrayList entries are written by XmlSerializer through ArgumentMatchItems, each as an
        /// ArgumentMatch element.
        /// </summary>
        [XmlIgnore]
        public ArrayList ArgumentMatch {
            get { return _argumentRelations; }
        }

        /// <summary>
        /// Each entry is an ArgumentMatch element; reading replaces the list instead of appending to it.
        /// </summary>
        [XmlElement("ArgumentMatch", typeof(CTFArgumentMatchAnnotation))]
        public CTFArgumentMatchAnnotation[] ArgumentMatchItems {
            get { return (CTFArgumentMatchAnnotation[])_argumentRelations.ToArray(typeof(CTFArgumentMatchAnnotation)); }
            set { _argumentRelations.Clear(); if (value != null) _argumentRelations.AddRange(value); }
        }

        public void AddArgumentMatch(CTFArgumentMatchAnnotation argumentMatch) {
            _argumentRelations.Add(argumentMatch);
        }

        public void RemoveArgumentMatch(CTFArgumentMatchAnnotation argumentMatch) {
            if (_argumentRelations.Contains(argumentMatch)) {
                _argumentRelations.Remove(argumentMatch);
            }
        }
    }

#endif

    public class CTFCallbackWrapper {
        private int _lineCount;
        private CTFTrace _trace;
        private CTFTrace.TraceCallback _callback;

        public CTFCallbackWrapper(CTFTrace.TraceCallback callback, CTFTrace trace) {
            // Seeding with the current count means nothing is reported until the trace changes.
            _lineCount = trace.LineCount;
            _trace = trace;
            _callback = callback;
        }

        /// <summary>
        /// Fires on any change of the line count, shrinking included, and never while the trace is
        /// empty. The lock stops overlapping timer calls from reporting the same count twice.
        /// </summary>
        public void Call(Object stateInfo) {
            lock (this) {
                if (_callback != null && _trace != null && _trace.LineCount > 0 && _trace.LineCount != _lineCount) {
                    // The count is stored before the callback runs, so a callback that throws does
                    // not repeat for the same count.
                    _lineCount = _trace.LineCount;
                    _callback(_trace);
                }
            }
        }
    }
}
