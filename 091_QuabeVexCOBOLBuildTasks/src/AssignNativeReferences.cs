using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.Build.Framework;
using Microsoft.Build.Utilities;
using System.IO;

namespace QuabeVex.COBOL.BuildTasks
{
    /// <summary>
    /// Resolves native (pinvoke) references and collects the files to copy locally.
    /// </summary>
    public class AssignNativeReferences : BaseTask
    {
        /// <summary>
        /// The native libs to refer for the task.
        /// </summary>
        [Required]
        public ITaskItem[] PInvokeReferences
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the resolved pinvoke references.
        /// </summary>
        [Output]
        public ITaskItem[] ResolvedPInvokeReferences
        {
            get;
            set;
        }

        /// <summary>
        /// Gets list of copy local files used in pinvoke .
        /// </summary>
        [Output]
        public ITaskItem[] CopyLocalFiles
        {
            get;
            set;
        }

        /// <summary>
        /// When overridden in a derived class, executes the task.
        /// </summary>
        /// <returns>
        /// true if the task successfully executed; otherwise, false.
        /// </returns>
        public override bool Execute()
        {
            var copyLocalFiles = new ArrayList();

            // One resolved item is produced per input, at the same index, whether or not it was
            // found.
            ResolvedPInvokeReferences = new ITaskItem[PInvokeReferences.Length];
            for (int i = 0; i < PInvokeReferences.Length; i++)
            {
                var p = PInvokeReferences[i];
                string filename = p.GetMetadata("HintPath");
                // HintPath wins over the item spec when both are present.
                if (String.IsNullOrEmpty(filename))
                {
                    filename = p.ItemSpec; // fallback
                }
                
                // Private==true, if absent default is true.
                var privateLocal = p.GetMetadata("Private");
                // Private defaults to true, so a reference is copied locally unless Private is set
                // to an explicit false. An unparsable value such as "yes" makes TryParse write
                // false, so it also turns copying off.
                bool falseOnError = true;
                if (!String.IsNullOrEmpty(privateLocal))
                {
                    Boolean.TryParse(privateLocal, out falseOnError);
                }

                if (falseOnError)
                {
                    // The copy-local item is created here; its spec is set to the path found by the
                    // search below.
                    var itemToAdd = new TaskItem(filename, p.CloneCustomMetadata());
                    copyLocalFiles.Add(itemToAdd);
                }

                var foundInPath = false;
                var kvMap = p.CloneCustomMetadata();
                var resolvedPath = string.Empty;
                if (File.Exists(filename))
                {
                    resolvedPath = filename;
                }
                else
                {
                    var fullPath = p.GetMetadata("FullPath");
                    // A bare name such as "mylib" is tried as "mylib.dll".
                    if (!Path.HasExtension(fullPath))
                    {
                        fullPath = Path.ChangeExtension(fullPath, "dll");
                    }
                    if (File.Exists(fullPath))
                    {
                        resolvedPath = fullPath;
                    }
                    else
                    {
                        //Not found. Search in PATH env. variable.
                        var fileName = Path.GetFileName(fullPath);
                        var pathEnvVar = Environment.GetEnvironmentVariable("PATH");
                        // Quotes are stripped so that quoted PATH entries combine into valid
                        // paths. This throws if PATH is unset.
                        pathEnvVar = pathEnvVar.Replace("\"", string.Empty);
                        // Only ';' is treated as the PATH separator.
                        var searchPaths = pathEnvVar.Split(';');
                        foreach (var searchPath in searchPaths)
                        {
                            var fullPath1 = Path.Combine(searchPath, fileName);
                            if (File.Exists(fullPath1))
                            {
                                resolvedPath = fullPath1;
                                foundInPath = true;
                                break;
                            }
                        }
                        if (!foundInPath)
                        {
                            // When nothing is found, the reference falls back to its unresolved
                            // name and only a warning is logged, so the build continues.
                            resolvedPath = filename;
                            Log.LogWarningFromResources("FailedToResolvePinvokeReference", filename);
                        }
                    }
                }
                // no need to have any timestamp etc differences. it is generated in each build covering all pinvoke references.
                if (!String.IsNullOrEmpty(resolvedPath))
                {
                    kvMap["FullPath"] = resolvedPath;
                    if (foundInPath)
                    {
                        // HintPath is rewritten only for PATH hits, so later steps point at the
                        // located copy.
                        kvMap["HintPath"] = resolvedPath;
                    }
                }
                var copyLocalTempItem = new TaskItem(resolvedPath, kvMap);
                ResolvedPInvokeReferences[i] = copyLocalTempItem;
                if (falseOnError)
                {
                    ((ITaskItem)copyLocalFiles[copyLocalFiles.Count - 1]).ItemSpec = resolvedPath;
                }
            }
            CopyLocalFiles = new ITaskItem[copyLocalFiles.Count];
            copyLocalFiles.CopyTo(CopyLocalFiles,0);
            // Always succeeds; resolution failures surface only as warnings.
            return true;
        }
    }
}
