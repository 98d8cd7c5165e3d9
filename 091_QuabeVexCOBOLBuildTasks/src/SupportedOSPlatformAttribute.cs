namespace System.Runtime.Versioning
{
    /// <summary>
    /// .NET Framework 4.8 has no public SupportedOSPlatformAttribute (it came with .NET 5); this
    /// copy lets RCTask keep its mark that it runs on Windows only.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    internal sealed class SupportedOSPlatformAttribute : Attribute
    {
        public SupportedOSPlatformAttribute(string platformName)
        {
            PlatformName = platformName;
        }

        public string PlatformName { get; }
    }
}
