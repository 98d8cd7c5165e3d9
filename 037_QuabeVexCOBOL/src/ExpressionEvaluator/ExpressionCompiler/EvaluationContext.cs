using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Metadata;
using System.Reflection.Metadata.Ecma335;
using System.Runtime.InteropServices;
using QuabeVex.COBOL.Garbelio;
using QuabeVex.COBOL.Compiler.Interop.ExpressionEvaluator;
using QuabeVex.COBOL.Editor.ProjectManagement;
using QuabeVex.COBOL.ExpressionEvaluator.GARBELIO;
using QuabeVex.COBOL.ExpressionEvaluator.Formatter;
using Microsoft.DiaSymReader;
using Microsoft.VisualStudio.Debugger;
using Microsoft.VisualStudio.Debugger.Clr;
using Microsoft.VisualStudio.Debugger.Evaluation;
using Microsoft.VisualStudio.Debugger.Symbols;
using QuabeVex.COBOL.ExpressionEvaluator;

namespace QuabeVex.COBOL.ExpressionEvaluator.ExpressionCompiler
{
    /// <summary>
    /// Per-breakpoint state for one debugger evaluation, stored as a data item on the process so
    /// that only one context of this type is live per process at a time. It owns the GARBELIO
    /// dictionary handles it opened and closes them on Dispose.
    /// </summary>
    internal class EvaluationContext : DkmDataItem, IEvaluationContext, IDisposable
    {
        public string ExpressionText { get; private set; }
        public string AssignmentFullName { get; private set; }
        DkmLanguageExpression Expression { get; set; }
        public DkmInspectionContext InspectionContext { get; private set; }
        public DkmClrInstructionAddress InstructionAddress { get; private set; }
        public string PrimaryIDYFile { get; private set; }
        public MetadataReader MetadataReader { get; private set; }
        public uint Id
        {
            get { return _id; }
            set
            {
                _id = value;
                // Only the already-built parse context is updated. Reading the
                // ParseEvaluationContext property here would build one as a side effect.
                if (_parseEvaluationContext != null)
                    ParseEvaluationContext.Id = value;
            }
        }

        public int PartialClassSegments { get; private set; }
        public CDI2Dict ActiveDictionary { get; private set; }
        public ParseFlags ParseExpressionFlags { get; internal set; }
        public string Document { get; private set; }
        public int Line { get; private set; }
        public int SeqNo { get; private set; }
        public int Column { get; private set; }
        public bool ShowQualifiedNames { get; private set; }
        public string ClassName { get; private set; }
        public string Namespace { get; private set; }

        /// <summary>
        /// With no namespace the bare class name is used, so the result never starts with a dot.
        /// For example, namespace "A.B" and class "Prog" give "A.B.Prog".
        /// </summary>
        public string FullClassName => string.IsNullOrEmpty(Namespace) ? ClassName : Namespace + "." + ClassName;
        public TypeDefinition ContainingClass { get; private set; }
        /// <summary>
        /// True if the expression received (and transformed) is ##MAINSOURCE.
        /// In this case the entire source file to that breakpoint should be returned.
        /// </summary>
        public bool IsPrivateExpressionMainSource { get; private set; }

        /// <summary>
        /// True if the expression received (and transformed) is ##IDYFILE.
        /// In this case the full path of the the primary IDY file that the breakpoint should be returned.
        /// </summary>
        public bool IsPrivateExpressionIDYFile { get; private set; }

        /// <summary>
        /// EE is supposed to evaluate first and then create a new EE context for child nodes in an PE call round. This is done in GetChildrenEE.
        /// However there is a certain case where the expression when passed in is not syntactically correct.
        /// Example for this case is when the user is typing an expression that has a part of it is syntactically incorrect and EE/C# shouldn't be invoked.
        /// However even in such cases VS Interactive evaluation window, fires multiple queries to EE which implies EE needs to handle this exceptional scenario.
        /// HasError can be set to a non-null/empty string from outside/PE like ParseOperand when this scenario is met, then EE immediately proceeds to evaluation without actually calling the PE.
        /// </summary>
        public string HasError { get; set; }

        /// <summary>
        /// Radix input of the numeric value being passed to EE to get evaluated
        /// </summary>
        public uint Radix
        {
            get;
        }

        public bool IsNumericHexQuery { get; private set; }
        public bool IsAssignment { get; private set; }
        public DkmEvaluationResult EvaluationResult { get; }

