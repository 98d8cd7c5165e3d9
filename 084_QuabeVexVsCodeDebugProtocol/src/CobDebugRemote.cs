/*
 * Launches and manages a helper debug daemon process whose executable sits beside a comms module
 * found for the debuggee's bitness (32- or 64-bit). Start builds the start info and adjusts the
 * child's environment when the adapter's bitness differs from the debuggee's. It then launches the
 * daemon with redirected output and waits for the first non-empty stdout line, which becomes the
 * server name it returns. Stop launches a second daemon instance told to stop that server and then
 * kills the first if it is still running, while Dispose only kills. Module and daemon paths are
 * resolved once and cached in fields.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Collections.Specialized;
using System.Threading;
using QuabeVex.COBOL.Logger;

namespace QuabeVex.VsCodeDebugProtocol
{
    internal class CobDebugRemote : IDisposable
    {
        private static readonly ILogger g_logger = LogFactory.GetLogger(typeof(CobDebugRemote));
        /// <summary>
        /// Set from the daemon's first non-empty stdout line with trailing whitespace removed; null
        /// before Start succeeds and after Stop or Dispose, and Stop and Dispose act only while it
        /// is non-null.
        /// </summary>
        private string _serverName;
        private Process _daemon = null;
        private readonly bool _isDebugee64Bit;
        private readonly bool _isUnix = AdapterFactory.IsUnix;
        /// <summary>
        /// Lazily filled caches; a null lookup result is not stored, so a failed resolution is
        /// tried again on the next access.
        /// </summary>
        private string _cobDebugCommsPath = null;
        private string _daemonPath = null;
        /// <summary>
        /// Created unsignaled and signaled by the stdout handler on the first line so Start can
        /// stop waiting; nothing in this class resets it.
        /// </summary>
        private ManualResetEvent _waitForserverName = new ManualResetEvent(false);
        private bool _firstLineRead = false;

        /// <summary>
        /// Daemon file names chosen by debuggee bitness and platform; DaemonPath appends .exe on
        /// Windows.
        /// </summary>
        const string DAEMON_NAME_64 = "cobdebugremote64";
        const string DAEMON_NAME_32_WINDOWS = "cobdebugremote";
        const string DAEMON_NAME_32_UNIX = "cobdebugremote32";
        const string COMMS_NAME_WINDOWS = "cobdebugcomms.dll";
        const string COMMS_NAME_UNIX = "cobdebugcomms64.so";
        const string ENV_PATH = "Path";
        const string ENV_COBDIR = "COBDIR";
        const string ENV_COBDIR32 = "COBDIR32";
        const string ENV_COBDIR64 = "COBDIR64";
        const string ENV_COBREG_PARSED = "COBREG_PARSED";
        const string ENV_COBREG_64_PARSED = "COBREG_64_PARSED";
        const string COBREG_PARSED_SET = "True";
        const string ENV_COBMODE = "COBMODE";

        internal CobDebugRemote(bool is64Bit)
        {
            _isDebugee64Bit = is64Bit;
        }

        /// <summary>
        /// Searches with the finder matching the debuggee's bitness, not the adapter's, so a 64-bit
        /// adapter debugging a 32-bit program uses FindModule32.
        /// </summary>
        private string CobDebugCommsPath
        {
            get
            {
                if (_cobDebugCommsPath == null)
                {
                    string name = _isUnix ? COMMS_NAME_UNIX : COMMS_NAME_WINDOWS;
                    _cobDebugCommsPath = _isDebugee64Bit ? AdapterFactory.FindModule64(name) : AdapterFactory.FindModule32(name);
                    g_logger.LogDebug($"{name} resolved to {_cobDebugCommsPath}");
                }

                return _cobDebugCommsPath;
            }
        }

        /// <summary>
        /// Returns null when the comms module cannot be found.
        /// </summary>
        private string DaemonPath
        {
            get
            {
                if (_daemonPath == null)
                {
                    var commsPath = CobDebugCommsPath;
                    if (commsPath != null)
                    {
                        var commsFolder = Path.GetDirectoryName(commsPath);
                        // For example a 32-bit debuggee gives cobdebugremote32 on Unix and
                        // cobdebugremote.exe on Windows, while a 64-bit one gives cobdebugremote64
                        // or cobdebugremote64.exe.
                        var daemon_name = _isDebugee64Bit ? DAEMON_NAME_64 : (_isUnix ? DAEMON_NAME_32_UNIX : DAEMON_NAME_32_WINDOWS);
                        if (!_isUnix)
                        {
                            daemon_name += ".exe";
                        }
                        _daemonPath = Path.Combine(commsFolder, daemon_name);
                        // Checked once; when the file is absent the bare name is cached instead
                        // and not rechecked later.
                        if (!File.Exists(_daemonPath))
                        {
                            _daemonPath = daemon_name; // expect it to be on the path
                        }
                    }
                }
                return _daemonPath;
            }
        }

        /// <summary>
        /// Shared by Start and Stop so both daemon launches get the same executable, working
        /// directory and environment adjustments.
        /// </summary>
        private ProcessStartInfo CreateDaemonStartInfo(string args)
        {
            ProcessStartInfo start = new ProcessStartInfo(DaemonPath, args);
            // Redirection with UseShellExecute set to false is needed both for the output events
            // Start relies on and for editing the child's environment.
            start.RedirectStandardOutput = true;
            start.RedirectStandardError = true;
            start.UseShellExecute = false;
            start.CreateNoWindow = true;
            // Both callers check CobDebugCommsPath for null before calling, so the daemon runs in
            // the comms module's folder.
            start.WorkingDirectory = Path.GetDirectoryName(CobDebugCommsPath);

            // Only a bitness mismatch between adapter and debuggee changes the environment, and
            // same-bitness launches inherit it as is; on Windows the matching COBDIR32 or COBDIR64
            // value is copied into COBDIR, on Unix COBMODE selects the mode.
            if (!AdapterFactory.IsUnix)
            {
                if (_isDebugee64Bit && !AdapterFactory.Is64Bit)
                {
                    SetEnvironment(start, ENV_COBDIR64, ENV_COBREG_64_PARSED);
                }
                else if (!_isDebugee64Bit && AdapterFactory.Is64Bit)
                {
                    SetEnvironment(start, ENV_COBDIR32, ENV_COBREG_PARSED);
                }
            }
            else
            {
                if (_isDebugee64Bit && !AdapterFactory.Is64Bit)
                {
                    start.Environment[ENV_COBMODE] = "64";
                }
                else if (!_isDebugee64Bit && AdapterFactory.Is64Bit)
                {
                    start.Environment[ENV_COBMODE] = "32";
                }
            }
            return start;
        }

        /// <summary>
        /// Copies the bitness-specific directory into COBDIR, sets the matching parsed flag and
        /// prepends its bin and bin.devel folders to Path. It does nothing when the adapter's own
        /// flag already equals True exactly (the compare is case-sensitive, so true does not count)
        /// or the directory variable is unset or empty.
        /// </summary>
        static void SetEnvironment(ProcessStartInfo info, string envCobdir, string envCobregParsed)
        {
            string cobDir = Environment.GetEnvironmentVariable(envCobdir);
            string cobRegParsed = Environment.GetEnvironmentVariable(envCobregParsed);
            if (String.Compare(COBREG_PARSED_SET, cobRegParsed) != 0 && !String.IsNullOrEmpty(cobDir))
            {
                info.Environment[ENV_COBDIR] = cobDir;
                info.Environment[envCobregParsed] = COBREG_PARSED_SET;
                // Folder names are appended with no separator, so a value such as C:\cob\ yields
                // C:\cob\bin and C:\cob\bin.devel ahead of the existing Path entries.
                info.Environment[ENV_PATH] = String.Join(Path.PathSeparator.ToString(),
                                                            cobDir + "bin",
                                                            cobDir + "bin.devel",
                                                            info.Environment[ENV_PATH]);
            }
        }

        /// <summary>
        /// Returns the server name reported by the daemon, or null if the comms module is not
        /// found, the launch throws or fails, or no line arrives in time.
        /// </summary>
        internal string Start()
        {
            g_logger.LogDebug("CobDebugRemote::Start()");
            if (CobDebugCommsPath != null)
            {
                string args = "repeat REMOTERDO";
                ProcessStartInfo info = CreateDaemonStartInfo(args);
                AddRTSEnvironment(info.EnvironmentVariables);

                try
                {
                    _daemon = new Process();
                    _daemon.StartInfo = info;
                    // Handlers are attached and EnableRaisingEvents is set before Start so no
                    // output or exit event is missed.
                    _daemon.OutputDataReceived += new DataReceivedEventHandler(_daemon_OutputDataReceived);
                    _daemon.ErrorDataReceived += new DataReceivedEventHandler(_daemon_ErrorDataReceived);
                    _daemon.Exited += new EventHandler(_daemon_Exited);
                    _daemon.EnableRaisingEvents = true;

                    if (_daemon.Start())
                    {
                        // Asynchronous reads drive the two handlers; stderr is drained as well so
                        // a full error pipe cannot stall the daemon.
                        _daemon.BeginOutputReadLine();
                        _daemon.BeginErrorReadLine();
                        // Waits up to 10 seconds for the first stdout line; on timeout the daemon
                        // is left running and _serverName is returned as is.
                        if(_waitForserverName.WaitOne(TimeSpan.FromSeconds(10)))
                        {
                            g_logger.LogInfo("CobDebugRemote::Start() returned port {0}", _serverName);
                        }
                        else
                        {
                            g_logger.LogError("CobDebugRemote::Start() failed to return port");
                        }
                    }
                }
                catch (Exception e)
                {
                    g_logger.LogError("CobDebugRemote::Start() failed with {0}", e.Message);
                }
                return _serverName;
            }
            return null;
        }

        /// <summary>
        /// ExitCode throws InvalidOperationException when the exit code cannot be read, so that
        /// case is logged without it.
        /// </summary>
        private void _daemon_Exited(object sender, EventArgs e)
        {
            try
            {
                g_logger.LogDebug("cobdebugremote exited with exit code {0}", ((Process)sender).ExitCode);
            }
            catch (InvalidOperationException)
            {
                g_logger.LogDebug("cobdebugremote exited");
            }
        }

        /// <summary>
        /// Only the first non-empty line becomes the server name, and later lines are just logged;
        /// a null Data at end of stream is skipped along with empty lines.
        /// </summary>
        private void _daemon_OutputDataReceived(object sender, DataReceivedEventArgs e)
        {
            string data = e.Data;
            if (!String.IsNullOrEmpty(data))
            {
                g_logger.LogDebug(data);
                if (!_firstLineRead)
                {
                    // TrimEnd(null) strips trailing whitespace, so a line read as "name\r" becomes
                    // "name".
                    _serverName = data.TrimEnd(null);
                    _firstLineRead = true;
                    // Signaled after _serverName is assigned, so Start sees the value once its
                    // wait returns.
                    _waitForserverName.Set();
                }
            }
        }

        private void _daemon_ErrorDataReceived(object sender, DataReceivedEventArgs e)
        {
            string data = e.Data;
            if (!String.IsNullOrEmpty(data))
            {
                g_logger.LogDebug(data);
            }
        }

        internal void Stop()
        {
            g_logger.LogInfo("CobDebugRemote::Stop()");
            if (CobDebugCommsPath != null && _serverName != null)
            {
                // A second daemon instance is pointed at the running one by its server name, e.g.
                // port=name stop.
                string args = $"port={_serverName} stop";
                ProcessStartInfo info = CreateDaemonStartInfo(args);
                try
                {
                    var p = Process.Start(info);
                    g_logger.LogInfo("CobDebugRemote::Stop() started the new process");
                    // The stop helper gets 5 seconds before being killed, then the original daemon
                    // is killed if it did not exit on request.
                    if (!p.WaitForExit(5000))
                    {
                        p.Kill();
                    }
                    p.Dispose();

                    if (!_daemon.HasExited)
                    {
                        _daemon.Kill();
                    }
                    _daemon.Dispose();
                }
                catch (Exception e)
                {
                    g_logger.LogError("CobDebugRemote::Stop() failed with {0}", e.Message);
                }
            }
            // Cleared even when stopping failed, so a later Stop or Dispose does nothing.
            _serverName = null;
            _daemon = null;
        }

        /// <summary>
        /// On Windows only, prepends the debuggee's runtime directory to Path unless the adapter's
        /// Path already contains it as a substring; the new value is built from the adapter's own
        /// Path rather than from env.
        /// </summary>
        private void AddRTSEnvironment(StringDictionary env)
        {
            if (_isUnix)
            {
                return;
            }

            string path = Environment.GetEnvironmentVariable(ENV_PATH);
            string newPath = AdapterFactory.GetRuntimeDirectory(_isDebugee64Bit);

            if (!path.Contains(newPath))
            {
                env[ENV_PATH] = string.Join(Path.PathSeparator.ToString(), new[] { newPath, path });
            }
        }

        /// <summary>
        /// Kills the daemon without asking it to stop; acts only when a server name was received,
        /// and clears both fields so a repeated call does nothing.
        /// </summary>
        public void Dispose()
        {
            if (_serverName != null && _daemon != null)
            {
                try
                {
                    if (!_daemon.HasExited)
                    {
                        _daemon.Kill();
                    }
                    _daemon.Dispose();
                }
                catch (Exception e)
                {
                    g_logger.LogError("CobDebugRemote::Dispose() failed with {0}", e.Message);
                }
                _daemon = null;
                _serverName = null;
            }
        }
    }
}
