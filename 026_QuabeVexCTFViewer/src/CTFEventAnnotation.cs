using System;
using System.Collections;
using System.Resources;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace QuabeVex.CTF.Viewer
{
    /// <summary>
    /// Links this event to another event by Id, pairing a source argument index here with a target
    /// argument index there.
    /// </summary>
    [XmlType("RelatedEvent")]
    public class CTFRelationAnnotation {

        private string _id;
        private string _sourceIndex;
        private string _targetIndex;

        public CTFRelationAnnotation() {
            _id = "6";
            _sourceIndex = "1";
            _targetIndex = "0";
        }

        /// <summary>
        /// The Id that defines an Event
        /// </summary>
        [XmlAttribute]
        public string EventId {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// The index of the argument that triggered the relation
        /// </summary>
        [XmlAttribute]
        public string SourceArgIndex {
            get { return _sourceIndex; }
            set { _sourceIndex = value; }
        }
        /// <summary>
        /// The index of the argument that matches the source argument
        /// </summary>
        [XmlAttribute]
        public string TargetArgIndex {
            get { return _targetIndex; }
            set { _targetIndex = value; }
        }
    }


    /// <summary>
    /// Class to manage information about annotating the Event itself.
    /// </summary>
    public class CTFEventAnnotation : IXmlSerializable {

        private string _id;
        private string _description;
        private string _viewHierarchy = "none";

        private Hashtable _arguments = new Hashtable();
        private ArrayList _relations = new ArrayList();

        public CTFEventAnnotation() {
            _id = "6";
            _description = "Memory Allocation";
        }

        public string Id {
            get { return _id; }
            set { _id = value; }
        }

        public string Description {
            get { return _description; }
            set { _description = value; }
        }

        public CTFArgumentAnnotation GetArgumentByIndex(string index) {
            if (_arguments.Contains(index)) {
                return (CTFArgumentAnnotation)_arguments[index];
            } 
            return null;
        }

        /// <summary>
        /// Returns all relations to the given event Id, trimmed to the number found, or null when
        /// there are none.
        /// </summary>
        public CTFRelationAnnotation[] GetEventRelationsByEventId(string id) {
            if (_relations.Count > 0) {
                CTFRelationAnnotation[] retVal = new CTFRelationAnnotation[_relations.Count];
                int count = 0;
                foreach (CTFRelationAnnotation relation in _relations) {
                    if(relation.EventId == id){
                        retVal[count] = relation;
                        count++;
                    }
                }

                if (count > 0) {
                    if (count != _relations.Count) {
                        Array.Resize<CTFRelationAnnotation>(ref retVal, count);
                    }
                    return retVal;
                }
            }
            return null;
        }

        /// <summary>
        /// Add an argument annotation to the event annotation
        /// </summary>
        /// <param name="argumentAnnotation">The argument annotation to add</param>
        public void AddArgument(CTFArgumentAnnotation argumentAnnotation) {
            // A null argument throws. A duplicate Index keeps the first annotation.
            if (!_arguments.Contains(argumentAnnotation.Index)) {
                _arguments.Add(argumentAnnotation.Index, argumentAnnotation);
            }
        }

        public void AddRelation(CTFRelationAnnotation relationAnnotation) {
            // The list holds relation objects, so Contains on an Id string never matches and
            // duplicate relations are still added.
            if (relationAnnotation != null && !_relations.Contains(relationAnnotation.EventId)) {
                _relations.Add(relationAnnotation);
            }    
        }

        #region IXmlSerializable Members
        XmlSchema IXmlSerializable.GetSchema() {
            return null;
        }

        void IXmlSerializable.ReadXml(XmlReader reader) {
            // Missing Id or Description attributes become null; only ViewHierarchy gets a default.
            _id = reader.GetAttribute("Id");
            _description = reader.GetAttribute("Description");
            _viewHierarchy = reader.GetAttribute("ViewHierarchy");

            if (_viewHierarchy == null) {
                _viewHierarchy = "none";
            }

            if (!reader.IsEmptyElement) {
                if (reader.ReadToDescendant("Arguments") && reader.ReadToDescendant("Argument")) {

                    // This is a really ugly workaround to a mysterious problem with XML Serialization
                    // it was encountered when using the xs:choice tag in the XSD file and
                    // used to add additional optional tags. Instead of this sensible approach
                    // the XML parser messes up and I have to read the file manually as below.

                    while (reader.Name == "Argument" && reader.NodeType != XmlNodeType.EndElement) {
                        CTFArgumentAnnotation arg = new CTFArgumentAnnotation();
                        (arg as IXmlSerializable).ReadXml(reader);
                        // Hashtable.Add throws on a repeated Index and on a null Index from a
                        // missing attribute.
                        _arguments.Add(arg.Index, arg);

                        // Skip whitespace or other nodes to the next Argument sibling; on an end
                        // tag the loop exits.
                        if(reader.Name != "Argument" && reader.NodeType != XmlNodeType.EndElement) {
                            reader.ReadToNextSibling("Argument");
                        }
                    }
                    // Consumes the closing Arguments tag and moves past whitespace onto the
                    // enclosing Event end tag, which is left for the component loop.
                    reader.ReadEndElement();
                    reader.MoveToContent();
                }
            } else {
                reader.ReadStartElement("Event");
            }            
        }

        void IXmlSerializable.WriteXml(XmlWriter writer) {}
        #endregion
    }
}