        public CompilerSettings Settings { get; }
        public int LocalsCount { get; internal set; }
        public uint AnonLocalsCount { get; internal set; }
        public int ParameterCount { get; internal set; }
        public int RowsToReturn { get; internal set; }
        public int OccursStartIndex { get; internal set; }
        public int ChildStartIndex { get; internal set; }
        public ParseOperandResult ParseResult { get; internal set; }
        private uint _id;
        private const string PRIVATEEXPRESSIONIDYFILE = "##IDYFILE";
        private const string PRIVATEEXPRESSIONMAINSOURCE = "##MAINSOURCE";
        private const string SYSTEM_CORE = "System.Core";
        private const string SYSTEM_PRIVATE_CORELIB = "System.Private.CoreLib";
        private const string MSCORLIB = "mscorlib";

        /// <summary>
        /// The cached parse context is dropped so the next read rebuilds it with the new id, row
        /// count and occurs index. Without this, the parser would keep seeing the values from the
        /// previous request.
        /// </summary>
        public void SetNewContext(uint id, int numRows = 0, int occursStartIndex = 0)
        {
            Id = id;
            RowsToReturn = numRows;
            OccursStartIndex = occursStartIndex;
            ParseEvaluationContext = null;
        }

        /// <summary>
        /// A handle of 0 leaves the active dictionary unchanged. Each new handle is recorded once,
        /// so Dispose closes it exactly once however often the switch is repeated.
        /// </summary>
        public void SwitchToReferencedGARBELIO(int cdi2Handle)
        {
            if (cdi2Handle != 0)
            {
                ActiveDictionary = new CDI2Dict(Garbelio.Garbelio.FromHandle(cdi2Handle));
                // The parse context captures the GARBELIO handle when it is built, so it must be
                // rebuilt after the dictionary changes.
                ParseEvaluationContext = null;
                if (!_cdi2Dictionaries.Contains(cdi2Handle))
                {
                    _cdi2Dictionaries.Add(cdi2Handle);
                }
            }
        }
#pragma warning disable IDE0060 // Remove unused parameter
        /// <summary>
        /// The order of steps matters. Format specifiers are stripped before the text is compared
        /// with the private expressions, the source position is read before FindSeqNo, the
        /// dictionary is opened before the sequence number is mapped, and Radix and
        /// IsNumericHexQuery are set before DetermineQueryContext turns them into parse flags.
        /// </summary>
        public EvaluationContext(MetadataReader reader,
                                 DkmLanguageExpression expression,
                                 DkmClrInstructionAddress instructionAddress,
                                 DkmInspectionContext inspectionContext,
                                 HashSet<string> formatSpecifiers,
                                 DkmEvaluationResult lValue,
                                 CompilerSettings settings,
                                 RuntimeEncoding encoding = RuntimeEncoding.ASCII)
        {
            MetadataReader = reader;
            Expression = expression;
            _encoding = encoding;
            if (expression != null)
            {
                // Any trailing ",x" or ";x" specifier is removed first, so "##IDYFILE,x" is still
                // recognised as the private expression.
                ExpressionText = DetermineFormatSpecifiers(expression.Text, formatSpecifiers);
                IsPrivateExpressionMainSource = ExpressionText.Equals(PRIVATEEXPRESSIONMAINSOURCE);
                IsPrivateExpressionIDYFile = ExpressionText.Equals(PRIVATEEXPRESSIONIDYFILE);
            }

            InstructionAddress = instructionAddress;
            // For an assignment, the inspection context of the value being assigned is used rather
            // than the one passed in.
            InspectionContext = (lValue is null) ? inspectionContext : lValue.InspectionContext;
            DkmInspectionSession inspectionSession = InspectionContext?.InspectionSession;
            // A missing inspection context falls back to base 10.
            Radix = InspectionContext is not null ? InspectionContext.Radix : 10; // FOr some local expressions this is null. E.g. If the radix is changed in the inspection context or if a cushion link is clicked

            if (formatSpecifiers is not null)
            {
                IsNumericHexQuery = formatSpecifiers.Contains(COBOLFormatter.FormatCharHexNumeric);

                // The hex-string specifier forces base 16 and takes precedence. The decimal or
                // hex-numeric specifiers force base 10, so a hex-numeric query is still parsed in
                // decimal.
                if (formatSpecifiers.Contains(COBOLFormatter.FormatCharHexString))
                {
                    Radix = 16;
                } else
                {
                    if (formatSpecifiers.Contains(COBOLFormatter.FormatCharDecimal) || IsNumericHexQuery)
                    {
                        Radix = 10;
                    }
                }
            }

            IsAssignment = lValue is not null;
            if (IsAssignment)
            {
                AssignmentFullName = lValue.FullName;
                // This must run after ExpressionText is set. It moves a trailing sign to the
                // front, for example "12-" becomes "-12".
                NormalizeExpressionIfNumeric();
            }

            EvaluationResult = lValue;
            Settings = settings;
            // Initialize file path and line number (required for determining which copybook(s) defines a given identifier)

            DkmSourcePosition dkmSourcePosition = InstructionAddress.GetSymbol()?.GetSourcePosition(DkmSourcePositionFlags.None, inspectionSession, out bool cached);
            if (dkmSourcePosition is not null)
            {
                Document = dkmSourcePosition.DocumentName;
                // Line is 0-based. FindSeqNo adds 1 when it falls back to an unmapped line.
                Line = dkmSourcePosition.TextSpan.StartLine; // 0 based
                Column = dkmSourcePosition.TextSpan.StartColumn;
            }

            // Registering this context disposes any context already on the process, closing that
            // context's dictionaries before new ones are opened.
            SetEvaluationContext(this);

            // Initialize the Container Class from Metadata and initialize the ActiveDictionary

            InitializeGARBELIO();

            // The private expressions only need the file path, so the sequence number and the
            // naming preference are not computed for them.
            if (!IsPrivateExpression())
            {
                FindSeqNo();
                InitializeShowQualifiedNames();       
            }

            // Initialize number of locals
            DkmClrMethodId methodId = InstructionAddress.MethodId;
            LocalsCount = GetLocalsCount(methodId);

            // Prepare the references for reloading external TypeInfo state (EE's statics)
            // need to pass all the assemblies & associated metadata readers, then Roslyn will "match" the AssemblyNames we specify in refs
            // to ones in the original modules here as it checks for compatibility.
            // This is CoreCLR only - on Win32 the references deduced/classified based on runtime instance address and import libraries

            string[] refList = ReadManifestReferences().ToArray();
            Dictionary<string, MetadataReader> refDictionary = ResolveModules(refList);

            // This blocks synchronously until the assemblies are reloaded, because the parse
            // context later reads the TypeInfo for this process.
            TypeInfoEE.ReloadAssembliesFromModulesAsync(instructionAddress.Process, refList, refDictionary).ConfigureAwait(false).GetAwaiter().GetResult();
            DetermineQueryContext();
        }
#pragma warning restore IDE0060 // Remove unused parameter

