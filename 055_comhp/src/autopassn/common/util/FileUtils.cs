using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.IO.Compression;
using System.Security;
using com.hp.autopassn.services.logger;
using com.hp.autopassn.common.message;
using com.hp.autopassn.common.util;

namespace com.hp.autopassn.common.util
{
    /// <summary>
    /// This is a utility class that offers general File IO methods. Currently contains
    /// methods that open File System files and manipulate them.
    /// </summary>
    public class FileUtils
    {
        private static readonly String CLASS = typeof(FileUtils).FullName;
        private static Logger LOG = Logger.getLogger(CLASS);
        private static MessageImpl MESSAGES = MessageFactory.getMessageSource();
        /// <summary>
        /// In executeCommand, READ, WRITE and EXECUTE map to FileAccess Read, Write and ReadWrite.
        /// </summary>
        public enum FILE_PERMISSION
        {
            READ,
            WRITE,
            EXECUTE,
        }
        public static string WritePermission
        {
            set
            {
                string cmd = null;
                string[] args = new string[1];

                if (PlatformUtils.Windows)
                {
                    // For example, the path C:\x gives "CACLS C:\x /E /G users:C".
                    StringBuilder builder = new StringBuilder("CACLS ");
                    builder.Append(value);
                    builder.Append(" /E /G users:C");
                    cmd = builder.ToString();
                    args[0] = "Y";
                }
                else
                {
                    StringBuilder builder = new StringBuilder("chmod a+w ");
                    builder.Append(value);
                    cmd = builder.ToString();
                }
            }
        }
        /// <summary>
        /// This method is used to copy information from one file to another.
        /// </summary>
        /// <param name="srcFile"> is the File to copy information from. </param>
        /// <param name="destFile"> is the File to copy information to. </param>
        /// <exception cref="IOException"> </exception>
        public static void copy(FileInfo srcFile, FileInfo destFile)
        {
            FileStream inputFile = null;
            FileStream outputFile = null;
            try
            {
            inputFile = new FileStream(srcFile.FullName, FileMode.Open, FileAccess.Read);
            // FileMode.Create makes the destination or truncates an existing one.
            outputFile = new FileStream(destFile.FullName, FileMode.Create);
            sbyte[] buffer = new sbyte[1024];
            int length;
            // The loop ends only when SupportClass.ReadInput returns -1.
            while ((length = SupportClass.ReadInput(inputFile, buffer, 0, buffer.Length)) != -1)
            {
                outputFile.Write(SupportClass.ToByteArray(buffer), 0, length);
            }

                
            }
            finally
            {
                // Both streams are closed here even when the copy throws. IOException from a close
                // is ignored.
                if (inputFile != null)
                {
                    try
                    {
                        inputFile.Close();
                    }
                    catch (IOException ioe)
                    {
                    }
                }
                if (outputFile != null)
                {
                    try
                    {
                        outputFile.Close();
                    }
                    catch (IOException ioe)
                    {
                    }
                }
            }

        }

        /// <summary>
        /// This method is used to a copy of an inputStrean to the stream specified.
        /// </summary>
        /// <param name="argInputStream"> </param>
        /// <param name="argOutputStream"> </param>
        /// <exception cref="IOException"> </exception>
        public static void copy(Stream argInputStream, Stream argOutputStream)
        {
            CopyStream(argInputStream, argOutputStream); 
        }

        /// <summary>
        /// This method is used to copy the bytes to the given output stream.
        /// </summary>
        /// <param name="argBytes"> </param>
        /// <param name="argOutputStream"> </param>
        /// <exception cref="IOException"> </exception>
        public static void copy(byte[] argBytes, Stream argOutputStream)
        {
            // The whole array is written in one call; a null array or stream throws.
            argOutputStream.Write(argBytes, 0, argBytes.Length);
        }

        /// <summary>
        /// This method is used to copy the contents of an InputStream to the
        /// Destination File specified. Also, closes the destination stream.
        /// </summary>
        /// <param name="argInputStream"> </param>
        /// <param name="argDestFile"> </param>
        /// <exception cref="IOException"> </exception>
        public static void copy(Stream argInputStream, FileInfo argDestFile)
        {
            FileStream output;
            // FileMode.Truncate needs the destination to exist already and empties it before
            // writing starts.
            output = new FileStream(argDestFile.FullName, FileMode.Truncate);
            copy(argInputStream, output);
            close(output);


        }

