using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace QuabeVex.Modernization.QuadaNo
{
    [System.Serializable]
    [System.ComponentModel.Description("Special Names")]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "http://quabevex.com/Modernization/QuadaNo")]
    public class SpecialNamesType : CobolObjectType
    {
        private CobolObjectType _lastEntry;

        #region Auto-Generated Properties

        [System.Xml.Serialization.XmlElementAttribute("Alphabets", typeof(AlphabetType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("CallConventions", typeof(CallConventionType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("ChartStatus", typeof(DataOperandType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("Classes", typeof(ClassNameType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("Console", typeof(ConsoleType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("CrtStatus", typeof(DataOperandType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("Currency", typeof(CurrencyType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("Cursor", typeof(DataOperandType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("Decimal-point", typeof(DecimalPointType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("EventStatus", typeof(DataOperandType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("NumericSign", typeof(NumericSignType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("ScreenControl", typeof(DataOperandType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("Switches", typeof(SwitchType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("SymbolicCharacters", typeof(SymbolicCharacterType), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public CobolObjectType[] Items { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName", Order = 1)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType3[] ItemsElementName { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ItemsSpecified { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ItemsElementNameSpecified { get; set; }

        #endregion

        [XmlIgnore]
        public IEnumerable<SwitchType> Switches
        {
            get
            {
                return ItemsSpecified ? Items.OfType<SwitchType>() : null;
            }

            set
            {
                if (ItemsSpecified)
                {
                    var nonSwitches = Items.Where(i => !(i is SwitchType)).ToList();
                    nonSwitches.AddRange(value);
                    Items = nonSwitches.ToArray();
                }
                else
                {
                    Items = value.Cast<CobolObjectType>().ToArray();
                    ItemsSpecified = true;
                }
            }
        }

        [XmlIgnore]
        public bool SwitchesSpecified => ItemsSpecified && Items.Any(i => i is SwitchType);

        [XmlIgnore]
        public IEnumerable<AlphabetType> Alphabets
        {
            get
            {
                return ItemsSpecified ? Items.OfType<AlphabetType>() : null;
            }

            set
            {
                if (ItemsSpecified)
                {
                    var nonAlphabets = Items.Where(i => !(i is AlphabetType)).ToList();
                    nonAlphabets.AddRange(value);
                    Items = nonAlphabets.ToArray();
                }
                else
                {
                    Items = value.Cast<CobolObjectType>().ToArray();
                    ItemsSpecified = true;
                }
            }
        }

        [XmlIgnore]
        public bool AlphabetsSpecified => ItemsSpecified && Items.Any(i => i is AlphabetType);

        [XmlIgnore]
        public IEnumerable<SymbolicCharacterType> SymbolicCharacters
        {
            get
            {
                return ItemsSpecified ? Items.OfType<SymbolicCharacterType>() : null;
            }

            set
            {
                if (ItemsSpecified)
                {
                    var nonSymbols = Items.Where(i => !(i is SymbolicCharacterType)).ToList();
                    nonSymbols.AddRange(value);
                    Items = nonSymbols.ToArray();
                }
                else
                {
                    Items = value.Cast<CobolObjectType>().ToArray();
                    ItemsSpecified = true;
                }
            }
        }

        [XmlIgnore]
        public bool SymbolicCharactersSpecified => ItemsSpecified && Items.Any(i => i is SymbolicCharacterType);

        [XmlIgnore]
        public IEnumerable<ClassNameType> Classes
        {
            get
            {
                return ItemsSpecified ? Items.OfType<ClassNameType>() : null;
            }

            set
            {
                if (ItemsSpecified)
                {
                    var nonClasses = Items.Where(i => !(i is ClassNameType)).ToList();
                    nonClasses.AddRange(value);
                    Items = nonClasses.ToArray();
                }
                else
                {
                    Items = value.Cast<CobolObjectType>().ToArray();
                    ItemsSpecified = true;
                }
            }
        }

        [XmlIgnore]
        public bool ClassesSpecified => ItemsSpecified && Items.Any(i => i is ClassNameType);

        [XmlIgnore]
        public CurrencyType Currency
        {
            get
            {
                return ItemsSpecified ? Items.FirstOrDefault(i => i is CurrencyType) as CurrencyType : null;
            }

            set
            {
                if (ItemsSpecified)
                {
                    var nonCurrency = Items.Where(i => !(i is CurrencyType)).ToList();
                    nonCurrency.Add(value);
                    Items = nonCurrency.ToArray();
                }
                else
                {
                    Items = new CobolObjectType[] { value };
                    ItemsSpecified = true;
                }
            }
        }

        [XmlIgnore]
        public bool CurrencySpecified => ItemsSpecified && Items.Any(i => i is CurrencyType);

        [XmlIgnore]
        public DecimalPointType Decimalpoint
        {
            get
            {
                return ItemsSpecified ? Items.FirstOrDefault(i => i is DecimalPointType) as DecimalPointType : null;
            }

            set
            {
                if (ItemsSpecified)
                {
                    var nonDecimalPoint = Items.Where(i => !(i is DecimalPointType)).ToList();
                    nonDecimalPoint.Add(value);
                    Items = nonDecimalPoint.ToArray();
                }
                else
                {
                    Items = new CobolObjectType[] { value };
                    ItemsSpecified = true;
                }
            }
        }

        [XmlIgnore]
        public bool DecimalpointSpecified => ItemsSpecified && Items.Any(i => i is DecimalPointType);

        [XmlIgnore]
        internal bool DecimalPointIsComma
        {
            get
            {
                var isComma = false;
                if (DecimalpointSpecified)
                    isComma = Decimalpoint.IsComma();

                return isComma;
            }
        }

        [XmlIgnore]
        public ConsoleType Console
        {
            get
            {
                return ItemsSpecified ? Items.FirstOrDefault(i => i is ConsoleType) as ConsoleType : null;
            }

            set
            {
                if (ItemsSpecified)
                {
                    var nonConsole = Items.Where(i => !(i is ConsoleType)).ToList();
                    nonConsole.Add(value);
                    Items = nonConsole.ToArray();
                }
                else
                {
                    Items = new CobolObjectType[] { value };
                    ItemsSpecified = true;
                }
            }
        }

        [XmlIgnore]
        public bool ConsoleSpecified => ItemsSpecified && Items.Any(i => i is ConsoleType);

        [XmlIgnore]
        public IEnumerable<CallConventionType> CallConventions
        {
            get
            {
                return ItemsSpecified ? Items.OfType<CallConventionType>() : null;
            }

            set
            {
                if (ItemsSpecified)
                {
                    var nonCalls = Items.Where(i => !(i is CallConventionType)).ToList();
                    nonCalls.AddRange(value);
                    Items = nonCalls.ToArray();
                }
                else
                {
                    Items = value.Cast<CobolObjectType>().ToArray();
                    ItemsSpecified = true;
                }
            }
        }

        [XmlIgnore]
        public bool CallConventionsSpecified => ItemsSpecified && Items.Any(i => i is CallConventionType);

        [XmlIgnore]
        public DataOperandType Cursor
        {
            get
            {
                if (ItemsSpecified && ItemsElementName != null)
                {
                    var curInd = Array.FindIndex(ItemsElementName, n => n == ItemsChoiceType3.Cursor);
                    if (curInd >= 0)
                        return Items[curInd] as DataOperandType;
                    
                    return null;
                }

                return null;
            }

            set
            {
                if (ItemsSpecified)
                {
                    var nonCursor = Items.Where(i => !(i is DataOperandType)).ToList();
                    nonCursor.Add(value);
                    Items = nonCursor.ToArray();
                }
                else
                {
                    Items = new CobolObjectType[] {value};
                    ItemsSpecified = true;
                }
            }
        }

        [XmlIgnore]
        public bool CursorSpecified => ItemsSpecified && Cursor != null;

        [XmlIgnore]
        public DataOperandType CrtStatus
        {
            get
            {
                if (ItemsSpecified && ItemsElementName != null)
                {
                    var crtInd = Array.FindIndex(ItemsElementName, n => n == ItemsChoiceType3.CrtStatus);
                    if (crtInd >= 0)
                        return Items[crtInd] as DataOperandType;
                    
                    return null;
                }

                return null;
            }

            set
            {
                if (ItemsSpecified)
                {
                    var nonCrt = Items.Where(i => !(i is DataOperandType)).ToList();
                    nonCrt.Add(value);
                    Items = nonCrt.ToArray();
                }
                else
                {
                    Items = new CobolObjectType[] { value };
                    ItemsSpecified = true;
                }
            }
        }

        [XmlIgnore]
        public bool CrtStatusSpecified => ItemsSpecified && CrtStatus != null;

        [XmlIgnore]
        public DataOperandType ChartStatus
        {
            get
            {
                if (ItemsSpecified && ItemsElementName != null)
                {
                    var chartInd = Array.FindIndex(ItemsElementName, n => n == ItemsChoiceType3.ChartStatus);
                    if (chartInd >= 0)
                        return Items[chartInd] as DataOperandType;
                    
                    return null;
                }

                return null;
            }

            set
            {
                if (ItemsSpecified)
                {
                    var nonChart = Items.Where(i => !(i is DataOperandType)).ToList();
                    nonChart.Add(value);
                    Items = nonChart.ToArray();
                }
                else
                {
                    Items = new CobolObjectType[] { value };
                    ItemsSpecified = true;
                }
            }
        }

        [XmlIgnore]
        public bool ChartStatusSpecified => ItemsSpecified && ChartStatus != null;

        [XmlIgnore]
        public DataOperandType EventStatus
        {
            get
            {
                if (ItemsSpecified && ItemsElementName != null)
                {
                    var eventInd = Array.FindIndex(ItemsElementName, n => n == ItemsChoiceType3.EventStatus);
                    if (eventInd >= 0)
                        return Items[eventInd] as DataOperandType;
                    
                    return null;
                }

                return null;
            }

            set
            {
                if (ItemsSpecified)
                {
                    var nonEvent = Items.Where(i => !(i is DataOperandType)).ToList();
                    nonEvent.Add(value);
                    Items = nonEvent.ToArray();
                }
                else
                {
                    Items = new CobolObjectType[] { value };
                    ItemsSpecified = true;
                }
            }
        }

        [XmlIgnore]
        public bool EventStatusSpecified => ItemsSpecified && EventStatus != null;

        [XmlIgnore]
        public DataOperandType ScreenControl
        {
            get
            {
                if (ItemsSpecified && ItemsElementName != null)
                {
                    var screenInd = Array.FindIndex(ItemsElementName, n => n == ItemsChoiceType3.ScreenControl);
                    if (screenInd >= 0)
                        return Items[screenInd] as DataOperandType;
                    else
                        return null;
                }

                return null;
            }

            set
            {
                if (ItemsSpecified)
                {
                    var nonScreen = Items.Where(i => !(i is DataOperandType)).ToList();
                    nonScreen.Add(value);
                    Items = nonScreen.ToArray();
                }
                else
                {
                    Items = new CobolObjectType[] { value };
                    ItemsSpecified = true;
                }
            }
        }

        [XmlIgnore]
        public bool ScreenControlSpecified => ItemsSpecified && ScreenControl != null;

        [XmlIgnore]
        public NumericSignType NumericSign
        {
            get
            {
                return ItemsSpecified ? Items.FirstOrDefault(i => i is NumericSignType) as NumericSignType : null;
            }

            set
            {
                if (ItemsSpecified)
                {
                    var nonNumeric = Items.Where(i => !(i is NumericSignType)).ToList();
                    nonNumeric.Add(value);
                    Items = nonNumeric.ToArray();
                }
                else
                {
                    Items = new CobolObjectType[] { value };
                    ItemsSpecified = true;
                }
            }
        }

        [XmlIgnore]
        public bool NumericSignSpecified => ItemsSpecified && Items.Any(i => i is NumericSignType);

        [XmlIgnore]
        internal IDictionary<string, SpecialNamesEnum> SpecialNamedDataItems { get; private set; }

        internal override void Initialize(ASTMObjectType parent, CobolComponent quadaNo, CobolStructType containingStruct)
        {
            SpecialNamedDataItems = new Dictionary<string, SpecialNamesEnum>();

            if (ChartStatusSpecified && !SpecialNamedDataItems.ContainsKey(ChartStatus.CIDRef))
                SpecialNamedDataItems.Add(ChartStatus.CIDRef, SpecialNamesEnum.ChartStatus); //CHART STATUS
            if (CrtStatusSpecified && !SpecialNamedDataItems.ContainsKey(CrtStatus.CIDRef))
                SpecialNamedDataItems.Add(CrtStatus.CIDRef, SpecialNamesEnum.CrtStatus); //CRT STATUS
            if (CursorSpecified && !SpecialNamedDataItems.ContainsKey(Cursor.CIDRef))
                SpecialNamedDataItems.Add(Cursor.CIDRef, SpecialNamesEnum.Cursor); // CURSOR
            if (EventStatusSpecified && !SpecialNamedDataItems.ContainsKey(EventStatus.CIDRef))
                SpecialNamedDataItems.Add(EventStatus.CIDRef, SpecialNamesEnum.EventStatus); //EVENT_STATUS
            if (ScreenControlSpecified && !SpecialNamedDataItems.ContainsKey(ScreenControl.CIDRef))
                SpecialNamedDataItems.Add(ScreenControl.CIDRef, SpecialNamesEnum.ScreenControl); // SCREEN CONTROL

            base.Initialize(parent, quadaNo, containingStruct);
        }

        public bool HasEntries()
        {
            return (AlphabetsSpecified
                || CallConventionsSpecified
                || ClassesSpecified
                || (ChartStatusSpecified && ChartStatus.LineSpecified)
                || (ConsoleSpecified && Console.LineSpecified)
                || (CrtStatusSpecified && CrtStatus.LineSpecified)
                || (CurrencySpecified && Currency.LineSpecified)
                || (CursorSpecified && Cursor.LineSpecified)
                || (DecimalpointSpecified && Decimalpoint.LineSpecified)
                || (EventStatusSpecified && EventStatus.LineSpecified)
                || (ScreenControlSpecified && ScreenControl.LineSpecified)
                || (NumericSignSpecified && NumericSign.LineSpecified)
                || SwitchesSpecified
                || SymbolicCharactersSpecified);
        }

        public CobolObjectType LastEntry
        {
            get
            {
                if (_lastEntry == null)
                {
                    var line = LineNum();
                    var column = ColumnNum();
                    if (CurrencySpecified && Currency.IsAfter(line, column))
                    {
                        _lastEntry = Currency;
                        line = Currency.LineNum();
                        column = Currency.ColumnNum();
                    }

                    if (DecimalpointSpecified && Decimalpoint.IsAfter(line, column))
                    {
                        _lastEntry = Decimalpoint;
                        line = Decimalpoint.LineNum();
                        column = Decimalpoint.ColumnNum();
                    }

                    if (ConsoleSpecified && Console.IsAfter(line, column))
                    {
                        _lastEntry = Console;
                        line = Console.LineNum();
                        column = Console.ColumnNum();
                    }

                    if (CursorSpecified && Cursor.IsAfter(line, column))
                    {
                        _lastEntry = Cursor;
                        line = Cursor.LineNum();
                        column = Cursor.ColumnNum();
                    }

                    if (CrtStatusSpecified && CrtStatus.IsAfter(line, column))
                    {
                        _lastEntry = CrtStatus;
                        line = CrtStatus.LineNum();
                        column = CrtStatus.ColumnNum();
                    }

                    if (ChartStatusSpecified && ChartStatus.IsAfter(line, column))
                    {
                        _lastEntry = ChartStatus;
                        line = ChartStatus.LineNum();
                        column = ChartStatus.ColumnNum();
                    }

                    if (EventStatusSpecified && EventStatus.IsAfter(line, column))
                    {
                        _lastEntry = EventStatus;
                        line = EventStatus.LineNum();
                        column = EventStatus.ColumnNum();
                    }

                    if (ScreenControlSpecified && ScreenControl.IsAfter(line, column))
                    {
                        _lastEntry = ScreenControl;
                        line = ScreenControl.LineNum();
                        column = ScreenControl.ColumnNum();
                    }

                    if (NumericSignSpecified && NumericSign.IsAfter(line, column))
                    {
                        _lastEntry = NumericSign;
                        line = NumericSign.LineNum();
                        column = NumericSign.ColumnNum();
                    }

                    if (SwitchesSpecified)
                    {
                        var lastSwitch = CobolObjectType.LastAfter(Switches, line, column);
                        if (lastSwitch != null)
                        {
                            _lastEntry = lastSwitch;
                            line = lastSwitch.LineNum();
                            column = lastSwitch.ColumnNum();
                        }
                    }

                    if (AlphabetsSpecified)
                    {
                        var lastAlphabet = CobolObjectType.LastAfter(Alphabets, line, column);
                        if (lastAlphabet != null)
                        {
                            _lastEntry = lastAlphabet;
                            line = lastAlphabet.LineNum();
                            column = lastAlphabet.ColumnNum();
                        }
                    }

                    if (SymbolicCharactersSpecified)
                    {
                        var lastSymbolic = CobolObjectType.LastAfter(SymbolicCharacters, line, column);
                        if (lastSymbolic != null)
                        {
                            _lastEntry = lastSymbolic;
                            line = lastSymbolic.LineNum();
                            column = lastSymbolic.ColumnNum();
                        }
                    }

                    if (ClassesSpecified)
                    {
                        var lastClass = CobolObjectType.LastAfter(Classes, line, column);
                        if (lastClass != null)
                        {
                            _lastEntry = lastClass;
                            line = lastClass.LineNum();
                            column = lastClass.ColumnNum();
                        }
                    }

                    if (CallConventionsSpecified)
                    {
                        var lastCallConv = CobolObjectType.LastAfter(CallConventions, line, column);
                        if (lastCallConv != null)
                        {
                            _lastEntry = lastCallConv;
                            line = lastCallConv.LineNum();
                            column = lastCallConv.ColumnNum();
                        }
                    }
                }

                return _lastEntry;
            }
        }
    }
}
