using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace QuabeVex.Modernization.IxsalioGen
{
    [Serializable]
    [GeneratedCode("System.Xml", "4.8.4084.0")]
    [DebuggerStepThrough]
    [Description("Abstract Cobol data, condition or index-name item")]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://quabevex.com/Modernization/IxsalioGen")]
    [XmlInclude(typeof(SymbolicCharacterType))]
    [XmlInclude(typeof(SwitchConditionType))]
    [XmlInclude(typeof(SwitchType))]
    [XmlInclude(typeof(CobolFileType))]
    [XmlInclude(typeof(SortMergeFileType))]
    [XmlInclude(typeof(RelativeFileType))]
    [XmlInclude(typeof(RecordSequentialFileType))]
    [XmlInclude(typeof(LineSequentialFileType))]
    [XmlInclude(typeof(IndexedFileType))]
    [XmlInclude(typeof(ClassNameType))]
    [XmlInclude(typeof(ConditionNameType))]
    [XmlInclude(typeof(IndexNameType))]
    [XmlInclude(typeof(DataItemType))]
    [XmlInclude(typeof(UTF8DataItemType))]
    [XmlInclude(typeof(UTF8GroupDataItemType))]
    [XmlInclude(typeof(ThreadPointerDataItemType))]
    [XmlInclude(typeof(SemaphorePointerDataItemType))]
    [XmlInclude(typeof(ScreenGenericItemType))]
    [XmlInclude(typeof(ScreenDataItemType))]
    [XmlInclude(typeof(ControlDataItemType))]
    [XmlInclude(typeof(ProcedurePointerDataItemType))]
    [XmlInclude(typeof(PointerDataItemType))]
    [XmlInclude(typeof(ObjectDataItemType))]
    [XmlInclude(typeof(NumericDataItemType))]
    [XmlInclude(typeof(NumericEditedDataItemType))]
    [XmlInclude(typeof(Display1EditedDataItemType))]
    [XmlInclude(typeof(Display1DataItemType))]
    [XmlInclude(typeof(NationalEditedDataItemType))]
    [XmlInclude(typeof(NationalDataItemType))]
    [XmlInclude(typeof(NationalGroupDataItemType))]
    [XmlInclude(typeof(MutexPointerDataItemType))]
    [XmlInclude(typeof(MonitorPointerDataItemType))]
    [XmlInclude(typeof(Level78DataItemType))]
    [XmlInclude(typeof(IndexDataItemType))]
    [XmlInclude(typeof(HandleDataItemType))]
    [XmlInclude(typeof(FunctionPointerDataItemType))]
    [XmlInclude(typeof(ExternalFloatingPointDataItemType))]
    [XmlInclude(typeof(EventPointerDataItemType))]
    [XmlInclude(typeof(ConditionValueDataItemType))]
    [XmlInclude(typeof(BooleanDataItemType))]
    [XmlInclude(typeof(BitDataItemType))]
    [XmlInclude(typeof(BitGroupDataItemType))]
    [XmlInclude(typeof(AlphanumericEditedDataItemType))]
    [XmlInclude(typeof(AlphanumericDataItemType))]
    [XmlInclude(typeof(GroupDataItemType))]
    [XmlInclude(typeof(AlphabeticDataItemType))]
    [XmlInclude(typeof(CDType))]
    [XmlInclude(typeof(CallConventionType))]
    [XmlInclude(typeof(AlphabetType))]
    public abstract class CobolItemType : CobolObjectType, IDataDeclaration
    {
        // the base class for all data declaration in COBOL

        private string _cID;
        private string _name;
        private bool _referenced;
        private bool _modified;
        private bool _external;
        private bool _global;



        private bool _cIDSpecified;

        private bool _nameSpecified;

        private bool _referencedSpecified;

        private bool _modifiedSpecified;

        private bool _externalSpecified;

        private bool _globalSpecified;

        // return a list of properties for this Cobol Data declaration 
        public abstract IEnumerable<string> DeclProperties();

        public virtual CobolDataClassEnum CobolDataClass()
        {
            return CobolDataClassEnum.NotMovable;
        }
        public virtual CobolDataCategoryEnum CobolDataCategory()
        {
            return CobolDataCategoryEnum.NotMovable;
        }

        [XmlIgnore]
        public List<IReferencingObjectType> References { get; private set; }

        internal override void Initialize(ASTMObjectType parent, CobolComponent ixsalioGen, CobolStructType containingStruct)
        {
            base.Initialize(parent, ixsalioGen, containingStruct);

            // save reference from CID to this item in dictionary
            if (CID != null)
            {
                if (!containingStruct.DataItemDictionary.ContainsKey(CID))
                {
                    containingStruct.DataItemDictionary.Add(CID, this);
                    // connect any UndefinedReferences
                    if (containingStruct.UndefinedReferences.ContainsKey(CID))
                    {
                        References = containingStruct.UndefinedReferences[CID].ToList();
                        containingStruct.UndefinedReferences.Remove(CID);
                    }
                    else References = new List<IReferencingObjectType>();
                }
                else
                {
                    Common.OutputPane.Write("ERROR: DataItemDictionary Add: ID " + CID + " : COBOL item is already in dictionary." + Environment.NewLine, CID);
                }
            }

            // also save in DataName to DataItems dictionary
            if (ReferenciblyNamed())
            {
                IList<CobolObjectType> objects;
                if (containingStruct.DataName2DataItems.ContainsKey(Name))
                {
                    objects = containingStruct.DataName2DataItems[Name];
                }
                else
                {
                    objects = new List<CobolObjectType>();
                    containingStruct.DataName2DataItems.Add(Name, objects);
                }
                objects.Add(this);
            }
        }

        public virtual bool ReferenciblyNamed()
        {
            return NameSpecified && Name != null && Name != "FILLER" && Name != "";
        }

        public virtual bool CheckerGeneratedItem() { return !LineSpecified || !ColumnSpecified; }
        public virtual bool UniquelyNamed()
        {
            var myModule = MyModule();
            if (ReferenciblyNamed())
            {
                int numInstances = 0;

                if (myModule.DataName2DataItems.ContainsKey(Name))
                {
                    numInstances = numInstances + myModule.DataName2DataItems[Name].Count;
                };

                return numInstances < 2;
            }
            else
            {
                return false;
            }
        }

        public bool NewName(string extension)
        {
            return !MyModule().DataName2DataItems.ContainsKey(Name + extension);
        }

        public CobolItemType()
        {
            _referenced = false;
            _modified = false;
            _external = false;
            _global = false;
        }

        [XmlAttribute(DataType = "ID")]
        public string CID
        {
            get
            {
                return _cID;
            }
            set
            {
                _cID = value;
            }
        }

        [XmlAttribute]
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        [XmlAttribute]
        [DefaultValue(false)]
        public bool Referenced
        {
            get
            {
                return _referenced;
            }
            set
            {
                _referenced = value;
            }
        }

        [XmlAttribute]
        [DefaultValue(false)]
        public bool Modified
        {
            get
            {
                return _modified;
            }
            set
            {
                _modified = value;
            }
        }

        [XmlAttribute]
        [DefaultValue(false)]
        public bool External
        {
            get
            {
                return _external;
            }
            set
            {
                _external = value;
            }
        }

        [XmlAttribute]
        [DefaultValue(false)]
        public bool Global
        {
            get
            {
                return _global;
            }
            set
            {
                _global = value;
            }
        }

        [XmlIgnore]
        public bool CIDSpecified
        {
            get
            {
                return _cIDSpecified;
            }
            set
            {
                _cIDSpecified = value;
            }
        }

        [XmlIgnore]
        public bool NameSpecified
        {
            get
            {
                return _nameSpecified;
            }
            set
            {
                _nameSpecified = value;
            }
        }

        [XmlIgnore]
        public bool ReferencedSpecified
        {
            get
            {
                return _referencedSpecified;
            }
            set
            {
                _referencedSpecified = value;
            }
        }

        [XmlIgnore]
        public bool ModifiedSpecified
        {
            get
            {
                return _modifiedSpecified;
            }
            set
            {
                _modifiedSpecified = value;
            }
        }

        [XmlIgnore]
        public bool ExternalSpecified
        {
            get
            {
                return _externalSpecified;
            }
            set
            {
                _externalSpecified = value;
            }
        }

        [XmlIgnore]
        public bool GlobalSpecified
        {
            get
            {
                return _globalSpecified;
            }
            set
            {
                _globalSpecified = value;
            }
        }
    } // CobolItemType

    [Serializable]
    [GeneratedCode("System.Xml", "4.8.4084.0")]
    [DebuggerStepThrough]
    [Description("Cobol CD clause")]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://quabevex.com/Modernization/IxsalioGen")]
    public class CDType : CobolItemType
    {

        private CDType _cd;

        private DataItemType[] _dataItems;

        private CDForEnumType _for;

        private bool forFieldSpecified;

        private bool _initial;

        private bool _cDSpecified;

        private bool _dataItemsSpecified;

        private bool _initialSpecified;

        public override IEnumerable<string> DeclProperties()
        {
            yield break;
        }

        public CDType()
        {
            _initial = false;
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 0)]
        public CDType CD
        {
            get
            {
                return _cd;
            }
            set
            {
                _cd = value;
            }
        }

        [XmlElement("DataItems", Form = XmlSchemaForm.Unqualified, Order = 1)]
        public DataItemType[] DataItems
        {
            get
            {
                return _dataItems;
            }
            set
            {
                _dataItems = value;
            }
        }

        [XmlAttribute]
        public CDForEnumType For
        {
            get
            {
                return _for;
            }
            set
            {
                _for = value;
            }
        }

        [XmlIgnore]
        public bool ForSpecified
        {
            get
            {
                return forFieldSpecified;
            }
            set
            {
                forFieldSpecified = value;
            }
        }

        [XmlAttribute]
        [DefaultValue(false)]
        public bool Initial
        {
            get
            {
                return _initial;
            }
            set
            {
                _initial = value;
            }
        }

        [XmlIgnore]
        public bool CDSpecified
        {
            get
            {
                return _cDSpecified;
            }
            set
            {
                _cDSpecified = value;
            }
        }

        [XmlIgnore]
        public bool DataItemsSpecified
        {
            get
            {
                return _dataItemsSpecified;
            }
            set
            {
                _dataItemsSpecified = value;
            }
        }

        [XmlIgnore]
        public bool InitialSpecified
        {
            get
            {
                return _initialSpecified;
            }
            set
            {
                _initialSpecified = value;
            }
        }
    } // CDType

    [Serializable]
    [GeneratedCode("System.Xml", "4.8.4084.0")]
    [DebuggerStepThrough]
    [Description("Cobol FD or SD clause")]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://quabevex.com/Modernization/IxsalioGen")]
    [XmlInclude(typeof(SDType))]
    [XmlInclude(typeof(FDType))]
    public abstract class CobolFileDescriptorType : CobolObjectType
    {
        private FileOperandType _file;

        private CobolFDBlockPhraseType _blockPhrase;

        private CobolFDRecordPhraseType _recordPhrase;

        private bool _external;

        private bool _global;

        private string _max;

        private string _min;

        private bool _fileSpecified;

        private bool _blockPhraseSpecified;

        private bool _recordPhraseSpecified;

        private bool _externalSpecified;

        private bool _globalSpecified;

        private bool _maxSpecified;

        private bool _minSpecified;

        public CobolFileDescriptorType()
        {
            _external = false;
            _global = false;
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 0)]
        public FileOperandType File
        {
            get
            {
                return _file;
            }
            set
            {
                _file = value;
            }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 1)]
        public CobolFDBlockPhraseType BlockPhrase
        {
            get
            {
                return _blockPhrase;
            }
            set
            {
                _blockPhrase = value;
            }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 2)]
        public CobolFDRecordPhraseType RecordPhrase
        {
            get
            {
                return _recordPhrase;
            }
            set
            {
                _recordPhrase = value;
            }
        }

        [XmlAttribute]
        [DefaultValue(false)]
        public bool External
        {
            get
            {
                return _external;
            }
            set
            {
                _external = value;
            }
        }

        [XmlAttribute]
        [DefaultValue(false)]
        public bool Global
        {
            get
            {
                return _global;
            }
            set
            {
                _global = value;
            }
        }

        [XmlAttribute(DataType = "integer")]
        public string Max
        {
            get
            {
                return _max;
            }
            set
            {
                _max = value;
            }
        }

        [XmlAttribute(DataType = "integer")]
        public string Min
        {
            get
            {
                return _min;
            }
            set
            {
                _min = value;
            }
        }

        [XmlIgnore]
        public bool FileSpecified
        {
            get
            {
                return _fileSpecified;
            }
            set
            {
                _fileSpecified = value;
            }
        }

        [XmlIgnore]
        public bool BlockPhraseSpecified
        {
            get
            {
                return _blockPhraseSpecified;
            }
            set
            {
                _blockPhraseSpecified = value;
            }
        }

        [XmlIgnore]
        public bool RecordPhraseSpecified
        {
            get
            {
                return _recordPhraseSpecified;
            }
            set
            {
                _recordPhraseSpecified = value;
            }
        }

        [XmlIgnore]
        public bool ExternalSpecified
        {
            get
            {
                return _externalSpecified;
            }
            set
            {
                _externalSpecified = value;
            }
        }

        [XmlIgnore]
        public bool GlobalSpecified
        {
            get
            {
                return _globalSpecified;
            }
            set
            {
                _globalSpecified = value;
            }
        }

        [XmlIgnore]
        public bool MaxSpecified
        {
            get
            {
                return _maxSpecified;
            }
            set
            {
                _maxSpecified = value;
            }
        }

        [XmlIgnore]
        public bool MinSpecified
        {
            get
            {
                return _minSpecified;
            }
            set
            {
                _minSpecified = value;
            }
        }

    } // CobolFileDescriptorType

    [Serializable]
    [GeneratedCode("System.Xml", "4.8.4084.0")]
    [DebuggerStepThrough]
    [Description("The record phrase in a Cobol FD/SD")]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://quabevex.com/Modernization/IxsalioGen")]
    public class CobolFDRecordPhraseType : ClauseType
    {

        private DataOperandType _recordDepending;

        private RecordPhraseEnumType _phraseType;

        private bool phraseTypeFieldSpecified;

        private string _min;

        private string _max;

        private bool _recordDependingSpecified;

        private bool _minSpecified;

        private bool _maxSpecified;

        public long NMax()
        {
            var number = 0L;
            if (MaxSpecified)
            {
                if (!long.TryParse(Max, out number))
                    number = 0L;
            }
            return number;
        }
        public long NMin()
        {
            long number;
            if (MinSpecified)
            {
                if (!long.TryParse(Min, out number))
                    number = NMax();
            }
            else
                number = NMax();
            return number;
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 0)]
        public DataOperandType RecordDepending
        {
            get
            {
                return _recordDepending;
            }
            set
            {
                _recordDepending = value;
            }
        }

        [XmlAttribute]
        public RecordPhraseEnumType PhraseType
        {
            get
            {
                return _phraseType;
            }
            set
            {
                _phraseType = value;
            }
        }

        [XmlIgnore]
        public bool PhraseTypeSpecified
        {
            get
            {
                return phraseTypeFieldSpecified;
            }
            set
            {
                phraseTypeFieldSpecified = value;
            }
        }

        [XmlAttribute(DataType = "integer")]
        public string Min
        {
            get
            {
                return _min;
            }
            set
            {
                _min = value;
            }
        }

        [XmlAttribute(DataType = "integer")]
        public string Max
        {
            get
            {
                return _max;
            }
            set
            {
                _max = value;
            }
        }

        [XmlIgnore]
        public bool RecordDependingSpecified
        {
            get
            {
                return _recordDependingSpecified;
            }
            set
            {
                _recordDependingSpecified = value;
            }
        }

        [XmlIgnore]
        public bool MinSpecified
        {
            get
            {
                return _minSpecified;
            }
            set
            {
                _minSpecified = value;
            }
        }

        [XmlIgnore]
        public bool MaxSpecified
        {
            get
            {
                return _maxSpecified;
            }
            set
            {
                _maxSpecified = value;
            }
        }

        public CobolFDRecordPhraseType()
        {
        }
        
    } // CobolFDRecordPhraseType
} // namespace
