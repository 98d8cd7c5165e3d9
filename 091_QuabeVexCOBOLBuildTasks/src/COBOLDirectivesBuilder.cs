/*
 * Builds the text of COBOL compiler directives by adding switches to a caller-supplied
 * command-line builder, with every setting read from one build-properties object. A caller creates
 * it with that builder and then calls the project-level Append methods (common, managed or native,
 * MSS, preprocessor, DLI, additional directives) and the per-file AppendItem methods. Each call
 * only adds, inserts, overwrites or removes switches, so the order of the calls sets the order of
 * the directives. The builder type chooses between the compiler form and a Viewer form, in which
 * most item methods write the file value, the Overrides resource text, the parent value and a CRLF
 * terminator. DirectivesString reads the accumulated text back.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Globalization;
using Microsoft.Build.Utilities;
using QuabeVex.IDE.Util;
using QuabeVex.IDE.Util.BuildSettings.Helpers;
using Microsoft.Build.Framework;
using Microsoft.Build;


namespace QuabeVex.COBOL.BuildTasks
{
    /// <summary>
    /// Holds no directive text of its own: every switch goes into the CommandLineBuilder passed to
    /// a constructor, so the caller can read the result from that builder as well as from
    /// DirectivesString.
    /// </summary>
    public class COBOLDirectivesBuilder {
        /// <summary>
        /// These three resource texts serve only as labels in Viewer output. OverridesText is
        /// placed between an item value and the parent value it replaces.
        /// </summary>
        private static readonly String OverridesText = Resource.Overrides;
        private static readonly string AddDirsText = Resource.AdditionalDirectives;
        private static readonly string InheritAddDirsText = Resource.InheritedAdditionalDirectives;
        /// <summary>
        /// Format into which AppendNativeCfgDirectives places the quoted collection name.
        /// </summary>
        private static readonly string idyCollectionsNameDirectivesFormat = "collection({0})";

        /// <summary>
        /// COBOLTask adds the visualstudio, noquery and osext() switches. Viewer switches the item
        /// methods to the item/Overrides/parent line form and skips switches such as sourcetabstop,
        /// project SQL and nocoboldir.
        /// </summary>
        private readonly BuilderType _type;
        private readonly CommandLineBuilder _directives;
        private readonly ICOBOLBuildProperties _buildProperties;
        /// <summary>
        /// When true, COBOLTask builds also get osext() right after noquery, both in
        /// AppendCommonCfgDirectives and in AppendAdditionalDirectives.
        /// </summary>
        private readonly bool _buildExtensionlessFiles;

        /// <summary>
        /// An item CICS value equal to this text means none: the compiler form removes the CICS
        /// switches, and the Viewer form shows this text.
        /// </summary>
        private const string NOCICSECM = "NOCICSECM";
        /// <summary>
        /// IMS formats: EXECDLI wraps either DIBGRP=group or DIBVER=version, so group G1 gives
        /// EXECDLI(DIBGRP=G1). DLZDIB is the group used when neither the item nor the parent
        /// supplies one.
        /// </summary>
        private const string IMSDLIDIRECTIVE = "EXECDLI({0})";
        private const string IMSDLIDIBGRPDIR = "DIBGRP={0}";
        private const string IMSDLIDIBVERDIR = "DIBVER={0}";
        private const string IMSDLIDEFAULTDIBGROUP = "DLZDIB";
        /// <summary>
        /// Wraps the inherited additional-directives line of the Viewer in angle brackets.
        /// </summary>
        private const string InheritAddDirsFormat = "<{0}>";

        public string DirectivesString {
            get
            {
                return _directives.ToString();
            }
        }


        /// <summary>
        /// CRLF. It ends each Viewer line and, in StripIgnoredDirectives, marks the end of an
        /// ignored directive that starts with &amp;.
        /// </summary>
        private readonly string _terminator = "\r\n";

        /// <summary>
        /// Sets only the properties and the builder type. The two other constructors chain through
        /// this one and add the command-line builder and the extensionless-file flag.
        /// </summary>
        public COBOLDirectivesBuilder(ICOBOLBuildProperties buildProperties, BuilderType type) {
            _buildProperties = buildProperties;
            _type = type;
        }

        public COBOLDirectivesBuilder(CommandLineBuilder cmdline, ICOBOLBuildProperties iCOBOLProp, BuilderType type) : this(iCOBOLProp, type) {
            _directives = cmdline;
        }

        public COBOLDirectivesBuilder(CommandLineBuilder cmdline, ICOBOLBuildProperties iCOBOLProp, BuilderType type, bool buildExtensionlessFiles) : this(cmdline, iCOBOLProp, type) {
            _buildExtensionlessFiles = buildExtensionlessFiles;
        }

        /// <summary>
        /// Appends the switches that every build shares: pointer size, dialect, debug, tab stop,
        /// verbosity, project SQL, COBOL directory, source format, warnings, error limit, listing,
        /// directives in comments and RDFPATH.
        /// </summary>
        public void AppendCommonCfgDirectives(bool shouldAppendProjectSQL = true) {

            if (_type == BuilderType.COBOLTask)
            {
                int VSversion = (_buildProperties.BuildingInsideVisualStudio) ? 4 : 1; //4 for Visual Studio and 1 for command line
                if (VSversion < 0)
                {
                    _directives.AppendSwitch("visualstudio");
                }
                else
                {
                    _directives.AppendSwitch("visualstudio", VSversion.ToString());
                }
            }

            // The condition is true for native code, for Pointer64, or for an x64 platform target.
            // noP64 is tied to that condition being false, which means managed code on a platform
            // other than x64 with Pointer64 off.
            _directives.AppendSwitchIfFalse("noP64", _buildProperties.ManagedCode == false || _buildProperties.Pointer64 || _buildProperties.PlatformTargetAsEnum == PlatformTarget.x64);

            // Only a dialect other than MF is written, and the enum name is its value.
            if (_buildProperties.DialectAsEnum != Dialect.MF) {
                _directives.AppendSwitch("dialect", _buildProperties.DialectAsEnum.ToString());
            }

            _directives.AppendSwitchIfTrue("P64", _buildProperties.Pointer64);

            // With debug symbols the output gets anim plus cobidy, which points at the
            // intermediate output path. Without them it gets only noanim.
            if (_buildProperties.DebugSymbols) {
                _directives.AppendSwitch("anim");
                _directives.AppendSwitchIfTrue("cobidy", _buildProperties.IntermediateOutputPath,true);
            }
            else {
                _directives.AppendSwitch("noanim");
            }

            if (_type != BuilderType.Viewer) {
                // Formatting with the invariant culture keeps the number free of culture-specific
                // signs.
                _directives.AppendSwitch("sourcetabstop", _buildProperties.SourceTabStop.ToString(CultureInfo.InvariantCulture));
            }

            _directives.AppendSwitchIfTrue("verbose", _buildProperties.Verbose);

            //Adding for single file compile so working folder config and sql options
            if (_type != BuilderType.Viewer 
                && shouldAppendProjectSQL)
            {
                // The project SQL directives are appended raw as a single switch. Passing false
                // lets a caller leave them out of this pass.
                _directives.AppendSwitch(_buildProperties.SqlDirectives);
            }

            if (_type != BuilderType.Viewer
               && !_buildProperties.COBOLDir)
            {
                // nocoboldir appears only when COBOLDir is false, and never for the Viewer.
                _directives.AppendSwitch("nocoboldir");
            }

            // An Undefined source format emits nothing. Otherwise the string property SourceFormat
            // is passed through as written.
            if (_buildProperties.SourceFormatAsEnum != SourceFormat.Undefined) {
                _directives.AppendSwitch("sourceformat", _buildProperties.SourceFormat);
            }
            // noquery, and osext() when extensionless files are built, go only into COBOLTask
            // builds.
            if (_type == BuilderType.COBOLTask) {
                _directives.AppendSwitch("noquery");
                if (_buildExtensionlessFiles)
                {
                    _directives.AppendSwitch("osext()");
                }
            }

            int warninglevel = _buildProperties.WarningLevel;
            // Level 0 gives nowarning. Level 3 gives warnings with the value "3".
            if (warninglevel == 0) {
                _directives.AppendSwitch("nowarning");
            }
            else {
                _directives.AppendSwitch("warnings", warninglevel.ToString(CultureInfo.InvariantCulture));
            }

            string maxError = _buildProperties.MaxError;
            // Only text that parses as a 16-bit unsigned number is emitted. "100" becomes
            // max-error 100, while "-1", "abc" or "70000" (over 65535) emit nothing.
            if(UInt16.TryParse(maxError, out ushort maxErr))
            {
                _directives.AppendSwitch("max-error", maxErr.ToString(CultureInfo.InvariantCulture));
            }

            // Both list() and the relative listpath depend on the Listing flag, so they appear
            // together or not at all.
            _directives.AppendSwitchIfTrue("list()", _buildProperties.Listing);
            //Added for relative path
            _directives.AppendSwitchIfTrue("listpath", CompilerConstants.LISTINGDIRRELATIVE, _buildProperties.Listing);

            _directives.AppendSwitchIfTrue("directives-in-comments", _buildProperties.DirectivesInComments);
            // RDFPATH is always appended and carries the intermediate output path.
            _directives.AppendSwitch("RDFPATH", _buildProperties.IntermediateOutputPath);
        }


        //Building Internal Representation for GUI files
        //DirectivesDLLSubProgramm = "ilgen sub"
        //DirectivesExe = "ilgen","iltarget <Foo>","ilmain <...>","ilassembly <...>","iltitle <...>","ilfileversion <...>","ilproductversion <...>"
        //DirectivesReferences = "ilref <Foo>","ilpinvoke <...>","ilusing <...>"
        //DirectivesCommonKeyFile = "ilkeyfile <...>"
        public void AppendManagedCfgDirectives() {
            // Library output gives ilgen sub. Exe gives plain ilgen. WinExe gives ilgen plus
            // ilsubsystem 2.
            if (_buildProperties.OutputTypeAsEnum == OutputType.Library) {
                _directives.AppendSwitch("ilgen", "sub");
            }
            else {
                _directives.AppendSwitch("ilgen");
                if (_buildProperties.OutputTypeAsEnum == OutputType.WinExe) {
                    _directives.AppendSwitch("ilsubsystem", "2"); // 2 = Windows GUI
                }
            }

            // noint is appended for every managed build.
            _directives.AppendSwitch("noint");

            if (!_buildProperties.PreserveCase) {
                _directives.AppendSwitch("nopreservecase");
            }

            // .NET Core or .NET Standard targets get dotnetstandard and skip the framework-version
            // check. Other targets may get ilclr 2 from AppendILCLRDirective.
            if (_buildProperties.NETCoreOrNETStandard) {
                _directives.AppendSwitch("dotnetstandard");
            }
            else {
                AppendILCLRDirective(_buildProperties.TargetFrameworkVersion);
            }

            // The display name is written only when a moniker is also present.
            if (!string.IsNullOrEmpty(_buildProperties.TargetFrameworkMoniker)) {
                _directives.AppendSwitch("iltargetframework", _buildProperties.TargetFrameworkMoniker);
                if (!string.IsNullOrEmpty(_buildProperties.TargetFrameworkMonikerDisplayName)) {
                    _directives.AppendSwitch("ilframeworkdisplayname", _buildProperties.TargetFrameworkMonikerDisplayName);
                }
            }

            // Every output type except Library names its entry point with ilmain.
            if (_buildProperties.OutputTypeAsEnum != OutputType.Library) {
                _directives.AppendSwitch("ilmain", _buildProperties.EntryPoint);
            }

            PlatformTarget platformTarget = _buildProperties.PlatformTargetAsEnum;
            // AnyCPU emits no iltarget. Any other platform uses its enum name, for example x86.
            if (platformTarget != PlatformTarget.AnyCPU) {
                _directives.AppendSwitch("iltarget", platformTarget.ToString());
            }

            _directives.AppendSwitch("ilassembly", _buildProperties.AssemblyName);
            _directives.AppendSwitchIfTrue("ilverify", _buildProperties.Verify);

            bool netCore = _buildProperties.NETCoreOrNETStandard;
            PdbType debugType;
            // Debug type mapping: none gives noilpdb, plus ilasm 1 on .NET Core or Standard.
            // Portable or embedded give ilasm 1, and pdbonly or full give ilasm 0. ilpdb is then
            // given the raw DebugType text, except for full on .NET Core or Standard. An empty
            // DebugType, an unparsable one or Default emits nothing.
            if (!string.IsNullOrEmpty(_buildProperties.DebugType) && Enum.TryParse(_buildProperties.DebugType, true, out debugType) && debugType != PdbType.Default) {
                if (debugType == PdbType.None) {
                    _directives.AppendSwitch("noilpdb");

                    if (netCore) {
                        _directives.AppendSwitch("ilasm", "1");
                    }
                }
                else {
                    int ilas = debugType == PdbType.Portable || debugType == PdbType.Embedded ? 1 : 0; // IL AS Native (0) or Portable (1)
                    _directives.AppendSwitch("ilasm", ilas.ToString());
                    // Passing FULL to 'IL PDB' is not correct, so skip
                    if (debugType != PdbType.Full || !netCore) {
                        _directives.AppendSwitch("ilpdb", _buildProperties.DebugType); // ILpdb takes 'full' (native) and 'portable'
                    }
                }
            }

            // Resources are documented as being in Resources
            if (_buildProperties.Resources != null) {
                // A relative resource path is joined to the current directory in compiler builds
                // and to "." in the Viewer. A rooted path passes through unchanged. If building
                // the path throws, a warning is logged when a logger exists, and the loop goes on
                // to the next resource.
                foreach (ITaskItem resourceTaskItem in _buildProperties.Resources) {
                    string resource = resourceTaskItem.ItemSpec;
                    var resourcePath = string.Empty;
                    try {
                        if (!Path.IsPathRooted(resource)) {
                            string path;
                            if (_type != BuilderType.Viewer) {
                                path = Directory.GetCurrentDirectory();
                            }
                            else {
                                path = ".";
                            }
                            resourcePath = Path.Combine(path, resource);
                        }
                        else {
                            resourcePath = resource;
                        }
                    }
                    catch (Exception ex) {
                        if (_buildProperties.Log != null) {
                            _buildProperties.Log.LogWarningFromException(ex);
                        }
                    }
                    _directives.AppendSwitch("ilresource", resourcePath);
                }
            }

            // noilstdlib is written only when NoStdLib is set and the COMPILER_COMPAT environment
            // variable is unset or empty.
            if (_buildProperties.NoStdLib && string.IsNullOrEmpty(Environment.GetEnvironmentVariable("COMPILER_COMPAT"))) {
                _directives.AppendSwitch("noilstdlib");
            }

            // References before Reference because COBMsBuild build task sends the 
            // references and reference in one array. The cblmsbuild sends the 
            // references and reference in separate.
            if (_buildProperties.References != null) {
                // The FullPath metadata in MSBuild resolves each reference to an absolute path,
                // even when the item spec is relative.
                foreach (var taskItem in _buildProperties.References) {
                    var reference = taskItem.GetMetadata("FullPath");
                    _directives.AppendSwitch("ilref", reference);
                }
            }

            // NativeReferences are outputs of native projects
            if (_buildProperties.NativeReferences != null) {
                foreach (var taskItem in _buildProperties.NativeReferences) {
                    var nativeReference = taskItem.GetMetadata("FullPath");
                    _directives.AppendSwitch("ilpinvoke", nativeReference);
                }
            }

            // Imports can be ProjectItems and a set of default Namespaces. Unfortunately they are 
            // both together. 
            if (_buildProperties.Imports != null) {
                foreach (var taskItem in _buildProperties.Imports) {
                    // MSBuild splits an item spec at its last dot, so the import System.Linq has
                    // Filename System and Extension .Linq. Joining the two restores the full
                    // namespace text.
                    string name = taskItem.GetMetadata("Filename") + taskItem.GetMetadata("Extension");
                    _directives.AppendSwitch("ilusing", name);
                }
            }

            // Signing options take precedence in order: delay signing, then key container, then
            // key file. At most one of them is emitted.
            if (_buildProperties.DelaySign) {
                _directives.AppendSwitch("ildelaysign");
            }
            else if (!string.IsNullOrEmpty(_buildProperties.KeyContainer)) {
                _directives.AppendSwitch("ilkeyname", _buildProperties.KeyContainer);
            }
            else if (!string.IsNullOrEmpty(_buildProperties.KeyFile)) {
                _directives.AppendSwitch("ilkeyfile", _buildProperties.KeyFile);
            }

            if (!string.IsNullOrEmpty(_buildProperties.Win32Icon)) {
                _directives.AppendSwitch("ilicon", _buildProperties.Win32Icon);
            }

            if (!string.IsNullOrEmpty(_buildProperties.DocumentationFile)) {
                _directives.AppendSwitch("ildoc", _buildProperties.DocumentationFile);
            }

            // ilmanifest requires a manifest path and NoWin32Manifest to be false. Whenever
            // NoWin32Manifest is true, noilmanifest is written instead, whether or not a path is
            // given.
            if (!string.IsNullOrEmpty(_buildProperties.ApplicationManifest) && !_buildProperties.NoWin32Manifest) {
                _directives.AppendSwitch("ilmanifest", _buildProperties.ApplicationManifest);
            }
            else if (_buildProperties.NoWin32Manifest) {
                _directives.AppendSwitch("noilmanifest");
            }

            // These ten assembly-information switches are appended every time, whatever their
            // values.
            _directives.AppendSwitch("ilcompany", _buildProperties.Company);
            _directives.AppendSwitch("ilcopyright", _buildProperties.Copyright);
            _directives.AppendSwitch("ilculture", _buildProperties.Culture);
            _directives.AppendSwitch("ildescription", _buildProperties.Description);
            _directives.AppendSwitch("ilproduct", _buildProperties.Product);
            _directives.AppendSwitch("iltitle", _buildProperties.Title);
            _directives.AppendSwitch("iltrademark", _buildProperties.Trademark);
            _directives.AppendSwitch("ilfileversion", _buildProperties.FileVersion);
            _directives.AppendSwitch("ilproductversion", _buildProperties.InformationalVersion);
            _directives.AppendSwitch("ilversion", _buildProperties.Version);

            if (_buildProperties.DefineConstants != null) {
                // "DEBUG;TRACE;;X" becomes constant DEBUG(1), TRACE(1) and X(1). The empty entry
                // between the two semicolons is dropped.
                string[] constants = _buildProperties.DefineConstants.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (var constant in constants) {
                    _directives.AppendSwitch("constant", constant + "(1)");
                }
            }

            // Every smart-linkage switch depends on SmartLinkage. When it is off, CutPrefix and
            // the smart flags are ignored.
            if (_buildProperties.SmartLinkage) {
                _directives.AppendSwitch("ilsmartlinkage");
                // cutPrefix directive
                if (!string.IsNullOrWhiteSpace(_buildProperties.CutPrefix)) {
                    // Split cutPrefix string into array based on where there is whitespace
                    string[] cutPrefixArray = _buildProperties.CutPrefix.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                    // The split is on single spaces only, with empty pieces dropped. "ab  cd"
                    // gives ilcutprefix(ab) and ilcutprefix(cd), while a tab stays inside its
                    // piece.
                    foreach (var element in cutPrefixArray) {
                        _directives.AppendSwitch(string.Format("{0}({1})", "ilcutprefix", element));
                    }
                }
                
                _directives.AppendSwitchIfTrue("ilsmartnest", _buildProperties.SmartNest);

                _directives.AppendSwitchIfTrue("ilsmartrestrict", _buildProperties.SmartRestrict);

                _directives.AppendSwitchIfTrue("ilsmartserial", _buildProperties.SmartSerial);

                _directives.AppendSwitchIfTrue("ilsmarttrim", _buildProperties.SmartTrim);

                _directives.AppendSwitchIfTrue("ilsmartannotate", _buildProperties.SmartAnnotate);

            }

        }


        public void AppendNativeCfgDirectives() {
            // testcover is written only when TestCover is true.
            if (_buildProperties.TestCover) {
                _directives.AppendSwitchIfTrue("testcover", _buildProperties.TestCover);
            }

            // The collection name is quoted first and then passed together with the
            // collection({0}) format.
            if (!string.IsNullOrEmpty(_buildProperties.IdyCollectionName))
            {
                string set = StringUtil.EnquoteString(_buildProperties.IdyCollectionName);
                _directives.AppendSwitchFormat(set, idyCollectionsNameDirectivesFormat);
            }
            _directives.AppendSwitchIfTrue("profile", _buildProperties.Profile);
        }

        // ILCLR = 2 if the build tool platform is < 4 otherwise it is 4.
        // Check targetFrameworkVersion < 4
        private void AppendILCLRDirective(string frameworkVersion) {
            // The version is parsed after the leading v is removed. "v3.5" gives 3.5, which is
            // below 4, so ilclr 2 is written. "v4.0" is not below 4, and "v4.7.2" does not parse
            // as a float, so both emit nothing.
            if (!string.IsNullOrEmpty(frameworkVersion)) {
                var version = frameworkVersion.TrimStart('v');
                if (float.TryParse(version, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out float result) && (result < 4.0)) {
                    _directives.AppendSwitch("ilclr", "2");
                }
            }
        }

        //Building Internal Representation for MSS and ECMMessaging checkbox
        //DirectivesECMMessaging = "CHANGEMESSAGE(801 S)"
        public void AppendMSSCfgDirectives() {
            // The CICS/ECM value is appended word for word when it is non-empty, and a charset is
            // added only when one is set.
            if (!string.IsNullOrEmpty(_buildProperties.CICSECM)) {
                _directives.AppendSwitch(_buildProperties.CICSECM);
            }
            if (_buildProperties.ECMWarningsAsErrors) {
                _directives.AppendSwitch("CHANGEMESSAGE(801 S)");
            }
            if (!string.IsNullOrEmpty(_buildProperties.Charset)) {
                _directives.AppendSwitch("charset", _buildProperties.Charset);
            }
        }

        public void AppendPreprocessorDirectives() {
            string value = _buildProperties.Preprocessors;
            // A null, empty or whitespace-only preprocessor setting adds nothing.
            if (!string.IsNullOrWhiteSpace(value)) {
                _directives.AppendSwitch(value);
            }
        }

        //Building Internal Representation for GUI managed multi-output
        //DirectivesDLLSubProgramm = "ilgen sub"
        //DirectivesExe = "ilgen","iltarget <Foo>","ilmain <...>","ilassembly <...>","iltitle <...>","ilfileversion <...>","ilproductversion <...>"
        //DirectivesReferences = "ilref <Foo>","ilpinvoke <...>","ilusing <...>"
        //DirectivesCommonKeyFile = "ilkeyfile <...>"

        public void AppendManagedMultiOutputDirectives(string filename, string commonDirectives) {
            // Starts with the caller's common directive text. This method differs from
            // AppendManagedCfgDirectives: the assembly name comes from the filename argument, and
            // it has no dotnetstandard branch, no PDB, resource, documentation or manifest
            // switches, and only DEBUG among the constants.
            _directives.AppendSwitch(commonDirectives);
            if (_buildProperties.OutputTypeAsEnum == OutputType.Library) {
                _directives.AppendSwitch("ilgen", "sub");
            }
            else {
                _directives.AppendSwitch("ilgen");
                if (_buildProperties.OutputTypeAsEnum == OutputType.WinExe) {
                    _directives.AppendSwitch("ilsubsystem", "2"); // 2 = Windows GUI
                }
            }

            _directives.AppendSwitch("noint");
            // The ILCLR check runs here whatever the target framework.
            AppendILCLRDirective(_buildProperties.TargetFrameworkVersion);

            if (_buildProperties.OutputTypeAsEnum != OutputType.Library) {
                _directives.AppendSwitch("ilmain", _buildProperties.EntryPoint);
            }

            PlatformTarget platformTarget = _buildProperties.PlatformTargetAsEnum;
            if (platformTarget != PlatformTarget.AnyCPU) {
                _directives.AppendSwitch("iltarget", platformTarget.ToString());
            }

            // The filename argument, not the project AssemblyName, names the assembly, so each
            // output of a multi-output build gets its own.
            _directives.AppendSwitch("ilassembly", filename);
            _directives.AppendSwitchIfTrue("ilverify", _buildProperties.Verify);

            // ILReferences before ILReference because COBMsBuild build task 
            // sends the references and reference in one array. The cblmsbuild 
            // sends the references and reference in separate.
            if (_buildProperties.References != null) {
                foreach (var taskItem in _buildProperties.References) {
                    var reference = taskItem.GetMetadata("FullPath");
                    _directives.AppendSwitch("ilref", reference);
                }
            }

            // NativeReferences are outputs of native projects
            if (_buildProperties.NativeReferences != null) {
                foreach (var taskItem in _buildProperties.NativeReferences) {
                    var nativeReference = taskItem.GetMetadata("FullPath");
                    _directives.AppendSwitch("ilpinvoke", nativeReference);
                }
            }

            // Imports can be ProjectItems and a set of default Namespaces. Unfortunately they are both together.
            if (_buildProperties.Imports != null) {
                foreach (var taskItem in _buildProperties.Imports) {
                    string name = taskItem.GetMetadata("Filename") + taskItem.GetMetadata("Extension");
                    _directives.AppendSwitch("ilusing", name);
                }
            }

            if (_buildProperties.DelaySign) {
                _directives.AppendSwitch("ildelaysign");
            }
            else if (!string.IsNullOrEmpty(_buildProperties.KeyContainer)) {
                _directives.AppendSwitch("ilkeyname", _buildProperties.KeyContainer);
            }
            else if (!string.IsNullOrEmpty(_buildProperties.KeyFile)) {
                _directives.AppendSwitch("ilkeyfile", _buildProperties.KeyFile);
            }

            if (!string.IsNullOrEmpty(_buildProperties.Win32Icon)) {
                _directives.AppendSwitch("ilicon", _buildProperties.Win32Icon);
            }

            // AssemblyInfo information
            _directives.AppendSwitch("ilcompany", _buildProperties.Company);
            _directives.AppendSwitch("ilcopyright", _buildProperties.Copyright);
            _directives.AppendSwitch("ilculture", _buildProperties.Culture);
            _directives.AppendSwitch("ildescription", _buildProperties.Description);
            _directives.AppendSwitch("ilproduct", _buildProperties.Product);
            _directives.AppendSwitch("iltitle", _buildProperties.Title);
            _directives.AppendSwitch("iltrademark", _buildProperties.Trademark);
            _directives.AppendSwitch("ilfileversion", _buildProperties.FileVersion);
            _directives.AppendSwitch("ilproductversion", _buildProperties.InformationalVersion);
            _directives.AppendSwitch("ilversion", _buildProperties.Version);

            // Only DEBUG is forwarded, and only when DefineConstants defines it. Other constants
            // are not passed in this path.
            _directives.AppendSwitchIfTrue("constant", "DEBUG(1)", QuabeVex.IDE.Util.BuildConstantsUtil.IsConstantDefined(_buildProperties.DefineConstants, "DEBUG"));

            // Assume nothing in front of the directive; and strip out any ignored directives.
            _directives.AppendSwitch(StripIgnoredDirectives(_buildProperties.AdditionalDirectives));

            if (_buildProperties.SmartLinkage) {
                _directives.AppendSwitch("ilsmartlinkage");
                // cutPrefix directive
                if (!string.IsNullOrWhiteSpace(_buildProperties.CutPrefix)) {
                    // Split cutPrefix string into array based on where there is whitespace
                    string[] cutPrefixArray = _buildProperties.CutPrefix.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (var element in cutPrefixArray) {
                        _directives.AppendSwitch(string.Format("{0}({1})", "ilcutprefix", element));
                    }
                }
                
                _directives.AppendSwitchIfTrue("ilsmartnest", _buildProperties.SmartNest);

                _directives.AppendSwitchIfTrue("ilsmartrestrict", _buildProperties.SmartRestrict);

                _directives.AppendSwitchIfTrue("ilsmartserial", _buildProperties.SmartSerial);

                _directives.AppendSwitchIfTrue("ilsmarttrim", _buildProperties.SmartTrim);

                _directives.AppendSwitchIfTrue("ilsmartannotate", _buildProperties.SmartAnnotate);

            }

        }

        //Adding for single COBOL file compile.
        public void AppendAdditionalDirectives() {
            // Assume nothing in front of the directive; and strip out any ignored directives.
            string additionalDirective = StripIgnoredDirectives(_buildProperties.AdditionalDirectives);
            //Extract Dialect if exists
            string dialect = CommandLineBuilder.ExtractDialect(ref additionalDirective);
            if (!string.IsNullOrEmpty(dialect)) {
                _directives.OverwriteDialect(dialect, true);
            }

            _directives.AppendSwitch(additionalDirective);

            // For COBOLTask, noquery and osext() are appended again after non-blank user
            // directives, so they come after the user's text.
            if (_type == BuilderType.COBOLTask
                && !string.IsNullOrWhiteSpace(additionalDirective)) {
                _directives.AppendSwitch("noquery");
                if (_buildExtensionlessFiles)
                {
                    _directives.AppendSwitch("osext()");
                }
            }
        }

        /// <summary>
        /// Strips directives that are being ignored, i.e. begin with & through the 
        /// end of line.
        /// </summary>
        /// <param name="additionalDirectives">string containing possible ignored directives</param>
        /// <returns>string with ignored directives removed</returns>
        private string StripIgnoredDirectives(string additionalDirectives) {
            // Each pass removes everything from the first & through the end of its line, line
            // ending included, and passes repeat until no & is left. "a b &c\r\nd" has & at 4 and
            // CRLF at 6, so 4 characters are removed and "a b d" is left. Null or empty input
            // returns string.Empty.
            if (additionalDirectives != null && additionalDirectives.Length > 0) {
                int i;
                // We only need to worry about it if we find a & in the string
                while ((i = additionalDirectives.IndexOf('&')) != -1) {
                    // Search from & for eol
                    int j = additionalDirectives.IndexOf(_terminator, (i + 1));
                    // With no CRLF after the &, a bare \n ends the line. With neither, the rest of
                    // the string is removed.
                    if (j == -1) {
                        // MSBuild uses \r\n, but a bare \n may also end the line
                        j = additionalDirectives.IndexOf("\n", (i + 1));
                        if (j == -1) {
                            // Rest of string is commented
                            j = additionalDirectives.Length;
                        }
                        else {
                            j += "\n".Length;
                        }
                    }
                    else {
                        // + 2 to include the \r\n
                        j += _terminator.Length;
                    }
                    if (j != 0) {
                        additionalDirectives = additionalDirectives.Remove(i, (j - i));
                    }
                }

                return additionalDirectives;
            }
            else {
                return string.Empty;
            }
        }


        /// <summary>
        /// In compiler builds a non-empty file dialect replaces the current one, and an empty file
        /// value leaves it as it is. The Viewer writes file dialect, Overrides text, parent dialect
        /// and terminator.
        /// </summary>
        public void AppendItemDialect(string fileProperty, string parentProperty) {
            if (_type != BuilderType.Viewer) {
                if (!string.IsNullOrEmpty(fileProperty)) {
                    _directives.OverwriteDialect(fileProperty, false);
                }
            }
            else {
                _directives.AppendSwitch("dialect", fileProperty);
                _directives.AppendSwitch(OverridesText);
                _directives.AppendSwitch("dialect", parentProperty);
                _directives.AppendSwitch(_terminator);
            }
        }

        /// <summary>
        /// The file value always gives anim or noanim. Only the Viewer adds the parent value after
        /// the Overrides text.
        /// </summary>
        public void AppendItemDebugSymbols(bool fileProperty, bool parentProperty) {
            if (fileProperty) {
                _directives.AppendSwitch("anim");
            }
            else {
                _directives.AppendSwitch("noanim");
            }
            if (_type == BuilderType.Viewer) {
                _directives.AppendSwitch(OverridesText);
                if (parentProperty) {
                    _directives.AppendSwitch("anim");
                }
                else {
                    _directives.AppendSwitch("noanim");
                }
                _directives.AppendSwitch(_terminator);
            }
        }
        /// <summary>
        /// Writes nothing when the property is false. Otherwise the DEBUG constant is followed by
        /// the terminator in both builder types.
        /// </summary>
        public void AppendItemDefineDEBUGConstant(bool projectProperty) {
            if (projectProperty) {
                _directives.AppendSwitch("constant", "DEBUG(1)");
                _directives.AppendSwitch(_terminator);
            }
        }

        /// <summary>
        /// Same shape as the DEBUG constant: the switch and a terminator, and only when the
        /// property is true.
        /// </summary>
        public void AppendItemDirectivesInComments(bool projectProperty) {
            if (projectProperty) {
                _directives.AppendSwitch("directives-in-comments");
                _directives.AppendSwitch(_terminator);
            }
        }

        /// <summary>
        /// Same mapping as the project level: 0 gives nowarning, and any other value gives warnings
        /// with that number. The Viewer repeats this for the parent after the Overrides text.
        /// </summary>
        public void AppendItemWaringLevel(int fileProperty, int parentProperty) {
            if (fileProperty == 0) {
                _directives.AppendSwitch("nowarning");
            }
            else {
                _directives.AppendSwitch("warnings", (fileProperty).ToString(CultureInfo.InvariantCulture));
            }

            if (_type == BuilderType.Viewer) {
                _directives.AppendSwitch(OverridesText);
                if (parentProperty == 0) {
                    _directives.AppendSwitch("nowarning");
                }
                else {
                    _directives.AppendSwitch("warnings", (parentProperty).ToString(CultureInfo.InvariantCulture));
                }
                _directives.AppendSwitch(_terminator);
            }
        }
        /// <summary>
        /// Unlike the project-level check, the file value is written without validation, even when
        /// it is 0.
        /// </summary>
        public void AppendItemMaxError(int fileProperty, int parentProperty) {
            _directives.AppendSwitch("max-error", fileProperty.ToString(CultureInfo.InvariantCulture));

            if (_type == BuilderType.Viewer) {
                _directives.AppendSwitch(OverridesText);
                _directives.AppendSwitch("max-error", parentProperty.ToString(CultureInfo.InvariantCulture));
                _directives.AppendSwitch(_terminator);
            }
        }
        /// <summary>
        /// When the text is blank nothing is written. In the Viewer the text gets the
        /// additional-directives label before it and the terminator after it.
        /// </summary>
        public void AppendItemAdditionalDirectives(string fileProperty) {
            // fileProperty alone - no parent preceding or will absorb following switches
            if (!string.IsNullOrWhiteSpace(fileProperty)) {
                //Extract Dialect if exists
                string dialect = CommandLineBuilder.ExtractDialect(ref fileProperty);
                if (!string.IsNullOrEmpty(dialect)) {
                    _directives.OverwriteDialect(dialect, true);
                }

                if (_type == BuilderType.Viewer) {
                    _directives.AppendSwitch(AddDirsText);
                }
                _directives.AppendSwitch(fileProperty);
                if (_type == BuilderType.Viewer) {
                    _directives.AppendSwitch(_terminator);
                }
            }
        }

        /// <summary>
        /// In the Viewer a non-blank parent value is written first, as the inherited label plus the
        /// value inside angle brackets, and ends with its own terminator. The file line follows
        /// through the single-argument overload.
        /// </summary>
        public void AppendItemAdditionalDirectives(string fileProperty, string parentProperty) {
            // parentProperty first as will absorb following switches
            // inherit additional property.
            if (_type == BuilderType.Viewer) {
                if (!string.IsNullOrWhiteSpace(parentProperty)) {
                    _directives.AppendSwitchFormat(InheritAddDirsText + " " + parentProperty, InheritAddDirsFormat);
                    _directives.AppendSwitch(_terminator);
                }
            }
            AppendItemAdditionalDirectives(fileProperty);
        }

        /// <summary>
        /// In compiler builds, NoSQL removes the parent SQL directives from the builder, and
        /// otherwise the item SQL is appended. The Viewer writes (NoSQL) or the item SQL, then the
        /// Overrides text, the parent SQL and the terminator.
        /// </summary>
        public void AppendItemSQLDirectives(bool? itemnoSQLDirectives, string itemSQLDirectives, string parentSQLDirectives) {
            if (_type != BuilderType.Viewer) {
                if (itemnoSQLDirectives == true) // NoSQL
                {
                    _directives.RemoveSQL(parentSQLDirectives);
                }
                else {
                    _directives.AppendSwitch(itemSQLDirectives);
                }
            }
            else {
                if (itemnoSQLDirectives == true) { //NoSQL
                    _directives.AppendSwitch("(NoSQL)");
                }
                else {
                    _directives.AppendSwitch(itemSQLDirectives);
                }
                _directives.AppendSwitch(OverridesText);
                _directives.AppendSwitch(parentSQLDirectives);
                _directives.AppendSwitch(_terminator);
            }
        }

        /// <summary>
        /// The none check is an exact, case-sensitive ordinal match against NOCICSECM, so
        /// "nocicsecm" counts as an ordinal CICS value.
        /// </summary>
        public void AppendItemCICSDirectives(string itemCICSDirectives, string parentCICSDirectives) {
            if (_type != BuilderType.Viewer) {
                if (string.CompareOrdinal(itemCICSDirectives, NOCICSECM) == 0) // None
                {
                    _directives.RemoveCICS();
                }
                else {
                    _directives.AppendSwitch(itemCICSDirectives);
                }
            }
            else {
                if (string.CompareOrdinal(itemCICSDirectives, NOCICSECM) == 0) // None
                {
                    _directives.AppendSwitch(NOCICSECM);
                }
                else {
                    _directives.AppendSwitch(itemCICSDirectives);
                }
                _directives.AppendSwitch(OverridesText);
                _directives.AppendSwitch(parentCICSDirectives);
                _directives.AppendSwitch(_terminator);
            }
        }

        /// <summary>
        /// The item directives fall back to the parent's group and version. In the Viewer the
        /// parent line is built with no parent of its own, so a parent with no group shows DLZDIB.
        /// </summary>
        public void AppendItemDLIDirectives(DLIProperties itemDLIProps, DLIProperties parentDLIProps) {
            if (itemDLIProps != null) {
                BuildDLIDirectives(itemDLIProps, parentDLIProps);
            }

            if (_type == BuilderType.Viewer) {
                _directives.AppendSwitch(OverridesText);
                if (parentDLIProps != null) {
                    BuildDLIDirectives(parentDLIProps, null);
                }
                _directives.AppendSwitch(_terminator);
            }
        }
        /// <summary>
        /// The project IMS settings are wrapped in a new DLIProperties object and passed with no
        /// parent, so an empty group becomes DLZDIB.
        /// </summary>
        public void AppendDLIDirectives() {
            BuildDLIDirectives(new DLIProperties() {
                AdditionalDirectives = _buildProperties.IMSAdditionalDirectives,
                DIBGroup = _buildProperties.IMSDIBGroup,
                DIBVersion = _buildProperties.IMSDIBVersion

            }, null);

        }

        /// <summary>
        /// Fills in missing values by writing them into dliProps itself, which changes the caller's
        /// object. An item with no group and a parent with group G1 gets EXECDLI(DIBGRP=G1). With
        /// no parent group either, it gets EXECDLI(DIBGRP=DLZDIB). A version is written only when
        /// the item or the parent has one.
        /// </summary>
        private void BuildDLIDirectives(DLIProperties dliProps, DLIProperties parentDLIProps) {
            // Build the common required directive 
            if (string.IsNullOrEmpty(dliProps.DIBGroup) && (parentDLIProps != null)) {
                dliProps.DIBGroup = parentDLIProps.DIBGroup;
            }
            if (string.IsNullOrEmpty(dliProps.DIBGroup)) {
                dliProps.DIBGroup = IMSDLIDEFAULTDIBGROUP;
            }
            string dibgrp = string.Format(IMSDLIDIBGRPDIR, dliProps.DIBGroup);
            _directives.AppendSwitch(string.Format(IMSDLIDIRECTIVE, dibgrp));


            // Build the optional switch
            if (string.IsNullOrEmpty(dliProps.DIBVersion) && (parentDLIProps != null)) {
                dliProps.DIBVersion = parentDLIProps.DIBVersion;
            }
            if (!string.IsNullOrEmpty(dliProps.DIBVersion)) {
                string dibvsn = string.Format(IMSDLIDIBVERDIR, dliProps.DIBVersion);
                _directives.AppendSwitch(string.Format(IMSDLIDIRECTIVE, dibvsn));
            }

            // Parent (if present), overrides the child
            if ((parentDLIProps != null) && (!string.IsNullOrEmpty(parentDLIProps.AdditionalDirectives))) {
                _directives.AppendSwitch(parentDLIProps.AdditionalDirectives);
            }

            // Child
            if (!string.IsNullOrEmpty(dliProps.AdditionalDirectives)) {
                _directives.AppendSwitch(dliProps.AdditionalDirectives);
            }
        }

        /// <summary>
        /// In compiler builds, NoPreprocessor removes the preprocessor switches, and a non-null
        /// file value is appended. A null file value with no NoPreprocessor flag changes nothing.
        /// </summary>
        public void AppendItemPreprocessorDirectives(string filePreprocessorProps, bool? fileNoPreprocessorProps, string parentPreprocessorProps) {
            if (_type != BuilderType.Viewer) {
                if (fileNoPreprocessorProps == true) {
                    _directives.RemovePreprocessors();
                }
                else if (filePreprocessorProps != null) {
                    _directives.AppendSwitch(filePreprocessorProps);
                }
            }
            else {
                // addProps is true when the file has no value of its own and NoPreprocessor is
                // off, and then the Viewer writes nothing. Otherwise blank or suppressed values
                // become "" so the two sides can be compared. The Viewer writes the file line, the
                // Overrides text and the parent line only when the two differ.
                bool addProps = filePreprocessorProps == null && fileNoPreprocessorProps != true;
                if (string.IsNullOrWhiteSpace(filePreprocessorProps) || fileNoPreprocessorProps == true) {
                    filePreprocessorProps = "\"\"";
                }

                if (string.IsNullOrWhiteSpace(parentPreprocessorProps)) {
                    parentPreprocessorProps = "\"\"";
                }

                if (!addProps) {
                    // Remove cobsqldirectives to prevent misinterpretation when we trim.
                    filePreprocessorProps = filePreprocessorProps.Replace("COBSQLDirectives", "COBSQLDirectives_FILE");
                    if (!filePreprocessorProps.Equals(parentPreprocessorProps)) {
                        _directives.AppendSwitch(filePreprocessorProps.Trim());
                        _directives.AppendSwitch(_terminator);
                        _directives.AppendSwitch(OverridesText);
                        _directives.AppendSwitch(_terminator);
                        _directives.AppendSwitch(parentPreprocessorProps.Trim());
                    }
                }
            }
        }

        /// <summary>
        /// list() and the relative listpath follow the file flag. The Viewer adds the pair for the
        /// parent after the Overrides text.
        /// </summary>
        public void AppendItemGenerateListing(bool fileProperty, bool parentProperty) {
            _directives.AppendSwitchIfTrue("list()", fileProperty);
            //Added for relative path
            _directives.AppendSwitchIfTrue("listpath", CompilerConstants.LISTINGDIRRELATIVE, fileProperty);
            if (_type == BuilderType.Viewer) {
                _directives.AppendSwitch(OverridesText);
                _directives.AppendSwitchIfTrue("list()", parentProperty);
                //Added for relative path

                _directives.AppendSwitchIfTrue("listpath", CompilerConstants.LISTINGDIRRELATIVE, parentProperty);
                _directives.AppendSwitch(_terminator);
            }
        }

        /// <summary>
        /// Both branches write the item source format. Only the Viewer adds the Overrides text, the
        /// parent format and the terminator.
        /// </summary>
        public void AppendItemSourceFormat(string itemSourceFormat, string parentSourceFormat) {
            if (_type != BuilderType.Viewer) {
                _directives.AppendSwitch("sourceformat", itemSourceFormat);
            }
            else {
                _directives.AppendSwitch("sourceformat", itemSourceFormat);
                _directives.AppendSwitch(OverridesText);
                _directives.AppendSwitch("sourceformat", parentSourceFormat);
                _directives.AppendSwitch(_terminator);
            }

        }


        /// <summary>
        /// Used only by the Viewer. Non-null item values replace the parent's output type and path.
        /// The output type becomes the switch name with the path as its value, followed by the
        /// parent pair after the Overrides text.
        /// </summary>
        public void AppendItemOutputDirective(string itemCompileOutputType, string parentCompileOutputType, string itemOutputPath, string parentOutputPath) {
            if (_type == BuilderType.Viewer) {
                string cot = parentCompileOutputType;
                string out1 = parentOutputPath;

                if (itemCompileOutputType != null) {
                    cot = itemCompileOutputType;
                }

                if (itemOutputPath != null) {
                    out1 = itemOutputPath;
                }


                //Appending CompileOutputType

                _directives.AppendSwitch(cot, out1);
                _directives.AppendSwitch(OverridesText);
                _directives.AppendSwitch(parentCompileOutputType, parentOutputPath);
                _directives.AppendSwitch(_terminator);
            }
        }

        /// <summary>
        /// Delegates to InsertSwitch on the shared builder instead of appending, so the value's
        /// position is set by that method.
        /// </summary>
        public void InsertValue(string value) {
            _directives.InsertSwitch(value);
        }

        /// <summary>
        /// Removes the listing switches from the shared builder, for example those added earlier
        /// from the Listing property.
        /// </summary>
        internal void RemoveGenerateListing() {
            _directives.RemoveList();
        }
    }
}

namespace QuabeVex.COBOL.BuildTasks
{
    /// <summary>
    /// Small argument and state checks that throw the standard .NET exceptions.
    /// </summary>
    internal static class ErrorUtilities
    {
        internal static void VerifyThrowArgumentNull(object parameter, string parameterName)
        {
            if (parameter == null)
            {
                throw new ArgumentNullException(parameterName);
            }
        }

        /// <summary>
        /// Throws when the condition is false. resourceName is used directly as an
        /// invariant-culture composite format for args, with no resource lookup.
        /// </summary>
        internal static void VerifyThrowInvalidOperation(bool condition, string resourceName, params object[] args)
        {
            if (!condition)
            {
                throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, resourceName, args));
            }
        }
    }
}