        private int GetLocalsCount(DkmClrMethodId methodId)
        {
            // obtain a symbol reader over the module instance containing this method and ask for scope and local counts
            int localsCount = 0;
            // A module without symbols yields a locals count of 0.
            ISymUnmanagedReader3 importer = (ISymUnmanagedReader3)InstructionAddress.ModuleInstance.GetSymUnmanagedReader();
            if (importer is not null)
            {
                ISymUnmanagedMethod m = importer.GetMethod(methodId.Token);
                if (m is not null)
                {
                    ISymUnmanagedScope rootScope = m.GetRootScope();
                    localsCount = 0;
                    ISymUnmanagedVariable[] locals = rootScope.GetLocals();
                    if (locals is not null)
                    {
                        // The count is the root-scope locals plus every nested scope, summed
                        // recursively.
                        localsCount = locals.Count();
                    }
                    localsCount += GetLocalsScopeCount(rootScope);
                }
            }

            return localsCount;
        }

        /// <summary>
        /// Locals declared in local scopes
        /// </summary>
        /// <param name="scope"></param>
        /// <returns></returns>
        internal int GetLocalsScopeCount(ISymUnmanagedScope scope)
        {
            int localsCount = 0;

            ISymUnmanagedScope[] childScopes = scope.GetChildren();
            if (childScopes is not null)
            {
                foreach (ISymUnmanagedScope childScope in childScopes)
                {
                    // Only a successful HRESULT of 0 adds the count. Nested scopes are still
                    // searched when it fails.
                    if (childScope.GetLocalCount(out int count) == 0)
                        localsCount += count;

                    localsCount += GetLocalsScopeCount(childScope);
                }
            }

            return localsCount;
        }

