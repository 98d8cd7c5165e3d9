using QuabeVex.COBOL.BuildTasks.FileTracker;
using Microsoft.Build.Framework;
using System;
using System.Collections.Generic;

namespace QuabeVex.COBOL.BuildTasks.FileTracker
{
    /// <summary>
    /// Indicates the kind of executable corresponding to an executable that's being tracked.
    /// Using this makes the performance of file detection more optimal.
    /// </summary>
    public enum ExecutableType
    {
        /// <summary>
        /// A native 32-bit executable.
        /// </summary>
        Native32Bit,

        /// <summary>
        /// A native 64-bit executable.
        /// </summary>
        Native64Bit,

        /// <summary>
        /// Managed IL executable (covers both 32-bit and 64-bit)
        /// </summary>
        ManagedIL,

        /// <summary>
        /// Managed 32-bit executable.
        /// </summary>
        Managed32Bit,

        /// <summary>
        /// Managed 64-bit executable.
        /// </summary>
        Managed64Bit,

        /// <summary>
        /// Use the same bitness as the current running process.
        /// </summary>
        SameAsCurrentProcess
    }

    /// <summary>
    /// Abstracts the file tracker used to record the files a tool reads and writes.
    /// </summary>
    public interface IFileTracker
    {
        /// <summary>
        /// True if the MSBuild file tracker is in use.
        /// </summary>
        bool UsingMSBuildFileTracker { get; }

        /// <summary>
        /// Formats the rooting marker for the given source.
        /// </summary>
        string FormatRootingMarker(ITaskItem source);

        /// <summary>
        /// Gets the command and its arguments to run the given tool under the tracker.
        /// </summary>
        Tuple<string, string> GetTrackerCommandLine(string clientCommand, string clientArgs, string sourcePath, string trackerLogDirectory, ExecutableType clientCommandExeType, bool includeMissingFiles);
    }

    /// <summary>
    /// An object that contains references to files that are identified as inputs into a tracked task.
    /// </summary>
    public interface ITrackedInputFiles
    {
        /// <summary>
        /// Table of dependency.
        ///
        /// Outer dictionary, Key = project path file, Value = inner dictionary.
        /// Inner dictionary, Key = source file name, Value = entry object.
        /// </summary>
        Dictionary<string, Dictionary<string, string>> DependencyTable { get; }

        /// <summary>
        /// Get the set of source files that need compilation.
        ///
        /// Returns: A collection of source files that need compilation.  Zero length collection if none.
        /// </summary>
        ITaskItem[] ComputeSourcesNeedingCompilation();

        /// <summary>
        /// Determines if a file should be excluded from the dependency check.
        /// </summary>
        /// <param name="fileName">Full path of file to check</param>
        /// <returns>True if the file should be excluded from the dependency check</returns>
        bool FileIsExcludedFromDependencyCheck(string fileName);

        /// <summary>
        /// Writes out the tlog files to disk deleting the existing tlog files first.
        /// </summary>
        void SaveTlog();

        /// <summary>
        /// Removes the entries from the table and tlog files associated with the list of sources
        /// </summary>
        /// <param name="source">List of sources to remove. Since many tasks accept multiple sources, this param is an array of items.</param>
        void RemoveEntriesForSource(ITaskItem[] source);

        /// <summary>
        /// Remove a dependency from an entry in the tlog file
        /// </summary>
        /// <param name="source">entry key</param>
        /// <param name="dependencyToRemove">dependency value to delete</param>
        void RemoveDependencyFromEntry(ITaskItem source, ITaskItem dependencyToRemove);

        /// <summary>
        /// Attempt to delete dependencies from the entry that no longer exist on disk
        /// </summary>
        /// <param name="source">Key entry to check for dead dependencies</param>
        void RemoveDependenciesFromEntryIfMissing(ITaskItem source);
    }

    /// <summary>
    /// Provides a wrapper abstracting how we track the outputs of a task.
    /// </summary>
    public interface ITrackedOutputFiles
    {
        /// <summary>
        /// Same two-level string-keyed shape as the input side's DependencyTable, but each inner
        /// value is a DateTime rather than a string, so code that handles both tables cannot share
        /// one value type. The getter exposes a mutable Dictionary rather than a read-only view, so
        /// callers can add or remove entries directly as well as through the methods below.
        /// </summary>
        Dictionary<string, Dictionary<string, DateTime>> DependencyTable { get; }

        /// <summary>
        /// Return all the output files tracked for a given source
        /// </summary>
        /// <param name="sources">Root of the source to track against; for a composite target, this will return outputs from any constituent source.</param>
        /// <returns>Files output by the given target, from the given source root.</returns>
        ITaskItem[] OutputsForSource(params ITaskItem[] sources);

        /// <summary>
        /// Return all the output files tracked for a given set of non-composite source roots
        /// </summary>
        /// <param name="sourceFiles">Root of the sources to track against; for a composite target, this will warn if the source is a constituent rather than a root.</param>
        /// <returns>Files output by the given target, from the given source root.</returns>
        ITaskItem[] OutputsForNonCompositeSource(ITaskItem[] sourceFiles);

        /// <summary>
        /// Add an output to a tracked output entry, keyed on a given source root.
        /// </summary>
        void AddComputedOutputForSourceRoot(string sourceKey, string computedOutput);

        /// <summary>
        /// Add a set of outputs to a tracked output entry, keyed on a given source root.
        /// </summary>
        void AddComputedOutputsForSourceRoot(string sourceKey, ITaskItem[] computedOutputs);

        /// <summary>
        /// Write (sync) this TLog to disk
        /// </summary>
        void SaveTlog();

        /// <summary>
        /// Remove the given set of source roots from the table / tlog.
        /// </summary>
        void RemoveEntriesForSource(ITaskItem[] source);

        /// <summary>
        /// Removes a dependency from the tlog table.
        /// </summary>
        void RemoveDependencyFromEntry(ITaskItem source, ITaskItem dependencyToRemove);
    }
}
