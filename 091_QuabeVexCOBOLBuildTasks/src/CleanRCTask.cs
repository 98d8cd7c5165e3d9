/*
 * Removes the .res files that the resource compiler task leaves in IntermediateOutputPath, one for
 * each input item. GetFilesToDelete works out the candidate paths and Execute deletes them.
 */
using Microsoft.Build.Framework;
using System;
using System.Collections.Generic;
using System.IO;

namespace QuabeVex.COBOL.BuildTasks
{
  public class CleanRCTask : BaseTask
  {
    private const string _resFileExtension = "res";

    public ITaskItem[] Inputs
    {
      get { return (ITaskItem[])Parameters["Inputs"]; }
      set { Parameters["Inputs"] = value; }
    }

    public string IntermediateOutputPath
    {
      get { return (string)Parameters["IntermediateOutputPath"]; }
      set { Parameters["IntermediateOutputPath"] = value; }
    }

    /// <summary>
    /// Returns true once every listed file has been deleted, including when there was nothing to
    /// delete.
    /// </summary>
    public override bool Execute()
    {
      List<string> filesToDelete = GetFilesToDelete();
      foreach (string file in filesToDelete)
      {
        File.Delete(file);
      }
      return true;
    }

    /// <summary>
    /// For each item with a non-empty ItemSpec, the directory is dropped and the extension is
    /// changed, so "src\dlg.rc" becomes "&lt;IntermediateOutputPath&gt;\dlg.res". Only files that
    /// exist are kept, and null Inputs gives an empty list.
    /// </summary>
    private List<string> GetFilesToDelete()
    {
      List<string> filesToDelete = new List<string>();
      if (this.Inputs == null)
      {
        return filesToDelete;
      }
      foreach (ITaskItem taskItem in this.Inputs)
      {
        if (!String.IsNullOrEmpty(taskItem.ItemSpec))
        {
          string filename = Path.ChangeExtension(Path.GetFileName(taskItem.ItemSpec), _resFileExtension);
          filename = Path.Combine(this.IntermediateOutputPath, filename);

          if (File.Exists(filename))
          {
            filesToDelete.Add(filename); 
          }
        }
      }

      return filesToDelete;
    }
  }
}
