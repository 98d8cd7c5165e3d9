using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

using Microsoft.Build.Framework;
using Microsoft.Build.Utilities;
using QuabeVex.COBOL.BuildTasks.FileTracker;
using QuabeVex.IDE.Util;

namespace QuabeVex.COBOL.BuildTasks
{
    /// <summary>
    /// Holds one options string per rooted source path, loaded lazily from the tlog or built by
    /// Create, and written back by Save.
    /// </summary>
    public class TrackedBuildOptions
    {
        private readonly string _commandTlog;
        private readonly string _trackerLogDirectory;
        private readonly TaskLoggingHelper _log;
        private ConcurrentDictionary<string, string> _buildOptions;
        private bool _buildOptionsChanged;

        private readonly object _buildOptionsCreationLock = new object();

        private string CommandTlogFile
        {
            get
            {
                return Path.Combine(_trackerLogDirectory, _commandTlog);
            }
        }

        public TrackedBuildOptions(string commandTlog, string trackerLogDirectory, TaskLoggingHelper log)
        {
            Guard.ArgumentNotNullOrEmptyString(commandTlog, nameof(commandTlog));
            Guard.ArgumentNotNullOrEmptyString(trackerLogDirectory, nameof(trackerLogDirectory));
            Guard.ArgumentNotNull(log, nameof(log));

            _commandTlog = commandTlog;
            _trackerLogDirectory = trackerLogDirectory;
            _log = log;
        }

