/*
 * Wraps the REPOSITORY paragraph as a list of RepositoryEntryType entries, which
 * ConfigurationSectionType holds as its Repository.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System.CodeDom.Compiler;

namespace QuabeVex.Modernization.KenlyGen {
    [Serializable(), 
     XmlType(Namespace="http://quabevex.com/Modernization/KenlyGen"), 
     GeneratedCode("System.Xml", "4.8.4084.0"), 
     DesignerCategory("code"), 
     DebuggerStepThrough()]
    public class RepositoryType : CobolObjectType {

        private RepositoryEntryType[] _entries;

        private bool _entriesSpecified;

        [XmlIgnore()]
        public bool EntriesSpecified {
            get {
                return this._entriesSpecified;
            }
            set {
                this._entriesSpecified = value;
            }
        }

        /// <summary>
        /// Each entry is written as its own Entries element with no wrapper, and only while
        /// EntriesSpecified is true. A null or empty array writes no entries.
        /// </summary>
        [XmlElement("Entries", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public RepositoryEntryType[] Entries {
            get {
                return this._entries;
            }
            set {
                this._entries = value;
            }
        }
    }
}