        public static void CopyStream(Stream input, Stream output)
        {
            byte[] buffer = new byte[4096];
            int read;

            // Stops at the first read that returns 0, which marks the end of the stream.
            while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
                output.Write(buffer, 0, read);
        }


        public static void CopyTo(Stream src, Stream dest)
        {
            // For example, a seekable source with 100 bytes left uses a 100-byte buffer. A
            // non-seekable source uses 8192 bytes (0x2000).
            int size = (src.CanSeek) ? Math.Min((int)(src.Length - src.Position), 0x2000) : 0x2000;
            byte[] buffer = new byte[size]; int n;
            do
            {
                n = src.Read(buffer, 0, buffer.Length);
                dest.Write(buffer, 0, n);
            } while (n != 0);
        }
 

        /// <summary>
        /// This method is used to copy the contetns of an InputStrean to the OutputStream specified
        /// with the buffer specified
        /// </summary>
        /// <param name="input"> </param>
        /// <param name="output"> </param>
        /// <param name="argCopyBufferSize"> </param>
        /// <exception cref="IOException"> </exception>
        public static void copy(Stream input, Stream output, int argCopyBufferSize)
        {
            // argCopyBufferSize must be positive, or the allocation or the read throws.
            byte[] buffer = new byte[argCopyBufferSize];
        int length;
        while ((length = input.Read(buffer,0, buffer.Length)) > 0)
        {
            output.Write(buffer, 0, length);
        }
        }

        /// <summary>
        /// This method is used to close a FileOutputStream.
        /// </summary>
        /// <param name="argOutputStream"> </param>
        /// <exception cref="IOException"> </exception>
        public static void close(FileStream argOutputStream)
        {
            // A null stream is ignored, and an IOException on close is swallowed.
            if (argOutputStream != null)
            {
                try
                {

                    argOutputStream.Close();
                }
                catch (IOException ioe)
                {
                }
            }
        }

        /// <summary>
        /// This method copies a file using the method copyAndClose
        /// </summary>
        /// <param name="argFullFileName"> </param>
        /// <param name="argDestDir"> </param>
        /// <param name="argOverWrite"> </param>
        /// <returns> </returns>
        public static bool copyFile(FileInfo argFullFileName, FileInfo argDestDir, bool argOverWrite)
        {

            bool retVal = true;
            String destFile = getFilePath(argDestDir.FullName, argFullFileName.Name);
            bool fileExists1 = false;
            // A missing destination directory is created; only an existing directory goes through
            // createFile.
            if (!System.IO.Directory.Exists(argDestDir.FullName))
            {
                System.IO.Directory.CreateDirectory(argDestDir.FullName);
            }
            else
            {
                fileExists1 = File.Exists(destFile);
                createFile(argDestDir, argFullFileName.Name);
            }

            // Copies when the file was not reported as existing, or when overwrite is requested.
            if (!fileExists1 || argOverWrite)
            {
                FileStream in1 = new FileStream(argFullFileName.FullName, FileMode.Open, FileAccess.Read);
                FileStream out1 = new FileStream(destFile, FileMode.Create, FileAccess.Write);
                copyAndClose(in1, out1, 1024);
            }
            return retVal;
        }

        public static bool copyFile(FileInfo argFullFileName, FileInfo argDestDir)
        {

            return copyFile(argFullFileName, argDestDir, false);

        }

        /// <summary>
        /// This method is used to copy information from the streams. 
        /// Copies information from the stream to the output stream using the
        /// <blockquote><pre>
        /// copy(InputStream, OutputStream) method.
        /// </pre></blockquote>
        /// </summary>
        /// <param name="argInputStream"> is the stream of data to be read. </param>
        /// <param name="argOutputStream"> is the stream that bytes will be read too. </param>
        /// <exception cref="IOException"> </exception>
        public static void copyAndClose(Stream argInputStream, Stream argOutputStream, int argCopyBufferSize)
        {
            try
            {
                copy(argInputStream, argOutputStream);
            }
            finally
            {
                argInputStream.Close();
                argOutputStream.Close();
            }
        }

        /// <summary>
        /// This method is used to check the existence of file
        /// </summary>
        /// <param name="argFile"> </param>
        /// <returns> </returns>
        public static bool checkIfFileExists(FileInfo argFile)
        {
            bool isTrue = false;
            // A directory at the path also counts as existing.
            if (File.Exists(argFile.FullName))
                isTrue = true;
            else
                isTrue = Directory.Exists(argFile.FullName);

            return NullUtils.isNull(argFile) ? false : isTrue;
        }

