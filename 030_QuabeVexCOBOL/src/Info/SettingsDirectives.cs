namespace QuabeVex.COBOL.Info
{
    /// <summary>Character set of a class's data (SettingsAttribute.CurrentCharset).</summary>
    public enum settingsCurrentCharset
    {
        ASCII = 0
    }

    /// <summary>Source format the class was written in (SettingsAttribute.SourceFormat).</summary>
    public enum settingsSourceFormat
    {
        COBOL = 0
    }
}

namespace QuabeVex.COBOL.Symbol
{
    /// <summary>Character set of the class's symbols (SettingsAttribute.Symbol).</summary>
    public enum settingsSymbol
    {
        DBCS = 1
    }
}