        // Helper to allow for pushing or clearing this flag
        internal void SetMemberCountFlag(bool bSet)
        {
            if (bSet)
            {
                ParseExpressionFlags |= ParseFlags.GetMemberCounts;
            }
            else
            {
                ParseExpressionFlags &= ~ParseFlags.GetMemberCounts;
            }
        }

        /// <summary>
        /// Keys are rooted module paths where they can be resolved, otherwise the bare reference
        /// name. A reference with no loaded module is kept with a null reader. Dictionary.Add
        /// throws if two names resolve to the same key.
        /// </summary>
        private Dictionary<string, MetadataReader> ResolveModules(string[] moduleNames, bool includeThis = false)
        {
            DkmClrModuleInstance[] modules = InstructionAddress.ModuleInstance.AppDomain.GetClrModuleInstances();
            Dictionary<string, MetadataReader> readerList = new Dictionary<string, MetadataReader>();
            DkmClrModuleInstance module;
            if (includeThis)
            {
                module = InstructionAddress.ModuleInstance;
                readerList.Add(module.FullName, GetReaderForModule(module));
            }

            foreach (string name in moduleNames)
            {
                // Reference names carry no extension, so a module matches with ".dll", with ".exe"
                // or as written.
                IEnumerable<DkmClrModuleInstance> dkmClrModuleInstances = modules.Where(m => m.Name == name + ".dll" || m.Name == name + ".exe" || m.Name == name);
                if (dkmClrModuleInstances is not null)
                {
                    DkmClrModuleInstance modInst = dkmClrModuleInstances.FirstOrDefault();
                    if (modInst is not null)
                    {
                        string fullName = modInst.FullName;
                        if (!Path.IsPathRooted(fullName))
                        {
                            // A relative module name is resolved against the directory of the
                            // process executable.
                            fullName = Path.Combine(Path.GetDirectoryName(modInst.Process.Path), fullName);
                        }
                        string key = string.IsNullOrEmpty(fullName) ? name : fullName;
                        readerList.Add(key, GetReaderForModule(modInst));
                    }
                    else
                    {
                        readerList.Add(name, null);
                    }
                }
            }
            return readerList;
        }

        /// <summary>
        /// The reader points straight at the module's metadata memory and does not copy it, so it
        /// is valid only while that memory stays mapped.
        /// </summary>
        private unsafe MetadataReader GetReaderForModule(DkmClrModuleInstance module)
        {
            IntPtr metadataPointer = module.GetMetaDataBytesPtr(out uint size);
            byte* metadataPointer1 = (byte*)metadataPointer.ToPointer();
            MetadataReader metadata = new MetadataReader(metadataPointer1, (int)size);
            return metadata;
        }

        // Expression Compiler should be better positioned to use DataItems
        // This function allows a new context to be created. address isn't stored in instance as this can change during an inspection session.
        internal virtual void SetEvaluationContext(EvaluationContext context)
        {
            DkmProcess process = InstructionAddress.Process;
            if (process is null)
            {
                throw new ArgumentException("process not set");
            }

            // Only one context is kept per process. The previous context is disposed before
            // removal so its GARBELIO handles are closed.
            EvaluationContext existing = process.GetDataItem<EvaluationContext>();
            if (existing is not null)
            {
                existing.Dispose();
                process.RemoveDataItem<EvaluationContext>();
            }
            process.SetDataItem<EvaluationContext>(DkmDataCreationDisposition.CreateNew, context);
        }

        private void NormalizeExpressionIfNumeric()
        {
            string trimmedExpression = ExpressionText.TrimEnd();
            // Only a trailing "+" or "-" is moved. The sign is placed in front, so "5 +" becomes
            // "+5", and several trailing signs collapse to the last one.
            if (trimmedExpression.EndsWith("+") || trimmedExpression.EndsWith("-"))
            {
                char plusMinus = trimmedExpression[trimmedExpression.Length - 1];
                trimmedExpression = trimmedExpression.TrimEnd('+', '-');

                ExpressionText = plusMinus + trimmedExpression;
            }
        }

