/*
 * Supplies the default, mostly Windows-like platform layer that the COBOL runtime calls for files,
 * directories, console, devices, locks and capability checks. BasePlatformAbstraction leaves
 * host-specific work abstract and gives simple defaults for the rest. Its OpenDevice looks a file
 * name up in the static DeviceMap registry and turns a matching entry into a StreamInfo, building
 * stream devices through reflection. DeviceMap.FindDevice decides whether a name is a device by
 * exact or prefix matching. The static constructor registers three null-device names backed by
 * NullStream, whose reads return no data and whose writes go nowhere.
 */
namespace QuabeVex.COBOL.Runtime.Platform.Common
{
    using QuabeVex.COBOL.Runtime.Common;
    using System;
    using System.Collections.Generic;
    using System.Runtime;
    using System.IO;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Diagnostics.CodeAnalysis;
    using System.Security;

    /// <summary>
    /// Default per-run-unit platform data that holds only the run unit id; the external-data
    /// property always reads null and ignores writes.
    /// </summary>
    public class PlatformRunUnitBaseData : PlatformRunUnitDataAbstraction
    {
        public long RunUnitId;

        public PlatformRunUnitBaseData(long runUnitId)
        {
            this.RunUnitId = runUnitId;
        }

        #region PlatformRunUnitDataAbstraction Members
        internal override QuabeVex.COBOL.Program.Reference[] SolbenorExternalData
        {
            get { return null; }
            set { }
        }

        #endregion
    }

    /// <summary>
    /// Subclasses supply the abstract host-specific members, while the virtual members default to
    /// plain System.IO calls, Windows-style answers and capability checks that return true, apart
    /// from CanDoPrinting.
    /// </summary>
    [CLSCompliant(false)]
    public abstract class BasePlatformAbstraction : IPlatformAbstraction, IPlatformFileAbstraction, ISystemConsole, IPlatformDevice
    {
        /// <summary>
        /// Runs once, before the first use of any platform subclass. It adds the three null-device
        /// names to the one static DeviceMap list that every platform instance shares; none of the
        /// three is a TTY.
        /// </summary>
        static BasePlatformAbstraction()
        {
            DeviceMap.Add(new DeviceMap("NULL", typeof(NullStream), isTTY: false, DeviceId.NullDevice));
            DeviceMap.Add(new DeviceMap("NUL",  typeof(NullStream), isTTY: false, DeviceId.NullDevice));
            DeviceMap.Add(new DeviceMap(":BB",  typeof(NullStream), isTTY: false, DeviceId.NullDevice));
        }
        public abstract Assembly LoadFromGAC(RunUnit runUnit, string assembly);
        
        public abstract Assembly LoadFrom(string assemblyFile);
        
        public abstract System.Collections.Specialized.NameValueCollection GetConfigurationSection(string section);
        
        public abstract string[] GetTracingConfiguration();

        public abstract string GetEnvironmentVariable(string variable);
        
        public abstract string ExpandEnvironmentVariables(string variable);
        
        public abstract bool SetEnvironmentVariable(string variable, string value);
        
        public abstract bool IsRTSThreadSafe();
     
        public abstract INativeProcedurePointer GetNativeProcedurePointer(PlatformRunUnitDataAbstraction runUnitData, string program);
     
        public virtual void LoadNativeRTS() { }
     
        public abstract IntPtr RegisterUnmanagedLibrary(PlatformRunUnitDataAbstraction runUnitData, string dllName);
     
        public abstract void RegisterUnmanagedLibraryGlobal(string entryPoint, string dllName);
     
        public virtual IntPtr LoadNativeLibrary(string nativeLibrary) { return IntPtr.Zero; }
     
        public virtual string[] GetNativeExports(string nativeLibrary) { return new string[0]; }
     
