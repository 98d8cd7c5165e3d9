using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.XPath;
using System.Diagnostics;
using System.Xml.Serialization;
using Size = System.Windows.Size;

namespace QuabeVex.Modernization.KenlyGen
{
    [System.Diagnostics.DebuggerDisplay("{ScreenName.XamlizeName()}, ID={ScreenId}, WindowType={WindowType}, Title={Title}, Controls={SolbenorScreenControls.Count}, ImmediateControls={SolbenorImmediateScreenControls.Count}, SubScreens={SubScreens.Count},ImmediateSubScreens={ImmediateSubScreens.Count}")]
    [Serializable]
    public class LegacyScreenDefinition : IIdentifiableUIElement
    {
        private const double _lines = 25.0;
        private const double _size = 80.0;
        private bool _defaultCellSizeDetermined = false;
        private uint _defaultControlID = 0;
        /// <summary>
        /// Control IDs are drawn from the top-level screen's counter only. This keeps IDs unique
        /// across a screen and all of its nested subscreens. The counter post-increments, so the
        /// first ID handed out is the seed taken from BasicScreenControl.NextDefaultId.
        /// </summary>
        internal uint NextDefaultControlID { get { if (ParentScreen == null) return _defaultControlID++; else return ParentScreen.NextDefaultControlID; } }
        private CobolStructType _cobolModule = null;
        private CobolComponent _kenlyGen = null;
        /// <summary>
        /// A globally-unique positive integer identifier of the form "100", "200", "300", etc.
        /// </summary>
        private static uint _defaultScreenID = 200;
        private string _id = null; // the globally-unique ID-2 (Identification entry) for the screen
        [NonSerialized]
        private ScreenDataItemType _screenDataItem = null;
        /// <summary>
        /// Static and shared by every screen definition in the process. IDs run 200, 201, 202 and
        /// so on until ResetDefaultScreenId puts the counter back to 200. Any concurrent
        /// construction would race on this counter.
        /// </summary>
        private static uint NextDefaultScreenID { get { return _defaultScreenID++; } }

        public uint? IdNumber { get; private set; }
        public string Identification { get { return IdNumber.ToString(); } }
        internal static void ResetDefaultScreenId()
        {
            _defaultScreenID = 200;
        }
        public string Name { get { return ScreenName; } }

        private double _defaultCellWidth = 7.0;
        private double _defaultCellHeight = 13.0;
        public LegacyScreenDefinition(ScreenDataItemType screen, CobolStructType module, CobolComponent kenlyGen)
        {
            _screenDataItem = screen;
            ScreenId = screen.CID;

            Title = new SourceStringValue("");
            ScreenItemIndex = screen.ScreenItemIndex;

            SolbenorScreenControls = new List<SolbenorScreenControl>();
            SolbenorImmediateScreenControls = new List<SolbenorScreenControl>();
            SubScreens = new List<LegacyScreenDefinition>();
            ImmediateSubScreens = new List<LegacyScreenDefinition>();
            _defaultControlID = BasicScreenControl.NextDefaultId;
            _kenlyGen = kenlyGen;
            _cobolModule = module;

            // The ID is taken in construction order. Subscreens are constructed while their parent
            // initializes, so they receive IDs after the parent's.
            IdNumber = NextDefaultScreenID;
        }

        public string ScreenId
        {
            get { return _id; }
            set { _id = value; }
        }

        public ScreenDataItemType GetScreenDataItem()
        {
            return _screenDataItem;
        }

        public string ScreenName { get {  return (_screenDataItem?.Name);  } }

        public DisplayUponEnumType WindowType { get;set; }
        public bool Graphical { get; set; }
        /// <summary>
        /// The prime window bounds for this screen. However, if this screen itself was displayed
        /// more than once, then there will be additional instances of this screen at this level
        /// that represent the screen's display upon instances
        /// </summary>
        public SolbenorRect SolbenorWindowRect { get; private set; }
        public SourceStringValue Title { get; private set; }
        public string FontName { get; private set; }    // <screen-name>::FONT or null if dialog font (non-default!)
        public string ControlFontName { get; private set; }    // <screen-name>::CONTROL-FONT or null if dialog font (non-default!)
        public string HandleId { get; private set; }    // The WINDOW-HANDLE id if this screen was initially displayed
        /// <summary>
        /// The screen item index from the original screen definition
        /// </summary>
        public int ScreenItemIndex { get; private set; }

        #region Immediate screen conversion counter (common to definitions across all programs)
        [NonSerialized]
        private int _conversionCounter = 0;

        /// <summary>
        /// Determine if this screen has already been considered part of a potential screen conversion
        /// by the indicated parent screen and, if so, refuse to conversion consideration for this program.
        /// Satisfies the requirement that each screen is converted only by its "master" screen, in
        /// case that screen is displayed upon more than screen.
        /// </summary>
        public bool AlreadyConvertedFor(LegacyScreenDefinition parentScreen)
        {
            // Each mark bumps this screen's own counter. A screen marked more often than the given
            // parent is treated as already taken, so the first "master" to mark it keeps it. Both
            // counters start at zero and are not serialized, so after deserialization every screen
            // reads as unconverted.
            return _conversionCounter > parentScreen._conversionCounter;
        }
        /// <summary>
        /// Mark this screen as being considered. Once so marked, a screen cannot be "converted for"
        /// a screen conversion for a "master" screen also wanting to include this screen.
        /// </summary>
        public void MarkAsConverted()
        {
            ++_conversionCounter;
        }
        #endregion Conversion counter

        /// <summary>
        /// The screen within which this screen is nested, if any; null for a top-level screen.
        /// </summary>
        public LegacyScreenDefinition ParentScreen { get; internal set; }

