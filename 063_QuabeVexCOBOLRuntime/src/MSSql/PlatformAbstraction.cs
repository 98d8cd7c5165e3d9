/*
 * Adapts the runtime's platform layer to code hosted in SQL Server's CLR. Most file and directory
 * operations run as the caller's Windows identity taken from SqlContext: they impersonate it for
 * the call and undo the impersonation in a finally block, and they run under the process identity
 * when no identity is available. Capability checks demand a code-access permission and turn a
 * SecurityException into false. Console text is buffered per thread by Write and flushed by
 * WriteLine through PipeSendOrEvent, which sends it either to the client pipe or as a SQL trace
 * event, depending on the style InitSQLCLRConsole set. Native libraries, setting environment
 * variables, monitors and console input are stubbed out.
 */
using System;
using System.Text;
using System.Collections.Specialized;
using System.Reflection;
using System.Reflection.Emit;
using System.IO;
using System.Security;
using System.Security.Policy;
using System.Security.Principal;
using System.Security.Permissions;
using System.Configuration;
using System.Resources;
using System.Data;
using System.Data.SqlClient;
using Microsoft.SqlServer.Server;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Runtime;
using QuabeVex.COBOL.Runtime.Common;
using QuabeVex.COBOL.Runtime.Platform;
using QuabeVex.COBOL.Runtime.Platform.Common;
#pragma warning disable 1591 // ignore missing comments warnings
namespace QuabeVex.COBOL.Runtime.MSSql {
    [CLSCompliant(false)]
    public class PlatformAbstraction : BasePlatformAbstraction, IPlatformSQLCLR {
        /// <summary>
        /// Latches environment lookups off for this instance. Once it is true,
        /// GetEnvironmentVariable returns null without touching the environment again.
        /// </summary>
        private bool disableEnvironVariable;
        // Static variables that are run unit dependent should be first approximated as [ThreadStatic]
        [ThreadStatic]
        private static StringBuilder builder;

        // Static variables that are run unit scoped data should be first approximated as [ThreadStatic]
        [ThreadStatic]
        private static SQLCLRConsoleAttribute defaultConsoleStyle;

        /// <summary>
        /// Returns SqlContext.WindowsIdentity, or null if reading it throws; any exception is
        /// swallowed. Every caller treats null as "don't impersonate" and runs under the process
        /// identity.
        /// </summary>
        private WindowsIdentity getWindowsIdentity()
        {
            try
            {
                return SqlContext.WindowsIdentity;
            }
            catch { }
            return null;
        }

        public override Assembly LoadFromGAC(RunUnit runUnit, String assembly) {
            // Assemblies are resolved by name through SQLAssemblyManager with the current run
            // unit, not from a global assembly cache.
            return SQLAssemblyManager.LoadNamedAssembly(runUnit, assembly);
        }

        public override Assembly LoadFrom(String assemblyFile) {
            // Loading by file path always fails here: null gives ArgumentNullException and any
            // other path gives FileNotFoundException.
            if (assemblyFile == null)
                throw new System.ArgumentNullException();
            else
                throw new System.IO.FileNotFoundException();
        }

        // This method has the same return values as System.Configuration.ConfigurationManager.GetSection
        public override NameValueCollection GetConfigurationSection(String section) {
            // Sections come from SQLConfiguration instead of the application configuration file.
            return SQLConfiguration.GetSection(section);
        }

        public override ulong GetTickCount64()
        {
            // Environment.TickCount is a signed 32-bit millisecond count, and the uint cast maps
            // its negative half upward before the value is widened. For example, -1 becomes
            // 4294967295, so the result wraps at 2^32 ms (about 49.7 days) rather than growing as
            // a true 64-bit count.
            return (uint)Environment.TickCount;
        }

        public override String[] GetTracingConfiguration() {
            // No tracing configuration is supplied in this host.
            return null ;
        }