        /// <summary>
        /// This method is used to check the existence of file
        /// </summary>
        /// <param name="argFilePath"></param>
        /// <returns></returns>
        public static bool checkIfFileExists(String argFilePath)
        {
            // A null or whitespace path returns false without touching the disk.
            if (StringUtils.isNullOrWhitespace(argFilePath))
            {
                return false;
            }
            FileInfo theFile = new FileInfo(argFilePath);
            return checkIfFileExists (theFile);
        }

        public static FileInfo copyFile(String sourceFilePathStr, List<String> targetDirPathStrPriorityList,
                String targetFileName, bool shouldOverride)
        {
            FileInfo srcFile = null;

            if (sourceFilePathStr != null && sourceFilePathStr.Length > 0)
            {

                srcFile = new FileInfo(sourceFilePathStr);
            }

            FileInfo targetFile = null;

            // Directories are tried in list order, and the first one where the copy succeeds wins.
            foreach (String targetDirPathStrCur in targetDirPathStrPriorityList)
            {
                // The directory and name are joined directly, so each directory string must end
                // with a separator. For example, "C:\data\" + "a.lic" gives "C:\data\a.lic".
                String targetFilePath = targetDirPathStrCur + targetFileName;
                targetFile = new FileInfo(targetFilePath);
                // Without override, a file already in a higher-priority folder stops the search
                // and is returned as it is.
                if (!shouldOverride && targetFile.Exists) // already copy file exist in one of the priority folders
                {
                    break;
                }
                String targetDirPath = targetFile.Directory.FullName;
                FileInfo targetDir = new FileInfo(targetDirPath);

                try
                {
                    if (!Directory.Exists(targetDir.FullName))
                    {
                        Directory.CreateDirectory(targetDir.FullName);
                    }

                    if (srcFile != null)
                    {
                        copy(srcFile, targetFile);
                    }
                    else // just delet the exist file leave empty new file
                    {
                        // With no source, any existing file is removed and an empty one is left in
                        // its place.
                        File.Delete(targetFile.FullName);
                        File.Create(targetFile.FullName).Close();
                    }

                    break; // successful

                }
                catch (IOException e)
                {
                    //continue to copy to the lower priority targetDir
                }
                // Reached only after an IOException. Clearing the result means a failure in the
                // last directory returns null; other exception types propagate.
                targetFile = null;
            }

            // Null when every directory fails or the list is empty.
            return targetFile;

        }

        /// <summary>
        /// This method is used to retrieve the CanonicalPath name of the File passed
        /// as argument.
        /// </summary>
        /// <param name="argThePath">
        ///            is the path to the which the canonicalName will be retrived. </param>
        /// <returns> The String containing the absolutePath of the current file. </returns>
        public static String getCanonicalPath(String argThePath)
        {
            String retVal = null;
            try
            {
                FileInfo fileObj = new FileInfo(argThePath);
                // FullName gives an absolute path; a relative path resolves against the current
                // directory.
                retVal = fileObj.FullName;
            }
            catch (IOException gce)
            {
                retVal = null;
            }
            return retVal;
        }

        /// <summary>
        /// This method is used to retrieve the CanonicalPath of the File passed as
        /// argument.
        /// </summary>
        /// <param name="argTheFile">
        ///            is the file to which the canonicalName will be retrived. </param>
        /// <returns> The String containing the CanonicalName of the current file. </returns>
        public static String getCanonicalPath(FileInfo argTheFile)
        {
            String retVal = null;
            try
            {
                retVal = argTheFile.FullName;
            }
            catch (IOException gce)
            {
                retVal = null;
            }
            return retVal;
        }