        /// <summary>
        /// SolbenorScreenControls constitute all screen control items, including immediate
        /// and all subscreens recursively, in other words, all screen controls within
        /// this acuscreendefinition, i.e., this solbenor-screen and all of its subscreens,
        /// and their subscreens, etc.
        /// This includes all controls, including direct controls and all screen controls
        /// from all subscreens. Note that subscreen items are a subset of allscreencontrols.
        /// </summary>
        public IList<SolbenorScreenControl> SolbenorScreenControls { get; private set; }
        /// <summary>
        /// SolbenorImplicitScreenControls constitute all controls defined directly in this screen,
        /// not including SolbenorScreenControls from subscreens.
        /// </summary>        
        public IList<SolbenorScreenControl> SolbenorImmediateScreenControls { get; private set; }
        /// <summary>
        /// ImmediateSubScreens constitute all screens that are direct subscreens of this screen
        /// </summary>
        public IList<LegacyScreenDefinition> ImmediateSubScreens { get; private set; }
        /// <summary>
        /// SubScreens constitute all screens that are subscreens of this screen (recursively,
        /// i.e., all nested subscreens).
        /// </summary>
        public IList<LegacyScreenDefinition> SubScreens { get; private set; }

        /// <summary>
        /// The sequence of identifiable UI elements for this screen: every screen control with a claimed
        /// identity and any subscreen with identity, starting with all controls in this screen and then
        /// recursively with those to all subscreens.
        /// </summary>
        public IEnumerable<IIdentifiableUIElement> IdentifiableUIElements
        {
            get
            {
                // Enumerate all controls and all subscreens...
                foreach (SolbenorScreenControl c in SolbenorScreenControls)
                {
                    // Skip controls with empty or unidentifiable identifications.
                    int i;
                    // A control is identifiable only when its Identification parses as an integer,
                    // it is named, and its type is neither unknown nor activex. Controls that fail
                    // any test are silently skipped.
                    if (int.TryParse(c.Identification, out i)
                        && c.ReferenciblyNamed          // a FILLER item is not referenced but a named data item with undeterminable identification IS referenced
                        && c.Type != ControlTypeEnumType.unknown && c.Type != ControlTypeEnumType.activex)
                    {
                        yield return c;
                    }
                }
                // Subscreens are listed after all controls, including the controls of those
                // subscreens, and only when they have a real name.
                foreach (LegacyScreenDefinition s in SubScreens)
                {
                    if (s.ReferenciblyNamed)
                        yield return s;
                }
            }
        }
        /// <summary>
        /// The default namespace that contains the unknown Cobol Program. This is set during
        /// InitializeScreenDef so it is available for all calls to the GetDataDef.
        /// </summary>
        public string DefaultNameSpace { get; set; }
        internal virtual void InitializeScreenDef(string defaultNameSpace, CobolComponent kenlyGen, DataDivisionType dataDiv, ScreenDataItemType scrn, CobolStructType module)
        {
            DefaultNameSpace = defaultNameSpace;

            // The first and last controls having TO or USING become the first and last entry
            // fields. When there are none, both are null, and no control gets either flag.
            ScreenGenericItemType firstEntryfield = scrn.ImmediateControls.FirstOrDefault(x => x.ToSpecified || x.UsingSpecified);
            ScreenGenericItemType lastEntryfield = scrn.ImmediateControls.LastOrDefault(x => x.ToSpecified || x.UsingSpecified);

            ScreenDataItemType parentScreen = scrn; // Find out the ultimate parent of this screen.
            // Climb to the outermost enclosing screen. The walk stops early if a parent is not a
            // screen item, and the last screen reached is used as the root.
            while (!parentScreen.IsTopLevel())
            {
                if (!(parentScreen.Parent is ScreenDataItemType))
                    break;
                parentScreen = (ScreenDataItemType)parentScreen.Parent;
            }
            // Sequence numbers are positions in the root screen's Controls list, starting at 1.
            // This gives a nested subscreen's controls the same numbering as the whole screen. A
            // control that is not found there keeps its default Sequence. Add throws if the same
            // control object appears twice in Controls.
            Dictionary<ScreenGenericItemType, int> parentControlOrder = new Dictionary<ScreenGenericItemType, int>();
            int seq = 1;
            foreach (var control in parentScreen.Controls)
            {
                parentControlOrder.Add(control, seq++);
            }
            foreach (ScreenGenericItemType ctrl in scrn.ImmediateControls)
            {
                bool referencible = ctrl.CID != null && ctrl.Referenced;
                SolbenorScreenControl acuctrl = null;
                if (ctrl is ControlDataItemType)
                {
                    acuctrl = SolbenorScreenControl.Make(this, (ControlDataItemType)ctrl, referencible);
                }
                else if (ctrl.ToSpecified || ctrl.UsingSpecified)
                {
                    acuctrl = new SolbenorScreenControl(this, ctrl, ControlTypeEnumType.entryfield, referencible);
                    if (ctrl == firstEntryfield)
                        ((SolbenorScreenControl)acuctrl).FirstEntryField = true;
                    if (ctrl == lastEntryfield)
                        ((SolbenorScreenControl)acuctrl).LastEntryField = true;
                }
                else
                {
                    acuctrl = new SolbenorScreenControl(this, ctrl, ControlTypeEnumType.label, referencible);
                }

                SolbenorScreenControls.Add(acuctrl);

                int sequence;    //Assign the correct sequence to the control
                if (parentControlOrder.TryGetValue(ctrl, out sequence))
                {
                    acuctrl.Sequence = sequence;
                }

                SolbenorImmediateScreenControls.Add(acuctrl);
            }

            foreach (ScreenDataItemType subscreen in scrn.ImmediateSubScreens)
            {
                // An "immediate subscreen" is a screen definition that is nested
                // directly within this screen definition.
                SolbenorScreenDefinition acusubscreen = new SolbenorScreenDefinition(subscreen, module, kenlyGen);
                // ParentScreen must be set before the next two calls. Both of them consult it to
                // inherit settings and to share the parent's control ID counter and XAML name set.
                acusubscreen.ParentScreen = this;
                // Display settings must be retrieved before InitializeScreenDef. The subscreen's
                // font, title and cell size are copied from this parent, whose SolbenorWindowRect must
                // already be set by that point. An empty handle list means the subscreen always
                // takes the inherited or default path.
                acusubscreen.RetrieveInitialDisplaySettings(dataDiv, new List<String>(), module);
                acusubscreen.InitializeScreenDef(defaultNameSpace, kenlyGen, dataDiv, subscreen, module);
                ImmediateSubScreens.Add(acusubscreen);

                SubScreens.Add(acusubscreen);   // add this subscreen to my main list

                // The immediate subscreen will have initialized the subscreen's list of "allScreenControls"
                // and added all of them to its own subscreen list; now propagate them up to
                // this screen's list of subscreen and allScreenControls
                foreach (SolbenorScreenControl acuctrl in acusubscreen.SolbenorScreenControls)
                {
                    SolbenorScreenControls.Add(acuctrl);
                }
                foreach (LegacyScreenDefinition subsubscreen in acusubscreen.SubScreens)
                {
                    SubScreens.Add(subsubscreen);
                }
            }

            // Only the top-level screen actually builds the name set. Nested calls do nothing
            // because ParentScreen is set. The root runs last, after every descendant control has
            // been gathered, so names are made unique across the whole tree.
            InitializeXamlNames();
        }

