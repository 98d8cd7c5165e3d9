namespace QuabeVex.Modernization.KenlyGen {
    /// <summary>
    /// Result type read from menu API.
    /// </summary>
    public enum MenuResultType {
        /// <summary>
        /// Handle is 0, so an unset value reads as Handle, not Unknown.
        /// </summary>
        Handle,
        Result,
        Config,
        Count,
        Unknown
    }
}
