/*
 * MSBuild task that picks the generic configuration file for a build. It checks PrimaryList first
 * and falls back to SecondaryList only when nothing matched there. A match needs a .config or
 * .mfgcf extension, an existing file and the eight-byte header checked by HasGCFHeader, and the
 * first match found is exposed through GenericConfigFile. Execute returns true whether or not a
 * file is found, leaving the output null in that case.
 */
using System;
using System.IO;
using System.Text;
using System.Resources;
using System.Reflection;

using Microsoft.Build.Framework;
using Microsoft.Build.Utilities;

namespace QuabeVex.COBOL.BuildTasks
{
    public class FindGenericConfigFile : Task
    {
        private const string FULLPATH = "FullPath";
        private const string ORIGINALITEMSPEC = "OriginalItemSpec";
        private const string TARGETPATH = "TargetPath";
        /// <summary>
        /// Length of the header compared against GCF_MAGIC.
        /// </summary>
        private const int GCF_MAGSZ = 8;
        private const string GCF_MAGIC = "MFFFGCF0";

        [Required]
        public ITaskItem[] PrimaryList { get; set; }

        [Required]
        public ITaskItem[] SecondaryList { get; set; }

        [Required]
        public string TargetPath { get; set; }

        [Output]
        public ITaskItem GenericConfigFile
        {
            get
            {
                return _configFileItem;
            }
        }
        private ITaskItem _configFileItem = null;

        public FindGenericConfigFile()
            : base(new ResourceManager("QuabeVex.COBOL.BuildTasks.Resource", Assembly.GetExecutingAssembly()), "MFMSBuild")
        {
        }

        public override bool Execute()
        {
            bool isConfigFileFoundInPrimaryList = false;
            foreach (ITaskItem item in PrimaryList)
            {
                if (IsGenericConfigFile(item))
                {
                    isConfigFileFoundInPrimaryList = true;
                    break;
                }
            }
            if (!isConfigFileFoundInPrimaryList)
            {
                foreach (ITaskItem item in SecondaryList)
                {
                    if (IsGenericConfigFile(item))
                    {
                        break;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// On a match the item itself is stored and given OriginalItemSpec and TargetPath metadata,
        /// so the caller's item object changes too, and a low-importance message is logged.
        /// </summary>
        private bool IsGenericConfigFile(ITaskItem item)
        {
            string path = item.GetMetadata(FULLPATH);
            string extension = Path.GetExtension(path);
            bool hasGoodExtension = string.Equals(extension, ".config", StringComparison.OrdinalIgnoreCase)
                || string.Equals(extension, ".mfgcf", StringComparison.OrdinalIgnoreCase);
            if (hasGoodExtension && File.Exists(path))
            {
                using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    if (HasGCFHeader(fs))
                    {
                        _configFileItem = item;
                        _configFileItem.SetMetadata(ORIGINALITEMSPEC, item.ItemSpec);
                        _configFileItem.SetMetadata(TARGETPATH, TargetPath);
                        Log.LogMessageFromResources(MessageImportance.Low, "GenericConfigFileFound", item.ItemSpec);
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Files shorter than eight bytes are rejected without reading. The header bytes are
        /// decoded with Encoding.Default and compared exactly, and the stream is rewound to the
        /// start afterwards.
        /// </summary>
        private bool HasGCFHeader(FileStream fs)
        {
            if (fs.Length < GCF_MAGSZ)
                return false;

            byte[] buffer = new byte[GCF_MAGSZ];
            fs.Seek(0, SeekOrigin.Begin);
            int nRead = fs.Read(buffer, 0, GCF_MAGSZ);
            fs.Seek(0, SeekOrigin.Begin);
            if (nRead != GCF_MAGSZ)
                return false;
            string bufferStr = Encoding.Default.GetString(buffer);
            return bufferStr.Equals(GCF_MAGIC);
        }
    }
}
