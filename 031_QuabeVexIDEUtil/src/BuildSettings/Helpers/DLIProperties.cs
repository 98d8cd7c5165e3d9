namespace QuabeVex.IDE.Util.BuildSettings.Helpers
{
    /// <summary>
    /// The DL/I (IMS) build settings of a project or of one of its items.
    /// </summary>
    public class DLIProperties
    {
        public string AdditionalDirectives { get; set; }
        public string DIBGroup { get; set; }
        public string DIBVersion { get; set; }
    }
}
