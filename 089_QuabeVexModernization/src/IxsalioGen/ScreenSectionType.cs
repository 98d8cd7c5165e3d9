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
    [Description("Screen Section")]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://quabevex.com/Modernization/IxsalioGen")]

    public class ScreenSectionType : ReservedSectionType, IDataSectionType
    {
        private List<ScreenDataItemType> _topLevelScreens;
        private List<ScreenDataItemType> _allScreens;
        private IEnumerable<ControlDataItemType> _allControls;

        // map each screen ID to the IDs of the windows it may be displayed in.
        private IDictionary<string, IList<string>> _screen2Windows;

        // screen section can contain screen data items and control data items
        private DataItemType[] _dataItems;

        private bool _dataItemsSpecified;

        public override bool HasDataItems
        {
            get
            {
                return DataItemsSpecified && DataItems.Any();
            }
        }

        internal override void Initialize(ASTMObjectType parent, CobolComponent ixsalioGen, CobolStructType containingStruct)
        {
            base.Initialize(parent, ixsalioGen, containingStruct);
            MapWindow2InitDisplays((CobolModuleType)containingStruct, ixsalioGen);
        }

        [XmlIgnore]
        public List<ScreenDataItemType> TopLevelScreens
        {
            get
            {
                if (_topLevelScreens == null)
                {
                    _topLevelScreens = new List<ScreenDataItemType>();
                    if (DataItemsSpecified)
                    {
                        foreach (var t in DataItems.OfType<ScreenDataItemType>())
                        {
                            _topLevelScreens.Add(t);
                        }
                    }
                }
                return _topLevelScreens;
            }
        }

        [XmlIgnore]
        public List<ScreenDataItemType> AllScreens
        {
            get
            {
                if (_allScreens == null)
                {
                    _allScreens = new List<ScreenDataItemType>();
                    if (DataItemsSpecified)
                    {
                        foreach (var t in TopLevelScreens)
                        {
                            _allScreens.Add(t);
                            foreach (var t1 in t.SubScreens)
                            {
                                _allScreens.Add(t1);
                            }
                        }
                    }
                }
                return _allScreens;
            }
        }

        public IEnumerable<ControlDataItemType> AllControls
        {
            get
            {
                if (_allControls == null)
                {
                    _allControls = new List<ControlDataItemType>();
                    foreach (var t in AllScreens)
                    {
                        _allControls = _allControls.Union(t.Controls.OfType<ControlDataItemType>());
                    }
                    if (DataItemsSpecified)
                        _allControls = _allControls.Union(DataItems.OfType<ControlDataItemType>());
                }
                return _allControls;
            }
        }

        [XmlIgnore]
        public ScreenDefinitions ScreenDefinitions
        {
            get; private set;
        }

        public ScreenDefinitions InitializeScreenDefinitions(string defaultNamespace, CobolStructType module, CobolComponent ixsalioGen)
        {
            if (this.ScreenDefinitions == null)
            {
                this.ScreenDefinitions = new ScreenDefinitions(defaultNamespace, this, module, ixsalioGen);
            }
            return this.ScreenDefinitions;
        }

        internal void MapWindow2InitDisplays(CobolModuleType cobolModule, CobolComponent ixsalioGen)
        {

            _screen2Windows = new Dictionary<string, IList<string>>();

            //map screen names to screen ids
            var screenIds = new List<string>();
            //Screens indexed by ID
            IDictionary<string, ScreenDataItemType> id2Screen = new Dictionary<string, ScreenDataItemType>();
            foreach (var screen in AllScreens)
            {
                if (screen.CID == null)
                {
                    Common.OutputPane.WriteLine("ERROR: Unnamed screen: Check for prior parsing issues.");
                }
                else
                {
                    if (id2Screen.ContainsKey(screen.CID))
                    {
                        Common.OutputPane.WriteLine("ERROR: Repeated screen: ID " + screen.CID);
                        continue;
                    }
					screenIds.Add(screen.CID);
					id2Screen.Add(screen.CID, screen);
                }
            }

            IEnumerable<DisplayStatementType> displayStatements = null;
            switch (cobolModule)
            {
                case MethodType methodModule:
                    {
                        displayStatements = methodModule.ProcedureDivision.EveryStatements.OfType<DisplayStatementType>();
                        break;
                    }
                case CobolProgramType programModule:
                    {
                        displayStatements = programModule.ProcedureDivision.EveryStatements.OfType<DisplayStatementType>();
                        break;
                    }
                case CobolFunctionType functionModule:
                    {
                        displayStatements = functionModule.ProcedureDivision.EveryStatements.OfType<DisplayStatementType>();
                        break;
                    }
                case CobolDelegateType delegateType:
                    {
                        displayStatements = delegateType.ProcedureDivision.EveryStatements.OfType<DisplayStatementType>();
                        break;
                    }
            }
            if (displayStatements != null)
            {
                // for every Display
                foreach (var screenDisplay in displayStatements)
                {
                    switch (screenDisplay.Upon)
                    {
                        case DisplayUponEnumType.UponHandle:
                        case DisplayUponEnumType.ScreenName:
                        {
                            // get the id of the screen to which it refers
                            if (screenDisplay.DisplaysToScreen(screenIds, out var screenId, out OperandType _))
                            {
                                // find the window to which it is related
                                screenDisplay.DisplaysUponWindow(out var windowHandleId);
                                // For windowless displays look for previous ones with a window
                                if (string.IsNullOrEmpty(windowHandleId))
                                {
                                    var line = screenDisplay.LineNum();
                                    var col = screenDisplay.ColumnNum();
                                    ixsalioGen.FindLastBeforeConstruct<DisplayStatementType>(line, col, x => x.DisplaysUponWindow(out windowHandleId));
                                }
                                // enter the correspondence into the dictionary
                                IList<string> windows;
                                if (!_screen2Windows.ContainsKey(screenId))
                                {
                                    windows = new List<string>();
                                    _screen2Windows.Add(screenId, windows);
                                }
                                else
                                    windows = _screen2Windows[screenId];
                                if (!windows.Contains(windowHandleId))
                                    windows.Add(windowHandleId);
                                var screen = id2Screen[screenId];
                                var topLevelScreen = screen.TopLevelScreen;
                                // This should allow segments to paint windows that display the subscreens
                                if (screen != topLevelScreen)
                                {
                                    if (!_screen2Windows.ContainsKey(topLevelScreen.CID))
                                    {
                                        windows = new List<string>();
                                        _screen2Windows.Add(topLevelScreen.CID, windows);
                                    }
                                    else
                                        windows = _screen2Windows[topLevelScreen.CID];
                                    if (!windows.Contains(windowHandleId))
                                        windows.Add(windowHandleId);

                                }
                            }
                            break;
                        }
                    }
                }
            }
        }

        internal IList<string> GetWindowsOfScreen(string screenId)
        {
            return screenId != null && _screen2Windows.ContainsKey(screenId) ? _screen2Windows[screenId] : new List<string>();
        }

        public IList<Tuple<ScreenDataItemType, SolbenorScreenDefinition>> UiType2Definition()
        {
            IList<Tuple<ScreenDataItemType, SolbenorScreenDefinition>> screenItems = new List<Tuple<ScreenDataItemType, SolbenorScreenDefinition>>();
            var screenDefs = this.ScreenDefinitions;
            var containingProgram = (CobolStructType)((DataDivisionType)Parent).Parent;
            if (screenDefs == null)
                screenDefs = containingProgram.ScreenDefinitions;
            foreach (var screenItem in AllScreens)
            {
                var def = screenDefs.GetScreenByName(screenItem.Name);
                if (def != null)
                {
                    screenItems.Add(new Tuple<ScreenDataItemType, SolbenorScreenDefinition>(screenItem, def));
                }
            }
            return screenItems;
        }

        public bool HasGuiScreens()
        {
            return TopLevelScreens.Any(x => x.IsGUI());
        }

        [XmlElement("DataItems", Form = XmlSchemaForm.Unqualified, Order = 0)]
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

        public ScreenSectionType()
        {
        }
    }
}
