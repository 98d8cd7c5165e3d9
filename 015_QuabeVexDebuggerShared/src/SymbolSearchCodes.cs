namespace QuabeVex.Debugger.Shared
{
    /// <summary>
    /// Result of a symbol file search. The values are not contiguous, so do not iterate over them.
    /// </summary>
    public enum SymbolSearchCodes
    {
        SYMBOL_SEARCH_LOADED = 0,
        SYMBOL_SEARCH_NOT_LOADED = 1,
        SYMBOL_SEARCH_SKIPPED = 2,
        SYMBOL_SEARCH_NOT_FOUND = 3,
        SYMBOL_SEARCH_INCOMPATIBLE = 4,
        SYMBOL_SEARCH_WRONG_BITISM = 5,
        SYMBOL_SEARCH_DOES_NOT_MATCH = 6,
        SYMBOL_SEARCH_END = 10,
        SYMBOL_SEARCH_OTHER = 99,
    }
}
