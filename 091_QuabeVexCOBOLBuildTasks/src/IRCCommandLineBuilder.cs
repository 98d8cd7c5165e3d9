using System;
using Microsoft.Build.Framework;
using Microsoft.Build.Utilities;

namespace QuabeVex.COBOL.BuildTasks
{
    /// <summary>
    /// Enum values were being used but allow any non-empty string so not limited to these values
    /// </summary>
	public enum SourceFormat
	{
		Fixed,
		Free,
		Variable,
		Undefined
	}

	/// <summary>
	/// Resource compiler path and validity both depend on PlatformTarget, so results for one
	/// platform do not carry over to another.
	/// </summary>
	public interface IRCCommandLineBuilder
	{
        bool IsValidPlatform(PlatformTarget platformTarget);
        string GetResourceCompilerPathBasedOnPlatformTarget(PlatformTarget platformTarget);

        RCCommandLineInfo BuildCommandLineArgsForTaskItem(ITaskItem taskItem, string outputPath);
	}
}
