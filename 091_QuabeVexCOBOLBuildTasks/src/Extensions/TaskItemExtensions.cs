/*
 * Adds GetFullPath to MSBuild items, returning the item's well-known FullPath metadata value.
 */
using Microsoft.Build.Framework;

namespace QuabeVex.COBOL.BuildTasks.Extensions
{
    public static class TaskItemExtensions
    {
        public static string GetFullPath(this ITaskItem taskItem)
        {
            return taskItem.GetMetadata("FullPath");
        }
    }
}
