/*
 * Keeps, per source rooting marker, the outputs its compilation wrote along with their last-write
 * times, loaded from write tlogs and saved back to them. The constructor reads the tlogs through
 * the shared table reader, using the static ReadTlog, or starts with an empty table.
 * OutputsForSource and OutputsForNonCompositeSource answer queries by matching entry keys through
 * IsRootedIn. The input tracker uses OutputsForSource for its timestamp check and IsRootedIn for
 * its own removals. The AddComputed methods add entries, the Remove methods drop them, and
 * SaveTlog writes the table back.
 */
namespace QuabeVex.COBOL.BuildTasks.FileTracker
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Microsoft.Build.Framework;
    using Microsoft.Build.Utilities;

    /// <summary>
    /// The outputs written for each source, read from and saved to write tlogs: a "^source" line
    /// followed by the outputs that the source's compilation wrote.
    /// </summary>
    internal class NetCoreTrackedOutputFiles : ITrackedOutputFiles
    {
        private readonly ITaskItem[] _tlogFiles;
        private readonly bool _hideMissingFiles;

        /// <summary>
        /// No owner task, and missing outputs are still reported.
        /// </summary>
        public NetCoreTrackedOutputFiles(ITaskItem[] tlogFiles) : this(null, tlogFiles, false)
        {
        }

        /// <param name="hideMissingFiles">Outputs that no longer exist are left out of the answers.</param>
        public NetCoreTrackedOutputFiles(ITask ownerTask, ITaskItem[] tlogFiles, bool hideMissingFiles)
        {
            _tlogFiles = tlogFiles ?? new ITaskItem[0];
            _hideMissingFiles = hideMissingFiles;
            // When the reader gives no table, an empty one with the filename comparer is used
            // instead.
            DependencyTable = NetCoreTrackedFileHelper.ReadDependencyTable<DateTime>(_tlogFiles,
                                  NetCoreTrackedFileHelper.AllItemsExist(_tlogFiles), Directory.GetCurrentDirectory(), ReadTlog)
                              ?? new Dictionary<string, Dictionary<string, DateTime>>(NetCoreTrackedFileHelper.FilenameComparer);
        }

        public Dictionary<string, Dictionary<string, DateTime>> DependencyTable { get; }

        /// <summary>
        /// The outputs of every entry rooted in the given sources, or null when none is recorded.
        /// </summary>
        public ITaskItem[] OutputsForSource(params ITaskItem[] sources)
        {
            // The given sources are split into single-source names, so composite table keys can be
            // matched part by part.
            var markers = new HashSet<string>(NetCoreTrackedFileHelper.FormatRootingMarker(sources).Split(NetCoreTrackedFileHelper.RootingSeparatorChar),
                                              NetCoreTrackedFileHelper.FilenameComparer);
            var outputs = new Dictionary<string, ITaskItem>(NetCoreTrackedFileHelper.FilenameComparer);
            bool found = false;
            // An entry counts only when every part of its key is among the given sources.
            // OutputsForSource(A) therefore leaves out the outputs of an A+B entry.
            foreach (var entry in DependencyTable.Where(e => IsRootedIn(e.Key, markers)))
            {
                // Set on any matching entry, even when hideMissingFiles filters out all of its
                // outputs. The result is then an empty array rather than null.
                found = true;
                foreach (string output in entry.Value.Keys.Where(o => !_hideMissingFiles || File.Exists(o)))
                {
                    // Keyed by path, so an output recorded under several matching entries appears
                    // once.
                    outputs[output] = new TaskItem(output);
                }
            }
            return found ? outputs.Values.ToArray() : null;
        }

        public ITaskItem[] OutputsForNonCompositeSource(ITaskItem[] sourceFiles)
        {
            // Each source is asked alone, so entries that combine several of the given sources
            // never match. Sources with no entry are dropped. Null comes back only when none of
            // the sources has an entry, and an output shared by two sources appears twice.
            var outputs = sourceFiles.Select(source => OutputsForSource(source)).Where(o => o != null).ToList();
            return outputs.Count == 0 ? null : outputs.SelectMany(o => o).ToArray();
        }

        public void AddComputedOutputForSourceRoot(string sourceKey, string computedOutput)
        {
            Dictionary<string, DateTime> outputs;
            // Creates the entry for an unseen source key.
            if (!DependencyTable.TryGetValue(sourceKey, out outputs))
            {
                outputs = new Dictionary<string, DateTime>(NetCoreTrackedFileHelper.FilenameComparer);
                DependencyTable[sourceKey] = outputs;
            }
            string output = NetCoreTrackedFileHelper.NormalizePathWithCasing(computedOutput);
            // An output that does not exist yet is stamped DateTime.MinValue.
            outputs[output] = File.Exists(output) ? File.GetLastWriteTimeUtc(output) : DateTime.MinValue;
        }

        public void AddComputedOutputsForSourceRoot(string sourceKey, ITaskItem[] computedOutputs)
        {
            foreach (ITaskItem output in computedOutputs)
            {
                AddComputedOutputForSourceRoot(sourceKey, output.ItemSpec);
            }
        }

        public void SaveTlog()
        {
            NetCoreTrackedFileHelper.SaveDependencyTable(_tlogFiles, DependencyTable, true, NetCoreTrackedFileHelper.DefaultEncoding);
        }

        public void RemoveEntriesForSource(ITaskItem[] source)
        {
            var markers = new HashSet<string>(NetCoreTrackedFileHelper.FormatRootingMarker(source).Split(NetCoreTrackedFileHelper.RootingSeparatorChar),
                                              NetCoreTrackedFileHelper.FilenameComparer);
            foreach (string key in DependencyTable.Keys.Where(k => IsRootedIn(k, markers)).ToList())
            {
                DependencyTable.Remove(key);
            }
        }

        public void RemoveDependencyFromEntry(ITaskItem source, ITaskItem dependencyToRemove)
        {
            Dictionary<string, DateTime> outputs;
            if (DependencyTable.TryGetValue(NetCoreTrackedFileHelper.FormatRootingMarker(source), out outputs))
            {
                outputs.Remove(NetCoreTrackedFileHelper.NormalizePathWithCasing(dependencyToRemove.ItemSpec));
            }
        }

        /// <summary>
        /// True when every source of a (composite) rooting marker is one of the given sources.
        /// </summary>
        internal static bool IsRootedIn(string rootingMarker, HashSet<string> sources)
        {
            // Every part of the marker must be in the set. For example, "A+B" is rooted in {A, B,
            // C} but not in {A}.
            return rootingMarker.Split(NetCoreTrackedFileHelper.RootingSeparatorChar).All(sources.Contains);
        }

        /// <summary>
        /// Reads one write tlog into the table; a file line before any "^" line makes it invalid.
        /// </summary>
        private static bool ReadTlog(Dictionary<string, Dictionary<string, DateTime>> table, string projectDirectory, StreamReader reader)
        {
            // Null until the first "^" line, so a file line with no owning source makes the tlog
            // invalid.
            Dictionary<string, DateTime> outputs = null;
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                if (line.Length == 0 || line[0] == NetCoreTrackedFileHelper.CommentChar)
                {
                    continue;
                }
                if (line[0] == NetCoreTrackedFileHelper.RootingEntryChar)
                {
                    string root = line.Substring(1);
                    // A repeated source line adds to the existing entry, including an entry from
                    // an earlier tlog.
                    if (!table.TryGetValue(root, out outputs))
                    {
                        outputs = new Dictionary<string, DateTime>(NetCoreTrackedFileHelper.FilenameComparer);
                        table[root] = outputs;
                    }
                    continue;
                }
                if (outputs == null)
                {
                    return false;
                }
                string output = Path.IsPathRooted(line) ? line : Path.Combine(projectDirectory, line);
                // Each output is stamped with its current write time, or DateTime.MinValue when it
                // is missing; a repeated line overwrites the stamp.
                outputs[output] = File.Exists(output) ? File.GetLastWriteTimeUtc(output) : DateTime.MinValue;
            }
            return true;
        }
    }
}
