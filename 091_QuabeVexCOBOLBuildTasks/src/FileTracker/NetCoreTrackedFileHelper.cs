namespace QuabeVex.COBOL.BuildTasks.FileTracker
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Text;
    using Microsoft.Build.Framework;
    using QuabeVex.IDE.Util;

    internal static class NetCoreTrackedFileHelper
    {
        /// <summary>
        /// Constant CommentChar represents the comment character that can appear in a tracking log file.
        /// If a line in a tracking log file begins with CommentChar it is considered a comment that can
        /// be included for debugging purposes.  Comments are ignored to parsing and validity determination
        /// purposes.
        /// </summary>
        internal const char CommentChar = '#';

        internal const char RootingEntryChar = '^';

        internal const char RootingSeparatorChar = '|';

        internal const int DefaultFileStreamBufferSize = 4096;

        /// <summary>
        /// Constant RootingEntryChar represents the character that is used to designate a rooting entry
        /// in a dependency (tracking) log file.  The tracking file format indicates that the first entry
        /// in a dependency list is the "rooting target."  The rooting target is the (fully qualified)
        /// file path of the file that initiated the transaction that used the interceptor.  This
        /// generically is the "source" file for all intercepted file accesses, both inputs and outputs,
        /// that follow for as long as that rooting target is in-scope.  Rooting targets can go "out of
        /// scope" if another rooting target is encountered at some later time.  For example, in the case
        /// of the CL/LINK wrapper that the interceptor layer uses, when CL.EXE is shelled out as a child
        /// process of LINK.EXE a new rooting target will be created (the source file being compiled) and
        /// therefore the LINK.EXE target will cease being the current rooting target.  It is treated as
        /// being "out of scope" until control is returned back to LINK.EXE.
        /// </summary>
        internal static readonly string RootingEntry = new string(RootingEntryChar, 1);

        /// <summary>
        /// Constant RootingSeparatorChar represents the character that is used to separate distinct
        /// rooting markers.  Tracking logs can be generated from multiple toolset passes, each of which
        /// will be indexed by their rooting marker.  A complete dependency set is derived from multiple
        /// rooting marker sets by compositing ("joining") all of the dependency sets that any of the
        /// multiplke distinct rooting markers apply to.  Thus since a rooting marker is capable of serving
        /// as a mechanism by which tracking logs are indexed their must be a means of forming a composite
        /// rooting marker to represent a collection of sets.  The separator character represents the
        /// character that separates a composite set of rooting markers.  By applying the constant FileTracker.RootingEntryChar
        /// at the front of a composite rooting marker a composite rooting target is formed.
        /// </summary>
        internal static readonly string RootingSeparator = new string(RootingSeparatorChar, 1);

        /// <summary>
        /// Default encoding to be used for File System I/O operations
        /// </summary>
        internal static readonly Encoding DefaultEncoding = Encoding.GetEncoding(0);

        /// <summary>
        /// Windows compares file names case-insensitively and other platforms ordinally; every
        /// dictionary, set and prefix check here relies on this choice.
        /// </summary>
        internal static StringComparer FilenameComparer
        {
            get => ShouldCaseFoldToUpper() ? StringComparer.OrdinalIgnoreCase : StringComparer.Ordinal;
        }

        internal static StringComparison FilenameComparison
        {
            get => ShouldCaseFoldToUpper() ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
        }

        /// <summary>
        /// Several sources are sorted before being joined, so the same set in any order gives one
        /// marker, e.g. b.cbl and a.cbl become "/p/a.cbl|/p/b.cbl". An empty sources array makes
        /// First() throw InvalidOperationException.
        /// </summary>
        internal static string FormatRootingMarker(params ITaskItem[] sources)
        {
            var normalizedSources = new List<string>();
            foreach (var source in sources)
            {
                // Rooting markers are normalized: fully qualified and with consistent casing
                var item = NormalizePathWithCasing(source.ItemSpec);
                normalizedSources.Add(item);
            }
            if (normalizedSources.Count > 1)
            {
                normalizedSources.Sort();
                return string.Join(RootingSeparator, normalizedSources);
            }
            // A single source gives a marker with no separator.
            return normalizedSources.First();
        }

        /// <summary>
        /// An empty sequence returns false, because at least one item must exist.
        /// </summary>
        internal static bool AllItemsExist(IEnumerable<ITaskItem> taskItems)
        {
            // All items must exist and at least one must exist in order to return true
            var atLeastOneExists = false;
            var allExist = true;
            foreach (ITaskItem item in taskItems)
            {
                if (File.Exists(item.ItemSpec))
                {
                    atLeastOneExists = true;
                }
                else
                {
                    allExist = false;
                }
            }
            return atLeastOneExists && allExist;
        }

        internal static string NormalizePath(string path)
        {
            Guard.ArgumentNotNullOrEmptyString(path, nameof(path));
            return Path.GetFullPath(FixFilePath(path));
        }

        internal static string NormalizePathWithCasing(string path)
        {
            var fullPath = NormalizePath(path);
            var pathWithCasing = NormalizeCase(fullPath);
            return pathWithCasing;
        }

        internal static string NormalizeCase(string path)
        {
            // Upper-casing is done only on Windows, so markers written with different casing
            // collapse to one key there and stay distinct elsewhere.
            return ShouldCaseFoldToUpper() ? path.ToUpperInvariant() : path;
        }

        /// <summary>
        /// Where the separator is '/', backslashes become slashes, so "src\a.cbl" resolves as
        /// "src/a.cbl". On Windows the path is returned untouched.
        /// </summary>
        private static string FixFilePath(string path)
        {
            return string.IsNullOrEmpty(path) || Path.DirectorySeparatorChar == '\\' ? path : path.Replace('\\', '/');
        }

        private static bool ShouldCaseFoldToUpper()
        {
            var isWindows = RuntimeInformation.IsOSPlatform(OSPlatform.Windows);
            return isWindows;
        }

        /// <summary>
        /// The input must not be null, because FixFilePath returns null unchanged and Length would
        /// then throw. An empty string stays empty, and "/tmp" becomes "/tmp/".
        /// </summary>
        internal static string EnsureTrailingSlash(string fileSpec)
        {
            fileSpec = FixFilePath(fileSpec);
            var length = fileSpec.Length;
            if (length > 0)
            {
                var lastChar = fileSpec[length - 1];
                if (lastChar != Path.DirectorySeparatorChar && lastChar != Path.AltDirectorySeparatorChar)
                {
                    fileSpec += Path.DirectorySeparatorChar;
                }
            }
            return fileSpec;
        }

        /// <summary>
        /// Only one trailing separator is removed, so "a//" becomes "a/".
        /// </summary>
        internal static string EnsureNoTrailingSlash(string fileSpec)
        {
            fileSpec = FixFilePath(fileSpec);
            var length = fileSpec.Length;
            if (length > 0)
            {
                var lastChar = fileSpec[length - 1];
                if (lastChar == Path.DirectorySeparatorChar || lastChar == Path.AltDirectorySeparatorChar)
                {
                    fileSpec = fileSpec.Substring(0, length - 1);
                }
            }
            return fileSpec;
        }

        private static readonly string[] COBOL_OUTPUT_SEARCH_EXTENSIONS = { "idy", "int", "obj" };
        private static readonly string[] COBOL_BINARY_SEARCH_EXTENSIONS = { "dll", "exe" };
        private static readonly string[] COBOL_BINARY_EXTRA_EXTENSIONS = { "pdb" };

        /// <summary>
        /// Enumerates outputs in *.extraint, otherwise the source dir of source/objects folder 
        /// and writes a line per newly created tracking file
        /// </summary>
        internal static bool GenerateCobolTrackedOutputs(
            string sourcePath,
            string intermediateOutputPath,
            BuildInfo buildInfo,
            string tlogWritePath)
        {
            var outputsWereObserved = false;

            // Read results from %(_ExtraIntFilePath)
            var outputsWritten = new List<string>();

            // Gather the actual outputs that were created by checking the *.extraint file.
            if (File.Exists(buildInfo.ExtraIntFilePath))
            {
                // Encoding.Default is used here, with byte-order-mark detection on, rather than
                // DefaultEncoding. Blank lines are dropped.
                using (var extraIntFileReader = new StreamReader(
                    new FileStream(buildInfo.ExtraIntFilePath, FileMode.Open, FileAccess.Read, FileShare.Read,
                    DefaultFileStreamBufferSize, FileOptions.SequentialScan),
                    Encoding.Default,
                    true))
                {
                    string line;
                    while ((line = extraIntFileReader.ReadLine()) != null)
                    {
                        if (!string.IsNullOrEmpty(line))
                        {
                            outputsWritten.Add(line);
                        }
                    }
                }
            }
            else if (buildInfo.ManagedCode)
            {
                // Otherwise, for managed source pre-emptively determine output folder based on the known
                // build output scheme.
                var assemblyFileName = Path.GetFileName(buildInfo.AssemblyFullPath);
                if (!string.IsNullOrEmpty(assemblyFileName))
                {
                    outputsWritten.Add(Path.Combine(intermediateOutputPath, assemblyFileName));

                    // Check for .idy file that share name with the assembly (indicating an interface mapping file)
                    try
                    {
                        // For "app.dll" the pattern is "app.*.idy". If this throws, the list keeps
                        // only the assembly path.
                        var idyFiles = Directory.EnumerateFiles(intermediateOutputPath, 
                            $"{Path.GetFileNameWithoutExtension(assemblyFileName)}.*.idy",
                            SearchOption.TopDirectoryOnly);
                        
                        outputsWritten.AddRange(idyFiles);
                    }
                    catch (Exception)
                    {
                        // EnumerateFiles will throw DirectoryNotFoundException if the directory path is not valid
                    }
                }
            }

            // If no implicit outputs were actually found, fall back on automatically observing the .int
            // or the copied .cbl file as the output
            if (outputsWritten.Count == 0)
            {
                // This fallback keeps the source extension, e.g. "obj/a.cbl". The extension loop
                // below still replaces it with the COBOL output extensions.
                outputsWritten.Add(Path.Combine(
                    intermediateOutputPath,
                    Path.GetFileName(sourcePath)));
            }

            var normalisedOutputsWritten = new HashSet<string>(FilenameComparer);
            foreach (var output in outputsWritten)
            {
                // Relative entries resolve against the process current directory. The extension is
                // taken from the entry as listed.
                var normalized = Path.GetFullPath(output);
                var ext = Path.GetExtension(output)?.TrimStart('.') ?? string.Empty;
                // A non-binary candidate is never recorded under its own extension. "obj/a.cbl"
                // checks only obj/a.idy, obj/a.int and obj/a.obj.
                var extensions = COBOL_OUTPUT_SEARCH_EXTENSIONS;
                if (COBOL_BINARY_SEARCH_EXTENSIONS.Contains(ext, StringComparer.OrdinalIgnoreCase))
                {
                    // If the referenced output is an executable, then we should also find side effect
                    // artifacts like .pdbs as effects of the build that should be dependent upon the source.
                    // Given the uncertainty of what exactly might appear, go ahead and be greedy, adding
                    // extensions we know to be side effects just in the case that they happen to exist
                    // in a given build.
                    var otherCount = COBOL_BINARY_EXTRA_EXTENSIONS.Length;
                    // For "app.dll" this gives {"pdb", "dll"}, so app.pdb and app.dll are checked.
                    var compositeCount = otherCount + 1;
                    
                    var compositeExtensions = new string[compositeCount];
                    COBOL_BINARY_EXTRA_EXTENSIONS.CopyTo(compositeExtensions, 0);
                    compositeExtensions[compositeCount - 1] = ext;

                    extensions = compositeExtensions;
                }
                    
                foreach (var curExt in extensions)
                {
                    var associatedOutput = Path.ChangeExtension(normalized, curExt);
                    if (File.Exists(associatedOutput))
                    {
                        // The set removes duplicates when several candidates map to the same
                        // sibling file.
                        normalisedOutputsWritten.Add(associatedOutput);
                    }
                }
            }

            if (normalisedOutputsWritten.Count > 0)
            {
                outputsWereObserved = true;
                // Composite markers are kept, so an output equal to the source is still written.
                // Nothing is appended when no output exists, and false is returned.
                WriteDependencyTableEntry(tlogWritePath, sourcePath, normalisedOutputsWritten, true, DefaultEncoding);
            }

            return outputsWereObserved;
        }

        /// <summary>
        /// Null means the caller must rebuild. This happens when no marker can be formed, when the
        /// tlogs are flagged unavailable, or when any tlog cannot be opened or its reader returns
        /// false.
        /// </summary>
        internal static Dictionary<string, Dictionary<string, T>> ReadDependencyTable<T>(
            ITaskItem[] tlogFiles, bool tlogsAvailable, string currentProjectDirectory,
            Func<Dictionary<string, Dictionary<string, T>>, string, StreamReader, bool> fileReader)
        {
            var rootingMarker = GetRootingMarker(tlogFiles);
            if (string.IsNullOrEmpty(rootingMarker))
            {
                return null;
            }
            
            // Make sure currentProjectDirectory ends with a trailing slash
            currentProjectDirectory = EnsureTrailingSlash(currentProjectDirectory);

            if (!tlogsAvailable)
            {
                // If the tlogs are purportedly not available then we can conclude that the cache entry is stale
                NetCoreDependencyTableCache.RemoveCachedEntry(rootingMarker);
                return null;
            }

            var cacheEntry = NetCoreDependencyTableCache.GetCachedEntry(rootingMarker);
            if (cacheEntry != null)
            {
                // A hit returns the table cached for this marker without reading the files. If it
                // was cached with a different T, the cast yields null.
                return cacheEntry.DependencyTable as Dictionary<string, Dictionary<string, T>>;
            }
            
            // FilenameComparer decides by platform whether file names are compared case-independently
            var dependencySource = new Dictionary<string, Dictionary<string, T>>(FilenameComparer);
            var foundFileMissing = false;
            foreach (ITaskItem tlogFile in tlogFiles)
            {
                try
                {
                    using (var tlogFileReader = new StreamReader(
                        new FileStream(tlogFile.ItemSpec, FileMode.Open, FileAccess.Read, FileShare.Read,
                        DefaultFileStreamBufferSize, FileOptions.SequentialScan),
                        DefaultEncoding, true))
                    {
                        if (!fileReader(dependencySource, currentProjectDirectory, tlogFileReader))
                        {
                            // If no entries were put into the dependency list for whatever reason, treat as not
                            // found and thus a rebuild condition
                            foundFileMissing = true;
                        }
                    }
                }
                catch (Exception)
                {
                    // If any tlog files are missing then we'll have to create one from scratch.
                    foundFileMissing = true;
                }

                // So long as one of the required files was not found then a "dirty log table"
                // and rebuild is required.
                if (foundFileMissing)
                {
                    // The first failure stops the loop, and the part already parsed is discarded
                    // below.
                    break;
                }
            }

            if (foundFileMissing)
            {
                dependencySource = null;
                // The marker is uncached so a later read does not reuse a table known to be
                // incomplete.
                NetCoreDependencyTableCache.RemoveCachedEntry(rootingMarker);
            }
            else
            {
                NetCoreDependencyTableCache.AddCachedEntry(rootingMarker, tlogFiles, dependencySource);
            }

            return dependencySource;
        }

        /// <summary>
        /// A null or empty tlogFiles array is a no-op. A non-null array requires a non-null
        /// dependencyTable.
        /// </summary>
        internal static void SaveDependencyTable<T>(
            ITaskItem[] tlogFiles, Dictionary<string, Dictionary<string, T>> dependencyTable,
            bool maintainCompositeRootingMarkers, Encoding fileEncoding)
        {
            if (tlogFiles == null || tlogFiles.Length == 0)
            {
                return;
            }

            var rootingMarker = GetRootingMarker(tlogFiles);
            if (string.IsNullOrEmpty(rootingMarker))
            {
                return;
            }

            // The cache entry is dropped before rewriting, so the next read reparses the new
            // contents.
            NetCoreDependencyTableCache.RemoveCachedEntry(rootingMarker);

            // Preserve the first file and delete the rest to consolidate down to a single log
            var firstTlogFile = tlogFiles[0].ItemSpec;
            for (var i = 1; i < tlogFiles.Length; ++i)
            {
                // The extra logs are truncated, not deleted, so the item paths still exist; all
                // entries are written to the first file only.
                File.WriteAllText(tlogFiles[i].ItemSpec, string.Empty, fileEncoding);
            }
            
            var filenameComparison = FilenameComparison;
            using (var tlogFileWriter = new StreamWriter(
                new FileStream(firstTlogFile, FileMode.Create, FileAccess.Write, FileShare.Read,
                DefaultFileStreamBufferSize, FileOptions.SequentialScan), fileEncoding))
            {
                foreach (var rootEntry in dependencyTable.Keys)
                {
                    // If we are not supposed to maintain composite rooting markers but we have a rooting
                    // marker that is composite, then this entry should be skipped over in the tracking
                    // log file.
                    if (!maintainCompositeRootingMarkers && rootEntry.Contains(RootingSeparator))
                    {
                        continue;
                    }

                    var dependencies = dependencyTable[rootEntry];

                    // Write output entry using the ^ marker to indicate a rooting target
                    tlogFileWriter.WriteLine($"{RootingEntry}{rootEntry}");

                    // Each rooted output entry consists of a list of files that the rooting
                    // target output is dependent on.
                    foreach (var dependency in dependencies.Keys)
                    {
                        // If we are not supposed to maintain composite rooting markers but we have a rooting
                        // marker that is composite, then any input entries that are identical to
                        // that rooting marker need to be skipped.
                        if (maintainCompositeRootingMarkers || !rootEntry.Equals(dependency, filenameComparison))
                        {
                            tlogFileWriter.WriteLine(dependency);
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Write a rooting dependency table entry out to the specified tlog file.  This method assumes that
        /// read access from the tlog file is not desired and write access to the specified tlog file may be
        /// append only (i.e. clean may not be possible)
        /// </summary>
        internal static void WriteDependencyTableEntry(
            string tlogWritePath,
            string sourcePath,
            IEnumerable<string> outputPaths,
            bool maintainCompositeRootingMarkers,
            Encoding fileEncoding)
        {
            var filenameComparison = FilenameComparison;
            using (var tlogFileWriter = new StreamWriter(
                new FileStream(tlogWritePath, FileMode.Append, FileAccess.Write, FileShare.Read,
                DefaultFileStreamBufferSize, FileOptions.SequentialScan),
                fileEncoding))
            {
                // The source and the outputs are normalized the same way, so the equality test
                // below compares like with like.
                var normalizedSourceFileName = NormalizePathWithCasing(sourcePath);
                tlogFileWriter.WriteLine($"{RootingEntry}{normalizedSourceFileName}");
                foreach (var outputPath in outputPaths)
                {
                    var normalizedOutputName = NormalizePathWithCasing(outputPath);
                                        
                    // If we aren't supposed to maintain composite rooting markers and the rooting target
                    // also exists as an input entry then it is skipped over rather than written as a
                    // potentially conflicting entry.
                    if (maintainCompositeRootingMarkers || !normalizedSourceFileName.Equals(normalizedOutputName, filenameComparison))
                    {
                        tlogFileWriter.WriteLine(normalizedOutputName);
                    }
                }
            }
        }

        /// <summary>
        /// Function to determine whether the specified file is formatted to be under the specified
        /// path and thereby considered excluded from dependency analysis.
        /// </summary>
        internal static bool FileIsUnderPath(string fileName, string path)
        {
            path = EnsureTrailingSlash(path);
            // Only the first path.Length characters are compared. The added slash keeps "/tmp2/x"
            // from matching "/tmp".
            return String.Compare(fileName, 0, path, 0, path.Length, FilenameComparison) == 0;
        }

        /// <summary>
        /// Function to determine whether the specified file should be automatically excluded from
        /// dependency analysis because it is in a folder considered to always be excluded from
        /// dependency analysis.
        /// </summary>
        internal static bool FileIsExcludedFromDependencies(string fileName)
        {
            // If the path of the file starts with the temporary path it is always to be excluded
            // from dependency analysis for tracking purposes.  Files located underneath the temp
            // path are there for temporary purposes only and should never factor into build consistent
            // actions of tracking in such a way that changes to them would result in rebuilds.
            return FileIsUnderPath(fileName, s_tempPath);
        }

        /// <summary>
        /// An ArgumentException while forming the marker becomes null. Read then returns null and
        /// Save writes nothing.
        /// </summary>
        private static string GetRootingMarker(ITaskItem[] tlogFiles)
        {
            try
            {
                return NetCoreDependencyTableCache.FormatNormalizedTlogRootingMarker(tlogFiles);
            }
            catch (ArgumentException)
            {
                return null;
            }
        }

        /// <summary>
        /// This is read once when the type initializes, so a later change to the temp directory is
        /// not seen.
        /// </summary>
        private static readonly string s_tempPath = EnsureTrailingSlash(Path.GetTempPath());
    }
}
