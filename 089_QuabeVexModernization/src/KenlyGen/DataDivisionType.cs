using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace QuabeVex.Modernization.KenlyGen
{
    [GeneratedCode("System.Xml", "4.8.4084.0")]
    [Serializable]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [XmlType(Namespace = "http://quabevex.com/Modernization/KenlyGen")]
    [Description("Data Division")]
    public class DataDivisionType : DivisionType
    {
        private FileSectionType _fileSection;
        private WorkingStorageSectionType _workingStorage;
        private ObjectStorageSectionType _objectStorage;
        private ThreadLocalStorageSectionType _threadLocalStorage;
        private LocalStorageSectionType _localStorage;
        private LinkageSectionType _linkage;
        private CommunicationSectionType _communication;
        private ReportSectionType _reportSection;
        private ScreenSectionType _screenSection;
        private SpecialRegistersType _specialRegisters;
        private DataDivisionExecBlockType _dataDivisionExecs;
        private bool _fileSectionSpecified;
        private bool _workingStorageSpecified;
        private bool _objectStorageSpecified;
        private bool _threadLocalStorageSpecified;
        private bool _localStorageSpecified;
        private bool _linkageSpecified;
        private bool _communicationSpecified;
        private bool _reportSectionSpecified;
        private bool _screenSectionSpecified;
        private bool _specialRegistersSpecified;
        private bool _dataDivisionExecsSpecified;

        #region Accessor Methods
        /// <summary>
        /// returns WORKING-STORAGE SECTION or (if no WORKING-STORAGE) the LOCAL-STORAGE-SECTION
        /// </summary>
        public ReservedSectionType WorkingOrLocalStorage
        {
            get
            {
                if (WorkingStorageSpecified)
                    return WorkingStorage;
                if (LocalStorageSpecified)
                    return LocalStorage;
                return null;
            }
        }

        /// <summary>
        /// returns the File, Working-Storage, Thread-Local-Storage, Local-Storage, Linkage and Screen sections
        /// </summary>
        public IList<ReservedSectionType> Sections
        {
            get
            {
                IList<ReservedSectionType> retVal = new List<ReservedSectionType>();
                if (FileSectionSpecified) retVal.Add(FileSection);
                if (WorkingStorageSpecified) retVal.Add(WorkingStorage);
                if (ThreadLocalStorageSpecified) retVal.Add(ThreadLocalStorage);
                if (LocalStorageSpecified) retVal.Add(LocalStorage);
                if (LinkageSpecified) retVal.Add(Linkage);
                if (ScreenSectionSpecified) retVal.Add(ScreenSection);
                return retVal;
            }
        }

        /// <summary>
        /// returns sections in program order 
        /// </summary>
        public IList<ReservedSectionType> SectionsInProgramOrder
        {
            get { return Sections.OrderBy(x => x.Line).ToList(); }
        }

        /// <summary>
        /// refers to containing top-level node
        /// </summary>
        [XmlIgnore]
        public CobolModuleType CobolModule
        {
            get
            {
                if (Parent is CobolModuleType)
                    return (CobolModuleType)Parent;
                else
                    return null;
            }
        }
        #endregion

        #region SCREEN SECTION specifics
        private IDictionary<string, IList<DisplayStatementType>> _window2InitDisplays;
        private IDictionary<string, IList<DisplayStatementType>> _window2ToolBarDisplays;

        internal override void Initialize(ASTMObjectType parent, CobolComponent kenlyGen, CobolStructType containingStruct)
        {
            if (parent is CobolProgramType)
                MapWindow2InitDisplays(((CobolProgramType)parent).ProcedureDivision.EveryStatements.OfType<DisplayStatementType>());
            base.Initialize(parent, kenlyGen, containingStruct);
        }

        internal void MapWindow2InitDisplays(IEnumerable<DisplayStatementType> statements)
        {
            if (_window2InitDisplays != null)
                return;

            _window2InitDisplays = new Dictionary<string, IList<DisplayStatementType>>();
            _window2ToolBarDisplays = new Dictionary<string, IList<DisplayStatementType>>();

            foreach (DisplayStatementType d in statements)
            {
                if (d.Upon == DisplayUponEnumType.FloatingWindow
                    || d.Upon == DisplayUponEnumType.IndependentWindow
                    || d.Upon == DisplayUponEnumType.InitialWindow
                    || d.Upon == DisplayUponEnumType.StandardWindow
                    || d.Upon == DisplayUponEnumType.Window)
                {
                    string windowHandle;
                    d.DisplaysUponWindow(out windowHandle);
                    IList<DisplayStatementType> direct;
                    if (!_window2InitDisplays.ContainsKey(windowHandle))
                    {
                        direct = new List<DisplayStatementType>();
                        _window2InitDisplays.Add(windowHandle, direct);
                    }
                    else
                    {
                        direct = _window2InitDisplays[windowHandle];
                    }
                    direct.Add(d);
                }
                else if (d.Upon == DisplayUponEnumType.ToolBar)
                {
                    string windowHandle;
                    d.DisplaysUponWindow(out windowHandle);
                    IList<DisplayStatementType> direct;
                    if (!_window2ToolBarDisplays.ContainsKey(windowHandle))
                    {
                        direct = new List<DisplayStatementType>();
                        _window2ToolBarDisplays.Add(windowHandle, direct);
                    }
                    else
                    {
                        direct = _window2ToolBarDisplays[windowHandle];
                    }
                    direct.Add(d);
                }
            }
        }

        public IList<DisplayStatementType> GetInitDisplaysOfWindow(string windowHandleId)
        {
            if (_window2InitDisplays.ContainsKey(windowHandleId))
                return _window2InitDisplays[windowHandleId];
            return new List<DisplayStatementType>();
        }

        public IList<DisplayStatementType> GetToolBarDisplaysOfWindow(string windowHandleId)
        {
            if (_window2ToolBarDisplays.ContainsKey(windowHandleId))
                return _window2ToolBarDisplays[windowHandleId];
            return new List<DisplayStatementType>();
        }

        #endregion

        [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 0)]
        public FileSectionType FileSection
        {
            get { return _fileSection; }
            set { _fileSection = value; }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 1)]
        public WorkingStorageSectionType WorkingStorage
        {
            get { return _workingStorage; }
            set { _workingStorage = value; }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 2)]
        public ObjectStorageSectionType ObjectStorage
        {
            get { return _objectStorage; }
            set { _objectStorage = value; }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 3)]
        public ThreadLocalStorageSectionType ThreadLocalStorage
        {
            get { return _threadLocalStorage; }
            set { _threadLocalStorage = value; }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 4)]
        public LocalStorageSectionType LocalStorage
        {
            get { return _localStorage; }
            set { _localStorage = value; }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 5)]
        public LinkageSectionType Linkage
        {
            get { return _linkage; }
            set { _linkage = value; }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 6)]
        public CommunicationSectionType Communication
        {
            get { return _communication; }
            set { _communication = value; }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 7)]
        public ReportSectionType ReportSection
        {
            get { return _reportSection; }
            set { _reportSection = value; }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 8)]
        public ScreenSectionType ScreenSection
        {
            get { return _screenSection; }
            set { _screenSection = value; }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 9)]
        public SpecialRegistersType SpecialRegisters
        {
            get { return _specialRegisters; }
            set { _specialRegisters = value; }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 10)]
        public DataDivisionExecBlockType DataDivisionExecs
        {
            get { return _dataDivisionExecs; }
            set { _dataDivisionExecs = value; }
        }

        [XmlIgnore]
        public bool FileSectionSpecified
        {
            get { return _fileSectionSpecified; }
            set { _fileSectionSpecified = value; }
        }

        [XmlIgnore]
        public bool WorkingStorageSpecified
        {
            get { return _workingStorageSpecified; }
            set { _workingStorageSpecified = value; }
        }

        [XmlIgnore]
        public bool ObjectStorageSpecified
        {
            get { return _objectStorageSpecified; }
            set { _objectStorageSpecified = value; }
        }

        [XmlIgnore]
        public bool ThreadLocalStorageSpecified
        {
            get { return _threadLocalStorageSpecified; }
            set { _threadLocalStorageSpecified = value; }
        }

        [XmlIgnore]
        public bool LocalStorageSpecified
        {
            get { return _localStorageSpecified; }
            set { _localStorageSpecified = value; }
        }

        [XmlIgnore]
        public bool LinkageSpecified
        {
            get { return _linkageSpecified; }
            set { _linkageSpecified = value; }
        }

        [XmlIgnore]
        public bool CommunicationSpecified
        {
            get { return _communicationSpecified; }
            set { _communicationSpecified = value; }
        }

        [XmlIgnore]
        public bool ReportSectionSpecified
        {
            get { return _reportSectionSpecified; }
            set { _reportSectionSpecified = value; }
        }

        [XmlIgnore]
        public bool ScreenSectionSpecified
        {
            get { return _screenSectionSpecified; }
            set { _screenSectionSpecified = value; }
        }

        [XmlIgnore]
        public bool SpecialRegistersSpecified
        {
            get { return _specialRegistersSpecified; }
            set { _specialRegistersSpecified = value; }
        }

        [XmlIgnore]
        public bool DataDivisionExecsSpecified
        {
            get { return _dataDivisionExecsSpecified; }
            set { _dataDivisionExecsSpecified = value; }
        }
    }
}
