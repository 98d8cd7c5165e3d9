/*
 * Describes one REPOSITORY entry with four optional XML attributes: an ID, an enumerated kind, a
 * name and an external name. RepositoryType holds these in its Entries array. Each attribute is
 * written only while its Specified flag is true, and reading the attribute sets that flag.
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
    public class RepositoryEntryType : CobolObjectType {

        private string _cID;

        private RepositoryTypeEnumType _type;

        private bool typeFieldSpecified;

        private string _name;

        private string _externalName;

        private bool _cIDSpecified;

        private bool _nameSpecified;

        private bool _externalNameSpecified;

        [XmlIgnore()]
        public bool TypeSpecified {
            get {
                return this.typeFieldSpecified;
            }
            set {
                this.typeFieldSpecified = value;
            }
        }

        [XmlIgnore()]
        public bool CIDSpecified {
            get {
                return this._cIDSpecified;
            }
            set {
                this._cIDSpecified = value;
            }
        }

        [XmlIgnore()]
        public bool NameSpecified {
            get {
                return this._nameSpecified;
            }
            set {
                this._nameSpecified = value;
            }
        }

        [XmlIgnore()]
        public bool ExternalNameSpecified {
            get {
                return this._externalNameSpecified;
            }
            set {
                this._externalNameSpecified = value;
            }
        }

        /// <summary>
        /// DataType ID makes CID an xs:ID, so its value must be a valid NCName and unique among the
        /// ID values in the same XML document.
        /// </summary>
        [XmlAttribute(DataType="ID")]
        public string CID {
            get {
                return this._cID;
            }
            set {
                this._cID = value;
            }
        }

        /// <summary>
        /// An enum value cannot be null, so TypeSpecified is the only way to leave this attribute
        /// out. While the flag is false the attribute is omitted and Type keeps its default, the
        /// enum's zero value.
        /// </summary>
        [XmlAttribute()]
        public RepositoryTypeEnumType Type {
            get {
                return this._type;
            }
            set {
                this._type = value;
            }
        }

        [XmlAttribute()]
        public string Name {
            get {
                return this._name;
            }
            set {
                this._name = value;
            }
        }

        /// <summary>
        /// ExternalName is stored apart from Name, and each of them is written only when flagged.
        /// </summary>
        [XmlAttribute()]
        public string ExternalName {
            get {
                return this._externalName;
            }
            set {
                this._externalName = value;
            }
        }
    }
}