        public virtual IntPtr GetHInstance()       
        {
            return IntPtr.Zero;
        }
        public virtual int MessageBox(IntPtr hWnd, string text, string caption, int type)       
        {
            return 0;
        }
        /// <summary>
        /// The base platform keeps no per-run-unit state beyond the id, and EndRunUnit has nothing
        /// to hand back, so it returns null.
        /// </summary>
        public virtual PlatformRunUnitDataAbstraction StartRunUnit(long RunUnitId)
        {
            return new PlatformRunUnitBaseData(RunUnitId);
        }
        public virtual object EndRunUnit(PlatformRunUnitDataAbstraction runUnitData, long ruID)
        {
            return null;
        }
        public abstract void NativeCancel(PlatformRunUnitDataAbstraction runUnitData, string program);
        
        public virtual ulong GetTickCount64() 
        {
            return 0;
        }
        /// <summary>
        /// The three lock and allocator accessors pass straight to ThreadSafe, so each call returns
        /// a new object.
        /// </summary>
        public ISafeReaderWriterLock GetReaderWriterLock(ReaderWriterLockStyle style)
        {
            return ThreadSafe.GetReaderWriteLock(style);
        }
        public ISafeThreadLock GetThreadLock()
        {
            return ThreadSafe.GetThreadLock();
        }

        public ISafeAllocator GetCollectionAllocator()
        {
            return ThreadSafe.GetCollectionAllocator();
        }
     
        public abstract ILogicalDrive GetDriveInfo(string drive);
     
        public abstract bool IsDrive64Enabled(string path);
     
        public abstract void MonitorEnter(object obj);
     
        public abstract void MonitorEnter(object obj, ref bool taken);
     
        public abstract void MonitorExit(object obj);
    #region << Console >>
        public abstract bool IsConsoleOutputRedirected();
        
        /// <summary>
        /// True when FindDevice matches the name against any registered DeviceMap entry, using the
        /// rules explained there.
        /// </summary>
        public virtual bool IsValidDevice(String filename)
        {
            return DeviceMap.IsValidDevice(this, filename);
        }
        public abstract UInt32 GetOSInfoCapabilitiesSubPlatformMask();
        
        public virtual bool DirectoryExists(string path) 
        {
            return Directory.Exists(path);
        }
        public virtual DirectoryInfo CreateDirectory(string path) 
        {
            return Directory.CreateDirectory(path);
        }
        public virtual void SetCurrentDirectory(string path) 
        {
            Directory.SetCurrentDirectory(path);
        }
        public virtual void DeleteDirectory(string path)
        {
            // Non-recursive delete, so a directory that still has contents makes Directory.Delete
            // throw an IOException.
            Directory.Delete (path, false);
        }

        public virtual string GetCurrentDirectory()
        {
            return Directory.GetCurrentDirectory();
        }

     
        public virtual string GetTempFileName() 
        {
            // Path.GetTempFileName creates an empty file on disk and returns its path, so the
            // caller owns that file.
            return Path.GetTempFileName();
        }
        public virtual string GetTempPath() 
        {
            return Path.GetTempPath();
        }

        public abstract void Write(string output, bool trimOutput);
        
        public abstract void WriteLine(string output, bool trimOutput);
        
        public abstract void WriteObject(object output);
        
        public abstract void WriteObjectLine(object output);
        
        public abstract string ReadLine();
        
        public abstract void WriteError(string message, bool trimOutput);
        
        public abstract void WriteErrorLine(string message, bool trimOutput);
        
        public abstract void WriteErrorObject(object message);
        
        public abstract void WriteErrorObjectLine(object message);
     
        public abstract Stream GetConsoleStream(string path, FileMode mode, FileAccess access, FileShare share, DeviceId deviceId);
        
        public abstract bool IsSerialPortDeviceHandler(Type class4name);
        
        public abstract bool IsComPort(string deviceName);

    #endregion

        public virtual int GetHRForException(Exception exception) 
        {
            return Marshal.GetHRForException(exception);
        }

