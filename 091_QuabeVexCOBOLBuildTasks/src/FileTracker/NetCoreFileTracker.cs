/*
 * Implements IFileTracker without the MSBuild file tracker: it reports that tracker as unused,
 * delegates rooting markers to NetCoreTrackedFileHelper, and returns commands unwrapped.
 */
using System;

namespace QuabeVex.COBOL.BuildTasks.FileTracker
{
    using Microsoft.Build.Framework;

    internal class NetCoreFileTracker : IFileTracker
    {
        public bool UsingMSBuildFileTracker
        {
            get
            {
                return false;
            }
        }

        public string FormatRootingMarker(ITaskItem source)
        {
            return NetCoreTrackedFileHelper.FormatRootingMarker(source);
        }

        public Tuple<string, string> GetTrackerCommandLine(string clientCommand, string clientArgs, string sourcePath,
            string trackerLogDirectory, ExecutableType clientCommandExeType, bool includeMissingFiles)
        {
            // Every other argument is ignored, so the client command runs exactly as given.
            return Tuple.Create(clientCommand, clientArgs);
        }
    }
}
