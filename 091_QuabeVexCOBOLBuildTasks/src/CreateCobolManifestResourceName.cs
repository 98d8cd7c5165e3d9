using System;
using System.Globalization;
using System.IO;
using Microsoft.Build.Tasks;

namespace QuabeVex.COBOL.BuildTasks
{
  /// <summary>
  /// Generates a manifest resource name in the form:
  /// [root namespace].[escaped pathname]
  ///
  /// where the escaped pathname is the culture neutral file name, with the directory separators replaced with '.'.
  ///
  /// If there is both a linkPath and a pathname then the escaped path name is taken from the link path else its taken from the pathname.
  ///
  /// For resx, restext and resources files the extension is dropped from the resource name and the culture name
  /// is added if the culture is present in the linkPath or pathname; a .resources extension is then put back.
  /// For other files the culture name, if present, is put in front of the resource name as a folder.
  /// </summary>
  public class CreateCobolManifestResourceName : CreateCSharpManifestResourceName
  {
    /// <summary>
    /// Given a filename, which may come from an unmanaged application, this method creates the manifest resource name 
    /// </summary>
    /// <param name="fileName">The name of the file to get a manifest resource name for</param>
    /// <param name="linkFileName">The link name of the file to get a manifest resource name for. This may be null or empty. These two 
    /// (fileName and linkFileName) are handled so that the behavior is consistent with resgen</param>
    /// <param name="rootNamespaceName">The root namespacename of the files being compiled into an assembly. This is still used for unmanaged source files, 
    /// but in those cases doesn't need to be the root namespace, but rather a namespace under which the resource that belongs in this file is placed
    /// as a unique name. This parameter may be null or empty</param>
    /// <param name="dependentUponFileName">This is the name of the file that this file is dependent upon, it
    /// might be null or empty. If it is not empty, then the culture of the file will be based on the dependentUponFileName</param>
    /// <param name="binaryStream">This isn't used, but is passed so that derived tasks have access to it. </param>
    /// <returns>A string formed as per the description in the class level comments</returns>
    protected override string CreateManifestName(string fileName, string linkFileName, string rootNamespaceName, string dependentUponFileName, Stream binaryStream)
    {
      // An empty link name counts as absent, so the culture is then read from the file name
      // itself.
      string link = linkFileName;
      if (link == null || link.Length == 0)
      {
        link = fileName;
      }

      // Culture detection runs on the link path, but the name built below uses only the
      // culture-neutral file name from this result.
      Culture.ItemCultureInfo info = Culture.GetItemCultureInfo(link, dependentUponFileName);

      System.Text.StringBuilder sb = new System.Text.StringBuilder();

      // The builder was just created, so this branch always runs.
      if (sb.Length == 0)
      {
        CreateManifestResouceNameFromRootNamespaces(fileName, rootNamespaceName, out var name, info, ref sb);
      }

      return sb.ToString();
    }

    private static void CreateManifestResouceNameFromRootNamespaces(string fileName, string rootNamespaceName, out string name, Culture.ItemCultureInfo info, ref System.Text.StringBuilder sb)
    {
      // With no root namespace the name starts directly with the escaped folder path, with no
      // leading dot.
      if ((null != rootNamespaceName) && (rootNamespaceName.Length > 0))
      {
        sb.Append(rootNamespaceName).Append('.');
      }

      // Escape each component to remove unwanted characters.

      string path = Path.GetDirectoryName(info._cultureNeutralFilename);

      // Only the folder part is escaped; the file name itself is appended unchanged.
      name = MakeValidEverettIdentifier(path);

      string extension = Path.GetExtension(info._cultureNeutralFilename);

      if ((string.Compare(extension, ".resx", StringComparison.OrdinalIgnoreCase) == 0) ||
          (string.Compare(extension, ".restext", StringComparison.OrdinalIgnoreCase) == 0) ||
          (string.Compare(extension, ".resources", StringComparison.OrdinalIgnoreCase) == 0))
      {
        // Example: root "App", neutral file "Forms\Main.resx", culture "fr" gives
        // "App.Forms.Main.fr"; only a .resources input gets ".resources" back on the end.
        sb.Append(Path.Combine(name, Path.GetFileNameWithoutExtension(info._cultureNeutralFilename)));

        // Fix the first character of each path component from '\\' to '.'
        sb.Replace(Path.DirectorySeparatorChar, '.');
        // Both separator kinds are replaced, so the root namespace and the path join into one
        // dotted name.
        sb.Replace(Path.AltDirectorySeparatorChar, '.');

        // Attach a culture name to the resource file name    
        if (info._culture != null && info._culture.Length > 0)
        {
          // The culture is added after the separator replacement, so a culture string is never
          // split by it.
          sb.Append('.').Append(info._culture);
        }
        if (string.Compare(extension, ".resources", StringComparison.OrdinalIgnoreCase) == 0)
        {
          // resx and restext inputs end without an extension here.
          sb.Append(extension);
        }
      }
      else
      {
        // Example: root "App", neutral file "img\logo.png", culture "fr" gives
        // "fr\App.img.logo.png".
        sb.Append(Path.Combine(name, Path.GetFileName(info._cultureNeutralFilename)));

        // Fix the first character of each path component from '\\' to '.'
        sb.Replace(Path.DirectorySeparatorChar, '.');
        // This replacement has to run before the culture folder is inserted, or the separator
        // placed in front of the name would turn into a dot.
        sb.Replace(Path.AltDirectorySeparatorChar, '.');

        // The file is a standard file, neutral or culture, and will still have the proper file extension on it, so
        // we don't need to attach a culture name to the resource this file will get.
        // Attach the culture sub-folder name to the front of the manifest resource name.
        // Do this AFTER we apply the other names.

        if (info._culture != null && info._culture.Length > 0)
        {
          // If we have a culture, prepend the relative folder to the file name.
          sb.Insert(0, Path.DirectorySeparatorChar);
          // The culture is inserted ahead of the root namespace, so it becomes the first folder of
          // the whole name.
          sb.Insert(0, info._culture);
        }
      }
    }

    /// <summary>
    /// Determines if the file is a source file that generates code, or a non-source file that normally would be put in as a resource
    /// cbl will be treated as source files.
    /// All other files, such as resx and restext, will NOT be treated as source files
    /// </summary>
    /// <param name="fileName">The name of the file to check for "sourceness"</param>
    /// <returns>True if the file is a source file, false otherwise</returns>
    protected override bool IsSourceFile(string fileName)
    {
      string extension = Path.GetExtension(fileName);
      // The check ignores case, so ".CBL" counts as a source file too.
      return String.Compare(extension, ".cbl", true, CultureInfo.InvariantCulture) == 0;
    }
  }
}