        // Obtains a list of assemblies that is available to the currently debugged module
        // this is required to set up the compilation.
        private ImmutableArray<string> ReadManifestReferences()
        {
            // The core library added below depends on the runtime: System.Private.CoreLib on
            // CoreCLR, and mscorlib otherwise.
            bool isDotNet = (InstructionAddress.Process.EngineSettings.EngineId == DkmEngineId.CoreSystemClr);

            // The returned IMetaDataImport is not needed here.
            InstructionAddress.ModuleInstance.GetMetaDataImport();

            // establishes where we are
            string currentModuleName = InstructionAddress.ModuleInstance.Name;
            currentModuleName = Path.GetFileNameWithoutExtension(currentModuleName);

            // Determine the list of refs from this metadata reader
            AssemblyReferenceHandleCollection handles = MetadataReader.AssemblyReferences;
            IList<string> refList = new List<string>(handles.Count);
            // The current module comes first, without its extension, so it is resolved alongside
            // its references.
            refList.Add(currentModuleName);
            foreach (AssemblyReferenceHandle ar in handles)
            {
                AssemblyReference asRef = MetadataReader.GetAssemblyReference(ar);
                string name = MetadataReader.GetString(asRef.Name);
                refList.Add(name);
            }

            // need to add System.Core here too (though assuming this was not explicitly referenced first), as Roslyn will resolve classes like IEnumerable from here and not mscorlib.
            if (!refList.Contains(SYSTEM_CORE))
                refList.Add(SYSTEM_CORE);

            // need to also adjoin the mscorlib assembly if this was not included elsewhere or if System.Private.CoreLib exists
            if (isDotNet)
            {
                if (!refList.Contains(SYSTEM_PRIVATE_CORELIB))
                    refList.Add(SYSTEM_PRIVATE_CORELIB);
            }
            else
            {
                if (!refList.Contains(MSCORLIB))
                    refList.Add(MSCORLIB);
            }

            return ImmutableArray.ToImmutableArray(refList);
        }

        // Determines whether the inspection request has a trailing format specifier, separated by ',' or ';', that is recognized.
        // A recognized specifier is added to formatSpecifiers and the expression text without it is returned;
        // otherwise the text is returned unchanged.
        internal string DetermineFormatSpecifiers(string text, HashSet<string> formatSpecifiers)
        {
            if (!string.IsNullOrEmpty(text))
            {
                // Only the last ',' or ';' is considered. An unknown specifier leaves the text
                // intact, so "TAB(1,2)" stays as it is.
                int slashIndex = text.LastIndexOfAny(new[] { ',', ';' });
                if (slashIndex > -1)
                {
                    // Matching ignores case and surrounding spaces, and the specifier is stored in
                    // lower case.
                    string specifier = text.Substring(slashIndex + 1).Trim().ToLowerInvariant();
                    if (COBOLFormatter.FormatSpecifiers.Contains(specifier))
                    {
                        formatSpecifiers?.Add(specifier);
                        return text.Substring(0, slashIndex);
                    }
                }
            }

            return text;
        }

        /// <summary>
        /// Using the metadata store some (EvalContext) state to disambigiuate query scenarios that are possible
        /// It's also at this point that we can throw exceptions that are related to user errors, so they can't be
        /// surprised at evaluation by bad behavior.
        /// </summary>
        private MethodAttributes _methodAttributes;
        private void DetermineQueryContext()
        {
            // 1) some defaults

            DkmClrMethodId methodTokenId = InstructionAddress.MethodId;

            // 2) decompose the method to check the name/attributes and parameter count

            Handle wrappedMethodToken = MetadataTokens.Handle(methodTokenId.Token);
            // The metadata token of the breakpoint method is read as a MethodDef; this cast
            // assumes the breakpoint is in a method definition.
            MethodDefinition methodDef = MetadataReader.GetMethodDefinition((MethodDefinitionHandle)wrappedMethodToken);
            ParameterHandleCollection parameters = methodDef.GetParameters();
            int paramCount = parameters.Count;
            ParameterCount = paramCount;

            // For the (1) instance (2) perform query scenario, we shouldn't expect any parameters for the method to which the breakpoint is set.

            _methodAttributes = methodDef.Attributes;
            string methodName = MetadataReader.GetString(methodDef.Name);

            // The flags are rebuilt from scratch here, so any flag added before this call (such as
            // ArgumentsOnly) must be added after the constructor finishes.
            ParseExpressionFlags = ParseFlags.None;
            // Perform and anonymous-method flags exclude each other. A name containing
            // "_MF_PERFORM" wins.
            if (methodName.Contains("_MF_PERFORM"))
            {
                ParseExpressionFlags |= ParseFlags.InstancePerform;
            }
            else if (methodName.StartsWith("_MF_ANON_METHOD"))
            {
                ParseExpressionFlags |= ParseFlags.AnonMethod;
                AnonLocalsCount = MetadataHelper.DecodeMethodAttributeIntValue(MetadataReader, "AnonymousMethodAttribute", methodTokenId);
            }

            // Detect: Static Calc.Work(7)
            if (_methodAttributes.HasFlag(MethodAttributes.Static))
            {
                ParseExpressionFlags |= ParseFlags.StaticQuery;
            }

            // Detect: 0X Cobolname (static) or X Cobolname for Items
            if (Radix == 16)
            {
                // This relies on Radix already reflecting the format specifiers.
                ParseExpressionFlags |= ParseFlags.NumericHexRadix;
            }

            ParseExpressionFlags |= ParseFlags.RTEdition;
            ParseExpressionFlags |= ParseFlags.AcceptWs;

            if (IsNumericHexQuery)
            {
                ParseExpressionFlags |= ParseFlags.NumericHexQuery;
            }
        }

