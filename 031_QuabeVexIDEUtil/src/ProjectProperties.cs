/*
 * Declares project and item property names as string constants and sorts them into sets that
 * ignore case, each set answering one question about a name. IsParseProperty, IsRebuildProperty,
 * IsESRestartProperty and IsFileProperty test a name directly against the matching set. The
 * ICollection properties give array copies of those sets, of the full name set and of five sets
 * split by item kind. Static field initializers build every set when the class is first used, and
 * no code here changes a set afterwards. That is why each array, copied once on first read and
 * then cached, stays in step with its set.
 */
using System;
using System.Collections.Generic;
using System.Linq;


namespace QuabeVex.IDE.Util
{
    /// <summary>
    /// Holds no state except the array caches, which start null and are filled on first read. A set
    /// lookup ignores case under the invariant culture, so callers need not normalize a property
    /// name before they call an Is... method.
    /// </summary>
    public static class ProjectProperties
    {

        /// <summary>
        /// No set except g_ProjectProperties holds this name, so IsParseProperty,
        /// IsRebuildProperty, IsESRestartProperty and IsFileProperty all return false for it.
        /// </summary>
        public const string ACTIVEDEBUGPROFILE = "ActiveDebugProfile";

        /// <summary>
        /// Like ACTIVEDEBUGPROFILE, this name is listed only in g_ProjectProperties, so each Is...
        /// method returns false for it.
        /// </summary>
        public const string ACTIVERULESETS = "ActiveRulesets";

        /// <summary>
        /// Appears in the parse, rebuild and file sets and in g_CompileItemProperties.
        /// IsParseProperty, IsRebuildProperty and IsFileProperty each return true for
        /// "AdditionalDirectives" in any casing, and IsESRestartProperty returns false.
        /// </summary>
        public const string ADDITIONALDIRECTIVES = "AdditionalDirectives";

        /// <summary>
        /// Shares the parse, rebuild and file sets with ADDITIONALDIRECTIVES. Its item set is
        /// g_RCItemProperties rather than g_CompileItemProperties, so it shows up in
        /// RCItemProperties and not in CompileItemProperties.
        /// </summary>
        public const string ADDITIONALINCLUDEDIRECTORIES = "AdditionalIncludeDirectories";

        /// <summary>
        /// Held only by g_FileProperties and the full set. IsFileProperty returns true for it while
        /// IsParseProperty and IsRebuildProperty return false, which shows the file set is not
        /// contained in the rebuild set.
        /// </summary>
        public const string ADDITIONALPARAMETERS = "AdditionalParameters";

        /// <summary>
        /// Belongs to the same four sets as ADDITIONALDIRECTIVES: parse, rebuild, file and
        /// g_CompileItemProperties.
        /// </summary>
        public const string ADDITIONALPREPROCESSORS = "AdditionalPreprocessors";

        public const string APPDESIGNERFOLDER = "AppDesignerFolder";

        public const string APPLICATIONICON = "ApplicationIcon";

        public const string APPLICATIONMANIFEST = "ApplicationManifest";

        /// <summary>
        /// Every ASM-prefixed name from here down to ASMSERIALLYREUSABLE, except ASMSELECTEDITEMS,
        /// is in g_MustRebuildProperties, g_FileProperties and g_ASMItemProperties. None is in the
        /// parse or ES-restart sets.
        /// </summary>
        public const string ASMADDRESSINGMODE = "ASMAddressingMode";

        public const string ASMADVAATINFO = "ASMAdvAATInfo";

        public const string ASMADVDOSVSECOMP = "ASMAdvDOSVSEComp";

        public const string ASMADVPREASSMMACROS = "ASMAdvPreAssmMacros";

        public const string ASMADVSYSPARM = "ASMAdvSYSPARM";

        public const string ASMAUTOLINKMODULE = "ASMAutoLinkModule";

        public const string ASMCOPYBKPATHS = "ASMCopybkPaths";

        public const string ASMCREATEDEBUGINFO = "ASMCreateDebugInfo";

        public const string ASMCREATEOPCODE = "ASMCreateOpCode";

        public const string ASMEXTERNALCALLSATLINK = "ASMExternalCallsAtLink";

        public const string ASMGENADDITIONALDIRECTIVES = "ASMGenAdditionalDirectives";

        public const string ASMGENERATELISTINGFILE = "ASMGenerateListingFile";

        public const string ASMINCLUDEXREFLISTING = "ASMIncludeXRefListing";

        public const string ASMLINKEROUTPUT = "ASMLinkerOutput";

        public const string ASMMACPATHS = "ASMMacPaths";

        public const string ASMMARKREENTRANT = "ASMMarkReentrant";

        public const string ASMPREPROCEXECCICS = "ASMPreprocExecCics";

        public const string ASMRESIDENCYMODE = "ASMResidencyMode";

        /// <summary>
        /// Unlike the other ASM-prefixed names, this one is held only by g_ProjectProperties. It is
        /// absent from g_ASMItemProperties too, so ASMItemProperties never includes it.
        /// </summary>
        public const string ASMSELECTEDITEMS = "ASMSelectedItems";

        public const string ASMSERIALLYREUSABLE = "ASMSeriallyReusable";

        public const string ASSEMBLY = "Assembly";

        public const string ASSEMBLYKEYCONTAINERNAME = "AssemblyKeyContainerName";

        public const string ASSEMBLYNAME = "AssemblyName";

        public const string ASSEMBLYORIGINATORKEYFILE = "AssemblyOriginatorKeyFile";

        public const string AUTOGEN = "AutoGen";

        public const string AUTOGENERATEBINDINGREDIRECTS = "AutoGenerateBindingRedirects";

        public const string BASEINTERMEDIATEOUTPUTPATH = "BaseIntermediateOutputPath";

        /// <summary>
        /// The Bms-prefixed names from here to BMSUSEMAPPREFIX are all rebuild properties. All of
        /// them except BMSKEEPPREPROCESSEDFILE are also in g_FileProperties and
        /// g_BMSItemProperties.
        /// </summary>
        public const string BMSADDITIONALDIRECTIVES = "BmsAdditionalDirectives";

        public const string BMSALIGN = "BmsAlign";

        public const string BMSCOPYBOOK = "BmsCopybook";

        public const string BMSCOPYBOOKNAME = "BmsCopybookName";

        public const string BMSCOPYBOOKOUTPUTLOCATION = "BmsCopybookOutputLocation";

        public const string BMSCS = "BmsCS";

        /// <summary>
        /// The value is in capitals while its neighbours use mixed case. Every set compares with
        /// InvariantCultureIgnoreCase, so "BmsDP" and "bmsdp" match it just as well.
        /// </summary>
        public const string BMSDP = "BMSDP";

        public const string BMSGENSDFMAPSIZE = "BmsGenSdfMapSize";

        public const string BMSHLL = "BmsHll";

        public const string BMSHYPHENATEDSUFFIX = "BmsHyphenatedSuffix";

        public const string BMSINCLUDE = "BmsInclude";

        public const string BMSINCLUDEOUTPUTLOCATION = "BmsIncludeOutputLocation";

        /// <summary>
        /// A rebuild property that is missing from both g_FileProperties and g_BMSItemProperties.
        /// IsFileProperty returns false for it, and BMSItemProperties does not list it, even though
        /// the other Bms names are in both.
        /// </summary>
        public const string BMSKEEPPREPROCESSEDFILE = "BmsKeepPreprocessedFile";

        public const string BMSLEVELS = "BmsLevels";

        public const string BMSLOADMODULE = "BmsLoadModule";

        /// <summary>
        /// The one Bms name that is also in g_MustESRestartProperties. IsRebuildProperty,
        /// IsESRestartProperty and IsFileProperty all return true for it.
        /// </summary>
        public const string BMSLOADMODULEOUTPUTLOCATION = "BmsLoadModuleOutputLocation";

        public const string BMSMACRO = "BmsMacro";

        public const string BMSMACROOUTPUTLOCATION = "BmsMacroOutputLocation";

        public const string BMSPREFIX = "BmsPrefix";

        public const string BMSPREFIXSEPARATOR = "BmsPrefixSeparator";

        public const string BMSPREPROCESSORASSEMBLER = "BmsPreprocessorAssembler";

        public const string BMSREDEFININPUTMAP = "BmsRedefInInputMap";

        public const string BMSSDF = "BmsSdf";

        public const string BMSUSEMAPPREFIX = "BmsUseMapPrefix";

        /// <summary>
        /// In the parse and rebuild sets but not in g_FileProperties, so IsParseProperty and
        /// IsRebuildProperty return true and IsFileProperty returns false.
        /// </summary>
        public const string BUILDACTION = "BuildAction";

        public const string BUILDINGINSIDEVISUALSTUDIO = "BuildingInsideVisualStudio";

        public const string CHARSET = "Charset";

        public const string CICSECM = "CICSECM";

        public const string CLEANDBDPSBGENERATEDFILES = "CleanDBDPSBGeneratedFiles";

        /// <summary>
        /// Same membership as BUILDACTION: parse and rebuild, but not file and not in any item-kind
        /// set.
        /// </summary>
        public const string COBOLDIR = "COBOLDir";

        public const string COBOLIGNOREDDEPENDENCIES = "CobolIgnoredDependencies";

        /// <summary>
        /// In the rebuild, file and compile-item sets but not the parse set, so
        /// IsParseProperty("CobolListing") is false while IsRebuildProperty is true.
        /// </summary>
        public const string COBOLLISTING = "CobolListing";

        public const string COBOLPLATFORM = "CobolPlatform";

        public const string COBOLPROJECTTYPE = "COBOLProjectType";

        public const string COBOLTARGETTYPE = "CobolTargetType";

        public const string CODEANALYSISRESULTSASERRORS = "CodeAnalysisResultsAsErrors";

        public const string COMPANY = "Company";

        public const string COMREFERENCEWRAPPERS = "ComReferenceWrappers";

        public const string CONFIGURATION = "Configuration";

        public const string CONFIGURATIONCOPYBOOKPATHS = "ConfigurationCopybookPaths";

        /// <summary>
        /// Held only by g_FileProperties and the full set. It is in no item-kind set and in none of
        /// the parse, rebuild or ES-restart sets.
        /// </summary>
        public const string CONTID = "Contid";

        public const string COPYLOCAL = "CopyLocal";

        public const string COPYRIGHT = "Copyright";

        public const string COPYTOOUTPUTDIRECTORY = "CopyToOutputDirectory";

        /// <summary>
        /// A rebuild property listed in g_RCItemProperties but not in g_FileProperties.
        /// IsFileProperty("Culture") returns false even though RCItemProperties contains it.
        /// </summary>
        public const string CULTURE = "Culture";

        public const string CUSTOMTOOL = "CustomTool";

        public const string CUSTOMTOOLNAMESPACE = "CustomToolNamespace";

        public const string CUTPREFIX = "CutPrefix";

        /// <summary>
        /// The five DBD-prefixed names are in the rebuild and file sets and in g_IMSItemProperties,
        /// not in g_CompileItemProperties.
        /// </summary>
        public const string DBDADDITIONALDIRECTIVES = "DBDAdditionalDirectives";

        public const string DBDGENERATELISTING = "DBDGenerateListing";

        public const string DBDGENERATELISTINGDIR = "DBDGenerateListingDir";

        public const string DBDGENERATEMAP = "DBDGenerateMap";