        /// <summary>
        /// Retrieve the first initial display statement for this screen, if any, to determine which window handle
        /// to use as a focus for retrieving the window/screen initial settings. 
        /// </summary>
        internal void RetrieveInitialDisplaySettings(DataDivisionType dataDiv, IList<String> windowHandles, CobolStructType pgm)
        {
            // Retrieve the FID before doing anything else!
            HandleId = RetrieveInitialHandleId(windowHandles);
            RetrieveInitialFontSettings(dataDiv);
            RetrieveInitialTitle(dataDiv, pgm);
            // This call comes after the font step because FontName feeds the cell-size derivation.
            SolbenorWindowRect = RetrieveInitialLocationAndSize(dataDiv, (CobolComponent)pgm.Parent);
        }

        internal String RetrieveInitialHandleId(IList<String> windowHandles)
        {
            // Screens without handles are probably subscreens: the screen can only be displayed
            // upon the main (first) window (in the list of windows detected in use) of the program.
            string fid = "";
            if (windowHandles.Count > 0)
            {
                // Only the first handle is ever used. An empty list gives "", which the later
                // steps treat as having no window.
                fid = windowHandles[0];   // Only the main window of this program (if there ARE windows)
            }
            return fid;
        }

        /// <summary>
        /// Retrieve the screen's first initial display statement's initial fonts, if any, to determine its initial font.
        /// </summary>
        internal void RetrieveInitialFontSettings(DataDivisionType dataDiv)
        {
            string fontname = string.Empty;
            string ctrfontname = string.Empty;

            // Screens without handles are probably subscreens: the screen can only be displayed
            // upon the main (first) window (in the list of windows detected in use) of the program.
            if (String.IsNullOrWhiteSpace(HandleId))
            {
                // No HandleId exists for this screen -- therefore this screen was never explicitly displayed;
                // so, there are no settings to retrieve directly: if the screen is a top-level screen, we
                // leave the font as dialog font (handled the overridden Font and ControlFont properties
                // of SolbenorScreenDefinition class); however, if the screen is a SUBscreen, we don't want to
                // mistakenly assign the DIALOG font; instead, let subscreen "inherit" the parent screen's
                // font and ctr-font settings. If this parent is not itself defined by explicit settings,
                // these reflect dialog font, as well.
                if (ParentScreen != null)
                {
                    // Because settings are retrieved parent-first, the parent's fonts are already
                    // resolved here, and they may themselves be inherited.
                    fontname = ParentScreen.FontName;
                    ctrfontname = ParentScreen.ControlFontName;
                }
            }
            else
            {
                IList<DisplayStatementType> displays = dataDiv.GetInitDisplaysOfWindow(HandleId);
                if (displays.Count != 0)
                {
                    // Only the first init display of the window is consulted. Later displays of
                    // the same handle are ignored.
                    DisplayStatementType display = displays[0];
                    fontname = display.Font();
                    ctrfontname = display.ControlFont();
                }
            }
            FontName = fontname;
            ControlFontName = ctrfontname;
        }
        /// <summary>
        /// Retrieve the first initial display statement for this screen, if any, to determine its initial window title.
        /// If none is available, default the title to the program name.
        /// </summary>
        internal void RetrieveInitialTitle(DataDivisionType dataDiv, CobolStructType pgm)
        {
            // Screens without handles are probably subscreens: the screen can only be displayed
            // upon the main (first) window (in the list of windows detected in use) of the program.
            if (String.IsNullOrWhiteSpace(HandleId))
            {
                // No WindowHandle
                // The screen was never explicitly housed in a window-handle variable;
                // but it may be a subscreen of a parent screen that has explicit settings;
                // so, propagate these down for our default window properties.
                if (ParentScreen != null)
                {
                    WindowType = ParentScreen.WindowType;
                    // A subscreen inherits the window type but not the title. The title falls back
                    // to the program name, the same as a top-level screen without a handle.
                    Title = pgm.Name;
                }
                else
                {
                    // No WindowHandle, no parent screen
                    // The screen wasn't defined explicitly elsewhere in the program -- assign defaults
                    // in some reasonable way. As for the window title, default it to the 
                    // cobol module/program name
                    Title = pgm.Name;
                }
                return;
            }
            IList<DisplayStatementType> displays = dataDiv.GetInitDisplaysOfWindow(HandleId);
            if (displays.Count == 0)
            {
                // No Initializing Indication
                // This program contains at least one legacy MAIN window, but there appear to be no
                // initializing settings for the legacy window that this screen appears upon
                // (the window-handle disposition is one of many accessed windows but not an "init" window).
                // In this case, treat this window like we did "no handle" for its title setting:
                Title = pgm.Name;
                return;
            }

            // Screen's initializing indictation...
            DisplayStatementType init_display = displays[0];

            // Set window type
            WindowType = init_display.WindowType();

            // Retrieve the TITLE
            string title;
            // If the init display has no TITLE, Title keeps its constructor value, an empty
            // SourceStringValue.
            if (init_display.GetPropertyValue(AcceptDisplayWithEnumType.Title, out title))
            {
                Title = (SourceStringValue)title;
            }
        }
        /// <summary>
        /// Retrieve the first initial display statement for this screen, if any, to determine its initial window size/geometry.
        /// If none is available, use the window size/geometry of its parent screen window, if any.
        /// </summary>
        internal SolbenorRect RetrieveInitialLocationAndSize(DataDivisionType dataDiv, CobolComponent kenlygen)
        {
            // Screens without handles are probably subscreens: the screen can only be displayed
            // upon the main (first) window (in the list of windows detected in use) of the program.
            double? lines = _lines;
            double? size = _size;
            Size cellSize;
            if (String.IsNullOrWhiteSpace(HandleId))
            {
                // The screen was never explicitly housed in a window-handle variable;
                // but it may be a subscreen of another screen that has explicit settings;
                // so, propagate these down for our default window properties.
                if (ParentScreen != null)
                {
                    // A null size and line count become NaN in the rect, meaning "unspecified". A
                    // subscreen never takes the parent's dimensions, only its cell size.
                    lines = null;
                    size = null;   // Subscreens don't "inherit" size; they're on the same "ground" relative to the parent window

                    // Subscreens take the cell size of the parent screen's window.
                    cellSize = new Size(ParentScreen.SolbenorWindowRect.CellSize.Width, ParentScreen.SolbenorWindowRect.CellSize.Height);
                }
                else
                {
                    // The screen wasn't defined explicitly elsewhere in the program -- assign defaults
                    // in some reasonable way, including a default CELL SIZE.

                    _setDefaultCellSizes(dataDiv.CobolModule, kenlygen);
                    lines = null;
                    size = null;
                    cellSize = new Size(_defaultCellWidth, _defaultCellHeight);

                    // Title has already been set by RetrieveInitialTitle at this point, so the
                    // message names the program or the title.
                    System.Diagnostics.Trace.WriteLine(String.Format("Information: Could not identify the window that contains screen \"{0}\"; default LINES/SIZE and CELL SIZE assumed.", Title.Value));
                }
            }
            else
            {
                IList<DisplayStatementType> displays = dataDiv.GetInitDisplaysOfWindow(HandleId);
                if (displays.Count == 0)
                {
                    // The screen constitutes or participates in one of the program's MAIN window uses;
                    // but there are no "init" displays for this specific window (main window, well defined).

                    // Assign defaults if no init-display and using main window...

                    _setDefaultCellSizes(dataDiv.CobolModule, kenlygen);
                    lines = null;
                    size = null;
                    cellSize = new Size(_defaultCellWidth, _defaultCellHeight);

                    System.Diagnostics.Trace.WriteLine(String.Format("Information: Could not identify the initializing display for screen \"{0}\"; default LINES/SIZE and CELL SIZE assumed.", Title.Value));
                }
                else
                {
                    // Screen was displayed (initializing) via explicit WindowHandle (usu. main window); so, initializing settings exist
                    DisplayStatementType init_display = displays[0];

                    double d;
                    // LINES and SIZE override the 25 by 80 defaults independently. If only one of
                    // them is given, the other keeps its default.
                    if (init_display.GetPropertyValue(AcceptDisplayWithEnumType.Lines, out d))
                    {
                        lines = d;
                    }
                    double c;
                    if (init_display.GetPropertyValue(AcceptDisplayWithEnumType.SIZE, out c))
                    {
                        size = c;
                    }

                    DisplayStatementType.CellSizeInfo currentCellSize = init_display.CellSize(kenlygen);
                    DisplayStatementType.CellSizeInfo cellWidth = init_display.CellWidth(kenlygen);
                    DisplayStatementType.CellSizeInfo cellHeight = init_display.CellHeight(kenlygen);

                    cellSize = _derive_cell_size(dataDiv.CobolModule, currentCellSize, cellWidth, cellHeight, FontName);
                }
            }
            // Positions are NaN, so they are left unspecified. Each axis carries its cell
            // dimension so that a cell count can be converted later.
            return new SolbenorRect
            (
                new SolbenorScalarPosition(Double.NaN, SolbenorScalar.Units.Cells, cellSize.Width, SolbenorScalar.PlusMinus.Unspecified), 
                new SolbenorScalarPosition(Double.NaN, SolbenorScalar.Units.Cells, cellSize.Height, SolbenorScalar.PlusMinus.Unspecified), 
                new SolbenorScalarSize(size ?? Double.NaN, SolbenorScalar.Units.Cells, cellSize.Width, SolbenorScalar.PlusMinus.Unspecified), 
                new SolbenorScalarSize(lines ?? Double.NaN, SolbenorScalar.Units.Cells, cellSize.Height, SolbenorScalar.PlusMinus.Unspecified)
            );
        }