        public byte[] GetMSILBytes()
        {
            return ParseEvaluationContext.PEImage;
        }

        public ParseEvaluationContext ParseEvaluationContext
        {
            get
            {
                // The context is built lazily on first read and cached. It stays null while no
                // dictionary is open. A SeqNo of 0 means no mapping, so the 0-based Line is used
                // instead.
                if (_parseEvaluationContext is null && ActiveDictionary is not null)
                {
                    _parseEvaluationContext = new ParseEvaluationContext()
                    {
                        Expression = ExpressionText,
                        AssignmentName = AssignmentFullName,
                        Id = Id,
                        Line = (uint)(SeqNo != 0 ? SeqNo : Line),
                        Column = (uint)Column,
                        Document = Document,
                        ParseExpressionFlags = ParseExpressionFlags,
                        GARBELIO = ActiveDictionary.GARBELIO.I2Handle,
                        LocalsCount = LocalsCount,
                        AnonLocalsCount = (int)AnonLocalsCount,
                        ParamCount = ParameterCount,
                        Settings = (uint)Settings.Settings1,
                        TypeInfo = TypeInfoEE.GetTypeInfoEE(InstructionAddress.Process).Result,
                        RowsToReturn = RowsToReturn,
                        OccursStartIndex = OccursStartIndex,
                        ChildStartIndex = ChildStartIndex
                    };
                }
                return _parseEvaluationContext;
            }
            private set
            {
                // TypeInfo is cleared on the old context before it is replaced or dropped.
                if (_parseEvaluationContext is not null)
                    _parseEvaluationContext.TypeInfo = 0;

                _parseEvaluationContext = value;
            }
        }

        public DkmDictInfo DkmDictInfo
        {
            get
            {
                if (_dkmDictInfo == null)
                {
                    _dkmDictInfo = InitializeDkmDictInfo();
                }
                return _dkmDictInfo;
            }
        }

        private ParseEvaluationContext _parseEvaluationContext;
        private HashSet<int> _cdi2Dictionaries;
        #region IEvaluationContext implementation
        /// <summary>
        /// Reading any of these members builds the parse context, and throws when no dictionary is
        /// open.
        /// </summary>
        ParseFlags IEvaluationContext.Flags => ParseEvaluationContext.ParseExpressionFlags;
        int IEvaluationContext.SequenceNumber => (int)ParseEvaluationContext.Line;
        int IEvaluationContext.Column => (int)ParseEvaluationContext.Column;
        string IEvaluationContext.Expression => ParseEvaluationContext.Expression;
        string IEvaluationContext.ReplacedData => ParseEvaluationContext.AssignmentName;
        int IEvaluationContext.IdyCookie => ParseEvaluationContext.GARBELIO;
        int IEvaluationContext.Settings => (int)(ParseEvaluationContext.Settings);
        /// <summary>
        /// The TypeInfo cookie is always reported as 0 here.
        /// </summary>
        int IEvaluationContext.TypeInfoCookie => 0;
        int IEvaluationContext.LocalsCount => ParseEvaluationContext.LocalsCount;
        int IEvaluationContext.ParameterCount => ParseEvaluationContext.ParamCount;
        int IEvaluationContext.AnonLocalsCount => ParseEvaluationContext.AnonLocalsCount;
        int IEvaluationContext.DictionaryId => (int)ParseEvaluationContext.Id;
        int IEvaluationContext.MaxCount => ParseEvaluationContext.RowsToReturn;
        int IEvaluationContext.NextChildStartIndex => ParseEvaluationContext.ChildStartIndex;
        int IEvaluationContext.OccursStartIndex => ParseEvaluationContext.OccursStartIndex;
        #endregion

