/*
 * Builds the model of one screen control from its parsed screen item. It assigns an id and a
 * sequence number, takes its rectangle and cell sizes from the screen, and reads the title, color,
 * font, menu and transfer item. It then resolves its handler procedures and copies styles and
 * properties. Make creates a control from a control item through the shared constructor, after
 * which grid and frame items get their extra properties. Exception, before and after handlers are
 * searched for through the chain of parent items when the control sets no start, and each resolved
 * pair is also kept as one "start_thru_end" string.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows;

namespace QuabeVex.Modernization.IxsalioGen
{
    /// <summary>
    /// Converted model of one Solbenor screen control: id, geometry, colours, font, data binding and the
    /// event, exception, before and after procedures, the last three inherited from enclosing
    /// screen items when the control gives none.
    /// </summary>
    [Serializable]
    [DebuggerDisplay("{Description}")]
    public class SolbenorScreenControl : BasicScreenControl
    {
        // control options
        public string Id { get; private set; }
        public SourceStringValue Title { get; set; }
        public SourcedNumericValue SolbenorColor { get; set; }

        // special control values
        public bool FirstEntryField { get; set; }
        public bool LastEntryField { get; set; }
        public SourcedNumericValue SolbenorFillColor { get; set; }
        public SourcedNumericValue SolbenorHighColor { get; set; }
        public SourcedNumericValue SolbenorLowColor { get; set; }
        public SourcedNumericValue SolbenorHeadingColor { get; set; }
        public SourcedNumericValue SolbenorHeadingDividerColor { get; set; }
        public SourcedNumericValue SolbenorDividerColor { get; set; }
        public SourcedNumericValue SolbenorFillPercent { get; set; }
        public SourcedNumericValue SolbenorNumRows { get; set; }
        public SourcedNumericValue SolbenorCursorColor { get; set; }
        public SourcedNumericValue SolbenorCursorFrameWidth { get; set; }

        public Size SolbenorBorderCellSize { get; set; }
        public SolbenorRect ControlRect { get; set; }
        public string SolbenorFontName { get; set; }
        public string SolbenorMenuHandle { get; set; }

        /// <summary>
        /// This is the parsed item the control was built from, kept out of the serialized form.
        /// </summary>
        [NonSerialized]
        public ScreenGenericItemType ControlDataItem;

        /// <summary>
        /// This holds the start procedure text, or "start_thru_end" when an end is given too; it is
        /// null when no event start is set.
        /// </summary>
        public string EventProc { get; set; }
        public ProcedureReferenceType EventStartProc { get; set; }
        public ProcedureReferenceType EventEndProc { get; set; }

        public string ExceptionProc { get; set; }
        public ProcedureReferenceType ExceptionStartProc { get; set; }
        public ProcedureReferenceType ExceptionEndProc { get; set; }

        public string BeforeProc { get; set; }
        public ProcedureReferenceType BeforeStartProc { get; set; }
        public ProcedureReferenceType BeforeEndProc { get; set; }

        public string AfterProc { get; set; }
        public ProcedureReferenceType AfterStartProc { get; set; }
        public ProcedureReferenceType AfterEndProc { get; set; }

        /// <summary>
        /// This is the count of controls already on the screen when this one was built.
        /// </summary>
        public int Sequence { get; set; }
        public int ScreenItemIndex { get; private set; }

        /// <summary>
        /// These checks guard the FullName methods below, which return null instead of
        /// dereferencing a missing reference.
        /// </summary>
        public bool HasExceptionStartProc { get { return ExceptionStartProc != null; } }
        public bool HasExceptionEndProc { get { return ExceptionEndProc != null; } }

        public bool HasEventStartProc { get { return EventStartProc != null; } }
        public bool HasEventEndProc { get { return EventEndProc != null; } }

        public bool HasBeforeStartProc { get { return BeforeStartProc != null; } }
        public bool HasBeforeEndProc { get { return BeforeEndProc != null; } }

        public bool HasAfterStartProc { get { return AfterStartProc != null; } }
        public bool HasAfterEndProc { get { return AfterEndProc != null; } }

        /// <summary>
        /// Resolves the reference through Procedure() and returns its full name, or null when the
        /// constructor resolved no exception start.
        /// </summary>
        public String ExceptionStartFullName()
        {
            if (HasExceptionStartProc)
                return ExceptionStartProc.Procedure().FullName;
            return null;
        }

        public String ExceptionEndFullName()
        {
            if (HasExceptionEndProc)
                return ExceptionEndProc.Procedure().FullName;
            return null;
        }

        public String EventStartFullName()
        {
            if (HasEventStartProc)
                return EventStartProc.Procedure().FullName;
            return null;
        }

        public String EventEndFullName()
        {
            if (HasEventEndProc)
                return EventEndProc.Procedure().FullName;
            return null;
        }

        public String BeforeStartFullName()
        {
            if (HasBeforeStartProc)
                return BeforeStartProc.Procedure().FullName;
            return null;
        }

        public String BeforeEndFullName()
        {
            if (HasBeforeEndProc)
                return BeforeEndProc.Procedure().FullName;
            return null;
        }

        public String AfterStartFullName()
        {
            if (HasAfterStartProc)
                return AfterStartProc.Procedure().FullName;
            return null;
        }

        public String AfterEndFullName()
        {
            if (HasAfterEndProc)
                return AfterEndProc.Procedure().FullName;
            return null;
        }

        /// <summary>
        /// Reads the first value stored under the exception-value key, which the constructor fills
        /// through MapToValues; it is null when the control gave no such property.
        /// </summary>
        public string ExceptionValue
        {
            get
            {
                if (ControlProperties.ContainsKey(ItemsChoiceType2.Exceptionvalue.ToString()))
                    return ControlProperties[ItemsChoiceType2.Exceptionvalue.ToString()][0];
                else
                    return null;
            }
        }

        public string TerminationValue
        {
            get
            {
                if (ControlProperties.ContainsKey(ItemsChoiceType2.Terminationvalue.ToString()))
                    return ControlProperties[ItemsChoiceType2.Terminationvalue.ToString()][0];
                else
                    return null;
            }
        }

        /// <summary>
        /// Returns null when the item has no properties or lacks this one. Otherwise CobolText
        /// always holds the operand's text, while Value and ValueSource are filled only for a
        /// literal that parses or for a data item. Only the first matching property counts.
        /// </summary>
        public SourcedNumericValue GetControlPropertyNumericValue(ScreenGenericItemType cntrl, ItemsChoiceType2 property)
        {
            SourcedNumericValue ret = null;
            if (cntrl.ControlProperties != null)
            {
                ControlPropertyTuple tuple = cntrl.ControlProperties.PropertyMap.FirstOrDefault(T => T.PropertyType == property);
                if (tuple != null)
                {
                    ret = new SourcedNumericValue();
                    ret.CobolText = tuple.PropertyOp.ToCobolText();
                    double iv;
                    // A literal that parses as a number is taken as it is and marked as Literal.
                    if (tuple.PropertyOp is IStaticValueOperandType ivop && ivop.TryParse(out iv))
                    {
                        ret.Value = iv;
                        ret.ValueSource = SourcedValue.ValueSources.Literal;
                    }
                    else if (tuple.PropertyOp is DataOperandType dop)
                    {
                        // For a data reference, the declared item's initial value is used when it
                        // has one, and the source records whether the item is marked as modified.
                        // Any other declaration leaves only CobolText.
                        IDataDeclaration dcl = dop.FindDefinition();
                        if (dcl is DataItemType item)
                        {
                            if (item.HasInitialValue(out iv))
                                ret.Value = iv;
                            if (item.ModifiedSpecified && item.Modified)
                                ret.ValueSource = SourcedValue.ValueSources.DataItem;
                            else
                                ret.ValueSource = SourcedValue.ValueSources.UnmodifiedDataItem;
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Uses the same lookup as the numeric version, but a literal is taken as its static string
        /// instead of being parsed.
        /// </summary>
        public SourceStringValue GetControlPropertyStringValue(ScreenGenericItemType cntrl, ItemsChoiceType2 property)
        {
            SourceStringValue ret = null;
            if (cntrl.ControlProperties != null)
            {
                ControlPropertyTuple tuple = cntrl.ControlProperties.PropertyMap.FirstOrDefault(T => T.PropertyType == property);
                if (tuple != null)
                {
                    ret = new SourceStringValue();
                    ret.CobolText = tuple.PropertyOp.ToCobolText();
                    string iv;
                    if (tuple.PropertyOp is IStaticValueOperandType ivop && ivop.GetStaticValue(out iv))
                    {
                        ret.Value = iv;
                        ret.ValueSource = SourcedValue.ValueSources.Literal;
                    }
                    else if (tuple.PropertyOp is DataOperandType dop)
                    {
                        IDataDeclaration dcl = dop.FindDefinition();
                        if (dcl is DataItemType item)
                        {
                            if (item.HasInitialValue(out iv))
                                ret.Value = iv;
                            if (item.ModifiedSpecified && item.Modified)
                                ret.ValueSource = SourcedValue.ValueSources.DataItem;
                            else
                                ret.ValueSource = SourcedValue.ValueSources.UnmodifiedDataItem;
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Only status bars get a subclass; every other type, listed or not, becomes a plain
        /// SolbenorScreenControl.
        /// </summary>
        public static SolbenorScreenControl Make(LegacyScreenDefinition scnDef, ControlDataItemType cntrl, bool referenced)
        {
            // Every branch goes through the control-item constructor, so grid and frame properties
            // are read for those types as well.
            SolbenorScreenControl ret;
            switch (cntrl.ControlType)
            {
                case ControlTypeEnumType.statusbar:
                    ret = new SolbenorStatusBarControl(scnDef, cntrl, referenced);
                    break;
                case ControlTypeEnumType.activex:
                case ControlTypeEnumType.bar:
                case ControlTypeEnumType.bitmap:
                case ControlTypeEnumType.checkbox:
                case ControlTypeEnumType.combobox:
                case ControlTypeEnumType.dateentry:
                case ControlTypeEnumType.entryfield:
                case ControlTypeEnumType.frame:
                case ControlTypeEnumType.grid:
                case ControlTypeEnumType.label:
                case ControlTypeEnumType.listbox:
                case ControlTypeEnumType.net:
                case ControlTypeEnumType.pushbutton:
                case ControlTypeEnumType.radiobutton:
                case ControlTypeEnumType.scrollbar:
                case ControlTypeEnumType.tabcontrol:
                case ControlTypeEnumType.treeview:
                case ControlTypeEnumType.webbrowser:
                    ret = new SolbenorScreenControl(scnDef, cntrl, referenced);
                    break;
                default:
                    ret = new SolbenorScreenControl(scnDef, cntrl, referenced);
                    break;
            }
            return ret;
        }

        /// <summary>
        /// The steps run in this order: id, sequence and geometry, then title, color, font, menu
        /// and transfer item, then handlers, styles and properties.
        /// </summary>
        public SolbenorScreenControl(LegacyScreenDefinition scnDef, ScreenGenericItemType cntrl, ControlTypeEnumType cntrlType, bool referenced) : base(scnDef, cntrl, cntrl.UniquelyNamed(), cntrlType, referenced)
        {
            // Without a CID, the id is the type name plus the number of controls already on the
            // screen, e.g. "pushbutton3" when three exist.
            if (cntrl.CID == null)
                Id = cntrlType.ToString() + scnDef.SolbenorScreenControls.Count.ToString();
            else
                Id = cntrl.CID;

            ControlDataItem = cntrl;

            Sequence = Screen.SolbenorScreenControls.Count;

            ScreenItemIndex = cntrl.ScreenItemIndex;

            InitializePositionAndSize(cntrl);

            Title = GetInitialTitleValue(cntrl);
            SolbenorColor = GetInitialColorValue(cntrl);
            InitializeFont(cntrl);
            InitializeMenuHandle(cntrl);

            InitializeUsing(cntrl);

            // Event handlers come only from the control itself, never from its parents.
            if (cntrl.EventStartSpecified)
                EventStartProc = cntrl.EventStart;
            if (cntrl.EventEndSpecified)
                EventEndProc = cntrl.EventEnd;

            // Start A with end B gives "A_thru_B". An end with no start still sets EventEndProc
            // but leaves EventProc null.
            if (EventStartProc == null)
                EventProc = null;
            else
            {
                EventProc = EventStartProc.ToCobolText();
                if (EventEndProc != null)
                    EventProc += "_thru_" + EventEndProc.ToCobolText();
            }

            // Bitmaps, labels and frames get no exception, before or after handlers, so their Has
            // checks stay false.
            if (Type != ControlTypeEnumType.bitmap &&
                Type != ControlTypeEnumType.label &&
                Type != ControlTypeEnumType.frame)
            {
                // A start set on the control takes the control's own end; an inherited start
                // brings the end from the same ancestor that supplied it.
                if (cntrl.ExceptionStartSpecified)
                {
                    ExceptionStartProc = cntrl.ExceptionStart;
                    if (cntrl.ExceptionEndSpecified)
                        ExceptionEndProc = cntrl.ExceptionEnd;
                }
                else
                {
                    // Walks up the parents until one supplies a start. par then stays on that
                    // ancestor, or becomes null when the chain ends or reaches a parent that isn't
                    // a screen item. An end set on the control itself is ignored on this path.
                    ScreenGenericItemType par = (ScreenGenericItemType)cntrl.Parent;
                    while (ExceptionStartProc == null && par != null)
                    {
                        if (par.ExceptionStartSpecified)
                            ExceptionStartProc = par.ExceptionStart;
                        else
                            par = par.Parent as ScreenGenericItemType;
                    }
                    // The end comes only from the ancestor that gave the start; when no start was
                    // found, par is null and no end is set.
                    if (par != null && par.ExceptionEndSpecified)
                        ExceptionEndProc = par.ExceptionEnd;
                }

                if (ExceptionStartProc == null)
                    ExceptionProc = null;
                else
                {
                    // Uses the same text form as EventProc, e.g. "A_thru_B".
                    ExceptionProc = ExceptionStartProc.ToCobolText();
                    if (ExceptionEndProc != null)
                        ExceptionProc += "_thru_" + ExceptionEndProc.ToCobolText();
                }

                // As for exceptions, a start on the control itself also takes the control's own
                // end.
                if (cntrl.BeforeStartSpecified)
                {
                    BeforeStartProc = cntrl.BeforeStart;
                    if (cntrl.BeforeEndSpecified)
                        BeforeEndProc = cntrl.BeforeEnd;
                }
                else
                {
                    // The parent walk and the rule of taking the end from the same ancestor work
                    // just as they do for exceptions.
                    ScreenGenericItemType par = (ScreenGenericItemType)cntrl.Parent;
                    while (BeforeStartProc == null && par != null)
                    {
                        if (par.BeforeStartSpecified)
                            BeforeStartProc = par.BeforeStart;
                        else
                            par = par.Parent as ScreenGenericItemType;
                    }
                    if (par != null && par.BeforeEndSpecified)
                    {
                        BeforeEndProc = par.BeforeEnd;
                    }
                }

                if (BeforeStartProc == null)
                    BeforeProc = null;
                else
                {
                    BeforeProc = BeforeStartProc.ToCobolText();
                    if (BeforeEndProc != null)
                        BeforeProc += "_thru_" + BeforeEndProc.ToCobolText();
                }

                // After handlers follow the same rule of own-or-inherited start and matching end
                // as exceptions and before handlers.
                if (cntrl.AfterStartSpecified)
                {
                    AfterStartProc = cntrl.AfterStart;
                    if (cntrl.AfterEndSpecified)
                        AfterEndProc = cntrl.AfterEnd;
                }
                else
                {
                    ScreenGenericItemType par = (ScreenGenericItemType)cntrl.Parent;
                    while (AfterStartProc == null && par != null)
                    {
                        if (par.AfterStartSpecified)
                            AfterStartProc = par.AfterStart;
                        else
                            par = par.Parent as ScreenGenericItemType;
                    }
                    if (par != null && par.AfterEndSpecified)
                    {
                        AfterEndProc = par.AfterEnd;
                    }
                }

                if (AfterStartProc == null)
                    AfterProc = null;
                else
                {
                    AfterProc = AfterStartProc.ToCobolText();
                    if (AfterEndProc != null)
                        AfterProc += "_thru_" + AfterEndProc.ToCobolText();
                }
            }

            // Each style name is stored as both key and value.
            if (cntrl.StyleSpecified && cntrl.Style.ItemsElementName != null)
                foreach (ItemsChoiceType1 s in cntrl.Style.ItemsElementName)
                {
                    string option = s.ToString();
                    ControlStyles.Add(s.ToString(), option);
                }
            // These flags are stored under their option names, with the flag's value as text.
            if (cntrl.AUTOSpecified)
                ControlStyles.Add(ItemsChoiceType1.AutoTerminate.ToString(), cntrl.AUTO.ToString());
            if (cntrl.SECURESpecified)
                ControlStyles.Add(ItemsChoiceType1.Secure.ToString(), cntrl.SECURE.ToString());
            if (cntrl.REVERSESpecified)
                ControlStyles.Add(AcceptDisplayWithEnumType.REVERSE.ToString(), cntrl.REVERSE.ToString());

            // Properties are copied into ControlProperties only when there is at least one;
            // ExceptionValue and TerminationValue then read them there.
            if (cntrl.ControlPropertiesSpecified && cntrl.ControlProperties.PropertyMap.Count > 0)
                cntrl.ControlProperties.MapToValues(ControlProperties);
        }

        /// <summary>
        /// Runs the shared constructor first, then reads properties for grids and frames; each
        /// stays null when the item lacks it.
        /// </summary>
        public SolbenorScreenControl(LegacyScreenDefinition scnDef, ControlDataItemType cntrl, bool referenced) : this(scnDef, cntrl, cntrl.ControlType, referenced)
        {
            if (cntrl.ControlType == ControlTypeEnumType.grid)
            {
                SolbenorHeadingColor = GetControlPropertyNumericValue(cntrl, ItemsChoiceType2.Headingcolor);
                SolbenorDividerColor = GetControlPropertyNumericValue(cntrl, ItemsChoiceType2.Dividercolor);
                SolbenorHeadingDividerColor = GetControlPropertyNumericValue(cntrl, ItemsChoiceType2.Headingdividercolor);
                SolbenorNumRows = GetControlPropertyNumericValue(cntrl, ItemsChoiceType2.Numrows);
                SolbenorCursorColor = GetControlPropertyNumericValue(cntrl, ItemsChoiceType2.Cursorcolor);
                SolbenorCursorFrameWidth = GetControlPropertyNumericValue(cntrl, ItemsChoiceType2.Cursorframewidth);
            }

            if (cntrl.ControlType == ControlTypeEnumType.frame)
            {
                SolbenorFillColor = GetControlPropertyNumericValue(cntrl, ItemsChoiceType2.Fillcolor);
                SolbenorHighColor = GetControlPropertyNumericValue(cntrl, ItemsChoiceType2.Highcolor);
                SolbenorLowColor = GetControlPropertyNumericValue(cntrl, ItemsChoiceType2.Lowcolor);
                SolbenorFillPercent = GetControlPropertyNumericValue(cntrl, ItemsChoiceType2.Fillpercent);
            }
        }

        private void InitializePositionAndSize(ScreenGenericItemType cntrl)
        {
            // The last control already on the screen supplies the reference rectangle; for the
            // first control it stays null.
            SolbenorRect referenceRect = null;
            if (Screen.SolbenorScreenControls != null && Screen.SolbenorScreenControls.Count > 0)
            {
                SolbenorScreenControl lastctrl = Screen.SolbenorScreenControls.Last();
                if (lastctrl != null)
                    referenceRect = lastctrl.ControlRect;
            }

            // An item that already has a rectangle keeps it; only a missing one is built, with the
            // reference passed in.
            if (cntrl.Rectangle == null)
                cntrl.MakeSolbenorRectangle(referenceRect);

            // ControlRect is the same object as the item's rectangle, so the cell-size copy below
            // changes both.
            ControlRect = cntrl.Rectangle;
            // Cell sizes come from the window rectangle, so that cell and pixel conversions give
            // numbers rather than NaN.
            ControlRect.CopyCellSizeFrom(Screen.SolbenorWindowRect);
        }

        private void InitializeUsing(ScreenGenericItemType cntrl)
        {
            // Only a transfer item that is a data reference sets Using; any other kind leaves the
            // inherited Using untouched.
            if (cntrl.TransferSpecified)
            {
                if (cntrl.TransferItem is DataOperandType)
                {
                    Using = cntrl.TransferItem.ToCobolText();
                    try
                    {
                        UsingCobolDataClass = cntrl.TransferItem.CobolDataClass();
                        UsingCobolDataSize = cntrl.TransferItem.CobolDataSize();
                    }
                    catch (Exception)
                    {
                        // If the class or size lookup throws, the transfer is treated as
                        // alphanumeric with size 10.
                        UsingCobolDataClass = CobolDataClassEnum.Alphanumeric;
                        UsingCobolDataSize = 10;
                    }
                }
            }
        }

        public SourceStringValue GetInitialTitleValue(ScreenGenericItemType cntrl)
        {
            return SourceStringValue.GetStringValue(cntrl.Title, cntrl.TitleSpecified);
        }

        /// <summary>
        /// The control's own color comes first, then the screen's color if it has one. Otherwise
        /// the control's unset color is passed on with its flag false.
        /// </summary>
        static SourcedNumericValue GetInitialColorValue(ScreenGenericItemType cntrl)
        {
            if (!cntrl.ColorSpecified)
                if (cntrl.Screen.ColorSpecified)
                    return SourcedNumericValue.GetNumericValue(cntrl.Screen.Color, cntrl.Screen.ColorSpecified);
            return SourcedNumericValue.GetNumericValue(cntrl.Color, cntrl.ColorSpecified);
        }

        private void InitializeFont(ScreenGenericItemType cntrl)
        {
            // This is reset first, so only a font given as a data reference leaves a name, as its
            // COBOL text; a font given any other way leaves it null.
            SolbenorFontName = null;
            if (cntrl.FontSpecified)
            {
                if (cntrl.Font is DataOperandType)
                {
                    string acufont = cntrl.Font.ToCobolText();
                    SolbenorFontName = acufont;
                }
            }
        }

        private void InitializeMenuHandle(ScreenGenericItemType cntrl)
        {
            // As with the font, only a menu given as a data reference is recorded, as its COBOL
            // text.
            SolbenorMenuHandle = null;
            if (cntrl.MenuSpecified)
            {
                if (cntrl.Menu is DataOperandType)
                {
                    string acumenu = cntrl.Menu.ToCobolText();
                    SolbenorMenuHandle = acumenu;
                }
            }
        }
    }
}
