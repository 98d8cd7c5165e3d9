using Microsoft.Build.Framework;
using Microsoft.Build.Utilities;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace QuabeVex.COBOL.BuildTasks
{
    /// <summary>
    /// A MSBuild Task to assign source target paths.
    /// </summary>
    public class AssignSourceTargetPaths : BaseTask
    {
        #region Fields

        ITaskItem[] _targetPaths;
        /// <summary>
        /// Not referenced in the code shown.
        /// </summary>
        private const string packageAsLibrary  = "LBR";
        List<UpdatedOutputsInfo> _updatedOutputsInfos;
        
        #endregion // Fields

        #region Methods

        #region Constructors

        /// <summary>
        /// Construction information task.
        /// </summary>
        public AssignSourceTargetPaths()
            : base()
        {

        }

        #endregion

        #region Task properties

        /// <summary>
        /// Gets or sets a value indicating whether to debug the symbols or not.
        /// </summary>
        public bool DebugSymbols
        {
            get
            {
                // An unset flag reads as false.
                return Parameters.GetWithDefault("DebugSymbols", false);
            }
            set
            {
                Parameters["DebugSymbols"] = value;
            }
        }
        
        /// <summary>
        /// Gets or sets intermediate output path
        /// </summary>
        public string IntermediateOutputPath
        {
            get
            {
                return (string)Parameters["IntermediateOutputPath"];
            }
            set
            {
                Parameters["IntermediateOutputPath"] = value;
            }
        }

        /// <summary>
        /// gets or sets optimize
        /// </summary>
        public bool Optimize
        {
            get { return Parameters.GetWithDefault("Optimize", false); }
            set { Parameters["Optimize"] = value; }
        }

        /// <summary>
        /// Gets or sets the output path.
        /// </summary>
        public string OutputPath
        {
            get
            {
                return (string)Parameters["OutputPath"];
            }
            set
            {
                Parameters["OutputPath"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the type of the output.
        /// </summary>
        [Required]
        public string OutputType
        {
            get
            {
                return OutputTypeAsEnum.ToString();
            }
            set
            {
                try
                {
                    // The name is matched case-insensitively. An unknown name logs an error but
                    // leaves the previous value, or Exe if none was set.
                    Parameters["OutputType"] = (OutputType)Enum.Parse(typeof(OutputType), value, true);
                }
                catch (ArgumentException ae)
                {
                    Log.LogErrorFromResources("InternalErrorOccurred");
                    Log.LogErrorFromException(ae);
                }
            }
        }

        OutputType OutputTypeAsEnum
        {
            get
            {
                Object result = Parameters["OutputType"];
                if (result != null)
                    return (OutputType)result;
                else
                    return QuabeVex.COBOL.BuildTasks.OutputType.Exe;
            }
        }

        /// <summary>
        /// Gets or sets sources.
        /// </summary>
        public ITaskItem[] Sources
        {
            get { return (ITaskItem[])Parameters["sources"]; }
            set { Parameters["sources"] = value; }
        }

        /// <summary>
        /// Gets or sets updated outputs file.
        /// </summary>
        public string UpdatedOutputsFile
        {
            get { return (string)Parameters["UpdatedOutputsFile"]; }
            set { Parameters["UpdatedOutputsFile"] = value; }
        }

        /// <summary>
        /// Gets target paths.
        /// </summary>
        [Output]
        public ITaskItem[] TargetPaths
        {
            get { return _targetPaths; }
        }

        #endregion

        #region Private helper methods

        /// <summary>
        /// Add an item to the task.
        /// </summary>
        /// <param name="source">Source item.</param>
        /// <returns>Target item path.</returns>
        private ITaskItem AddItem(ITaskItem source)
        {

            // OutputName metadata overrides the file name; any directory or extension in it is
            // stripped.
            string filenameWithoutExtension = GetAttributeWithDefault(source, "OutputName", source.GetMetadata("Filename"));

            // if intermediate file isn't filled in or is to a directory, just copy the output to the default directory
            if (String.IsNullOrEmpty(filenameWithoutExtension))
                filenameWithoutExtension = String.Empty;
            else
                filenameWithoutExtension = Path.GetFileNameWithoutExtension(filenameWithoutExtension);

            // The rename lookup runs after the stripping above, so a recorded updated name
            // replaces the base name as is.
            filenameWithoutExtension = CheckUpdatedOutputs(source.ItemSpec, filenameWithoutExtension);

            // the target path will always go to the same place
            string intermediateOutputPath = IntermediateOutputPath;
                                    
            // if we have a routing outputname, use that, otherwise use the filename
            string targetPath = Path.Combine(intermediateOutputPath, filenameWithoutExtension);

            // generate the target path, based on the optimize flag
            string extension = ".obj";
            TaskItem item;

            // Linkable output types always get .obj. Other types get .gnt when optimised, else
            // .int, and also keep the source metadata. For example, with obj\ and prog.cbl that
            // gives obj\prog.obj, or obj\prog.gnt for an optimised non-linkable type.
            switch (OutputTypeAsEnum)
            {
                case QuabeVex.COBOL.BuildTasks.OutputType.Exe:
                case QuabeVex.COBOL.BuildTasks.OutputType.Library:
                case QuabeVex.COBOL.BuildTasks.OutputType.WinExe:
                case QuabeVex.COBOL.BuildTasks.OutputType.Module:
                    extension = ".obj";
                    item = new TaskItem(targetPath + extension);
                    break;
                default:
                    // Per-item Optimize metadata overrides the task-wide flag.
                    bool optimize = GetAttributeWithDefault(source, "Optimize", Optimize);
                    extension = optimize ? ".gnt" : ".int";
                    item = new TaskItem(targetPath + extension);
                    source.CopyMetadataTo(item);
                    break;
            }
            
            return item;
        }

        private string CheckUpdatedOutputs(string itemSpec, string originalBasename)
        {
            // see if this file was renamed or moved (since last build).
            // if it was, get the original destination (pre-move) so we can link to it.

            // first lookup original moves
            foreach (var info in _updatedOutputsInfos)
                if (info.ItemSpec == itemSpec)
                    return info.UpdatedOutput;

            // if not found, its the original name
            return originalBasename;
        }

        List<UpdatedOutputsInfo> ProcessUpdatedOutputs()
        {
            List<UpdatedOutputsInfo> updatedOutputsInfos = new List<UpdatedOutputsInfo>();

            if (String.IsNullOrEmpty(UpdatedOutputsFile)) return updatedOutputsInfos;  //no updated outputs file, nothing to do here then
            if (!File.Exists(UpdatedOutputsFile)) return updatedOutputsInfos;  //no updated outputs file, nothing to do here then

            // The root element must be UpdatedOutputsList. Parse errors are not caught here, so
            // they propagate out of Execute.
            using (StreamReader updatedOutputsFileReader = new StreamReader(UpdatedOutputsFile, Encoding.Default, true))
            {
                // Load list from file
                var xser = new XmlSerializer(typeof(List<UpdatedOutputsInfo>), new XmlRootAttribute("UpdatedOutputsList"));
                updatedOutputsInfos = (List<UpdatedOutputsInfo>)xser.Deserialize(updatedOutputsFileReader);
            }

            return updatedOutputsInfos;
        }

        #endregion // Private helper methods

        #region ITask Members

        /// <summary>
        /// When overridden in a derived class, executes the task.
        /// </summary>
        /// <returns>True, if task executes successfully, otherwise false.</returns>
        public override bool Execute()
        {
            // Check for bad targets
            if (Sources == null || Sources.Length == 0) return true;

            // Load information related to renaming of outputs (renames/moves since last build)
            _updatedOutputsInfos = ProcessUpdatedOutputs();

            _targetPaths = new TaskItem[Sources.Length];
            for (int i = 0; i < Sources.Length; i++)
                _targetPaths[i] = AddItem(Sources[i]);

            return true;
        }
        #endregion // ITask Members

        #endregion // Methods
    }
}