        /// <summary>
        /// The file-handler and rebuild entry points throw NotSupportedException unless a platform
        /// overrides them.
        /// </summary>
        public virtual void Acufh(byte[] opBytes, int opIdx, byte[] fcdBytes, int fcdIdx)
        {
            throw new NotSupportedException("SOLBENOR/RM Filehandler not supported");
        }

        [CLSCompliant(false)]
        public virtual void SolbenorSyncExternalData(PlatformRunUnitDataAbstraction runUnitData, string dataName, QuabeVex.COBOL.Program.Reference dataItem)
        {
        }
        
        public virtual void NativeFH(byte[] opBytes, int opIdx, byte[] fcdBytes, int fcdIdx)
        {
            throw new NotSupportedException("Native Filehandler not supported");
        }
        
        public virtual void NativeSM(byte[] opBytes, int opIdx, byte[] fcdBytes, int fcdIdx)
        {
            throw new NotSupportedException("Native Filehandler not supported");
        }
        
        public virtual int NativeRB(byte[] cmdBytes, int cmdIdx, byte[] statusBytes, int statusIdx)
        {
            throw new NotSupportedException("Native Callable Rebuild not supported");
        }       

        /// <summary>
        /// Returns a StreamInfo for a registered device name. For a name that is not a device, the
        /// new StreamInfo comes back with none of its fields set here. For printer and native
        /// devices, the StreamInfo built by those methods replaces this one, so isTTY and
        /// cobolDeviceId set just below are kept only if those methods set them as well.
        /// </summary>
        public virtual StreamInfo OpenDevice(string filename, FileMode mode, FileAccess access, FileShare share, bool autoFlush)
        {
            // Check for device
            DeviceMap foundDevice = DeviceMap.FindDevice(this, filename);

            StreamInfo retStream = new StreamInfo();
            if (foundDevice != null)
            {
                retStream.isTTY = foundDevice.IsTTY;
                retStream.cobolDeviceId = foundDevice.devid;
                switch (foundDevice.type)
                {
                    case DeviceType.consoleDevice:
                        {
                            // For console devices, prop holds the device string given at
                            // registration, and it is passed on to the platform's console stream.
                            retStream.stream = GetConsoleStream((string)foundDevice.prop, mode, access, share, foundDevice.devid);
                            break;
                        }
                    case DeviceType.streamDevice:
                        {
                            ConstructorInfo objCtorInfo = null;
                            Type device_type = foundDevice.prop as Type;
                            // Prefix-matched entries hand the full file name to the handler (entry
                            // "LPT" with file "LPT2" gives "LPT2"); exact entries pass the
                            // registered name.
                            string interfaceName = foundDevice.partCompare == true ? filename : foundDevice.name;
                            try
                            {
                                // Three constructor shapes are tried in order, each only if the
                                // one before was not found: (RunUnit, path, mode, access, share),
                                // then (path, mode, access, share, DeviceId), then (path, mode,
                                // access, share). NullStream, for example, only has the last one.
                                if (objCtorInfo == null)
                                {
                                    objCtorInfo = device_type.GetConstructor(new Type[] { typeof(RunUnit), typeof(string), typeof(FileMode), typeof(FileAccess), typeof(FileShare) });
                                    if (objCtorInfo != null)
                                        retStream.stream = (Stream)objCtorInfo.Invoke(new object[] { RunUnit.GetCurrentRunUnit(), interfaceName, mode, access, share });
                                }
                                if (objCtorInfo == null)
                                {
                                    objCtorInfo = device_type.GetConstructor(new Type[] { typeof(string), typeof(FileMode), typeof(FileAccess), typeof(FileShare), typeof(DeviceId) });
                                    if (objCtorInfo != null)
                                        retStream.stream = (Stream)objCtorInfo.Invoke(new object[] { interfaceName, mode, access, share, foundDevice.devid });
                                }
                                if (objCtorInfo == null)
                                {
                                    objCtorInfo = device_type.GetConstructor(new Type[] { typeof(string), typeof(FileMode), typeof(FileAccess), typeof(FileShare) });
                                    if (objCtorInfo != null)
                                        retStream.stream = (Stream)objCtorInfo.Invoke(new object[] { interfaceName, mode, access, share });
                                }
                                // A handler type with none of the three constructors is an error,
                                // reported with the interface name and type name.
                                if (objCtorInfo == null)
                                    throw new NotImplementedException(String.Format("Device handler for {0} ({1}) not found", interfaceName, device_type.Name));
                            }
                            catch (System.Reflection.TargetInvocationException tie)
                            {
                                // De-wrap it
                                throw tie.InnerException;
                            }
                            break;
                        }
                    case DeviceType.printerDevice:
                        {
                            retStream = OpenPrinterDevice(foundDevice, filename, mode, access, share, autoFlush);

                            break;
                        }
                    case DeviceType.fullAccessNativeDevice:
                        {
                            retStream = OpenNativeDevice(foundDevice, filename, mode, access, share, autoFlush);
                            break;
                        }
                }
            }
            return retStream;
        }

