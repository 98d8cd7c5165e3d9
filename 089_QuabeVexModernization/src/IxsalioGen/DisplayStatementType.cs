namespace QuabeVex.Modernization.IxsalioGen
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    /// <summary>
    /// Converts a Cobol display into a screen
    /// </summary>
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    [Serializable()]
    [Description("Display Statement")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class DisplayStatementType : StatementType, IImperativeStatement, IConditionalStatement
    {
        private WithPropertiesType _withProperties;
        private AcceptDisplayOperandsType[] _operands;
        private ProcedureReferenceType _eventStart;
        private ProcedureReferenceType _eventEnd;
        private ControlPropertiesType _controlProperties;
        private ControlStylesType _style;
        private StatementBlockType _onException;
        private StatementBlockType _notOnException;
        private int _screenSize;
        private DisplayUponEnumType _upon;
        private bool uponFieldSpecified;
        private bool _noAdvancing;
        private ControlTypeEnumType _controlType;
        private bool controlTypeFieldSpecified;
        private bool _operandsSpecified;
        private bool _eventStartSpecified;
        private bool _eventEndSpecified;
        private bool _controlPropertiesSpecified;
        private bool _styleSpecified;
        private bool _onExceptionSpecified;
        private bool _notOnExceptionSpecified;
        private bool _screenSizeSpecified;
        private bool _noAdvancingSpecified;

        [XmlIgnoreAttribute()]
        internal WithPropertiesType WithProperties
        {
            get
            {
                if (null == _withProperties)
                    _withProperties = new WithPropertiesType(this);
                return _withProperties;
            }
        }

        /// <summary>
        /// Source operands can be multiple
        /// </summary>
        public IEnumerable<OperandType> SourceOperands()
        {
            return WithProperties.GetSourceOperands();
        }

        internal bool GetPropertyValue(AcceptDisplayWithEnumType prop, out String val)
        {
            return GetPropertyValue(null, prop, out val);
        }

        internal bool GetPropertyValue(OperandType sourceOperand, AcceptDisplayWithEnumType prop, out String val)
        {
            bool success = false;
            val = "";
            OperandType operand = WithProperties.GetOperand(sourceOperand, prop);
            if (null != operand && operand is IStaticValueOperandType staticVal)
            {
                val = "";
                success = staticVal.GetStaticValue(out val);
            }
            return success;
        }

        public bool GetPropertyValue(AcceptDisplayWithEnumType prop, out double val)
        {
            return GetPropertyValue(null, prop, out val);
        }

        internal bool GetPropertyValue(OperandType sourceOperand, AcceptDisplayWithEnumType prop, out double val)
        {
            bool success = false;
            val = 0.0;
            OperandType operand = WithProperties.GetOperand(sourceOperand, prop);
            if (null != operand && operand is IStaticValueOperandType staticVal)
            {
                success = staticVal.TryParse(out val);
            }
            return success;
        }

        internal class CellSizeInfo
        {
            internal ControlTypeEnumType? ControlType = null;
            internal double Value = Double.NaN;
            internal bool ControlTypeSpecified {
                get { return ControlType.HasValue; }
            }
            internal bool ControlTypeIsEntryField
            {
                get { return ControlTypeSpecified && (ControlType == ControlTypeEnumType.entryfield); }
            }
            internal bool ControlTypeIsLabel
            {
                get { return ControlTypeSpecified && !ControlTypeIsEntryField; }
            }
            internal string FontHandleName = null;
            internal bool Separate = false;
            internal bool Overlapped = false;
        }

        internal String Font()
        {
            String font = null;
            IDataDeclaration dataDef;
            if (GetPropertyDataItemDefinition(AcceptDisplayWithEnumType.Font, out dataDef))
            {
                if (null != dataDef && dataDef is HandleDataItemType)
                {
                    font = dataDef.Name;
                }
            }
            return font;
        }

        internal String ControlFont()
        {
            String font = null;
            IDataDeclaration dataDef;
            if (GetPropertyDataItemDefinition(AcceptDisplayWithEnumType.ControlFont, out dataDef))
            {
                if (null != dataDef && dataDef is HandleDataItemType)
                {
                    font = dataDef.Name;
                }
            }
            return font;
        }


        internal bool GetPropertyDataItemOperand(AcceptDisplayWithEnumType withType, out DataOperandType dataItem)
        {
            bool success = false;
            dataItem = null;
            OperandType gotOperand = WithProperties.GetOperand(withType);
            if (null != gotOperand)
            {
                success = true; // Defined
                if (gotOperand != null && gotOperand is DataOperandType dataOperand)
                {
                    dataItem = dataOperand;
                }
            }
            return success;
        }


        /// <summary>
        /// Gets the definition of the data item given for a property
        /// </summary>
        public bool GetPropertyDataItemDefinition(AcceptDisplayWithEnumType withType, out IDataDeclaration dataDef)
        {
            dataDef = null;
            DataOperandType dataItem;
            bool success = GetPropertyDataItemOperand(withType, out dataItem);
            if (success && dataItem != null)
            {
                dataDef = dataItem.FindDefinition();
            }
            return success;
        }


        internal bool GetPropertyDataName(AcceptDisplayWithEnumType withType, out String dataItemName)
        {
            dataItemName = null;
            IDataDeclaration win;
            bool success = GetPropertyDataItemDefinition(withType, out win);
            if (success && win != null)
            {
                dataItemName = win.Name;
            }
            return success;
        }

        internal CellSizeInfo CellSize(CobolComponent cblCmpt)
        {
            return _cellSizeHeightOrWidth(cblCmpt, AcceptDisplayWithEnumType.CellSize);
        }

        internal CellSizeInfo CellWidth(CobolComponent cblCmpt)
        {
            return _cellSizeHeightOrWidth(cblCmpt, AcceptDisplayWithEnumType.CellWidth);
        }

        internal CellSizeInfo CellHeight(CobolComponent cblCmpt)
        {
            return _cellSizeHeightOrWidth(cblCmpt, AcceptDisplayWithEnumType.CellHeight);
        }

        internal CellSizeInfo _cellSizeHeightOrWidth(CobolComponent cblCmpt, AcceptDisplayWithEnumType withType)
        {
            CellSizeInfo cellSize = null;
            OperandType operand = WithProperties.GetOperand(withType);
            if (null != operand)
            {
                cellSize = new CellSizeInfo();
                if (operand is DataOperandType dataOperand)
                {
                    IDataDeclaration dataDef = dataOperand.FindDefinition();
                    if (dataDef != null && dataDef is HandleDataItemType)
                    {
                        cellSize.FontHandleName = dataDef.Name;
                    }

                    foreach (AcceptDisplayOperandsType operands in this.Operands)
                    {
                        if (operands.WithSpecified)
                        {
                            foreach (AcceptDisplayWithClauseType wc in operands.With)
                            {
                                if (wc.WithType == withType)
                                {
                                    if (wc.ControlTypeSpecified)
                                    {
                                        cellSize.ControlType = wc.ControlType;
                                    }
                                    if (wc.OverlappedSpecified)
                                    {
                                        cellSize.Overlapped = wc.Overlapped;
                                    }
                                    if (wc.SeparateSpecified)
                                    {
                                        cellSize.Separate = wc.Separate;
                                    }

                                    break;
                                }
                            }
                        }
                    }
                }
                else if (operand != null && operand is IStaticValueOperandType staticValue)
                {
                    cellSize.Value = Double.NaN;
                    if (staticValue.TryParse(out double parsedValue))
                    {
                        cellSize.Value = parsedValue;
                    }
                }
            }
            return cellSize;
        }

        /// <summary>
        /// Gets the window handle
        /// </summary>
        public bool DisplaysUponWindow(out String windowHandleId)
        {
            bool success = false;
            windowHandleId = "";
            DataOperandType handleDataItem;
            switch (Upon)
            {
                case DisplayUponEnumType.Box:
                case DisplayUponEnumType.FloatingWindow:
                case DisplayUponEnumType.Line:
                case DisplayUponEnumType.Window:
                    handleDataItem = WindowHandleDataOperand();
                    if (handleDataItem != null)
                    {
                        windowHandleId = handleDataItem.CIDRef;
                        success = true;
                    }
                    else
                    {
                        windowHandleId = FakeHandleId;
                    }
                    break;
                case DisplayUponEnumType.IndependentWindow:
                case DisplayUponEnumType.InitialWindow:
                case DisplayUponEnumType.StandardWindow:
                    if (WindowHandleDataOperand() is DataOperandType handleOperand)
                    {
                        windowHandleId = handleOperand.CIDRef;
                        success = true;
                    }
                    else
                    {
                        windowHandleId = Upon.ToString();
                    }
                    break;
                case DisplayUponEnumType.ToolBar:
                    handleDataItem = WindowHandleDataOperand();
                    success = false; // Not supported
                    if (handleDataItem != null)
                    {
                        windowHandleId = handleDataItem.CIDRef;
                    }
                    break;
                case DisplayUponEnumType.Control:
                case DisplayUponEnumType.UponHandle:
                case DisplayUponEnumType.ScreenName:
                    IEnumerable<OperandType> screenOperands = SourceOperands();
                    if (screenOperands.Any())
                    {
                        DataOperandType screenData = HandleDataOperand(screenOperands.First());
                        if (screenData != null)
                        {
                            windowHandleId = screenData.CIDRef;
                            success = true;
                        }
                    }
                    break;
                case DisplayUponEnumType.CRT:
                case DisplayUponEnumType.CONSOLE:
                case DisplayUponEnumType.OMITTED:
                    IEnumerable<OperandType> sources = SourceOperands();
                    if (sources.Count() > 0)
                    {
                        OperandType opr = WithProperties.GetOperand(sources.First(), AcceptDisplayWithEnumType.Upon);
                        if (opr != null)
                        {
                            if (opr is DataOperandType oprData)
                            {
                                windowHandleId = oprData.CIDRef;
                                success = true;
                            }
                        }
                        else
                        {
                            windowHandleId = FakeHandleId;
                        }
                    }
                    break;
                case DisplayUponEnumType.ARGUMENTNUMBER:
                    if (UponSpecified)
                    {
                        IEnumerable<OperandType> sourcesA = SourceOperands();
                        if (sourcesA.Count() > 0)
                        {
                            OperandType opr = WithProperties.GetOperand(sourcesA.First(), AcceptDisplayWithEnumType.Upon);
                            if (opr != null)
                            {
                                if (opr is DataOperandType oprData)
                                {
                                    windowHandleId = oprData.CIDRef;
                                    success = true;
                                }
                            }
                            else
                            {
                                windowHandleId = FakeHandleId;
                            }
                        }
                    }
                    break;
            }

            return success;
        }

        /// <summary>
        /// Returns a fake upon handle id
        /// </summary>
        public String FakeHandleId
        {
            get
            {
                String fromUpon = Upon.ToString().Split(new char[] { '.' }).LastOrDefault();
                return "_" + fromUpon + "_" + LineNum().ToString() + "_" + ColumnNum().ToString() + "_";
            }
        }

        /// <summary>
        /// Gets the window title from a Show window statement
        /// </summary>
        public String WindowTitleFromDisplay
        {
            get
            {
                String title;
                title = GetPropertyValue(AcceptDisplayWithEnumType.Title, out title) ? title : String.Empty;
                return title;
            }
        }

        public DataOperandType WindowHandleDataOperand()
        {
            DataOperandType handleDataItem = null;
            if (Upon == DisplayUponEnumType.StandardWindow ||
                Upon == DisplayUponEnumType.IndependentWindow ||
                Upon == DisplayUponEnumType.InitialWindow ||
                Upon == DisplayUponEnumType.FloatingWindow ||
                Upon == DisplayUponEnumType.Window ||
                Upon == DisplayUponEnumType.ToolBar)
            {
                handleDataItem = HandleDataOperand(null);
            }
            return handleDataItem;
        }

        public DataOperandType WindowHandleDataOperand(OperandType sourceOperand)
        {
            DataOperandType handleDataItem = null;
            if (Upon == DisplayUponEnumType.ScreenName ||
                Upon == DisplayUponEnumType.UponHandle ||
                Upon == DisplayUponEnumType.Control)
            {
                handleDataItem = HandleDataOperand(sourceOperand);
            }
            return handleDataItem;
        }

        public DataOperandType HandleDataOperand(OperandType sourceOperand)
        {
            DataOperandType dataItem = null;
            OperandType oprnd = WithProperties.GetOperand(sourceOperand, AcceptDisplayWithEnumType.Handle);
            if (oprnd is DataOperandType oprndData)
            {
                dataItem = oprndData;
            }
            return dataItem;
        }


        /// <summary>
        /// Accept and Display have the same format. The name of the
        /// window to display.
        /// </summary>
        public String WindowName(OperandType sourceOperand)
        {
            String windowName = "$unknown$";
            DataOperandType data = WindowHandleDataOperand(sourceOperand);
            if (null != data)
            {
                // The definition of the handle will be a window
                IDataDeclaration win = data.FindDefinition();
                if (win != null && win is HandleDataItemType)
                {
                    windowName = win.Name;
                }
            }
            return windowName;
        }


        public DisplayUponEnumType WindowType()
        {
            return UponSpecified ? ((Upon == DisplayUponEnumType.FloatingWindow || Upon == DisplayUponEnumType.IndependentWindow || Upon == DisplayUponEnumType.InitialWindow || Upon == DisplayUponEnumType.StandardWindow || Upon == DisplayUponEnumType.Window) ? Upon : DisplayUponEnumType.FloatingWindow) : DisplayUponEnumType.FloatingWindow;
        }

        /// <summary>
        /// Gathers variable with names to be used for dynamic fields
        /// based on a name of one of the data items
        /// </summary>
        public void GatherDynamicProperties(IList<AcceptDisplayWithEnumType> dynamicProperties)
        {
            foreach (AcceptDisplayOperandsType operand in this.Operands)
            {
                if (operand.With == null) continue;
                foreach (AcceptDisplayWithClauseType prop in operand.With)
                {
                    if (prop.WithType != AcceptDisplayWithEnumType.Handle &&
                        !dynamicProperties.Contains(prop.WithType) &&
                        prop.WithOperandSpecified &&
                        prop.WithOperand is DataOperandType)
                    {
                        dynamicProperties.Add(prop.WithType);
                    }
                }
            }
        }




        internal bool DisplaysToScreen(IList<String> screenIds, out String screenId, out OperandType sourceOperand)
        {
            bool success = false;
            screenId = "";
            sourceOperand = null;
            if ((Upon == DisplayUponEnumType.UponHandle || Upon == DisplayUponEnumType.ScreenName) &&
                 OperandsSpecified)
            {
                foreach (AcceptDisplayOperandsType operand in Operands)
                {
                    sourceOperand = operand.Operand;
                    if (sourceOperand is DataOperandType sourceOperandData)
                    {
                        success = screenIds.Contains(sourceOperandData.CIDRef);
                        if (success)
                        {
                            screenId = sourceOperandData.CIDRef;
                            break;
                        }
                    }
                }
            }
            return success;
        }

        internal bool DisplaysToScreen(String screenId)
        {
            bool success = false;
            if (Upon == DisplayUponEnumType.UponHandle &&
                 OperandsSpecified)
            {
                foreach (AcceptDisplayOperandsType operand in Operands)
                {
                    OperandType sourceOperand = operand.Operand;
                    if (sourceOperand is DataOperandType sourceOperandData &&
                        screenId == sourceOperandData.CIDRef)
                    {
                        success = true;
                        break;
                    }
                }
            }
            return success;
        }

        internal void GatherPropertiesOfUIElement(IDictionary<String, ControlDataItemType> ctlProps, IDictionary<string, HandleDataItemType> winProps)
        {
            foreach (OperandType sourceOperand in SourceOperands())
            {
                IDictionary<AcceptDisplayWithEnumType, OperandReference> modifyWithProps;
                IDictionary<ItemsChoiceType2, OperandReference> modifyControlProps;
                String winName;
                HandleDataItemType window;

                window = null;
                winName = "";
                this.DisplaysUponWindow(out winName);
                DataOperandType windowHandleOperand;
                windowHandleOperand = this.WindowHandleDataOperand(sourceOperand);
                if (null != windowHandleOperand)
                {
                    IDataDeclaration tmp = windowHandleOperand.FindDefinition();
                    if (tmp != null && tmp is HandleDataItemType)
                    {
                        window = (HandleDataItemType)tmp;
                    }
                }
                if (window == null)
                {
                    if (winProps.ContainsKey(winName))
                    {
                        window = winProps[winName];
                    }
                    else
                    {
                        window = new HandleDataItemType();
                        window.Name = winName;
                        window.CID = winName;
                    }
                }
                if (!winProps.ContainsKey(winName))
                {
                    winProps.Add(winName, window);
                }
                modifyWithProps = window.ModifyWithProperties;
                modifyControlProps = window.ModifyControlProperties;

                if (this.OperandsSpecified)
                {
                    foreach (AcceptDisplayOperandsType targetOperand in this.Operands)
                    {
                        if (targetOperand.WithSpecified)
                        {
                            IList<AcceptDisplayWithClauseType> dynamicProps = new List<AcceptDisplayWithClauseType>();
                            foreach (AcceptDisplayWithClauseType wc in targetOperand.With)
                            {
                                if (wc.WithOperandSpecified &&
                                    wc.WithOperand is DataOperandType)
                                {
                                    dynamicProps.Add(wc);
                                }
                            }
                            ControlDataItemType.AddModifyWithProperties(dynamicProps, modifyWithProps, false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gathers statements from children statements
        /// </summary>
        public override void GatherStatements(IList<StatementType> stmts)
        {
            base.GatherStatements(stmts);
            if (OnExceptionSpecified)
            {
                OnException.GatherStatements(stmts);
            }
            if (NotOnExceptionSpecified)
            {
                NotOnException.GatherStatements(stmts);
            }
        }

        public IEnumerable<StatementType> FindStatementsAfter(StatementType currentStmt)
        {
            IEnumerable<StatementType> stmts = null;
            if (OnExceptionSpecified)
            {
                stmts = OnException.FindStatementsAfter(currentStmt);
            }
            if (null == stmts && NotOnExceptionSpecified)
            {
                stmts = NotOnException.FindStatementsAfter(currentStmt);
            }
            return stmts;
        }

        public IEnumerable<StatementType> FindStatementsBefore(StatementType currentStmt)
        {
            IEnumerable<StatementType> stmts = null;
            if (OnExceptionSpecified)
            {
                stmts = OnException.FindStatementsBefore(currentStmt);
            }
            if (null == stmts && NotOnExceptionSpecified)
            {
                stmts = NotOnException.FindStatementsBefore(currentStmt);
            }
            return stmts;
        }

        public bool IsaLastStatement(StatementType stmt)
        {
            bool success = false;
            if (OnExceptionSpecified)
                success = OnException.IsaLastStatement(stmt);
            if (!success && NotOnExceptionSpecified)
                success = NotOnException.IsaLastStatement(stmt);
            return success;
        }

        public DisplayStatementType()
        {
            _screenSize = 0;
            _noAdvancing = false;
        }

        [XmlElementAttribute("Operands", Form = XmlSchemaForm.Unqualified, Order = 0)]
        public AcceptDisplayOperandsType[] Operands
        {
            get { return _operands; }
            set { _operands = value; }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified, Order = 1)]
        public ProcedureReferenceType EventStart
        {
            get { return _eventStart; }
            set { _eventStart = value; }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified, Order = 2)]
        public ProcedureReferenceType EventEnd
        {
            get { return _eventEnd; }
            set { _eventEnd = value; }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified, Order = 3)]
        public ControlPropertiesType ControlProperties
        {
            get { return _controlProperties; }
            set { _controlProperties = value; }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified, Order = 4)]
        public ControlStylesType Style
        {
            get { return _style; }
            set { _style = value; }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified, Order = 5)]
        public StatementBlockType OnException
        {
            get { return _onException; }
            set { _onException = value; }
        }

        [XmlElementAttribute(Form = XmlSchemaForm.Unqualified, Order = 6)]
        public StatementBlockType NotOnException
        {
            get { return _notOnException; }
            set { _notOnException = value; }
        }

        [XmlAttributeAttribute()]
        [DefaultValueAttribute(0)]
        public int ScreenSize
        {
            get { return _screenSize; }
            set { _screenSize = value; }
        }

        [XmlAttributeAttribute()]
        public DisplayUponEnumType Upon
        {
            get { return _upon; }
            set { _upon = value; }
        }

        [XmlIgnoreAttribute()]
        public bool UponSpecified
        {
            get { return uponFieldSpecified; }
            set { uponFieldSpecified = value; }
        }

        [XmlAttributeAttribute()]
        [DefaultValueAttribute(false)]
        public bool NoAdvancing
        {
            get { return _noAdvancing; }
            set { _noAdvancing = value; }
        }

        [XmlAttributeAttribute()]
        public ControlTypeEnumType ControlType
        {
            get { return _controlType; }
            set { _controlType = value; }
        }

        [XmlIgnoreAttribute()]
        public bool ControlTypeSpecified
        {
            get { return controlTypeFieldSpecified; }
            set { controlTypeFieldSpecified = value; }
        }

        [XmlIgnoreAttribute()]
        public bool OperandsSpecified
        {
            get { return _operandsSpecified; }
            set { _operandsSpecified = value; }
        }

        [XmlIgnoreAttribute()]
        public bool EventStartSpecified
        {
            get { return _eventStartSpecified; }
            set { _eventStartSpecified = value; }
        }

        [XmlIgnoreAttribute()]
        public bool EventEndSpecified
        {
            get { return _eventEndSpecified; }
            set { _eventEndSpecified = value; }
        }

        [XmlIgnoreAttribute()]
        public bool ControlPropertiesSpecified
        {
            get { return _controlPropertiesSpecified; }
            set { _controlPropertiesSpecified = value; }
        }

        [XmlIgnoreAttribute()]
        public bool StyleSpecified
        {
            get { return _styleSpecified; }
            set { _styleSpecified = value; }
        }

        [XmlIgnoreAttribute()]
        public bool OnExceptionSpecified
        {
            get { return _onExceptionSpecified; }
            set { _onExceptionSpecified = value; }
        }

        [XmlIgnoreAttribute()]
        public bool NotOnExceptionSpecified
        {
            get { return _notOnExceptionSpecified; }
            set { _notOnExceptionSpecified = value; }
        }

        [XmlIgnoreAttribute()]
        public bool ScreenSizeSpecified
        {
            get { return _screenSizeSpecified; }
            set { _screenSizeSpecified = value; }
        }

        [XmlIgnoreAttribute()]
        public bool NoAdvancingSpecified
        {
            get { return _noAdvancingSpecified; }
            set { _noAdvancingSpecified = value; }
        }
    }
}
