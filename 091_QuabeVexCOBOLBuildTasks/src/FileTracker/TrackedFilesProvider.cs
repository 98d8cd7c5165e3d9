/*
 * Creates the tracked input and output file objects for the build tasks; every factory returns the
 * NetCore implementation and passes its arguments through unchanged. The input overloads differ in
 * whether an owner task is given, whether sources arrive as an array or a single item, and whether
 * outputs come as a tracker or as raw items. A process-wide flag caches whether the MSBuild file
 * tracker is in use.
 */
using Microsoft.Build.Framework;

namespace QuabeVex.COBOL.BuildTasks.FileTracker
{
    internal static class TrackedFilesProvider
    {
        /// <summary>
        /// Null means the tracker has not been asked yet; once set, it holds that answer for every
        /// later query until reset.
        /// </summary>
        private static bool? g_usingMSBuildFileTracker;
        
        internal static ITrackedInputFiles CreateTrackedInputFiles(ITaskItem[] tlogFiles, ITaskItem[] sourceFiles, ITrackedOutputFiles outputs, bool useMinimalRebuildOptimization = false, bool hideMissingFiles = false)
        {
            return new NetCoreTrackedInputFiles(tlogFiles, sourceFiles, outputs, useMinimalRebuildOptimization, hideMissingFiles);
        }

        internal static ITrackedInputFiles CreateTrackedInputFiles(ITask ownerTask, ITaskItem[] tlogFiles, ITaskItem[] sourceFiles, ITaskItem[] excludedInputPaths, ITaskItem[] outputs, bool useMinimalRebuildOptimization = false, bool hideMissingFiles = false)
        {
            return new NetCoreTrackedInputFiles(ownerTask, tlogFiles, sourceFiles, excludedInputPaths, outputs, useMinimalRebuildOptimization, hideMissingFiles);
        }

        internal static ITrackedInputFiles CreateTrackedInputFiles(ITask ownerTask, ITaskItem[] tlogFiles, ITaskItem sourceFile, ITaskItem[] excludedInputPaths, ITrackedOutputFiles outputs, bool useMinimalRebuildOptimization = false, bool hideMissingFiles = false)
        {
            return new NetCoreTrackedInputFiles(ownerTask, tlogFiles, sourceFile, excludedInputPaths, outputs, useMinimalRebuildOptimization, hideMissingFiles);
        }

        internal static ITrackedOutputFiles CreateTrackedOutputFiles(ITaskItem[] tlogFiles)
        {
            return new NetCoreTrackedOutputFiles(tlogFiles);
        }

        /// <summary>
        /// With hideMissingFiles the outputs that no longer exist are left out of the answers.
        /// </summary>
        internal static ITrackedOutputFiles CreateTrackedOutputFiles(ITask ownerTask, ITaskItem[] tlogFiles, bool hideMissingFiles)
        {
            return new NetCoreTrackedOutputFiles(ownerTask, tlogFiles, hideMissingFiles);
        }

        /// <summary>
        /// Clearing the cache makes the next IsUsingMSBuildFileTracker call ask FileTrackerProvider
        /// again.
        /// </summary>
        internal static void ResetUsingMSBuildFileTracker()
        {
            g_usingMSBuildFileTracker = null;
        }

        /// <summary>
        /// Calls GetTracker only on the first query after startup or a reset; later calls return
        /// the stored value.
        /// </summary>
        private static bool IsUsingMSBuildFileTracker()
        {
            if (g_usingMSBuildFileTracker is null)
            {
                g_usingMSBuildFileTracker = FileTrackerProvider.GetTracker().UsingMSBuildFileTracker;
            }
            return g_usingMSBuildFileTracker.Value;
        }
    }
}