        /// <summary>
        /// This method is used to create a folder under a parent folder.
        /// </summary>
        /// <param name="argParentFolderName">
        ///            is the folder under which a child folder will be created. </param>
        /// <param name="childFolderName">
        ///            is the folder that will be created under the parent folder.
        /// </param>
        /// <returns> The CanonicalName of the folder created. </returns>
        /// <exception cref="FileNotFoundException">
        ///             is thrown when a folder cannot be created.
        /// </exception>
        /// <exception cref="SecurityException">
        ///             is thrown when access to the folder is denied by the security
        ///             manager.
        /// </exception>
        public static String createFolder(String argParentFolderName, String childFolderName)
        {
            String retVal = null;
            FileInfo theChildFolder = null;
            try
            {

                theChildFolder = new FileInfo(getFilePath(argParentFolderName, childFolderName));
                bool FileorDirectoryExists;
                // An existing file or directory with that name counts as success, and its path is
                // returned without creating anything.
                if (File.Exists(theChildFolder.FullName))
                    FileorDirectoryExists = true;
                else
                    FileorDirectoryExists = Directory.Exists(theChildFolder.FullName);

                if (FileorDirectoryExists)
                {
                    retVal = theChildFolder.FullName;
                }
                else
                {
                    DirectoryInfo di = Directory.CreateDirectory(theChildFolder.FullName);

                    // Checked again after creation; if the directory is still missing,
                    // FileNotFoundException is thrown.
                    if (Directory.Exists(theChildFolder.FullName))
                    {
                        retVal = theChildFolder.FullName;
                    }
                    else
                    {
                        throw new FileNotFoundException();

                    }

                }
            }
            catch (FileNotFoundException fnfe)
            {
                throw fnfe;
            }
            catch (SecurityException se)
            {
                throw se;
            }
            catch (IOException ioe)
            {
                throw ioe;
            }
            return retVal;
        }

        /// <summary>
        /// method to create a directory in the current working directory
        /// </summary>
        /// <returns> true if dir created </returns>
        public static bool createDir(FileInfo argDir)
        {
            bool retVal = true;
            // Returns true whether or not the directory already existed.
            if (!Directory.Exists(argDir.ToString()))
            {
                Directory.CreateDirectory(argDir.ToString());
                retVal = true;
            }
            return retVal;
        }

        public static bool deleteDirectory(String argDir, bool argRecursive)
        {
            bool retVal = false;
            // When argRecursive is false, Directory.Delete throws on a non-empty directory, and the
            // exception propagates.
            Directory.Delete(argDir.ToString(), argRecursive);
            retVal = true;
            return retVal;
        }


        /// <summary>
        /// This method creates a file inside a folder.
        /// </summary>
        /// <param name="argTheParentFolder">
        ///            is the folder under which a file will be created. </param>
        /// <param name="argTheFileToCreate">
        ///            is the file to be created in the parent folder. </param>
        /// <returns> The CanonicalName of the file created. </returns>
        /// <exception cref="NullReferenceException">
        ///             is thrown when a value set to null would cause a NullReferenceErrorCode.
        /// </exception>
        /// <exception cref="FileNotFoundException">
        ///             is thrown when a file cannot be created.
        /// </exception>
        /// <exception cref="IOException">
        ///             is thrown when a file cannot be created.
        /// </exception>
        public static String createFile(String argTheParentFolder, String argTheFileToCreate)
        {
            String retVal = null;
            FileInfo theFile = null;

            try
            {

                theFile = new FileInfo(getFilePath(argTheParentFolder, argTheFileToCreate));
                SupportClass.FileSupport.CreateNewFile(theFile);
                bool FileorDirectoryExists;
                if (File.Exists(theFile.FullName))
                    FileorDirectoryExists = true;
                else
                    FileorDirectoryExists = Directory.Exists(theFile.FullName);

                // Returns null if nothing exists at the path afterwards. Throws
                // FileNotFoundException when a directory occupies the name.
                if (FileorDirectoryExists)
                {
                    if (File.Exists(theFile.FullName))
                    {
                        retVal = theFile.FullName;
                    }
                    else if (Directory.Exists(theFile.FullName))
                    {
                        throw new FileNotFoundException();
                    }
                }
            }
            catch (NullReferenceException nre)
            {
                throw nre;
            }
            catch (FileNotFoundException fnfe)
            {
                throw fnfe;
            }
            catch (IOException ioe)
            {
                throw ioe;
            }
            return retVal;
        }

        /// <summary>
        /// Creates the file
        /// </summary>
        /// <param name="argFileDirName"> </param>
        /// <param name="argFileName"> </param>
        /// <returns> </returns>
        public static bool createFile(FileInfo argFileDirName, String argFileName)
        {
            bool retVal = true;
            // The name is joined to the directory with Constants.FILE_SEPERATOR.
            FileInfo theFile = new FileInfo(getFilePath(argFileDirName.FullName, argFileName));
            SupportClass.FileSupport.CreateNewFile(theFile);
            if (!File.Exists(theFile.FullName))
            {
                try
                {
                    retVal = SupportClass.FileSupport.CreateNewFile(theFile);
                }
                catch (IOException ioe)
                {
                    retVal = false;
                }
            }
            return retVal;
        }

