/*
 * Selects a platform implementation once, in RuntimePlatform's static constructor, and routes
 * runtime services through it. The hosting environment picks a suffix, RuntimeAssemblyLoader loads
 * the matching runtime assembly, and its PlatformAbstraction instance becomes the general
 * platform, the file platform and the console; if any of these roles is missing,
 * NotImplementedException is thrown. Nearly every public member then forwards to that object,
 * except that file operations first pass through GetFileSystem. GetFileSystem sends names matching
 * the AZURE_FILELIST configuration section to a second, lazily loaded file system. Console output
 * goes through the shared PlatformConsoleContainer, and CurrentDirectoryResolver can add a
 * fallback for assembly resolution that finds DLLs by name.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime.Common;
using System.Reflection.Emit;
using System.Collections.Specialized;
using System.Globalization;
using System.Security;


namespace QuabeVex.COBOL.Runtime
{
    /// <summary>
    /// Because all of its state is set in the static constructor, the first use of any member runs
    /// the platform selection; if that throws, the type initializer fails and the class is unusable
    /// for the rest of the process.
    /// </summary>
    [CLSCompliant(false)]
    public class RuntimePlatform
    {
        /// <summary>
        /// Keys are file-name endings and values are parsed as booleans by CheckConfigSection. The
        /// collection is filled once by InitFileSystems and stays empty when the configuration
        /// section is absent, in which case every file goes to platformFile.
        /// </summary>
        static readonly NameValueCollection azureFiles = new NameValueCollection();
        /// <summary>
        /// Assigned only in the static constructor, which throws if it is still null, so the
        /// forwarding methods below can use it without checks.
        /// </summary>
        private static readonly IPlatformAbstraction platform = null;
        /// <summary>
        /// Holds the same object as platform when that object also implements
        /// IPlatformFileAbstraction. It is the default target of GetFileSystem(string).
        /// </summary>
        private static readonly IPlatformFileAbstraction platformFile = null;
        
        /// <summary>
        /// The holder is readonly, but its console field is not, so the console can be replaced
        /// after construction while every Write and Read method still reads the current one.
        /// </summary>
        private static readonly PlatformConsoleContainer platformConsoleContainer = new PlatformConsoleContainer();

        internal static PlatformConsoleContainer PlatformConsoleContainer { get { return platformConsoleContainer; } }

        /// <summary>
        /// Version number of the Visual COBOL product this RTS was built from.
        /// </summary>
        public static readonly string ProductVersion = 9 + "." + 0;
        /// <summary>
        /// Assembly version number of the runtime assembly.
        /// </summary>
        private static readonly string rtsVersion = string.Empty;
    // sequence and identities correspond to filename prefixes of the afiles
        internal enum FileSystemId
        {
            /// <summary>
            /// Enum values are used directly as indexes into FileSystemNames and FileSystems, so
            /// any new member needs an entry at the same position in FileSystemNames.
            /// </summary>
            WIN32 = 0,
            AZURE = 1,
        };
        /// <summary>
        /// Each entry is a suffix passed to GetPlatformAbstractionFromAssembly. For AZURE,
        /// "AzureStorage" leads to assembly QuabeVex.COBOL.Runtime.AzureStorage and type
        /// QuabeVex.COBOL.Runtime.AzureStorage.PlatformAbstraction.
        /// </summary>
        private static readonly string[] FileSystemNames = new string[] { null, "AzureStorage" };
        /// <summary>
        /// A cache with one slot per file system name, sized from FileSystemNames and filled on
        /// demand by GetFileSystem(FileSystemId).
        /// </summary>
        private static readonly IPlatformFileAbstraction[] FileSystems = new IPlatformFileAbstraction[FileSystemNames.Length];
        internal static readonly ISystemConsole currentSystemConsole = null;
        /// <summary>
        /// Set to true only in the cloud-services branch of the static constructor.
        /// </summary>
        internal static readonly bool IsUsingAzurePlatform = false;
        public static readonly string RegistryKey;
    
        public static uint GetOSInfoCapabilitiesSubPlatformMask()
        {
            return platform.GetOSInfoCapabilitiesSubPlatformMask();
        }
        /// <summary>
        /// A null runUnit is replaced with the current run unit before forwarding, so the platform
        /// always receives a run unit.
        /// </summary>
        public static Assembly LoadFromGAC(RunUnit runUnit, string assembly)
        {
            if (runUnit == null)
            {
                runUnit = RunUnit.GetCurrentRunUnit();
            }
            return platform.LoadFromGAC(runUnit, assembly);
        }
        /// <summary>
        /// Passes null, so the load always uses the current run unit.
        /// </summary>
        public static Assembly LoadFromGAC(string assembly)
        {
            return LoadFromGAC(null, assembly);
        }
        public static Assembly LoadFrom(string assemblyFile)
        {
            return platform.LoadFrom(assemblyFile);
        }
        internal static void LoadNativeRTS()
        {
            platform.LoadNativeRTS();
        }
        /// <summary>
        /// Unlike its neighbours, this method does not use platform; every call creates a new
        /// allocator for the given name.
        /// </summary>
        public static IRuntimeNamedThreadAllocator GetNamedThreadAllocator(string tlsName)
        {
            return new NamedThreadDataAllocator(tlsName);
        }
        public static IntPtr LoadNativeLibrary(string nativeLibrary)
        {
            return platform.LoadNativeLibrary(nativeLibrary);
        }
        public static string[] GetNativeExports(string nativeLibrary)
        {
            return platform.GetNativeExports(nativeLibrary);
        }
        public static ulong GetTickCount64()
        {
            return platform.GetTickCount64();
        }
        public static int MessageBox(IntPtr hWnd, string text, string caption, int type)
        {
            return platform.MessageBox(hWnd, text, caption, type);
        }
        /// <summary>
        /// The returned object has the PlatformRunUnitDataAbstraction type that
        /// GetNativeProcedurePointer, RegisterUnmanagedLibrary, NativeCancel,
        /// SolbenorSyncExternalData and EndRunUnit take as their runUnitData argument.
        /// </summary>
        public static PlatformRunUnitDataAbstraction StartRunUnit( long RunUnitId )
        {
            return platform.StartRunUnit( RunUnitId);
        }
        public static object EndRunUnit( PlatformRunUnitDataAbstraction runUnitData,long ruID)
        {
            return platform.EndRunUnit( runUnitData, ruID);
        }
        /// <summary>
        /// Converts the section id to its name through ConfigInfo.GetSectionName, then follows the
        /// same path as the string overload.
        /// </summary>
        public static NameValueCollection GetConfigurationSection(ConfigSectionId sectionId)
        {
            return platform.GetConfigurationSection(ConfigInfo.GetSectionName(sectionId));
        }
        public static NameValueCollection GetConfigurationSection(string section)
        {
            return platform.GetConfigurationSection(section);
        }
        public static string[] GetTracingConfiguration()
        {
            return platform.GetTracingConfiguration();
        }
        public static string GetEnvironmentVariable(string variable)
        {
            return platform.GetEnvironmentVariable(variable);
        }
        public static string ExpandEnvironmentVariables(string variable)
        {
            return platform.ExpandEnvironmentVariables(variable);
        }
        public static bool SetEnvironmentVariable(string variable, string value)
        {
            return platform.SetEnvironmentVariable(variable, value);
        }
        public static bool IsRTSThreadSafe()
        {
            return platform.IsRTSThreadSafe();
        }
        public static INativeProcedurePointer GetNativeProcedurePointer(PlatformRunUnitDataAbstraction runUnitData, string program)
        {
            return platform.GetNativeProcedurePointer(runUnitData, program);
        }
        public static IntPtr RegisterUnmanagedLibrary(PlatformRunUnitDataAbstraction runUnitData, string dllName)
        {
            return platform.RegisterUnmanagedLibrary(runUnitData, dllName);
        }
        public static void RegisterUnmanagedLibraryGlobal(string entryPoint, string dllName)
        {
            platform.RegisterUnmanagedLibraryGlobal(entryPoint, dllName);
        }
        public static void NativeCancel(PlatformRunUnitDataAbstraction runUnitData, string program)
        {
            platform.NativeCancel(runUnitData, program);
        }
        public static ISafeReaderWriterLock GetReaderWriterLock(ReaderWriterLockStyle style)
        {
            return platform.GetReaderWriterLock(style);
        }
        public static ISafeThreadLock GetThreadLock()
        {
            return platform.GetThreadLock();
        }
        public static ISafeAllocator GetCollectionAllocator()
        {
            return platform.GetCollectionAllocator();
        }
        public static bool IsValidDevice(string device)
        {
            return platform.IsValidDevice(device);
        }
        public static bool IsDrive64Enabled(string drive)
        {
            return platform.IsDrive64Enabled(drive);
        }
        public static ILogicalDrive GetDriveInfo(string drive)
        {
            return platform.GetDriveInfo(drive);
        }
        public static bool DirectoryExists(string path)
        {
            return platform.DirectoryExists(path);
        }
        public static DirectoryInfo CreateDirectory(string path)
        {
            return platform.CreateDirectory(path);
        }
        public static void SetCurrentDirectory(string path)
        {
            platform.SetCurrentDirectory(path);
        }
        public static void DeleteDirectory(string path)
        {
            platform.DeleteDirectory(path);
        }
        public static string GetCurrentDirectory()
        {
            return platform.GetCurrentDirectory();
        }
        public static string GetTempFileName()
        {
            return platform.GetTempFileName();
        }
        public static string GetTempPath()
        {
            return platform.GetTempPath();
        }
        public static void MonitorEnter(object obj)
        {
            platform.MonitorEnter(obj);
        }
        public static void MonitorEnter(object obj, ref bool taken)
        {
            platform.MonitorEnter(obj, ref taken);
        }
        public static void MonitorExit(object obj)
        {
            platform.MonitorExit(obj);
        }
        public static bool IsConsoleOutputRedirected()
        {
            return platform.IsConsoleOutputRedirected();
        }
        public static int GetHRForException(Exception exception)
        {
            return platform.GetHRForException(exception);
        }
        public static IntPtr GetHInstance()
        {
            return platform.GetHInstance();
        }
        /// <summary>
        /// The byte arrays are passed on with their start indexes; no bounds or null checks happen
        /// here.
        /// </summary>
        public static void Acufh(Byte[] opBytes, int opIdx, Byte[] fcdBytes, int fcdIdx)
        {
            platform.Acufh(opBytes, opIdx, fcdBytes, fcdIdx);
        }
        public static void SolbenorSyncExternalData(PlatformRunUnitDataAbstraction runUnitData, string dataName, Reference dataItem)
        {
            platform.SolbenorSyncExternalData(runUnitData, dataName, dataItem);
        }
        public static void NativeFH(Byte[] opBytes, int opIdx, Byte[] fcdBytes, int fcdIdx)
        {
            platform.NativeFH(opBytes, opIdx, fcdBytes, fcdIdx);
        }
        public static void NativeSM(Byte[] opBytes, int opIdx, Byte[] fcdBytes, int fcdIdx)
        {
            platform.NativeSM(opBytes, opIdx, fcdBytes, fcdIdx);
        }
        public static int NativeRB(Byte[] cmdBytes, int cmdIdx, Byte[] statusBytes, int statusIdx)
        {
            return platform.NativeRB(cmdBytes, cmdIdx, statusBytes, statusIdx);
        }
        public static string SearchPath(string filename)
        {
            return platform.SearchPath(filename);
        }
        public static bool HaveUnrestrictedEnvironment()
        {
            return platform.HaveUnrestrictedEnvironment();
        }
        public static bool HaveUnrestrictedUI()
        {
            return platform.HaveUnrestrictedUI();
        }
        public static bool CanInvokePrivateMethods()
        {
            return platform.CanInvokePrivateMethods();
        }
        public static bool IsCWDAvailable()
        {
            return platform.IsCWDAvailable();
        }
        public static bool CanUseReflectionEmit()
        {
            return platform.CanUseReflectionEmit();
        }
        public static bool CanSkipVerification()
        {
            return platform.CanSkipVerification();
        }
        public static bool CanControlThread()
        {
            return platform.CanControlThread();
        }
        public static bool CanUseUnmanagedCode()
        {
            return platform.CanUseUnmanagedCode();
        }
        public static bool CanUseEnvironmentExit()
        {
            return platform.CanUseEnvironmentExit();
        }
        public static bool CanDoWindowUI()
        {
            return platform.CanDoWindowUI();
        }
        public static DynamicMethodDelegate CreateDynamicMethod(MethodInfo method)
        {
            return platform.CreateDynamicMethod(method);
        }
        public static bool CanDoPrinting()
        {
            return platform.CanDoPrinting();
        }
        public static bool IsWindows
        {
            get { return platform.IsWindows; }
        }
        public static bool IsLinux
        {
            get { return platform.IsLinux; }
        }
        /// <summary>
        /// Does nothing unless the platform also implements IPlatformSQLCLR and the program's
        /// assembly carries SQLCLRConsoleAttribute. Only then is the attribute handed to the
        /// platform.
        /// </summary>
        internal static void InitSQLCLRConsole(Type programType)
        {
            // Get SQLCLRConsoleAttribute, init the platform abstraction
            IPlatformSQLCLR concretePlatform = platform as IPlatformSQLCLR;
            if (concretePlatform != null)
            {
                SQLCLRConsoleAttribute assemblyConsole = Attribute.GetCustomAttribute(programType.Assembly, typeof(SQLCLRConsoleAttribute)) as SQLCLRConsoleAttribute;
                if (assemblyConsole != null)
                {
                    concretePlatform.InitSQLCLRConsole(assemblyConsole);
                }
            }
        }

        /// <summary>
        /// Reads the console from the container on every call, so a console swapped in by the
        /// static constructor applies to all output and input methods.
        /// </summary>
        public static void Write(string message, bool trimOutput)
        {
            platformConsoleContainer.console.Write(message, trimOutput);
        }
        public static void WriteLine(string message, bool trimOutput)
        {
            platformConsoleContainer.console.WriteLine(message, trimOutput);
        }
        public static void WriteObject(object message)
        {
            platformConsoleContainer.console.WriteObject(message);
        }
        public static void WriteObjectLine(object message)
        {
            platformConsoleContainer.console.WriteObjectLine(message);
        }
        public static void WriteError(string message, bool trimOutput)
        {
            platformConsoleContainer.console.WriteError(message, trimOutput);
        }
        public static void WriteErrorLine(string message, bool trimOutput)
        {
            platformConsoleContainer.console.WriteErrorLine(message, trimOutput);
        }
        public static void WriteErrorObject(object message)
        {
            platformConsoleContainer.console.WriteErrorObject(message);
        }
        public static void WriteErrorObjectLine(object message)
        {
            platformConsoleContainer.console.WriteErrorObjectLine(message);
        }
        public static string ReadLine()
        {
            return platformConsoleContainer.console.ReadLine();
        }

        /// <summary>
        /// All OpenFileStream overloads choose the file system from fileName first; they differ
        /// only in the arguments passed on.
        /// </summary>
        public static FileStream OpenFileStream(string fileName, FileMode mode, FileAccess faccess, FileShare fshare)
        {
            return GetFileSystem(fileName).OpenFileStream(fileName, mode, faccess, fshare);
        }
        public static FileStream OpenFileStream(string fileName, FileMode mode, FileAccess faccess, FileShare fshare, int bufferSize, bool useAsync)
        {
            return GetFileSystem(fileName).OpenFileStream(fileName, mode, faccess, fshare, bufferSize, useAsync);
        }
        public static FileStream OpenFileStream(string fileName, FileMode mode, FileAccess faccess, FileShare fshare, int buffersize, FileCacheOptions options )
        {
            return GetFileSystem(fileName).OpenFileStream(fileName, mode, faccess, fshare, buffersize, options);
        }
        public static StreamInfo OpenDevice(string fileName, FileMode mode, FileAccess access, FileShare share, bool autoFlush)
        {
            return GetFileSystem(fileName).OpenDevice(fileName, mode, access, share, autoFlush);
        }
        public static bool FileExists(string fileName)
        {
            return GetFileSystem(fileName).FileExists(fileName);
        }
        public static void FileDelete(string fileName)
        {
            GetFileSystem(fileName).FileDelete(fileName);
        }
        public static FileInfo GetFileInfo(string fileName)
        {
            return GetFileSystem(fileName).GetFileInfo(fileName);
        }
        /// <summary>
        /// The file system is chosen from the source name alone, and the destination name is handed
        /// to that same file system. FileMove works the same way.
        /// </summary>
        public static void FileCopy(string sourceFilename, string destFilename, bool overwrite)
        {
            GetFileSystem(sourceFilename).FileCopy(sourceFilename, destFilename, overwrite);
        }
        public static void FileMove(string sourceFilename, string destFileName)
        {
            GetFileSystem(sourceFilename).FileMove(sourceFilename, destFileName);
        }

        /// <summary>
        /// For example, if azureFiles maps ".dat" to "true", then "C:\\data\\CUST.DAT" ends with
        /// ".dat" when case is ignored and goes to the AZURE file system; any other name goes to
        /// platformFile.
        /// </summary>
        private static IPlatformFileAbstraction GetFileSystem(string fileName)
        {
            if (CheckConfigSection(fileName, azureFiles))
            {
                return GetFileSystem(FileSystemId.AZURE);
            }
            else
            {
                return platformFile;
            }
        }

        /// <summary>
        /// Returns true for the first key whose value parses as true and with which fileName ends,
        /// ignoring case under the current culture. A null or empty section gives false. Values
        /// such as "yes" fail to parse and are skipped. If one key was added twice, the indexer
        /// joins its values with commas, for example "true,true", which also fails to parse.
        /// </summary>
        private static Boolean CheckConfigSection(string fileName, NameValueCollection section)
        {
            if (section != null)
            {
                foreach (String path in section.Keys)
                {
                    bool isCloud;
                    bool success = Boolean.TryParse(section[path], out isCloud);
                    if (isCloud && success
                        && fileName.EndsWith(path, true, CultureInfo.CurrentCulture))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Must run after platform is assigned, because GetConfigurationSection forwards to it. The
        /// section's entries are copied into azureFiles.
        /// </summary>
        private static void InitFileSystems()
        {
            NameValueCollection filesInfo = GetConfigurationSection(ConfigSectionId.AZURE_FILELIST);
            if (filesInfo != null) azureFiles.Add(filesInfo);
        }

        static RuntimePlatform()
        {
            string platformSuffix;
#pragma warning disable CS0618
            // Checks in fixed order: cloud services first, then SQL Server. Next comes any runtime
            // whose description does not start with ".NET Framework", which gets "Net". Only a
            // .NET Framework runtime that is neither hosted case falls through to "Win32".
            if (HostedGlobal.IsCloudServicesRunning)
            {
                platformSuffix = "Azure";
        #pragma warning disable CS0618
                IsUsingAzurePlatform = true;
        #pragma warning restore CS0618
            }
            else if (HostedGlobal.IsSQLServer)
            {
                platformSuffix = "MSSql";
            }
            else if (!RuntimeInformation.FrameworkDescription.StartsWith(".NET Framework", StringComparison.CurrentCultureIgnoreCase))
            {
                platformSuffix = "Net";
            }
            else
            {
                platformSuffix = "Win32";
            }
#pragma warning restore CS0618

            // GetPlatformAbstractionFromAssembly catches its own load and construction failures
            // and returns null. Those failures reach the null check below with this string still
            // empty, so the message then has no bracketed part.
            string abstractionCaughtException = string.Empty;
            try
            {
                object concretePlatform = GetPlatformAbstractionFromAssembly(platformSuffix);
                // One object can fill up to three roles. The casts use as, so a type that lacks a
                // role leaves that field null and one of the checks below throws.
                platform = concretePlatform as IPlatformAbstraction;
                if (concretePlatform is IPlatformFileAbstraction)
                {
                    platformFile = concretePlatform as IPlatformFileAbstraction;
                }
                if (concretePlatform is ISystemConsole)
                {
                    platformConsoleContainer.console = concretePlatform as ISystemConsole;
                }
            }
            catch (Exception exc)
            {
                // remember any exception in getting the platform but get on with the general message
                abstractionCaughtException = exc.Message;
            }
            if (platform == null)
            {
                string internalMessage = string.Empty;
                if (!string.IsNullOrEmpty(abstractionCaughtException))
                {
                    internalMessage = " [" + abstractionCaughtException + "]";
                }
                // The message carries the suffix, plus the caught exception text in brackets when
                // there was one, for example "QuabeVex.COBOL.Runtime.Net [reason]".
                throw new NotImplementedException("QuabeVex.COBOL.Runtime." + platformSuffix + internalMessage);
            }
            // The checks run in order: general platform, then file platform, then console. Only
            // the first missing role is reported, with a bracketed tag naming it.
            if (platformFile == null)
            {
                throw new NotImplementedException("QuabeVex.COBOL.Runtime." + platformSuffix + " [file platform]");
            }
            if (platformConsoleContainer.console == null)
            {
                throw new NotImplementedException("QuabeVex.COBOL.Runtime." + platformSuffix + " [console]");
            }

            // Runs only after all three roles are confirmed, so the configuration lookup has a
            // platform to use.
            InitFileSystems();

            ISystemConsole envSpecifiedConsole = currentSystemConsole;
            if (null != envSpecifiedConsole)
            {
                platformConsoleContainer.console = envSpecifiedConsole;
            }
            
            // The entry assembly can ask for accept/display to be routed to a window
            Assembly entryAssembly = Assembly.GetEntryAssembly();
            // GetEntryAssembly can return null, for example when the process was not started from
            // a managed executable; the check is then skipped. This step runs last, so the window
            // router replaces any console chosen earlier.
            if (entryAssembly != null)
            {
                object[] atts = entryAssembly.GetCustomAttributes(typeof(AcceptDisplayAttribute), false);
                // Only the first AcceptDisplayAttribute found is checked, and inherited attributes
                // are not searched.
                if (atts != null && atts.Length >= 1 && atts[0] is AcceptDisplayAttribute)
                {
                    platformConsoleContainer.console = new WindowRouterConsole();
                }
            }

            // Registry key of the product settings
            RegistryKey = "SOFTWARE\\QuabeVex\\Visual COBOL";
        }

        //This method will return PlatformAbstraction based on the platform suffix
        internal static object GetPlatformAbstractionFromAssembly(string platformSuffix)
        {
            // For suffix "Net", loads assembly QuabeVex.COBOL.Runtime.Net and creates
            // QuabeVex.COBOL.Runtime.Net.PlatformAbstraction through its parameterless
            // constructor. Any exception, a missing type, or a null assembly from
            // LoadRuntimeModule leaves the result null. A type without a parameterless constructor
            // also gives null, because invoking the null ConstructorInfo throws inside the caught
            // block.
            Type platformType = null;
            object concretePlatform = null;
            // Load the runtime module for the platform
            try
            {
                platformType = RuntimeAssemblyLoader.LoadRuntimeModule(platformSuffix).GetType("QuabeVex.COBOL.Runtime." + platformSuffix + ".PlatformAbstraction");
            }
            catch (Exception)
            {
            }
            if (platformType != null)
            {
                try
                {
                    //Get the constructor type from the returned type
                    ConstructorInfo concretePlatformConstructor = platformType.GetConstructor(new Type[] { });
                    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(platformType.GetType().TypeHandle);
                    //Invoke the constructor to create the instance
                    concretePlatform = concretePlatformConstructor.Invoke(new object[] { });
                }
                catch (Exception)
                {
                }
            }
            return concretePlatform;
        }

        /// <summary>
        /// Loads a file system on first request and caches it by id. A missing implementation
        /// throws NotImplementedException naming the suffix. An object that is not an
        /// IPlatformFileAbstraction is cached as null, so the next call tries the load again.
        /// </summary>
        internal static IPlatformFileAbstraction GetFileSystem(FileSystemId fileSystem)
        {
            IPlatformFileAbstraction fileSystemResult = FileSystems[(int)fileSystem];
            if (fileSystemResult == null)
            {
                string platformSuffix = FileSystemNames[(int)fileSystem];
                object concretePlatform = GetPlatformAbstractionFromAssembly(platformSuffix);
                if (concretePlatform == null)
                {
                    throw new NotImplementedException("QuabeVex.COBOL.Runtime." + platformSuffix);
                }
                fileSystemResult = concretePlatform as IPlatformFileAbstraction;
                FileSystems[(int)fileSystem] = fileSystemResult;
            }
            return fileSystemResult;
        }

        /// <summary>
        /// For a full name such as "QuabeVex.COBOL.Runtime, Version=V, Culture=neutral,
        /// PublicKeyToken=null", the name is split at commas. The second piece, " Version=V", gives
        /// "V" after its '=', and the result is ",Version=V,Culture=neutral,PublicKeyToken=null".
        /// This assumes the version is the second comma-separated part. Without "Version=",
        /// verString stays null and concatenates as empty, giving ",Version=,Culture=...".
        /// </summary>
        internal static string GetRuntimeAssemblyEvidence()
        {
            string rtsFullName = typeof(RuntimePlatform).Assembly.FullName;
            string verString = null;
            if (rtsFullName.Contains("Version="))
            {
                string[] assemblyValues = rtsFullName.Split(',');
                verString = assemblyValues[1].Substring(1 + assemblyValues[1].IndexOf('='));
            }
            return ",Version=" + verString + ",Culture=neutral,PublicKeyToken=null";
        }
    }

    /// <summary>
    /// The result type of OpenDevice: a stream, whether it is a terminal, and the COBOL device id.
    /// Null holds a null stream, false and DeviceId.NORMAL.
    /// </summary>
    public struct StreamInfo
    {
        public Stream stream;
        public bool isTTY;
        public DeviceId cobolDeviceId;

        public static readonly StreamInfo Null = new StreamInfo(null, false, DeviceId.NORMAL);

        public StreamInfo(Stream stream, bool isTTY, DeviceId cobolDeviceId)
        {
            this.stream = stream;
            this.isTTY = isTTY;
            this.cobolDeviceId = cobolDeviceId;
        }
    }

    /// <summary>
    /// Loads related runtime assemblies by name with the same version as the assembly that contains
    /// RuntimePlatform, using a null public key token.
    /// </summary>
    public class RuntimeAssemblyLoader
    {
        /// <summary>
        /// Both fields are set in the static constructor. rtsVersion stays empty if the assembly's
        /// full name has no "Version=" part.
        /// </summary>
        private static readonly string rtsVersion = string.Empty;
        private static readonly string rtsFullName;

        /// <summary>
        /// For moduleName "Win32", requests
        /// "QuabeVex.COBOL.Runtime.Win32,Version=V,Culture=neutral,PublicKeyToken=null". Only
        /// BadImageFormatException becomes null; other load errors, such as a missing file,
        /// propagate to the caller.
        /// </summary>
        public static Assembly LoadRuntimeModule(string moduleName)
        {
#pragma warning disable CS0618
            try
            {
                return Assembly.Load("QuabeVex.COBOL.Runtime." + moduleName + ",Version=" + rtsVersion + ",Culture=neutral,PublicKeyToken=null");
            }
            catch (BadImageFormatException)
            {
                return null;
            }
#pragma warning restore CS0618
        }
        /// <summary>
        /// Like LoadRuntimeModule, but moduleName is used as the whole simple name, with no
        /// "QuabeVex.COBOL.Runtime." prefix.
        /// </summary>
        public static Assembly LoadQuabeVexModule(string moduleName)
        {
#pragma warning disable CS0618
            try
            {
                return Assembly.Load(moduleName + ",Version=" + rtsVersion + ",Culture=neutral,PublicKeyToken=null");
            }
            catch (BadImageFormatException)
            {
                return null;
            }
#pragma warning restore CS0618
        }

        /// <summary>
        /// Parses the version the same way as RuntimePlatform.GetRuntimeAssemblyEvidence, taking
        /// the text after '=' in the second comma-separated part, but finds the assembly through
        /// ReflectionUtils.GetAssembly.
        /// </summary>
        static RuntimeAssemblyLoader()
        {
            rtsFullName = ReflectionUtils.GetAssembly(typeof(RuntimePlatform)).FullName;
            if (rtsFullName.Contains("Version="))
            {
                string[] assemblyValues = rtsFullName.Split(',');
                rtsVersion = assemblyValues[1].Substring(1 + assemblyValues[1].IndexOf('='));
            }
        }
    }

    /// <summary>
    /// A mutable holder that lets RuntimePlatform keep a readonly reference while the console
    /// inside it is replaced.
    /// </summary>
    internal class PlatformConsoleContainer
    {
        internal ISystemConsole console;
    }

    internal class CurrentDirectoryResolver
    {
        private static readonly char[] comma = new char[] { ',' };

        private static readonly ResolveEventHandler currentDirectoryResolver;

        /// <summary>
        /// The body is empty on purpose: calling any static member forces the static constructor to
        /// run, which is what registers the resolver.
        /// </summary>
        internal static void Init()
        {
        }

        /// <summary>
        /// The handler is added at most once, only when the tuneable is enabled, and is never
        /// removed.
        /// </summary>
        static CurrentDirectoryResolver()
        {
            if (RuntimePlatformTuneables.AssemblyLoad_Dependencies_From_CurrentDirectory)
            {
                currentDirectoryResolver = new ResolveEventHandler(CurrentDirectoryResolveEventHandler);
                AppDomain.CurrentDomain.AssemblyResolve += currentDirectoryResolver;
            }
        }

        // This is called when all probe paths failed, we now fallback to looking in the current directory
        private static Assembly CurrentDirectoryResolveEventHandler(object sender, ResolveEventArgs args)
        {
            if (args != null && args.Name != null)
            {
                string[] arg = args.Name.Split(comma);
                try
                {
                    if (arg.Length > 1 && arg[1].Trim().CompareTo("Version=0.0.0.0") == 0)
                    {
                        FileInfo file = RuntimePlatform.GetFileInfo(arg[0] + ".dll");
                        if (file.Exists)
                        {
                            return Assembly.LoadFile(file.FullName);
                        }
                    }
                }
                catch
                {
                }
            }
            return null;
        }
    }
}
