/*
 * Implements the run-unit platform services on the .NET process: console I/O, configuration and
 * environment lookups, assembly and native-library loading, timing, locking and device streams.
 * The static constructor registers console and pipe devices whose DeviceId later drives
 * GetConsoleStream. StartRunUnit creates the data object that the native-library methods cast
 * back, and EndRunUnit disposes its libraries and drops its store.
 */
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime.Common;
using QuabeVex.COBOL.Runtime.Platform.Common;

namespace QuabeVex.COBOL.Runtime.Net
{
    /// <summary>
    /// Platform layer for a run unit in an ordinary .NET process: the process console, the
    /// application configuration file, the process environment, native libraries through
    /// LoadLibrary or dlopen, and the console and pipe devices.
    /// </summary>
    [CLSCompliant(false)]
    public class PlatformAbstraction : BasePlatformAbstraction
    {
        private const string ENV_TRACE_CONFIG = "MFTRACE_CONFIG";

        /// <summary>
        /// The console devices open the process streams; names starting with '&lt;', '&gt;' or
        /// '|' run a command through a PipeStream.
        /// </summary>
        static PlatformAbstraction()
        {
            // The static constructor runs once, before the type is first used, so each device
            // prefix is registered a single time.
            DeviceMap.Add(new DeviceMap(":CI", DeviceType.consoleDevice, ":CI", true, DeviceId.STDIN));
            DeviceMap.Add(new DeviceMap(":CO", DeviceType.consoleDevice, ":CO", true, DeviceId.STDOUT));
            DeviceMap.Add(new DeviceMap(":CE", DeviceType.consoleDevice, ":CE", true, DeviceId.STDERR));
            DeviceMap.Add(new DeviceMap("<", typeof(PipeStream), false, DeviceId.INPUT_PIPE, true));
            DeviceMap.Add(new DeviceMap(">", typeof(PipeStream), false, DeviceId.OUTPUT_PIPE, true));
            DeviceMap.Add(new DeviceMap("|", typeof(PipeStream), false, DeviceId.I_O_PIPE, true));
        }

        /// <summary>
        /// Null when no assembly of that name can be bound, so the caller can try another way.
        /// </summary>
        public override Assembly LoadFromGAC(RunUnit runUnit, string assembly)
        {
            try
            {
                // FileNotFoundException and FileLoadException derive from IOException and give
                // null; BadImageFormatException or a malformed name still propagates.
                return Assembly.Load(assembly);
            }
            catch (IOException)
            {
                return null;
            }
        }

        public override Assembly LoadFrom(string assemblyFile)
        {
            return Assembly.LoadFrom(assemblyFile);
        }

        // This method has the same return values as System.Configuration.ConfigurationManager.GetSection
        public override NameValueCollection GetConfigurationSection(string section)
        {
            // The as-cast gives null both when the section is absent and when its handler returns
            // something other than a NameValueCollection.
            return ConfigurationManager.GetSection(section) as NameValueCollection;
        }

        /// <summary>
        /// The lines of the file that MFTRACE_CONFIG names, or null when none is set or found.
        /// </summary>
        public override string[] GetTracingConfiguration()
        {
            string configFile = Environment.GetEnvironmentVariable(ENV_TRACE_CONFIG);
            // An unset, empty or nonexistent path all yield null; otherwise each line of the file
            // becomes one array element.
            if (string.IsNullOrEmpty(configFile) || !File.Exists(configFile))
                return null;
            return File.ReadAllLines(configFile);
        }

        public override string GetEnvironmentVariable(string variable)
        {
            return Environment.GetEnvironmentVariable(variable);
        }

        public override string ExpandEnvironmentVariables(string variable)
        {
            return Environment.ExpandEnvironmentVariables(variable);
        }

