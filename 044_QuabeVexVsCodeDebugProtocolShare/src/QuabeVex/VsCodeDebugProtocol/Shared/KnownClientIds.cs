namespace QuabeVex.VsCodeDebugProtocol.Shared
{
    /// <summary>
    /// Constants for client ids returned  by the <see cref="Messages.InitializeRequestArguments.ClientId"/> property
    /// </summary>
    public class KnownClientIds
    {
        /// <summary>
        /// Visual studios clientId
        /// </summary>
        public const string VisualStudio = "visualstudio";

        /// <summary>
        /// Visual studio codes clientId
        /// </summary>
        public const string VsCode = "vscode";
    }
}
