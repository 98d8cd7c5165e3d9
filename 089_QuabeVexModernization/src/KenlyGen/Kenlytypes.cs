namespace QuabeVex.Modernization.KenlyGen {
    using System;
    using System.Collections.Generic;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    #region From Output/Gen/Identification_Division.cs
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("Identification Division")]
    public class IdentificationDivisionType : DivisionType {
        
        private ProgramAttributeType _commonProgram;
        
        private ProgramAttributeType _initialProgram;
        
        private ProgramAttributeType _residentProgram;
        
        private ProgramAttributeType _remarksParagraph;
        
        private bool _commonProgramSpecified;
        
        private bool _initialProgramSpecified;
        
        private bool _residentProgramSpecified;
        
        private bool _remarksParagraphSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public ProgramAttributeType CommonProgram {
            get {
                return this._commonProgram;
            }
            set {
                this._commonProgram = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public ProgramAttributeType InitialProgram {
            get {
                return this._initialProgram;
            }
            set {
                this._initialProgram = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public ProgramAttributeType ResidentProgram {
            get {
                return this._residentProgram;
            }
            set {
                this._residentProgram = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public ProgramAttributeType RemarksParagraph {
            get {
                return this._remarksParagraph;
            }
            set {
                this._remarksParagraph = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CommonProgramSpecified {
            get {
                return this._commonProgramSpecified;
            }
            set {
                this._commonProgramSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InitialProgramSpecified {
            get {
                return this._initialProgramSpecified;
            }
            set {
                this._initialProgramSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ResidentProgramSpecified {
            get {
                return this._residentProgramSpecified;
            }
            set {
                this._residentProgramSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RemarksParagraphSpecified {
            get {
                return this._remarksParagraphSpecified;
            }
            set {
                this._remarksParagraphSpecified = value;
            }
        }
    }


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ProgramAttributeType : CobolObjectType {
    }

    #endregion

    internal sealed class KenlyTypeNodes {
    private static readonly KenlyTypeNodes _instance = new KenlyTypeNodes();
    private KenlyTypeNodes() {
      }
    internal static KenlyTypeNodes Instance
      {
      get { return _instance; }
      }
    private static readonly IDictionary<System.Reflection.PropertyInfo /*kenlyGenPropInfo*/, bool /*IsActive*/> _types2NodesMap = new Dictionary<System.Reflection.PropertyInfo, bool>();

    private class KenlyTypeNode {
      }

    internal static bool IsActiveElement(System.Reflection.PropertyInfo kenlyGenPropInfo) {
      if (!_types2NodesMap.ContainsKey(kenlyGenPropInfo)) {
        var xmlIgnore = kenlyGenPropInfo.GetCustomAttributes(typeof(XmlIgnoreAttribute), true);
        var isActiveXmlElement = kenlyGenPropInfo.GetCustomAttributes(typeof(XmlElementAttribute), true).Length > 0
          && xmlIgnore.Length == 0;
        _types2NodesMap.Add(kenlyGenPropInfo, isActiveXmlElement);
        return isActiveXmlElement;
        }
      return _types2NodesMap[kenlyGenPropInfo];
      }
    }
}
