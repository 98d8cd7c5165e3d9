/*
 * Chooses a readable description for one argument of a trace event, using rules read from XML. An
 * Argument element holds a default Description and optional ArgumentCase children. Each case names
 * an argument position and value, plus optional ArgumentMatch conditions on other positions.
 * GetDescription tries the cases in the order ReadXml stored them and returns the first whose
 * conditions all hold for the record's EventData, else the default.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Resources;

namespace QuabeVex.CTF.Viewer
{
    [XmlType("Argument")]
    public class CTFArgumentAnnotation : IXmlSerializable {

        protected string _index;
        protected string _description;
        /// <summary>
        /// Null until ReadXml finds an ArgumentCase child; GetDescription treats null as having no
        /// cases.
        /// </summary>
        private ArrayList _argumentCaseAnnotations;

        /// <summary>
        /// These defaults last only until ReadXml runs, which overwrites both with the Index and
        /// Description attributes, null if either attribute is missing.
        /// </summary>
        public CTFArgumentAnnotation() {
            _index = "0";
            _description = "An argument";
        }

        [XmlAttribute]
        public string Index {
            get { return _index; }
            set { _index = value; }
        }

        /// <summary>
        /// Example: a case with Index "1", Value "5" and one match {Index "0", Value "A"} is chosen
        /// when EventData[1] holds 5 and EventData[0] holds A; if EventData[0] differs, the next
        /// case is tried.
        /// </summary>
        public string GetDescription(CTFTraceRecord traceRecord) {
            int index;

            if (_argumentCaseAnnotations != null) {

                foreach (CTFArgumentCaseAnnotation argumentCase in _argumentCaseAnnotations) {
                    bool containsMatches = false;
                    // A case without an Index is passed over entirely, even if it lists
                    // ArgumentMatches.
                    if (argumentCase.Index != null) {
                        // Check the index mapping
                        if (argumentCase.Index != null) {
                            // Convert.ToInt32 throws FormatException if Index is not a decimal
                            // integer, which ends the whole lookup.
                            index = Convert.ToInt32(argumentCase.Index);
                            // Index should be the value the trace record should contain
                            // to match this argument case
                            if (traceRecord.EventData[index].Value != argumentCase.Value) {
                                // No match
                                continue;
                            }
                        }

                        // In this case there are no ArgumentMatches
                        if (argumentCase.ArgumentMatches == null || argumentCase.ArgumentMatches.Count == 0) {
                            // With no match list, the Index test alone decides the case.
                            containsMatches = true;
                        } else {
                            // Check match values
                            foreach (CTFArgumentCaseMatch argumentMatch in argumentCase.ArgumentMatches) {
                                // Convert.ToInt32 turns a null match Index into 0, so such a match
                                // tests the first argument.
                                int argumentMatchIndex = Convert.ToInt32(argumentMatch.Index); 

                                if (traceRecord.EventData[argumentMatchIndex].Value == argumentMatch.Value) {
                                    if (!containsMatches)
                                        containsMatches = true;
                                } else {
                                    // Matches are joined by AND: the first mismatch rejects the
                                    // case and the next case is tried.
                                    containsMatches = false;
                                    break;
                                }
                            }
                        }
                        if (containsMatches) {
                            // Earlier cases take priority, so their order in the XML decides which
                            // description wins when several fit.
                            return argumentCase.Description;
                        }
                    }
                }
            }

            return _description;
        }

        #region IXmlSerializable Members
        XmlSchema IXmlSerializable.GetSchema() {
            return null; 
        }

        /// <summary>
        /// Expects the reader on an Argument start element, since GetAttribute reads the current
        /// element, and leaves it just past that element so the caller's loop can look at the next
        /// sibling.
        /// </summary>
        void IXmlSerializable.ReadXml(XmlReader reader) {
            _index = reader.GetAttribute("Index");
            _description = reader.GetAttribute("Description");

            if (!reader.IsEmptyElement) {
                // If there is no ArgumentCase child, ReadToDescendant returns false and leaves the
                // reader on the Argument end tag, which ReadEndElement below consumes.
                if (reader.ReadToDescendant("ArgumentCase")) {
                    XmlSerializer serializer = new XmlSerializer(typeof(CTFArgumentCaseAnnotation));
                    // Create the list
                    if (_argumentCaseAnnotations == null) { 
                        _argumentCaseAnnotations = new ArrayList();
                    }
                    do {
                        CTFArgumentCaseAnnotation argumentCaseAnnotation = new CTFArgumentCaseAnnotation();
                        // Deserialize consumes the whole ArgumentCase element, including its
                        // ArgumentMatches, and its result replaces the object constructed above.
                        argumentCaseAnnotation = (CTFArgumentCaseAnnotation) serializer.Deserialize(reader);
                        _argumentCaseAnnotations.Add(argumentCaseAnnotation);
                        // After a case the reader may sit on whitespace or another element;
                        // ReadToNextSibling moves to the next ArgumentCase or, when none is left,
                        // to the parent's end tag, which ends the loop.
                        if (reader.Name != "ArgumentCase" && reader.NodeType != XmlNodeType.EndElement) {
                            reader.ReadToNextSibling("ArgumentCase");
                        }
                    } while (reader.Name == "ArgumentCase" && reader.NodeType != XmlNodeType.EndElement);
                }
                reader.ReadEndElement();
            } else {
                // A self-closing Argument has no end tag; ReadStartElement steps over it.
                reader.ReadStartElement("Argument");
            }
        }

        void IXmlSerializable.WriteXml(XmlWriter writer) {}
        #endregion
    }

    /// <summary>
    /// One extra condition on a case: the argument at Index must equal Value. Both stay strings;
    /// Index is parsed only in GetDescription.
    /// </summary>
    [XmlType("ArgumentMatch")]
    public class CTFArgumentCaseMatch {
        private string _index;
        private string _value;

        public CTFArgumentCaseMatch() { }

        [XmlAttribute]
        public string Index {
            get { return _index; }
            set { _index = value; }
        }

        [XmlAttribute]
        public string Value {
            get { return _value; }
            set { _value = value; }
        }
    }

    [XmlType("ArgumentCase")]
    public class CTFArgumentCaseAnnotation {
        private string _index;
        private string _description;
        private string _value;
        /// <summary>
        /// Null unless the XML supplies matches; GetDescription treats null or empty as no extra
        /// condition.
        /// </summary>
        private List<CTFArgumentCaseMatch> _argumentMatches;

        public CTFArgumentCaseAnnotation() {}

        public List<CTFArgumentCaseMatch> ArgumentMatches {
            get { return _argumentMatches; }
            set { _argumentMatches = value; }
        }

        /// <summary>
        /// The index of the parameter to be tested
        /// </summary>
        [XmlAttribute]
        public string Index {
            get { return _index; }
            set { _index = value; }
        }
        
        /// <summary>
        /// The value that the parameter identified by Index should equal
        /// </summary>
        [XmlAttribute]
        public string Value {
            get { return _value; }
            set { _value = value; }
        }

        /// <summary>
        /// The description associated with this argument case
        /// </summary>
        [XmlAttribute]
        public string Description {
            get { return _description; }
            set { _description = value; }
        }
    }
    
    [XmlType("ArgumentMatch")]
    public class CTFArgumentMatchAnnotation {

        private string _sourceArgIndex;
        private string _targetArgIndex;

        public CTFArgumentMatchAnnotation() { 
            _sourceArgIndex = "0";
            _targetArgIndex = "1";
        }

        /// <summary>
        /// The index of the argument that triggered the relation
        /// </summary>
        [XmlAttribute]
        public string SourceIndex {
            get { return _sourceArgIndex; }
            set { _sourceArgIndex = value; }
        }
        /// <summary>
        /// The index of the argument that matches the source argument
        /// </summary>
        [XmlAttribute]
        public string TargetIndex {
            get { return _targetArgIndex; }
            set { _targetArgIndex = value; }
        }

    }
}
