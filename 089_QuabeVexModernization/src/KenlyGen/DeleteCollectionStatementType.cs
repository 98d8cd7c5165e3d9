using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Xml.Serialization;
using QuabeVex.Modernization.KenlyGen;


namespace QuabeVex.Modernization.KenlyGen {
    /// <summary>
    ///Delete collection statement Type </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public class DeleteCollectionStatementType : StatementType {
        
        private QuabeVex.Modernization.KenlyGen.OperandType _collection;
        
        private QuabeVex.Modernization.KenlyGen.OperandType _item;
        
        private ItemChoiceType1 _itemElementName;
        
        private StatementBlockType _invalidKey;
        
        private StatementBlockType _notInvalidKey;
        
        private bool _collectionSpecified;
        
        private bool _itemSpecified;
        
        private bool _itemElementNameSpecified;
        
        private bool _invalidKeySpecified;
        
        private bool _notInvalidKeySpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public QuabeVex.Modernization.KenlyGen.OperandType Collection {
            get {
                return this._collection;
            }
            set {
                this._collection = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Key", typeof(QuabeVex.Modernization.KenlyGen.OperandType), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("Value", typeof(QuabeVex.Modernization.KenlyGen.OperandType), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public QuabeVex.Modernization.KenlyGen.OperandType Item {
            get {
                return this._item;
            }
            set {
                this._item = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType1 ItemElementName {
            get {
                return this._itemElementName;
            }
            set {
                this._itemElementName = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public StatementBlockType InvalidKey {
            get {
                return this._invalidKey;
            }
            set {
                this._invalidKey = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public StatementBlockType NotInvalidKey {
            get {
                return this._notInvalidKey;
            }
            set {
                this._notInvalidKey = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CollectionSpecified {
            get {
                return this._collectionSpecified;
            }
            set {
                this._collectionSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ItemSpecified {
            get {
                return this._itemSpecified;
            }
            set {
                this._itemSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ItemElementNameSpecified {
            get {
                return this._itemElementNameSpecified;
            }
            set {
                this._itemElementNameSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InvalidKeySpecified {
            get {
                return this._invalidKeySpecified;
            }
            set {
                this._invalidKeySpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NotInvalidKeySpecified {
            get {
                return this._notInvalidKeySpecified;
            }
            set {
                this._notInvalidKeySpecified = value;
            }
        }
    }
}