        public const string DBDMESSAGELEVEL = "DBDMessageLevel";

        public const string DEBUGSECURITYZONEURL = "DebugSecurityZoneURL";

        /// <summary>
        /// In the rebuild, file and compile-item sets. It is not a parse property, so
        /// IsParseProperty returns false for it.
        /// </summary>
        public const string DEBUGSYMBOLS = "DebugSymbols";

        public const string DEBUGTYPE = "DebugType";

        public const string DEFAULTNAMESPACE = "DefaultNamespace";

        public const string DEFAULTVERSION = "DefaultVersion";

        public const string DEFINECONSTANTS = "DefineConstants";

        public const string DELAYSIGN = "DelaySign";

        public const string DEPENDENCIES = "Dependencies";

        public const string DEPENDENTUPON = "DependentUpon";

        public const string DESCRIPTION = "Description";

        public const string DESIGNTIME = "DesignTime";

        public const string DESIGNTIMESHAREDINPUT = "DesignTimeSharedInput";

        /// <summary>
        /// One of the names found in all of the parse, rebuild, file and compile-item sets, as are
        /// MAXERROR, SOURCEFORMAT and WARNINGLEVEL further down.
        /// </summary>
        public const string DIALECT = "Dialect";

        public const string DIRECTIVESINCOMMENTS = "DirectivesInComments";

        public const string DISABLECOBOLRUNTIMEMETAPACKAGE = "DisableCOBOLRuntimeMetaPackage";

        public const string DISABLEPTRACEDEBUGGING = "DisablePTRACEDebugging";

        /// <summary>
        /// None of the seven Docker-prefixed names is in any set but g_ProjectProperties, so each
        /// Is... method returns false for all of them.
        /// </summary>
        public const string DOCKERCONTEXT = "DockerContext";

        public const string DOCKERFILEBUILDARGUMENTS = "DockerfileBuildArguments";

        public const string DOCKERFILEFASTMODESTAGE = "DockerfileFastModeStage";

        public const string DOCKERFILEFILE = "DockerfileFile";

        public const string DOCKERFILERUNARGUMENTS = "DockerfileRunArguments";

        public const string DOCKERFILETAG = "DockerfileTag";

        public const string DOCKERFILEUSERARGUMENTS = "DockerfileUserArguments";

        public const string DOCUMENTATIONFILE = "DocumentationFile";

        public const string EAONDEMANDCODEANALYSISREQUEST = "EAOnDemandCodeAnalysisRequest";

        public const string ECMWARNINGSASERRORS = "ECMWarningsAsErrors";

        public const string ENABLECONTAINERSUPPORT = "EnableContainerSupport";

        public const string ENABLEMULTITHREADEDDEBUGGING = "EnableMultiThreadedDebugging";

        public const string ENABLEREMOTEDEBUGGING = "EnableRemoteDebugging";

        public const string ENABLESECURITYDEBUGGING = "EnableSecurityDebugging";

        public const string ENABLESQLDEBUGGING = "EnableSQLDebugging";

        public const string ENABLEUNMANAGEDDEBUGGING = "EnableUnmanagedDebugging";

        /// <summary>
        /// Of the ES-prefixed names from here to ESWEBSERVICESERVICE, only ESCOBOLAPPLICATION is a
        /// rebuild property. The rest, ESRESTART included, live only in g_ProjectProperties, and
        /// none of them is in g_MustESRestartProperties.
        /// </summary>
        public const string ESACTIVEDEBUGSETTING = "ESActiveDebugSetting";

        public const string ESCICSLINKLEVELPROGRAM = "ESCICSLinkLevelProgram";

        public const string ESCICSTERMINAL = "ESCICSTerminal";

        public const string ESCICSTRANSACTION = "ESCICSTransaction";

        public const string ESCICSUSER = "ESCICSUser";

        public const string ESCOBOLAPPLICATION = "ESCOBOLApplication";

        public const string ESIMSTERMINAL = "ESIMSTerminal";

        public const string ESIMSTOPLEVELPROGRAM = "ESIMSTopLevelProgram";

        public const string ESIMSTRANSACTION = "ESIMSTransaction";

        public const string ESIMSUSER = "ESIMSUser";

        public const string ESJCLJOBCLASS = "ESJCLJobClass";

        public const string ESJCLJOBNAME = "ESJCLJobName";

        public const string ESJCLJOBNUMBER = "ESJCLJobNumber";

        public const string ESJCLSTEPNAME = "ESJCLStepName";

        public const string ESJCLTOPLEVELPROGRAM = "ESJCLTopLevelProgram";

        public const string ESJCLUSER = "ESJCLUser";

        public const string ESREGIONENDPOINT = "ESRegionEndpoint";

        public const string ESREGIONNAME = "ESRegionName";

        public const string ESRESTART = "ESRestart";

        /// <summary>
        /// This value and the next are written all in capitals. Because comparison ignores case,
        /// any casing of the same letters matches.
        /// </summary>
        public const string ESWEBSERVICECLIENTIP = "ESWEBSERVICECLIENTIP";

        public const string ESWEBSERVICESERVICE = "ESWEBSERVICESERVICE";

        public const string EXCLUDEASSETS = "ExcludeAssets";

        public const string EXCLUDEDPERMISSIONS = "ExcludedPermissions";

        public const string EXECUTEDTARGET = "ExecutedTarget";

        public const string EXTENSION = "Extension";

        public const string EXTENSIONS = "Extensions";

        public const string FILEVERSION = "FileVersion";

        public const string FILTER = "Filter";

        public const string FRAMEWORKREFERENCENAME = "FrameworkReferenceName";

        public const string FULLPATH = "FullPath";

        public const string GENERATEDIRECTIVESFILE = "GenerateDirectivesFile";

        public const string GENERATEMANIFESTS = "GenerateManifests";

        public const string GENERATOR = "Generator";

        public const string GUID = "Guid";

        public const string HINTPATH = "HintPath";

        public const string IDEENVIRONMENT = "IDEEnvironment";

        public const string IGNORESTANDARDINCLUDEPATH = "IgnoreStandardIncludePath";

        public const string IMPLICITPACKAGEREFERENCEVERSION = "ImplicitPackageReferenceVersion";

        /// <summary>
        /// The IMS-prefixed names are split across sets. IMSADDITIONALDIRECTIVES, IMSDIBGROUP,
        /// IMSDIBVERSION and IMSECM are rebuild, file and compile-item properties. IMSCONFIGDIR,
        /// IMSCOPY, IMSDATADIR and IMSGENDIR are rebuild-only, and IMSDATADIR and IMSGENDIR also
        /// need an ES restart.
        /// </summary>
        public const string IMSADDITIONALDIRECTIVES = "IMSAdditionalDirectives";

        public const string IMSCONFIGDIR = "IMSConfigDir";

        public const string IMSCOPY = "IMSCopy";

        public const string IMSDATADIR = "IMSDataDir";

        /// <summary>
        /// The eight IMSDBU-prefixed names, down to IMSDBUSEGM, belong only to g_ProjectProperties,
        /// so each Is... method returns false for them.
        /// </summary>
        public const string IMSDBUCOMPRESS = "IMSDBUCompress";

        public const string IMSDBUDATA = "IMSDBUData";

        public const string IMSDBUDATASETNAME = "IMSDBUDataSetName";

        public const string IMSDBULAYOUT = "IMSDBULayout";

        public const string IMSDBULRECL = "IMSDBULRecL";

        public const string IMSDBURECFM = "IMSDBURecFM";

        public const string IMSDBUSEGEXIT = "IMSDBUSegexit";

        public const string IMSDBUSEGM = "IMSDBUSegm";

        public const string IMSDIBGROUP = "IMSDIBGroup";

        public const string IMSDIBVERSION = "IMSDIBVersion";

        public const string IMSECM = "IMSECM";

        public const string IMSGENDIR = "IMSGenDir";

        public const string INCLUDEASSETS = "IncludeAssets";

        public const string INCLUDEINLIBRARY = "IncludeInLibrary";

        public const string INFORMATIONALVERSION = "InformationalVersion";

        public const string INPUTS = "Inputs";

        public const string INTERMEDIATEOUTPUTPATH = "IntermediateOutputPath";

        public const string ISEAAVAILABLE = "IsEAAvailable";

        public const string ISIMPLICITLYDEFINED = "IsImplicitlyDefined";

        public const string ISSELFCONTAINEDUNITTESTPROJECT = "IsSelfContainedUnitTestProject";

        public const string ISTOPLEVELDEPENDENCY = "IsTopLevelDependency";

        public const string ISUNITTESTPROJECT = "IsUnitTestProject";

        public const string ITEMTYPE = "ItemType";

        public const string JCLFILETYPE = "JCLFileType";

        public const string KEEPCODEANALYSISDATAFILES = "KeepCodeAnalysisDataFiles";

        public const string KNOWNFRAMEWORKREFERENCE = "KnownFrameworkReference";

        public const string LCID = "Lcid";

        /// <summary>
        /// The LIN-prefixed names down to LINRESOLVEEXTATLINK are rebuild and file properties and
        /// are grouped with the ASM names in g_ASMItemProperties. LINK and LINKMULTIDLLS sit among
        /// them in sort order but do not share that membership.
        /// </summary>
        public const string LINADDRESSINGMODE = "LINAddressingMode";

        public const string LINADVALIASNAME = "LINAdvAliasName";

        public const string LINADVLINKEROUTPUT = "LINAdvLinkerOutput";

        public const string LINADVRENOUTPUTTOALIAS = "LINAdvRenOutputToAlias";

        public const string LINADVRESIDENCYMODE = "LINAdvResidencyMode";

        public const string LINCREATEDEBUGINFO = "LINCreateDebugInfo";

        public const string LINGENADDITIONALDIRECTIVES = "LINGenAdditionalDirectives";

        public const string LINGENERATELISTING = "LINGenerateListing";

        /// <summary>
        /// Held only by g_ProjectProperties, unlike the LIN-prefixed names around it.
        /// </summary>
        public const string LINK = "Link";

        /// <summary>
        /// A rebuild property only. It is not in g_FileProperties or in g_ASMItemProperties.
        /// </summary>
        public const string LINKMULTIDLLS = "LinkMultiDlls";

        public const string LINMARKREENTRANT = "LINMarkReentrant";

        public const string LINMARKREUSABLE = "LINMarkReusable";

        public const string LINRESOLVEEXTATLINK = "LINResolveExtAtLink";

        public const string LISTINGPATH = "ListingPath";

        public const string MANAGEDCICSDBSERVER = "ManagedCICSDBServer";

        public const string MANAGEDCICSREGIONNAME = "ManagedCICSRegionName";

        public const string MANAGEDCODE = "ManagedCode";

        public const string MANAGEDPROCEDURAL = "ManagedProcedural";

        public const string MANIFESTCERTIFICATETHUMBPRINT = "ManifestCertificateThumbprint";

        public const string MANIFESTKEYFILE = "ManifestKeyFile";

        public const string MANIFESTTIMESTAMPURL = "ManifestTimestampUrl";

        public const string MAXERROR = "MaxError";

        public const string MFDEPENDENCYPATHS = "MFDependencyPaths";

        public const string MFPROJECTTYPE = "MFProjectType";

        /// <summary>
        /// The MFS-prefixed names are rebuild properties. All except MFSOUTPUTDIR are also in
        /// g_FileProperties and g_IMSItemProperties.
        /// </summary>
        public const string MFSADDITIONALDIRECTIVES = "MFSAdditionalDirectives";