        private DkmDictInfo _dkmDictInfo;
        RuntimeEncoding _encoding;

        private DkmDictInfo InitializeDkmDictInfo()
        {
            // This returns null until a parse result exists, and it is not retried after that
            // because only a non-null value is cached.
            if (ParseResult is not null)
            {
                DictInfo parentDictInfo = null;
                uint newDictId = (uint)ParseResult.Id;
                // Id 0 means the parser did not resolve the name. For a partial class that is not
                // an assignment, the other class segments are searched, and the dictionary is
                // switched to the one that holds the name.
                if (newDictId == 0)
                {
                    if (!IsAssignment && PartialClassSegments > 0)
                    {
                        Garbelio.Garbelio containingGARBELIO = null;
                        if (ActiveDictionary.LookupNameInPartialClass(ExpressionText, InspectionContext.InspectionSession, out parentDictInfo, out containingGARBELIO))
                        {
                            SwitchToReferencedGARBELIO(containingGARBELIO.I2Handle);
                            newDictId = parentDictInfo.Id;
                        }
                    }
                }
                else
                {
                    parentDictInfo = ActiveDictionary?.GARBELIO?.LookupDictById(newDictId);
                }

                // Both a resolved id and its dictionary entry are required. Otherwise the result
                // is null.
                if (newDictId != 0 && parentDictInfo is not null)
                {
                    DkmDictInfo dkmDictInfo = parentDictInfo.AsDkmDictInfo(ActiveDictionary, ShowQualifiedNames);
                    dkmDictInfo.IsOccursElement = IsOccursElement();
                    dkmDictInfo.Settings = Settings;
                    dkmDictInfo.Encoding = _encoding;
                    return dkmDictInfo;
                }
            }
            return null;
        }

        private bool IsOccursElement()
        {
            // Simple test for occurs on any Accessors. We don't currently have this information in the cdi, so matching to query input
            // and checking for occurs will do. If varying occurs are to be supported, this logic will need to be made more robust.
            // Currently we allow AccessFieldFromName... to provide the first [n1] [n2] ... [n] to the occurs checker on the parent dictInfo.
            // This can fail if the user selects parent items from elsewhere with empty index values, but that is better handled when displaying everything
            // more or less exactly as typed by the user. We simply need to returned a correctly ordered list of identifiers in the SLR.
            if (ParseResult.HasOccurs && ExpressionText.IndexOfAny(new char[] { '(', '[' }) != -1)
                return true;

            return false;
        }

        private void InitializeGARBELIO()
        {
            if (MetadataReader is not null)
            {
                CDI2Utils.GetContainingClass(MetadataReader, InstructionAddress, out TypeDefinition td);
                ContainingClass = td;
                // This assumes the containing type was found; a default TypeDefinition would be
                // read here.
                ClassName = MetadataReader.GetString(td.Name);
                Namespace = MetadataReader.GetString(td.Namespace);

                // This is the interesting part because this IDY may be partial depending on the PARTIAL_CLASS_SEGMENTS value for the method.
                string fullIdyFile = CDI2Utils.GetIDYFileFromAddress(MetadataReader, InstructionAddress);
                // A method with no IDY reference leaves ActiveDictionary null, so no parse context
                // can be built.
                if (!string.IsNullOrEmpty(fullIdyFile))
                {
                    PartialClassSegments = (int)CDI2Utils.GetPartialClassSegments(MetadataReader, InstructionAddress);
                    _cdi2Dictionaries = new HashSet<int>();
                    ActiveDictionary = CDI2Utils.FindAndOpenIDYFile(fullIdyFile, PartialClassSegments, InspectionContext?.InspectionSession);
                    if (ActiveDictionary is null)
                    {
                        throw new Exception("Error opening IDY file: " + fullIdyFile);
                    }
                    PrimaryIDYFile = ActiveDictionary.IDYFile; // This is the loaded main source IDY file that opened successfully. Should be the same as the loaded file path in .NET 5.0.
                    // The primary handle is tracked so Dispose closes it along with any
                    // dictionaries switched to later.
                    _cdi2Dictionaries.Add(ActiveDictionary.GARBELIO.I2Handle);
                }
            }
        }

