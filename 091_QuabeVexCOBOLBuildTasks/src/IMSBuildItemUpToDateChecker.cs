using System.Linq;
using Microsoft.Build.Framework;
using Microsoft.Build.Utilities;
using System.IO;
using Microsoft.Build.Tasks.Hosting;

namespace QuabeVex.COBOL.BuildTasks
{
    /// <summary>
    /// Provides up to date–check of an item.
    /// </summary>
    public interface IMSBuildItemUpToDateChecker
    {
        /// <summary>
        /// Determines whether an item is up to date.
        /// </summary>
        /// <param name="task">Owner task to check up-to-date from</param>
        /// <param name="projectFilePath">Project file path of task, used for up-to-date check log messages.</param>
        /// <param name="sourceFilePath">Path of source file to compare against target</param>
        /// <param name="targetFilePath">Path of target file to check the source timestamp against</param>
        /// <returns> true if up to date; false otherwise.</returns>
        bool IsItemUpToDate(ITask task, string projectFilePath, string sourceFilePath, string targetFilePath);
    }
}