        public abstract StreamInfo OpenPrinterDevice(DeviceMap foundDevice, string filename, FileMode mode, FileAccess access, FileShare share, bool autoFlush);
        
        public abstract StreamInfo OpenNativeDevice(DeviceMap foundDevice, string filename, FileMode mode, FileAccess access, FileShare share, bool autoFlush);

        public virtual string SearchPath(string filename)
        {
            return null;
        }

        public virtual bool HaveUnrestrictedEnvironment()
        {
            return true;
        }

        public virtual bool HaveUnrestrictedUI()
        {
            return true;
        }

        public virtual bool CanInvokePrivateMethods()
        {
            return true;
        }

        /// <summary>
        /// False only when reading the current directory raises SecurityException; any other
        /// exception propagates.
        /// </summary>
        public virtual bool IsCWDAvailable()
        {
            try
            {
                String s = System.IO.Directory.GetCurrentDirectory();
            }
            catch (SecurityException ex)
            {
                return false;
            }
            return true;
        }

        public virtual bool CanUseReflectionEmit()
        {
            return true;
        }

        public virtual bool CanSkipVerification()
        {
            return true;
        }

        public virtual bool CanControlThread()
        {
            return true;
        }

        public virtual bool CanUseUnmanagedCode()
        {
            return true;
        }

        public virtual bool CanUseEnvironmentExit()
        {
            return true;
        }

        public virtual bool CanDoWindowUI()
        {
            return true;
        }

        public virtual Program.DynamicMethodDelegate CreateDynamicMethod(MethodInfo method)
        {
            return null;
        }

        public virtual bool CanDoPrinting()
        {
            return false;
        }

        public virtual bool IsWindows
        {
            get
            {
                // Is this a Windows machine
                return true;
            }
        }

        public virtual bool IsLinux
        {
            get
            {
                return false;
            }
        }

        public virtual FileStream OpenFileStream(string fileName, FileMode mode, FileAccess faccess, FileShare fshare)
        {
            return new FileStream(fileName, mode, faccess, fshare);
        }

        public virtual FileStream OpenFileStream(string fileName, FileMode mode, FileAccess faccess, FileShare fshare, int bufferSize, bool useAsync)
        {
            return new FileStream(fileName, mode, faccess, fshare, bufferSize, useAsync);
        }
        
        /// <summary>
        /// Only two FileCacheOptions bits are mapped, and any other bits are ignored. For example,
        /// SequentialScan|WriteThrough gives FileOptions.SequentialScan|FileOptions.WriteThrough,
        /// while a value with neither bit set gives FileOptions.None.
        /// </summary>
        public virtual FileStream OpenFileStream(string fileName, FileMode mode, FileAccess faccess, FileShare fshare, int bufferSize, FileCacheOptions options)
        {
            FileOptions flags = FileOptions.None;

            if ((options & FileCacheOptions.SequentialScan) != 0)
                flags |= FileOptions.SequentialScan;

            if ((options & FileCacheOptions.WriteThrough) != 0)
                flags |= FileOptions.WriteThrough;

            return new FileStream(fileName, mode, faccess, fshare, bufferSize, flags);
        }