        public const string MFSGENERATELISTING = "MFSGenerateListing";

        public const string MFSGENERATELISTINGDIR = "MFSGenerateListingDir";

        public const string MFSMESSAGELEVEL = "MFSMessageLevel";

        /// <summary>
        /// Rebuild and ES-restart property, but not a file property and not in IMSItemProperties,
        /// unlike the other MFS names.
        /// </summary>
        public const string MFSOUTPUTDIR = "MFSOutputDir";

        public const string MFSPREPROCESSORNAME = "MFSPreProcessorName";

        public const string MFSSTACK = "MFSStack";

        public const string MFSUSEPREPROCESSOR = "MFSUsePreProcessor";

        public const string MPCOMPILE = "MPCompile";

        public const string MPCOMPILEMAXNODES = "MPCompileMaxNodes";

        public const string MULTIOUTPUTDEBUGTARGET = "MultiOutputDebugTarget";

        public const string NAME = "Name";

        /// <summary>
        /// The seven NativeDebug names and NATIVEWAITFORATTACHMENT are held only by
        /// g_ProjectProperties.
        /// </summary>
        public const string NATIVEDEBUGMATCHINCLUDEPATH = "NativeDebugMatchIncludePath";

        public const string NATIVEDEBUGMULTIPROCESS = "NativeDebugMultiProcess";

        public const string NATIVEDEBUGOPTIONS = "NativeDebugOptions";

        public const string NATIVEDEBUGRETURNTOWAITSTATE = "NativeDebugReturnToWaitState";

        public const string NATIVEDEBUGSTOPATSTOPRUN = "NativeDebugStopAtStopRun";

        public const string NATIVEDEBUGWAITFORATTACHMODE = "NativeDebugWaitForAttachMode";

        public const string NATIVEDEBUGWAITFORID = "NativeDebugWaitForID";

        /// <summary>
        /// From here through NATIVELINKVERBOSE the names are rebuild properties only. None of them
        /// is in g_FileProperties or in an item-kind set.
        /// </summary>
        public const string NATIVEGRAPHICALAPPLICATION = "NativeGraphicalApplication";

        public const string NATIVEINCLUDESYSTEMPROGRAMS = "NativeIncludeSystemPrograms";

        public const string NATIVELINKBINDTOCURRENTRTS = "NativeLinkBindToCurrentRTS";

        public const string NATIVELINKDIRECTIVES = "NativeLinkDirectives";

        public const string NATIVELINKENTRYPOINT = "NativeLinkEntryPoint";

        public const string NATIVELINKKEEPFILES = "NativeLinkKeepFiles";

        public const string NATIVELINKLEVEL = "NativeLinkLevel";

        public const string NATIVELINKLIBS = "NativeLinkLibs";

        public const string NATIVELINKMAPFILE = "NativeLinkMapFile";

        public const string NATIVELINKOBJS = "NativeLinkObjs";

        public const string NATIVELINKOUTPUTNAME = "NativeLinkOutputName";

        public const string NATIVELINKRTLSTATICORSHARED = "NativeLinkRtlStaticOrShared";

        public const string NATIVELINKTHREADINGTYPE = "NativeLinkThreadingType";

        public const string NATIVELINKVERBOSE = "NativeLinkVerbose";

        public const string NATIVEWAITFORATTACHMENT = "NativeWaitForAttachment";

        public const string NETCOREORNETSTANDARD = "NETCoreOrNETStandard";

        public const string NOCOBOLCOMPILERSTANDARDLIB = "NoCOBOLCompilerStandardLib";

        public const string NOPREPROCESSORS = "NoPreprocessors";

        public const string NOSQLDIRECTIVES = "NoSqlDirectives";

        public const string NOWIN32MANIFEST = "NoWin32Manifest";

        public const string NUGETPACKAGEID = "NuGetPackageId";

        public const string NUGETPACKAGEVERSION = "NuGetPackageVersion";

        public const string NULLTERMINATESTRINGS = "NullTerminateStrings";

        public const string ONDEMANDRULES = "OnDemandRules";

        public const string ONDEMANDRULESETS = "OnDemandRulesets";

        public const string OPERATIONNAME = "OperationName";

        public const string OPTIMIZE = "Optimize";

        public const string ORIGINALITEMSPEC = "OriginalItemSpec";

        public const string OUTPUTFILENAME = "OutputFileName";

        public const string OUTPUTNAME = "OutputName";

        /// <summary>
        /// Found in the rebuild, ES-restart, file and compile-item sets but not the parse set. For
        /// example, IsRebuildProperty("outputpath"), IsESRestartProperty("OUTPUTPATH") and
        /// IsFileProperty("OutputPath") all return true, while IsParseProperty("OutputPath")
        /// returns false.
        /// </summary>
        public const string OUTPUTPATH = "OutputPath";

        public const string OUTPUTTYPE = "OutputType";

        public const string PACKAGE = "Package";

        public const string PACKAGEFILESAS = "PackageFilesAs";

        public const string PATH = "Path";

        /// <summary>
        /// PGMINT and PGMNAME are file properties only; like CONTID, they are in no item-kind set.
        /// </summary>
        public const string PGMINT = "Pgmint";

        public const string PGMNAME = "Pgmname";

        public const string PLATFORM = "Platform";

        public const string PLATFORMTARGET = "PlatformTarget";

        public const string POINTER64 = "Pointer64";

        public const string POSTBUILDEVENT = "PostBuildEvent";

        public const string PREBUILDEVENT = "PreBuildEvent";

        /// <summary>
        /// The five Preprocessor names from here to PREPROCESSORS are parse, rebuild and file
        /// properties. PREPROCESSORDEFINITIONS goes into g_RCItemProperties, and the other four go
        /// into g_CompileItemProperties.
        /// </summary>
        public const string PREPROCESSORARGS = "PreprocessorArgs";

        public const string PREPROCESSORDEFINITIONS = "PreprocessorDefinitions";

        public const string PREPROCESSORNAME = "PreprocessorName";

        public const string PREPROCESSORPATH = "PreprocessorPath";

        public const string PREPROCESSORS = "Preprocessors";

        public const string PRESERVECASE = "PreserveCase";

        public const string PRIVATE = "Private";

        public const string PRIVATEASSETS = "PrivateAssets";

        public const string PRODUCT = "Product";

        public const string PRODUCTVERSION = "ProductVersion";

        public const string PROFILE = "Profile";

        public const string PROJECT = "Project";

        public const string PROJECTASSETSFILE = "ProjectAssetsFile";

        public const string PROJECTCOPYBOOKPATHS = "ProjectCopybookPaths";

        public const string PROJECTGUID = "ProjectGuid";

        public const string PROJECTTYPE = "ProjectType";

        public const string PROJECTTYPEGUIDS = "ProjectTypeGuids";

        /// <summary>
        /// The five PSB-prefixed names match the DBD ones: rebuild, file and g_IMSItemProperties.
        /// </summary>
        public const string PSBADDITIONALDIRECTIVES = "PSBAdditionalDirectives";

        public const string PSBGENERATELISTING = "PSBGenerateListing";

        public const string PSBGENERATELISTINGDIR = "PSBGenerateListingDir";

        public const string PSBMESSAGELEVEL = "PSBMessageLevel";

        public const string PSBVALIDATE = "PSBValidate";

        public const string PUBLISHDIR = "PublishDir";

        public const string REDIRECTSTDOUT = "RedirectStdOut";

        public const string REFERENCECOPYLOCALPATHS = "ReferenceCopyLocalPaths";

        public const string REFERENCEPATH = "ReferencePath";

        public const string REFERENCESOURCETARGET = "ReferenceSourceTarget";

        public const string REGISTERFORCOMINTEROP = "RegisterForComInterop";

        public const string REMOTEDEBUGMACHINE = "RemoteDebugMachine";

        public const string REMOTEDEBUGNOWINDOWSAUTH = "RemoteDebugNoWindowsAuth";

        public const string REMOTEDEBUGPORT = "RemoteDebugPort";

        /// <summary>
        /// REQMEM and, below it, RESPMEM are file properties only and are in no rebuild or
        /// item-kind set.
        /// </summary>
        public const string REQMEM = "Reqmem";

        public const string REQUIREDTARGETFRAMEWORK = "RequiredTargetFramework";

        public const string RESOLVEASSEMBLYREFERENCES = "ResolveAssemblyReferences";

        public const string RESOLVEASSEMBLYREFERENCESDESIGNTIME = "ResolveAssemblyReferencesDesignTime";

        public const string RESOLVECOMREFERENCES = "ResolveCOMReferences";

        public const string RESOLVEPACKAGEDEPENDENCIESDESIGNTIME = "ResolvePackageDependenciesDesignTime";

        public const string RESOLVEREFERENCES = "ResolveReferences";

        public const string RESPMEM = "Respmem";

        public const string ROOTNAMESPACE = "RootNamespace";

        public const string RUNCODEANALYSIS = "RunCodeAnalysis";

        public const string RUNMFCODEANALYSIS = "RunMFCodeAnalysis";

        public const string RUNQUABEVEXCODEANALYSISAFTERBUILD = "RunQuabeVexCodeAnalysisAfterBuild";

        public const string RUNPOSTBUILDEVENT = "RunPostBuildEvent";

        public const string RUNTIMEIDENTIFIER = "RuntimeIdentifier";

        public const string RUNTIMEIDENTIFIERS = "RuntimeIdentifiers";

        public const string SERVICENAME = "ServiceName";

        public const string SESSIONSENSITIVE = "SessionSensitive";

        public const string SHOWPROGRESS = "ShowProgress";

        public const string SHOWVIRTUALFOLDERS = "ShowVirtualFolders";

        public const string SIGNASSEMBLY = "SignAssembly";

        public const string SIGNMANIFESTS = "SignManifests";

        public const string SKIPCOMPILEREXECUTION = "SkipCompilerExecution";

        /// <summary>
        /// The six Smart-prefixed names down to SMARTTRIM are rebuild properties only.
        /// </summary>
        public const string SMARTANNOTATE = "SmartAnnotate";

        public const string SMARTLINKAGE = "SmartLinkage";

        public const string SMARTNEST = "SmartNest";

        public const string SMARTRESTRICT = "SmartRestrict";

        public const string SMARTSERIAL = "SmartSerial";

        public const string SMARTTRIM = "SmartTrim";

        public const string SOURCEFORMAT = "SourceFormat";

        public const string SQLDIRECTIVES = "SQLDirectives";

        public const string STANDARDEPILOGMACRO = "StandardEpilogMacro";

        public const string STANDARDPROLOGMACROS = "StandardPrologMacros";

        public const string STARTACTION = "StartAction";

        public const string STARTARGUMENTS = "StartArguments";

        public const string STARTPAGE = "StartPage";

        public const string STARTPROGRAM = "StartProgram";

        public const string STARTUPOBJECT = "StartupObject";

        public const string STARTWORKINGDIRECTORY = "StartWorkingDirectory";

        public const string SUBTYPE = "SubType";

        public const string SUPPORTADDITIONALPREPROCESSORS = "SupportAdditionalPreprocessors";

        /// <summary>
        /// SYSLINFOLDER and SYSLMODFOLDER are rebuild and file properties and belong to
        /// g_ASMItemProperties.
        /// </summary>
        public const string SYSLINFOLDER = "SYSLINFolder";

