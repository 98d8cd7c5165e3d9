namespace QuabeVex.Modernization.IxsalioGen {
    using System.Linq;
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    [System.ComponentModel.DescriptionAttribute("Event-pointer data item declaration")]
    public class PointerDataItemType : DataItemType, IDataDeclaration {
        public override CobolDataClassEnum CobolDataClass() {
            return CobolDataClassEnum.Pointer;
        }
        
        public override CobolDataCategoryEnum CobolDataCategory() {
            return CobolDataCategoryEnum.Pointer;
        }
        
        public override string UsageClause() {
            return "USAGE IS POINTER";
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    [System.Diagnostics.DebuggerDisplayAttribute("{Name}")]
    [System.ComponentModel.DescriptionAttribute("Handle data item declaration")]
    public class HandleDataItemType : DataItemType, IDataDeclaration {
        private System.Collections.Generic.IDictionary<AcceptDisplayWithEnumType, OperandReference> _modifyWithProperties;
        
        private System.Collections.Generic.IDictionary<ItemsChoiceType2, OperandReference> _modifyControlProperties;
        
        private System.Collections.Generic.IDictionary<ItemsChoiceType1, OperandReference> _modifyControlStyles;
        
        private HandleTypeEnumType _handleType;
        
        private bool handleTypeFieldSpecified;
        
        private FontTypeEnumType _fontType;
        
        private bool fontTypeFieldSpecified;
        
        private LManagerNameEnumType _lManagerName;
        
        private bool lManagerNameFieldSpecified;
        
        public override CobolDataClassEnum CobolDataClass() {
            return CobolDataClassEnum.Pointer;
        }
        
        public override CobolDataCategoryEnum CobolDataCategory() {
            return CobolDataCategoryEnum.Pointer;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Collections.Generic.IDictionary<AcceptDisplayWithEnumType, OperandReference> ModifyWithProperties {
            get {
                if ((this._modifyWithProperties == null)) {
                    this._modifyWithProperties = new System.Collections.Generic.Dictionary<AcceptDisplayWithEnumType, OperandReference>();
                }
                return this._modifyWithProperties;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Collections.Generic.IDictionary<ItemsChoiceType2, OperandReference> ModifyControlProperties {
            get {
                if ((this._modifyControlProperties == null)) {
                    this._modifyControlProperties = new System.Collections.Generic.Dictionary<ItemsChoiceType2, OperandReference>();
                }
                return this._modifyControlProperties;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Collections.Generic.IDictionary<ItemsChoiceType1, OperandReference> ModifyControlStyles {
            get {
                if ((this._modifyControlStyles == null)) {
                    this._modifyControlStyles = new System.Collections.Generic.Dictionary<ItemsChoiceType1, OperandReference>();
                }
                return this._modifyControlStyles;
            }
        }
        
        public bool GetControlType(out ControlTypeEnumType controlType) {
            return ControlType(out controlType, HandleType);
        }
        
        public static bool ControlType(out ControlTypeEnumType controlType, HandleTypeEnumType handleType) {
            bool valueSpecified = true;
            switch (handleType) {
                case HandleTypeEnumType.activex:
                    controlType = ControlTypeEnumType.activex;
                    valueSpecified = false;
                    break;
                case HandleTypeEnumType.bar:
                    controlType = ControlTypeEnumType.bar;
                    break;
                case HandleTypeEnumType.checkbox:
                    controlType = ControlTypeEnumType.checkbox;
                    break;
                case HandleTypeEnumType.combobox:
                    controlType = ControlTypeEnumType.combobox;
                    break;
                case HandleTypeEnumType.dateentry:
                    controlType = ControlTypeEnumType.dateentry;
                    break;
                case HandleTypeEnumType.entryfield:
                    controlType = ControlTypeEnumType.entryfield;
                    break;
                case HandleTypeEnumType.frame:
                    controlType = ControlTypeEnumType.frame;
                    break;
                case HandleTypeEnumType.grid:
                    controlType = ControlTypeEnumType.grid;
                    break;
                case HandleTypeEnumType.label:
                    controlType = ControlTypeEnumType.label;
                    break;
                case HandleTypeEnumType.listbox:
                    controlType = ControlTypeEnumType.listbox;
                    break;
                case HandleTypeEnumType.pushbutton:
                    controlType = ControlTypeEnumType.pushbutton;
                    break;
                case HandleTypeEnumType.radiobutton:
                    controlType = ControlTypeEnumType.radiobutton;
                    break;
                case HandleTypeEnumType.scrollbar:
                    controlType = ControlTypeEnumType.scrollbar;
                    break;
                case HandleTypeEnumType.statusbar:
                    controlType = ControlTypeEnumType.statusbar;
                    break;
                case HandleTypeEnumType.tabcontrol:
                    controlType = ControlTypeEnumType.tabcontrol;
                    break;
                case HandleTypeEnumType.treeview:
                    controlType = ControlTypeEnumType.treeview;
                    break;
                case HandleTypeEnumType.webbrowser:
                    controlType = ControlTypeEnumType.webbrowser;
                    break;
                case HandleTypeEnumType.window:
                    controlType = ControlTypeEnumType.window;
                    break;
                case HandleTypeEnumType.bitmap:
                    controlType = ControlTypeEnumType.bitmap;
                    valueSpecified = false;
                    break;
                default:
                    controlType = ControlTypeEnumType.activex;
                    valueSpecified = false;
                    break;
            }
            return valueSpecified;
        }
        
        public System.Collections.Generic.IEnumerable<HandleTypeEnumType> HandleTypesByReferences() {
            if ((((this.HandleTypeSpecified 
                        && (this.HandleType != HandleTypeEnumType.generic))
                        && (this.HandleType != HandleTypeEnumType.variant))
                        || !(this.Referenced))) {
                yield return this.HandleType;
            }
        }
        
        public override string UsageClause() {
            string retval = ("HANDLE OF " + HandleType.ToString());
            if (FontTypeSpecified) {
                retval = (retval + (" " + FontType.ToString()));
            }
            else {
                if (LManagerNameSpecified) {
                    retval = (retval + (" " + LManagerName.ToString()));
                }
            }
            return retval;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public HandleTypeEnumType HandleType {
            get {
                return this._handleType;
            }
            set {
                this._handleType = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HandleTypeSpecified {
            get {
                return this.handleTypeFieldSpecified;
            }
            set {
                this.handleTypeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public FontTypeEnumType FontType {
            get {
                return this._fontType;
            }
            set {
                this._fontType = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FontTypeSpecified {
            get {
                return this.fontTypeFieldSpecified;
            }
            set {
                this.fontTypeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public LManagerNameEnumType LManagerName {
            get {
                return this._lManagerName;
            }
            set {
                this._lManagerName = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LManagerNameSpecified {
            get {
                return this.lManagerNameFieldSpecified;
            }
            set {
                this.lManagerNameFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    [System.Diagnostics.DebuggerDisplayAttribute("{ScreenName}, IsaSubScreen={IsaSubScreen}, Title={Title}, Controls={Controls.Count}, ImmediateControls{ImmediateControls.Count}, ImmediateSubScreens={ImmediateSubScreens.Count}")]
    [System.ComponentModel.DescriptionAttribute("SOLBENOR Screen (non-control) data item declaration")]
    public class ScreenDataItemType : ScreenGenericItemType {
        private System.Collections.Generic.IList<ScreenGenericItemType> _controls;
        
        private System.Collections.Generic.IList<ScreenGenericItemType> _immediateControls;
        
        private System.Collections.Generic.IList<ScreenDataItemType> _subScreens;
        
        private System.Collections.Generic.IList<ScreenDataItemType> _immediateSubScreens;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private ScreenDataItemType ParentScreen {
            get {
                if ((this.Parent is ScreenDataItemType)) {
                    return ((ScreenDataItemType)(this.Parent));
                }
                return null;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsaSubScreen {
            get {
                return (ParentScreen != null);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ScreenDataItemType TopLevelScreen {
            get {
                if ((ParentScreen != null)) {
                    return ParentScreen.TopLevelScreen;
                }
                return this;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Collections.Generic.IList<ScreenGenericItemType> Controls {
            get {
                if ((this._controls == null)) {
                    this.CategorizeSubItems();
                }
                return this._controls;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Collections.Generic.IList<ScreenGenericItemType> ImmediateControls {
            get {
                if ((this._immediateControls == null)) {
                    this.CategorizeSubItems();
                }
                return this._immediateControls;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Collections.Generic.IList<ScreenDataItemType> SubScreens {
            get {
                if ((this._subScreens == null)) {
                    this.CategorizeSubItems();
                }
                return this._subScreens;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Collections.Generic.IList<ScreenDataItemType> ImmediateSubScreens {
            get {
                if ((this._immediateSubScreens == null)) {
                    this.CategorizeSubItems();
                }
                return this._immediateSubScreens;
            }
        }
        
        private void CategorizeSubItems() {
            int screenItemIndex = 0;
            this._controls = new System.Collections.Generic.List<ScreenGenericItemType>();
            this._immediateControls = new System.Collections.Generic.List<ScreenGenericItemType>();
            this._subScreens = new System.Collections.Generic.List<ScreenDataItemType>();
            this._immediateSubScreens = new System.Collections.Generic.List<ScreenDataItemType>();
            if (SubItemsSpecified) {
                foreach (var child in SubItems) {
                    if (child is ScreenGenericItemType) {
                        var ugiChild = (ScreenGenericItemType)child;
                        ugiChild.ScreenItemIndex = ++screenItemIndex;  // fist index is 1
                        CategorizeSubItem(ugiChild);
                    }
                }
            }
        }
        
        private void CategorizeSubItem(ScreenGenericItemType uiElement) {
            bool hasNonScreenSubItem = false;
            if (uiElement is ControlDataItemType) {
                // It's a control
                this._controls.Add(uiElement);
                this._immediateControls.Add(uiElement);
            }
            else {
                if (uiElement is ScreenDataItemType) {
                    ScreenDataItemType screen = (ScreenDataItemType)uiElement;
                    if ((!(screen.ScreenTypeSpecified) || (screen.ScreenType != ScreenTypeEnumType.detailed))) {
                        // Treat a screen here that is not declared "DETAILED" as a control
                        if (screen.ValueSpecified) {
                            this._controls.Add(screen);
                            this._immediateControls.Add(screen);
                        }
                        else {
                            if ((screen.PictureSpecified 
                                        || screen.TransferSpecified)) {
                                this._controls.Add(screen);
                                this._immediateControls.Add(screen);
                            }
                            else {
                                hasNonScreenSubItem = true;
                                if (screen.ReferenciblyNamed()) {
                                    this._subScreens.Add(((ScreenDataItemType)(uiElement)));
                                    this._immediateSubScreens.Add(screen);
                                    foreach (ScreenDataItemType child in screen.SubScreens) {
                                        this._subScreens.Add(child);
                                    }
                                    foreach (var gctl in screen.Controls) {
                                        this._controls.Add(gctl);
                                    }
                                }
                                else {
                                    foreach (ScreenDataItemType child in screen.SubScreens) {
                                        this._subScreens.Add(child);
                                        this._immediateSubScreens.Add(child);
                                    }
                                    foreach (var gctl in screen.Controls) {
                                        this._controls.Add(gctl);
                                        this._immediateControls.Add(gctl);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            if ((uiElement.SubItemsSpecified && !(hasNonScreenSubItem))) {
                // recurse into sub-items
                foreach (var child in uiElement.SubItems) {
                    if (child is ScreenGenericItemType) {
                        var sgiChild = (ScreenGenericItemType)child;
                        CategorizeSubItem(sgiChild);
                    }
                }
            }
        }
        
        public override void GatherPropertiesOfUiElement() {
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string ScreenName {
            get {
                return Name;
            }
        }
        
        public override CodePoint MinimumEndPoint(CobolComponent cblComp) {
            if ((this.EndColumnSpecified && this.EndLineSpecified)) {
                ScreenGenericItemType lastEndTimeFC = cblComp.FindLastFollowingConstruct<ScreenGenericItemType>(this, x=>x.IsIn(this));
                if ((lastEndTimeFC != null)) {
                    return lastEndTimeFC.MinimumEndPoint(cblComp);
                }
                return base.MinimumEndPoint(cblComp);
            }
            return base.MinimumEndPoint(cblComp);
        }
        
        public override CodePoint MaximumEndPoint(CobolComponent cblComp) {
            if ((this.EndColumnSpecified && this.EndLineSpecified)) {
                ScreenGenericItemType lastEndTimeFC = cblComp.FindLastFollowingConstruct<ScreenGenericItemType>(this, x=>x.IsIn(this));
                if ((lastEndTimeFC != null)) {
                    return lastEndTimeFC.MaximumEndPoint(cblComp);
                }
                return base.MaximumEndPoint(cblComp);
            }
            return base.MaximumEndPoint(cblComp);
        }
        
        public override string PictureClausePicture() {
            return "";
        }
        
        public System.Collections.Generic.IEnumerable<AcceptDisplayWithClauseType> ADisIncompatibles() {
            if (ColorSpecified) {
                AcceptDisplayWithClauseType withColor = new AcceptDisplayWithClauseType( );
                withColor.WithTypeSpecified = true;
                withColor.WithType = AcceptDisplayWithEnumType.Color;
                withColor.WithOperandSpecified = true;
                withColor.WithOperand = Color;
                yield return withColor;
            }
            if ((BackgroundcolorSpecified && (Backgroundcolor is LiteralOperandType))) {
                LiteralOperandType bkgdColor = ((LiteralOperandType)(Backgroundcolor));
                if ((bkgdColor.TypeSpecified && (bkgdColor.Type == LiteralTypeEnumType.NUMERIC))) {
                    AcceptDisplayWithClauseType withBkgdColor = new AcceptDisplayWithClauseType();
                    withBkgdColor.WithTypeSpecified = true;
                    withBkgdColor.WithType = AcceptDisplayWithEnumType.BackgroundColor;
                    withBkgdColor.WithOperandSpecified = true;
                    withBkgdColor.WithOperand = bkgdColor;
                    yield return withBkgdColor;
                }
            }
            if ((ForegroundcolorSpecified && (Foregroundcolor is LiteralOperandType))) {
                LiteralOperandType fgColor = ((LiteralOperandType)(Foregroundcolor));
                if ((fgColor.TypeSpecified && (fgColor.Type == LiteralTypeEnumType.NUMERIC))) {
                    AcceptDisplayWithClauseType withFgColor = new AcceptDisplayWithClauseType();
                    withFgColor.WithTypeSpecified = true;
                    withFgColor.WithType = AcceptDisplayWithEnumType.ForegroundColor;
                    withFgColor.WithOperandSpecified = true;
                    withFgColor.WithOperand = fgColor;
                    yield return withFgColor;
                }
            }
        }
        
        public override void MakeSolbenorRectangle(SolbenorRect previousRect) {
            SolbenorRect prevsr = null;
            if (SubItemsSpecified) {
                foreach (var child in SubItems) {
                    if (child is ScreenGenericItemType) {
                        var sgiChild = (ScreenGenericItemType)child;
                        sgiChild.MakeSolbenorRectangle(prevsr);
                        prevsr = sgiChild.Rectangle;
                    }
                }
            }
            base.MakeSolbenorRectangle(previousRect);
        }
        
        public override SolbenorScalarSize GetDefaultWidthForControl() {
            if (SubItemsSpecified) {
                SolbenorScalarPosition right = Rectangle.Left;
                foreach (var suitableChild in SubItems.OfType<ScreenGenericItemType>()) {
                    if (((double)(right)) < ((double)(suitableChild.Rectangle.Right))) {
                        right = suitableChild.Rectangle.Right;
                    }
                }
                return right.Difference(Rectangle.Left);
            }
            return base.GetDefaultWidthForControl();
        }
        
        public override SolbenorScalarSize GetDefaultHeightForControl() {
            if (SubItemsSpecified) {
                SolbenorScalarPosition bottom = Rectangle.Top;
                foreach (var suitableChild in SubItems.OfType<ScreenGenericItemType>()) {
                    if (((double)(bottom)) < ((double)(suitableChild.Rectangle.Bottom))) {
                        bottom = suitableChild.Rectangle.Bottom;
                    }
                }
                return bottom.Difference(Rectangle.Top);
            }
            return base.GetDefaultHeightForControl();
        }
        
        public override bool IsGUI() {
            return Controls.Any(x=>x.IsGUI());
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    [System.Diagnostics.DebuggerDisplayAttribute("{ControlType}")]
    [System.ComponentModel.DescriptionAttribute("SOLBENOR screen control data item declaration")]
    public class ControlDataItemType : ScreenGenericItemType {
        private System.Collections.Generic.IDictionary<AcceptDisplayWithEnumType, OperandReference> _modifyWithProperties;
        
        private System.Collections.Generic.IDictionary<ItemsChoiceType2, OperandReference> _modifyControlProperties;
        
        private System.Collections.Generic.IDictionary<ItemsChoiceType1, OperandReference> _modifyControlStyles;
        
        private ControlTypeEnumType _controlType;
        
        private bool controlTypeFieldSpecified;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Collections.Generic.IDictionary<AcceptDisplayWithEnumType, OperandReference> ModifyWithProperties {
            get {
                if ((this._modifyWithProperties == null)) {
                    this._modifyWithProperties = new System.Collections.Generic.Dictionary<AcceptDisplayWithEnumType, OperandReference>();
                }
                return this._modifyWithProperties;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Collections.Generic.IDictionary<ItemsChoiceType2, OperandReference> ModifyControlProperties {
            get {
                if ((this._modifyControlProperties == null)) {
                    this._modifyControlProperties = new System.Collections.Generic.Dictionary<ItemsChoiceType2, OperandReference>();
                }
                return this._modifyControlProperties;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Collections.Generic.IDictionary<ItemsChoiceType1, OperandReference> ModifyControlStyles {
            get {
                if ((this._modifyControlStyles == null)) {
                    this._modifyControlStyles = new System.Collections.Generic.Dictionary<ItemsChoiceType1, OperandReference>();
                }
                return this._modifyControlStyles;
            }
        }
        
        internal static void AddModifyWithProperties(System.Collections.Generic.IEnumerable<AcceptDisplayWithClauseType> withs, 
                System.Collections.Generic.IDictionary<AcceptDisplayWithEnumType, OperandReference> modifyWithProps, bool isGet) {
            if ((withs != null)) {
                foreach (AcceptDisplayWithClauseType adwClause in withs) {
                    switch (adwClause.WithType) {
                        case AcceptDisplayWithEnumType.Handle:
                        case AcceptDisplayWithEnumType.Value:
                            continue;
                        default:
                            OperandReference opRefProport = null;
                            if (modifyWithProps.ContainsKey(adwClause.WithType)) {
                                opRefProport = modifyWithProps[adwClause.WithType];
                            }
                            else {
                                opRefProport = new OperandReference(adwClause.WithOperand);
                                modifyWithProps.Add(adwClause.WithType, opRefProport);
                            }
                            if (isGet) {
                                opRefProport.HasGetReference = true;
                            }
                            else {
                                opRefProport.HasSetReference = true;
                            }
                            break;
                    }
                }
            }
        }
        
        public override void GatherPropertiesOfUiElement() {
            System.Collections.Generic.IDictionary<ItemsChoiceType2, OperandReference> modifyCtlProps = this.ModifyControlProperties;
            if ((this.ControlPropertiesSpecified && (0 < this.ControlProperties.PropertyMap.Count))) {
                AddModifyControlProperties(this.ControlProperties.PropertyMap.Where(pair => (pair.PropertyOp is DataOperandType)).ToList(), 
                        modifyCtlProps, false);
            }
        }
        
        internal static void AddModifyControlProperties(System.Collections.Generic.IList<ControlPropertyTuple> ctlProps, 
                System.Collections.Generic.IDictionary<ItemsChoiceType2, OperandReference> modifyCtlProps, bool isGet) {
            if ((ctlProps != null)) {
                foreach (ControlPropertyTuple cpkvp in ctlProps) {
                    AddModifyControlProperty(cpkvp.PropertyType, cpkvp.PropertyOp, modifyCtlProps, isGet);
                }
            }
        }
        
        internal static void AddModifyControlProperty(ItemsChoiceType2 ctlPropType, OperandType ctlPropOperand, 
                System.Collections.Generic.IDictionary<ItemsChoiceType2, OperandReference> modifyCtlProps, bool isGet) {
            OperandReference opRefCtlProp = null;
            if (modifyCtlProps.ContainsKey(ctlPropType)) {
                opRefCtlProp = modifyCtlProps[ctlPropType];
            }
            else {
                opRefCtlProp = new OperandReference(ctlPropOperand);
                modifyCtlProps.Add(ctlPropType, opRefCtlProp);
            }
            if (isGet) {
                opRefCtlProp.HasGetReference = true;
                return;
            }
            else {
                if ((ctlPropType == ItemsChoiceType2.Giving)) {
                    opRefCtlProp.HasGetReference = true;
                    return;
                }
                else {
                    opRefCtlProp.HasSetReference = true;
                }
            }
        }
        
        internal static void AddModifyControlStyles(System.Collections.Generic.IList<System.Tuple<ItemsChoiceType1, ASTMObjectType>> ctlStyles, 
                System.Collections.Generic.IDictionary<ItemsChoiceType1, OperandReference> modifyCtlStyles, bool isGet) {
            if ((ctlStyles != null)) {
                foreach (System.Tuple<ItemsChoiceType1, ASTMObjectType> cstyl in ctlStyles) {
                    OperandReference opRefCtlStyl = null;
                    if (modifyCtlStyles.ContainsKey(cstyl.Item1)) {
                        opRefCtlStyl = modifyCtlStyles[cstyl.Item1];
                    }
                    else {
                        opRefCtlStyl = new OperandReference(CobolDataClassEnum.Alphanumeric);
                        modifyCtlStyles.Add(cstyl.Item1, opRefCtlStyl);
                    }
                    if (isGet) {
                        opRefCtlStyl.HasGetReference = true;
                    }
                    else {
                        opRefCtlStyl.HasSetReference = true;
                    }
                }
            }
        }
        
        public override CodePoint MinimumEndPoint(CobolComponent cblComp) {
            if ((this.EndColumnSpecified && this.EndLineSpecified)) {
                SourceFileType endAt = cblComp.SourceStructure.ContainingSourceFile(this.EndLine);
                string endAtFile = endAt.Path;
                if (endAt.ReplacementPathSpecified) {
                    endAtFile = endAt.ReplacementPath;
                }
                return new CodePoint(endAtFile, this.EndLine, endAt.FileLineNum(this.EndLine), this.EndColumn);
            }
            return base.MinimumEndPoint(cblComp);
        }
        
        public override CodePoint MaximumEndPoint(CobolComponent cblComp) {
            if ((this.EndColumnSpecified && this.EndLineSpecified)) {
                SourceFileType endAt = cblComp.SourceStructure.ContainingSourceFile(this.EndLine);
                string endAtFile = endAt.Path;
                if (endAt.ReplacementPathSpecified) {
                    endAtFile = endAt.ReplacementPath;
                }
                return new CodePoint(endAtFile, this.EndLine, endAt.FileLineNum(this.EndLine), this.EndColumn);
            }
            return base.MaximumEndPoint(cblComp);
        }
        
        public override SolbenorScalar.Units GetDefaultSizeUnits() {
            SolbenorScalar.Units valueUnits = SolbenorScalar.Units.Cells;
            if ((this.ControlType == ControlTypeEnumType.listbox)) {
                valueUnits = SolbenorScalar.Units.Lines;
            }
            else {
                if ((this.ControlType == ControlTypeEnumType.grid)) {
                    valueUnits = SolbenorScalar.Units.GridLines;
                }
                else {
                    if ((this.ControlType == ControlTypeEnumType.bitmap)) {
                        valueUnits = SolbenorScalar.Units.Pixels;
                    }
                    else {
                        if (this.HasBitmapStyle()) {
                            valueUnits = SolbenorScalar.Units.Pixels;
                        }
                    }
                }
            }
            return valueUnits;
        }
        
        public bool HasBitmapStyle() {
            if ((this.StyleSpecified && this.Style.ItemsElementName != null && this.Style.ItemsElementName.Contains(ItemsChoiceType1.BitMap))) {
                return true;
            }
            if (this.ControlPropertiesSpecified && this.ControlProperties.ItemsElementName != null) {
                if ((this.ControlProperties.ItemsElementName.Contains(ItemsChoiceType2.Bitmaphandle) 
                            || this.ControlProperties.ItemsElementName.Contains(ItemsChoiceType2.Bitmapnumber))) {
                    return true;
                }
            }
            return false;
        }

        public override SolbenorScalarSize GetDefaultHeightForControl() {
            return GetDefaultHeightForControl(ControlType);
        }
        
        public override SolbenorScalarSize GetDefaultWidthForControl() {
            return GetDefaultWidthForControl(ControlType);
        }
        
        public static SolbenorScalarSize GetDefaultHeightForControl(ControlTypeEnumType ctrlType) {
            SolbenorScalarSize dfltHeight = new SolbenorScalarSize();
            switch (ctrlType) {
                case ControlTypeEnumType.bar:
                case ControlTypeEnumType.bitmap:
                    dfltHeight = new SolbenorScalarSize();
                    break;
                case ControlTypeEnumType.listbox:
                    dfltHeight = new SolbenorScalarSize(5, SolbenorScalar.Units.Cells);
                    dfltHeight.CobolText = "5";
                    break;
                case ControlTypeEnumType.net:
                case ControlTypeEnumType.activex:
                case ControlTypeEnumType.checkbox:
                case ControlTypeEnumType.combobox:
                case ControlTypeEnumType.dateentry:
                case ControlTypeEnumType.entryfield:
                case ControlTypeEnumType.frame:
                case ControlTypeEnumType.grid:
                case ControlTypeEnumType.label:
                case ControlTypeEnumType.pushbutton:
                case ControlTypeEnumType.radiobutton:
                case ControlTypeEnumType.scrollbar:
                case ControlTypeEnumType.statusbar:
                case ControlTypeEnumType.tabcontrol:
                case ControlTypeEnumType.treeview:
                case ControlTypeEnumType.webbrowser:
                    dfltHeight = new SolbenorScalarSize(1, SolbenorScalar.Units.Cells);
                    dfltHeight.CobolText = "1";
                    break;
            }
            return dfltHeight;
        }
        
        private static SolbenorScalarSize GetDefaultWidthForControl(ControlTypeEnumType ctrlType) {
            SolbenorScalarSize dfltWidth = null;
            switch (ctrlType) {
                case ControlTypeEnumType.bar:
                case ControlTypeEnumType.bitmap:
                    dfltWidth = new SolbenorScalarSize();
                    break;
                case ControlTypeEnumType.net:
                case ControlTypeEnumType.activex:
                case ControlTypeEnumType.checkbox:
                case ControlTypeEnumType.combobox:
                case ControlTypeEnumType.dateentry:
                case ControlTypeEnumType.entryfield:
                case ControlTypeEnumType.frame:
                case ControlTypeEnumType.grid:
                case ControlTypeEnumType.label:
                case ControlTypeEnumType.listbox:
                case ControlTypeEnumType.pushbutton:
                case ControlTypeEnumType.radiobutton:
                case ControlTypeEnumType.scrollbar:
                case ControlTypeEnumType.statusbar:
                case ControlTypeEnumType.tabcontrol:
                case ControlTypeEnumType.treeview:
                case ControlTypeEnumType.webbrowser:
                    dfltWidth = new SolbenorScalarSize(10, SolbenorScalar.Units.Cells);
                    dfltWidth.CobolText = "10";
                    break;
            }
            return dfltWidth;
        }
        
        public override string PictureClausePicture() {
            return "";
        }
        
        public override bool IsGUI() {
            return true;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ControlTypeEnumType ControlType {
            get {
                return this._controlType;
            }
            set {
                this._controlType = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ControlTypeSpecified {
            get {
                return this.controlTypeFieldSpecified;
            }
            set {
                this.controlTypeFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    public class IntensityType : ASTMObjectType {
        private IntensityEnumType _type;
        
        private bool typeFieldSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public IntensityEnumType Type {
            get {
                return this._type;
            }
            set {
                this._type = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TypeSpecified {
            get {
                return this.typeFieldSpecified;
            }
            set {
                this.typeFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    public class OutputAlignType : ASTMObjectType {
        private OutputAlignEnumType _outputAlign;
        
        private bool outputAlignFieldSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public OutputAlignEnumType OutputAlign {
            get {
                return this._outputAlign;
            }
            set {
                this._outputAlign = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OutputAlignSpecified {
            get {
                return this.outputAlignFieldSpecified;
            }
            set {
                this.outputAlignFieldSpecified = value;
            }
        }
    }
}