        private void _setDefaultCellSizes(CobolModuleType module, CobolComponent kenlygen)
        {
            // The defaults are computed once per instance and then reused. The scan visits every
            // DISPLAY statement in the procedure division, so repeating it on each call would cost
            // a full pass again.
            if (!_defaultCellSizeDetermined)
            {
                List<double> allcellheights = new List<double>();
                List<double> allcellwidths = new List<double>();

                if (module is IProceduralCobolModule)
                {
                    foreach (var display in (((IProceduralCobolModule)module).ProcedureDiv.EveryStatements.OfType<DisplayStatementType>()))
                    {
                        // Only displays that create a window are sampled. Other display statements
                        // carry no window cell geometry.
                        if (display.WindowType() == DisplayUponEnumType.StandardWindow
                            || display.WindowType() == DisplayUponEnumType.IndependentWindow
                            || display.WindowType() == DisplayUponEnumType.InitialWindow
                            || display.WindowType() == DisplayUponEnumType.FloatingWindow)
                        {
                            // Failures while evaluating CELL-HEIGHT or CELL-WIDTH on one display
                            // are swallowed, so that one unreadable statement does not abort the
                            // default computation. That statement simply contributes nothing.
                            try
                            {
                                var cellheight = display.CellHeight(kenlygen);
                                if (cellheight != null)
                                {
                                    double h = cellheight.Value;
                                    // Only positive, non-NaN sizes count toward the median. If
                                    // nothing qualifies, the initial 7.0 by 13.0 defaults stay in
                                    // effect.
                                    if (!double.IsNaN(h) && h > 0)
                                        allcellheights.Add(h);
                                }
                            }
                            catch (Exception) { }
                            try
                            {
                                var cellwidth = display.CellWidth(kenlygen);
                                if (cellwidth != null)
                                {
                                    double w = cellwidth.Value;
                                    if (!double.IsNaN(w) && w > 0)
                                        allcellwidths.Add(w);
                                }
                            }
                            catch (Exception) { }
                        }
                    }
                }

                if (allcellheights.Count > 0)
                {
                    allcellheights.Sort();
                    // Median of the collected heights: after sorting, index Count / 2 is the
                    // middle, or the upper of the two middle values for an even count. For
                    // example, heights 12, 13, 13, 16 give index 2, so 13. A single outlying
                    // display statement therefore cannot skew the default.
                    _defaultCellHeight = allcellheights[allcellheights.Count / 2];
                }

                if (allcellwidths.Count > 0)
                {
                    allcellwidths.Sort();
                    _defaultCellWidth = allcellwidths[allcellwidths.Count / 2];
                }

                _defaultCellSizeDetermined = true;
            }
        }