        public override String GetEnvironmentVariable(String variable) {
            string result = null;
            // Once the flag is set, every later call falls through and returns null.
            if (!disableEnvironVariable)
            {
                // The flag is set only once, here or in the catch, so the permission check is not
                // repeated after a refusal.
                if (InquirePermission.UnrestrictedEnvironment())
                {
                    try
                    {
                        // An unset variable also yields null, so callers can't tell "not set" from
                        // "lookups disabled".
                        result = Environment.GetEnvironmentVariable(variable);
                    }
                    catch (SecurityException)
                    {
                        // Now disable so we don't need to keep failing ...
                        disableEnvironVariable = true;
                    }
                }
                else
                {
                    // Without unrestricted environment access, lookups are switched off for the
                    // rest of this instance's life.
                    disableEnvironVariable = true;
                }
            }
            return result;
        }

        public override String ExpandEnvironmentVariables(String variable) {
            try
            {
                // Unlike GetEnvironmentVariable, a refusal here latches nothing, so each call
                // tries again.
                return Environment.ExpandEnvironmentVariables(variable);
            }
            catch (SecurityException)
            {
                // On a SecurityException the text comes back unexpanded; for example, "%TEMP%\x"
                // is returned literally.
                return variable;
            }
        }

        public override bool SetEnvironmentVariable(String variable, string value) {
            // Environment variables are never set in this host; false reports that the call did
            // nothing.
            return false;
        }

        public override bool IsRTSThreadSafe()
        {
            // Thread safety follows the Thread_Safe_Rts tuneable rather than a fixed answer.
            return RuntimePlatformTuneables.Thread_Safe_Rts;
        }

        public override INativeProcedurePointer GetNativeProcedurePointer(PlatformRunUnitDataAbstraction runUnitData, string program)
        {
            // Native procedures are unavailable, so every program name yields null.
            return null;
        }

        public override IntPtr RegisterUnmanagedLibrary(PlatformRunUnitDataAbstraction runUnitData, string dllName)
        {
            // IntPtr.Zero means that no unmanaged library handle was obtained; the two native
            // registration and cancel methods below do nothing.
            return IntPtr.Zero;
        }

        public override void RegisterUnmanagedLibraryGlobal(string entryPoint, string dllName)
        {
        }

        public override void NativeCancel(PlatformRunUnitDataAbstraction runUnitData, String program)
        {
        }

        public override ILogicalDrive GetDriveInfo(String drive)
        {
            // Inside this class the name resolves to the nested DefaultDrive, which reports
            // unlimited space and OK status for any drive string.
            return new DefaultDrive(drive);
        }

        public override bool IsDrive64Enabled(String path)
        {
            // Every path is treated as supporting 64-bit sizes.
            return true;
        }

        public override bool DirectoryExists(String path)
        {
            // imp starts as null so that the finally block undoes impersonation only if
            // Impersonate actually ran. Without Undo, the thread would go on running as the caller
            // after this method returns.
            WindowsImpersonationContext imp = null;
            try
            {
                WindowsIdentity wid = this.getWindowsIdentity();
                if (wid != null)
                {
                    // Impersonate switches the current thread to the caller's Windows account, so
                    // the file system checks that account's rights.
                    imp = wid.Impersonate();
                }
                // The return value is computed before the finally block runs, so the existence
                // check is made as the caller. Directory.Exists yields false rather than throwing
                // on access errors.
                return Directory.Exists(path);
            }
            finally
            {
                if (imp != null) imp.Undo();
            }
        }

        public override DirectoryInfo CreateDirectory(String path)
        {
            WindowsImpersonationContext imp = null;
            try
            {
                WindowsIdentity wid = this.getWindowsIdentity();
                if (wid != null)
                {
                    imp = wid.Impersonate();
                }
                // The base implementation creates the directory while the caller's identity is in
                // effect. The same try/finally impersonation pattern wraps each file-system
                // override that follows.
                return base.CreateDirectory(path);
            }
            finally
            {
                if (imp != null) imp.Undo();
            }
        }

        public override void SetCurrentDirectory(string path)
        {
            WindowsImpersonationContext imp = null;
            try
            {
                WindowsIdentity wid = this.getWindowsIdentity();
                if (wid != null)
                {
                    imp = wid.Impersonate();
                }
                // A current directory set here stays set after Undo; only the identity is
                // reverted.
                base.SetCurrentDirectory(path);
            }
            finally
            {
                if (imp != null) imp.Undo();
            }
        }