        public const string SYSLMODFOLDER = "SYSLMODFolder";

        /// <summary>
        /// TARGETFRAMEWORK and the six TargetFramework-prefixed names after it are rebuild
        /// properties only. TARGETINGPACKVERSION, which follows them, is not.
        /// </summary>
        public const string TARGETFRAMEWORK = "TargetFramework";

        public const string TARGETFRAMEWORKIDENTIFIER = "TargetFrameworkIdentifier";

        public const string TARGETFRAMEWORKMONIKER = "TargetFrameworkMoniker";

        public const string TARGETFRAMEWORKMONIKERDISPLAYNAME = "TargetFrameworkMonikerDisplayName";

        public const string TARGETFRAMEWORKPROFILE = "TargetFrameworkProfile";

        public const string TARGETFRAMEWORKS = "TargetFrameworks";

        public const string TARGETFRAMEWORKVERSION = "TargetFrameworkVersion";

        /// <summary>
        /// Held only by g_ProjectProperties, unlike the TargetFramework names just above.
        /// </summary>
        public const string TARGETINGPACKVERSION = "TargetingPackVersion";

        public const string TARGETZONE = "TargetZone";

        public const string TESTCOVER = "TestCover";

        public const string TITLE = "Title";

        public const string TRADEMARK = "Trademark";

        public const string TREATWARNINGSASERRORS = "TreatWarningsAsErrors";

        public const string TYPE = "Type";

        public const string UNDEFINEPREPROCESSORDEFINITIONS = "UndefinePreprocessorDefinitions";

        public const string UNIQUEIDENTIFIER = "UniqueIdentifier";

        /// <summary>
        /// UNSUPPORTEDFUNCTION and UNSUPPORTEDOPTION are rebuild and file properties and are
        /// grouped in g_ASMItemProperties.
        /// </summary>
        public const string UNSUPPORTEDFUNCTION = "UnsupportedFunction";

        public const string UNSUPPORTEDOPTION = "UnsupportedOption";

        /// <summary>
        /// A file property only, like WSBIND and WSDL at the end of the list.
        /// </summary>
        public const string URI = "Uri";

        public const string USECOBOLADIS = "UseCOBOLADIS";

        public const string USECOBOLFILEHANDLER = "UseCOBOLFileHandler";

        public const string USECOBOLJSON = "UseCOBOLJSON";

        public const string USECOBOLSLR = "UseCOBOLSLR";

        public const string USECOBOLXML = "UseCOBOLXML";

        /// <summary>
        /// The only member of g_MustParseProperties missing from g_MustRebuildProperties.
        /// IsParseProperty returns true for it while IsRebuildProperty and IsFileProperty return
        /// false.
        /// </summary>
        public const string USEIDEENVIRONMENTONBUILD = "UseIDEEnvironmentOnBuild";

        public const string USEMANAGEDCOMPILER = "UseManagedCompiler";

        public const string USEWINDOWSFORMS = "UseWindowsForms";

        public const string USEWPF = "UseWPF";

        public const string USINGMICROSOFTNETSDK = "UsingMicrosoftNETSdk";

        public const string VERIFY = "Verify";

        public const string VERSION = "Version";

        public const string VERSIONMAJOR = "VersionMajor";

        public const string VERSIONMINOR = "VersionMinor";

        public const string VISIBLE = "Visible";

        public const string WARNINGLEVEL = "WarningLevel";

        public const string WIN32RESOURCE = "Win32Resource";

        public const string WRAPPERTOOL = "WrapperTool";

        /// <summary>
        /// WSBIND and WSDL are file properties only and are in no item-kind set.
        /// </summary>
        public const string WSBIND = "Wsbind";
        
        public const string WSDL = "Wsdl";

        /// <summary>
        /// Does a single hash lookup in g_MustParseProperties using the set's
        /// InvariantCultureIgnoreCase comparer, so "dialect" and "DIALECT" both give true. A name
        /// the set does not hold, whether unknown or a real property such as OUTPUTPATH, gives
        /// false.
        /// </summary>
        public static bool IsParseProperty(string propertyName)
        {
            // Every name that passes here except USEIDEENVIRONMENTONBUILD also passes
            // IsRebuildProperty.
            return g_MustParseProperties.Contains(propertyName);
        }

        /// <summary>
        /// Tests membership in g_MustRebuildProperties with the same case-insensitive comparison.
        /// For example, "AssemblyName" and "assemblyname" both return true, and
        /// "ActiveDebugProfile" returns false because only the full set holds it.
        /// </summary>
        public static bool IsRebuildProperty(string propertyName)
        {
            // This set is the widest of the four tested by Is... methods. It holds each of the
            // ES-restart names and all the parse names but one.
            return g_MustRebuildProperties.Contains(propertyName);
        }

        /// <summary>
        /// Checks the smallest set, g_MustESRestartProperties. True comes back only for its five
        /// names, in any casing. Each of those five also makes IsRebuildProperty return true.
        /// </summary>
        public static bool IsESRestartProperty(string propertyName)
        {
            // A name can pass here without passing IsFileProperty; IMSDATADIR, IMSGENDIR and
            // MFSOUTPUTDIR are examples.
            return g_MustESRestartProperties.Contains(propertyName);
        }

        /// <summary>
        /// Looks the name up in g_FileProperties, case-insensitively. Membership is separate from
        /// the rebuild set: ADDITIONALPARAMETERS passes here but fails IsRebuildProperty, while
        /// COBOLDIR passes IsRebuildProperty but fails here.
        /// </summary>
        public static bool IsFileProperty(string propertyName)
        {
            // Returns false for CULTURE and BMSKEEPPREPROCESSEDFILE, even though RCItemProperties
            // and the Bms name group include them, because neither is in g_FileProperties.
            return g_FileProperties.Contains(propertyName);
        }