        /// <summary>
        /// Get cell size by considering cell size, width, and height sorted in order of importance (ignoring fonts).
        /// If not available, determine the cell-size from the well-known effective font, or use defaults
        /// </summary>
        private Size _derive_cell_size(CobolModuleType cblModule, DisplayStatementType.CellSizeInfo cellSizeInfo, DisplayStatementType.CellSizeInfo cellWidthInfo, DisplayStatementType.CellSizeInfo cellHeightInfo, String fontName)
        {
            // NaN marks an axis as unresolved. The steps run in order — CELL SIZE, then CELL-WIDTH
            // and CELL-HEIGHT, then the screen font, then the defaults — and each later step only
            // fills or overrides its own axis.
            Size cellSize = new Size(Double.NaN, Double.NaN);
            /* first, collect the raw (settings) value of CELL SIZE */
            if (cellSizeInfo != null)
            {
                if (cellSizeInfo.FontHandleName != null)
                {
                    // FONT-SETTING
                    var size = GetFontCellSize(cellSizeInfo.FontHandleName, cellSizeInfo.ControlType, cblModule.FontDefinitions.SolbenorFontDefinitionList);
                    // A font handle that is not found yields Size.Empty. The code then falls back
                    // to the numeric value for both axes, which may itself be NaN.
                    if (!size.IsEmpty)
                        cellSize = size;
                    else
                        cellSize = new Size(cellSizeInfo.Value, cellSizeInfo.Value);
                }
                else
                {
                    cellSize = new Size(cellSizeInfo.Value, cellSizeInfo.Value); // INTEGER-SETTING                    
                }
            }

            if (cellWidthInfo != null)
            {
                if (cellWidthInfo.FontHandleName != null)
                {
                    // FONT-SETTING
                    var size = GetFontCellSize(cellWidthInfo.FontHandleName, cellWidthInfo.ControlType, cblModule.FontDefinitions.SolbenorFontDefinitionList);
                    if (!size.IsEmpty)
                        cellSize.Width = size.Width;
                }
                else if (!double.IsNaN(cellWidthInfo.Value))
                    cellSize.Width = cellWidthInfo.Value;   // INTEGER-SETTING
            }
            if (cellHeightInfo != null)
            {
                if (cellHeightInfo.FontHandleName != null)
                {
                    // FONT-SETTING
                    var size = GetFontCellSize(cellHeightInfo.FontHandleName, cellHeightInfo.ControlType, cblModule.FontDefinitions.SolbenorFontDefinitionList);
                    if (!size.IsEmpty)
                        cellSize.Height = size.Height;
                }
                else if (!double.IsNaN(cellHeightInfo.Value))
                    cellSize.Height = cellHeightInfo.Value;   // INTEGER-SETTING
            }

            /* second, if CELL SIZE knowledge is incompletely defined (i.e., either Width or Height is undefined),
             * look for the screen's specified font; whatever is still undefined afterwards takes the defaults. */
            if (Double.IsNaN(cellSize.Width) || Double.IsNaN(cellSize.Height))
            {
                if (fontName != null)
                {
                    // The control type, if any, is taken from the cell height settings.
                    var width_size = GetFontCellSize(fontName, cellHeightInfo?.ControlType, cblModule.FontDefinitions.SolbenorFontDefinitionList);
                    // If the font is unknown, GetFontCellSize returns Size.Empty. Its Width and
                    // Height are negative infinity, not NaN, so they are not copied onto
                    // the unresolved axes.
                    if (Double.IsNaN(cellSize.Width) && !width_size.IsEmpty)
                        cellSize.Width = width_size.Width;
                    if (Double.IsNaN(cellSize.Height) && !width_size.IsEmpty)
                        cellSize.Height = width_size.Height;
                }
            }
            if (Double.IsNaN(cellSize.Width))
                cellSize.Width = _defaultCellWidth;
            if (Double.IsNaN(cellSize.Height))
                cellSize.Height = _defaultCellHeight;
            return cellSize;
        }