    #region "FileHandling"

        public virtual bool FileExists(string fileName)
        {
            return File.Exists(fileName);
        }

        public virtual void FileCopy(string sourceFilename, string destFileName, bool overwrite)
        {
            File.Copy(sourceFilename, destFileName, overwrite);
        }

        public virtual void FileMove(string sourceFilename, string destFileName)
        {
            File.Move(sourceFilename, destFileName);
        }

        public virtual void FileDelete(string path)
        {
            File.Delete(path);
        }

        public virtual FileInfo GetFileInfo(string fileName)
        {
            return new FileInfo(fileName);
        }


    #endregion

    }

    /// <summary>
    /// One registered device name and how to open it. prop is a handler Type for stream devices and
    /// a string for the other kinds. All entries live in one static list, shared process-wide
    /// through the AppDomain.
    /// </summary>
    public class DeviceMap
    {
        // Private statics
        private static readonly List<DeviceMap> devMap = new List<DeviceMap>();
        public string name;
        public object prop;
        private DeviceType typeOfDevice;
        private bool isTTY;
        public DeviceId devid;
        public bool partCompare;

        /// <summary>
        /// Names longer than this many characters can only match entries that use prefix
        /// comparison.
        /// </summary>
        const int MAX_DEVICENAME = 6;

        /// <summary>
        /// When set, a prefix match on a serial-port handler also needs the platform to confirm the
        /// name is a COM port.
        /// </summary>
        private bool checkSerialPort = false;

        /// <summary>
        /// The constructors that take a Type always make stream devices; those that take a string
        /// keep the DeviceType passed in.
        /// </summary>
        public DeviceMap(String name, Type class4name, bool isTTY, DeviceId devid)
        {
            this.name = name;

            this.prop = class4name;
            this.typeOfDevice = DeviceType.streamDevice;

            this.isTTY = isTTY;
            this.devid = devid;
            this.partCompare = false;
        }

        public DeviceMap(String name, Type class4name, bool isTTY, DeviceId devid, bool partCompare)
        {
            this.name = name;

            this.prop = class4name;
            this.typeOfDevice = DeviceType.streamDevice;
            
            this.isTTY = isTTY;
            this.devid = devid;
            this.partCompare = partCompare;
        }

        public DeviceMap(String name, DeviceType type, String prop, bool isTTY, DeviceId devid)
        {
            this.name = name;

            this.prop = prop;
            this.typeOfDevice = type;

            this.isTTY = isTTY;
            this.devid = devid;
            this.partCompare = false;
        }

        public DeviceMap(String name, String nativeDevice, bool isTTY, DeviceId devid, DeviceType type)
        {
            this.name = name;

            this.prop = nativeDevice;
            this.typeOfDevice = type;
       
            this.isTTY = isTTY;
            this.devid = devid;
            this.partCompare = false;
        }

        public DeviceMap(String name, String nativeDevice, bool isTTY, DeviceId devid, DeviceType type, bool partCompare)
        {
            this.name = name;

            this.prop = nativeDevice;
            this.typeOfDevice = type;
       
            this.isTTY = isTTY;
            this.devid = devid;
            this.partCompare = partCompare;
        }

        /// <summary>
        /// Returns the same entry so the call can be chained onto a constructor inside
        /// DeviceMap.Add(...).
        /// </summary>
        public DeviceMap SetSerialPortCheck()
        {
            checkSerialPort = true;
            return this;
        }

        internal static void Add(DeviceMap device)
        {
            devMap.Add(device);
        }

        internal DeviceType type
        {
            get { return typeOfDevice; }
        }

