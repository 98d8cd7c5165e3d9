namespace QuabeVex.Modernization.KenlyGen {
    using System.Xml.Serialization;

    /// <summary>
    /// Error codes reported for parsed sources.
    /// </summary>
    public static class ErrorCodes {

        /// <summary>
        /// Missing copybook--could not find a copybook
        /// referenced in a COPY directive.
        /// </summary>
        public const string MissingCopybook = "8";

        /// <summary>
        /// Missing SQL directive--EXEC SQL found
        /// but the SQL option not specified.
        /// </summary>
        public const string MissingSQLDirective = "149";

        /// <summary>
        /// External compiler module.
        /// </summary>
        public const string ExternalCompilerModule = "801";
    }
}