        public Size GetFontCellSize(string fontHandleName, ControlTypeEnumType? controlType, IEnumerable<SolbenorFontDefinition> listOfFontDefinitions)
        {
            Size cellSize = Size.Empty;
            // Find the font name specified by cellwidth/cellheight/etc fields, if any, or dialog font id if not specified
            SolbenorFontDefinition fd = listOfFontDefinitions.SingleOrDefault(f => f.HandleName.Equals(fontHandleName, StringComparison.OrdinalIgnoreCase));
            if (fd != null)
            {
                System.Windows.Media.FontFamily wpffamily;
                double wpffamilysize;
                System.Windows.FontWeight wpffamilyweight;
                System.Windows.FontStyle wpffamilystyle;
                fd.MatchToWpfFont(out wpffamily, out wpffamilysize, out wpffamilyweight, out wpffamilystyle);

                System.Windows.Media.Typeface typeface = new System.Windows.Media.Typeface(wpffamily, fd.IsItalic ? System.Windows.FontStyles.Italic : System.Windows.FontStyles.Normal, fd.IsBold ? System.Windows.FontWeights.Bold : System.Windows.FontWeights.Regular, System.Windows.FontStretches.Normal);
                // If the matched WPF font has no size, 12 is assumed.
                if (double.IsNaN(wpffamilysize))
                    wpffamilysize = 12; // per fontindex
                // The cell is measured as the rendered width and height of a single "0" at the
                // current DPI. Creating a Button requires a WPF-capable thread, so this must run
                // on an STA thread.
                System.Windows.Media.FormattedText f = new System.Windows.Media.FormattedText("0",
                    // Font-Family already defaults to the system font name; set size as well as bold/italics
                    System.Globalization.CultureInfo.CurrentCulture,
                    System.Globalization.CultureInfo.CurrentCulture.TextInfo.IsRightToLeft ? System.Windows.FlowDirection.RightToLeft : System.Windows.FlowDirection.LeftToRight,
                    typeface, wpffamilysize, System.Windows.Media.Brushes.Black, (System.Windows.Media.VisualTreeHelper.GetDpi(new System.Windows.Controls.Button()).PixelsPerDip));

                if (f.Width != 0 && f.Height != 0)
                {
                    // Values are rounded to one decimal, so a measured 7.0417 by 15.96 becomes 7.0
                    // by 16.0. A zero measurement falls back to the current default cell size.
                    cellSize = new Size(Math.Round(f.Width, 1), Math.Round(f.Height, 1));
                }
                else
                {
                    cellSize = new Size(_defaultCellWidth, _defaultCellHeight);
                }
            }
            return cellSize;
        }

        /// <summary>Find the screen control that matches a named screen item</summary>
        public BasicScreenControl FindNamedScreenItem(ScreenGenericItemType controlItem)
        {
            BasicScreenControl fid = null;
            if (controlItem.ReferenciblyNamed())
            {
                // Get the identification.
                string ident = "";
                if (controlItem.IdentificationSpecified && controlItem.Identification is IStaticValueOperandType)
                {    // Some controls have no Identification.
                    ((IStaticValueOperandType)controlItem.Identification).GetStaticValue(out ident);
                }
                // An identified match is preferred. If none is found, the first control with the
                // same name wins, which can be a control with another identification.
                if (ident != "")
                {
                    fid = SolbenorScreenControls.FirstOrDefault(x => x.Name == controlItem.Name && x.Identification == ident);
                }
                if (fid == null)
                {
                    fid = SolbenorScreenControls.FirstOrDefault(x => x.Name == controlItem.Name);
                }
            }
            return fid;
        }

        /// <summary>Find the screen control for a screen item, by name or else by item and control type</summary>
        public BasicScreenControl FindScreenControl(ScreenGenericItemType controlItem, ControlTypeEnumType controlType)
        {
            BasicScreenControl fid = FindNamedScreenItem(controlItem);
            if (fid == null)
            {
                // This fallback matches by object identity with the item plus the control type,
                // and covers unnamed items such as FILLER.
                fid = SolbenorScreenControls.FirstOrDefault(x => x.ControlDataItem == controlItem && x.Type == controlType);
            }
            return fid;
        }