        /// <summary>
        /// Sets the variable for this process, for the C library on Linux (so native code sees it)
        /// and for a loaded native runtime.
        /// </summary>
        public override bool SetEnvironmentVariable(string variable, string value)
        {
            // On Linux, .NET keeps its own copy of the environment, so this call alone is not seen
            // by native code; a null value removes the variable here.
            Environment.SetEnvironmentVariable(variable, value);
            // A null value reaches the C library as an empty string, so there the variable stays
            // defined but empty.
            if (IsLinux)
                NativeRuntime.NativeSetEnvironmentVariableLinuxApi.SetEnvironmentVariable(variable, value ?? string.Empty);
            // The native runtime gets one NAME=VALUE string: variable "PATH" with value "/bin"
            // gives "PATH=/bin", with null gives "PATH=". Its result is this method's return
            // value.
            return NativeRuntime.SetEnvironmentVariable(variable + "=" + value);
        }

        public override bool IsRTSThreadSafe()
        {
            return RuntimePlatformTuneables.Thread_Safe_Rts;
        }

        public override PlatformRunUnitDataAbstraction StartRunUnit(long RunUnitId)
        {
            // Each run unit gets its own data object; the procedure-pointer and library calls
            // below cast it back to PlatformRunUnitData.
            return new PlatformRunUnitData(RunUnitId);
        }

        /// <summary>
        /// Releases the run unit's native libraries; later native lookups in it are refused.
        /// </summary>
        public override object EndRunUnit(PlatformRunUnitDataAbstraction runUnitData, long ruID)
        {
            // Any other data type or an absent store skips the release, and because the store is
            // set to null afterwards a second call for the same run unit does nothing.
            PlatformRunUnitData data = runUnitData as PlatformRunUnitData;
            if (data != null && data.HandleStore != null)
            {
                // Disposal and Clear both run inside the SafeThreadLock on the store, and the
                // using block disposes the lock object even if a Dispose throws.
                using (new SafeThreadLock(data.HandleStore))
                {
                    // Entries that do not implement IDisposable are skipped by the
                    // null-conditional call but still removed by Clear.
                    foreach (IUnmanagedLibrary lib in data.HandleStore.Store.Values)
                        (lib as IDisposable)?.Dispose();
                    data.HandleStore.Store.Clear();
                }
                data.HandleStore = null;
            }
            return null;
        }

        public override INativeProcedurePointer GetNativeProcedurePointer(PlatformRunUnitDataAbstraction runUnitData, string program)
        {
            // The direct cast needs the object StartRunUnit returned; any other type throws
            // InvalidCastException. A store already nulled by EndRunUnit is passed on as null.
            return NativeProcedurePointer.GetNativeProcedurePointer(((PlatformRunUnitData)runUnitData).HandleStore, program);
        }

        public override IntPtr RegisterUnmanagedLibrary(PlatformRunUnitDataAbstraction runUnitData, string dllName)
        {
            // Registers the library in this run unit's store, unlike
            // RegisterUnmanagedLibraryGlobal, which takes no run-unit data.
            return NativeProcedurePointerStore.RegisterUnmanagedLibrary(((PlatformRunUnitData)runUnitData).HandleStore, dllName);
        }

        public override void RegisterUnmanagedLibraryGlobal(string entryPoint, string dllName)
        {
            NativeProcedurePointerStore.RegisterUnmanagedLibrary_Global(entryPoint, dllName);
        }

        /// <summary>
        /// A native library stays loaded for the rest of the run unit, so a cancel leaves it as it is.
        /// </summary>
        public override void NativeCancel(PlatformRunUnitDataAbstraction runUnitData, string program)
        {
        }

        public override IntPtr LoadNativeLibrary(string nativeLibrary)
        {
            IUnmanagedLibrary lib = UnmanagedLibrary.Create(nativeLibrary);
            // Callers get IntPtr.Zero rather than an exception when the library cannot be loaded,
            // so zero is the failure test.
            return lib.IsLoaded ? lib.HLibrary : IntPtr.Zero;
        }

