namespace QuabeVex.Modernization.IxsalioGen {
    using System;
    using System.Collections.Generic;
    using System.Xml;
    using System.Xml.Serialization;

    [XmlType(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    [Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.ComponentModel.DescriptionAttribute("Representation of a procedure reference")]
    public class ProcedureReferenceType : CobolObjectType {
        
        private string _cIDRef;
        
        private bool _cIDRefSpecified;

        public ProcedureType Procedure() => CobolStructType.FindDefinition(CIDRef, ((CobolProcedureType)MyModule()).ProcedureDictionary);

        public override string ToCobolText() {
            var procDefn = Procedure();
            return procDefn != null ? procDefn.FullName : "<ProcNotFound" + CIDRef + ">";
        }

        [XmlAttribute(DataType="IDREF")]
        public string CIDRef {
            get {
                return this._cIDRef;
            }
            set {
                this._cIDRef = value;
            }
        }
        
        [XmlIgnore()]
        public bool CIDRefSpecified {
            get {
                return this._cIDRefSpecified;
            }
            set {
                this._cIDRefSpecified = value;
            }
        }

        internal override void Initialize(ASTMObjectType parent, CobolComponent ixsalioGen, CobolStructType containingStruct) {
            base.Initialize(parent, ixsalioGen, containingStruct);
            if (CIDRef != null) {
                var procDefn = Procedure();
                if (procDefn != null) {
                    procDefn.References.Add(this);
                } else {
                    var cobolProc = (CobolProcedureType)containingStruct;
                    if (cobolProc.UndefinedProcedureReferences.ContainsKey(CIDRef)) {
                        cobolProc.UndefinedProcedureReferences[CIDRef].Add(this);
                    } else {
                        cobolProc.UndefinedProcedureReferences.Add(CIDRef,
                            new List<ProcedureReferenceType> { this });
                    }
                }
            }
        }
    }
}