        #region SaveDefinitionToFileMethod
        /// <summary>
        /// Screen definitions are not saved to file; always returns an empty string.
        /// </summary>
        public string SaveDefinitionToFile(string uniqueScreenName)
        {
            return "";
        }
        #endregion
        /// <summary>
        /// The equivalent of the screen name as a cobol legal .NET name
        /// </summary>
        public string XamlName
        {
            get
            {
                if (_nameXamlUnique == null)
                {
                    if (ReferenciblyNamed)
                    {
                        // Computed lazily and cached, and the setter may override it. A clash with
                        // the program name, compared ignoring case, gets "_Screen" appended. Every
                        // unnamed or FILLER screen gets the same name "Screen".
                        _nameXamlUnique = ScreenName.XamlizeName();
                        if (_nameXamlUnique.Equals(_cobolModule.ProgramName, StringComparison.InvariantCultureIgnoreCase))
                        {
                            _nameXamlUnique += "_Screen";   // Conflict with program name -- add suffix
                        }
                    }
                    else
                        _nameXamlUnique = "Screen";   // Must be a screen name for this screen; assign something else
                }
                return _nameXamlUnique;
            }
            set
            {
                _nameXamlUnique = value;
            }
        }
        private string _nameXamlUnique = null;
        public bool ReferenciblyNamed
        {
            // FILLER matching is case-sensitive and exact. Null, empty or FILLER names are not
            // referencible.
            get { return !(ScreenName == null || ScreenName == "FILLER" || ScreenName == ""); }
        }
        private ISet<string> _xamlNames = null;
        private ISet<string> XamlNames
        {
            get
            {
                // All screens in one tree share the root's set. Uniqueness is therefore enforced
                // across the whole top-level screen, not per subscreen.
                if (ParentScreen != null)
                    return ParentScreen.XamlNames;
                else
                {
                    InitializeXamlNames();
                    return _xamlNames;
                }
            }
        }
        protected void InitializeXamlNames()
        {
            // The set is built once, at the root only. Subscreen names are added without
            // de-duplication. Controls are renamed in gathered order, so the first occurrence
            // keeps the bare name.
            if (ParentScreen == null && _xamlNames == null)
            {
                _xamlNames = new HashSet<string>();
                foreach (SolbenorScreenControl control in SolbenorScreenControls)
                {
                    string fidname = GetUniqueXamlName(control.XamlName);
                    _xamlNames.Add(fidname);
                    control.XamlName = fidname;
                }
                foreach (LegacyScreenDefinition screen in ImmediateSubScreens)
                {
                    _xamlNames.Add(screen.XamlName);
                }
            }
        }
        private string GetUniqueXamlName(string originalName)
        {
            // Given a name for a control, add a suffix to disambiguate it from prior use of the same name by a control
            // in xaml, unless no collision was detected
            int suffix = XamlNames.Count;
            string suffixstr = "";
            while (XamlNames.Contains(originalName + suffixstr))
            {
                suffix++;
                suffixstr = suffix.ToString(System.Globalization.CultureInfo.InvariantCulture);
                // XAML names are limited to 30 characters here; so, trim the original name to fit the original name+all suffixes...
                if (originalName.Length + suffixstr.Length > 30)
                {
                    // The base is trimmed so that base plus suffix stays within 30 characters. For
                    // example, a 30-character name with suffix "12" keeps 28 characters. The
                    // trimmed base is kept for the later tries.
                    originalName = originalName.Substring(0, 30 - suffixstr.Length);
                }
            }
            originalName = originalName + suffixstr;
            // The name is added here, and the caller adds it again. The HashSet ignores the
            // duplicate.
            XamlNames.Add(originalName);
            return originalName;
        }
    }


#region SourcedValue

