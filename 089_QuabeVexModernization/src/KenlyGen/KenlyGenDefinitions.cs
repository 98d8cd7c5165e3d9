namespace QuabeVex.Modernization.KenlyGen {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public class CurrencyType : CobolObjectType {
        
        private string _value;

        private bool _valueSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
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
    public class ConsoleType : CobolObjectType {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public class NumericSignType : CobolObjectType {
        
        private SignPositionEnumType _position;

        private bool positionFieldSpecified;

        private bool _separate;

        private SignDigitFormatEnumType _signDigitFormat;

        private bool signDigitFormatFieldSpecified;
        
        private bool _separateSpecified;

        public NumericSignType() =>
            _separate = false;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public SignPositionEnumType Position {
            get {
                return _position;
            }
            set {
                _position = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PositionSpecified {
            get {
                return positionFieldSpecified;
            }
            set {
                positionFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool Separate {
            get {
                return _separate;
            }
            set {
                _separate = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public SignDigitFormatEnumType SignDigitFormat {
            get {
                return _signDigitFormat;
            }
            set {
                _signDigitFormat = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SignDigitFormatSpecified {
            get {
                return signDigitFormatFieldSpecified;
            }
            set {
                signDigitFormatFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SeparateSpecified {
            get {
                return _separateSpecified;
            }
            set {
                _separateSpecified = value;
            }
        }
    }
}
