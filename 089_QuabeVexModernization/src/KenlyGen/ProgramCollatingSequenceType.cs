namespace QuabeVex.Modernization.KenlyGen {
    using System;
    using System.Xml.Serialization;
    using System.Diagnostics;
    using System.ComponentModel;
    using System.Collections.Generic;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    [Description("Object-Computer Collating clause")]
    public class ProgramCollatingSequenceType : CobolObjectType, IReferencingObjectType {
        
        private string _cIDRef;

        private bool _cIDRefSpecified;

        public StatementType FindParentStatementContainer() {
            throw new System.NotImplementedException();
        }

        public IDataDeclaration FindDefinition()        
            => CobolStructType.FindDefinition(CIDRef, MyModule().DataItemDictionary);

        public IEnumerable<IDataDeclaration> FindDataDeclarations() {
            yield return FindDefinition();
        }

        public override string ToCobolText() {
            var alphabetDefinition = FindDefinition();
            return alphabetDefinition is AlphabetType
                ? $"SEQUENCE {alphabetDefinition.ToCobolText()}"
                : $"SEQUENCE INVALID_DATAOPERAND_TYPE_{CIDRef}";
        }
        
        internal override void Initialize(ASTMObjectType parent, CobolComponent cblComp, CobolStructType containingStruct) {
            base.Initialize(parent, cblComp, containingStruct);
            if (CIDRef != null) InitializeReference(containingStruct);
        }
        private void InitializeReference(CobolStructType module) {
            var def = CobolStructType.FindDefinition(CIDRef, module.DataItemDictionary);
            if (def == null) {
                if (module.UndefinedReferences.ContainsKey(CIDRef))
                    module.UndefinedReferences[CIDRef].Add(this);
                else module.UndefinedReferences.Add(CIDRef, new List<IReferencingObjectType>() { this });
            } else {
                if (def is AlphabetType)
                    ((AlphabetType)def).References.Add(this);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="IDREF")]
        public string CIDRef {
            get {
                return _cIDRef;
            }
            set {
                _cIDRef = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CIDRefSpecified {
            get {
                return _cIDRefSpecified;
            }
            set {
                _cIDRefSpecified = value;
            }
        }
    }
}