    /// <summary>
    /// A value that may be derived from a literal or from a data item.
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("ValueSource={_valueSource}, ValueSourcePath={_valueSourcePath}")]
    [Serializable]
    public abstract class SourcedValue
    {
        public enum ValueSources
        {
            Undefined = 0,
            Literal = 1,
            UnmodifiedDataItem = 2,
            DataItem = 3,
        }
        protected ValueSources _valueSource = ValueSources.Undefined;
        public ValueSources ValueSource { get { return _valueSource; } set { _valueSource = value; OnChanged(); } }
        protected string _cobolText = null;
        public string CobolText { get { return _cobolText; } set { _cobolText = value; OnChanged(); } }

        /// <summary>
        /// Returns true if the value is derived from a literal text; false otherwise.
        /// </summary>
        public bool ValueIsLiteral { get { return ValueSource == ValueSources.Literal; } }
        /// <summary>
        /// Returns true if the value is derived from a data item; false otherwise.
        /// </summary>
        public bool ValueIsDataItem
        {
            get
            {
                return ValueSource == ValueSources.UnmodifiedDataItem || ValueSource == ValueSources.DataItem;
            }
        }
        /// <summary>
        /// Returns true if the value is derived from a literal text or an unmodified data item (one defined,
        /// but not altered through conversion or processing; false otherwise.
        /// </summary>
        public bool ValueIsStaticDataItem
        {
            get
            {
                return ValueSource == ValueSources.Literal || ValueSource == ValueSources.UnmodifiedDataItem;
            }
        }
        /// <summary>
        /// Returns true if the value is derived from a data item that was modified by prior accesessions; false otherwise.
        /// </summary>
        public bool ValueIsDynamicDataItem
        {
            get
            {
                // An Undefined source also counts as dynamic here, because it is neither Literal
                // nor UnmodifiedDataItem.
                return !ValueIsStaticDataItem;
            }
        }
        /// <summary>
        /// Returns true if the value is undefined; false otherwise.
        /// </summary>
        public bool ValueIsUnspecified { get { return ValueSource == ValueSources.Undefined; } }

        public virtual void OnChanged()
        {
        }

        public SourcedValue() { }
    }

    [System.Diagnostics.DebuggerDisplay("{Value}, ValueSource={_valueSource}, ValueSourcePath={_valueSourcePath}")]
    [Serializable]
    public class SourceStringValue : SourcedValue
    {
        protected string _value = null;
        public string Value { get { return _value; } set { _value = value; OnChanged(); } }
        public bool ValueIsInitialized { get { return Value != null; } }
        public bool ValueIsNeverSet { get { return _value == null && ValueIsDataItem; } }
        public override void OnChanged()
        {
        }
        /// <summary>
        /// Converting a null SourceStringValue to string throws NullReferenceException.
        /// </summary>
        public static implicit operator string(SourceStringValue s) { return s.Value; }
        public override string ToString()
        {
            // The numeric format has no effect on a string argument, so this returns the text
            // padded to at least 4 characters.
            return String.Format("{0,4:#0.0}", Value);
        }
        public SourceStringValue() { }
        public SourceStringValue(string value)
        {
            _value = value;
        }
        public static bool IsInitialized(SourceStringValue s) { return s != null && s.ValueIsInitialized; }

        /// <summary>
        /// Implicit conversion operator from string
        /// </summary>
        public static implicit operator SourceStringValue(string value)
        {
            return new SourceStringValue(value);
        }

        /// <summary>
        /// Derives the KenlyGen string value object "securely" -- to adapt to mixed access/retrieval strategies that arise in different operational contexts and screen properties. If the operand if a known data item, KenlyGen-assigned surrogate values and a data-item reference to the data item (as opposed to a readily-derived literal value) are used. Otherwise, data from the direct lexical definition result is used to repopulate the value.
        /// </summary>
        public static SourceStringValue GetStringValue(OperandType operand, bool isSpecified)
        {
            SourceStringValue cellw = new SourceStringValue();
            // When the operand is not specified it is never touched and may be null. The result is
            // then an Undefined value with no CobolText.
            if (isSpecified)
            {
                cellw.CobolText = operand.ToCobolText();
                if (operand is IStaticValueOperandType)
                {
                    string widthspecValue = "";
                    if (((IStaticValueOperandType)operand).GetStaticValue(out widthspecValue))
                    {
                        cellw.Value = widthspecValue;
                        cellw.ValueSource = ValueSources.Literal;
                    }
                }
                else if (operand is DataOperandType)
                {
                    IDataDeclaration decl = ((DataOperandType)operand).FindDefinition();
                    if (decl != null && decl is DataItemType)
                    {
                        DataItemType dt = (DataItemType)decl;
                        string init;
                        if (dt.HasInitialValue(out init))
                        {
                            cellw.Value = init;
                            // A data item that has no Modified flag at all is treated as
                            // unmodified.
                            if (!dt.ModifiedSpecified || !dt.Modified)
                                cellw.ValueSource = ValueSources.UnmodifiedDataItem;
                            else
                                cellw.ValueSource = ValueSources.DataItem;
                        }
                        else
                        {
                            // With no initial value, Value stays null or NaN while the source says
                            // DataItem. This is the state that ValueIsNeverSet detects.
                            cellw.ValueSource = ValueSources.DataItem;
                        }
                    }
                }
            }
            return cellw;
        }
    }

    /// <summary>
    /// A numeric value, such as CELL-WIDTH and CELL-HEIGHT, that can be
    /// derived from numeric literal or a data item for numeric value.
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("{Value}, ValueSource={_valueSource}, ValueSourcePath={_valueSourcePath}")]
    [Serializable]
    public class SourcedNumericValue : SourcedValue
    {
        protected double _value = double.NaN;
        /// <summary>
        /// The value is the double NaN value until the value is initialized to a non-zero value.
        /// </summary>
        public double Value { get { return _value; } set { _value = value; OnChanged(); } }
        /// <summary>
        /// Returns true if the value has been initialized to some non-default value; false otherwise.
        /// </summary>
        public bool ValueIsInitialized { get { return !double.IsNaN(Value); } }
        /// <summary>
        /// Returns true if the value is probably not set - i.e., the value is NaN and
        /// is defined by reference to a data item; false otherwise.
        /// </summary>
        public bool ValueIsNeverSet { get { return double.IsNaN(_value) && ValueIsDataItem; } }

        public override void OnChanged()
        {
        }
        /// <summary>
        /// Converting a null SourcedNumericValue to double throws NullReferenceException.
        /// </summary>
        public static implicit operator double(SourcedNumericValue s) { return s.Value; }
        public override string ToString()
        {
            return String.Format("{0,4:#0.0}", Value);
        }
        public SourcedNumericValue() { }
        public SourcedNumericValue(double value)
        {
            _value = value;
        }
        public static bool IsInitialized(SourcedNumericValue n) { return n != null && n.ValueIsInitialized; }

        /// <summary>
        /// Implicit conversion operator from double
        /// </summary>
        public static implicit operator SourcedNumericValue(double value)
        {
            return new SourcedNumericValue(value);
        }

        /// <summary>
        /// Derives the KenlyGen numeric value object "securely" -- to adapt to mixed access/retrieval strategies that arise in different operational contexts and screen properties. If the operand if a known data item, KenlyGen-assigned surrogate values and a data-item reference to the data item (as opposed to a readily-derived literal value) are used. Otherwise, data from the direct lexical definition result is used to repopulate the value.
        /// </summary>
        public static SourcedNumericValue GetNumericValue(OperandType operand, bool isSpecified)
        {
            SourcedNumericValue cellw = new SourcedNumericValue();
            if (isSpecified)
            {
                cellw.CobolText = operand.ToCobolText();
                if (operand is IStaticValueOperandType)
                {
                    string widthspecValue = "";
                    uint u;
                    // A literal counts only if it parses as an unsigned integer. A value such as
                    // "7.5" or "-1" leaves Value at NaN with source Undefined, though CobolText is
                    // still recorded.
                    if (((IStaticValueOperandType)operand).GetStaticValue(out widthspecValue) && UInt32.TryParse(widthspecValue, out u))
                    {
                        cellw.Value = u;
                        cellw.ValueSource = ValueSources.Literal;
                    }
                }
                else if (operand is DataOperandType)
                {
                    IDataDeclaration decl = ((DataOperandType)operand).FindDefinition();
                    if (decl != null && decl is DataItemType)
                    {
                        DataItemType dt = (DataItemType)decl;
                        double init;
                        if (dt.HasInitialValue(out init))
                        {
                            cellw.Value = init;
                            if (!dt.ModifiedSpecified || !dt.Modified)
                                cellw.ValueSource = ValueSources.UnmodifiedDataItem;
                            else
                                cellw.ValueSource = ValueSources.DataItem;
                        }
                        else
                        {
                            cellw.ValueSource = ValueSources.DataItem;
                        }
                    }
                }
            }
            return cellw;
        }

    }

    #endregion
}
