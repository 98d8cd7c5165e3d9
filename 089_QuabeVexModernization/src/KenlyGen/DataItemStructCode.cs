using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace QuabeVex.Modernization.KenlyGen
{
    #region DataItemType

    [Serializable]
    [Description("Data item declaration")]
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
    [GeneratedCode("System.Xml", "4.8.4084.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://quabevex.com/Modernization/KenlyGen")]
    public abstract class DataItemType : CobolItemType, IDataDeclaration
    {
        private OccursInfoType _occurs;
        private OperandType[] _value;
        private OperandType[] _dataRef;
        private ConditionNameType[] _conditions;
        private CustomAttributeType[] _customAttributes;
        private string _externalName;
        private string _forInterface;
        private string _level;
        private string _length;
        private string _offset;
        private string _redefines;
        private string _renames;
        private string _renamesThru;
        private VisibilityEnumType _visibility;
        private bool visibilityFieldSpecified;
        private PredefinedEnumType _predefinedType;
        private bool predefinedTypeFieldSpecified;
        private int _dataNameLine;
        private int _dataNameColumn;
        private string _sourcePicture;
        private string _typedefRef;
        private bool _isTypedef;
        private bool _constant;
        private bool _static;
        private bool _initializeOnly;
        private bool _propertyGet;
        private bool _propertySet;
        private bool _final;
        private bool _override;
        private bool _propRedefine;
        private bool _abstract;
        private bool _occursSpecified;
        private bool _valueSpecified;
        private bool _dataRefSpecified;
        private bool _conditionsSpecified;
        private bool _customAttributesSpecified;
        private bool _externalNameSpecified;
        private bool _forInterfaceSpecified;
        private bool _levelSpecified;
        private bool _lengthSpecified;
        private bool _offsetSpecified;
        private bool _redefinesSpecified;
        private bool _renamesSpecified;
        private bool _renamesThruSpecified;
        private bool _dataNameLineSpecified;
        private bool _dataNameColumnSpecified;
        private bool _sourcePictureSpecified;
        private bool _typedefRefSpecified;
        private bool _isTypedefSpecified;
        private bool _constantSpecified;
        private bool _staticSpecified;
        private bool _initializeOnlySpecified;
        private bool _propertyGetSpecified;
        private bool _propertySetSpecified;
        private bool _finalSpecified;
        private bool _overrideSpecified;
        private bool _propRedefineSpecified;
        private bool _abstractSpecified;

        #region method IsaTable

        public bool IsaTable()
        {
            if (OccursSpecified)
                return true;

            var parent = Parent as DataItemType;
            if (parent != null && parent.IsaTable())
                return true;
            else
                return false;
        }

        #endregion

        #region method NLength

        public int NLength()
        {
            if (!LengthSpecified)
                return -1;

            try
            {
                var length = int.Parse(Length);
                return length;
            }
            catch
            {
                return -1; // not present or not a natural constant
            }
        }

        #endregion

        #region method MaxLength

        public virtual Int64 MaxLength()
        {
            Int64 length = NLength();

            if (OccursSpecified)
                length *= Occurs.MaxTableCellsCount();

            return length;
        }

        #endregion

        #region method MinLength

        public virtual Int64 MinLength()
        {
            Int64 length = NLength();

            if (OccursSpecified)
                length *= Occurs.MinTableCellsCount();

            return length;
        }

        #endregion

        #region method NOffset

        public int NOffset()
        {
            if (!OffsetSpecified)
                return -1;

            try
            {
                var length = int.Parse(Offset);
                return length;
            }
            catch
            {
                return -1; // not present or not a natural constant
            }
        }

        #endregion

        #region method ContainsMemoryPoint
        /// <summary>
        /// check, if an data item reference includes the memory position of a given data location counted in relative byte offset
        /// </summary>
        public bool ContainsMemoryPoint(int atOffset)
        {
            var offset = NOffset();
            if (0 <= offset && offset <= atOffset)
            {
                var length = NLength();
                if (0 <= length && atOffset < offset + length)
                    return true;
                else
                    return false;
            }
            else
                return false;
        }
        #endregion

        public override CobolDataClassEnum CobolDataClass()
        {
            return CobolDataClassEnum.Alphanumeric;
        }

        #region property ParentSection

        public ReservedSectionType ParentSection
        {
            get
            {
                if (Parent == null)
                    return null;

                if (Parent is ReservedSectionType)
                    return (ReservedSectionType)Parent;

                if (Parent is DataItemType)
                    return ((DataItemType)Parent).ParentSection;

                return null;
            }
        }

        #endregion

        #region method FullerName

        public string FullerName()
        {
            var fullerName = Name;
            if (!UniquelyNamed())
            {
                string qualifier = null;
                if (Level != "77" && Parent is DataItemType)
                {
                    for (var item = (DataItemType)Parent; item != null; item = item.Parent as DataItemType)
                    {
                        if (item.ReferenciblyNamed())
                        {
                            qualifier = item.Name;

                            if (item.UniquelyNamed())
                                break;
                        }
                    }
                }

                if (qualifier != null)
                    fullerName = fullerName + " OF " + qualifier;
            }

            return fullerName;
        }

        #endregion

        #region method FullerName2

        public string FullerName2()
        {
            var fullerName = Name;
            if (!UniquelyNamed() && Level != "77" && Parent is DataItemType)
            {
                var item = (DataItemType)Parent;
                for (; item.Level != "1" && item.Parent is DataItemType; item = (DataItemType)item.Parent)
                {
                    if (item.ReferenciblyNamed() && item.UniquelyNamed())
                        break;

                    if (item.ReferenciblyNamed() && item.Name != null)
                        fullerName = fullerName + " OF " + item.Name;
                }

                if (item.ReferenciblyNamed() && item.Name != null)
                    fullerName = fullerName + " OF " + item.Name;
            }

            return fullerName;
        }

        #endregion

        #region method IsLastInSection

        public bool IsLastInSection(CobolComponent cblComp)
        {
            CobolObjectType lastConstruct = cblComp.FindLastConstructIn(this);
            if (lastConstruct == null)
                lastConstruct = this;

            CobolObjectType construct = this;
            var following = cblComp.FindFirstFollowingConstruct<CobolObjectType>(lastConstruct.Line, lastConstruct.Column, x => !x.IsIn(construct));
            return !(following is DataItemType);
        }

        #endregion

        #region method HasInitialValue

        public bool HasInitialValue(out double val)
        {
            var found = false;
            val = 0d;
            if (ValueSpecified && Value.Any())
            {
                var staticValue = Value[0] as IStaticValueOperandType;
                if (staticValue != null)
                    found = staticValue.TryParse(out val);
            }
            return found;
        }

        public bool HasInitialValue(out string val)
        {
            var found = false;
            val = "";
            if (ValueSpecified && Value.Any())
            {
                var staticValue = Value[0] as IStaticValueOperandType;
                if (staticValue != null)
                    found = staticValue.GetStaticValue(out val);
            }
            return found;
        }

        #endregion

        #region method FindReferencingStatements

        public ISet<T> FindReferencingStatements<T>() where T : StatementType
        {
            var statements = new HashSet<T>();
            foreach (var statement in References.Select(op => op.FindParentStatementContainer()).OfType<T>().Distinct())
                statements.Add(statement);
            return statements;
        }

        #endregion

        #region method PictureClause()

        /// <summary>
        /// Return the cobol code that declares the custom pictures.
        /// <example> PIC X(30) </example>
        /// </summary>
        /// <returns></returns>
        public string PictureClause()
        {
            var source = PictureClausePicture();
            if (string.IsNullOrEmpty(source))
                return "";

            return "PIC " + source;
        }

        #endregion

        public virtual string PictureClausePicture()
        {
            return "";
        }

        #region method Properties

        public virtual IEnumerable<DataItemType> LeafDataItemTypes()
        {
            yield return this;
        }

        #endregion

        #region method UsageType

        public virtual UsageEnumType UsageType()
        {
            return UsageEnumType.DISPLAY;
        }

        #endregion

        #region method UsageClause

        public virtual string UsageClause()
        {
            return "";
        }

        #endregion

        #region method  IsBinaryNumeric

        /// <summary>
        ///     Used to determine binaryness of operands in statements. Not all Numeric dataitems are binary.
        /// </summary>
        public bool IsBinaryNumeric()
        {
            if (UsageType() == UsageEnumType.BINARY)
                return true;
            else
                return false;
        }

        #endregion

        #region method GetKeyConditions

        /// <summary>
        /// query the conditions of this kind
        /// </summary>
        public IEnumerable<ConditionNameType> GetKeyConditions()
        {
            if (this.ConditionsSpecified)
                return this.Conditions;
            else
                return new ConditionNameType[0];
        }

        #endregion

        #region IDataDeclaration methods
        /// <summary>
        ///     Find the item that renames this item
        /// </summary>
        public IDataDeclaration RenamesDataItem()
        {
            if (RenamesSpecified)
                return CobolStructType.FindDefinition(Renames, MyModule().DataItemDictionary);
            else
                return null;
        }

        /// <summary>
        ///     Find the item that this item renames thru
        /// </summary>
        public IDataDeclaration RenamesThruDataItem()
        {
            if (RenamesThruSpecified)
                return CobolStructType.FindDefinition(RenamesThru, MyModule().DataItemDictionary);
            else
                return null;
        }

        /// <summary>
        ///     Find the item that is redefined by this item
        /// </summary>
        public IDataDeclaration RedefinesDataItem()
        {
            if (RedefinesSpecified)
                return CobolStructType.FindDefinition(Redefines, MyModule().DataItemDictionary);
            else
                return null;
        }
        #endregion

        #region method ToCobolText

        public override string ToCobolText()
        {
            var text = "";
            if (Level.Length < 2)
                text += "0";

            text = text + Level + " " + Name;

            var properties = string.Join(" ", DeclProperties());
            if (!string.IsNullOrWhiteSpace(properties))
                text = text + " " + properties;

            return text;
        }

        public static string ToCobolText(string level, string name, string propertiesString)
        {
            var text = level + "  " + name;
            if (level.Length == 1)
                text = "0" + text;

            if (!string.IsNullOrEmpty(propertiesString))
                text = text + " " + propertiesString;

            text += ".";
            return text;
        }

        #endregion

        #region method DeclProperties

        public override IEnumerable<string> DeclProperties()
        {
            var properties = new List<string>();
            if (RenamesSpecified)
            {
                var renames = "RENAMES " + Renames;
                if (RenamesThruSpecified)
                    renames = renames + " THRU " + RenamesThru;
                properties.Add(renames);
            }
            else
            {
                if (RedefinesSpecified)
                    properties.Add("REDEFINES " + Redefines);

                var picture = PictureClause();
                if (!string.IsNullOrWhiteSpace(picture))
                    properties.Add(picture);

                var usage = UsageClause();
                if (!string.IsNullOrWhiteSpace(usage))
                    properties.Add(usage);

                if (OccursSpecified)
                    properties.Add(Occurs.ToCobolText());

                if (ValueSpecified && Value.Any())
                {
                    var valueClause = new StringBuilder("VALUE IS");
                    foreach (var operand in Value)
                        valueClause.Append(" " + operand.ToCobolText());
                    properties.Add(valueClause.ToString());
                }
            }
            return properties;
        }

        #endregion

        #region method IsTopLevel

        public bool IsTopLevel()
        {
            return !(Parent is DataItemType);
        }

        #endregion

        #region method TopLevelContainingItem

        public DataItemType TopLevelContainingItem()
        {
            return this.FindContainingConstruct<DataItemType>(x => !(x.Parent is DataItemType));
        }

        #endregion

        public DataItemType()
        {
            _dataNameLine = 0;
            _dataNameColumn = 0;
            _sourcePicture = "";
            _isTypedef = false;
            _constant = false;
            _static = false;
            _initializeOnly = false;
            _propertyGet = false;
            _propertySet = false;
            _final = false;
            _override = false;
            _propRedefine = false;
            _abstract = false;
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 0)]
        public OccursInfoType Occurs
        {
            get { return _occurs; }
            set { _occurs = value; }
        }

        [XmlElement("Value", Form = XmlSchemaForm.Unqualified, Order = 1)]
        public OperandType[] Value
        {
            get { return _value; }
            set { _value = value; }
        }

        [XmlElement("DataRef", Form = XmlSchemaForm.Unqualified, Order = 2)]
        public OperandType[] DataRef
        {
            get { return _dataRef; }
            set { _dataRef = value; }
        }

        [XmlElement("Conditions", Form = XmlSchemaForm.Unqualified, Order = 3)]
        public ConditionNameType[] Conditions
        {
            get { return _conditions; }
            set { _conditions = value; }
        }

        [XmlElement("CustomAttributes", Form = XmlSchemaForm.Unqualified, Order = 4)]
        public CustomAttributeType[] CustomAttributes
        {
            get { return _customAttributes; }
            set { _customAttributes = value; }
        }

        [XmlAttribute]
        public string ExternalName
        {
            get { return _externalName; }
            set { _externalName = value; }
        }

        [XmlAttribute]
        public string ForInterface
        {
            get { return _forInterface; }
            set { _forInterface = value; }
        }

        [XmlAttribute(DataType = "integer")]
        public string Level
        {
            get { return _level; }
            set { _level = value; }
        }

        [XmlAttribute(DataType = "integer")]
        public string Length
        {
            get { return _length; }
            set { _length = value; }
        }

        [XmlAttribute(DataType = "integer")]
        public string Offset
        {
            get { return _offset; }
            set { _offset = value; }
        }

        [XmlAttribute(DataType = "IDREF")]
        public string Redefines
        {
            get { return _redefines; }
            set { _redefines = value; }
        }

        [XmlAttribute(DataType = "IDREF")]
        public string Renames
        {
            get { return _renames; }
            set { _renames = value; }
        }

        [XmlAttribute(DataType = "IDREF")]
        public string RenamesThru
        {
            get { return _renamesThru; }
            set { _renamesThru = value; }
        }

        [XmlAttribute]
        public VisibilityEnumType Visibility
        {
            get { return _visibility; }
            set { _visibility = value; }
        }

        [XmlIgnore]
        public bool VisibilitySpecified
        {
            get { return visibilityFieldSpecified; }
            set { visibilityFieldSpecified = value; }
        }

        [XmlAttribute]
        public PredefinedEnumType PredefinedType
        {
            get { return _predefinedType; }
            set { _predefinedType = value; }
        }

        [XmlIgnore]
        public bool PredefinedTypeSpecified
        {
            get { return predefinedTypeFieldSpecified; }
            set { predefinedTypeFieldSpecified = value; }
        }

        [XmlAttribute]
        [DefaultValue(0)]
        public int DataNameLine
        {
            get { return _dataNameLine; }
            set { _dataNameLine = value; }
        }

        [XmlAttribute]
        [DefaultValue(0)]
        public int DataNameColumn
        {
            get { return _dataNameColumn; }
            set { _dataNameColumn = value; }
        }

        [XmlAttribute]
        [DefaultValue("")]
        public string SourcePicture
        {
            get { return _sourcePicture; }
            set { _sourcePicture = value; }
        }

        [XmlAttribute(DataType = "IDREF")]
        public string TypedefRef
        {
            get { return _typedefRef; }
            set { _typedefRef = value; }
        }

        [XmlAttribute]
        [DefaultValue(false)]
        public bool IsTypedef
        {
            get { return _isTypedef; }
            set { _isTypedef = value; }
        }

        [XmlAttribute]
        [DefaultValue(false)]
        public bool Constant
        {
            get { return _constant; }
            set { _constant = value; }
        }

        [XmlAttribute]
        [DefaultValue(false)]
        public bool Static
        {
            get { return _static; }
            set { _static = value; }
        }

        [XmlAttribute]
        [DefaultValue(false)]
        public bool InitializeOnly
        {
            get { return _initializeOnly; }
            set { _initializeOnly = value; }
        }

        [XmlAttribute]
        [DefaultValue(false)]
        public bool PropertyGet
        {
            get { return _propertyGet; }
            set { _propertyGet = value; }
        }

        [XmlAttribute]
        [DefaultValue(false)]
        public bool PropertySet
        {
            get { return _propertySet; }
            set { _propertySet = value; }
        }

        [XmlAttribute]
        [DefaultValue(false)]
        public bool Final
        {
            get { return _final; }
            set { _final = value; }
        }

        [XmlAttribute]
        [DefaultValue(false)]
        public bool Override
        {
            get { return _override; }
            set { _override = value; }
        }

        [XmlAttribute]
        [DefaultValue(false)]
        public bool PropRedefine
        {
            get { return _propRedefine; }
            set { _propRedefine = value; }
        }

        [XmlAttribute]
        [DefaultValue(false)]
        public bool Abstract
        {
            get { return _abstract; }
            set { _abstract = value; }
        }

        [XmlIgnore]
        public bool OccursSpecified
        {
            get { return _occursSpecified; }
            set { _occursSpecified = value; }
        }

        [XmlIgnore]
        public bool ValueSpecified
        {
            get { return _valueSpecified; }
            set { _valueSpecified = value; }
        }

        [XmlIgnore]
        public bool DataRefSpecified
        {
            get { return _dataRefSpecified; }
            set { _dataRefSpecified = value; }
        }

        [XmlIgnore]
        public bool ConditionsSpecified
        {
            get { return _conditionsSpecified; }
            set { _conditionsSpecified = value; }
        }

        [XmlIgnore]
        public bool CustomAttributesSpecified
        {
            get { return _customAttributesSpecified; }
            set { _customAttributesSpecified = value; }
        }

        [XmlIgnore]
        public bool ExternalNameSpecified
        {
            get { return _externalNameSpecified; }
            set { _externalNameSpecified = value; }
        }

        [XmlIgnore]
        public bool ForInterfaceSpecified
        {
            get { return _forInterfaceSpecified; }
            set { _forInterfaceSpecified = value; }
        }

        [XmlIgnore]
        public bool LevelSpecified
        {
            get { return _levelSpecified; }
            set { _levelSpecified = value; }
        }

        [XmlIgnore]
        public bool LengthSpecified
        {
            get { return _lengthSpecified; }
            set { _lengthSpecified = value; }
        }

        [XmlIgnore]
        public bool OffsetSpecified
        {
            get { return _offsetSpecified; }
            set { _offsetSpecified = value; }
        }

        [XmlIgnore]
        public bool RedefinesSpecified
        {
            get { return _redefinesSpecified; }
            set { _redefinesSpecified = value; }
        }

        [XmlIgnore]
        public bool RenamesSpecified
        {
            get { return _renamesSpecified; }
            set { _renamesSpecified = value; }
        }

        [XmlIgnore]
        public bool RenamesThruSpecified
        {
            get { return _renamesThruSpecified; }
            set { _renamesThruSpecified = value; }
        }

        [XmlIgnore]
        public bool DataNameLineSpecified
        {
            get { return _dataNameLineSpecified; }
            set { _dataNameLineSpecified = value; }
        }

        [XmlIgnore]
        public bool DataNameColumnSpecified
        {
            get { return _dataNameColumnSpecified; }
            set { _dataNameColumnSpecified = value; }
        }

        [XmlIgnore]
        public bool SourcePictureSpecified
        {
            get { return _sourcePictureSpecified; }
            set { _sourcePictureSpecified = value; }
        }

        [XmlIgnore]
        public bool TypedefRefSpecified
        {
            get { return _typedefRefSpecified; }
            set { _typedefRefSpecified = value; }
        }

        [XmlIgnore]
        public bool IsTypedefSpecified
        {
            get { return _isTypedefSpecified; }
            set { _isTypedefSpecified = value; }
        }

        [XmlIgnore]
        public bool ConstantSpecified
        {
            get { return _constantSpecified; }
            set { _constantSpecified = value; }
        }

        [XmlIgnore]
        public bool StaticSpecified
        {
            get { return _staticSpecified; }
            set { _staticSpecified = value; }
        }

        [XmlIgnore]
        public bool InitializeOnlySpecified
        {
            get { return _initializeOnlySpecified; }
            set { _initializeOnlySpecified = value; }
        }

        [XmlIgnore]
        public bool PropertyGetSpecified
        {
            get { return _propertyGetSpecified; }
            set { _propertyGetSpecified = value; }
        }

        [XmlIgnore]
        public bool PropertySetSpecified
        {
            get { return _propertySetSpecified; }
            set { _propertySetSpecified = value; }
        }

        [XmlIgnore]
        public bool FinalSpecified
        {
            get { return _finalSpecified; }
            set { _finalSpecified = value; }
        }

        [XmlIgnore]
        public bool OverrideSpecified
        {
            get { return _overrideSpecified; }
            set { _overrideSpecified = value; }
        }

        [XmlIgnore]
        public bool PropRedefineSpecified
        {
            get { return _propRedefineSpecified; }
            set { _propRedefineSpecified = value; }
        }

        [XmlIgnore]
        public bool AbstractSpecified
        {
            get { return _abstractSpecified; }
            set { _abstractSpecified = value; }
        }
    }

    #endregion

    #region AlphanumericDataItemType

    [Serializable]
    [Description("Alphanumeric data item declaration")]
    [XmlInclude(typeof(GroupDataItemType))]
    [GeneratedCode("System.Xml", "4.8.4084.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://quabevex.com/Modernization/KenlyGen")]
    public class AlphanumericDataItemType : DataItemType
    {
        private bool _anyLength;
        private bool _justifiedRight;
        private bool _dynamicLength;
        private string _dynamicLimit;
        private bool _anyLengthSpecified;
        private bool _justifiedRightSpecified;
        private bool _dynamicLengthSpecified;
        private bool _dynamicLimitSpecified;

        public override string PictureClausePicture()
        {
            return "X(" + Length + ")";
        }

        public AlphanumericDataItemType()
        {
            _anyLength = false;
            _justifiedRight = false;
            _dynamicLength = false;
        }

        [XmlAttribute]
        [DefaultValue(false)]
        public bool AnyLength
        {
            get { return _anyLength; }
            set { _anyLength = value; }
        }

        [XmlAttribute]
        [DefaultValue(false)]
        public bool JustifiedRight
        {
            get { return _justifiedRight; }
            set { _justifiedRight = value; }
        }

        [XmlAttribute]
        [DefaultValue(false)]
        public bool DynamicLength
        {
            get { return _dynamicLength; }
            set { _dynamicLength = value; }
        }

        [XmlAttribute(DataType = "integer")]
        public string DynamicLimit
        {
            get { return _dynamicLimit; }
            set { _dynamicLimit = value; }
        }

        [XmlIgnore]
        public bool AnyLengthSpecified
        {
            get { return _anyLengthSpecified; }
            set { _anyLengthSpecified = value; }
        }

        [XmlIgnore]
        public bool JustifiedRightSpecified
        {
            get { return _justifiedRightSpecified; }
            set { _justifiedRightSpecified = value; }
        }

        [XmlIgnore]
        public bool DynamicLengthSpecified
        {
            get { return _dynamicLengthSpecified; }
            set { _dynamicLengthSpecified = value; }
        }

        [XmlIgnore]
        public bool DynamicLimitSpecified
        {
            get { return _dynamicLimitSpecified; }
            set { _dynamicLimitSpecified = value; }
        }
    }

    #endregion

    #region AlphanumericEditedDataItemType

    [Serializable]
    [Description("Alphanumeric edited data item declaration")]
    [GeneratedCode("System.Xml", "4.8.4084.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://quabevex.com/Modernization/KenlyGen")]
    public class AlphanumericEditedDataItemType : DataItemType
    {
        private string _picture;
        private bool _justifiedRight;
        private bool _pictureSpecified;
        private bool _justifiedRightSpecified;

        public override string PictureClausePicture()
        {
            return Picture;
        }

        public AlphanumericEditedDataItemType()
        {
            _justifiedRight = false;
        }

        [XmlAttribute]
        public string Picture
        {
            get { return _picture; }
            set { _picture = value; }
        }

        [XmlAttribute]
        [DefaultValue(false)]
        public bool JustifiedRight
        {
            get { return _justifiedRight; }
            set { _justifiedRight = value; }
        }

        [XmlIgnore]
        public bool PictureSpecified
        {
            get { return _pictureSpecified; }
            set { _pictureSpecified = value; }
        }

        [XmlIgnore]
        public bool JustifiedRightSpecified
        {
            get { return _justifiedRightSpecified; }
            set { _justifiedRightSpecified = value; }
        }
    }

    #endregion

    #region AlphabeticDataItemType

    [Serializable]
    [Description("Alphabetic data item declaration")]
    [GeneratedCode("System.Xml", "4.8.4084.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://quabevex.com/Modernization/KenlyGen")]
    public class AlphabeticDataItemType : DataItemType
    {
        private bool _justifiedRight;
        private bool _justifiedRightSpecified;

        public override string PictureClausePicture()
        {
            return "A(" + Length + ")";
        }

        public AlphabeticDataItemType()
        {
            _justifiedRight = false;
        }

        [XmlAttribute]
        [DefaultValue(false)]
        public bool JustifiedRight
        {
            get { return _justifiedRight; }
            set { _justifiedRight = value; }
        }

        [XmlIgnore]
        public bool JustifiedRightSpecified
        {
            get { return _justifiedRightSpecified; }
            set { _justifiedRightSpecified = value; }
        }
    }

    #endregion
}