        public override void DeleteDirectory(String path)
        {
            WindowsImpersonationContext imp = null;
            try
            {
                WindowsIdentity wid = this.getWindowsIdentity();
                if (wid != null)
                {
                    imp = wid.Impersonate();
                }
                // The directory is deleted with the caller's rights, so a folder the caller can't
                // delete fails even if the service account could delete it.
                base.DeleteDirectory(path);
            }
            finally
            {
                if (imp != null) imp.Undo();
            }
        }

        public override String GetCurrentDirectory()
        {
            WindowsImpersonationContext imp = null;
            try
            {
                WindowsIdentity wid = this.getWindowsIdentity();
                if (wid != null)
                {
                    imp = wid.Impersonate();
                }
                // The current directory is read under the caller's identity and returned after
                // Undo.
                return base.GetCurrentDirectory();
            }
            finally
            {
                if (imp != null) imp.Undo();
            }
        }

        public override string GetTempFileName()
        {
            WindowsImpersonationContext imp = null;
            try
            {
                WindowsIdentity wid = this.getWindowsIdentity();
                if (wid != null)
                {
                    imp = wid.Impersonate();
                }
                // The temporary file is created under the caller's identity, so that account owns
                // it.
                return base.GetTempFileName();
            }
            finally
            {
                if (imp != null) imp.Undo();
            }
        }

        public override string GetTempPath()
        {
            WindowsImpersonationContext imp = null;
            try
            {
                WindowsIdentity wid = this.getWindowsIdentity();
                if (wid != null)
                {
                    imp = wid.Impersonate();
                }
                // The temp path is resolved while the caller's identity is in effect.
                return base.GetTempPath();
            }
            finally
            {
                if (imp != null) imp.Undo();
            }
        }

        public override void MonitorEnter(Object obj)
        {
            // Assume everyone already implicitly takes the lock
        }

        public override void MonitorEnter(Object obj, ref Boolean taken)
        {
            // taken is reported as true, so callers that use the try/finally pattern go on to
            // MonitorExit, which also does nothing.
            taken = true;
        }

        public override void MonitorExit(Object obj)
        {
        }

        public override bool IsConsoleOutputRedirected()
        {
            // Console output goes to the SQL pipe or trace events rather than a console, so it is
            // always reported as redirected.
            return true;
        }

        public override Int32 GetHRForException(Exception exception)
        {
            // No HRESULT mapping is done; every exception gives -1.
            return -1;
        }

        public override UInt32 GetOSInfoCapabilitiesSubPlatformMask()
        {
            // Only the SQL Server sub-platform bit is reported.
            return (UInt32)SubPlatformCapabilitiesMask.SQLServer;
        }

        public override bool HaveUnrestrictedEnvironment()
        {
            try
            {
                EnvironmentPermission envp = new EnvironmentPermission(PermissionState.Unrestricted);
                // Demand walks the call stack, and any caller without the permission raises
                // SecurityException, which becomes false. The capability checks below follow the
                // same pattern with other permissions.
                envp.Demand();
            }
            catch (SecurityException)
            {
                return false;
            }
            return true;
        }

        public override bool HaveUnrestrictedUI()
        {
            try
            {
                UIPermission uip = new UIPermission(PermissionState.Unrestricted);
                // Unrestricted UI permission is required here, a stronger demand than the
                // window-only check in CanDoWindowUI.
                uip.Demand();
            }
            catch (SecurityException)
            {
                return false;
            }
            return true;
        }

        public override bool CanInvokePrivateMethods()
        {
            try
            {
                ReflectionPermission refp = new ReflectionPermission(ReflectionPermissionFlag.MemberAccess);
                // MemberAccess is the reflection right needed to call non-public members.
                refp.Demand();
            }
            catch (SecurityException)
            {
                return false;
            }
            return true;
        }

