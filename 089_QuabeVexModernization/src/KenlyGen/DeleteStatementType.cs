using System;
using System.Linq;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using QuabeVex.Modernization.KenlyGen;

namespace QuabeVex.Modernization.KenlyGen {

    
    
    /// <summary>
    ///Delete statement Type </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    [DescriptionAttribute("Delete Statement")]
    public class DeleteStatementType : StatementType, IImperativeStatement, IConditionalStatement {
        
        private FileOperandType _file;
        
        private StatementBlockType _invalidKey;
        
        private StatementBlockType _notInvalidKey;
        
        private bool _fileSpecified;
        
        private bool _invalidKeySpecified;

        private bool _notInvalidKeySpecified;
        
        public override void GatherStatements(IList<StatementType> stmts) {
            base.GatherStatements(stmts);
            if (InvalidKeySpecified) {
                InvalidKey.GatherStatements(stmts);
            }
            if (NotInvalidKeySpecified) {
                NotInvalidKey.GatherStatements(stmts);
            }
        }

        public IEnumerable<StatementType> FindStatementsAfter(StatementType currentStmt)
        {
            IEnumerable<StatementType> result = null;
            if (InvalidKeySpecified)
            {
                result = InvalidKey.FindStatementsAfter(currentStmt);
            }
            if (result == null && NotInvalidKeySpecified)
            {
                result = NotInvalidKey.FindStatementsAfter(currentStmt);
            }
            return result;
        }

        public IEnumerable<StatementType> FindStatementsBefore(StatementType currentStmt)
        {
            IEnumerable<StatementType> result = null;
            if (InvalidKeySpecified)
            {
                result = InvalidKey.FindStatementsBefore(currentStmt);
            }
            if (result == null && NotInvalidKeySpecified)
            {
                result = NotInvalidKey.FindStatementsBefore(currentStmt);
            }
            return result;
        }

        public bool IsaLastStatement(StatementType stmt)
        {
            bool result = false;
            if (InvalidKeySpecified)
            {
                result = InvalidKey.IsaLastStatement(stmt);
            }
            if (result == false && NotInvalidKeySpecified)
            {
                result = NotInvalidKey.IsaLastStatement(stmt);
            }
            return result;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public FileOperandType File {
            get {
                return this._file;
            }
            set {
                this._file = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public StatementBlockType InvalidKey {
            get {
                return this._invalidKey;
            }
            set {
                this._invalidKey = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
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
        public bool FileSpecified {
            get {
                return this._fileSpecified;
            }
            set {
                this._fileSpecified = value;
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


  public class WithPropertiesType
  {
    private StatementType _statement;

    private IList<SourceOperandType> _withPropertiesList = new List<SourceOperandType>();

    internal class SourceOperandType
    {
      private KeyValuePair<OperandType, Dictionary<AcceptDisplayWithEnumType, OperandType>> _sourceOperand;

      public SourceOperandType(AcceptDisplayOperandsType sourceOperand)
      {
        _sourceOperand = new KeyValuePair<OperandType, Dictionary<AcceptDisplayWithEnumType, OperandType>>(sourceOperand.OperandSpecified ? sourceOperand.Operand : null,
          new Dictionary<AcceptDisplayWithEnumType, OperandType>());
      }

      public bool ContainsKey(AcceptDisplayWithEnumType withType)
      {
        return _sourceOperand.Value.ContainsKey(withType);
      }

      public void Add(AcceptDisplayWithEnumType withType, OperandType withOp)
      {
        _sourceOperand.Value.Add(withType, withOp);
      }

      public OperandType Key
      {
        get
        {
          return _sourceOperand.Key;
        }
      }

      public OperandType Value(AcceptDisplayWithEnumType withType)
      {
        return _sourceOperand.Value[withType];
      }
    }

    public WithPropertiesType(StatementType stmt)
    {
      _statement = stmt;
      if (stmt is DisplayStatementType)
      {
        SourceOperandType withProperties;
        DisplayStatementType ds = (DisplayStatementType)stmt;
        if (ds.OperandsSpecified)
        {
          foreach (AcceptDisplayOperandsType sourceOperand in ds.Operands)
          {
            withProperties = new SourceOperandType(sourceOperand);
            if (sourceOperand.WithSpecified)
            {
              foreach (AcceptDisplayWithClauseType withClause in sourceOperand.With)
              {
                if (!withProperties.ContainsKey(withClause.WithType))
                {
                  withProperties.Add(withClause.WithType, withClause.WithOperand);
                }
              }
            }
            _withPropertiesList.Add(withProperties);
          }
        }
      }
    }

    public OperandType GetOperand(AcceptDisplayWithEnumType prop)
    {
      return GetOperand(null, prop);
    }

    public OperandType GetOperand(OperandType sourceOperand, AcceptDisplayWithEnumType prop)
    {
      SourceOperandType props = _withPropertiesList.FirstOrDefault(x => ReferenceEquals(x.Key, sourceOperand));
      if (props != null && props.ContainsKey(prop))
      {
        return props.Value(prop);
      }
      return null;
    }

    internal IEnumerable<OperandType> GetSourceOperands()
    {
      return _withPropertiesList.Select(x => x.Key);
    }

    internal IEnumerable<OperandType> GetSourceOperands(AcceptDisplayWithEnumType prop)
    {
      return _withPropertiesList.Where(x => x.ContainsKey(prop)).Select(x => x.Key);
    }
  }

}