        /// <summary>
        /// Both modes ignore case. With partCompare, the entry name must be a prefix of deviceName
        /// ("COM" matches "com12"). A serial-checked entry whose handler is a serial-port type then
        /// defers to IsComPort. Without partCompare, the whole name must match.
        /// </summary>
        private bool IsDevice(IPlatformDevice platform, String deviceName)
        {
            if (this.partCompare)
            {
                if (String.Compare(name, 0, deviceName, 0, name.Length, true) == 0)
                {
                    if (!checkSerialPort)
                        return true;

                    if (!platform.IsSerialPortDeviceHandler(prop as Type))
                        return true;

                    return platform.IsComPort(deviceName);

                }
            }
            else
            {
                if (String.Compare(name, deviceName, true) == 0)
                    return true;
            }
            return false;
        }

        internal bool IsTTY
        {
            get
            {
                return isTTY;
            }
        }

        internal static bool IsValidDevice(IPlatformDevice platform, String filename)
        {
            return (FindDevice(platform, filename) != null);
        }

        /// <summary>
        /// Example: "nul:" loses its trailing colon, Path.GetFileName leaves "nul", and the name
        /// then equals the registered "NUL". ":BB:" becomes ":BB" and skips GetFileName because it
        /// starts with a colon. Every entry is checked, so the last match in registration order is
        /// returned, or null when none matches.
        /// </summary>
        internal static DeviceMap FindDevice(IPlatformDevice platform, String filename)
        {
            DeviceMap retdevice = null;

            if (filename.Length <= MAX_DEVICENAME)
            {
                String devname;
                if (filename.LastIndexOf(':') == (filename.Length - 1))
                {
                    // Only one trailing colon is removed ("NUL::" becomes "NUL:").
                    devname = new string(filename.ToCharArray(), 0, filename.Length - 1);
                }
                else
                {
                    devname = filename;
                }

                if (!devname.StartsWith(":"))
                {
                    try
                    {
                        // Strips any directory part, so "a\NUL" is compared as "NUL"; on an
                        // ArgumentException for illegal characters, the name is kept as it was.
                        devname = Path.GetFileName(devname);
                    }
                    catch (ArgumentException)
                    {
                        // Must contain illegal chars
                    }
                }

                foreach (DeviceMap device in DeviceMap.devMap)
                {
                    bool found;
                    if (device.partCompare)
                    {
                        // Prefix entries are tested against the raw file name, while exact entries
                        // use the cleaned devname.
                        found = device.IsDevice(platform, filename);
                    }
                    else
                    {
                        found = device.IsDevice(platform, devname);
                    }

                    if (found)
                    {
                        retdevice = device;
                    }
                }
            }
            else
            {
                // Check part matching for filenames greater than MAX_DEVICENAME
                foreach (DeviceMap device in DeviceMap.devMap)
                {
                    if (device.partCompare)
                    {
                        if (device.IsDevice(platform, filename))
                        {
                            retdevice = device;
                        }
                    }
                }

            }

            return retdevice;
        }
    }

    /// <summary>
    /// Stream used for the null-device names: it claims read, write and seek, every Read returns 0
    /// (end of data), writes and SetLength are discarded, and Length, Position and Seek always
    /// report 0.
    /// </summary>
    internal class NullStream : Stream
    {
        /// <summary>
        /// Matches the four-argument constructor shape that OpenDevice tries last; all arguments
        /// are ignored.
        /// </summary>
        public NullStream(String path, FileMode mode, FileAccess access, FileShare share)
        {
        }

        public override bool CanRead
        {
            get
            {
                return true;
            }
        }

        public override bool CanWrite
        {
            get
            {
                return true;
            }
        }

        public override bool CanSeek
        {
            get
            {
                return true;
            }
        }

        public override long Length
        {
            get
            {
                return 0;
            }
        }

        public override long Position
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }

        public override void Close()
        {
        }

        public override void Flush()
        {
        }

        public override int Read([In, Out] byte[] buffer, int offset, int count)
        {
            return 0;
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            return 0;
        }

        public override void SetLength(long length)
        {
        }
    }
}