        public override bool CanUseReflectionEmit()
        {
            try
            {
                ReflectionPermission refp = new ReflectionPermission(ReflectionPermissionFlag.ReflectionEmit);
                // Dynamic code generation requires the ReflectionEmit flag.
                refp.Demand();
            }
            catch (SecurityException)
            {
                return false;
            }
            return true;
        }

        public override bool CanSkipVerification()
        {
            try
            {
                SecurityPermission secp = new SecurityPermission(SecurityPermissionFlag.SkipVerification);
                // A refusal here means the runtime must stay within verifiable code.
                secp.Demand();
            }
            catch (SecurityException)
            {
                return false;
            }
            return true;
        }

        public override bool CanControlThread()
        {
            try
            {
                SecurityPermission secp = new SecurityPermission(SecurityPermissionFlag.ControlThread);
                // ControlThread covers operations such as aborting or suspending threads.
                secp.Demand();
            }
            catch (SecurityException)
            {
                return false;
            }
            return true;
        }

        public override bool CanUseUnmanagedCode()
        {
            return false; // Never used inside a stored procedure, so no need to check
        }

        public override bool CanUseEnvironmentExit()
        {
            // Environment exit is never offered, so the process is not ended from inside the
            // server.
            return false;
        }

        public override bool CanDoWindowUI()
        {
            try
            {
                UIPermission uip = new UIPermission(UIPermissionWindow.AllWindows);
                // Only the AllWindows level is demanded, which is narrower than the unrestricted
                // UI check above.
                uip.Demand();
            }
            catch (SecurityException)
            {
                return false;
            }
            return true;
        }

        public override FileStream OpenFileStream(String fileName, FileMode mode, FileAccess faccess, FileShare fshare)
        {
            WindowsImpersonationContext imp = null;
            try
            {
                WindowsIdentity wid = this.getWindowsIdentity();
                // Both branches make the same base call; the only difference is whether
                // impersonation is active. This overload asserts no FileIOPermission, unlike the
                // two that follow.
                if (wid != null)
                {
                    imp = wid.Impersonate();
                    return base.OpenFileStream(fileName, mode, faccess, fshare);
                }
                else
                {
                    return base.OpenFileStream(fileName, mode, faccess, fshare);
                }
            }
            finally
            {
                if (imp != null) imp.Undo();
            }
        }

        public override FileStream OpenFileStream(String fileName, FileMode mode, FileAccess faccess, FileShare fshare, int bufferSize, bool useAsync)
        {
            // All access is asserted for just this file name, so a permission stack walk stops at
            // this frame and base can open the file even when callers above lack FileIOPermission.
            FileIOPermission fiop = new FileIOPermission(FileIOPermissionAccess.AllAccess, fileName);
            // The assert is made before impersonation starts and stays in force until this
            // method's frame returns.
            fiop.Assert();
            WindowsImpersonationContext imp = null;
            try
            {
                WindowsIdentity wid = this.getWindowsIdentity();
                if (wid != null)
                {
                    imp = wid.Impersonate();
                }
                return base.OpenFileStream(fileName, mode, faccess, fshare, bufferSize, useAsync);
            }
            finally
            {
                if (imp != null) imp.Undo();
            }
        }

        public override FileStream OpenFileStream(String fileName, FileMode mode, FileAccess faccess, FileShare fshare, int bufferSize,
                                         FileCacheOptions options)
        {
            // The assert matches the one in the previous overload: all access, limited to this
            // single file name.
            FileIOPermission fiop = new FileIOPermission(FileIOPermissionAccess.AllAccess, fileName);
            fiop.Assert();
            WindowsImpersonationContext imp = null;
            try
            {
                WindowsIdentity wid = this.getWindowsIdentity();
                if (wid != null)
                {
                    imp = wid.Impersonate();
                }
                // The stream is opened as the caller. Later reads and writes through the returned
                // handle keep the rights it was opened with.
                return base.OpenFileStream(fileName, mode, faccess,
                                  fshare, bufferSize, options);
            }
            finally
            {
                if (imp != null) imp.Undo();
            }
        }

