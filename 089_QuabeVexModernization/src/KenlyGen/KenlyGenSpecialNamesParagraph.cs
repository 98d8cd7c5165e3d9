namespace QuabeVex.Modernization.KenlyGen {
    using System;
    using System.Xml.Serialization;
    using System.Diagnostics;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.Linq;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    [Description("SYMBOLIC CHARACTERS clause in the special names paragraph")]
    public class SymbolicCharacterType : CobolItemType {
        
        private string _value;

        private bool _valueSpecified;

        public override CobolDataClassEnum CobolDataClass() =>
            CobolDataClassEnum.Alphanumeric;
        public ReservedSectionType ParentSection => Parent != null ? (Parent as ReservedSectionType ?? (Parent as DataItemType)?.ParentSection) : null;
        public override bool ReferenciblyNamed() => true;

        public override bool UniquelyNamed() => true;

        public bool IsLastInSection(CobolComponent cblComp) {
            // returns true aswell if there is nothing else in the section
            var lastConstruct = cblComp.FindLastConstructIn(this) ?? this as CobolObjectType;

            var firstFollowingConstructOutsideSection =
                cblComp.FindFirstFollowingConstruct<CobolObjectType>(lastConstruct.Line, lastConstruct.Column,
                    x => !x.IsIn(this));
            return firstFollowingConstructOutsideSection == null || 
                    !(firstFollowingConstructOutsideSection is DataItemType);
        }

        public override string ToCobolText() {
            throw new NotImplementedException();
        }

        public override IEnumerable<string> DeclProperties() {
            throw new NotImplementedException();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string Value {
            get {
                return _value;
            }
            set {
                _value = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValueSpecified {
            get {
                return _valueSpecified;
            }
            set {
                _valueSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    [Description("ALPHABET clause in the special names paragraph")]
    public class AlphabetType : CobolItemType {
        
        private AlphabetValueEnumType _value;

        private bool valueFieldSpecified;

        private string _collatingSequence;

        private bool _collatingSequenceSpecified;

        public override string ToCobolText() {
            switch (Value) {
                case AlphabetValueEnumType.STANDARD1:
                    return $"STANDARD-1";
                case AlphabetValueEnumType.EBCDIC:
                    return $"EBCDIC";
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        public override IEnumerable<string> DeclProperties() {
            return Enumerable.Empty<string>();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AlphabetValueEnumType Value {
            get {
                return _value;
            }
            set {
                _value = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValueSpecified {
            get {
                return valueFieldSpecified;
            }
            set {
                valueFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CollatingSequence {
            get {
                return _collatingSequence;
            }
            set {
                _collatingSequence = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CollatingSequenceSpecified {
            get {
                return _collatingSequenceSpecified;
            }
            set {
                _collatingSequenceSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    [Description("Cobol call-convention")]
    public class CallConventionType : CobolItemType {
        
        private string _value;

        private bool _valueSpecified;

        public override string ToCobolText() {
            throw new NotImplementedException();
        }
        public override IEnumerable<string> DeclProperties() {
            throw new NotImplementedException();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string Value {
            get {
                return _value;
            }
            set {
                _value = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValueSpecified {
            get {
                return _valueSpecified;
            }
            set {
                _valueSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    [Description("Cobol switch")]
    public class ClassNameType : CobolItemType {
        
        private string _allowedCharacters;

        private bool _allowedCharactersSpecified;

        public override string ToCobolText() {
            throw new NotImplementedException();
        }

        public override IEnumerable<string> DeclProperties() {
            throw new NotImplementedException();
        }
        public ClassNameType() =>
            _allowedCharacters = "";

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string AllowedCharacters {
            get {
                return _allowedCharacters;
            }
            set {
                _allowedCharacters = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AllowedCharactersSpecified {
            get {
                return _allowedCharactersSpecified;
            }
            set {
                _allowedCharactersSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    [Description("Cobol switch in Special-Names")]
    public class SwitchType : CobolItemType {
        
        private SwitchConditionType _switchOn;

        private SwitchConditionType _switchOff;

        private string _value;

        private bool _switchOnSpecified;

        private bool _switchOffSpecified;

        private bool _valueSpecified;

        public override string ToCobolText() {
            throw new NotImplementedException();
        }

        public override IEnumerable<string> DeclProperties() {
            throw new NotImplementedException();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public SwitchConditionType SwitchOn {
            get {
                return _switchOn;
            }
            set {
                _switchOn = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public SwitchConditionType SwitchOff {
            get {
                return _switchOff;
            }
            set {
                _switchOff = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string Value {
            get {
                return _value;
            }
            set {
                _value = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SwitchOnSpecified {
            get {
                return _switchOnSpecified;
            }
            set {
                _switchOnSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SwitchOffSpecified {
            get {
                return _switchOffSpecified;
            }
            set {
                _switchOffSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValueSpecified {
            get {
                return _valueSpecified;
            }
            set {
                _valueSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    [Description("Cobol switch condition")]
    public class SwitchConditionType : CobolItemType {

        private bool _on;

        private bool _onSpecified;

        public override string ToCobolText() {
            throw new NotImplementedException();
        }

        public override IEnumerable<string> DeclProperties() {
            throw new NotImplementedException();
        }
        public SwitchConditionType() =>
            _on = false;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool On {
            get {
                return _on;
            }
            set {
                _on = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OnSpecified {
            get {
                return _onSpecified;
            }
            set {
                _onSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    [Description("Special-names Decimal-Point clause")]
    public class DecimalPointType : CobolObjectType {
        
            private DecimalPointEnumType _value;

            private bool _valueSpecified;
        
            public bool IsComma() => Value == DecimalPointEnumType.Item1;

            public DecimalPointType() => 
                    _value = DecimalPointEnumType.Item;

            /// <remarks/>
            [System.Xml.Serialization.XmlAttributeAttribute()]
            [System.ComponentModel.DefaultValueAttribute(DecimalPointEnumType.Item)]
            public DecimalPointEnumType Value {
                get {
                    return _value;
                }
                set {
                    _value = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool ValueSpecified {
                get {
                    return _valueSpecified;
                }
                set {
                    _valueSpecified = value;
                }
            }
        }
}
