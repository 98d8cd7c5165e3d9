namespace QuabeVex.Modernization.KenlyGen {
    using System;
    using System.Xml.Serialization;
    using System.Diagnostics;
    using System.ComponentModel;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    [Description("Input Output Section")]
    public class InputOutputSectionType : ReservedSectionType {
        
        private FileControlType _fileControl;

        private IOControlType _iOControl;

        private bool _fileControlSpecified;

        private bool _iOControlSpecified;
        
        public override bool HasDataItems => false;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public FileControlType FileControl {
            get {
                return _fileControl;
            }
            set {
                _fileControl = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public IOControlType IOControl {
            get {
                return _iOControl;
            }
            set {
                _iOControl = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FileControlSpecified {
            get {
                return _fileControlSpecified;
            }
            set {
                _fileControlSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IOControlSpecified {
            get {
                return _iOControlSpecified;
            }
            set {
                _iOControlSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public class IOControlType : CobolObjectType {
        
        private SameRecordAreaType[] _same;

        private bool _sameSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Same", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public SameRecordAreaType[] Same {
            get {
                return _same;
            }
            set {
                _same = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SameSpecified {
            get {
                return _sameSpecified;
            }
            set {
                _sameSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public class SameRecordAreaType : CobolObjectType {
        
        private FileOperandType[] _files;

        private bool _filesSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Files", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public FileOperandType[] Files {
            get {
                return _files;
            }
            set {
                _files = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FilesSpecified {
            get {
                return _filesSpecified;
            }
            set {
                _filesSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public class FileControlType : CobolObjectType {
        
        private CobolFileType[] _files;

        private bool _filesSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Files", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public CobolFileType[] Files {
            get {
                return _files;
            }
            set {
                _files = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FilesSpecified {
            get {
                return _filesSpecified;
            }
            set {
                _filesSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SortMergeFileType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RelativeFileType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RecordSequentialFileType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LineSequentialFileType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IndexedFileType))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public abstract class CobolFileType : CobolItemType, IDataDeclaration {

        // A file declaration has no data description properties.
        public override System.Collections.Generic.IEnumerable<string> DeclProperties() {
            yield break;
        }
        
        private CobolFileAssignType _assign;

        private DataOperandType[] _status;

        private CobolFileLockingType _locking;

        private OperandType _password;

        private FileAccessEnumType _access;

        private bool accessFieldSpecified;

        private int _fileNameColumn;

        private int _fileNameLine;

        private bool _optional;

        private FileOrganizationEnumType _organization;

        private bool organizationFieldSpecified;

        private CobolFileSharingEnumType _sharing;

        private bool sharingFieldSpecified;

        private bool _assignSpecified;

        private bool _statusSpecified;

        private bool _lockingSpecified;

        private bool _passwordSpecified;

        private bool _fileNameColumnSpecified;

        private bool _fileNameLineSpecified;

        private bool _optionalSpecified;

        public CobolFileType() {
            _fileNameColumn = 0;
            _fileNameLine = 0;
            _optional = false;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public CobolFileAssignType Assign {
            get {
                return _assign;
            }
            set {
                _assign = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Status", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public DataOperandType[] Status {
            get {
                return _status;
            }
            set {
                _status = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public CobolFileLockingType Locking {
            get {
                return _locking;
            }
            set {
                _locking = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public OperandType Password {
            get {
                return _password;
            }
            set {
                _password = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public FileAccessEnumType Access {
            get {
                return _access;
            }
            set {
                _access = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AccessSpecified {
            get {
                return accessFieldSpecified;
            }
            set {
                accessFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int FileNameColumn {
            get {
                return _fileNameColumn;
            }
            set {
                _fileNameColumn = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int FileNameLine {
            get {
                return _fileNameLine;
            }
            set {
                _fileNameLine = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool Optional {
            get {
                return _optional;
            }
            set {
                _optional = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public FileOrganizationEnumType Organization {
            get {
                return _organization;
            }
            set {
                _organization = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OrganizationSpecified {
            get {
                return organizationFieldSpecified;
            }
            set {
                organizationFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public CobolFileSharingEnumType Sharing {
            get {
                return _sharing;
            }
            set {
                _sharing = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SharingSpecified {
            get {
                return sharingFieldSpecified;
            }
            set {
                sharingFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AssignSpecified {
            get {
                return _assignSpecified;
            }
            set {
                _assignSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StatusSpecified {
            get {
                return _statusSpecified;
            }
            set {
                _statusSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LockingSpecified {
            get {
                return _lockingSpecified;
            }
            set {
                _lockingSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PasswordSpecified {
            get {
                return _passwordSpecified;
            }
            set {
                _passwordSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FileNameColumnSpecified {
            get {
                return _fileNameColumnSpecified;
            }
            set {
                _fileNameColumnSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FileNameLineSpecified {
            get {
                return _fileNameLineSpecified;
            }
            set {
                _fileNameLineSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OptionalSpecified {
            get {
                return _optionalSpecified;
            }
            set {
                _optionalSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public class CobolFileAssignType : ClauseType {
        
        private OperandType _operand;

        private CobolSelectModeEnumType _assignMode;

        private bool assignModeFieldSpecified;

        private CobolSelectTypeEnumType _assignType;

        private bool assignTypeFieldSpecified;

        private bool _operandSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public OperandType Operand {
            get {
                return _operand;
            }
            set {
                _operand = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public CobolSelectModeEnumType AssignMode {
            get {
                return _assignMode;
            }
            set {
                _assignMode = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AssignModeSpecified {
            get {
                return assignModeFieldSpecified;
            }
            set {
                assignModeFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public CobolSelectTypeEnumType AssignType {
            get {
                return _assignType;
            }
            set {
                _assignType = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AssignTypeSpecified {
            get {
                return assignTypeFieldSpecified;
            }
            set {
                assignTypeFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OperandSpecified {
            get {
                return _operandSpecified;
            }
            set {
                _operandSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    public class CobolFileLockingType : ClauseType {
        
        private CobolSelectLockModeEnumType _lockMode;

        private bool lockModeFieldSpecified;

        private bool _rollback;

        private bool _multipleRecords;

        private bool _rollbackSpecified;

        private bool _multipleRecordsSpecified;

        public CobolFileLockingType() {
            _rollback = false;
            _multipleRecords = false;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public CobolSelectLockModeEnumType LockMode {
            get {
                return _lockMode;
            }
            set {
                _lockMode = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LockModeSpecified {
            get {
                return lockModeFieldSpecified;
            }
            set {
                lockModeFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool Rollback {
            get {
                return _rollback;
            }
            set {
                _rollback = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool MultipleRecords {
            get {
                return _multipleRecords;
            }
            set {
                _multipleRecords = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RollbackSpecified {
            get {
                return _rollbackSpecified;
            }
            set {
                _rollbackSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MultipleRecordsSpecified {
            get {
                return _multipleRecordsSpecified;
            }
            set {
                _multipleRecordsSpecified = value;
            }
        }
    }
}