        public override StreamInfo OpenDevice(String filename, FileMode mode, FileAccess access,
                                         FileShare share, bool autoFlush)
        {
            WindowsImpersonationContext imp = null;
            try
            {
                WindowsIdentity wid = this.getWindowsIdentity();
                if (wid != null)
                {
                    imp = wid.Impersonate();
                }
                // The device is opened under the caller's identity, the same way as the file
                // overloads.
                return base.OpenDevice(filename, mode, access, share, autoFlush);
            }
            finally
            {
                if (imp != null) imp.Undo();
            }
        }

        public override bool FileExists(String fileName)
        {
            WindowsImpersonationContext imp = null;
            try
            {
                WindowsIdentity wid = this.getWindowsIdentity();
                if (wid != null)
                {
                    imp = wid.Impersonate();
                }
                // File.Exists returns false on access denial too, so the result reflects what the
                // caller can see.
                return File.Exists(fileName);
            }
            finally
            {
                if (imp != null) imp.Undo();
            }
        }

        public override void FileCopy(string sourceFilename, string destFileName, bool overwrite)
        {
            WindowsImpersonationContext imp = null;
            try
            {
                WindowsIdentity wid = this.getWindowsIdentity();
                if (wid != null)
                {
                    imp = wid.Impersonate();
                }
                base.FileCopy(sourceFilename, destFileName, overwrite);
            }
            finally
            {
                if (imp != null) imp.Undo();
            }
        }

        public override void FileMove(string sourceFilename, string destFileName)
        {
            WindowsImpersonationContext imp = null;
            try
            {
                WindowsIdentity wid = this.getWindowsIdentity();
                if (wid != null)
                {
                    imp = wid.Impersonate();
                }
                // File.Move throws an IOException when the destination already exists, because no
                // overwrite is requested.
                File.Move(sourceFilename, destFileName);
            }
            finally
            {
                if (imp != null) imp.Undo();
            }
        }

        public override void FileDelete(string path)
        {
            WindowsImpersonationContext imp = null;
            try
            {
                WindowsIdentity wid = this.getWindowsIdentity();
                if (wid != null)
                {
                    imp = wid.Impersonate();
                }
                // File.Delete does not throw when the file is absent, so deleting a missing file
                // is a silent no-op.
                File.Delete(path);
            }
            finally
            {
                if (imp != null) imp.Undo();
            }
        }

        public override FileInfo GetFileInfo(string fileName)
        {
            WindowsImpersonationContext imp = null;
            try
            {
                WindowsIdentity wid = this.getWindowsIdentity();
                if (wid != null)
                {
                    imp = wid.Impersonate();
                }
                // The FileInfo is built under the caller's identity and handed back after
                // impersonation is undone.
                return new FileInfo(fileName);
            }
            finally
            {
                if (imp != null) imp.Undo();
            }
        }

        /// <summary>
        /// Gives constant answers whatever drive string the constructor receives: unlimited sizes,
        /// OK status, writable and local.
        /// </summary>
        public class DefaultDrive : ILogicalDrive
        {
            public DefaultDrive(String drive)
            {
            }

            public Int64 BytesAvailable
            {
                get
                {
                    return Int64.MaxValue;
                }
            }

            public Int64 BytesOnDisk
            {
                get
                {
                    return Int64.MaxValue;
                }
            }

            public Int64 FreeBytesOnDisk
            {
                get
                {
                    return Int64.MaxValue;
                }
            }

            public FileSystemInfoStatus Status
            {
                get
                {
                    return FileSystemInfoStatus.OK;
                }
            }

            public Boolean CanWrite
            {
                get
                {
                    return true;
                }
            }