        /// <summary>
        /// Reads the commandTlog file and converts each record to a <see cref="BuildOption"/>
        /// </summary>
        /// <returns>Collection of <see cref="BuildOption"/> structs</returns>
        private static ICollection<BuildOption> ReadFile(string commandTlogFile)
        {
            var records = new List<BuildOption>();
            if (!File.Exists(commandTlogFile))
            {
                return records;
            }

            using (StreamReader reader = new StreamReader(commandTlogFile))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    // Lines starting with "^" are the source files
                    if (line.StartsWith("^"))
                    {
                        string source = line.Substring(1);
                        // The next line is the options used to build the file
                        string options = reader.ReadLine();

                        // A source line followed by an empty line or end of file is skipped, so
                        // that source is treated as having no recorded options.
                        if (!string.IsNullOrEmpty(options))
                        {
                            records.Add(new BuildOption(source, options));
                        }
                    }
                }
            }
            return records;
        }

        /// <summary>
        /// Loads the <c>_buildOptions</c> from <see cref="CommandTlogFile"/>
        /// </summary>
        private void Load()
        {
            // The null check sits inside the lock so concurrent callers load the file at most
            // once; a dictionary already built by Create is kept.
            lock (_buildOptionsCreationLock)
            {
                if (_buildOptions != null)
                {
                    return;
                }

                var buildOpts = new ConcurrentDictionary<string, string>();

                ICollection<BuildOption> lines = ReadFile(CommandTlogFile);

                foreach (BuildOption bo in lines)
                {
                    // Later records for the same path replace earlier ones.
                    buildOpts[bo.FilePath] = bo.Directives;
                }

                _buildOptions = buildOpts;
            }
        }

        /// <summary>
        /// Creates the internal <c>_buildOptions</c> object from <paramref name="sources"/> and <see cref="CommandTlogFile"/>
        /// </summary>
        public void Create(ITaskItem[] sources)
        {
            lock (_buildOptionsCreationLock)
            {
                var buildOpts = new ConcurrentDictionary<string, string>();
                foreach (var src in sources)
                {
                    // Every current source is seeded with an empty string, so a source absent from
                    // the log still gets a record, and log entries for sources not in this set are
                    // dropped below.
                    buildOpts[FileTrackerProvider.GetTracker().FormatRootingMarker(src)] = string.Empty;
                }

                ICollection<BuildOption> lines = ReadFile(CommandTlogFile);

                foreach (var line in lines)
                {
                    // Only keys seeded from sources are filled in; a repeated file path in the log
                    // overwrites the earlier value, so the last record wins.
                    if (buildOpts.ContainsKey(line.FilePath))
                    {
                        buildOpts[line.FilePath] = line.Directives;
                    }
                }

                _buildOptions = buildOpts;
            }
        }

        public bool HaveOptionsChanged(ITaskItem source, string options)
        {
            // With no log file every source counts as changed, and _buildOptions stays null so the
            // next call checks again.
            if (_buildOptions == null)
            {
                var logPath = Path.Combine(_trackerLogDirectory, _commandTlog);
                if (!File.Exists(logPath))
                {
                    _log.LogMessageFromResources(MessageImportance.Low, "BuildRequiredOptionsMissing", source.ItemSpec);
                    return true;
                }

                Load();
            }

            if (_buildOptions.TryGetValue(FileTrackerProvider.GetTracker().FormatRootingMarker(source), out string prevOptions))
            {
                // Both sides are normalised identically before comparing, so dropping
                // EAGEN/EAGENXML2 directives (with one trailing whitespace and line break) means a
                // change in their quoted values alone never forces a rebuild.
                prevOptions = Regex.Replace(prevOptions, "(EAGEN|EAGENXML2)\\(\"(.)*?\"\\)(\\s){0,1}(\n|\r|\r\n)?", string.Empty, RegexOptions.IgnoreCase);
                options = Regex.Replace(options, "(EAGEN|EAGENXML2)\\(\"(.)*?\"\\)(\\s){0,1}(\n|\r|\r\n)?", string.Empty, RegexOptions.IgnoreCase);
                // Removes int, gnt, obj and cobidy followed by a quoted value, so a different
                // output location on its own does not count as an options change.
                prevOptions = Regex.Replace(prevOptions, "(int|gnt|obj|cobidy)(\\\"(.*?)\\\")", string.Empty, RegexOptions.IgnoreCase);
                options = Regex.Replace(options, "(int|gnt|obj|cobidy)(\\\"(.*?)\\\")", string.Empty, RegexOptions.IgnoreCase);
                // The noanim option does not need to force a build if the source did not use anim previously
                if (!Regex.IsMatch(prevOptions, "(anim|noanim)", RegexOptions.IgnoreCase))
                {
                    options = Regex.Replace(options, "noanim ", string.Empty, RegexOptions.IgnoreCase);
                }
                // The osext option does not impact the detect of a file change
                prevOptions = prevOptions.Replace("osext() ", string.Empty);
                options = options.Replace("osext() ", string.Empty);

                if (prevOptions == options)
                {
                    return false;
                }
            }

            // Reached both when the options differ and when the source has no recorded entry; in
            // the latter case prevOptions is null.
            _log.LogMessage(MessageImportance.Low, "BuildOptions for {0} changed:\nOriginal: {1}\n Current: {2}", source.ItemSpec, prevOptions, options);
            _log.LogMessageFromResources(MessageImportance.Low, "BuildRequiredOptionsChanged", source.ItemSpec);
            return true;
        }

        public void Update(ITaskItem source, string options)
        {
            if (_buildOptions == null)
            {
                Load();
            }

            // An element in source can be a duplicate value, as it represents the full path of a source
            // and SourceDependency, which is a dependency of the source file (e.g. an RDO or sibling COBOL source file)
            // SourceDependency items have a SourceFile metadata that references the source.
            // Therefor we should add or update the source, but not the SourceDependency
            var formatSource = FileTrackerProvider.GetTracker().FormatRootingMarker(source);
            // An unchanged value leaves _buildOptionsChanged untouched, so Save skips rewriting
            // the log when nothing differs.
            if (_buildOptions.TryGetValue(formatSource, out string existingOptions) && existingOptions == options)
            {
                return;
            }

            _buildOptionsChanged = true;
            _buildOptions[formatSource] = options;
        }

        public void Save()
        {
            // Nothing is written unless Update recorded a difference, and an empty record never
            // replaces an existing log.
            if (!_buildOptionsChanged || _buildOptions == null || _buildOptions.Count == 0)
            {
                return;
            }

            Debug.Assert(_trackerLogDirectory != null, "_trackerLogDirectory is null");

            // The .tlog may not exist side, since it will have been written
            // to an "intermediate" directory
            if (!Directory.Exists(_trackerLogDirectory))
            {
                Directory.CreateDirectory(_trackerLogDirectory);
            }

            var writePath = Path.Combine(_trackerLogDirectory, _commandTlog);
            // CreateText truncates the file, so the whole dictionary is rewritten in the "^path"
            // then options line format that ReadFile expects.
            using (StreamWriter writer = File.CreateText(writePath))
            {
                _log.LogMessageFromResources(MessageImportance.Low,
                    "SavingUpdatedLog", _commandTlog);
                foreach (var entry in _buildOptions)
                {
                    writer.WriteLine("^" + entry.Key);
                    // Entries created by Create with an empty value are written as an empty line,
                    // which ReadFile skips on the next load.
                    writer.WriteLine(entry.Value);
                }

                writer.Close();
            }
        }

        private struct BuildOption
        {
            public readonly string FilePath;
            public readonly string Directives;

            public BuildOption(string filePath, string directives)
            {
                FilePath = filePath;
                Directives = directives;
            }
        }
    }
}
