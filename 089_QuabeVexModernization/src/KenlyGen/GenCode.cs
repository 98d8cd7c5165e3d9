using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.CodeDom;

namespace QuabeVex.Modernization.KenlyGen
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://quabevex.com/Modernization/KenlyGen")]
    [System.ComponentModel.DescriptionAttribute("SOLBENOR screen control styles")]
    public class ControlStylesType : CobolObjectType
    {
        private ASTMObjectType[] _items;
        private ItemsChoiceType1[] _itemsElementName;
        private bool _itemsSpecified;
        private bool _itemsElementNameSpecified;

        public ControlStylesType()
        {
            _propertyMap = null;
        }
        IList<System.Tuple<ItemsChoiceType1, ASTMObjectType>> _propertyMap;

        #region items to properties mapping
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public IList<System.Tuple<ItemsChoiceType1, ASTMObjectType>> PropertyMap
        {
            get
            {
                if (_propertyMap == null)
                {
                    _propertyMap = new List<System.Tuple<ItemsChoiceType1, ASTMObjectType>>();
                    for (var i = 0; ItemsElementName != null && i < ItemsElementName.Length; i++)
                    {
                        var style = ItemsElementName[i];
                        _propertyMap.Add(new System.Tuple<ItemsChoiceType1, ASTMObjectType>(style, Items[i]));
                    }
                }

                return _propertyMap;
            }
        }
        #endregion


        /// <summary>
        /// Whether or not the ControlStylesType has the given style
        /// </summary>
        /// <param name="style"></param>
        /// <returns></returns>
        public bool HasStyle(ItemsChoiceType1 style)
        {
            return PropertyMap.Any(x => x.Item1 == style);
        }

        [System.Xml.Serialization.XmlElementAttribute("AdjustableColumns", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("Alternate", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("AutoSel", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("AutoSpin", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("AutoTerminate", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("BitMap", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("Bottom", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("Boxed", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("Buttons", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("CancelButton", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("Center", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("CenteredHeadings", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("CenturyDate", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("ColumnHeadings", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("Dashed", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("DefaultButton", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("DotDash", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("Dotted", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("DropDown", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("DropList", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("Engraved", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("EscapeButton", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("FixedWidth", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("Flat", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("FlatButtons", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("Framed", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("FullHeight", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("Grip", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("HScroll", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("Heavy", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("HeightInCells", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("Horizontal", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("HotTrack", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("Left", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("LeftText", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("LinesAtRoot", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("LongDate", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("Lower", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("Lowered", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("MultiLine", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("NoAutoDefault", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("NoAutoSel", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("NoBox", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("NoCellDrag", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("NoDividers", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("NoF4", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("NoFocus", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("NoGroupTab", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("NoKeyLetter", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("NoSearch", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("NoTab", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("NoUpDown", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("Notify", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("NotifyChange", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("NotifyDblclick", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("NotifySelChange", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("Numeric", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("OkButton", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("OverlapLeft", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("OverlapTop", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("Paged", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("Permanent", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("Raised", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("ReadOnly", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("Right", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("RightAlign", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("Rimmed", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("RowHeadings", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("Secure", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("SelfAct", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("ShortDate", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("ShowLines", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("ShowNone", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("ShowSelAlways", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("Spinner", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("Square", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("StaticList", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("Temporary", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("ThreeD", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("TiledHeadings", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("Time", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("TrackThumb", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("Transparent", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("Unframed", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("Unsorted", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("Upper", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("UseAlt", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("UseReturn", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("UseTab", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("VScroll", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("VScrollBar", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("VTop", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("Vertical", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("VeryHeavy", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("WidthInCells", typeof(ASTMObjectType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public ASTMObjectType[] Items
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

        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName", Order = 1)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType1[] ItemsElementName
        {
            get
            {
                return this._itemsElementName;
            }
            set
            {
                this._itemsElementName = value;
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
        public bool ItemsElementNameSpecified
        {
            get
            {
                return this._itemsElementNameSpecified;
            }
            set
            {
                this._itemsElementNameSpecified = value;
            }
        }
    }

    /// <summary>
    /// A Procedure Division Modify or Inquire Statement (SOLBENOR)
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://quabevex.com/Modernization/KenlyGen")]
    [System.ComponentModel.DescriptionAttribute("A Procedure Division Modify or Inquire Statement (SOLBENOR)")]
    public class ModifyInquireIndexType : CobolObjectType
    {
        private OperandType[] _modifyInquireIndex;
        private bool _modifyInquireIndexSpecified;

        #region property maps
        IList<ControlPropertyTuple> _propertyMap;
        public IList<ControlPropertyTuple> PropertyMap(ControlDataItemType cntrl)
        {
            if (_propertyMap == null)
            {
                _propertyMap = new List<ControlPropertyTuple>();
                if (ModifyInquireIndex != null && ModifyInquireIndex.Length > 0)
                {
                    switch (cntrl.ControlType)
                    {
                        // Grid controls have indices along two axes: x and y
                        case ControlTypeEnumType.grid:
                            _propertyMap.Add(new ControlPropertyTuple(ItemsChoiceType2.Y, ModifyInquireIndex[0]));
                            if (ModifyInquireIndex.Length > 1)
                                _propertyMap.Add(new ControlPropertyTuple(ItemsChoiceType2.X, ModifyInquireIndex[1]));
                            break;
                        // Treeview controls have "item" as the pseudo-property for their indices
                        case ControlTypeEnumType.treeview:
                            _propertyMap.Add(new ControlPropertyTuple(ItemsChoiceType2.Item, ModifyInquireIndex[0]));
                            break;
                        case ControlTypeEnumType.combobox:
                        case ControlTypeEnumType.listbox:
                            _propertyMap.Add(new ControlPropertyTuple(ItemsChoiceType2.Queryindex, ModifyInquireIndex[0]));
                            break;
                    }
                }
            }
            return _propertyMap;
        }

        public IList<ControlPropertyTuple> PropertyMap(HandleDataItemType cntrl)
        {
            if (_propertyMap == null)
            {
                _propertyMap = new List<ControlPropertyTuple>();
                if (ModifyInquireIndex != null && ModifyInquireIndex.Length > 0)
                {
                    switch (cntrl.HandleType)
                    {
                        // Handle have indices along two axes: x and y
                        case HandleTypeEnumType.grid:
                            _propertyMap.Add(new ControlPropertyTuple(ItemsChoiceType2.Y, ModifyInquireIndex[0]));
                            if (ModifyInquireIndex.Length > 1)
                                _propertyMap.Add(new ControlPropertyTuple(ItemsChoiceType2.X, ModifyInquireIndex[1]));
                            break;
                        // Treeview handles have "item" as the pseudo-property for their indices
                        case HandleTypeEnumType.treeview:
                            _propertyMap.Add(new ControlPropertyTuple(ItemsChoiceType2.Item, ModifyInquireIndex[0]));
                            break;
                        case HandleTypeEnumType.combobox:
                        case HandleTypeEnumType.listbox:
                            _propertyMap.Add(new ControlPropertyTuple(ItemsChoiceType2.Queryindex, ModifyInquireIndex[0]));
                            break;
                    }
                }
            }
            return _propertyMap;
        }
        #endregion
        #region pass-through constructor and properties
        [System.Xml.Serialization.XmlElementAttribute("ModifyInquireIndex", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        public OperandType[] ModifyInquireIndex
        {
            get
            {
                return this._modifyInquireIndex;
            }
            set
            {
                this._modifyInquireIndex = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ModifyInquireIndexSpecified
        {
            get
            {
                return this._modifyInquireIndexSpecified;
            }
            set
            {
                this._modifyInquireIndexSpecified = value;
            }
        }
        #endregion
    }


    /// <summary>
    /// A Set Environment statement operand pair
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://quabevex.com/Modernization/KenlyGen")]
    [System.ComponentModel.DescriptionAttribute("A Set Environment statement operand pair")]
    public class EnvPairType : ASTMObjectType
    {
        private OperandType _envName;
        private OperandType _envValue;
        private bool _envNameSpecified;
        private bool _envValueSpecified;

        #region pass-through constructor and properties
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        public OperandType EnvName
        {
            get
            {
                return this._envName;
            }
            set
            {
                this._envName = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 1)]
        public OperandType EnvValue
        {
            get
            {
                return this._envValue;
            }
            set
            {
                this._envValue = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnvNameSpecified
        {
            get
            {
                return this._envNameSpecified;
            }
            set
            {
                this._envNameSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnvValueSpecified
        {
            get
            {
                return this._envValueSpecified;
            }
            set
            {
                this._envValueSpecified = value;
            }
        }
        #endregion
        #region initialize

        internal override void Initialize(ASTMObjectType parent, CobolComponent cblComp, CobolStructType containingStruct)
        {
            base.Initialize(parent, cblComp, containingStruct);
            if (EnvNameSpecified)
                EnvName.Initialize(this, cblComp, containingStruct);
            if (EnvValueSpecified)
                EnvValue.Initialize(this, cblComp, containingStruct);
        }
        #endregion

    }


    /// <summary>
    /// A condition
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://quabevex.com/Modernization/KenlyGen")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SignConditionType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RelationConditionType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ParenthesizedConditionType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NegatedConditionType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ContainsConditionType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InstanceConditionType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ConditionNameOperandType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CompoundConditionType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ClassConditionType))]
    [System.ComponentModel.DescriptionAttribute("A condition")]
    public abstract class ConditionType : OperandType
    {
        private bool _negated;
        private bool _negatedSpecified;

        public ConditionType()
        {
            this._negated = false;
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool Negated
        {
            get
            {
                return this._negated;
            }
            set
            {
                this._negated = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NegatedSpecified
        {
            get
            {
                return this._negatedSpecified;
            }
            set
            {
                this._negatedSpecified = value;
            }
        }
    }


    /// <summary>
    /// A simple condition
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://quabevex.com/Modernization/KenlyGen")]
    [System.ComponentModel.DescriptionAttribute("A simple condition")]
    public class RelationConditionType : ConditionType
    {
        private OperandType _left;
        private OperandType _right;
        private RelationEnumType _relation;
        private bool relationFieldSpecified;
        private bool _leftSpecified;
        private bool _rightSpecified;

        #region pass-through constructor and properties
        public override bool ValueVaries()
        {
            if (LeftSpecified && Left.ValueVaries()) return true;
            if (RightSpecified && Right.ValueVaries()) return true;
            return false;
        }
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        public OperandType Left
        {
            get
            {
                return this._left;
            }
            set
            {
                this._left = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 1)]
        public OperandType Right
        {
            get
            {
                return this._right;
            }
            set
            {
                this._right = value;
            }
        }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public RelationEnumType Relation
        {
            get
            {
                return this._relation;
            }
            set
            {
                this._relation = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RelationSpecified
        {
            get
            {
                return this.relationFieldSpecified;
            }
            set
            {
                this.relationFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LeftSpecified
        {
            get
            {
                return this._leftSpecified;
            }
            set
            {
                this._leftSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RightSpecified
        {
            get
            {
                return this._rightSpecified;
            }
            set
            {
                this._rightSpecified = value;
            }
        }

        #endregion
        #region code generation
        internal override CodeExpression ToCodeDomExpr()
        {
            return new CodeBinaryOperatorExpression { Operator = CodeDomOperator(), Left = Left.ToCodeDomExpr(), Right = Right.ToCodeDomExpr() };
        }
        CodeBinaryOperatorType CodeDomOperator()
        {
            if (NegatedSpecified && Negated)
            {
                switch (this.Relation)
                {
                    case RelationEnumType.EQUAL: return CodeBinaryOperatorType.IdentityInequality;
                    case RelationEnumType.GREATER: return CodeBinaryOperatorType.LessThanOrEqual;
                    case RelationEnumType.GREATEROREQUAL: return CodeBinaryOperatorType.LessThan;
                    case RelationEnumType.LESS: return CodeBinaryOperatorType.GreaterThanOrEqual;
                    case RelationEnumType.LESSOREQUAL: return CodeBinaryOperatorType.GreaterThan;
                    case RelationEnumType.UNEQUAL: return CodeBinaryOperatorType.IdentityEquality;
                    default: return CodeBinaryOperatorType.IdentityInequality;
                }
            }
            else
            {
                switch (this.Relation)
                {
                    case RelationEnumType.EQUAL: return CodeBinaryOperatorType.IdentityEquality;
                    case RelationEnumType.GREATER: return CodeBinaryOperatorType.GreaterThan;
                    case RelationEnumType.GREATEROREQUAL: return CodeBinaryOperatorType.GreaterThanOrEqual;
                    case RelationEnumType.LESS: return CodeBinaryOperatorType.LessThan;
                    case RelationEnumType.LESSOREQUAL: return CodeBinaryOperatorType.LessThanOrEqual;
                    case RelationEnumType.UNEQUAL: return CodeBinaryOperatorType.IdentityInequality;
                    default: return CodeBinaryOperatorType.IdentityEquality;
                }

            }
        }
        #endregion
    }
}
