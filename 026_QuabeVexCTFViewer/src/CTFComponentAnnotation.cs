/*
 * Holds a component's name, description and a table of its event annotations keyed by event Id
 * string, filled either by AddEvent or by reading a Component element from XML. ReadXml hands each
 * Event element to CTFEventAnnotation's own reader and stores the result, and GetEventByID then
 * looks events up by Id.
 */
using System;
using System.Collections;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Resources;

namespace QuabeVex.CTF.Viewer
{
    public class CTFComponentAnnotation : IXmlSerializable{

        private string _name;
        private string _description;
        private Hashtable _events = new Hashtable();

        public CTFComponentAnnotation() { }
        public CTFComponentAnnotation(string name, string description) {
            // Create a component annotation with the specified name
            _name = name;
            _description = description;
        }

        public string Name {
            get { return _name; }
            set { _name = value; }
        }

        public string Description {
            get { return _description; }
            set { _description = value; }
        }

        public CTFEventAnnotation GetEventByID(string id) {
            // Unknown ids give null; a null id makes Hashtable.Contains throw
            // ArgumentNullException.
            if (_events.Contains(id)) {
                return (CTFEventAnnotation)_events[id];
            } 
            return null;
        }

        /// <summary>
        /// Returns the live table, so changes made by callers alter this component's events.
        /// </summary>
        public Hashtable EventAnnotations {
            get { return _events; }
        }

        /// <summary>
        /// Add a event annotation to the annotations of
        /// this component
        /// </summary>
        /// <param name="eventAnnotation"></param>
        public void AddEvent(CTFEventAnnotation eventAnnotation) {

            System.Diagnostics.Trace.Assert(eventAnnotation != null, "Invalid event annotation passed to AddedEvent");

            // The first annotation added under an Id stays; later ones with the same Id are
            // ignored.
            if (eventAnnotation != null && !_events.Contains(eventAnnotation.Id)) {
                _events.Add(eventAnnotation.Id, eventAnnotation);
            }
        }

        #region IXmlSerializable Members
        XmlSchema IXmlSerializable.GetSchema() {
            return null; 
        }

        void IXmlSerializable.ReadXml(XmlReader reader) {
            
            // Searches forward, so the reader may start anywhere before the Component element.
            if (reader.ReadToFollowing("Component")) {
                _name = reader.GetAttribute("Name");
                _description = reader.GetAttribute("Description");

                if (!reader.IsEmptyElement && reader.ReadToDescendant("Events")) {

                    if (reader.ReadToDescendant("Event")) {
                        // Each event read leaves the reader on the next Event start or on the
                        // Event end tag; in the latter case ReadToNextSibling moves on to the next
                        // Event, or onto the Events end tag when none is left.
                        do {
                            CTFEventAnnotation eventAnnotation = new CTFEventAnnotation();
                            (eventAnnotation as IXmlSerializable).ReadXml(reader);
                            // Unlike AddEvent, Hashtable.Add throws ArgumentException on a
                            // repeated Id.
                            _events.Add(eventAnnotation.Id, eventAnnotation);
                        }
                        while ((reader.Name == "Event" && reader.NodeType != XmlNodeType.EndElement) || reader.ReadToNextSibling("Event"));
                        // Consumes the Events end tag; the Component end tag is left for the
                        // caller.
                        reader.ReadEndElement();
                    }
                }            
            }
        }

        void IXmlSerializable.WriteXml(XmlWriter writer) {}
        #endregion
    }
}
