/*
 * Works out which sources must be recompiled from the read tlogs, which record the files each
 * source's compilation read. The constructor fills DependencyTable through the shared table
 * reader, using ReadTlog as the per-file parser. If that reader gives no table, every source is
 * reported as needing compilation. Otherwise, NeedsCompilation compares the table entries with the
 * outputs' timestamps. The outputs come either from an ITrackedOutputFiles, asked per source, or
 * from a fixed list of output items. The Remove methods and SaveTlog then edit DependencyTable and
 * write it back.
 */
namespace QuabeVex.COBOL.BuildTasks.FileTracker
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Microsoft.Build.Framework;

    /// <summary>
    /// The files that each source's compilation read, from read tlogs: a "^source" line followed by
    /// the files read. A source needs compiling when it has no entry, when one of its outputs is
    /// missing, or when a file that it read is newer than its oldest output.
    /// </summary>
    internal class NetCoreTrackedInputFiles : ITrackedInputFiles
    {
        /// <summary>
        /// Read tlogs, used both for loading and for SaveTlog, so saving writes back to the files
        /// that were read.
        /// </summary>
        private readonly ITaskItem[] _tlogFiles;
        private readonly ITaskItem[] _sourceFiles;
        /// <summary>
        /// Excluded paths are normalized here, once, rather than on every check. They must be set
        /// before the table is read, because ReadTlog calls FileIsExcludedFromDependencyCheck while
        /// the constructor runs.
        /// </summary>
        private readonly string[] _excludedInputPaths;
        /// <summary>
        /// Only one of _outputs and _outputItems is set, depending on the constructor. _outputs is
        /// asked per source; _outputItems is the same list for every source.
        /// </summary>
        private readonly ITrackedOutputFiles _outputs;
        private readonly ITaskItem[] _outputItems;
        private readonly bool _hideMissingFiles;
        /// <summary>
        /// False when the reader gave no table. ComputeSourcesNeedingCompilation then returns every
        /// source unchecked.
        /// </summary>
        private readonly bool _tlogsRead;

        /// <param name="useMinimalRebuildOptimization">Taken for the callers' form; every caller passes false.</param>
        /// <param name="hideMissingFiles">A file that was read and no longer exists does not make its source out of date.</param>
        public NetCoreTrackedInputFiles(ITaskItem[] tlogFiles, ITaskItem[] sourceFiles, ITrackedOutputFiles outputs, bool useMinimalRebuildOptimization, bool hideMissingFiles)
            : this(tlogFiles, sourceFiles, null, outputs, null, hideMissingFiles)
        {
        }

        /// <summary>
        /// Takes the outputs as plain items, so every source is checked against the same output
        /// list.
        /// </summary>
        public NetCoreTrackedInputFiles(ITask ownerTask, ITaskItem[] tlogFiles, ITaskItem[] sourceFiles, ITaskItem[] excludedInputPaths, ITaskItem[] outputs, bool useMinimalRebuildOptimization, bool hideMissingFiles)
            : this(tlogFiles, sourceFiles, excludedInputPaths, null, outputs, hideMissingFiles)
        {
        }

        /// <summary>
        /// Wraps the single source in a one-item array and reads its outputs from the tracked
        /// output files.
        /// </summary>
        public NetCoreTrackedInputFiles(ITask ownerTask, ITaskItem[] tlogFiles, ITaskItem sourceFile, ITaskItem[] excludedInputPaths, ITrackedOutputFiles outputs, bool useMinimalRebuildOptimization, bool hideMissingFiles)
            : this(tlogFiles, new[] { sourceFile }, excludedInputPaths, outputs, null, hideMissingFiles)
        {
        }

        private NetCoreTrackedInputFiles(ITaskItem[] tlogFiles, ITaskItem[] sourceFiles, ITaskItem[] excludedInputPaths, ITrackedOutputFiles outputs, ITaskItem[] outputItems, bool hideMissingFiles)
        {
            _tlogFiles = tlogFiles ?? new ITaskItem[0];
            _sourceFiles = sourceFiles;
            // A null list means no excluded paths.
            _excludedInputPaths = (excludedInputPaths ?? new ITaskItem[0]).Select(p => NetCoreTrackedFileHelper.NormalizePath(p.ItemSpec)).ToArray();
            _outputs = outputs;
            _outputItems = outputItems;
            _hideMissingFiles = hideMissingFiles;
            // ReadTlog is passed as the parser for each tlog. Relative file lines are resolved
            // against the current directory. The existence check on all tlogs is passed along to
            // the reader.
            var table = NetCoreTrackedFileHelper.ReadDependencyTable<string>(_tlogFiles,
                            NetCoreTrackedFileHelper.AllItemsExist(_tlogFiles), Directory.GetCurrentDirectory(), ReadTlog);
            _tlogsRead = table != null;
            // Falls back to an empty table with the filename comparer, so lookups and removals
            // still work after a failed read.
            DependencyTable = table ?? new Dictionary<string, Dictionary<string, string>>(NetCoreTrackedFileHelper.FilenameComparer);
        }

        public Dictionary<string, Dictionary<string, string>> DependencyTable { get; }

        /// <summary>
        /// Keeps the sources' order, and drops each source whose entry and outputs are still
        /// current.
        /// </summary>
        public ITaskItem[] ComputeSourcesNeedingCompilation()
        {
            if (!_tlogsRead)
            {
                return _sourceFiles;
            }
            return _sourceFiles.Where(NeedsCompilation).ToArray();
        }

        private bool NeedsCompilation(ITaskItem source)
        {
            // Outputs come from the tracked outputs for this source when those were given,
            // otherwise from the fixed output list.
            ITaskItem[] outputs = _outputs != null ? _outputs.OutputsForSource(source) : _outputItems;
            Dictionary<string, string> inputs;
            // A source is stale with no outputs, with any output missing, or with no entry under
            // its rooting marker; timestamps are only compared once all of these hold.
            if (outputs == null || outputs.Length == 0 || outputs.Any(o => !File.Exists(o.ItemSpec)) ||
                !DependencyTable.TryGetValue(NetCoreTrackedFileHelper.FormatRootingMarker(source), out inputs))
            {
                return true;
            }

            // The oldest output is the reference time. For example, with outputs written at 10:00
            // and 10:05, an input written at 10:02 makes the source stale, because the 10:00
            // output predates it.
            DateTime oldestOutput = outputs.Min(o => File.GetLastWriteTimeUtc(o.ItemSpec));
            // The source file itself is checked along with its recorded inputs, so editing the
            // source alone also triggers a recompile.
            foreach (string input in inputs.Keys.Concat(new[] { NetCoreTrackedFileHelper.NormalizePath(source.ItemSpec) }))
            {
                if (!File.Exists(input))
                {
                    // With hideMissingFiles set, a missing input is skipped rather than forcing a
                    // rebuild.
                    if (!_hideMissingFiles)
                    {
                        return true;
                    }
                }
                else if (File.GetLastWriteTimeUtc(input) > oldestOutput)
                {
                    return true;
                }
            }
            return false;
        }

        public bool FileIsExcludedFromDependencyCheck(string fileName)
        {
            // A file is excluded when the helper's own rule excludes it, when it equals an
            // excluded path, or when it lies under one.
            return NetCoreTrackedFileHelper.FileIsExcludedFromDependencies(fileName) ||
                   _excludedInputPaths.Any(path => string.Equals(fileName, path, NetCoreTrackedFileHelper.FilenameComparison) ||
                                                   NetCoreTrackedFileHelper.FileIsUnderPath(fileName, path));
        }

        public void SaveTlog()
        {
            NetCoreTrackedFileHelper.SaveDependencyTable(_tlogFiles, DependencyTable, true, NetCoreTrackedFileHelper.DefaultEncoding);
        }

        public void RemoveEntriesForSource(ITaskItem[] source)
        {
            // The sources are joined into one rooting marker and then split back into a set of
            // single-source names. IsRootedIn then tests each table key against that set.
            var markers = new HashSet<string>(NetCoreTrackedFileHelper.FormatRootingMarker(source).Split(NetCoreTrackedFileHelper.RootingSeparatorChar),
                                              NetCoreTrackedFileHelper.FilenameComparer);
            // The keys are copied into a list first, because removing from a dictionary while
            // enumerating its keys would throw. A composite key is removed only when every part is
            // among the given sources: given A and B, the key A+B goes but A+C stays.
            foreach (string key in DependencyTable.Keys.Where(k => NetCoreTrackedOutputFiles.IsRootedIn(k, markers)).ToList())
            {
                DependencyTable.Remove(key);
            }
        }

        public void RemoveDependencyFromEntry(ITaskItem source, ITaskItem dependencyToRemove)
        {
            Dictionary<string, string> inputs;
            if (DependencyTable.TryGetValue(NetCoreTrackedFileHelper.FormatRootingMarker(source), out inputs))
            {
                // The dependency is looked up by its normalized, case-adjusted path. If the source
                // has no entry, nothing changes.
                inputs.Remove(NetCoreTrackedFileHelper.NormalizePathWithCasing(dependencyToRemove.ItemSpec));
            }
        }

        public void RemoveDependenciesFromEntryIfMissing(ITaskItem source)
        {
            Dictionary<string, string> inputs;
            if (DependencyTable.TryGetValue(NetCoreTrackedFileHelper.FormatRootingMarker(source), out inputs))
            {
                // Snapshots the missing inputs before removing them, for the same enumeration
                // reason as above.
                foreach (string missing in inputs.Keys.Where(input => !File.Exists(input)).ToList())
                {
                    inputs.Remove(missing);
                }
            }
        }

        /// <summary>
        /// Reads one read tlog into the table, leaving out the excluded files; a file line before
        /// any "^" line makes it invalid.
        /// </summary>
        private bool ReadTlog(Dictionary<string, Dictionary<string, string>> table, string projectDirectory, StreamReader reader)
        {
            // Null until the first "^" line, so a file line with no owning source can be detected.
            Dictionary<string, string> inputs = null;
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                // Blank lines and comment lines are skipped.
                if (line.Length == 0 || line[0] == NetCoreTrackedFileHelper.CommentChar)
                {
                    continue;
                }
                if (line[0] == NetCoreTrackedFileHelper.RootingEntryChar)
                {
                    string root = line.Substring(1);
                    // A source that already has an entry, from this tlog or an earlier one, gets
                    // more inputs added to that entry rather than a new one.
                    if (!table.TryGetValue(root, out inputs))
                    {
                        inputs = new Dictionary<string, string>(NetCoreTrackedFileHelper.FilenameComparer);
                        table[root] = inputs;
                    }
                    continue;
                }
                if (inputs == null)
                {
                    // A file line before any source line makes the whole tlog invalid.
                    return false;
                }
                // Relative lines are resolved against the project directory. For example, a line
                // "a.cpy" under "^X" becomes the project directory plus "a.cpy" in X's entry.
                string input = Path.IsPathRooted(line) ? line : Path.Combine(projectDirectory, line);
                if (!FileIsExcludedFromDependencyCheck(input))
                {
                    // The dictionary key is the path itself, so a file listed twice for one source
                    // is stored once.
                    inputs[input] = input;
                }
            }
            return true;
        }
    }
}
