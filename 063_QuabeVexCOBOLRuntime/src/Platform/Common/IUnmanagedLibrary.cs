using System;
namespace QuabeVex.COBOL.Runtime.Platform.Common
{
    /// <summary>
    /// Interface IUnmanagedLibrary
    /// </summary>
    interface IUnmanagedLibrary
    {
        /// <summary>
        /// Gets a value indicating whether this instance is loaded.
        /// </summary>
        /// <value><c>true</c> if this instance is loaded; otherwise, <c>false</c>.</value>
        bool IsLoaded { get; }
        /// <summary>
        /// Gets the hlibrary.
        /// </summary>
        /// <value>The hlibrary.</value>
        IntPtr HLibrary { get; }
        /// <summary>
        /// Gets the proc address.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <returns>IntPtr.</returns>
        IntPtr GetProcAddress(string name);
        /// <summary>
        /// Gets the filename of the module.
        /// </summary>
        /// <returns>System.String.</returns>
        string GetModuleFilename();
    }
}