        /// <summary>
        /// Names for which IsRebuildProperty returns true and which RebuildProperties copies. It
        /// compares with InvariantCultureIgnoreCase. The field is not readonly, but no code here
        /// reassigns or edits it after the initializer runs, and the cached array depends on that.
        /// </summary>
        private static HashSet<string> g_MustRebuildProperties =
            new HashSet<string>(StringComparer.InvariantCultureIgnoreCase)
            {
                    ProjectProperties.ADDITIONALDIRECTIVES,
                    ProjectProperties.ADDITIONALINCLUDEDIRECTORIES,
                    ProjectProperties.ADDITIONALPREPROCESSORS,
                    ProjectProperties.APPDESIGNERFOLDER,
                    ProjectProperties.APPLICATIONICON,
                    ProjectProperties.APPLICATIONMANIFEST,
                    ProjectProperties.ASMADDRESSINGMODE,
                    ProjectProperties.ASMADVAATINFO,
                    ProjectProperties.ASMADVDOSVSECOMP,
                    ProjectProperties.ASMADVPREASSMMACROS,
                    ProjectProperties.ASMADVSYSPARM,
                    ProjectProperties.ASMAUTOLINKMODULE,
                    ProjectProperties.ASMCOPYBKPATHS,
                    ProjectProperties.ASMCREATEDEBUGINFO,
                    ProjectProperties.ASMCREATEOPCODE,
                    ProjectProperties.ASMEXTERNALCALLSATLINK,
                    ProjectProperties.ASMGENADDITIONALDIRECTIVES,
                    ProjectProperties.ASMGENERATELISTINGFILE,
                    ProjectProperties.ASMINCLUDEXREFLISTING,
                    ProjectProperties.ASMLINKEROUTPUT,
                    ProjectProperties.ASMMACPATHS,
                    ProjectProperties.ASMMARKREENTRANT,
                    ProjectProperties.ASMPREPROCEXECCICS,
                    ProjectProperties.ASMRESIDENCYMODE,
                    ProjectProperties.ASMSERIALLYREUSABLE,
                    ProjectProperties.ASSEMBLYKEYCONTAINERNAME,
                    ProjectProperties.ASSEMBLYNAME,
                    ProjectProperties.ASSEMBLYORIGINATORKEYFILE,
                    ProjectProperties.BMSADDITIONALDIRECTIVES,
                    ProjectProperties.BMSALIGN,
                    ProjectProperties.BMSCOPYBOOK,
                    ProjectProperties.BMSCOPYBOOKNAME,
                    ProjectProperties.BMSCOPYBOOKOUTPUTLOCATION,
                    ProjectProperties.BMSCS,
                    ProjectProperties.BMSDP,
                    ProjectProperties.BMSGENSDFMAPSIZE,
                    ProjectProperties.BMSHLL,
                    ProjectProperties.BMSHYPHENATEDSUFFIX,
                    ProjectProperties.BMSINCLUDE,
                    ProjectProperties.BMSINCLUDEOUTPUTLOCATION,
                    ProjectProperties.BMSKEEPPREPROCESSEDFILE,
                    ProjectProperties.BMSLEVELS,
                    ProjectProperties.BMSLOADMODULE,
                    ProjectProperties.BMSLOADMODULEOUTPUTLOCATION,
                    ProjectProperties.BMSMACRO,
                    ProjectProperties.BMSMACROOUTPUTLOCATION,
                    ProjectProperties.BMSPREFIX,
                    ProjectProperties.BMSPREFIXSEPARATOR,
                    ProjectProperties.BMSPREPROCESSORASSEMBLER,
                    ProjectProperties.BMSREDEFININPUTMAP,
                    ProjectProperties.BMSSDF,
                    ProjectProperties.BMSUSEMAPPREFIX,
                    ProjectProperties.BUILDACTION,
                    ProjectProperties.CHARSET,
                    ProjectProperties.CICSECM,
                    ProjectProperties.COBOLDIR,
                    ProjectProperties.COBOLLISTING,
                    ProjectProperties.COBOLPLATFORM,
                    ProjectProperties.COMPANY,
                    ProjectProperties.CONFIGURATIONCOPYBOOKPATHS,
                    ProjectProperties.COPYRIGHT,
                    ProjectProperties.CULTURE,
                    ProjectProperties.CUTPREFIX,
                    ProjectProperties.DBDADDITIONALDIRECTIVES,
                    ProjectProperties.DBDGENERATELISTING,
                    ProjectProperties.DBDGENERATELISTINGDIR,
                    ProjectProperties.DBDGENERATEMAP,
                    ProjectProperties.DBDMESSAGELEVEL,
                    ProjectProperties.DEBUGSECURITYZONEURL,
                    ProjectProperties.DEBUGSYMBOLS,
                    ProjectProperties.DEBUGTYPE,
                    ProjectProperties.DEFINECONSTANTS,
                    ProjectProperties.DELAYSIGN,
                    ProjectProperties.DESCRIPTION,
                    ProjectProperties.DIALECT,
                    ProjectProperties.DIRECTIVESINCOMMENTS,
                    ProjectProperties.DISABLECOBOLRUNTIMEMETAPACKAGE,
                    ProjectProperties.DOCUMENTATIONFILE,
                    ProjectProperties.ECMWARNINGSASERRORS,
                    ProjectProperties.ENABLESECURITYDEBUGGING,
                    ProjectProperties.ESCOBOLAPPLICATION,
                    ProjectProperties.EXCLUDEDPERMISSIONS,
                    ProjectProperties.FILEVERSION,
                    ProjectProperties.GENERATEDIRECTIVESFILE,
                    ProjectProperties.GENERATEMANIFESTS,
                    ProjectProperties.IGNORESTANDARDINCLUDEPATH,
                    ProjectProperties.IMSADDITIONALDIRECTIVES,
                    ProjectProperties.IMSCONFIGDIR,
                    ProjectProperties.IMSCOPY,
                    ProjectProperties.IMSDATADIR,
                    ProjectProperties.IMSDIBGROUP,
                    ProjectProperties.IMSDIBVERSION,
                    ProjectProperties.IMSECM,
                    ProjectProperties.IMSGENDIR,
                    ProjectProperties.INCLUDEINLIBRARY,
                    ProjectProperties.INFORMATIONALVERSION,
                    ProjectProperties.INTERMEDIATEOUTPUTPATH,
                    ProjectProperties.ISSELFCONTAINEDUNITTESTPROJECT,
                    ProjectProperties.LINADDRESSINGMODE,
                    ProjectProperties.LINADVALIASNAME,
                    ProjectProperties.LINADVLINKEROUTPUT,
                    ProjectProperties.LINADVRENOUTPUTTOALIAS,
                    ProjectProperties.LINADVRESIDENCYMODE,
                    ProjectProperties.LINCREATEDEBUGINFO,
                    ProjectProperties.LINGENADDITIONALDIRECTIVES,
                    ProjectProperties.LINGENERATELISTING,
                    ProjectProperties.LINKMULTIDLLS,
                    ProjectProperties.LINMARKREENTRANT,
                    ProjectProperties.LINMARKREUSABLE,
                    ProjectProperties.LINRESOLVEEXTATLINK,
                    ProjectProperties.MANAGEDCODE,
                    ProjectProperties.MANAGEDPROCEDURAL,
                    ProjectProperties.MANIFESTCERTIFICATETHUMBPRINT,
                    ProjectProperties.MANIFESTKEYFILE,
                    ProjectProperties.MANIFESTTIMESTAMPURL,
                    ProjectProperties.MAXERROR,
                    ProjectProperties.MFDEPENDENCYPATHS,
                    ProjectProperties.MFSADDITIONALDIRECTIVES,
                    ProjectProperties.MFSGENERATELISTING,
                    ProjectProperties.MFSGENERATELISTINGDIR,
                    ProjectProperties.MFSMESSAGELEVEL,
                    ProjectProperties.MFSOUTPUTDIR,
                    ProjectProperties.MFSPREPROCESSORNAME,
                    ProjectProperties.MFSSTACK,
                    ProjectProperties.MFSUSEPREPROCESSOR,
                    ProjectProperties.NATIVEGRAPHICALAPPLICATION,
                    ProjectProperties.NATIVEINCLUDESYSTEMPROGRAMS,
                    ProjectProperties.NATIVELINKBINDTOCURRENTRTS,
                    ProjectProperties.NATIVELINKDIRECTIVES,
                    ProjectProperties.NATIVELINKENTRYPOINT,
                    ProjectProperties.NATIVELINKKEEPFILES,
                    ProjectProperties.NATIVELINKLEVEL,
                    ProjectProperties.NATIVELINKLIBS,
                    ProjectProperties.NATIVELINKMAPFILE,
                    ProjectProperties.NATIVELINKOBJS,
                    ProjectProperties.NATIVELINKOUTPUTNAME,
                    ProjectProperties.NATIVELINKRTLSTATICORSHARED,
                    ProjectProperties.NATIVELINKTHREADINGTYPE,
                    ProjectProperties.NATIVELINKVERBOSE,
                    ProjectProperties.NETCOREORNETSTANDARD,
                    ProjectProperties.NOCOBOLCOMPILERSTANDARDLIB,
                    ProjectProperties.NOPREPROCESSORS,
                    ProjectProperties.NOSQLDIRECTIVES,
                    ProjectProperties.NOWIN32MANIFEST,
                    ProjectProperties.NULLTERMINATESTRINGS,
                    ProjectProperties.OPTIMIZE,
                    ProjectProperties.OUTPUTFILENAME,
                    ProjectProperties.OUTPUTNAME,
                    ProjectProperties.OUTPUTPATH,
                    ProjectProperties.OUTPUTTYPE,
                    ProjectProperties.PACKAGEFILESAS,
                    ProjectProperties.PLATFORMTARGET,
                    ProjectProperties.POINTER64,
                    ProjectProperties.PREPROCESSORARGS,
                    ProjectProperties.PREPROCESSORDEFINITIONS,
                    ProjectProperties.PREPROCESSORNAME,
                    ProjectProperties.PREPROCESSORPATH,
                    ProjectProperties.PREPROCESSORS,
                    ProjectProperties.PRESERVECASE,
                    ProjectProperties.PRODUCT,
                    ProjectProperties.PROFILE,
                    ProjectProperties.PROJECTCOPYBOOKPATHS,
                    ProjectProperties.PSBADDITIONALDIRECTIVES,
                    ProjectProperties.PSBGENERATELISTING,
                    ProjectProperties.PSBGENERATELISTINGDIR,
                    ProjectProperties.PSBMESSAGELEVEL,
                    ProjectProperties.PSBVALIDATE,
                    ProjectProperties.REQUIREDTARGETFRAMEWORK,
                    ProjectProperties.RUNTIMEIDENTIFIER,
                    ProjectProperties.RUNTIMEIDENTIFIERS,
                    ProjectProperties.SHOWPROGRESS,
                    ProjectProperties.SIGNASSEMBLY,
                    ProjectProperties.SIGNMANIFESTS,
                    ProjectProperties.SMARTANNOTATE,
                    ProjectProperties.SMARTLINKAGE,
                    ProjectProperties.SMARTNEST,
                    ProjectProperties.SMARTRESTRICT,
                    ProjectProperties.SMARTSERIAL,
                    ProjectProperties.SMARTTRIM,
                    ProjectProperties.SOURCEFORMAT,
                    ProjectProperties.SQLDIRECTIVES,
                    ProjectProperties.STANDARDEPILOGMACRO,
                    ProjectProperties.STANDARDPROLOGMACROS,
                    ProjectProperties.STARTUPOBJECT,
                    ProjectProperties.SUPPORTADDITIONALPREPROCESSORS,
                    ProjectProperties.SYSLINFOLDER,
                    ProjectProperties.SYSLMODFOLDER,
                    ProjectProperties.TARGETFRAMEWORK,
                    ProjectProperties.TARGETFRAMEWORKIDENTIFIER,
                    ProjectProperties.TARGETFRAMEWORKMONIKER,
                    ProjectProperties.TARGETFRAMEWORKMONIKERDISPLAYNAME,
                    ProjectProperties.TARGETFRAMEWORKPROFILE,
                    ProjectProperties.TARGETFRAMEWORKS,
                    ProjectProperties.TARGETFRAMEWORKVERSION,
                    ProjectProperties.TARGETZONE,
                    ProjectProperties.TESTCOVER,
                    ProjectProperties.TITLE,
                    ProjectProperties.TRADEMARK,
                    ProjectProperties.TREATWARNINGSASERRORS,
                    ProjectProperties.UNDEFINEPREPROCESSORDEFINITIONS,
                    ProjectProperties.UNSUPPORTEDFUNCTION,
                    ProjectProperties.UNSUPPORTEDOPTION,
                    ProjectProperties.USECOBOLADIS,
                    ProjectProperties.USECOBOLFILEHANDLER,
                    ProjectProperties.USECOBOLJSON,
                    ProjectProperties.USECOBOLSLR,
                    ProjectProperties.USECOBOLXML,
                    ProjectProperties.USEMANAGEDCOMPILER,
                    ProjectProperties.USEWINDOWSFORMS,
                    ProjectProperties.USEWPF,
                    ProjectProperties.USINGMICROSOFTNETSDK,
                    ProjectProperties.VERIFY,
                    ProjectProperties.VERSION,
                    ProjectProperties.WARNINGLEVEL,
                    ProjectProperties.WIN32RESOURCE
            };

        /// <summary>
        /// The five names behind IsESRestartProperty and ESRestartProperties. Each one is also
        /// listed in g_MustRebuildProperties; only OUTPUTPATH and BMSLOADMODULEOUTPUTLOCATION are
        /// also in g_FileProperties.
        /// </summary>
        private static HashSet<string> g_MustESRestartProperties =
                    new HashSet<string>(StringComparer.InvariantCultureIgnoreCase)
                    {
                        ProjectProperties.BMSLOADMODULEOUTPUTLOCATION,
                        ProjectProperties.IMSDATADIR,
                        ProjectProperties.IMSGENDIR,
                        ProjectProperties.MFSOUTPUTDIR,
                        ProjectProperties.OUTPUTPATH
                    };

        /// <summary>
        /// Names behind IsParseProperty and ParseProperties. All entries except
        /// USEIDEENVIRONMENTONBUILD are also rebuild properties. The extra spaces before the commas
        /// do not affect the values, since each entry is a constant reference.
        /// </summary>
        private static HashSet<string> g_MustParseProperties =
            new HashSet<string>(StringComparer.InvariantCultureIgnoreCase)
            {
                ProjectProperties.ADDITIONALDIRECTIVES ,
                ProjectProperties.ADDITIONALINCLUDEDIRECTORIES ,
                ProjectProperties.ADDITIONALPREPROCESSORS  ,
                ProjectProperties.BUILDACTION,
                ProjectProperties.CICSECM  ,
                ProjectProperties.COBOLDIR  ,
                ProjectProperties.CONFIGURATIONCOPYBOOKPATHS  ,
                ProjectProperties.DIALECT  ,
                ProjectProperties.DIRECTIVESINCOMMENTS  ,
                ProjectProperties.ECMWARNINGSASERRORS,
                ProjectProperties.IGNORESTANDARDINCLUDEPATH ,
                ProjectProperties.ISSELFCONTAINEDUNITTESTPROJECT  ,
                ProjectProperties.MAXERROR  ,
                ProjectProperties.MFDEPENDENCYPATHS  ,
                ProjectProperties.NOPREPROCESSORS,
                ProjectProperties.NULLTERMINATESTRINGS  ,
                ProjectProperties.PREPROCESSORARGS  ,
                ProjectProperties.PREPROCESSORDEFINITIONS  ,
                ProjectProperties.PREPROCESSORNAME  ,
                ProjectProperties.PREPROCESSORPATH  ,
                ProjectProperties.PREPROCESSORS  ,
                ProjectProperties.PRESERVECASE  ,
                ProjectProperties.PROJECTCOPYBOOKPATHS  ,
                ProjectProperties.SHOWPROGRESS  ,
                ProjectProperties.SOURCEFORMAT  ,
                ProjectProperties.SQLDIRECTIVES  ,
                ProjectProperties.SUPPORTADDITIONALPREPROCESSORS  ,
                ProjectProperties.UNDEFINEPREPROCESSORDEFINITIONS  ,
                ProjectProperties.USEIDEENVIRONMENTONBUILD  ,
                ProjectProperties.WARNINGLEVEL  
            };

