namespace QuabeVex.COBOL.Runtime.Common
{
    /// <summary>
    /// Bits of the SettingsAttribute words the runtime gives a user-callable class that has no
    /// Settings attribute: attrib1 AllowNonVerifiable, attrib2 VSC2 and Pointer64.
    /// </summary>
    internal static class SettingsEnum
    {
        internal const int AllowNonVerifiable = 0x10;
        internal const int VSC2 = (int)QuabeVex.COBOL.Info.SettingsAttribute2.VSC2;
        internal const int Pointer64 = 0x1000;
    }
}