        /// <summary>
        /// This method creates files inside a folder.
        /// </summary>
        /// <param name="argFileDirName"> is the folder under which the files will be created. </param>
        /// <param name="argFile"> are the files to be created in the parent folder. </param>
        /// <returns> The result of creating the last file. </returns>
        public static bool createFile(FileInfo argFileDirName, FileInfo[] argFile)
        {
                bool retVal = true;
                // Only the result for the last file is returned. An empty array returns true.
                for (int i = 0; i < argFile.Length; i++)
                {
                retVal = createFile(argFileDirName, argFile[i].ToString());
                }
                return retVal;

        }

        /// <summary>
        /// This method is used to creating a file or directory path path from the
        /// given input parameters.
        /// </summary>
        /// <param name="argTheParentFolder"> </param>
        /// <param name="argTheFileToCreate"> </param>
        /// <returns> String </returns>
        public static String getFilePath(String argTheParentFolder, String argTheFileToCreate)
        {
            // For example, "C:\a" and "b.txt" give "C:\a", then FILE_SEPERATOR, then "b.txt". A
            // trailing separator on the parent is not removed.
            StringBuilder filepath = new StringBuilder(argTheParentFolder);
            filepath.Append(Constants.FILE_SEPERATOR).Append(argTheFileToCreate);
            return filepath.ToString();
        }

        /// <summary>
        /// This method creates a folder under a parent folder. If for some reason creating a
        /// file in the above folder fails, then the file you are trying to create is put under
        /// the user's home directory.
        /// </summary>
        /// <param name="argParentFolderName"> is the folder under which a child folder will be created. </param>
        /// <param name="childFolderName"> is the folder that will be created under the parent folder. </param>
        /// <param name="fileName"> </param>
        /// <returns> The CanonicalName of the file created. </returns>
        public static String createMultipleFolders(String argParentFolderName, String childFolderName, String fileName)
        {
            String retVal = null;
            FileInfo theChildFolder = null;
            String fileCreatedIn = null;

            try
            {
                try
                {
                    theChildFolder = new FileInfo(getFilePath(argParentFolderName, childFolderName));

                    if (Directory.Exists(theChildFolder.FullName))
                    {
                        retVal = theChildFolder.FullName;
                        fileCreatedIn = createFile(retVal, fileName);

                        LOG.debug("createMultipleFolders", MESSAGES.getFormattedMessage("Created.the.file.for.root.user" , (fileCreatedIn)));
                        // Opening with read and write access and closing at once checks that the
                        // file can be used.
                        FileStream fileWriter = new FileStream(fileCreatedIn, FileMode.Open, FileAccess.ReadWrite);
                        fileWriter.Close();
                    }
                    else
                    {
                        DirectoryInfo di = Directory.CreateDirectory(theChildFolder.FullName);

                        if (Directory.Exists(theChildFolder.FullName))
                        {
                            retVal = theChildFolder.FullName;
                            fileCreatedIn = createFile(retVal, fileName);
                        }

                    }

                    // When no file path was produced, the file is created in the user's profile
                    // folder instead.
                    if (NullUtils.isNull(fileCreatedIn) || fileCreatedIn.Equals(""))
                    {
                        fileCreatedIn = createFile(Environment.GetFolderPath(System.Environment.SpecialFolder.UserProfile), fileName);
                    }
                }
                catch (Exception e)
                {
                    // Any exception also falls back to the profile folder. If that fails too, the
                    // failure is only logged and null is returned.
                    try
                    {
                        LOG.info("createMultipleFolders", e.ToString());
                        fileCreatedIn = createFile(Environment.GetFolderPath(System.Environment.SpecialFolder.UserProfile), fileName);
                        LOG.info("createMultipleFolders", MESSAGES.getFormattedMessage("Created.the.file.for.user", (fileCreatedIn)));
                    }
                    catch (Exception e2)
                    {
                        LOG.info("createMultipleFolders", MESSAGES.getFormattedMessage("Permission.Denied.to.create.file" , (theChildFolder)));

                    }
                }
            }
            finally
            {

            }

            return fileCreatedIn;
        }

