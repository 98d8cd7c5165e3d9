using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Build.Execution;
using Microsoft.Build.Framework;

namespace QuabeVex.COBOL.BuildTasks.Tests
{
    /// <summary>
    /// Builds a project file with the MSBuild engine in this process. The project declares the
    /// task with UsingTask from the built task assembly. The product's bin folder is a bin.devel
    /// folder under COBDIR holding the tool stand-in (stubs/CobolTools) under the tools' names.
    /// </summary>
    internal class MSBuildRunner : ILogger
    {
        internal static readonly string CobDir = Path.Combine(Path.GetTempPath(), "buildtasks-cobdir");
        internal static readonly string TaskAssembly = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "QuabeVex.COBOL.BuildTasks.dll");

        public readonly List<string> Messages = new List<string>();
        public readonly List<string> Errors = new List<string>();
        public ProjectInstance Project { get; private set; }

        static MSBuildRunner()
        {
            // The engine wants to know where MSBuild lives; any existing file will do.
            Environment.SetEnvironmentVariable("MSBUILD_EXE_PATH", TaskAssembly);
            string bin = Path.Combine(CobDir, "bin.devel");
            Directory.CreateDirectory(bin);
            foreach (string tool in new[] { "dncobol", "cob", "run.exe", "imtkmake", "imtkmake.exe" })
            {
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CobolTools.exe"), Path.Combine(bin, tool), true);
            }
            // A tool started by name alone is looked up on PATH, which takes executable files only.
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(bin, "imtkmake")).WaitForExit();
            Environment.SetEnvironmentVariable("COBDIR", CobDir);
            Environment.SetEnvironmentVariable("COBDIR64", CobDir);
            Environment.SetEnvironmentVariable("PATH", bin + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
        }

        /// <summary>
        /// Writes the project (a target named Build whose body is given) into the directory and
        /// builds it.
        /// </summary>
        public bool Build(string directory, string task, string targetBody)
        {
            string project = Path.Combine(directory, "test.cblproj");
            File.WriteAllText(project,
                "<Project>\n" +
                $"  <UsingTask TaskName=\"QuabeVex.COBOL.BuildTasks.{task}\" AssemblyFile=\"{TaskAssembly}\" />\n" +
                $"  <Target Name=\"Build\">\n{targetBody}\n  </Target>\n" +
                "</Project>\n");
            Project = new ProjectInstance(project);
            return Project.Build(new[] { "Build" }, new ILogger[] { this });
        }

        public string[] Items(string name)
        {
            return Project.GetItems(name).Select(i => i.EvaluatedInclude).ToArray();
        }

        public LoggerVerbosity Verbosity { get; set; }
        public string Parameters { get; set; }

        public void Initialize(IEventSource eventSource)
        {
            eventSource.MessageRaised += (s, e) => Messages.Add(e.Message);
            eventSource.ErrorRaised += (s, e) => Errors.Add(e.Message);
        }

        public void Shutdown()
        {
        }
    }
}