        /// <summary>
        /// Milliseconds from the high-resolution timer.
        /// </summary>
        public override ulong GetTickCount64()
        {
            // Frequency is first reduced to ticks per millisecond: with a 10,000,000 Hz timer the
            // divisor is 10,000, and a timestamp of 25,000,000 gives 2,500 ms.
            return (ulong)(Stopwatch.GetTimestamp() / (Stopwatch.Frequency / 1000));
        }

        public override ILogicalDrive GetDriveInfo(string drive)
        {
            return new LogicalDrive(drive);
        }

        public override bool IsDrive64Enabled(string path)
        {
            return true;
        }

        public override void MonitorEnter(object obj)
        {
            Monitor.Enter(obj);
        }

        public override void MonitorEnter(object obj, ref bool taken)
        {
            // taken becomes true only once the lock is held, so a caller can call MonitorExit in a
            // finally block only when it is set.
            Monitor.Enter(obj, ref taken);
        }

        public override void MonitorExit(object obj)
        {
            Monitor.Exit(obj);
        }

        public override bool IsConsoleOutputRedirected()
        {
            return Console.IsOutputRedirected;
        }

        /// <summary>
        /// Docker when the process runs in a Linux or Windows container.
        /// </summary>
        public override uint GetOSInfoCapabilitiesSubPlatformMask()
        {
            // Linux checks for a container environment, any other platform asks the Windows
            // container agent; a match sets the Docker capability bit, otherwise the mask is zero.
            if (IsLinux ? LinuxContainerRuntimeInterface.IsContainerEnvironmentPresent() : WindowsContainerExecutionAgent.IsRunning())
                return OsInfoAPI.OSINFO_RTSCAP_DOCKER;
            return 0;
        }

        public override bool IsWindows
        {
            get { return RuntimeInformation.IsOSPlatform(OSPlatform.Windows); }
        }

        public override bool IsLinux
        {
            get { return RuntimeInformation.IsOSPlatform(OSPlatform.Linux); }
        }

        public override bool CanDoPrinting()
        {
            return true;
        }

        public override DynamicMethodDelegate CreateDynamicMethod(MethodInfo method)
        {
            return Platform.Common.DynamicMethodDelegateFactory.Create(method);
        }

        public override void Write(string output, bool trimOutput)
        {
            // TrimEnd(null) removes trailing white space, so "AB  " is written as "AB"; with
            // trimOutput false the text goes out unchanged.
            Console.Out.Write(trimOutput ? output.TrimEnd(null) : output);
        }

        public override void WriteLine(string output, bool trimOutput)
        {
            Console.Out.WriteLine(trimOutput ? output.TrimEnd(null) : output);
        }

        public override void WriteObject(object output)
        {
            Console.Out.Write(output);
        }

        public override void WriteObjectLine(object output)
        {
            Console.Out.WriteLine(output);
        }

        public override string ReadLine()
        {
            return Console.In.ReadLine();
        }

        public override void WriteError(string message, bool trimOutput)
        {
            Console.Error.Write(trimOutput ? message.TrimEnd(null) : message);
        }

        public override void WriteErrorLine(string message, bool trimOutput)
        {
            Console.Error.WriteLine(trimOutput ? message.TrimEnd(null) : message);
        }

        public override void WriteErrorObject(object message)
        {
            Console.Error.Write(message);
        }

        public override void WriteErrorObjectLine(object message)
        {
            Console.Error.WriteLine(message);
        }

        public override Stream GetConsoleStream(string path, FileMode mode, FileAccess access, FileShare share, DeviceId deviceId)
        {
            switch (deviceId)
            {
                // Only STDIN and STDERR are matched; STDOUT and every other id fall through to
                // standard output.
                case DeviceId.STDIN:
                    return Console.OpenStandardInput();
                case DeviceId.STDERR:
                    return Console.OpenStandardError();
                default:
                    return Console.OpenStandardOutput();
            }
        }

