namespace QuabeVex.COBOL.BuildTasks
{
  /// <summary>
  /// Key names for build properties, used as Hashtable keys (case-sensitive by default) and as
  /// project property names.
  /// </summary>
  public class PropertyConstants
  {
    /// <summary>Full path on disk of the used assembler or '\none is used'</summary>
    // Property from Task Input (GenerateResource) / Project File
    public const string FULLPATH = "FullPath";
    /// <summary> Platform for which to build </summary>
    public const string COBOLPLATFORM = "COBOLPlatform";

    /// <summary> Dialect to use for BE, MF or SolbenorCOBOL </summary>
    public const string DIALECT = "Dialect";
    /// <summary> filepath for file to write tracked outputs to </summary>
    public const string EXTRAOUTPUTSFILE = "ExtraOutputsFile";
    /// <summary> Files to compile from the projetc file </summary>
    public const string FILES = "Files";
    /// <summary> Additional files to compile from hook scripts etc </summary>
    public const string ADDITIONALFILES = "AdditionalFiles";
    /// <summary> Produce compile listing </summary>
    public const string LISTING = "Listing";
    /// <summary> Compiler should produce IL Assembly</summary>
    public const string DOTNET = "MSIL";
    /// <summary> References to pass to a .NET compiler</summary>
    public const string REFERENCES = "References";
    /// <summary> Imports to pass to a .NET compiler </summary>
    public const string IMPORTS = "Imports";
    /// <summary> Resources to bundle into the assembly </summary>
    public const string RESOURCES = "Resources";
    /// <summary> Used to write names of res files to compiler </summary>
    public const string RESFILES = "ResFiles";
    /// <summary> sources from the outdated pipeline </summary>
    public const string SOURCES = "sources";
    /// <summary> TabStop width to pass to compiler </summary>
    public const string SOURCETABSTOP = "SourceTabStop";
    /// <summary> Source file paths should be target-relative </summary>
    public const string SOURCETARGETPATHS = "SourceTargetPaths";
    /// <summary> Uses the in-process compiler or a spawned copy of cobol.exe </summary>
    public const string USEINPROCESSCOMPILER = "UseInProcessCompiler";
    /// <summary> NativeReferences to pass to a .NET compiler </summary>
    public const string NATIVEREFERENCES = "NativeReferences";
    /// <summary> Rts to pass to a .NET compiler </summary>
    public const string RTS = "Rts";
    /// <summary> Sets 'verbose=2' directive </summary>
    public const string VERBOSE = "Verbose";
    ///<summary> Sets CICSECM='YES' directive </summary>
    public const string CICSECM = "CICSECM";
    ///<summary> Sets OOInherit='YES' directive </summary>
    public const string OOInherit = "OOInherit";
    /// <summary> Normalised value of the project being built</summary>
    // Property from MSBuild itself
    public const string MSBUILDPROJECTFULLPATH = "MSBuildProjectFullPath";
    /// <summary> List of items to compile</summary>
    public const string COMPILEITEMS = "CompileItems";
    /// <summary> List of file names that have been selected as IMS programs</summary>
    public const string IMSSelectedItems = "ImsSelectedItems";
    /// <summary> List of file names that have been selected as BMS maps</summary>
    public const string BMSSelectedItems = "BmsSelectedItems";

    // Internal Properties
    public const string BuildingProject = "BuildingProject";
    /// <summary>
    /// Internal properties are set by the build tasks themselves rather than read from the project
    /// file.
    /// </summary>
    public const string ManagedMSSApplication = "ManagedMSSApplication";
    public const string IdyCollectionName = "IdyCollectionName";
    /// <summary>
    /// Set when building with dotnet.exe or in a distributed build.
    /// </summary>
    public const string TRACKFILEACCESS = "TrackFileAccess"; //used to build project with dotnet.exe or in distributed build.
      /// <summary>
      /// File path for recording updated outputs, a counterpart to ExtraOutputsFile.
      /// </summary>
      public const string UPDATEDOUTPUTSFILE = "UpdatedOutputsFile";
      /// <summary>
      /// List of updated outputs, as opposed to the file path held by UpdatedOutputsFile.
      /// </summary>
      public const string UPDATEDOUTPUTSLIST = "UpdatedOutputsList";
  }
}
