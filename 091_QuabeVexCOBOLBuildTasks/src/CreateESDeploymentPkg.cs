/*
 * Builds one deployment package per input item by running the imtkmake tool. Execute deserializes
 * each item file into an IMTKServiceDefinition and turns it, together with the item's custom
 * metadata, into a "-generate" command line. When ApplicationFilesToDeploy is set, those files go
 * into a response file, with paths made relative to a shared ancestor directory. The 32- or 64-bit
 * tool then runs from the project directory, the response file is deleted, and the expected .car
 * path is added to PackageNames. Items whose definition cannot be read are skipped, and the loop
 * stops after the first failed run.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

using Microsoft.Build.Framework;
using Microsoft.Build.Utilities;
using QuabeVex.IDE.Util;

namespace QuabeVex.COBOL.BuildTasks
{
    public class CreateESDeploymentPkg : BaseTask
    {
        private const string IMTKMAKE = "imtkmake.exe";
        private const string DefaultVersion = "1.0";

        /// <summary>
        /// Stored in the Parameters dictionary inherited from BaseTask rather than in a field, like
        /// the other string parameters here.
        /// </summary>
        public string IntermediateOutputPath
        {
            get { return (string)Parameters["IntermediateOutputPath"]; }
            set { Parameters["IntermediateOutputPath"] = value; }
        }

        public string OutputPath
        {
            get { return (string)Parameters["OutputPath"]; }
            set { Parameters["OutputPath"] = value; }
        }

        public string PlatformTarget
        {
            get { return (string)Parameters["PlatformTarget"]; }
            set { Parameters["PlatformTarget"] = value; }
        }
        public string MSBuildProjectFullPath
        {
            get { return (string)Parameters["MSBuildProjectFullPath"]; }
            set { Parameters["MSBuildProjectFullPath"] = value; }
        }

        /// <summary>
        /// Null maps to AnyCPU; any other string goes to Enum.Parse, which is case-sensitive and
        /// throws on a string it cannot match.
        /// </summary>
        private PlatformTarget PlatformTargetAsEnum
        {
            get
            {
                string platformTarget = (string)Parameters["PlatformTarget"];
                if (platformTarget == null)
                {
                    return QuabeVex.COBOL.BuildTasks.PlatformTarget.AnyCPU;
                }
                object platformTargetAsEnum = Enum.Parse(typeof(PlatformTarget), platformTarget);
                return platformTargetAsEnum != null ? (PlatformTarget)platformTargetAsEnum : QuabeVex.COBOL.BuildTasks.PlatformTarget.AnyCPU;
            }
        }
        /// <summary>
        /// Static caches of the tool paths, shared by every instance in the process and resolved
        /// through StudioUtil.GetBinFilePath on first use; the fromPreferences result is not used.
        /// </summary>
        private static string g_ImtkMake32FullName;
        private static string g_ImtkMake64FullName;

        private static string ImtkMake32FullName
        {
            get
            {
                if (g_ImtkMake32FullName == null)
                {
                    bool fromPreferences;
                    g_ImtkMake32FullName = StudioUtil.GetBinFilePath(IMTKMAKE, out fromPreferences, Bitism.Bit32);
                }
                return g_ImtkMake32FullName;
            }
        }

        private static string ImtkMake64FullName
        {
            get
            {
                if (g_ImtkMake64FullName == null)
                {
                    bool fromPreferences;
                    g_ImtkMake64FullName = StudioUtil.GetBinFilePath(IMTKMAKE, out fromPreferences, Bitism.Bit64);
                }
                return g_ImtkMake64FullName;
            }
        }

        public ITaskItem[] Items { get; set; }

        /// <summary>
        /// One relative path per processed service, "&lt;name&gt;.deploy\&lt;name&gt;.car",
        /// including an item whose run failed; left null when Items is empty.
        /// </summary>
        [Output]
        public ITaskItem[] PackageNames { get; private set; }

        /// <summary>
        /// Project directory, used as imtkmake's working directory and as the base for the response
        /// file path.
        /// </summary>
        private string WorkingDirectory
        {
            get
            {
                return Path.GetDirectoryName(MSBuildProjectFullPath);
            }
        }

        private string ProjectName
        {
            get
            {
                return Path.GetFileNameWithoutExtension(MSBuildProjectFullPath);
            }
        }

        /// <summary>
        /// Intermediate path prefixed with the project folder name, used to find files inside the
        /// project: project Svc with IntermediateOutputPath ".\obj\Debug\" gives "Svc\obj\Debug".
        /// </summary>
        private string ProjectRelativeIntermediatePath
        {
            get
            {
                string intermediatePath = IntermediateOutputPath.TrimEnd(Path.DirectorySeparatorChar);
                if (intermediatePath.StartsWith(@".\"))
                {
                    intermediatePath = intermediatePath.Substring(2);
                }
                return Path.Combine(ProjectName, intermediatePath);
            }
        }

        /// <summary>
        /// Gives a relative OutputPath the same treatment, so "bin\" becomes "Svc\bin"; a rooted
        /// path is only lowercased, and null or empty is returned unchanged.
        /// </summary>
        private string UpdatedOutputPath
        {
            get
            {
                string updatedPath = OutputPath;
                if (!string.IsNullOrEmpty(updatedPath))
                {
                    if (IsFullPath(updatedPath))
                    {
                        return updatedPath.ToLowerInvariant();
                    }
                    else
                    {
                        string truncatedPath = updatedPath.TrimEnd(Path.DirectorySeparatorChar);
                        if (truncatedPath.StartsWith(@".\"))
                        {
                            truncatedPath = truncatedPath.Substring(2);
                        }
                        return Path.Combine(ProjectName, truncatedPath);
                    }
                }
                return updatedPath;
            }
        }

        /// <summary>
        /// Deserializes the service definition XML at filePath; deserialization errors are logged
        /// against the file and give null. Namespaces is off, so elements are matched by their
        /// plain names, and the null XmlResolver stops external resources from being loaded.
        /// FileShare.ReadWrite lets the file be read while another process has it open for writing.
        /// </summary>
        private IMTKServiceDefinition TryLoadServicesFrom(string filePath)
        {
            IMTKServiceDefinition serviceDefinition = null;
            using (FileStream fsSource = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                using (XmlTextReader xmlTextReader = new XmlTextReader(fsSource))
                {
                    xmlTextReader.Namespaces = false;
                    xmlTextReader.XmlResolver = null;
                    try
                    {
                        XmlSerializer xmlSerializer = new XmlSerializer(typeof(IMTKServiceDefinition));
                        serviceDefinition = xmlSerializer.Deserialize(xmlTextReader) as IMTKServiceDefinition;
                    }
                    catch (Exception ex)
                    {
                        Log.LogErrorFromException(ex, false, false, filePath);
                    }
                }
            }
            return serviceDefinition;
        }

        public override bool Execute()
        {
            bool success = true;

            // No items means nothing to do: the task succeeds with PackageNames left null.
            if (Items == null || Items.Length == 0)
            {
                return success;
            }
            List<ITaskItem> packageList = new List<ITaskItem>();
            foreach (ITaskItem taskItem in Items)
            {
                IMTKServiceDefinition serviceDef = TryLoadServicesFrom(taskItem.GetMetadata("FullPath"));
                if (serviceDef != null)
                {
                    StringBuilder command = new StringBuilder();
                    // Copy of the item's custom metadata read by AddArgument; the REST default
                    // version is added to this copy, not to the item.
                    Dictionary<string, string> svcMetadata = taskItem.CloneCustomMetadata() as Dictionary<string, string>;
                    command.Append("-generate ");
                    command.AppendFormat("service={0} ", serviceDef.Name);
                    IMTKServiceType serviceType;
                    // Matching is exact and case-sensitive; any other value, including none,
                    // produces a WebService.
                    switch (serviceDef.ServiceType)
                    {
                        case "dotnet":
                            serviceType = IMTKServiceType.DotNet;
                            break;
                        case "java":
                            serviceType = IMTKServiceType.Java;
                            break;
                        case "rest":
                            serviceType = IMTKServiceType.REST;
                            break;
                        default:
                            serviceType = IMTKServiceType.WebService;
                            break;
                    }
                    // The enum member name is used, for example REST or WebService.
                    command.AppendFormat("type={0} ", serviceType.ToString());
                    if (!string.IsNullOrEmpty(serviceDef.ExitProgram))
                        command.AppendFormat("exithandler={0} ", serviceDef.ExitProgram);

                    // Add arguments that are common to different service types
                    AddArgument(command, svcMetadata, "ServiceEndpointUrl", "url={0} ");
                    AddFilenameArgument(command, svcMetadata, "DeployedApplicationPath", "appdir={0} ");
                    // TransactionManagement is lowercased before use.
                    AddArgument(command, svcMetadata, "TransactionManagement", "transaction={0} ", true);

                    // Add arguments that are specific to a service type; for some service types, certain arguments
                    // are not valid
                    switch (serviceType)
                    {
                        case IMTKServiceType.WebService:
                            {
                                string val;
                                // style=rpcenc is emitted only for RPC_Encoded in any case; other
                                // styles add nothing.
                                if (svcMetadata.TryGetValue("ServiceStyle", out val) && !string.IsNullOrEmpty(val) && val.Equals("RPC_Encoded", StringComparison.OrdinalIgnoreCase))
                                {
                                    command.Append("style=rpcenc ");
                                }
                                AddArgument(command, svcMetadata, "ServiceNameSpace", "namespace={0} ");
                            }
                            break;
                        case IMTKServiceType.REST:
                            AddArgument(command, svcMetadata, "BasePath", "basePath={0} ");
                            {
                                string val;
                                // A REST service always gets a version argument, 1.0 when the
                                // metadata has no ServiceVersion entry.
                                if (!svcMetadata.TryGetValue("ServiceVersion", out val))
                                {
                                    svcMetadata.Add("ServiceVersion", DefaultVersion);
                                }
                            }
                            AddArgument(command, svcMetadata, "ServiceVersion", "version={0} ");
                            AddArgument(command, svcMetadata, "AllowCredentials", "allowcredentials={0} ");
                            AddArgument(command, svcMetadata, "AllowedOrigin", "allowedorigin={0} ");
                            AddArgument(command, svcMetadata, "ExposedHeaders", "exposedheaders={0} ");
                            // For REST, the ServiceName metadata supplies the namespace= argument.
                            AddArgument(command, svcMetadata, "ServiceName", "namespace={0} ");
                            break;
                    }
                    // Item file name without extension, for example Orders for Orders.xml; it
                    // names both the response file and the .car package.
                    string targetCarFile = Path.GetFileNameWithoutExtension(taskItem.ItemSpec);
                    string deployAppFiles = null;
                    string deployAppFileList = null;
                    if (svcMetadata.TryGetValue("ApplicationFilesToDeploy", out deployAppFiles) && !String.IsNullOrEmpty(deployAppFiles))
                    {
                        string commonAncestor = null;
                        // Entries are split on the platform path separator, and empty entries are
                        // dropped.
                        string[] deployAppFileValues = deployAppFiles.Split(new char[] { Path.PathSeparator }, StringSplitOptions.RemoveEmptyEntries);

                        // check to see if this is an incremental build - are the files in the object path/working path (full build) or the output path (incremental)
                        int projectSubDirPos;
                        string projectRelativeIntermediatePath = ProjectRelativeIntermediatePath;
                        bool isOutputFullPath = IsFullPath(OutputPath);
                        string updatedOutputPath = UpdatedOutputPath;
                        // The first rooted file found under the project's intermediate directory,
                        // or under a relative output directory, fixes commonAncestor as everything
                        // up to and including the project folder.
                        foreach (string fileVal in deployAppFileValues)
                        {
                            if (IsFullPath(fileVal))
                            {
                                string fileName = Path.GetFileName(fileVal);
                                if (fileVal.EndsWith(Path.Combine(projectRelativeIntermediatePath, fileName), StringComparison.OrdinalIgnoreCase))
                                {
                                    projectSubDirPos = fileVal.IndexOf(projectRelativeIntermediatePath, StringComparison.OrdinalIgnoreCase);
                                }
                                else if (!isOutputFullPath && fileVal.EndsWith(Path.Combine(updatedOutputPath, fileName), StringComparison.OrdinalIgnoreCase))
                                {
                                    projectSubDirPos = fileVal.IndexOf(updatedOutputPath, StringComparison.OrdinalIgnoreCase);
                                }
                                else
                                {
                                    projectSubDirPos = -1;
                                }

                                // Example: project Svc and C:\work\Svc\obj\Debug\a.dll give a
                                // match at 8, then 8 + 3 + 1 = 12, so commonAncestor is
                                // C:\work\Svc\ and the file is written as obj\Debug\a.dll.
                                if (projectSubDirPos != -1)
                                {
                                    projectSubDirPos += ProjectName.Length + 1;
                                    commonAncestor = fileVal.Substring(0, projectSubDirPos);
                                    break;
                                }
                            }
                        }

                        // The file list is written relative to the project directory, where imtkmake
                        // runs, and passed to imtkmake as a response file via '@'.
                        deployAppFileList = Path.Combine(IntermediateOutputPath, targetCarFile + ".filelist");
                        // Overwrites any existing list using Encoding.Default, one entry per line,
                        // each passed through FileUtil.EnquoteFileName.
                        using (TextWriter writer = new StreamWriter(Path.Combine(WorkingDirectory, deployAppFileList), false, Encoding.Default))
                        {
                            foreach (string fileVal in deployAppFileValues)
                            {
                                string newVal = fileVal;
                                // Only rooted paths under commonAncestor are shortened; relative
                                // paths and files elsewhere are written as given.
                                if (IsFullPath(fileVal) && !string.IsNullOrEmpty(commonAncestor) && fileVal.StartsWith(commonAncestor, StringComparison.OrdinalIgnoreCase))
                                {
                                    newVal = fileVal.Substring(commonAncestor.Length);
                                }
                                writer.WriteLine(FileUtil.EnquoteFileName(newVal));
                            }
                        }

                        // The '@' prefix passes the list file, relative to the working directory,
                        // as the last argument.
                        command.AppendFormat("@{0}", deployAppFileList);
                    }

                    string imtkmakeFullname;
                    // Every platform except x64, including AnyCPU and an unset PlatformTarget,
                    // uses the 32-bit imtkmake.
                    if (PlatformTargetAsEnum != QuabeVex.COBOL.BuildTasks.PlatformTarget.x64)
                    {
                        imtkmakeFullname = ImtkMake32FullName;
                    }
                    else
                    {
                        imtkmakeFullname = ImtkMake64FullName;
                    }

                    // A zero result from LaunchProcess counts as success.
                    success = LaunchProcess(imtkmakeFullname, command.ToString()) == 0;

                    // clean-up list file if we got one
                    if (!String.IsNullOrEmpty(deployAppFileList))
                    {
                        // Rebuilds the location the list was written to: project directory,
                        // intermediate path and file name.
                        string deployAppFileListPath = Path.Combine(WorkingDirectory, IntermediateOutputPath, targetCarFile + ".filelist");
                        if (File.Exists(deployAppFileListPath))
                        {
                            try
                            {
                                File.Delete(deployAppFileListPath);
                            }
                            catch
                            {
                                // A list file that cannot be deleted only produces a warning and
                                // does not change the result.
                                Log.LogWarning("Failed to delete {0}", deployAppFileListPath);
                            }
                        }
                    }
                    // The package path is recorded before the failure check, so a failed item
                    // still appears in PackageNames.
                    string targetCarPath = string.Format(@"{0}.deploy\{0}.car", targetCarFile);
                    packageList.Add(new TaskItem(targetCarPath));
                    if (!success)
                        break;

                    Log.LogMessage(MessageImportance.High, "Created deployment package {0}", targetCarPath);
                }
            }
            PackageNames = packageList.ToArray();
            return success;
        }

        /// <summary>
        /// Rooted paths and UNC paths starting with two backslashes count as full; null or empty
        /// does not.
        /// </summary>
        private static bool IsFullPath(string path)
        {
            return !string.IsNullOrEmpty(path) && (path.StartsWith("\\\\") || Path.IsPathRooted(path));
        }

        /// <summary>
        /// Appends the formatted argument only when the property exists, is non-empty and is not
        /// the literal &lt;Empty&gt; in any case; foldCase lowercases the value first.
        /// </summary>
        private void AddArgument(StringBuilder args, Dictionary<string, string> serviceProperties, string propertyName, string arg, bool foldCase = false)
        {
            string val;
            if (serviceProperties.TryGetValue(propertyName, out val) && !string.IsNullOrEmpty(val) && !"<Empty>".Equals(val, StringComparison.OrdinalIgnoreCase))
            {
                if (foldCase)
                    val = val.ToLower();
                args.AppendFormat(arg, val);
            }
        }

        /// <summary>
        /// Same checks as AddArgument, but the value is passed through FileUtil.EnquoteFileName
        /// before formatting.
        /// </summary>
        private void AddFilenameArgument(StringBuilder args, Dictionary<string, string> serviceProperties, string propertyName, string arg)
        {
            string val;
            if (serviceProperties.TryGetValue(propertyName, out val) && !string.IsNullOrEmpty(val) && !"<Empty>".Equals(val, StringComparison.OrdinalIgnoreCase))
            {
                args.AppendFormat(arg, FileUtil.EnquoteFileName(val));
            }
        }

        protected override void UpdateStartInfoIfNecessary(ProcessStartInfo startInfo)
        {
            // set the working directory here - the working directory that we get in the Execute method
            // is the MSBuild working directory, which can be quite different
            startInfo.WorkingDirectory = WorkingDirectory;
        }
    }
}