        // VS2017 - In this scenario the breakpoint inspection was actually recursive back into EE. The debugger seems to also
        // like to try and evaluate the first statement of a program when we don't appreciate it. So we can simply change the request
        // to something that is passed to a private field. When this field is detected we can properly mitigate against any recursion.
        //
        // VS2022 - The debugger no longer seems to evaluate the first entry of the main program, but we still now SymReader to pick up the source file
        // & this will map to the entire source file for bp coverage. For a program declared within a projet we want to have EE map to the FilePath that 
        // belongs to the project. In this scenario there is no endevour to map to an inspection request. Rather we set a FilePath and that is used.
        // So we have introduced a public routine IsPrivateExpression() that is used to determine how to handle the inspection session as it applies
        // for ##IDYFILE & ##MAINSOURCE.
        internal bool IsPrivateExpression()
        {
            return (IsPrivateExpressionMainSource || IsPrivateExpressionIDYFile);
        }

        internal void InitializeShowQualifiedNames()
        {
            // Not needed at the moment for .NET Core, this toggles whether to fully qualify item names for 
            // accessors used with an InstanceHandle.

            ShowQualifiedNames = !ServiceMethods.GetShowUnqualifiedNamesPref();
        }

        internal void FindSeqNo()
        {
            // Find the sequence number for Selection in Source. IDE programs will vend this info as it was more appropriate to vend them even on VS2022.
            // On VS2022 it serves us better to no longer vend them and let EE deduce the information about mapping from source file to a given seqNo.

            DkmModule dkmModule = InstructionAddress?.ModuleInstance?.Module;

            // Program-view modules take their sequence number from the session data item. Other
            // modules map the document and line through the dictionary's copybook structure.
            if (dkmModule is not null && ModuleExtensions.IsProgramViewStyle(dkmModule))
            {
                COBOLSequenceNumber cobolSeqNo = InspectionContext?.InspectionSession?.GetDataItem<COBOLSequenceNumber>();
                if (cobolSeqNo is not null)
                {
                    SeqNo = cobolSeqNo.SequenceNumber;
                }
            }
            else
            {
                // This is the 1-based fallback value when no mapping is done.
                int mappedSeqno = Line + 1;
                if (ActiveDictionary is not null && MapPathLineToHandleSeqNo(ActiveDictionary.GARBELIO, Document, Line, out mappedSeqno))
                {
                    SeqNo = mappedSeqno >= 1 ? mappedSeqno : Line + 1;
                }
            }
        }

        // VS2017 received the CopybookFileMap data item as vended per file from the IDE.
        // VS2022 has struggled to populate DataItems accurately and concisely enough to be sure what to use when for reporting the file path and line of a given inspection request.
        // This logic has now been moved to use CopyFileStructure & rely on the the copybook map built by the EE itself for a given IDY file that is loaded. The EE
        // would only ever pick up a GARBELIO dictionary. At that point this logic can be used to determine seqNo for any file path and line number. VS2017 will need to
        // pass in the currentDkmModule.GARBELIO() per call. This logic should be general and if the GARBELIO is not found then VS2017 will not find the MODULE, it may work for native language
        // regardless? In that scenario it may still make use of the DataItem.
        public static bool MapPathLineToHandleSeqNo(Garbelio.Garbelio garbelio, string document, int line, out int seqNo)
        {
            seqNo = 1;

            CopyFileStructure copyFileStructure = new CopyFileStructure(garbelio);
            seqNo = copyFileStructure.MapFileLineToSequenceNo(document, line);


            // This always reports success, with a start value of 1 before the mapping runs.
            return true;
        }

        protected override void OnClose()
        {
            Dispose();
            base.OnClose();
        }

        public void Dispose()
        {
            // Clearing through the setter resets TypeInfo on the cached parse context.
            ParseEvaluationContext = null;

            if (_cdi2Dictionaries != null)
            {
                foreach (int handle in _cdi2Dictionaries)
                {
                    // close the handle to ensure there are no memory leaks
                    Garbelio.Garbelio.FromHandle(handle).Dispose();
                }
            }
            // The set is replaced rather than left null, so a second Dispose closes nothing twice.
            _cdi2Dictionaries = new HashSet<int>();
        }
    }
}
