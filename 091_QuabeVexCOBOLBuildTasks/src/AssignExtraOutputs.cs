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
    /// A MSBuild Task to assign extra non-COBOL outputs within added to IL via the INTDIR directive.
    /// </summary>
    public class AssignExtraOutputs : BaseTask
    {
        #region Fields

        /// <summary>
        /// Stays null until a readable outputs file is found; ExtraOutputs then yields an empty array
        /// when the file is absent or empty of entries.
        /// </summary>
        List<ITaskItem> _extraOutputs;

        #endregion // Fields

        #region Methods

        #region Constructors

        /// <summary>
        /// Construction information task.
        /// </summary>
        public AssignExtraOutputs()
            : base()
        {

        }

        #endregion

        #region Task properties

        /// <summary>
        /// Gets or sets extra outputs file.
        /// </summary>
        public string ExtraOutputsFile
        {
            get { return (string)Parameters["ExtraOutputsFile"]; }
            set { Parameters["ExtraOutputsFile"] = value; }
        }

        /// <summary>
        /// Gets extra outputs.
        /// </summary>
        [Output]
        public ITaskItem[] ExtraOutputs
        {
            // Yields an empty array if the early exits in ProcessExtraOutputs left the list null, because no file
            // name was given or the file does not exist.
            get { return _extraOutputs == null ? new ITaskItem[0] : _extraOutputs.ToArray(); }
        }

        #endregion

        #region ITask Members

        /// <summary>
        /// When overridden in a derived class, executes the task.
        /// </summary>
        /// <returns>True, if task executes successfully, otherwise false.</returns>
        public override bool Execute()
        {
            return ProcessExtraOutputs();
        }
        #endregion // ITask Members

        #region Private helper methods

        bool ProcessExtraOutputs()
        {
            // A missing or absent file is treated as success with no extra outputs, not as an
            // error.
            if (String.IsNullOrEmpty(ExtraOutputsFile)) return true;  //no updated outputs file, nothing to do here then

            if (!File.Exists(ExtraOutputsFile)) return true;  //no updated outputs file, nothing to do here then

            StreamReader updatedOutputsFileReader = null;
            try
            {
                // Encoding.Default is only a fallback here; the true flag lets a byte-order mark
                // choose the encoding.
                updatedOutputsFileReader = new StreamReader(ExtraOutputsFile, Encoding.Default, true);

                // Load list from file
                var xser = new XmlSerializer(typeof(List<ExtraOutputsInfo>), new XmlRootAttribute("ExtraOutputsList"));
                // The root element must be named ExtraOutputsList; any other root makes
                // Deserialize throw, which is then reported as task failure.
                var thisExtraOutputsInfos = (List<ExtraOutputsInfo>)xser.Deserialize(updatedOutputsFileReader);

                if (thisExtraOutputsInfos != null)
                {
                    _extraOutputs = new List<ITaskItem>();
                    foreach (var ExtraOutputsInfo in thisExtraOutputsInfos)
                    {
                        if (ExtraOutputsInfo.ExtraOutputs != null)
                        {
                            foreach (var extraOutput in ExtraOutputsInfo.ExtraOutputs)
                            {
                                // Each listed path becomes its own item with no metadata;
                                // duplicates are kept as they appear.
                                _extraOutputs.Add(new TaskItem(extraOutput));
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any read or parse error fails the task rather than silently dropping outputs.
                return false; // we should never fail to read this file - if we do we bomb out due to it.
            }
            finally
            {
                if (updatedOutputsFileReader != null)
                {
                    // Closed in finally so the file handle is released even when deserialization
                    // throws.
                    updatedOutputsFileReader.Close();
                }
            }
            return true;
        }
        #endregion //Private helper methods
        #endregion // Methods
    }
}