        /// <summary>
        /// This method opens the file with the access of the given permissions.
        /// </summary>
        /// <param name="filePath"> </param>
        /// <param name="argPermissions"> </param>
        /// <param name="argOwnerOnly"> : Permission for File owner only </param>
    public static void executeCommand (String filePath, HashSet<FILE_PERMISSION> argPermissions, bool argOwnerOnly) 
    {
        FileStream out1 = null;
        try
        {
            // A missing file is only logged; no exception is thrown.
            if (File.Exists(filePath))
            {
                foreach(var permission in argPermissions)
                {
                   
                switch (permission)
                {
                   case FILE_PERMISSION.READ:
                        out1 = new FileStream(filePath, FileMode.OpenOrCreate, FileAccess.Read);
                        break;
                    case FILE_PERMISSION.WRITE:
                        out1 = new FileStream(filePath, FileMode.OpenOrCreate, FileAccess.Write);
                        break;
                    case FILE_PERMISSION.EXECUTE:
                        out1 = new FileStream(filePath, FileMode.OpenOrCreate, FileAccess.ReadWrite);
                         break;
                    
                }
                }
            }
            else
            {
                LOG.debug("executeCommand", MESSAGES.getMessage("File.Doesnt.Exist"));
            }
        }
        catch (Exception ioe)
        {
            // Open failures are logged and rethrown to the caller.
            LOG.debug("executeCommand", MESSAGES.getMessage("Caught.IOException.exec.method.Failed"));
            throw ioe;
        }
        finally
        {
            if (out1 != null)
                out1.Close();
        }
    }

    
        /// <summary>
        /// This method sets the write permission to the specified file
        /// </summary>
        /// <param name="strFileName"> To set the permission for </param>
        public static void	 setWritePermission(String strFileName)
        {
               HashSet<FILE_PERMISSION> argpermissions = new HashSet<FILE_PERMISSION>();
                // Only WRITE is requested, so the file is opened for write access.
                argpermissions.Add(FILE_PERMISSION.WRITE);
                executeCommand(strFileName,argpermissions, false);
        }
         /// <summary>
        /// This method returns possible appication data folder list with its priority order.
        /// </summary>
        /// <returns></returns>
        public static List<String> getApplicationDataFolderList() 
        {
           List<String> list = new List<String>();

            if (PlatformUtils.Windows)
            {

                String allUsersPath = null;

                OperatingSystem os = Environment.OSVersion;
                System.Version version = os.Version;

                // Parsed with the invariant culture so "." is the decimal point in any locale. For
                // example, Major 6 and MajorRevision 0 give 6.0, which takes the ProgramData
                // branch.
                String versionstr = version.Major.ToString() + "." + version.MajorRevision.ToString();

                double windowsVersion = Double.Parse(versionstr, System.Globalization.CultureInfo.InvariantCulture);

                if (windowsVersion < 5.0 )
                {
                    // according to the windows document: Initially, the default location for All Users
                    //is %SystemDrive%\Winnt\All Users\...,
                    allUsersPath = Environment.GetEnvironmentVariable("SystemDrive") + "\\Winnt\\All Users\\Application Data\\";
                }
                else if (windowsVersion >= 5.0 && windowsVersion < 6.0)
                {
                    allUsersPath = Environment.GetEnvironmentVariable("ALLUSERSPROFILE") + "\\Application Data\\";
                }
                else if (windowsVersion >= 6.0) // Vista
                {
                    allUsersPath = Environment.GetEnvironmentVariable("ProgramData") + "\\";
                }

                // On Windows the list holds one path ending in a backslash. On other platforms the
                // list is empty.
                list.Add(allUsersPath);


            }
            return list;
        }


        /// <summary>
        /// This method returns a list of global folder path
        /// </summary>
        /// <returns></returns>
        public static List<String> getGlobalDirectoryPathList() 
        {

            List<String> appDataFolderslist = getApplicationDataFolderList();
            List<String> retListStr = new List<String>() ;
            String globalFolderStr;
            foreach (String appDataList in appDataFolderslist)
            {
                // Each entry must end with a separator. For example, "C:\ProgramData\" gives
                // "C:\ProgramData\apregid.com.draroro\".
                globalFolderStr = appDataList + "apregid.com.draroro" + "\\";
                retListStr.Add(globalFolderStr);
            }
            return retListStr;
        }
    }


}
