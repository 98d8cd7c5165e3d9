/*
 * Builds a library file by running run.exe with a library switch, as an MSBuild task whose inputs
 * are held in the base task's Parameters store. Execute removes items with repeated item specs,
 * then accepts only the Library and ManagedLibrary output types and passes control to
 * DoRunLibrary. That method skips the run when the library is newer than every input. Otherwise it
 * writes the included file names to a list file and launches the 32- or 64-bit runner on that
 * list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Build.Framework;
using Microsoft.Build.Utilities;
using System.IO;
using QuabeVex.IDE.Util;

namespace QuabeVex.COBOL.BuildTasks
{
  public class MFLibrary : BaseTask
  {
    #region Members

    const String RUN_TRIGGER = "run.exe";

    /// <summary>
    /// Runner paths are cached per process and shared by all instances. A null lookup result isn't
    /// kept, so the search is repeated on the next access.
    /// </summary>
    private static string g_Run32FullName;
    private static string g_Run64FullName;
    #endregion

    #region Constructors (publicly visible)

    public MFLibrary()
    {
    }
    #endregion

    #region Properties

    #region Input Properties

    public ITaskItem[] Files 
    {
      get { return (ITaskItem[])Parameters["Files"]; }
      set { Parameters["Files"] = value; }
    }

    #region Required

    [Required]
    public String OutputName
    {
      get { return (String)Parameters["OutputName"]; }
      set { Parameters["OutputName"] = value; }
    }

    #endregion

    public String OutputPath
    {
      get { return (String)Parameters["OutputPath"]; }
      set { Parameters["OutputPath"] = value; }
    }
    
    public String IntermediateOutputPath
    {
      get { return (String)Parameters["IntermediateOutputPath"]; }
      set { Parameters["IntermediateOutputPath"] = value; }
    }

    public bool BuildingInsideVisualStudio
    {
      get
      {
        return Parameters.GetWithDefault("BuildingInsideVisualStudio", false);
      }
      set
      {
        Parameters["BuildingInsideVisualStudio"] = value;
      }
    }

    public String OutputType
    {
      set
      {
        try
        {
          // Parsing ignores case. An unknown name logs two errors and leaves the stored value
          // unchanged.
          Parameters["OutputType"] = Enum.Parse(typeof(OutputType), value, true /*ignore case*/);
        }
        catch(ArgumentException e)
        {
          Log.LogErrorFromResources("InternalErrorOccurred");
          Log.LogErrorFromException(e);
        }
      }
    }

    private OutputType OutputTypeAsEnum
    {
      get
      {
        return (OutputType)Parameters["OutputType"];
      }
    }

    public String PlatformTarget
    {
      get { return (String)Parameters["PlatformTarget"]; }
      set { Parameters["PlatformTarget"] = value; }
    }

    /// <summary>
    /// Only x64 selects the 64-bit runner in DoRunLibrary; any other value, AnyCPU included, uses
    /// the 32-bit one.
    /// </summary>
    private PlatformTarget PlatformTargetAsEnum
    {
      get
      {
        string platformTarget = (string)Parameters["PlatformTarget"];

        var defaultValue = BuildTasks.PlatformTarget.AnyCPU;
        PlatformTarget result = QuabeVex.IDE.Util.EnumHelper.TryParse(platformTarget, defaultValue);

        return result;
      }
    }

    public String PackageFilesAs
    {
      get
      {
        return Parameters.GetWithDefault("PackageFilesAs", String.Empty);
      }
      set
      {
        Parameters["PackageFilesAs"] = value;
      }
    }
    #endregion

    #region Properties
    private static string Run32FullName
    {
      get
      {
        if (g_Run32FullName == null)
        {
          g_Run32FullName = IDE.Util.NativeMethods.FindModulePath(RUN_TRIGGER);
        }
        return g_Run32FullName;
      }
    }

    private static string Run64FullName
    {
      get
      {
        if (g_Run64FullName == null)
        {
          g_Run64FullName = IDE.Util.NativeMethods.FindModulePath64(RUN_TRIGGER);
        }
        return g_Run64FullName;
      }
    }
    #endregion

    #endregion

    #region Methods (public)

    /// <summary>
    /// Returns the Files items with duplicate item specs removed.
    /// </summary>
    public ITaskItem[] GetUniqueFiles()
    {
      // ItemSpec strings are compared ordinally and case-sensitively, and Distinct keeps the first
      // of each in order. For example "a.cbl", "A.cbl", "a.cbl" gives "a.cbl", "A.cbl".
      return Files.Distinct(new ItemSpecComparer()).ToArray();
    }

    public override bool Execute()
    {
      ITaskItem[] uniqueFiles = GetUniqueFiles();
      // With 5 items of which 2 are repeats, the warning reports 2 and Files keeps 3.
      if (uniqueFiles.Length != Files.Length)
      {
        Log.LogWarningFromResources("MFLibraryDuplicatesRemoved", Files.Length - uniqueFiles.Length);
        Files = uniqueFiles;
      }

      OutputType outputType = OutputTypeAsEnum;
      if (outputType == QuabeVex.COBOL.BuildTasks.OutputType.Library ||
        outputType == QuabeVex.COBOL.BuildTasks.OutputType.ManagedLibrary)
        return (DoRunLibrary());
      
      Log.LogErrorFromResources("UnsupportedOutputType", OutputTypeAsEnum.ToString());

      return false;

    }
    #endregion

    #region Methods (non-public)

    #region RunLibraryNatively

    /// <summary>
    /// Determines whether the build is out of date and hence needs to be run.
    /// </summary>
    private bool IsOutOfDate(ITaskItem[]files, string filename)
    {
      // If the lib file does not exist then it definitely requires building.
      if (!File.Exists(filename))
        return true;

      if (files != null)
      {
        DateTime libTime = File.GetLastWriteTime(filename);
        foreach (ITaskItem file in files)
        {
          try
          {
            // Items whose ModifiedTime fails to parse, such as an empty value, are skipped instead
            // of forcing a rebuild. With the library written at 10:00, an item modified at 10:05
            // returns true; one modified at exactly 10:00 does not.
            DateTime fileTime = DateTime.Parse(file.GetMetadata("ModifiedTime"));

            if (DateTime.Compare(fileTime, libTime) > 0)
              return true;
          }
          catch
          {}
        }
      }

      return false;
    }

    // Eqivalent of Csc RunTool, unique to Lib
    private bool DoRunLibrary()
    {
      // Paths are joined by plain concatenation, so IntermediateOutputPath must end in a
      // separator: "obj\" and "Core" give "obj\Core.lbr". All Files count in this check, even
      // items later left out of the list.
      string fullName = IntermediateOutputPath + OutputName + ".lbr";
      if (!IsOutOfDate(Files, fullName))
        return true;

      CommandLineBuilder commandLine = new CommandLineBuilder();
      commandLine.AppendSwitch("library");

      string file = IntermediateOutputPath + OutputName + ".lbt";
      if (Files != null)
      {
        using (System.IO.StreamWriter writer = new System.IO.StreamWriter(file, false))
        {
          foreach (ITaskItem item in Files)
          {
            string filename = GetFileFromTaskItem(item);
            // Items are listed unless IncludeInLibrary reads false, with true passed as the
            // default.
            bool includeInLibrary = this.GetAttributeWithDefault(item, "IncludeInLibrary", true);
            if (includeInLibrary)
            {
              writer.WriteLine(filename);
            }
          }
        }
        commandLine.AppendSwitch(file);
      }

      // The finished command line reads like "library obj\Core.lbt =obj\Core.lbr". When Files is
      // null the list token is absent.
      commandLine.AppendSwitch("=" + fullName);

      string fileToRun;

      if (PlatformTargetAsEnum != BuildTasks.PlatformTarget.x64)
      {
        fileToRun = Run32FullName;
      }
      else
      {
        fileToRun = Run64FullName;
      }

      // The build succeeds only when LaunchProcess returns 0.
      bool success = (LaunchProcess(fileToRun, commandLine.ToString()) == 0);

      return success;
    }

    public static string GetFileFromTaskItem(ITaskItem item)
    {
      string filename = item.GetMetadata("Identity");
      return filename;
    }
    #endregion
    #endregion

    /// <summary>
    /// GetHashCode hashes the same ItemSpec string that Equals compares, so items that are equal
    /// always share a hash code.
    /// </summary>
    class ItemSpecComparer : IEqualityComparer<ITaskItem>
    {
      public bool Equals(ITaskItem x, ITaskItem y)
      {
        return x.ItemSpec == y.ItemSpec;
      }

      public int GetHashCode(ITaskItem obj)
      {
       
        return obj.ItemSpec.GetHashCode();
      }
    }



  }
}
