using System;

namespace QuabeVex.IDE.Util
{
    /// <summary>
    /// interface for accessing IDataToolsHelper methods
    /// </summary>
    public interface IDataToolsHelper
    {
        /// <summary>
        /// Returns true if the MFES Command Prompt is installed
        /// </summary>
        [Obsolete("Retained to avoid breaking installed product. Use IDataToolsAppHelper.")]
        bool DataToolsAppInstalled { get; }

        /// <summary>
        /// Returns the name and path of MFES Command Prompt executable
        /// </summary>
        [Obsolete("Retained to avoid breaking installed product. Use IDataToolsAppHelper.")]
        string DataToolsAppFileName { get; }
    }
}