            public Boolean IsRemote
            {
                get
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// builder is [ThreadStatic], so it is null on every new thread. This creates the thread's
        /// own buffer and must run before any use of builder.
        /// </summary>
        private static void EnsureBuilderExists()
        {
            if (builder == null) builder = new System.Text.StringBuilder();
        }
        public override void Write(String output, bool trimConsole)
        {
            EnsureBuilderExists();
            // The trim and append run inside SafeThreadLock on this instance.
            using (new SafeThreadLock(this))
            {
                // TrimEnd(null) strips trailing white space; for example, "ABC   " becomes "ABC".
                if (trimConsole)
                    output = output.TrimEnd(null);
                // Write only buffers text; nothing leaves until a WriteLine on the same thread.
                builder.Append(output);
            }
        }

        public override void WriteLine(String output, bool trimConsole)
        {
            EnsureBuilderExists();
            using (new SafeThreadLock(this))
            {
                if (trimConsole)
                    output = output.TrimEnd(null);
                // Text that earlier Write calls left behind is prefixed and sent as one message.
                // For example, Write("A"), Write("B") and then WriteLine("C") sends "ABC", and
                // setting Length to 0 clears the buffer for the next line.
                if (builder.Length != 0)
                {
                    PipeSendOrEvent(builder.ToString() + output);
                    builder.Length = 0;
                }
                else
                {
                    PipeSendOrEvent(output);
                }
            }
        }

        public override void WriteObject(Object output)
        {
            // A null object is not a String, so it falls to the last branch and is written as an
            // empty string. A SqlDataRecord goes straight to the pipe without flushing text still
            // buffered by Write.
            if (output is String)
                Write(output as String, false);
            else if (output is Microsoft.SqlServer.Server.SqlDataRecord)
                SqlContext.Pipe.Send(output as Microsoft.SqlServer.Server.SqlDataRecord); // SQLCLR Table Value special case
            else
                Write(output == null ? string.Empty : output.ToString(), false);
        }

        public override void WriteObjectLine(Object output)
        {
            // The line variant follows the same three cases. A null here still flushes any
            // buffered text as a line.
            if (output is String)
                WriteLine(output as String, false);
            else if (output is Microsoft.SqlServer.Server.SqlDataRecord)
                SqlContext.Pipe.Send(output as Microsoft.SqlServer.Server.SqlDataRecord); // SQLCLR Table Value special case
            else
                WriteLine(output == null ? string.Empty : output.ToString(), false);
        }

        public override String ReadLine()
        {
            // No console input exists in this host, so every read sees end of input.
            return null;
        }
        public override void WriteError(String message, bool trimOutput)
        {
            // Error output shares the normal output buffer and destination; the four error methods
            // forward unchanged.
            Write(message, trimOutput);
        }

        public override void WriteErrorLine(String message, bool trimOutput)
        {
            WriteLine(message, trimOutput);
        }

        public override void WriteErrorObject(Object message)
        {
            WriteObject(message);
        }

        public override void WriteErrorObjectLine(Object message)
        {
            WriteObjectLine(message);
        }

        public override Stream GetConsoleStream(String path, FileMode mode, FileAccess access, FileShare share, DeviceId deviceId)
        {
            // No console stream is provided for any device.
            return null;
        }

        /// <summary>
        /// Determine if supplied class is designated as a serial port device handler.
        /// </summary>
        /// <param name="class4name">a type that implements DeviceCallBack</param>
        /// <returns>true or false.</returns>
        /// <remarks>But. Runtime class Device.OpenForTransaction always expects a return of false.</remarks>
        public override bool IsSerialPortDeviceHandler(System.Type class4name)
        {
            return false;
        }

        /// <summary>
        /// Determines if the specified device name is a configured COM port
        /// </summary>
        /// <param name="deviceName">Device Name to check if is a Com Port</param>
        /// <returns>true or false</returns>
        public override bool IsComPort(String deviceName)
        {
            return false;
        }

        /// <summary>
        /// Opens the printer.
        /// </summary>
        /// <param name="foundDevice">The found device.</param>
        /// <param name="filename">The filename.</param>
        /// <param name="mode">The mode.</param>
        /// <param name="access">The access.</param>
        /// <param name="share">The share.</param>
        /// <param name="autoFlush">if set to <c>true</c> [auto flush].</param>
        /// <returns>StreamInfo.</returns>
        public override StreamInfo OpenPrinterDevice(DeviceMap foundDevice, string filename, FileMode mode, FileAccess access, FileShare share, bool autoFlush)
        {
            // Printer and native device opens return an empty StreamInfo whatever device, name or
            // mode is given.
            return new StreamInfo();
        }

        /// <summary>
        /// Opens the native device.
        /// </summary>
        /// <param name="foundDevice">The found device.</param>
        /// <param name="filename">The filename.</param>
        /// <param name="mode">The mode.</param>
        /// <param name="access">The access.</param>
        /// <param name="share">The share.</param>
        /// <param name="autoFlush">if set to <c>true</c> [auto flush].</param>
        /// <returns>StreamInfo.</returns>
        public override StreamInfo OpenNativeDevice(DeviceMap foundDevice, string filename, FileMode mode, FileAccess access, FileShare share, bool autoFlush)
        {
            return new StreamInfo();
        }

        /// <summary>
        /// Every flushed line ends up here. It routes the text by the thread's console style.
        /// </summary>
        private void PipeSendOrEvent(string message)
        {
            // defaultConsoleStyle is [ThreadStatic], so a thread on which InitSQLCLRConsole never
            // ran falls back to the Pipe style.
            if (defaultConsoleStyle == null)
                defaultConsoleStyle = new SQLCLRConsoleAttribute(SQLCLRConsoleAttribute.ConsoleStyle.Pipe);

            switch (defaultConsoleStyle.Style)
            {
                case SQLCLRConsoleAttribute.ConsoleStyle.Pipe:
                    try
                    {
                        // Any exception from the pipe is discarded, and the message is then
                        // dropped.
                        SqlContext.Pipe.Send(message);
                    }
                    catch { }
                    break;
                // In trace-event style the text is raised through sp_trace_generateevent, using
                // the configured event class and the message as user info.
                case SQLCLRConsoleAttribute.ConsoleStyle.TraceEvent:
                    bool wasClosed;
                    bool wasDisposed;
                    // wasClosed is set when the connection is the run unit's shared one, and
                    // wasDisposed when it is a connection of its own, so that the finally block
                    // leaves the shared one open after the event is raised.
                    SqlConnection eventConnection = SQLAssemblyManager.GetConnection(null, out wasClosed, out wasDisposed);
                    SqlParameter param0 = new SqlParameter("@event_class", defaultConsoleStyle.TraceEventClassId);
                    SqlParameter param1 = new SqlParameter("@userinfo", message);
                    // Both values are passed as bound parameters, so the message text is never
                    // spliced into the SQL string.
                    SqlCommand rpcCommand = new SqlCommand("exec master..sp_trace_generateevent @event_class, @userinfo");
                    rpcCommand.Parameters.Add(param0);
                    rpcCommand.Parameters.Add(param1);
                    rpcCommand.Connection = eventConnection;
                    // The connection is opened only if it is not already open. An open failure is
                    // swallowed, and the command that follows then fails and is swallowed too.
                    if (eventConnection.State != ConnectionState.Open)
                    {
                        try
                        {
                            eventConnection.Open();
                        }
                        catch { }
                    }
                    try
                    {
                        // A failed event is ignored, so a trace failure doesn't surface in the
                        // program's output path.
                        rpcCommand.ExecuteNonQuery();
                    }
                    catch (System.Exception)
                    {
                    }
                    finally
                    {
                        try
                        {
                            // A connection that is not the run unit's shared one is closed after
                            // use.
                            if (eventConnection != null && !wasClosed)
                                eventConnection.Close();
                            // The shared connection is not closed, so its owner keeps its
                            // transaction; it is reopened only when it is no longer open.
                            if (wasClosed && eventConnection.State != ConnectionState.Open)
                            {
                                try
                                {
                                    eventConnection.Open();
                                }
                                catch { }
                            }
                            // Only a connection created for this call is disposed; the shared one
                            // stays usable.
                            if ((eventConnection != null) && (wasDisposed))
                            {
                                eventConnection.Dispose();
                            }
                        }
                        catch { }
                    }
                    break;
            }
            return;
        }

        public void InitSQLCLRConsole(SQLCLRConsoleAttribute consoleStyle)
        {
            // Because the field is [ThreadStatic], this sets the style for the calling thread
            // only. Passing null makes the next send on that thread reset it to Pipe.
            defaultConsoleStyle = consoleStyle;
        }
    }
}
