/*
 * Puts the host platform behind one internal interface. It covers assembly and native library
 * loading, and run-unit start and end through a PlatformRunUnitDataAbstraction object, which
 * several other methods also take. It also covers configuration and environment variables, locks
 * and shared collections, drives, directories and temp files, monitors, native file-handler calls
 * on byte buffers, and capability queries.
 */
using System;
using QuabeVex.COBOL.Runtime.Common;
using System.Collections.Specialized;
using QuabeVex.COBOL.Program;
using System.IO;
using System.Reflection;

namespace QuabeVex.COBOL.Runtime
{
    interface IPlatformAbstraction
    {
        Assembly LoadFromGAC(RunUnit runUnit, string assembly);

        Assembly LoadFrom(string assemblyFile);

        void LoadNativeRTS();

        IntPtr LoadNativeLibrary(string nativeLibrary);

        string[] GetNativeExports(string nativeLibrary);

        IntPtr GetHInstance();

        int MessageBox(IntPtr hWnd, string text, string caption, int type);

        PlatformRunUnitDataAbstraction StartRunUnit(long ruID);

        object EndRunUnit(PlatformRunUnitDataAbstraction runUnitData, long ruID);

        NameValueCollection GetConfigurationSection(string section);

        string[] GetTracingConfiguration();

        string GetEnvironmentVariable(string variable);

        string ExpandEnvironmentVariables(string variable);

        bool SetEnvironmentVariable(string variable, string value);

        bool IsRTSThreadSafe();

        INativeProcedurePointer GetNativeProcedurePointer(PlatformRunUnitDataAbstraction runUnitData, string program);

        IntPtr RegisterUnmanagedLibrary(PlatformRunUnitDataAbstraction runUnitData, string dllName);

        void RegisterUnmanagedLibraryGlobal(string entryPoint, string dllName);

        void NativeCancel(PlatformRunUnitDataAbstraction runUnitData, string program);

        /// <summary>
        /// GetReaderWriterLock takes a ReaderWriterLockStyle and returns the ISafeReaderWriterLock
        /// contract; GetThreadLock and GetCollectionAllocator return the monitor and
        /// collection-factory contracts.
        /// </summary>
        ISafeReaderWriterLock GetReaderWriterLock(ReaderWriterLockStyle style);

        ISafeThreadLock GetThreadLock();

        ISafeAllocator GetCollectionAllocator();

        bool IsValidDevice(string device);

        ILogicalDrive GetDriveInfo(string drive);

        bool IsDrive64Enabled(string path);

        bool DirectoryExists(string path);

        DirectoryInfo CreateDirectory(string path);

        void SetCurrentDirectory(string path);

        void DeleteDirectory(string path);

        string GetCurrentDirectory();

        string GetTempFileName();

        string GetTempPath();

        void MonitorEnter(object obj);

        /// <summary>
        /// This overload has the same shape as Monitor.Enter(object, ref bool), where the flag
        /// reports whether the lock was taken.
        /// </summary>
        void MonitorEnter(object obj, ref bool taken);

        void MonitorExit(object obj);

        bool IsConsoleOutputRedirected();

        int GetHRForException(Exception exception);

        /// <summary>
        /// Acufh, NativeFH and NativeSM each take an op buffer and an fcd buffer, each paired with
        /// a start index into its array.
        /// </summary>
        void Acufh(byte[] opBytes, int opIdx, byte[] fcdBytes, int fcdIdx);

        void SolbenorSyncExternalData(PlatformRunUnitDataAbstraction runUnitData, string dataName, QuabeVex.COBOL.Program.Reference dataItem);

        void NativeFH(byte[] opBytes, int opIdx, byte[] fcdBytes, int fcdIdx);

        void NativeSM(byte[] opBytes, int opIdx, byte[] fcdBytes, int fcdIdx);

        /// <summary>
        /// NativeRB, unlike the three calls above, returns an int and takes a command buffer and a
        /// status buffer.
        /// </summary>
        int NativeRB(byte[] cmdBytes, int cmdIdx, byte[] statusBytes, int statusIdx);

        uint GetOSInfoCapabilitiesSubPlatformMask();

        ulong GetTickCount64();

        string SearchPath(string filename);

        bool HaveUnrestrictedEnvironment();
        bool HaveUnrestrictedUI();

        bool IsWindows { get; }
        bool IsLinux { get;  }

        /// <summary>
        /// Boolean capability queries, one per feature, such as private method calls, reflection
        /// emit, unmanaged code, thread control, window UI and printing.
        /// </summary>
        bool CanInvokePrivateMethods();
        bool IsCWDAvailable();
        bool CanUseReflectionEmit();
        bool CanSkipVerification();
        bool CanControlThread();
        bool CanUseUnmanagedCode();
        bool CanUseEnvironmentExit();
        bool CanDoWindowUI();
        bool CanDoPrinting();
        /// <summary>
        /// Turns a MethodInfo into a DynamicMethodDelegate.
        /// </summary>
        DynamicMethodDelegate CreateDynamicMethod(MethodInfo method);

    }
}
