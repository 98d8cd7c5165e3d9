using System;
using System.Diagnostics;
using Microsoft.Build.Framework;

namespace QuabeVex.COBOL.BuildTasks
{
    /// <summary>
    /// Extends MSBuild's ITaskHost, so an instance can be handed to a task as its host object.
    /// </summary>
    public interface ICobolBuildHost : ITaskHost
    {
        int LaunchBuild(BuildInfo info);
        int LaunchBuild(string executable, string commandLine, string cobcpy); 
        void BuildComplete(bool successfulBuild);
        void BuildContainsNoSource();
        bool IsBackgroundParse();
        bool MustRebuild();
        bool IsCancelled();
    }

    /// <summary>
    /// Each later host interface extends the previous one, so an ICobolBuildHost3 also satisfies
    /// the earlier two.
    /// </summary>
    public interface ICobolBuildHost2 : ICobolBuildHost
    {
        bool MustRebuildTask(string taskName);

        bool MustRebuildFile(string taskName, string fileName);
    }

    public interface ICobolBuildHost3 : ICobolBuildHost2
    {
        void StartTicking(Process process);
        string[] RetreiveOutputBufferGetAndClean();
    }

    /// <summary>
    /// The build process can be cancelled by the user. The cancellation logic tests the state of the Terminated Boolean Property.
    /// </summary>
    [Obsolete("This interface is obsolete. Will be removed in an upcoming release.")]
    public interface ICobolBuildHostCodeAnalysis
    {
        bool IsTerminated { get; set; }
    }

}
