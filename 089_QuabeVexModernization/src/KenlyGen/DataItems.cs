namespace QuabeVex.Modernization.KenlyGen
{
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Linq;
    
    
    /// <summary>
    /// <para xml:lang="en">Function-pointer data item declaration</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    [Description("Function-pointer data item declaration")]
    public class FunctionPointerDataItemType : DataItemType, IDataDeclaration
    {
        public override CobolDataClassEnum CobolDataClass()
        {
            return CobolDataClassEnum.Pointer;
        }

        public override CobolDataCategoryEnum CobolDataCategory()
        {
            return CobolDataCategoryEnum.Pointer;
        }

        /// <summary>Usage Clause</summary>
        public override string UsageClause()
        {
            return "USAGE IS FUNCTION-POINTER";
        }
    }

    /// <summary>
    /// <para xml:lang="en">Event-pointer data item declaration</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    [Description("Event-pointer data item declaration")]
    public class EventPointerDataItemType : DataItemType, IDataDeclaration
    {
        public override CobolDataClassEnum CobolDataClass()
        {
            return CobolDataClassEnum.Pointer;
        }

        public override CobolDataCategoryEnum CobolDataCategory()
        {
            return CobolDataCategoryEnum.Pointer;
        }

        /// <summary>Usage Clause</summary>
        public override string UsageClause()
        {
            return "USAGE IS EVENT-POINTER";
        }
    }

    /// <summary>
    /// <para xml:lang="en">Condition-value data item declaration</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    [Description("Condition-value data item declaration")]
    public class ConditionValueDataItemType : DataItemType, IDataDeclaration
    {
        public override CobolDataClassEnum CobolDataClass()
        {
            return CobolDataClassEnum.Boolean;
        }

        public override CobolDataCategoryEnum CobolDataCategory()
        {
            return CobolDataCategoryEnum.Boolean;
        }

        /// <summary>Usage Clause</summary>
        public override string UsageClause()
        {
            return "USAGE IS CONDITION-VALUE";
        }
    }

    /// <summary>
    /// <para xml:lang="en">Boolean data item declaration</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    [Description("Boolean data item declaration")]
    public class BooleanDataItemType : DataItemType
    {
        public override CobolDataClassEnum CobolDataClass()
        {
            return CobolDataClassEnum.Boolean;
        }

        public override CobolDataCategoryEnum CobolDataCategory()
        {
            return CobolDataCategoryEnum.Boolean;
        }

        /// <summary> Picture Clause picture </summary>
        public override string PictureClausePicture()
        {
            return "1(" + this.Length + ")";
        }

        /// <summary>Usage Clause</summary>
        public override string UsageClause()
        {
            return "USAGE IS BIT";
        }
    }

    /// <summary>
    /// <para xml:lang="en">National data item declaration</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NationalGroupDataItemType))]
    [Description("National data item declaration")]
    public class NationalDataItemType : DataItemType, IDataDeclaration
    {
        private bool _anyLength;

        private bool _justifiedRight;

        private bool _dynamicLength;

        private string _dynamicLimit;

        private bool _anyLengthSpecified;

        private bool _justifiedRightSpecified;

        private bool _dynamicLengthSpecified;

        private bool _dynamicLimitSpecified;

        /// <summary>
        /// <para xml:lang="en">Constructor</para>
        /// </summary>
        public NationalDataItemType()
        {
            this._anyLength = false;
            this._justifiedRight = false;
            this._dynamicLength = false;
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DefaultValue(false)]
        public bool AnyLength
        {
            get
            {
                return this._anyLength;
            }
            set
            {
                this._anyLength = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DefaultValue(false)]
        public bool JustifiedRight
        {
            get
            {
                return this._justifiedRight;
            }
            set
            {
                this._justifiedRight = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DefaultValue(false)]
        public bool DynamicLength
        {
            get
            {
                return this._dynamicLength;
            }
            set
            {
                this._dynamicLength = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string DynamicLimit
        {
            get
            {
                return this._dynamicLimit;
            }
            set
            {
                this._dynamicLimit = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AnyLengthSpecified
        {
            get
            {
                return this._anyLengthSpecified;
            }
            set
            {
                this._anyLengthSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool JustifiedRightSpecified
        {
            get
            {
                return this._justifiedRightSpecified;
            }
            set
            {
                this._justifiedRightSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DynamicLengthSpecified
        {
            get
            {
                return this._dynamicLengthSpecified;
            }
            set
            {
                this._dynamicLengthSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DynamicLimitSpecified
        {
            get
            {
                return this._dynamicLimitSpecified;
            }
            set
            {
                this._dynamicLimitSpecified = value;
            }
        }

        public override CobolDataClassEnum CobolDataClass()
        {
            return CobolDataClassEnum.National;
        }

        public override CobolDataCategoryEnum CobolDataCategory()
        {
            return CobolDataCategoryEnum.National;
        }

        /// <summary>Usage Clause</summary>
        public override string UsageClause()
        {
            return "USAGE IS NATIONAL";
        }
    }

    /// <summary>
    /// <para xml:lang="en">Index data item declaration</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    [Description("Index data item declaration")]
    public class IndexDataItemType : DataItemType, IDataDeclaration
    {
        public override CobolDataClassEnum CobolDataClass()
        {
            return CobolDataClassEnum.Index;
        }

        public override CobolDataCategoryEnum CobolDataCategory()
        {
            return CobolDataCategoryEnum.Index;
        }

        /// <summary>Usage Clause</summary>
        public override string UsageClause()
        {
            return "USAGE IS INDEX";
        }
    }

    /// <summary>
    /// <para xml:lang="en">Numeric data item declaration</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NumericEditedDataItemType))]
    [Description("Numeric data item declaration")]
    public class NumericDataItemType : DataItemType, IDataDeclaration
    {
        private string _decimalDigits;

        private string _decimalAlignment;

        private bool _signed;

        private UsageEnumType _usage;

        private bool usageFieldSpecified;

        private SignPositionEnumType _position;

        private bool positionFieldSpecified;

        private bool _separate;

        private SignDigitFormatEnumType _signDigitFormat;

        private bool signDigitFormatFieldSpecified;

        private bool _decimalDigitsSpecified;

        private bool _decimalAlignmentSpecified;

        private bool _signedSpecified;

        private bool _separateSpecified;

        /// <summary>
        /// <para xml:lang="en">Constructor</para>
        /// </summary>
        public NumericDataItemType()
        {
            this._signed = false;
            this._separate = false;
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string DecimalDigits
        {
            get
            {
                return this._decimalDigits;
            }
            set
            {
                this._decimalDigits = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string DecimalAlignment
        {
            get
            {
                return this._decimalAlignment;
            }
            set
            {
                this._decimalAlignment = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DefaultValue(false)]
        public bool Signed
        {
            get
            {
                return this._signed;
            }
            set
            {
                this._signed = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public UsageEnumType Usage
        {
            get
            {
                return this._usage;
            }
            set
            {
                this._usage = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UsageSpecified
        {
            get
            {
                return this.usageFieldSpecified;
            }
            set
            {
                this.usageFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public SignPositionEnumType Position
        {
            get
            {
                return this._position;
            }
            set
            {
                this._position = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PositionSpecified
        {
            get
            {
                return this.positionFieldSpecified;
            }
            set
            {
                this.positionFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DefaultValue(false)]
        public bool Separate
        {
            get
            {
                return this._separate;
            }
            set
            {
                this._separate = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public SignDigitFormatEnumType SignDigitFormat
        {
            get
            {
                return this._signDigitFormat;
            }
            set
            {
                this._signDigitFormat = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SignDigitFormatSpecified
        {
            get
            {
                return this.signDigitFormatFieldSpecified;
            }
            set
            {
                this.signDigitFormatFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DecimalDigitsSpecified
        {
            get
            {
                return this._decimalDigitsSpecified;
            }
            set
            {
                this._decimalDigitsSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DecimalAlignmentSpecified
        {
            get
            {
                return this._decimalAlignmentSpecified;
            }
            set
            {
                this._decimalAlignmentSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SignedSpecified
        {
            get
            {
                return this._signedSpecified;
            }
            set
            {
                this._signedSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SeparateSpecified
        {
            get
            {
                return this._separateSpecified;
            }
            set
            {
                this._separateSpecified = value;
            }
        }

        public override CobolDataClassEnum CobolDataClass()
        {
            return CobolDataClassEnum.Numeric;
        }

        public override CobolDataCategoryEnum CobolDataCategory()
        {
            return CobolDataCategoryEnum.Numeric;
        }

        /// <summary> Picture Clause picture </summary>
        public override string PictureClausePicture()
        {
            bool signed = SignedSpecified && Signed;
            var fractionLength = FractionLength();
            var decimalLength = DecimalLength();

            return PictureClause(signed, decimalLength, fractionLength);
        }

        protected string PictureClause(bool signed, int decimalLength, int fractionLength)
        {
            return PictureClause(signed, decimalLength, fractionLength, "S", "V", "9");
        }

        protected string PictureClause(bool signed, int decimalLength, int fractionLength, string signChar, string decimalChar, string integerdigitChar)
        {
            var result = "";
            if (signed)
            {
                result = result + signChar;
            }

            if (fractionLength > 0)
            {
                var integerLength = decimalLength - fractionLength;
                if (integerLength > 0)
                {
                    string integerPart = integerdigitChar;
                    if (integerLength > 1)
                        integerPart = integerPart + "(" + integerLength + ")";
                    var fractionPart = decimalChar + "9(" + fractionLength + ")";
                    result = result + integerPart + fractionPart;
                }
                else if (integerLength < 0)
                {
                    string integerPart = "P";
                    if (integerLength < 1)
                        integerPart = integerPart + "(" + -integerLength + ")";
                    var fractionPart = "9(" + fractionLength + ")";
                    result = result + integerPart + fractionPart;
                }
                else
                {
                    var fractionPart = decimalChar + "9(" + fractionLength + ")";
                    result = result + fractionPart;
                }
            }
            else if (fractionLength < 0)
            {
                var integerLength = decimalLength;
                string integerPart = integerdigitChar + "(" + integerLength + ")";
                var fractionPart = "P(" + -fractionLength + ")";
                result = result + integerPart + fractionPart;
            }
            else
            {
                var integerLength = decimalLength;
                string integerPart = integerdigitChar + "(" + integerLength + ")";
                result = result + integerPart;
            }

            return result;
        }

        public string PictureClauseAsEditedNumeric(string integerdigitChar)
        {
            string decimalChar = ".";
            if (MyModule().DecimalPointIsComma)
            {
                decimalChar = ",";
            }

            string result;
            if (UsageSpecified && (Usage == UsageEnumType.COMP_1 || Usage == UsageEnumType.COMP_2))
            {
                if (Usage == UsageEnumType.COMP_1)
                {
                    result = PictureClause(SignedSpecified && Signed, 8, 7, "-", decimalChar, "9");
                    result += "E-99";
                }
                else
                {
                    result = PictureClause(SignedSpecified && Signed, 15, 14, "-", decimalChar, "9");
                    result += "E-99";
                }
            }
            else
            {
                var decimalLength = DecimalLength();
                var fractionLength = FractionLength();

                if (SignedSpecified && Signed)
                {
                    result = PictureClause(true, decimalLength, fractionLength, "-", decimalChar, integerdigitChar);
                }
                else
                {
                    result = PictureClause(false, decimalLength, fractionLength, "9", decimalChar, integerdigitChar);
                    if (fractionLength == 0)
                        result += ".";  // Otherwise final integer digit won't print
                }
            }

            return "PIC " + result;
        }

        private int IntegerLength(int fractionLength)
        {
            return DecimalLength() - fractionLength;
        }

        public int FractionLength()
        {
            int result = 0;
            if (DecimalAlignmentSpecified) int.TryParse(DecimalAlignment, out result);
            return result;
        }

        public int DecimalLength()
        {
            int result = 0;
            if (DecimalDigitsSpecified) int.TryParse(DecimalDigits, out result);
            return result;
        }

        /// <summary>The usage type of the item</summary>
        public override UsageEnumType UsageType()
        {
            if (this.UsageSpecified)
            {
                return this.Usage;
            }
            return base.UsageType();
        }

        /// <summary>Usage Clause</summary>
        public override string UsageClause()
        {
            if (this.UsageSpecified)
            {
                return "USAGE IS " + this.Usage.ToString();
            }
            return base.UsageClause();
        }

    }

    /// <summary>
    /// <para xml:lang="en">Numeric edited data item declaration</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    [Description("Numeric edited data item declaration")]
    public class NumericEditedDataItemType : NumericDataItemType
    {
        private string _picture;

        private bool _blankWhenZero;

        private bool _pictureSpecified;

        private bool _blankWhenZeroSpecified;

        /// <summary>
        /// <para xml:lang="en">Constructor</para>
        /// </summary>
        public NumericEditedDataItemType()
        {
            this._blankWhenZero = false;
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Picture
        {
            get
            {
                return this._picture;
            }
            set
            {
                this._picture = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DefaultValue(false)]
        public bool BlankWhenZero
        {
            get
            {
                return this._blankWhenZero;
            }
            set
            {
                this._blankWhenZero = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PictureSpecified
        {
            get
            {
                return this._pictureSpecified;
            }
            set
            {
                this._pictureSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BlankWhenZeroSpecified
        {
            get
            {
                return this._blankWhenZeroSpecified;
            }
            set
            {
                this._blankWhenZeroSpecified = value;
            }
        }

        public override CobolDataCategoryEnum CobolDataCategory()
        {
            return CobolDataCategoryEnum.NumericEdited;
        }

        /// <summary> Picture Clause picture </summary>
        public override string PictureClausePicture()
        {
            return this.Picture;
        }

        #region Picture property parsing

        public string PictureClauseAsNumeric()
        {
            var module = MyModule();

            var signed = false;
            var size = 0;
            var fractionSeen = false;
            var fractionLength = 0;
            var walker = Picture.GetEnumerator();
            var hasMore = walker.MoveNext();
            while (hasMore)
            {
                char c = walker.Current;
                switch (c)
                {
                    case '/':
                        ParseRepeatCount(walker, ref hasMore);
                        break;
                    case ',':
                        ParseRepeatCount(walker, ref hasMore);
                        fractionSeen = module.DecimalPointIsComma;
                        break;
                    case '.':
                        ParseRepeatCount(walker, ref hasMore);
                        fractionSeen = !module.DecimalPointIsComma;
                        break;
                    case 'V':
                        fractionSeen = true;
                        hasMore = walker.MoveNext();
                        break;
                    case '+':
                    case '-':
                    case 'S':
                        var s = ParseRepeatCount(walker, ref hasMore);
                        size += s;
                        signed = true;
                        break;
                    case '$':
                        var b = ParseRepeatCount(walker, ref hasMore);
                        size += b;
                        break;
                    case 'C':
                        if (walker.MoveNext() && walker.Current == 'R')
                        {
                            signed = true;
                            hasMore = walker.MoveNext();
                        }
                        break;
                    case 'D':
                        if (walker.MoveNext() && walker.Current == 'B')
                        {
                            signed = true;
                            hasMore = walker.MoveNext();
                        }
                        break;
                    case '*':
                    case '0':
                    case '9':
                    case 'B':
                    case 'Z':
                        var a = ParseRepeatCount(walker, ref hasMore);
                        size += a;
                        if (fractionSeen) fractionLength += a;
                        break;
                    case 'P':
                        var p = ParseRepeatCount(walker, ref hasMore);
                        fractionLength += p;
                        if (fractionSeen) size += p;
                        break;
                    default:
                        hasMore = walker.MoveNext();
                        break;
                }
            }

            return "PIC " + PictureClause(signed, size, fractionLength);
        }

        /// <summary>
        /// Reads the optional parenthesised repeat count after a picture symbol and moves the input cursor past it.
        /// </summary>
        internal static int ParseRepeatCount(IEnumerator<char> walker, ref bool hasMore)
        {
            var result = 0;
            if (walker.MoveNext())
            {
                if (walker.Current == '(')
                {
                    var gotClosingParens = false;
                    while (!gotClosingParens && walker.MoveNext())
                    {
                        var c = walker.Current;
                        switch (c)
                        {
                            case ')':
                                gotClosingParens = true;
                                break;
                            case '0':
                                result = result * 10;
                                break;
                            case '1':
                                result = result * 10 + 1;
                                break;
                            case '2':
                                result = result * 10 + 2;
                                break;
                            case '3':
                                result = result * 10 + 3;
                                break;
                            case '4':
                                result = result * 10 + 4;
                                break;
                            case '5':
                                result = result * 10 + 5;
                                break;
                            case '6':
                                result = result * 10 + 6;
                                break;
                            case '7':
                                result = result * 10 + 7;
                                break;
                            case '8':
                                result = result * 10 + 8;
                                break;
                            case '9':
                                result = result * 10 + 9;
                                break;
                        }
                    }
                    hasMore = walker.MoveNext();
                }
                else
                    result = 1;
            }
            else
            {
                result = 1;
                hasMore = false;
            }

            return result;
        }

        #endregion

        public override IEnumerable<string> DeclProperties()
        {
            List<string> result = base.DeclProperties().ToList();

            if (BlankWhenZeroSpecified)
            {
                if (this.BlankWhenZero) result.Add("BLANK WHEN ZERO");
            }

            return result;
        }
    }

    /// <summary>
    /// <para xml:lang="en">OCCURS item declaration</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    [Description("OCCURS item declaration")]
    public class OccursInfoType : CobolObjectType
    {
        private SubInfoType[] _subInfo;

        private string _dimensions;

        private string _stride;

        private bool _subInfoSpecified;

        private bool _dimensionsSpecified;

        private bool _strideSpecified;

        [System.Xml.Serialization.XmlElementAttribute("SubInfo", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public SubInfoType[] SubInfo
        {
            get
            {
                return this._subInfo;
            }
            set
            {
                this._subInfo = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string Dimensions
        {
            get
            {
                return this._dimensions;
            }
            set
            {
                this._dimensions = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string Stride
        {
            get
            {
                return this._stride;
            }
            set
            {
                this._stride = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SubInfoSpecified
        {
            get
            {
                return this._subInfoSpecified;
            }
            set
            {
                this._subInfoSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DimensionsSpecified
        {
            get
            {
                return this._dimensionsSpecified;
            }
            set
            {
                this._dimensionsSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StrideSpecified
        {
            get
            {
                return this._strideSpecified;
            }
            set
            {
                this._strideSpecified = value;
            }
        }

        public long TableDimension()
        {
            long ocDimension;
            long.TryParse(this.Dimensions, out ocDimension);
            return ocDimension;
        }

        public IList<string> TableMaxSizes()
        {
            return SubInfo.Where(sInfo => sInfo.MaxSpecified).Select(sInfo => sInfo.Max).ToList();
        }

        /// <summary>
        /// Obtains the maximum allowed number of array cells within the OccursInfo element.
        /// </summary>
        public long MaxTableCellsCount()
        {
            long maxCells = 0;
            var tableDimension = TableDimension();
            if (tableDimension > 0 && tableDimension == SubInfo.Count())
            {
                maxCells = SubInfo
                    .Select(x => x.MaxTableCellsCount())
                    .Aggregate<long, long>(1, (curr, subMax) => curr * subMax);
            }

            return maxCells;
        }

        /// <summary>
        /// Obtains the minumum allowed number of array cells within the OccursInfo element.
        /// </summary>
        public long MinTableCellsCount()
        {
            long minCells = 0;
            var tableDimension = TableDimension();
            if (tableDimension > 0 && tableDimension == SubInfo.Count())
            {
                minCells = SubInfo
                    .Select(x => x.MinTableCellsCount())
                    .Aggregate<long, long>(1, (curr, subMin) => curr * subMin);
            }

            return minCells;
        }

        /// <summary>
        /// An OCCURS info is represented with OCCURS as the first word, followed by the text of its SubInfo elements.
        /// Entries are space-separated.
        /// </summary>
        /// <returns>String representation of OCCURS info</returns>
        public override string ToCobolText()
        {
            string result = "OCCURS";

            if (this.SubInfoSpecified)
            {
                foreach (var subInfo in this.SubInfo) result = result + " " + subInfo.ToCobolText();
            }

            return result;
        }
    }

    /// <summary>
    /// <para xml:lang="en">OCCURS item declaration</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    [Description("OCCURS item declaration")]
    public class SubInfoType : CobolObjectType
    {
        private OperandType _depending;

        private OperandType _countIn;

        private CobolObjectType[] _items;

        private string _max;

        private string _min;

        private bool _jagged;

        private bool _dependingSpecified;

        private bool _countInSpecified;

        private bool _itemsSpecified;

        private bool _maxSpecified;

        private bool _minSpecified;

        private bool _jaggedSpecified;

        /// <summary>
        /// <para xml:lang="en">Constructor</para>
        /// </summary>
        public SubInfoType()
        {
            this._jagged = false;
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public OperandType Depending
        {
            get
            {
                return this._depending;
            }
            set
            {
                this._depending = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public OperandType CountIn
        {
            get
            {
                return this._countIn;
            }
            set
            {
                this._countIn = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Indexes", typeof(IndexNameListType), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("Keys", typeof(OccursKeyType), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public CobolObjectType[] Items
        {
            get
            {
                return this._items;
            }
            set
            {
                this._items = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string Max
        {
            get
            {
                return this._max;
            }
            set
            {
                this._max = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string Min
        {
            get
            {
                return this._min;
            }
            set
            {
                this._min = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DefaultValue(false)]
        public bool Jagged
        {
            get
            {
                return this._jagged;
            }
            set
            {
                this._jagged = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DependingSpecified
        {
            get
            {
                return this._dependingSpecified;
            }
            set
            {
                this._dependingSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CountInSpecified
        {
            get
            {
                return this._countInSpecified;
            }
            set
            {
                this._countInSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ItemsSpecified
        {
            get
            {
                return this._itemsSpecified;
            }
            set
            {
                this._itemsSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaxSpecified
        {
            get
            {
                return this._maxSpecified;
            }
            set
            {
                this._maxSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MinSpecified
        {
            get
            {
                return this._minSpecified;
            }
            set
            {
                this._minSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool JaggedSpecified
        {
            get
            {
                return this._jaggedSpecified;
            }
            set
            {
                this._jaggedSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public IEnumerable<OccursKeyType> Keys => Items.OfType<OccursKeyType>();

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public IEnumerable<IndexNameListType> Indexes => Items.OfType<IndexNameListType>();

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KeysSpecified => ItemsSpecified && Items.Any(i => i is OccursKeyType);

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IndexesSpecified => ItemsSpecified && Items.Any(i => i is IndexNameListType);

        /// <summary>
        /// Calculate the maximum table cells count for a dimension.
        /// </summary>
        public long MaxTableCellsCount()
        {
            long maxTableDimension;
            long.TryParse(this.Max, out maxTableDimension);
            return maxTableDimension;
        }

        /// <summary>
        /// Calculate the minimum table cells count for a dimension.
        /// </summary>
        public long MinTableCellsCount()
        {
            long minTableDimension;
            if(!MinSpecified & !long.TryParse(this.Min, out minTableDimension))
            {
                minTableDimension = MaxTableCellsCount();
            }

            return minTableDimension;
        }

        /// <summary>
        /// Creates the given OccursInfo SubInfo element
        /// </summary>
        /// <returns>SubInfo element</returns>
        public override string ToCobolText()
        {
            string result = "";

            if (this.MaxSpecified)
            {
                if (this.MinSpecified) result = result + " " + this.Min + " TO";
                result = result + " " + this.Max + " TIMES";
                if (this.DependingSpecified) result = result + " DEPENDING ON " + this.Depending.ToCobolText();
            }

            if (KeysSpecified)
                result = Keys.Aggregate(result, (current, key) => current + " " + key.ToCobolText());

            if (IndexesSpecified)
                result = Indexes.Aggregate(result, (current, index) => current + " " + index.ToCobolText());

            return result;
        }
    }

    /// <summary>
    /// <para xml:lang="en">OCCURS Key item declaration</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    [Description("OCCURS Key item declaration")]
    public class OccursKeyType : CobolObjectType
    {
        private DataOperandType[] _key;

        private OccursKeyOrderedEnumType _ordered;

        private bool orderedFieldSpecified;

        private bool _keySpecified;

        [System.Xml.Serialization.XmlElementAttribute("Key", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public DataOperandType[] Key
        {
            get
            {
                return this._key;
            }
            set
            {
                this._key = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public OccursKeyOrderedEnumType Ordered
        {
            get
            {
                return this._ordered;
            }
            set
            {
                this._ordered = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OrderedSpecified
        {
            get
            {
                return this.orderedFieldSpecified;
            }
            set
            {
                this.orderedFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KeySpecified
        {
            get
            {
                return this._keySpecified;
            }
            set
            {
                this._keySpecified = value;
            }
        }

        /// <summary>
        /// Creates the given OccursKey element
        /// </summary>
        /// <returns>Key element</returns>
        public override string ToCobolText()
        {
            string result = "";

            if (this.OrderedSpecified) result = result + " " + this.Ordered.ToString();

            result += " KEY IS";
            foreach (var k in this.Key) result = result + " " + k.ToCobolText();

            return result;
        }
    }
}