        /// <summary>
        /// Repeats the constant names declared above in the same alphabetical order and is
        /// reachable only through ProjectPropertiesSet. No Is... method tests it, so the
        /// case-insensitive lookup it offers is not exposed; callers get a plain array instead.
        /// </summary>
        private static HashSet<string> g_ProjectProperties = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase)
        {
                    ACTIVEDEBUGPROFILE,
                    ACTIVERULESETS,
                    ADDITIONALDIRECTIVES,
                    ADDITIONALINCLUDEDIRECTORIES,
                    ADDITIONALPARAMETERS,
                    ADDITIONALPREPROCESSORS,
                    APPDESIGNERFOLDER,
                    APPLICATIONICON,
                    APPLICATIONMANIFEST,
                    ASMADDRESSINGMODE,
                    ASMADVAATINFO,
                    ASMADVDOSVSECOMP,
                    ASMADVPREASSMMACROS,
                    ASMADVSYSPARM,
                    ASMAUTOLINKMODULE,
                    ASMCOPYBKPATHS,
                    ASMCREATEDEBUGINFO,
                    ASMCREATEOPCODE,
                    ASMEXTERNALCALLSATLINK,
                    ASMGENADDITIONALDIRECTIVES,
                    ASMGENERATELISTINGFILE,
                    ASMINCLUDEXREFLISTING,
                    ASMLINKEROUTPUT,
                    ASMMACPATHS,
                    ASMMARKREENTRANT,
                    ASMPREPROCEXECCICS,
                    ASMRESIDENCYMODE,
                    ASMSELECTEDITEMS,
                    ASMSERIALLYREUSABLE,
                    ASSEMBLY,
                    ASSEMBLYKEYCONTAINERNAME,
                    ASSEMBLYNAME,
                    ASSEMBLYORIGINATORKEYFILE,
                    AUTOGEN,
                    AUTOGENERATEBINDINGREDIRECTS,
                    BASEINTERMEDIATEOUTPUTPATH,
                    BMSADDITIONALDIRECTIVES,
                    BMSALIGN,
                    BMSCOPYBOOK,
                    BMSCOPYBOOKNAME,
                    BMSCOPYBOOKOUTPUTLOCATION,
                    BMSCS,
                    BMSDP,
                    BMSGENSDFMAPSIZE,
                    BMSHLL,
                    BMSHYPHENATEDSUFFIX,
                    BMSINCLUDE,
                    BMSINCLUDEOUTPUTLOCATION,
                    BMSKEEPPREPROCESSEDFILE,
                    BMSLEVELS,
                    BMSLOADMODULE,
                    BMSLOADMODULEOUTPUTLOCATION,
                    BMSMACRO,
                    BMSMACROOUTPUTLOCATION,
                    BMSPREFIX,
                    BMSPREFIXSEPARATOR,
                    BMSPREPROCESSORASSEMBLER,
                    BMSREDEFININPUTMAP,
                    BMSSDF,
                    BMSUSEMAPPREFIX,
                    BUILDACTION,
                    BUILDINGINSIDEVISUALSTUDIO,
                    CHARSET,
                    CICSECM,
                    CLEANDBDPSBGENERATEDFILES,
                    COBOLDIR,
                    COBOLIGNOREDDEPENDENCIES,
                    COBOLLISTING,
                    COBOLPLATFORM,
                    COBOLPROJECTTYPE,
                    COBOLTARGETTYPE,
                    CODEANALYSISRESULTSASERRORS,
                    COMPANY,
                    COMREFERENCEWRAPPERS,
                    CONFIGURATION,
                    CONFIGURATIONCOPYBOOKPATHS,
                    CONTID,
                    COPYLOCAL,
                    COPYRIGHT,
                    COPYTOOUTPUTDIRECTORY,
                    CULTURE,
                    CUSTOMTOOL,
                    CUSTOMTOOLNAMESPACE,
                    CUTPREFIX,
                    DBDADDITIONALDIRECTIVES,
                    DBDGENERATELISTING,
                    DBDGENERATELISTINGDIR,
                    DBDGENERATEMAP,
                    DBDMESSAGELEVEL,
                    DEBUGSECURITYZONEURL,
                    DEBUGSYMBOLS,
                    DEBUGTYPE,
                    DEFAULTNAMESPACE,
                    DEFAULTVERSION,
                    DEFINECONSTANTS,
                    DELAYSIGN,
                    DEPENDENCIES,
                    DEPENDENTUPON,
                    DESCRIPTION,
                    DESIGNTIME,
                    DESIGNTIMESHAREDINPUT,
                    DIALECT,
                    DIRECTIVESINCOMMENTS,
                    DISABLECOBOLRUNTIMEMETAPACKAGE,
                    DISABLEPTRACEDEBUGGING,
                    DOCKERCONTEXT,
                    DOCKERFILEBUILDARGUMENTS,
                    DOCKERFILEFASTMODESTAGE,
                    DOCKERFILEFILE,
                    DOCKERFILERUNARGUMENTS,
                    DOCKERFILETAG,
                    DOCKERFILEUSERARGUMENTS,
                    DOCUMENTATIONFILE,
                    EAONDEMANDCODEANALYSISREQUEST,
                    ECMWARNINGSASERRORS,
                    ENABLECONTAINERSUPPORT,
                    ENABLEMULTITHREADEDDEBUGGING,
                    ENABLEREMOTEDEBUGGING,
                    ENABLESECURITYDEBUGGING,
                    ENABLESQLDEBUGGING,
                    ENABLEUNMANAGEDDEBUGGING,
                    ESACTIVEDEBUGSETTING,
                    ESCICSLINKLEVELPROGRAM,
                    ESCICSTERMINAL,
                    ESCICSTRANSACTION,
                    ESCICSUSER,
                    ESCOBOLAPPLICATION,
                    ESIMSTERMINAL,
                    ESIMSTOPLEVELPROGRAM,
                    ESIMSTRANSACTION,
                    ESIMSUSER,
                    ESJCLJOBCLASS,
                    ESJCLJOBNAME,
                    ESJCLJOBNUMBER,
                    ESJCLSTEPNAME,
                    ESJCLTOPLEVELPROGRAM,
                    ESJCLUSER,
                    ESREGIONENDPOINT,
                    ESREGIONNAME,
                    ESRESTART,
                    ESWEBSERVICECLIENTIP,
                    ESWEBSERVICESERVICE,
                    EXCLUDEASSETS,
                    EXCLUDEDPERMISSIONS,
                    EXECUTEDTARGET,
                    EXTENSION,
                    EXTENSIONS,
                    FILEVERSION,
                    FILTER,
                    FRAMEWORKREFERENCENAME,
                    FULLPATH,
                    GENERATEDIRECTIVESFILE,
                    GENERATEMANIFESTS,
                    GENERATOR,
                    GUID,
                    HINTPATH,
                    IDEENVIRONMENT,
                    IGNORESTANDARDINCLUDEPATH,
                    IMPLICITPACKAGEREFERENCEVERSION,
                    IMSADDITIONALDIRECTIVES,
                    IMSCONFIGDIR,
                    IMSCOPY,
                    IMSDATADIR,
                    IMSDBUCOMPRESS,
                    IMSDBUDATA,
                    IMSDBUDATASETNAME,
                    IMSDBULAYOUT,
                    IMSDBULRECL,
                    IMSDBURECFM,
                    IMSDBUSEGEXIT,
                    IMSDBUSEGM,
                    IMSDIBGROUP,
                    IMSDIBVERSION,
                    IMSECM,
                    IMSGENDIR,
                    INCLUDEASSETS,
                    INCLUDEINLIBRARY,
                    INFORMATIONALVERSION,
                    INPUTS,
                    INTERMEDIATEOUTPUTPATH,
                    ISEAAVAILABLE,
                    ISIMPLICITLYDEFINED,
                    ISSELFCONTAINEDUNITTESTPROJECT,
                    ISTOPLEVELDEPENDENCY,
                    ISUNITTESTPROJECT,
                    ITEMTYPE,
                    JCLFILETYPE,
                    KEEPCODEANALYSISDATAFILES,
                    KNOWNFRAMEWORKREFERENCE,
                    LCID,
                    LINADDRESSINGMODE,
                    LINADVALIASNAME,
                    LINADVLINKEROUTPUT,
                    LINADVRENOUTPUTTOALIAS,
                    LINADVRESIDENCYMODE,
                    LINCREATEDEBUGINFO,
                    LINGENADDITIONALDIRECTIVES,
                    LINGENERATELISTING,
                    LINK,
                    LINKMULTIDLLS,
                    LINMARKREENTRANT,
                    LINMARKREUSABLE,
                    LINRESOLVEEXTATLINK,
                    LISTINGPATH,
                    MANAGEDCICSDBSERVER,
                    MANAGEDCICSREGIONNAME,
                    MANAGEDCODE,
                    MANAGEDPROCEDURAL,
                    MANIFESTCERTIFICATETHUMBPRINT,
                    MANIFESTKEYFILE,
                    MANIFESTTIMESTAMPURL,
                    MAXERROR,
                    MFDEPENDENCYPATHS,
                    MFPROJECTTYPE,
                    MFSADDITIONALDIRECTIVES,
                    MFSGENERATELISTING,
                    MFSGENERATELISTINGDIR,
                    MFSMESSAGELEVEL,
                    MFSOUTPUTDIR,
                    MFSPREPROCESSORNAME,
                    MFSSTACK,
                    MFSUSEPREPROCESSOR,
                    MPCOMPILE,
                    MPCOMPILEMAXNODES,
                    MULTIOUTPUTDEBUGTARGET,
                    NAME,
                    NATIVEDEBUGMATCHINCLUDEPATH,
                    NATIVEDEBUGMULTIPROCESS,
                    NATIVEDEBUGOPTIONS,
                    NATIVEDEBUGRETURNTOWAITSTATE,
                    NATIVEDEBUGSTOPATSTOPRUN,
                    NATIVEDEBUGWAITFORATTACHMODE,
                    NATIVEDEBUGWAITFORID,
                    NATIVEGRAPHICALAPPLICATION,
                    NATIVEINCLUDESYSTEMPROGRAMS,
                    NATIVELINKBINDTOCURRENTRTS,
                    NATIVELINKDIRECTIVES,
                    NATIVELINKENTRYPOINT,
                    NATIVELINKKEEPFILES,
                    NATIVELINKLEVEL,
                    NATIVELINKLIBS,
                    NATIVELINKMAPFILE,
                    NATIVELINKOBJS,
                    NATIVELINKOUTPUTNAME,
                    NATIVELINKRTLSTATICORSHARED,
                    NATIVELINKTHREADINGTYPE,
                    NATIVELINKVERBOSE,
                    NATIVEWAITFORATTACHMENT,
                    NETCOREORNETSTANDARD,
                    NOCOBOLCOMPILERSTANDARDLIB,
                    NOPREPROCESSORS,
                    NOSQLDIRECTIVES,
                    NOWIN32MANIFEST,
                    NUGETPACKAGEID,
                    NUGETPACKAGEVERSION,
                    NULLTERMINATESTRINGS,
                    ONDEMANDRULES,
                    ONDEMANDRULESETS,
                    OPERATIONNAME,
                    OPTIMIZE,
                    ORIGINALITEMSPEC,
                    OUTPUTFILENAME,
                    OUTPUTNAME,
                    OUTPUTPATH,
                    OUTPUTTYPE,
                    PACKAGE,
                    PACKAGEFILESAS,
                    PATH,
                    PGMINT,
                    PGMNAME,
                    PLATFORM,
                    PLATFORMTARGET,
                    POINTER64,
                    POSTBUILDEVENT,
                    PREBUILDEVENT,
                    PREPROCESSORARGS,
                    PREPROCESSORDEFINITIONS,
                    PREPROCESSORNAME,
                    PREPROCESSORPATH,
                    PREPROCESSORS,
                    PRESERVECASE,
                    PRIVATE,
                    PRIVATEASSETS,
                    PRODUCT,
                    PRODUCTVERSION,
                    PROFILE,
                    PROJECT,
                    PROJECTASSETSFILE,
                    PROJECTCOPYBOOKPATHS,
                    PROJECTGUID,
                    PROJECTTYPE,
                    PROJECTTYPEGUIDS,
                    PSBADDITIONALDIRECTIVES,
                    PSBGENERATELISTING,
                    PSBGENERATELISTINGDIR,
                    PSBMESSAGELEVEL,
                    PSBVALIDATE,
                    PUBLISHDIR,
                    REDIRECTSTDOUT,
                    REFERENCECOPYLOCALPATHS,
                    REFERENCEPATH,
                    REFERENCESOURCETARGET,
                    REGISTERFORCOMINTEROP,
                    REMOTEDEBUGMACHINE,
                    REMOTEDEBUGNOWINDOWSAUTH,
                    REMOTEDEBUGPORT,
                    REQMEM,
                    REQUIREDTARGETFRAMEWORK,
                    RESOLVEASSEMBLYREFERENCES,
                    RESOLVEASSEMBLYREFERENCESDESIGNTIME,
                    RESOLVECOMREFERENCES,
                    RESOLVEPACKAGEDEPENDENCIESDESIGNTIME,
                    RESOLVEREFERENCES,
                    RESPMEM,
                    ROOTNAMESPACE,
                    RUNCODEANALYSIS,
                    RUNMFCODEANALYSIS,
                    RUNQUABEVEXCODEANALYSISAFTERBUILD,
                    RUNPOSTBUILDEVENT,
                    RUNTIMEIDENTIFIER,
                    RUNTIMEIDENTIFIERS,
                    SERVICENAME,
                    SESSIONSENSITIVE,
                    SHOWPROGRESS,
                    SHOWVIRTUALFOLDERS,
                    SIGNASSEMBLY,
                    SIGNMANIFESTS,
                    SKIPCOMPILEREXECUTION,
                    SMARTANNOTATE,
                    SMARTLINKAGE,
                    SMARTNEST,
                    SMARTRESTRICT,
                    SMARTSERIAL,
                    SMARTTRIM,
                    SOURCEFORMAT,
                    SQLDIRECTIVES,
                    STANDARDEPILOGMACRO,
                    STANDARDPROLOGMACROS,
                    STARTACTION,
                    STARTARGUMENTS,
                    STARTPAGE,
                    STARTPROGRAM,
                    STARTUPOBJECT,
                    STARTWORKINGDIRECTORY,
                    SUBTYPE,
                    SUPPORTADDITIONALPREPROCESSORS,
                    SYSLINFOLDER,
                    SYSLMODFOLDER,
                    TARGETFRAMEWORK,
                    TARGETFRAMEWORKIDENTIFIER,
                    TARGETFRAMEWORKMONIKER,
                    TARGETFRAMEWORKMONIKERDISPLAYNAME,
                    TARGETFRAMEWORKPROFILE,
                    TARGETFRAMEWORKS,
                    TARGETFRAMEWORKVERSION,
                    TARGETINGPACKVERSION,
                    TARGETZONE,
                    TESTCOVER,
                    TITLE,
                    TRADEMARK,
                    TREATWARNINGSASERRORS,
                    TYPE,
                    UNDEFINEPREPROCESSORDEFINITIONS,
                    UNIQUEIDENTIFIER,
                    UNSUPPORTEDFUNCTION,
                    UNSUPPORTEDOPTION,
                    URI,
                    USECOBOLADIS,
                    USECOBOLFILEHANDLER,
                    USECOBOLJSON,
                    USECOBOLSLR,
                    USECOBOLXML,
                    USEIDEENVIRONMENTONBUILD,
                    USEMANAGEDCOMPILER,
                    USEWINDOWSFORMS,
                    USEWPF,
                    USINGMICROSOFTNETSDK,
                    VERIFY,
                    VERSION,
                    VERSIONMAJOR,
                    VERSIONMINOR,
                    VISIBLE,
                    WARNINGLEVEL,
                    WIN32RESOURCE,
                    WRAPPERTOOL,
                    WSBIND,
                    WSDL
        };