        /// <summary>
        /// No serial port handler is registered on this platform.
        /// </summary>
        public override bool IsSerialPortDeviceHandler(Type class4name)
        {
            return false;
        }

        public override bool IsComPort(string deviceName)
        {
            return false;
        }

        /// <summary>
        /// A printer or native device is the device file its map entry names.
        /// </summary>
        public override StreamInfo OpenPrinterDevice(DeviceMap foundDevice, string filename, FileMode mode, FileAccess access, FileShare share, bool autoFlush)
        {
            return OpenNativeDevice(foundDevice, filename, mode, access, share, autoFlush);
        }

        public override StreamInfo OpenNativeDevice(DeviceMap foundDevice, string filename, FileMode mode, FileAccess access, FileShare share, bool autoFlush)
        {
            // The map entry's prop must hold the device path as a string, or the cast throws; the
            // entry's TTY flag and device id travel with the stream.
            return new StreamInfo(new FileStream((string)foundDevice.prop, mode, access, share), foundDevice.IsTTY, foundDevice.devid);
        }

        public override void NativeFH(byte[] opBytes, int opIdx, byte[] fcdBytes, int fcdIdx)
        {
            // The operation and file-control byte arrays pass with their start offsets straight to
            // the native handler.
            NativeEXTFH.Extfh(opBytes, opIdx, fcdBytes, fcdIdx);
        }

        public override void NativeSM(byte[] opBytes, int opIdx, byte[] fcdBytes, int fcdIdx)
        {
            NativeEXTFH.Extsm(opBytes, opIdx, fcdBytes, fcdIdx);
        }

        public override int NativeRB(byte[] cmdBytes, int cmdIdx, byte[] statusBytes, int statusIdx)
        {
            // Unlike NativeFH and NativeSM, this call returns the native handler's int result.
            return NativeEXTFH.Callrb(cmdBytes, cmdIdx, statusBytes, statusIdx);
        }

        public override void Acufh(byte[] opBytes, int opIdx, byte[] fcdBytes, int fcdIdx)
        {
            NativeACUFH.Acufh(opBytes, opIdx, fcdBytes, fcdIdx);
        }

        public override void SolbenorSyncExternalData(PlatformRunUnitDataAbstraction runUnitData, string dataName, Reference dataItem)
        {
            NativeACUFH.SolbenorSyncExternalData(runUnitData, dataName, dataItem);
        }

        /// <summary>
        /// Space figures of the drive that holds the given path.
        /// </summary>
        private class LogicalDrive : ILogicalDrive
        {
            private readonly DriveInfo info;

            internal LogicalDrive(string drive)
            {
                // GetFullPath resolves a relative path against the current directory before the
                // root is taken: with current directory C:\work, "data\f.dat" gives C:\, and on
                // Linux any path gives "/".
                info = new DriveInfo(Path.GetPathRoot(Path.GetFullPath(drive)));
            }

            /// <summary>
            /// AvailableFreeSpace respects per-user quotas, whereas FreeBytesOnDisk reports all
            /// free space on the volume.
            /// </summary>
            public long BytesAvailable { get { return info.AvailableFreeSpace; } }

            public long BytesOnDisk { get { return info.TotalSize; } }

            public long FreeBytesOnDisk { get { return info.TotalFreeSpace; } }

            /// <summary>
            /// A drive that is not ready, such as a removable drive without media, reports
            /// DRIVE_NOT_READY.
            /// </summary>
            public FileSystemInfoStatus Status { get { return info.IsReady ? FileSystemInfoStatus.OK : FileSystemInfoStatus.DRIVE_NOT_READY; } }

            public bool IsRemote { get { return info.DriveType == DriveType.Network; } }

            /// <summary>
            /// Writability follows readiness alone, so a ready read-only volume still reports true.
            /// </summary>
            public bool CanWrite { get { return info.IsReady; } }
        }
    }
}
