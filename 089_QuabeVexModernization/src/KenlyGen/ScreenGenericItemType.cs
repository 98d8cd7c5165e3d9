namespace QuabeVex.Modernization.KenlyGen {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ScreenDataItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ControlDataItemType))]
    [System.ComponentModel.DescriptionAttribute("Generic (control or non-control) SOLBENOR screen section data item declaration")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public abstract partial class ScreenGenericItemType : DataItemType {
        
        private ProcedureReferenceType afterStartField;
        
        private ProcedureReferenceType afterEndField;
        
        private ProcedureReferenceType beforeStartField;
        
        private ProcedureReferenceType beforeEndField;
        
        private ProcedureReferenceType eventStartField;
        
        private ProcedureReferenceType eventEndField;
        
        private ProcedureReferenceType exceptionStartField;
        
        private ProcedureReferenceType exceptionEndField;
        
        private OperandType backgroundcolorField;
        
        private OperandType colorField;
        
        private OperandType controlField;
        
        private OperandType enabledField;
        
        private OperandType fontField;
        
        private OperandType foregroundcolorField;
        
        private OperandType helpidField;
        
        private OperandType identificationField;
        
        private OperandType keyField;
        
        private OperandType itemField;
        
        private ItemChoiceType itemElementNameField;
        
        private OperandType maxheightField;
        
        private OperandType maxwidthField;
        
        private OperandType menuField;
        
        private OperandType minheightField;
        
        private OperandType minwidthField;
        
        private OperandType promptField;
        
        private OperandType item1Field;
        
        private Item1ChoiceType item1ElementNameField;
        
        private OperandType item2Field;
        
        private Item2ChoiceType item2ElementNameField;
        
        private OperandType item3Field;
        
        private Item3ChoiceType item3ElementNameField;
        
        private OperandType titleField;
        
        private OperandType visibleField;
        
        private OperandType[] itemsField;
        
        private ItemsChoiceType[] itemsElementNameField;
        
        private ControlStylesType styleField;
        
        private ControlPropertiesType controlPropertiesField;
        
        private ScreenDescriptionOptionType aUTOField;
        
        private ScreenDescriptionOptionType backgroundHiLiteField;
        
        private ScreenDescriptionOptionType backgroundLoLiteField;
        
        private ScreenDescriptionOptionType bELLField;
        
        private ScreenDescriptionOptionType bLINKField;
        
        private ScreenDescriptionOptionType eRASEEOLField;
        
        private ScreenDescriptionOptionType eRASEEOSField;
        
        private ScreenDescriptionOptionType eRASELINEField;
        
        private ScreenDescriptionOptionType eRASESCREENField;
        
        private ScreenDescriptionOptionType hILITEField;
        
        private ScreenDescriptionOptionType fULLField;
        
        private ScreenDescriptionOptionType gRIDField;
        
        private ScreenDescriptionOptionType lEFTLINEField;
        
        private ScreenDescriptionOptionType lOLITEField;
        
        private ScreenDescriptionOptionType lOWERField;
        
        private ScreenDescriptionOptionType nUMERICFILLField;
        
        private OutputAlignType oUTPUTField;
        
        private ScreenDescriptionOptionType oVERLINEField;
        
        private ScreenDescriptionOptionType rEQUIREDField;
        
        private ScreenDescriptionOptionType rEVERSEField;
        
        private ScreenDescriptionOptionType sAMEField;
        
        private ScreenDescriptionOptionType sECUREField;
        
        private ScreenDescriptionOptionType uNDERLINEField;
        
        private ScreenDescriptionOptionType uPPERField;
        
        private ScreenDescriptionOptionType zEROFILLField;
        
        private DataItemType[] subItemsField;
        
        private DataItemTypeEnumType dataItemType1Field;
        
        private bool dataItemType1FieldSpecified;
        
        private ScreenTypeEnumType screenTypeField;
        
        private bool screenTypeFieldSpecified;

        private bool justifiedRightField;

        private string decimalDigitsField;
        
        private string decimalAlignmentField;

        private bool signedField;

        private UsageEnumType usageField;
        
        private bool usageFieldSpecified;
        
        private SignPositionEnumType positionField;
        
        private bool positionFieldSpecified;

        private bool separateField;
        
        private SignDigitFormatEnumType signDigitFormatField;
        
        private bool signDigitFormatFieldSpecified;
        
        private string pictureField;

        private bool blankWhenZeroField;

        private bool afterStartFieldSpecified;
        
        private bool afterEndFieldSpecified;
        
        private bool beforeStartFieldSpecified;
        
        private bool beforeEndFieldSpecified;
        
        private bool eventStartFieldSpecified;
        
        private bool eventEndFieldSpecified;
        
        private bool exceptionStartFieldSpecified;
        
        private bool exceptionEndFieldSpecified;
        
        private bool backgroundcolorFieldSpecified;
        
        private bool colorFieldSpecified;
        
        private bool controlFieldSpecified;
        
        private bool enabledFieldSpecified;
        
        private bool fontFieldSpecified;
        
        private bool foregroundcolorFieldSpecified;
        
        private bool helpidFieldSpecified;
        
        private bool identificationFieldSpecified;
        
        private bool keyFieldSpecified;
        
        private bool itemFieldSpecified;
        
        private bool itemElementNameFieldSpecified;
        
        private bool maxheightFieldSpecified;
        
        private bool maxwidthFieldSpecified;
        
        private bool menuFieldSpecified;
        
        private bool minheightFieldSpecified;
        
        private bool minwidthFieldSpecified;
        
        private bool promptFieldSpecified;
        
        private bool item1FieldSpecified;
        
        private bool item1ElementNameFieldSpecified;
        
        private bool item2FieldSpecified;
        
        private bool item2ElementNameFieldSpecified;
        
        private bool item3FieldSpecified;
        
        private bool item3ElementNameFieldSpecified;
        
        private bool titleFieldSpecified;
        
        private bool visibleFieldSpecified;
        
        private bool itemsFieldSpecified;
        
        private bool itemsElementNameFieldSpecified;
        
        private bool styleFieldSpecified;
        
        private bool controlPropertiesFieldSpecified;
        
        private bool aUTOFieldSpecified;
        
        private bool backgroundHiLiteFieldSpecified;
        
        private bool backgroundLoLiteFieldSpecified;
        
        private bool bELLFieldSpecified;
        
        private bool bLINKFieldSpecified;
        
        private bool eRASEEOLFieldSpecified;
        
        private bool eRASEEOSFieldSpecified;
        
        private bool eRASELINEFieldSpecified;
        
        private bool eRASESCREENFieldSpecified;
        
        private bool hILITEFieldSpecified;
        
        private bool fULLFieldSpecified;
        
        private bool gRIDFieldSpecified;
        
        private bool lEFTLINEFieldSpecified;
        
        private bool lOLITEFieldSpecified;
        
        private bool lOWERFieldSpecified;
        
        private bool nUMERICFILLFieldSpecified;
        
        private bool oUTPUTFieldSpecified;
        
        private bool oVERLINEFieldSpecified;
        
        private bool rEQUIREDFieldSpecified;
        
        private bool rEVERSEFieldSpecified;
        
        private bool sAMEFieldSpecified;
        
        private bool sECUREFieldSpecified;
        
        private bool uNDERLINEFieldSpecified;
        
        private bool uPPERFieldSpecified;
        
        private bool zEROFILLFieldSpecified;
        
        private bool subItemsFieldSpecified;

        private bool justifiedRightFieldSpecified;
        
        private bool decimalDigitsFieldSpecified;
        
        private bool decimalAlignmentFieldSpecified;

        private bool signedFieldSpecified;

        private bool separateFieldSpecified;

        private bool pictureFieldSpecified;

        private bool blankWhenZeroFieldSpecified;
        
        /// <remarks/>
        public ScreenGenericItemType() {
            this.justifiedRightField = false;
            this.signedField = false;
            this.separateField = false;
            this.blankWhenZeroField = false;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public ProcedureReferenceType AfterStart {
            get {
                return this.afterStartField;
            }
            set {
                this.afterStartField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public ProcedureReferenceType AfterEnd {
            get {
                return this.afterEndField;
            }
            set {
                this.afterEndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public ProcedureReferenceType BeforeStart {
            get {
                return this.beforeStartField;
            }
            set {
                this.beforeStartField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public ProcedureReferenceType BeforeEnd {
            get {
                return this.beforeEndField;
            }
            set {
                this.beforeEndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public ProcedureReferenceType EventStart {
            get {
                return this.eventStartField;
            }
            set {
                this.eventStartField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=5)]
        public ProcedureReferenceType EventEnd {
            get {
                return this.eventEndField;
            }
            set {
                this.eventEndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=6)]
        public ProcedureReferenceType ExceptionStart {
            get {
                return this.exceptionStartField;
            }
            set {
                this.exceptionStartField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=7)]
        public ProcedureReferenceType ExceptionEnd {
            get {
                return this.exceptionEndField;
            }
            set {
                this.exceptionEndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Background-color", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=8)]
        public OperandType Backgroundcolor {
            get {
                return this.backgroundcolorField;
            }
            set {
                this.backgroundcolorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=9)]
        public OperandType Color {
            get {
                return this.colorField;
            }
            set {
                this.colorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=10)]
        public OperandType Control {
            get {
                return this.controlField;
            }
            set {
                this.controlField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=11)]
        public OperandType Enabled {
            get {
                return this.enabledField;
            }
            set {
                this.enabledField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=12)]
        public OperandType Font {
            get {
                return this.fontField;
            }
            set {
                this.fontField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Foreground-color", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=13)]
        public OperandType Foregroundcolor {
            get {
                return this.foregroundcolorField;
            }
            set {
                this.foregroundcolorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Help-id", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=14)]
        public OperandType Helpid {
            get {
                return this.helpidField;
            }
            set {
                this.helpidField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=15)]
        public OperandType Identification {
            get {
                return this.identificationField;
            }
            set {
                this.identificationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=16)]
        public OperandType Key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Lines", typeof(OperandType), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=17)]
        [System.Xml.Serialization.XmlElementAttribute("LinesCells", typeof(OperandType), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=17)]
        [System.Xml.Serialization.XmlElementAttribute("LinesPixels", typeof(OperandType), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=17)]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public OperandType Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Max-height", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=19)]
        public OperandType Maxheight {
            get {
                return this.maxheightField;
            }
            set {
                this.maxheightField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Max-width", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=20)]
        public OperandType Maxwidth {
            get {
                return this.maxwidthField;
            }
            set {
                this.maxwidthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=21)]
        public OperandType Menu {
            get {
                return this.menuField;
            }
            set {
                this.menuField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Min-height", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=22)]
        public OperandType Minheight {
            get {
                return this.minheightField;
            }
            set {
                this.minheightField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Min-width", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=23)]
        public OperandType Minwidth {
            get {
                return this.minwidthField;
            }
            set {
                this.minwidthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=24)]
        public OperandType Prompt {
            get {
                return this.promptField;
            }
            set {
                this.promptField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ScreenColumn", typeof(OperandType), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=25)]
        [System.Xml.Serialization.XmlElementAttribute("ScreenColumnCells", typeof(OperandType), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=25)]
        [System.Xml.Serialization.XmlElementAttribute("ScreenColumnMinus", typeof(OperandType), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=25)]
        [System.Xml.Serialization.XmlElementAttribute("ScreenColumnMinusCells", typeof(OperandType), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=25)]
        [System.Xml.Serialization.XmlElementAttribute("ScreenColumnMinusPixels", typeof(OperandType), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=25)]
        [System.Xml.Serialization.XmlElementAttribute("ScreenColumnPixels", typeof(OperandType), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=25)]
        [System.Xml.Serialization.XmlElementAttribute("ScreenColumnPlus", typeof(OperandType), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=25)]
        [System.Xml.Serialization.XmlElementAttribute("ScreenColumnPlusCells", typeof(OperandType), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=25)]
        [System.Xml.Serialization.XmlElementAttribute("ScreenColumnPlusPixels", typeof(OperandType), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=25)]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("Item1ElementName")]
        public OperandType Item1 {
            get {
                return this.item1Field;
            }
            set {
                this.item1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Item1ChoiceType Item1ElementName {
            get {
                return this.item1ElementNameField;
            }
            set {
                this.item1ElementNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ScreenLine", typeof(OperandType), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=27)]
        [System.Xml.Serialization.XmlElementAttribute("ScreenLineCells", typeof(OperandType), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=27)]
        [System.Xml.Serialization.XmlElementAttribute("ScreenLineMinus", typeof(OperandType), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=27)]
        [System.Xml.Serialization.XmlElementAttribute("ScreenLineMinusCells", typeof(OperandType), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=27)]
        [System.Xml.Serialization.XmlElementAttribute("ScreenLineMinusPixels", typeof(OperandType), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=27)]
        [System.Xml.Serialization.XmlElementAttribute("ScreenLinePixels", typeof(OperandType), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=27)]
        [System.Xml.Serialization.XmlElementAttribute("ScreenLinePlus", typeof(OperandType), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=27)]
        [System.Xml.Serialization.XmlElementAttribute("ScreenLinePlusCells", typeof(OperandType), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=27)]
        [System.Xml.Serialization.XmlElementAttribute("ScreenLinePlusPixels", typeof(OperandType), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=27)]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("Item2ElementName")]
        public OperandType Item2 {
            get {
                return this.item2Field;
            }
            set {
                this.item2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Item2ChoiceType Item2ElementName {
            get {
                return this.item2ElementNameField;
            }
            set {
                this.item2ElementNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Size", typeof(OperandType), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=29)]
        [System.Xml.Serialization.XmlElementAttribute("SizeCells", typeof(OperandType), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=29)]
        [System.Xml.Serialization.XmlElementAttribute("SizePixels", typeof(OperandType), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=29)]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("Item3ElementName")]
        public OperandType Item3 {
            get {
                return this.item3Field;
            }
            set {
                this.item3Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=30)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Item3ChoiceType Item3ElementName {
            get {
                return this.item3ElementNameField;
            }
            set {
                this.item3ElementNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=31)]
        public OperandType Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=32)]
        public OperandType Visible {
            get {
                return this.visibleField;
            }
            set {
                this.visibleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("From", typeof(OperandType), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=33)]
        [System.Xml.Serialization.XmlElementAttribute("To", typeof(OperandType), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=33)]
        [System.Xml.Serialization.XmlElementAttribute("Using", typeof(OperandType), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=33)]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public OperandType[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName", Order=34)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=35)]
        public ControlStylesType Style {
            get {
                return this.styleField;
            }
            set {
                this.styleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=36)]
        public ControlPropertiesType ControlProperties {
            get {
                return this.controlPropertiesField;
            }
            set {
                this.controlPropertiesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=37)]
        public ScreenDescriptionOptionType AUTO {
            get {
                return this.aUTOField;
            }
            set {
                this.aUTOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=38)]
        public ScreenDescriptionOptionType BackgroundHiLite {
            get {
                return this.backgroundHiLiteField;
            }
            set {
                this.backgroundHiLiteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=39)]
        public ScreenDescriptionOptionType BackgroundLoLite {
            get {
                return this.backgroundLoLiteField;
            }
            set {
                this.backgroundLoLiteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=40)]
        public ScreenDescriptionOptionType BELL {
            get {
                return this.bELLField;
            }
            set {
                this.bELLField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=41)]
        public ScreenDescriptionOptionType BLINK {
            get {
                return this.bLINKField;
            }
            set {
                this.bLINKField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ERASE-EOL", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=42)]
        public ScreenDescriptionOptionType ERASEEOL {
            get {
                return this.eRASEEOLField;
            }
            set {
                this.eRASEEOLField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ERASE-EOS", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=43)]
        public ScreenDescriptionOptionType ERASEEOS {
            get {
                return this.eRASEEOSField;
            }
            set {
                this.eRASEEOSField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ERASE-LINE", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=44)]
        public ScreenDescriptionOptionType ERASELINE {
            get {
                return this.eRASELINEField;
            }
            set {
                this.eRASELINEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ERASE-SCREEN", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=45)]
        public ScreenDescriptionOptionType ERASESCREEN {
            get {
                return this.eRASESCREENField;
            }
            set {
                this.eRASESCREENField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=46)]
        public ScreenDescriptionOptionType HILITE {
            get {
                return this.hILITEField;
            }
            set {
                this.hILITEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=47)]
        public ScreenDescriptionOptionType FULL {
            get {
                return this.fULLField;
            }
            set {
                this.fULLField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=48)]
        public ScreenDescriptionOptionType GRID {
            get {
                return this.gRIDField;
            }
            set {
                this.gRIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=49)]
        public ScreenDescriptionOptionType LEFTLINE {
            get {
                return this.lEFTLINEField;
            }
            set {
                this.lEFTLINEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=50)]
        public ScreenDescriptionOptionType LOLITE {
            get {
                return this.lOLITEField;
            }
            set {
                this.lOLITEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=51)]
        public ScreenDescriptionOptionType LOWER {
            get {
                return this.lOWERField;
            }
            set {
                this.lOWERField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=52)]
        public ScreenDescriptionOptionType NUMERICFILL {
            get {
                return this.nUMERICFILLField;
            }
            set {
                this.nUMERICFILLField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=53)]
        public OutputAlignType OUTPUT {
            get {
                return this.oUTPUTField;
            }
            set {
                this.oUTPUTField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=54)]
        public ScreenDescriptionOptionType OVERLINE {
            get {
                return this.oVERLINEField;
            }
            set {
                this.oVERLINEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=55)]
        public ScreenDescriptionOptionType REQUIRED {
            get {
                return this.rEQUIREDField;
            }
            set {
                this.rEQUIREDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=56)]
        public ScreenDescriptionOptionType REVERSE {
            get {
                return this.rEVERSEField;
            }
            set {
                this.rEVERSEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=57)]
        public ScreenDescriptionOptionType SAME {
            get {
                return this.sAMEField;
            }
            set {
                this.sAMEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=58)]
        public ScreenDescriptionOptionType SECURE {
            get {
                return this.sECUREField;
            }
            set {
                this.sECUREField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=59)]
        public ScreenDescriptionOptionType UNDERLINE {
            get {
                return this.uNDERLINEField;
            }
            set {
                this.uNDERLINEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=60)]
        public ScreenDescriptionOptionType UPPER {
            get {
                return this.uPPERField;
            }
            set {
                this.uPPERField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=61)]
        public ScreenDescriptionOptionType ZEROFILL {
            get {
                return this.zEROFILLField;
            }
            set {
                this.zEROFILLField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SubItems", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=62)]
        public DataItemType[] SubItems {
            get {
                return this.subItemsField;
            }
            set {
                this.subItemsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("DataItemType")]
        public DataItemTypeEnumType DataItemType1 {
            get {
                return this.dataItemType1Field;
            }
            set {
                this.dataItemType1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DataItemType1Specified {
            get {
                return this.dataItemType1FieldSpecified;
            }
            set {
                this.dataItemType1FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ScreenTypeEnumType ScreenType {
            get {
                return this.screenTypeField;
            }
            set {
                this.screenTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ScreenTypeSpecified {
            get {
                return this.screenTypeFieldSpecified;
            }
            set {
                this.screenTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool JustifiedRight {
            get {
                return this.justifiedRightField;
            }
            set {
                this.justifiedRightField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string DecimalDigits {
            get {
                return this.decimalDigitsField;
            }
            set {
                this.decimalDigitsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string DecimalAlignment {
            get {
                return this.decimalAlignmentField;
            }
            set {
                this.decimalAlignmentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool Signed {
            get {
                return this.signedField;
            }
            set {
                this.signedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public UsageEnumType Usage {
            get {
                return this.usageField;
            }
            set {
                this.usageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UsageSpecified {
            get {
                return this.usageFieldSpecified;
            }
            set {
                this.usageFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public SignPositionEnumType Position {
            get {
                return this.positionField;
            }
            set {
                this.positionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PositionSpecified {
            get {
                return this.positionFieldSpecified;
            }
            set {
                this.positionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool Separate {
            get {
                return this.separateField;
            }
            set {
                this.separateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public SignDigitFormatEnumType SignDigitFormat {
            get {
                return this.signDigitFormatField;
            }
            set {
                this.signDigitFormatField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SignDigitFormatSpecified {
            get {
                return this.signDigitFormatFieldSpecified;
            }
            set {
                this.signDigitFormatFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Picture {
            get {
                return this.pictureField;
            }
            set {
                this.pictureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool BlankWhenZero {
            get {
                return this.blankWhenZeroField;
            }
            set {
                this.blankWhenZeroField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AfterStartSpecified {
            get {
                return this.afterStartFieldSpecified;
            }
            set {
                this.afterStartFieldSpecified = value;
            }
        }
        
		/// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AfterEndSpecified {
            get {
                return this.afterEndFieldSpecified;
            }
            set {
                this.afterEndFieldSpecified = value;
            }
        }
        
		/// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BeforeStartSpecified {
            get {
                return this.beforeStartFieldSpecified;
            }
            set {
                this.beforeStartFieldSpecified = value;
            }
        }
        
		/// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BeforeEndSpecified {
            get {
                return this.beforeEndFieldSpecified;
            }
            set {
                this.beforeEndFieldSpecified = value;
            }
        }
        
		/// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EventStartSpecified {
            get {
                return this.eventStartFieldSpecified;
            }
            set {
                this.eventStartFieldSpecified = value;
            }
        }
        
		/// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EventEndSpecified {
            get {
                return this.eventEndFieldSpecified;
            }
            set {
                this.eventEndFieldSpecified = value;
            }
        }
        
		/// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExceptionStartSpecified {
            get {
                return this.exceptionStartFieldSpecified;
            }
            set {
                this.exceptionStartFieldSpecified = value;
            }
        }
        
		/// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExceptionEndSpecified {
            get {
                return this.exceptionEndFieldSpecified;
            }
            set {
                this.exceptionEndFieldSpecified = value;
            }
        }
        
		/// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BackgroundcolorSpecified {
            get {
                return this.backgroundcolorFieldSpecified;
            }
            set {
                this.backgroundcolorFieldSpecified = value;
            }
        }
        
		/// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ColorSpecified {
            get {
                return this.colorFieldSpecified;
            }
            set {
                this.colorFieldSpecified = value;
            }
        }
        
		/// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ControlSpecified {
            get {
                return this.controlFieldSpecified;
            }
            set {
                this.controlFieldSpecified = value;
            }
        }
        
		/// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnabledSpecified {
            get {
                return this.enabledFieldSpecified;
            }
            set {
                this.enabledFieldSpecified = value;
            }
        }
        
		/// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FontSpecified {
            get {
                return this.fontFieldSpecified;
            }
            set {
                this.fontFieldSpecified = value;
            }
        }
        
		/// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ForegroundcolorSpecified {
            get {
                return this.foregroundcolorFieldSpecified;
            }
            set {
                this.foregroundcolorFieldSpecified = value;
            }
        }
        
		/// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HelpidSpecified {
            get {
                return this.helpidFieldSpecified;
            }
            set {
                this.helpidFieldSpecified = value;
            }
        }
        
		/// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdentificationSpecified {
            get {
                return this.identificationFieldSpecified;
            }
            set {
                this.identificationFieldSpecified = value;
            }
        }
        
		/// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KeySpecified {
            get {
                return this.keyFieldSpecified;
            }
            set {
                this.keyFieldSpecified = value;
            }
        }
        
		/// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ItemSpecified {
            get {
                return this.itemFieldSpecified;
            }
            set {
                this.itemFieldSpecified = value;
            }
        }
        
		/// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ItemElementNameSpecified {
            get {
                return this.itemElementNameFieldSpecified;
            }
            set {
                this.itemElementNameFieldSpecified = value;
            }
        }
        
		/// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaxheightSpecified {
            get {
                return this.maxheightFieldSpecified;
            }
            set {
                this.maxheightFieldSpecified = value;
            }
        }
        
		/// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaxwidthSpecified {
            get {
                return this.maxwidthFieldSpecified;
            }
            set {
                this.maxwidthFieldSpecified = value;
            }
        }
        
		/// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MenuSpecified {
            get {
                return this.menuFieldSpecified;
            }
            set {
                this.menuFieldSpecified = value;
            }
        }
        
		/// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MinheightSpecified {
            get {
                return this.minheightFieldSpecified;
            }
            set {
                this.minheightFieldSpecified = value;
            }
        }
        
		/// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MinwidthSpecified {
            get {
                return this.minwidthFieldSpecified;
            }
            set {
                this.minwidthFieldSpecified = value;
            }
        }
        
		/// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PromptSpecified {
            get {
                return this.promptFieldSpecified;
            }
            set {
                this.promptFieldSpecified = value;
            }
        }
        
		/// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Item1Specified {
            get {
                return this.item1FieldSpecified;
            }
            set {
                this.item1FieldSpecified = value;
            }
        }
        
		/// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Item1ElementNameSpecified {
            get {
                return this.item1ElementNameFieldSpecified;
            }
            set {
                this.item1ElementNameFieldSpecified = value;
            }
        }
        
		/// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Item2Specified {
            get {
                return this.item2FieldSpecified;
            }
            set {
                this.item2FieldSpecified = value;
            }
        }
        
		/// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Item2ElementNameSpecified {
            get {
                return this.item2ElementNameFieldSpecified;
            }
            set {
                this.item2ElementNameFieldSpecified = value;
            }
        }
        
		/// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Item3Specified {
            get {
                return this.item3FieldSpecified;
            }
            set {
                this.item3FieldSpecified = value;
            }
        }
        
		/// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Item3ElementNameSpecified {
            get {
                return this.item3ElementNameFieldSpecified;
            }
            set {
                this.item3ElementNameFieldSpecified = value;
            }
        }
        
		/// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TitleSpecified {
            get {
                return this.titleFieldSpecified;
            }
            set {
                this.titleFieldSpecified = value;
            }
        }
        
		/// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VisibleSpecified {
            get {
                return this.visibleFieldSpecified;
            }
            set {
                this.visibleFieldSpecified = value;
            }
        }
        
		/// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ItemsSpecified {
            get {
                return this.itemsFieldSpecified;
            }
            set {
                this.itemsFieldSpecified = value;
            }
        }
        
		/// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ItemsElementNameSpecified {
            get {
                return this.itemsElementNameFieldSpecified;
            }
            set {
                this.itemsElementNameFieldSpecified = value;
            }
        }
        
		/// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StyleSpecified {
            get {
                return this.styleFieldSpecified;
            }
            set {
                this.styleFieldSpecified = value;
            }
        }
        
		/// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ControlPropertiesSpecified {
            get {
                return this.controlPropertiesFieldSpecified;
            }
            set {
                this.controlPropertiesFieldSpecified = value;
            }
        }
        
		/// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AUTOSpecified {
            get {
                return this.aUTOFieldSpecified;
            }
            set {
                this.aUTOFieldSpecified = value;
            }
        }
        
		/// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BackgroundHiLiteSpecified {
            get {
                return this.backgroundHiLiteFieldSpecified;
            }
            set {
                this.backgroundHiLiteFieldSpecified = value;
            }
        }
        
		/// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BackgroundLoLiteSpecified {
            get {
                return this.backgroundLoLiteFieldSpecified;
            }
            set {
                this.backgroundLoLiteFieldSpecified = value;
            }
        }
        
		/// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BELLSpecified {
            get {
                return this.bELLFieldSpecified;
            }
            set {
                this.bELLFieldSpecified = value;
            }
        }
        
		/// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BLINKSpecified {
            get {
                return this.bLINKFieldSpecified;
            }
            set {
                this.bLINKFieldSpecified = value;
            }
        }
        
		/// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ERASEEOLSpecified {
            get {
                return this.eRASEEOLFieldSpecified;
            }
            set {
                this.eRASEEOLFieldSpecified = value;
            }
        }
        
		/// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ERASEEOSSpecified {
            get {
                return this.eRASEEOSFieldSpecified;
            }
            set {
                this.eRASEEOSFieldSpecified = value;
            }
        }
        
		/// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ERASELINESpecified {
            get {
                return this.eRASELINEFieldSpecified;
            }
            set {
                this.eRASELINEFieldSpecified = value;
            }
        }
        
		/// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ERASESCREENSpecified {
            get {
                return this.eRASESCREENFieldSpecified;
            }
            set {
                this.eRASESCREENFieldSpecified = value;
            }
        }
        
		/// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HILITESpecified {
            get {
                return this.hILITEFieldSpecified;
            }
            set {
                this.hILITEFieldSpecified = value;
            }
        }
        
		/// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FULLSpecified {
            get {
                return this.fULLFieldSpecified;
            }
            set {
                this.fULLFieldSpecified = value;
            }
        }
        
		/// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GRIDSpecified {
            get {
                return this.gRIDFieldSpecified;
            }
            set {
                this.gRIDFieldSpecified = value;
            }
        }
        
		/// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LEFTLINESpecified {
            get {
                return this.lEFTLINEFieldSpecified;
            }
            set {
                this.lEFTLINEFieldSpecified = value;
            }
        }
        
		/// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LOLITESpecified {
            get {
                return this.lOLITEFieldSpecified;
            }
            set {
                this.lOLITEFieldSpecified = value;
            }
        }
        
		/// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LOWERSpecified {
            get {
                return this.lOWERFieldSpecified;
            }
            set {
                this.lOWERFieldSpecified = value;
            }
        }
        
		/// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NUMERICFILLSpecified {
            get {
                return this.nUMERICFILLFieldSpecified;
            }
            set {
                this.nUMERICFILLFieldSpecified = value;
            }
        }
        
		/// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OUTPUTSpecified {
            get {
                return this.oUTPUTFieldSpecified;
            }
            set {
                this.oUTPUTFieldSpecified = value;
            }
        }
        
		/// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OVERLINESpecified {
            get {
                return this.oVERLINEFieldSpecified;
            }
            set {
                this.oVERLINEFieldSpecified = value;
            }
        }
        
		/// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool REQUIREDSpecified {
            get {
                return this.rEQUIREDFieldSpecified;
            }
            set {
                this.rEQUIREDFieldSpecified = value;
            }
        }
        
		/// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool REVERSESpecified {
            get {
                return this.rEVERSEFieldSpecified;
            }
            set {
                this.rEVERSEFieldSpecified = value;
            }
        }
        
		/// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SAMESpecified {
            get {
                return this.sAMEFieldSpecified;
            }
            set {
                this.sAMEFieldSpecified = value;
            }
        }
        
		/// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SECURESpecified {
            get {
                return this.sECUREFieldSpecified;
            }
            set {
                this.sECUREFieldSpecified = value;
            }
        }
        
		/// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UNDERLINESpecified {
            get {
                return this.uNDERLINEFieldSpecified;
            }
            set {
                this.uNDERLINEFieldSpecified = value;
            }
        }
        
		/// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UPPERSpecified {
            get {
                return this.uPPERFieldSpecified;
            }
            set {
                this.uPPERFieldSpecified = value;
            }
        }
        
		/// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ZEROFILLSpecified {
            get {
                return this.zEROFILLFieldSpecified;
            }
            set {
                this.zEROFILLFieldSpecified = value;
            }
        }
        
		/// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SubItemsSpecified {
            get {
                return this.subItemsFieldSpecified;
            }
            set {
                this.subItemsFieldSpecified = value;
            }
        }
        
		/// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool JustifiedRightSpecified {
            get {
                return this.justifiedRightFieldSpecified;
            }
            set {
                this.justifiedRightFieldSpecified = value;
            }
        }
        
		/// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DecimalDigitsSpecified {
            get {
                return this.decimalDigitsFieldSpecified;
            }
            set {
                this.decimalDigitsFieldSpecified = value;
            }
        }
        
		/// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DecimalAlignmentSpecified {
            get {
                return this.decimalAlignmentFieldSpecified;
            }
            set {
                this.decimalAlignmentFieldSpecified = value;
            }
        }
        
		/// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SignedSpecified {
            get {
                return this.signedFieldSpecified;
            }
            set {
                this.signedFieldSpecified = value;
            }
        }

		/// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SeparateSpecified {
            get {
                return this.separateFieldSpecified;
            }
            set {
                this.separateFieldSpecified = value;
            }
        }

		/// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PictureSpecified {
            get {
                return this.pictureFieldSpecified;
            }
            set {
                this.pictureFieldSpecified = value;
            }
        }
        
		/// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BlankWhenZeroSpecified {
            get {
                return this.blankWhenZeroFieldSpecified;
            }
            set {
                this.blankWhenZeroFieldSpecified = value;
            }
        }
    }

}