        /// <summary>
        /// Names behind IsFileProperty and FileProperties. It contains each entry of
        /// g_CompileItemProperties, g_BMSItemProperties, g_IMSItemProperties and
        /// g_ASMItemProperties. From g_RCItemProperties it takes every name but CULTURE, and it
        /// adds names found in no item-kind set, such as ADDITIONALPARAMETERS, CONTID, PGMNAME, URI
        /// and WSDL.
        /// </summary>
        private static HashSet<string> g_FileProperties = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase)
        {
                    ADDITIONALDIRECTIVES,
                    ADDITIONALINCLUDEDIRECTORIES,
                    ADDITIONALPARAMETERS,
                    ADDITIONALPREPROCESSORS,
                    ASMADDRESSINGMODE,
                    ASMADVAATINFO,
                    ASMADVDOSVSECOMP,
                    ASMADVPREASSMMACROS,
                    ASMADVSYSPARM,
                    ASMAUTOLINKMODULE,
                    ASMCOPYBKPATHS,
                    ASMCREATEDEBUGINFO,
                    ASMCREATEOPCODE,
                    ASMEXTERNALCALLSATLINK,
                    ASMGENADDITIONALDIRECTIVES,
                    ASMGENERATELISTINGFILE,
                    ASMINCLUDEXREFLISTING,
                    ASMLINKEROUTPUT,
                    ASMMACPATHS,
                    ASMMARKREENTRANT,
                    ASMPREPROCEXECCICS,
                    ASMRESIDENCYMODE,
                    ASMSERIALLYREUSABLE,
                    BMSADDITIONALDIRECTIVES,
                    BMSALIGN,
                    BMSCOPYBOOK,
                    BMSCOPYBOOKNAME,
                    BMSCOPYBOOKOUTPUTLOCATION,
                    BMSCS,
                    BMSDP,
                    BMSGENSDFMAPSIZE,
                    BMSHLL,
                    BMSHYPHENATEDSUFFIX,
                    BMSINCLUDE,
                    BMSINCLUDEOUTPUTLOCATION,
                    BMSLEVELS,
                    BMSLOADMODULE,
                    BMSLOADMODULEOUTPUTLOCATION,
                    BMSMACRO,
                    BMSMACROOUTPUTLOCATION,
                    BMSPREFIX,
                    BMSPREFIXSEPARATOR,
                    BMSPREPROCESSORASSEMBLER,
                    BMSREDEFININPUTMAP,
                    BMSSDF,
                    BMSUSEMAPPREFIX,
                    CICSECM,
                    COBOLLISTING,
                    CONTID,
                    DBDADDITIONALDIRECTIVES,
                    DBDGENERATELISTING,
                    DBDGENERATELISTINGDIR,
                    DBDGENERATEMAP,
                    DBDMESSAGELEVEL,
                    DEBUGSYMBOLS,
                    DIALECT,
                    ECMWARNINGSASERRORS,
                    GENERATEDIRECTIVESFILE,
                    IGNORESTANDARDINCLUDEPATH,
                    IMSADDITIONALDIRECTIVES,
                    IMSDIBGROUP,
                    IMSDIBVERSION,
                    IMSECM,
                    INCLUDEINLIBRARY,
                    LINADDRESSINGMODE,
                    LINADVALIASNAME,
                    LINADVLINKEROUTPUT,
                    LINADVRENOUTPUTTOALIAS,
                    LINADVRESIDENCYMODE,
                    LINCREATEDEBUGINFO,
                    LINGENADDITIONALDIRECTIVES,
                    LINGENERATELISTING,
                    LINMARKREENTRANT,
                    LINMARKREUSABLE,
                    LINRESOLVEEXTATLINK,
                    MAXERROR,
                    MFSADDITIONALDIRECTIVES,
                    MFSGENERATELISTING,
                    MFSGENERATELISTINGDIR,
                    MFSMESSAGELEVEL,
                    MFSPREPROCESSORNAME,
                    MFSSTACK,
                    MFSUSEPREPROCESSOR,
                    NOPREPROCESSORS,
                    NOSQLDIRECTIVES,
                    NULLTERMINATESTRINGS,
                    OPERATIONNAME,
                    OPTIMIZE,
                    OUTPUTPATH,
                    PGMINT,
                    PGMNAME,
                    PREPROCESSORARGS,
                    PREPROCESSORDEFINITIONS,
                    PREPROCESSORNAME,
                    PREPROCESSORPATH,
                    PREPROCESSORS,
                    PSBADDITIONALDIRECTIVES,
                    PSBGENERATELISTING,
                    PSBGENERATELISTINGDIR,
                    PSBMESSAGELEVEL,
                    PSBVALIDATE,
                    REQMEM,
                    RESPMEM,
                    SERVICENAME,
                    SHOWPROGRESS,
                    SOURCEFORMAT,
                    SQLDIRECTIVES,
                    STANDARDEPILOGMACRO,
                    STANDARDPROLOGMACROS,
                    SUPPORTADDITIONALPREPROCESSORS,
                    SYSLINFOLDER,
                    SYSLMODFOLDER,
                    TREATWARNINGSASERRORS,
                    UNDEFINEPREPROCESSORDEFINITIONS,
                    UNSUPPORTEDFUNCTION,
                    UNSUPPORTEDOPTION,
                    URI,
                    WARNINGLEVEL,
                    WSBIND,
                    WSDL
        };

        /// <summary>
        /// Compile-item names exposed through CompileItemProperties. All are in g_FileProperties.
        /// This set and the other four item-kind sets below share no names, so a name lands in at
        /// most one of the five item collections.
        /// </summary>
        private static HashSet<string> g_CompileItemProperties = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase)
        {
            ADDITIONALDIRECTIVES,
            ADDITIONALPREPROCESSORS,
            CICSECM,
            COBOLLISTING,
            DEBUGSYMBOLS,
            DIALECT,
            ECMWARNINGSASERRORS,
            GENERATEDIRECTIVESFILE,
            IMSADDITIONALDIRECTIVES,
            IMSDIBGROUP,
            IMSDIBVERSION,
            IMSECM,
            INCLUDEINLIBRARY,
            MAXERROR,
            NOPREPROCESSORS,
            NOSQLDIRECTIVES,
            OUTPUTPATH,
            PREPROCESSORARGS,
            PREPROCESSORNAME,
            PREPROCESSORPATH,
            PREPROCESSORS,
            SOURCEFORMAT,
            SQLDIRECTIVES,
            SUPPORTADDITIONALPREPROCESSORS,
            TREATWARNINGSASERRORS,
            WARNINGLEVEL
        };

        /// <summary>
        /// Bms names exposed through BMSItemProperties. It lists every Bms constant except
        /// BMSKEEPPREPROCESSEDFILE and matches the Bms entries of g_FileProperties one for one.
        /// </summary>
        private static HashSet<string> g_BMSItemProperties = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase)
        {
            BMSADDITIONALDIRECTIVES,
            BMSALIGN,
            BMSCOPYBOOK,
            BMSCOPYBOOKNAME,
            BMSCOPYBOOKOUTPUTLOCATION,
            BMSCS,
            BMSDP,
            BMSGENSDFMAPSIZE,
            BMSHLL,
            BMSHYPHENATEDSUFFIX,
            BMSINCLUDE,
            BMSINCLUDEOUTPUTLOCATION,
            BMSLEVELS,
            BMSLOADMODULE,
            BMSLOADMODULEOUTPUTLOCATION,
            BMSMACRO,
            BMSMACROOUTPUTLOCATION,
            BMSPREFIX,
            BMSPREFIXSEPARATOR,
            BMSPREPROCESSORASSEMBLER,
            BMSREDEFININPUTMAP,
            BMSSDF,
            BMSUSEMAPPREFIX
        };

        /// <summary>
        /// Holds the DBD, MFS and PSB names, except MFSOUTPUTDIR, and not the IMS-prefixed names.
        /// IMSADDITIONALDIRECTIVES, IMSDIBGROUP, IMSDIBVERSION and IMSECM are in
        /// g_CompileItemProperties instead.
        /// </summary>
        private static HashSet<string> g_IMSItemProperties = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase)
        {
            DBDADDITIONALDIRECTIVES,
            DBDGENERATELISTING,
            DBDGENERATELISTINGDIR,
            DBDGENERATEMAP,
            DBDMESSAGELEVEL,
            MFSADDITIONALDIRECTIVES,
            MFSGENERATELISTING,
            MFSGENERATELISTINGDIR,
            MFSMESSAGELEVEL,
            MFSPREPROCESSORNAME,
            MFSSTACK,
            MFSUSEPREPROCESSOR,
            PSBADDITIONALDIRECTIVES,
            PSBGENERATELISTING,
            PSBGENERATELISTINGDIR,
            PSBMESSAGELEVEL,
            PSBVALIDATE
        };

        /// <summary>
        /// Groups the ASM and LIN names together with STANDARDEPILOGMACRO, STANDARDPROLOGMACROS,
        /// SYSLINFOLDER, SYSLMODFOLDER, UNSUPPORTEDFUNCTION and UNSUPPORTEDOPTION.
        /// ASMSELECTEDITEMS, LINK and LINKMULTIDLLS are left out. Every entry is also in
        /// g_FileProperties.
        /// </summary>
        private static HashSet<string> g_ASMItemProperties = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase)
        {
            ASMADDRESSINGMODE,
            ASMADVAATINFO,
            ASMADVDOSVSECOMP,
            ASMADVPREASSMMACROS,
            ASMADVSYSPARM,
            ASMAUTOLINKMODULE,
            ASMCOPYBKPATHS,
            ASMCREATEDEBUGINFO,
            ASMCREATEOPCODE,
            ASMEXTERNALCALLSATLINK,
            ASMGENADDITIONALDIRECTIVES,
            ASMGENERATELISTINGFILE,
            ASMINCLUDEXREFLISTING,
            ASMLINKEROUTPUT,
            ASMMACPATHS,
            ASMMARKREENTRANT,
            ASMPREPROCEXECCICS,
            ASMRESIDENCYMODE,
            ASMSERIALLYREUSABLE,
            LINADDRESSINGMODE,
            LINADVALIASNAME,
            LINADVLINKEROUTPUT,
            LINADVRENOUTPUTTOALIAS,
            LINADVRESIDENCYMODE,
            LINCREATEDEBUGINFO,
            LINGENADDITIONALDIRECTIVES,
            LINGENERATELISTING,
            LINMARKREENTRANT,
            LINMARKREUSABLE,
            LINRESOLVEEXTATLINK,
            STANDARDEPILOGMACRO,
            STANDARDPROLOGMACROS,
            SYSLINFOLDER,
            SYSLMODFOLDER,
            UNSUPPORTEDFUNCTION,
            UNSUPPORTEDOPTION
        };

        /// <summary>
        /// Seven names exposed through RCItemProperties. CULTURE is the only one not in
        /// g_FileProperties; the others are also parse, rebuild and file properties.
        /// </summary>
        private static HashSet<string> g_RCItemProperties = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase)
        {
            ADDITIONALINCLUDEDIRECTORIES,
            CULTURE,
            IGNORESTANDARDINCLUDEPATH,
            NULLTERMINATESTRINGS,
            PREPROCESSORDEFINITIONS,
            SHOWPROGRESS,
            UNDEFINEPREPROCESSORDEFINITIONS
        };

        /// <summary>
        /// Cache behind RebuildProperties. It stays null until the first read of that property and
        /// then holds the copy made from g_MustRebuildProperties.
        /// </summary>
        private static string[] g_MustRebuildPropertiesArray;

        /// <summary>
        /// Returns the names from g_MustParseProperties as an array. The first read copies the set
        /// with LINQ ToArray; later reads return that same array instance. Element order is
        /// whatever order the set enumerates in, not a sort.
        /// </summary>
        public static ICollection<string> ParseProperties
        {
            // Because the result is a string array seen as ICollection<string>, Add, Remove and
            // Clear throw NotSupportedException.
            get
            {
                // The assignment inside the null-coalescing expression both fills the cache and
                // yields the new array, so the first caller gets the same instance later callers
                // see.
                return g_MustParsePropertiesArray
                    ?? (g_MustParsePropertiesArray = g_MustParseProperties.ToArray());
            }
        }

        /// <summary>
        /// Copies g_MustRebuildProperties on first read and caches the array. Contains on the
        /// returned collection uses the array's default string equality, which is case-sensitive,
        /// so RebuildProperties.Contains("outputpath") is false while
        /// IsRebuildProperty("outputpath") is true.
        /// </summary>
        public static ICollection<string> RebuildProperties
        {
            // Callers that need the case-insensitive answer for one name should use
            // IsRebuildProperty rather than search this array.
            get
            {
                // When g_MustRebuildPropertiesArray is null, the right side runs once, stores the
                // copy and returns it. When it is not null, the stored array comes back unchanged.
                return g_MustRebuildPropertiesArray
                    ?? (g_MustRebuildPropertiesArray = g_MustRebuildProperties.ToArray());
            }
        }

        /// <summary>
        /// Cache behind ESRestartProperties, null until that property is first read.
        /// </summary>
        private static string[] g_MustESRestartPropertiesArray;

        /// <summary>
        /// Gives the five ES-restart names as an array built once from g_MustESRestartProperties.
        /// Each element will also be found in RebuildProperties.
        /// </summary>
        public static ICollection<string> ESRestartProperties
        {
            get
            {
                // Fills g_MustESRestartPropertiesArray on the first call and returns it from then
                // on.
                return g_MustESRestartPropertiesArray
                    ?? (g_MustESRestartPropertiesArray = g_MustESRestartProperties.ToArray());
            }
        }

        /// <summary>
        /// Cache behind ParseProperties. It is declared after that property, which makes no
        /// difference: it has no initializer, so it starts null whatever its position.
        /// </summary>
        private static string[] g_MustParsePropertiesArray;

        /// <summary>
        /// Cache behind ProjectPropertiesSet, null until first read.
        /// </summary>
        private static string[] g_ProjectPropertiesArray;

        /// <summary>
        /// The only way to reach g_ProjectProperties. The first read copies the whole name set into
        /// an array and caches it. Searching that array with Contains is case-sensitive, unlike the
        /// set it came from.
        /// </summary>
        public static ICollection<string> ProjectPropertiesSet
        {
            get
            {
                // Reuses g_ProjectPropertiesArray once it is set, so repeated reads do not copy
                // the set again.
                return g_ProjectPropertiesArray
                    ?? (g_ProjectPropertiesArray = g_ProjectProperties.ToArray());
            }
        }

        /// <summary>
        /// Cache behind FileProperties, null until first read.
        /// </summary>
        private static string[] g_FilePropertiesArray;
        /// <summary>
        /// Returns g_FileProperties as an array, copied once and then reused. The contents match
        /// IsFileProperty, but Contains on this array compares case-sensitively.
        /// </summary>
        public static ICollection<string> FileProperties
        {
            get
            {
                // Fills g_FilePropertiesArray on first use; later calls return the stored array.
                return g_FilePropertiesArray
                    ?? (g_FilePropertiesArray = g_FileProperties.ToArray());
            }
        }

        /// <summary>
        /// Cache behind CompileItemProperties. The five item-kind caches below each follow the same
        /// copy-once-on-first-read pattern.
        /// </summary>
        private static string[] g_CompileItemPropertiesArray;

        /// <summary>
        /// Cache behind BMSItemProperties, null until first read.
        /// </summary>
        private static string[] g_BMSItemPropertiesArray;

        /// <summary>
        /// Cache behind IMSItemProperties, null until first read.
        /// </summary>
        private static string[] g_IMSItemPropertiesArray;

        /// <summary>
        /// Cache behind ASMItemProperties, null until first read.
        /// </summary>
        private static string[] g_ASMItemPropertiesArray;

        /// <summary>
        /// Cache behind RCItemProperties, null until first read.
        /// </summary>
        private static string[] g_RCItemPropertiesArray;

        /// <summary>
        /// Returns the Bms item names. BMSKEEPPREPROCESSEDFILE is not among them, even though the
        /// constant exists and IsRebuildProperty accepts it.
        /// </summary>
        public static ICollection<string> BMSItemProperties
        {
            get
            {
                // Copies g_BMSItemProperties with ToArray on the first call and returns the cached
                // array afterwards.
                return g_BMSItemPropertiesArray
                    ?? (g_BMSItemPropertiesArray = g_BMSItemProperties.ToArray());
            }
        }

        /// <summary>
        /// Returns the DBD, MFS and PSB item names. Because the item-kind sets share no names,
        /// nothing in this array also appears in CompileItemProperties.
        /// </summary>
        public static ICollection<string> IMSItemProperties
        {
            get
            {
                // Fills g_IMSItemPropertiesArray on first use and reuses it.
                return g_IMSItemPropertiesArray
                    ?? (g_IMSItemPropertiesArray = g_IMSItemProperties.ToArray());
            }
        }

        /// <summary>
        /// Returns the ASM and LIN item names plus the macro, SYSL folder and unsupported-name
        /// entries grouped with them.
        /// </summary>
        public static ICollection<string> ASMItemProperties
        {
            get
            {
                // Builds g_ASMItemPropertiesArray once from g_ASMItemProperties; later reads
                // return it unchanged.
                return g_ASMItemPropertiesArray
                    ?? (g_ASMItemPropertiesArray = g_ASMItemProperties.ToArray());
            }
        }
        /// <summary>
        /// Returns the seven names in g_RCItemProperties, CULTURE among them, even though
        /// FileProperties and IsFileProperty leave CULTURE out.
        /// </summary>
        public static ICollection<string> RCItemProperties
        {
            get
            {
                // Fills g_RCItemPropertiesArray on first use; each later read returns that same
                // array.
                return g_RCItemPropertiesArray
                    ?? (g_RCItemPropertiesArray = g_RCItemProperties.ToArray());
            }
        }

        /// <summary>
        /// Returns the compile-item names, a subset of FileProperties. OUTPUTPATH is the only one
        /// that also appears in ESRestartProperties.
        /// </summary>
        public static ICollection<string> CompileItemProperties
        {
            get
            {
                // Copies g_CompileItemProperties into g_CompileItemPropertiesArray on the first
                // read; later reads skip the copy.
                return g_CompileItemPropertiesArray
                    ?? (g_CompileItemPropertiesArray = g_CompileItemProperties.ToArray());
            }
        }
    }
}
