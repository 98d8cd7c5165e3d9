using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace QuabeVex.IDE.Util.Containers
{
    /// <summary>
    /// DockerClient executes commands to docker command line tool.
    /// </summary>
    /// <remarks>
    /// IDE.Common.Containers assembly should reference this assembly the interact with docker.
    /// </remarks>
    internal class DockerClient : IDockerClient
    {
        public const string DOCKER_EXECUTABLE = "docker.exe";
        /// <summary>
        /// May be null; every log call uses null-conditional access so the client works without a
        /// logger.
        /// </summary>
        private readonly IDockerClientLogger _log;
        /// <summary>
        /// Evaluated once per process and shared by all instances, so installing docker or changing
        /// PATH after the first check is not seen until restart.
        /// </summary>
        private static readonly Lazy<bool> _lazyIsDockerInstalled = new Lazy<bool>(() =>
        {
            // Check if can find docker.exe in PATH environment variable
            string fullPath = Environment.GetEnvironmentVariable("PATH");

            // Each PATH entry is probed on its own; an empty or malformed entry that throws is
            // skipped rather than failing the whole check.
            string[] paths = fullPath.Split(System.IO.Path.PathSeparator);

            foreach (var path in paths)
            {
                try
                {
                    if (System.IO.Directory.Exists(path))
                    {
                        // There is a good chance that docker executable exists in this directory, call it!
                        if (System.IO.File.Exists(System.IO.Path.Combine(path, DOCKER_EXECUTABLE)))
                        {
                            // Only the file's presence is tested; the executable is not run here,
                            // so this says nothing about whether the daemon is up.
                            return true;
                        }
                    }
                }
                catch // nosonar
                {
                    // Ignore it.
                    continue;
                }
            }

            return false;
        });

        /// <summary>
        /// Initializes a new instance of the <see cref="DockerClient"/> class.
        /// </summary>
        public DockerClient()
            : this(null)
        {
            // No logger available
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DockerClient"/> class.
        /// </summary>
        /// <param name="log">Logger to use</param>
        public DockerClient(IDockerClientLogger log)
        {
            _log = log;
        }

        /// <summary>
        /// Excutable Name.
        /// </summary>
        public string DockerExecutableName => DOCKER_EXECUTABLE;

        /// <summary>
        /// Execute build command.
        /// </summary>
        /// <param name="imageBuildContext">Build Context</param>
        /// <param name="cancellationToken">Cancellation token to cancel command execution.</param>
        /// <returns><code>true</code> if image is built with <paramref name="imageBuildContext"/>, otherwise <code>false</code>.</returns>
        public bool ExecuteBuild(ImageBuildContext imageBuildContext, CancellationToken cancellationToken = default(CancellationToken))
        {
            if (!IsDockerInstalled())
            {
                return false;
            }

            var arguments = imageBuildContext.GetBuildCommandLine();

            var result = ExecuteDockerCommandLine(arguments, cancellationToken, LogImportance.High);
            // Success is judged only by the exit code; build output has already been logged at
            // high importance.
            return result.ExitCode == 0;
        }

        /// <summary>
        /// Execute debug launch command.
        /// </summary>
        /// <param name="launchContext">Launch Context</param>
        /// <param name="cancellationToken">Cancellation token to cancel command execution.</param>
        /// <returns>CID if container created from <paramref name="launchContext"/>, otherwise returns empty string.</returns>
        public string ExecuteDebugLaunch(ContainerLaunchContext launchContext, CancellationToken cancellationToken = default(CancellationToken))
        {
            if (!IsDockerInstalled())
            {
                return string.Empty;
            }

            var arguments = launchContext.GetRunCommandLine();

            var result = ExecuteDockerCommandLine(arguments, cancellationToken, LogImportance.High);
            // The run command prints the new container ID as its first output line; any failure or
            // empty output yields an empty string.
            if (result.ExitCode == 0 && result.StandardOutputLines != null && result.StandardOutputLines.Count > 0)
            {
                return result.StandardOutputLines[0];
            }

            return string.Empty;
        }

        /// <summary>
        /// Gets image id.
        /// </summary>
        /// <param name="imageName">
        /// Valid inputs include IMAGE, NAME:TAG, or REPOSITORY[:TAG]
        /// Examples:
        /// * imageName = ubuntu
        /// * imageName = ubuntu:18.04
        /// </param>
        /// <param name="cancellationToken">Cancellation token to cancel command execution.</param>
        /// <returns>Image Id if found, empty string if cannot find any image for <paramref name="imageName"/>.</returns>
        public string GetImageId(string imageName, CancellationToken cancellationToken = default(CancellationToken))
        {
            if (!IsDockerInstalled())
            {
                return string.Empty;
            }

            // Most of the time when we need to find id of a given image, tag is also given/known.
            // So, the best format is: <imagename>:<tag>
            var arguments = $"images -a --filter \"reference={imageName}\" --no-trunc --format {{{{.ID}}}}";

            var result = ExecuteDockerCommandLine(arguments, cancellationToken, LogImportance.Low);
            // Only the first line is taken when the reference matches several images.
            if (result.ExitCode == 0 && result.StandardOutputLines != null && result.StandardOutputLines.Count > 0)
            {
                // The image can have multiple ids as shown below:
                // sha256:9db812809acac7bd3dfab901044a6acae290eb6d051b1108858be8e2907289e8
                // <none>
                return result.StandardOutputLines[0];
            }

            return string.Empty;
        }

        /// <summary>
        /// Checks if images are available.
        /// </summary>
        /// <param name="repositories">REPOSITORY for docker images</param>
        /// <param name="tag">tag for docker images</param>
        /// <param name="missingImages">missingImages</param>
        /// <param name="cancellationToken">Cancellation token to cancel command execution.</param>
        /// <returns>check if images are available in docker list.</returns>
        public bool AreImagesAvailable(List<string> repositories, string tag, out IList<string> missingImages, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Assigned before any early return so the out parameter is always a usable list.
            missingImages = new List<string>();
            if (!IsDockerInstalled())
            {
                return false;
            }
            
            var arguments = $"images --format \"{{{{.Repository}}}}:{{{{.Tag}}}}\"";

            var result = ExecuteDockerCommandLine(arguments, cancellationToken, LogImportance.Low);
            if (result.ExitCode == 0 && result.StandardOutputLines != null)
            {
                // Lines are compared as "repository:tag" exactly, so an image listed under another
                // tag counts as missing.
                var existingImages = new HashSet<string>(result.StandardOutputLines);
                foreach (var repo in repositories) {
                    var tagRepo = $"{repo}:{tag}";
                    if (!existingImages.Contains(tagRepo))
                    {
                        missingImages.Add(tagRepo);
                    }
                }
                // True only when every requested repository is present with the given tag; an
                // empty repository list gives true once the listing succeeds.
                return missingImages.Count == 0;
            }

            // On a failed listing missingImages stays empty even though false is returned.
            return false;
        }

        /// <summary>
        /// Gets the MF docker images.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token to cancel command execution.</param>
        /// <returns>List of MF docker images.</returns>
        public IList<string> GetMFImages(CancellationToken cancellationToken = default(CancellationToken))
        {
            if (!IsDockerInstalled())
            {
                return new List<string>();
            }

            var arguments = $"images --filter reference=\"quabevex/*\" --format \"{{{{.Repository}}}}:{{{{.Tag}}}}\"";

            var result = ExecuteDockerCommandLine(arguments, cancellationToken, LogImportance.Low);

            if (result.ExitCode == 0 && result.StandardOutputLines != null)
            {
                return result.StandardOutputLines;
            }

            return new List<string>();
        }

        /// <summary>
        /// Checks if given container is running.
        /// </summary>
        /// <param name="containerId">Unique Id of container</param>
        /// <param name="cancellationToken">Cancellation token to cancel command execution.</param>
        /// <returns><code>true</code> if <paramref name="containerId"/> is running, otherwise <code>false</code>.</returns>
        public bool IsContainerRunning(string containerId, CancellationToken cancellationToken = default(CancellationToken))
        {
            if (!IsDockerInstalled())
            {
                return false;
            }

            // With -n 1 at most one line comes back; any non-empty ID means a running container
            // matched the filter.
            var arguments = $"ps --filter \"status=running\" --filter \"id={containerId}\" --no-trunc --format {{{{.ID}}}} -n 1";

            var result = ExecuteDockerCommandLine(arguments, cancellationToken, LogImportance.Low);
            if (result.ExitCode == 0 && result.StandardOutputLines != null && result.StandardOutputLines.Count > 0)
            {
                string id = result.StandardOutputLines[0];
                return !string.IsNullOrEmpty(id);
            }

            return false;
        }

        /// <summary>
        /// Removes given container.
        /// </summary>
        /// <param name="containerId">Unique Id of container</param>
        /// <param name="cancellationToken">Cancellation token to cancel command execution.</param>
        public void RemoveContainer(string containerId, CancellationToken cancellationToken = default(CancellationToken))
        {
            if (!IsDockerInstalled())
            {
                return;
            }

            var arguments = $"rm -f {containerId}";

            // The result is ignored; -f also removes a running container.
            ExecuteDockerCommandLine(arguments, cancellationToken, LogImportance.High);
        }

        /// <summary>
        /// Get container IP address.
        /// </summary>
        /// <param name="containerName">Unique Id of container</param>
        /// <param name="cancellationToken">Cancellation token to cancel command execution.</param>
        /// <returns>Current IP of container.</returns>
        public string GetContainerAddress(string containerName, CancellationToken cancellationToken = default(CancellationToken))
        {
            if (!IsDockerInstalled())
            {
                return string.Empty;
            }

            // The range template prints the address of every attached network with no separator.
            var arguments = $"inspect -f \"{{{{range .NetworkSettings.Networks}}}}{{{{.IPAddress}}}}{{{{end}}}}\" {containerName}";

            var result = ExecuteDockerCommandLine(arguments, cancellationToken, LogImportance.Low);
            if (result.ExitCode == 0 && result.StandardOutputLines != null && result.StandardOutputLines.Count > 0)
            {
                string id = result.StandardOutputLines[0];
                return id;
            }

            return string.Empty;
        }

        /// <summary>
        /// Check if container matches given IP.
        /// </summary>
        /// <param name="ipAddress">IP Address to check.</param>
        /// <param name="cancellationToken">Cancellation token to cancel command execution.</param>
        /// <returns>If container was found.</returns>
        public bool IsContainerIPAddress(string ipAddress, CancellationToken cancellationToken = default(CancellationToken))
        {
            if (!IsDockerInstalled())
            {
                return false;
            }

            var arguments = $"ps -q";

            var result = ExecuteDockerCommandLine(arguments, cancellationToken, LogImportance.Low);
            if (result.ExitCode == 0 && result.StandardOutputLines != null && result.StandardOutputLines.Count > 0)
            {
                // One inspect process is started per running container, so the cost grows with the
                // number of containers; it stops at the first match.
                foreach (var id in result.StandardOutputLines)
                {
                    var address = GetContainerAddress(id, cancellationToken);
                    // Exact string comparison; a container on several networks returns its
                    // addresses concatenated, so it matches only when that combined text equals
                    // the given address.
                    if (!string.IsNullOrEmpty(address) && address.Equals(ipAddress))
                    {
                        // Found the container that we wish to compare
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Checks if given file exists in given container.
        /// </summary>
        /// <param name="containerName">Unique Name of container</param>
        /// <param name="filePath">the path of file to check.</param>
        /// <param name="cancellationToken">Cancellation token to cancel command execution.</param>
        /// <returns><code>true</code> if <paramref name="filePath"/> exists in the <paramref name="containerName"/>, otherwise <code>false</code>.</returns>
        public bool IsFileInContainer(string containerName, string filePath, CancellationToken cancellationToken = default(CancellationToken))
        {
            if (!IsDockerInstalled())
            {
                return false;
            }

            // A quote would end the quoted path and let the rest run as a command.
            if (filePath != null && filePath.Contains("\""))
            {
                return false;
            }

            var found = "found";
            // The container runs cmd, so this assumes a Windows container; the first output line
            // is "found" or "missing".
            var arguments = $"exec {containerName} cmd /c if exist \"{filePath}\" (echo {found}) else (echo missing)";

            var result = ExecuteDockerCommandLine(arguments, cancellationToken, LogImportance.Low);
            if (result.ExitCode == 0 && result.StandardOutputLines != null && result.StandardOutputLines.Count > 0)
            {
                // Exact comparison with the first line only; any extra text or a different first
                // line counts as not found.
                return result.StandardOutputLines[0] == found;
            }

            return false;
        }

        /// <summary>
        /// Check if docker is installed.
        /// </summary>
        /// <returns>True if found in executable and false if not found in executable.</returns>
        public bool IsDockerInstalled()
        {
            // Reads the shared cached result; every call that finds docker missing logs the error
            // again.
            if (_lazyIsDockerInstalled.Value)
            {
                // In the PATH
                return true;
            }

            // Notify
            _log?.LogError(Resources.DockerMissing);

            return false;
        }

        /// <summary>
        /// Unlike the other commands this does not check IsDockerInstalled first and cannot be
        /// cancelled; if docker.exe is absent the start fails and the catch turns it into exit code
        /// 1.
        /// </summary>
        public bool IsDockerRunning()
        {
            // IDockerClient can be blocked until this command is completed
            var result = ExecuteDockerCommandLine("info", CancellationToken.None, LogImportance.Low);
            // Any non-zero exit from "info", including a failure to launch, is treated as the
            // daemon not running.
            if (result.ExitCode == 0)
            {
                return true;
            }
            
            // Notify
            _log?.LogError(Resources.DockerClientNotRunning);

            return false;
        }

        /// <summary>
        /// Gets the container tools path.
        /// </summary>
        /// <param name="containerName">a container UID or name.</param>
        /// <param name="cancellationToken">Cancellation token to cancel command execution.</param>
        /// <returns>The path to the tools.</returns>
        public string GetToolsPath(string containerName, CancellationToken cancellationToken = default(CancellationToken))
        {
            if (!IsDockerInstalled())
            {
                return string.Empty;
            }

            var arguments = new System.Text.StringBuilder("inspect -f \"{{range $index, $value:= .Config.Env}}{{ println $value}}{{end}}\" ");
            arguments.Append(containerName);

            var result = ExecuteDockerCommandLine(arguments.ToString(), cancellationToken, LogImportance.Low);
            if (result.ExitCode == 0 && result.StandardOutputLines != null && result.StandardOutputLines.Count > 0)
            {
                foreach (var line in result.StandardOutputLines)
                {
                    // Lines are split on every '=', so a variable whose value itself contains '='
                    // yields more than two parts and is passed over.
                    var data = line.Split(new[] { '=' });
                    if (data.Length == 2)
                    {
                        // line is in format of Key=Value
                        if (data[0] == "TOOLS_LOC")
                        {
                            // The first TOOLS_LOC entry wins; an empty string means docker is
                            // missing, inspect failed or the variable is absent.
                            return data[1];
                        }
                    }
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Process docker command line using given arguments
        /// </summary>
        /// <param name="arguments">Arguments in form of command line text.</param>
        /// <param name="cancellationToken">Cancellation Token used to terminate command execution.</param>
        /// <param name="messageImportance">importance level of the output message.</param>
        /// <returns>Command Line result that container error
        /// lines, messages and exit code.</returns>
        private CommandLineResult ExecuteDockerCommandLine(string arguments, CancellationToken cancellationToken, LogImportance messageImportance)
        {
            // Start Info
            var processStartInfo = new ProcessStartInfo(DOCKER_EXECUTABLE)
            {
                UseShellExecute = false,
                CreateNoWindow = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };

            // Arguments are passed as one raw command-line string; callers build it by
            // interpolation, so quoting of names and paths is their responsibility.
            processStartInfo.Arguments = arguments;

            // Process
            var dockerProcess = new Process
            {
                EnableRaisingEvents = true,
                StartInfo = processStartInfo,
            };

            // There is no way docker logging format will be recognized as errors or warnings
            // For some unexpected reasons, the errors continue to go out, even after the process exited.
            // Because of this reason, we will continue collecting errors until result is disposed off.
            var standardErrorLines = new List<string>();
            var standardOutputLines = new List<string>();

            // Every non-null stderr line is logged as an error, whatever its content, because
            // docker output carries no severity marker.
            DataReceivedEventHandler errorDataHandler = (sender, e) =>
            {
                if (e != null && e.Data != null)
                {
                    standardErrorLines.Add(e.Data);
                    _log?.LogError(e.Data);
                }
            };

            // A null Data marks the end of the stream and is not recorded, so the lists hold only
            // real lines.
            DataReceivedEventHandler outputDataHandler = (sender, e) =>
            {
                if (e != null && e.Data != null)
                {
                    standardOutputLines.Add(e.Data);
                    _log?.LogMessage(messageImportance, e.Data);
                }
            };

            dockerProcess.ErrorDataReceived += errorDataHandler;
            dockerProcess.OutputDataReceived += outputDataHandler;

            // Checking before Start means an already cancelled token throws here and no docker
            // process is ever launched.
            cancellationToken.ThrowIfCancellationRequested();

            // Make sure that the origin thread is notified if we are taking so long.
            var tokenRegistration = cancellationToken.Register(() =>
            {
                try
                {
                    dockerProcess.Kill(); // nosonar
                    dockerProcess.Dispose();
                }
                catch(System.ComponentModel.Win32Exception)
                {
                }
                catch (System.NotSupportedException)
                {
                }
                catch (System.InvalidOperationException)
                {
                }
            });

            CommandLineResult result = null;
            try
            {
                _log?.LogMessage(messageImportance, Resources.ExecutingCommandFormat, DOCKER_EXECUTABLE, arguments);

                // This process is blocking.
                dockerProcess.Start();

                dockerProcess.BeginErrorReadLine();
                // Both streams must be read asynchronously before WaitForExit; the handlers fill
                // the two lists, so the result below only sees lines that arrived while these
                // readers ran.
                dockerProcess.BeginOutputReadLine();

                // This blocks the calling thread until docker exits or the cancellation callback
                // kills the process, which then makes this wait return or throw into the catch
                // below.
                dockerProcess.WaitForExit();

                result = new CommandLineResult(arguments, dockerProcess.ExitCode, standardOutputLines, standardErrorLines);
            }
            catch(Exception e)
            {
                _log?.LogError(e.Message);

                // Any exception from start, wait or kill is reported as exit code 1, so every
                // caller sees a failed command rather than an exception; lines gathered before the
                // failure are still passed along.
                result = new CommandLineResult(arguments, 1, standardOutputLines, standardErrorLines);
            }
            finally
            {
                // The registration is disposed first so the cancellation callback cannot kill or
                // dispose a process that this method is already tearing down.
                tokenRegistration.Dispose();
                // Detaching the handlers stops late stream events from adding to the lists or
                // logging after the result has been built.
                dockerProcess.ErrorDataReceived -= errorDataHandler; // Do not log this messages next time, results should be accessed from command line result.
                dockerProcess.OutputDataReceived -= outputDataHandler; // Do not log this messages next time, results should be accessed from command line result.

                // The process handle is released on every path, including success, failure and
                // cancellation.
                dockerProcess.Dispose();
            }

            return result;
        }
    }
}
