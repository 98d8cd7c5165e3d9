/*
 * Moves files with the hcodbrm extension from a fixed folder under local application data into a
 * DBRMDataSets folder below the given root, keeping the subfolder layout. MigrateDBRMs builds both
 * paths and passes each immediate subfolder of the source to DirectoryCopy, which recurses depth
 * first. A file's source is deleted only after its copy is seen at the destination, and source
 * folders left empty are removed. Every level swallows its exceptions, so a failed file or folder
 * is skipped and nothing is reported to the caller.
 */
using System;
using System.IO;

namespace ValvoZa
{
    public class DBRMFileMigration
    {
        public void MigrateDBRMs(String HCOPrivateRoot)
        {
            String sourceDirName;
            String destDirName;

            sourceDirName = string.Format("{0}{1}\\{2}\\",
                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), 
                "\\QuabeVex\\Enterprise Developer\\hcoss", 
                "DBRMDataSets");

            // Example: a root of D:\Priv gives D:\Priv\DBRMDataSets\. A root that already ends in
            // a backslash yields a doubled separator in the string.
            destDirName = string.Format("{0}\\{1}\\",
                                HCOPrivateRoot,
                                "DBRMDataSets");

            // Only identical spellings, ignoring case, count as the same folder. Matching paths
            // skip the move so files are not copied onto themselves.
            if (!sourceDirName.Equals(destDirName, StringComparison.InvariantCultureIgnoreCase)) //dir not have same paths
            {
                try
                {
                    DirectoryInfo filesToCopySourceDir = new DirectoryInfo(sourceDirName);
                    // If the source folder is missing, this throws before the Exists test, and the
                    // outer catch ends the migration silently.
                    DirectoryInfo[] subDirs = filesToCopySourceDir.GetDirectories();
                    if (filesToCopySourceDir.Exists)
                    {

                        // Only subfolders are handed on, so files lying directly in the source
                        // DBRMDataSets folder are not moved, and that folder itself is not deleted
                        // here.
                        foreach (DirectoryInfo subDir in subDirs)
                        {
                            try
                            {
                                String subDirDestDir = Path.Combine(destDirName, subDir.Name);
                                // start the copy of files from current directory only copy .hcodbrms
                                DirectoryCopy(subDir.FullName, subDirDestDir, "hcodbrm", true);
                            }
                            catch
                            { }
                        }
                    }
                }
                catch
                { }

            }
        }
        /// <summary>
        /// Moves files matching "*." plus extension from sourceDirName to the same relative place
        /// under destDirName, recursing into subfolders when copySubDirs is true. It then deletes
        /// sourceDirName if nothing at all is left in it, and it never throws.
        /// </summary>
        private void DirectoryCopy(String sourceDirName, String destDirName, String extension, Boolean copySubDirs)
        {
            String filename;
            FileInfo[] fileInfos = null;
            FileInfo[] fileInfosRemaining = null;
            DirectoryInfo[] subDirs = null;

            try
            {
                DirectoryInfo filesToCopySourceDir = new DirectoryInfo(sourceDirName);

                if (filesToCopySourceDir.Exists)
                {
                    try
                    { fileInfos = filesToCopySourceDir.GetFiles("*." + extension); }
                    catch
                    { }

                    // fileInfos stays null if GetFiles failed, and a null length compared with 0
                    // is false. The destination folder is therefore created only when at least one
                    // matching file exists.
                    if (fileInfos?.Length > 0)
                    {
                        try
                        {
                            if (!Directory.Exists(destDirName))
                            {
                                Directory.CreateDirectory(destDirName);
                            }

                            foreach (FileInfo fileInfo in fileInfos)
                            {
                                try
                                {
                                    filename = Path.Combine(destDirName, fileInfo.Name);
                                    // Because overwrite is false, an existing destination file
                                    // makes this throw. The catch below then keeps the source, so
                                    // destination files are never replaced.
                                    fileInfo.CopyTo(filename, false);

                                    // The source is deleted only once the copy is seen at the
                                    // destination, which turns the copy into a move.
                                    if (File.Exists(filename))
                                    {
                                        filename = Path.Combine(sourceDirName, fileInfo.Name);
                                        File.Delete(filename);
                                    }
                                }
                                catch
                                { }
                            }
                        }
                        catch
                        { }
                    }
                    // Children are handled before this folder's own emptiness check at the end.
                    // Empty folders therefore collapse bottom up: if A\B held only x.hcodbrm, B is
                    // emptied and deleted, and then A is found empty and deleted.
                    if (copySubDirs)
                    {
                        try
                        {
                            subDirs = filesToCopySourceDir.GetDirectories();
                        }
                        catch
                        { }

                        if (subDirs != null)
                        {
                            foreach (DirectoryInfo subDir in subDirs)
                            {
                                try
                                {
                                    String subDirDestDir = Path.Combine(destDirName, subDir.Name);

                                    // Copy the subdirectories.
                                    DirectoryCopy(subDir.FullName, subDirDestDir, extension, copySubDirs);
                                }
                                catch
                                { }
                            }
                        }
                    }
                    try
                    {
                        // Files of any extension and any subfolder count here, so a folder still
                        // holding other files or a non-empty child is kept.
                        fileInfosRemaining = filesToCopySourceDir.GetFiles();
                        DirectoryInfo[] subDirsRemaining = filesToCopySourceDir.GetDirectories();

                        if (fileInfosRemaining.Length == 0 && subDirsRemaining.Length == 0)
                        {
                            Directory.Delete(sourceDirName);
                        }
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {}
        }
    }
}
