namespace QuabeVex.Modernization.IxsalioGen {
    using System;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [XmlType(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    [Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    public class CommentsType : ASTMObjectType{
        private CommentType[] _comment;
        
        private bool _commentSpecified;
        
        [XmlElement("Comment", Order=0, Form=XmlSchemaForm.Unqualified)]
        public CommentType[] Comment {
            get {
                return this._comment;
            }
            set {
                this._comment = value;
            }
        }
        
        [XmlIgnore()]
        public bool CommentSpecified {
            get {
                return this._commentSpecified;
            }
            set {
                this._commentSpecified = value;
            }
        }
    }

    [XmlType(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    [Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    public class CommentType : CobolObjectType{
        private string _text;
        
        private bool _textSpecified;
        
        [XmlAttribute()]
        public string Text {
            get {
                return this._text;
            }
            set {
                this._text = value;
            }
        }
        
        [XmlIgnore()]
        public bool TextSpecified {
            get {
                return this._textSpecified;
            }
            set {
                this._textSpecified = value;
            }
        }
    }
}
