/*
 * Lists symbol search results, with values 0 to 6 for outcomes and 10 and 99 for the end and other
 * cases.
 */
namespace QuabeVex.Debugger.Shared
{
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
        // Names under which the debug adapter (084) reads these values.
        EN_SYM_SEARCHRET_LOADED = SYMBOL_SEARCH_LOADED,
        /// <summary>
        /// These aliases share values with the members above, so converting such a value back to a
        /// name may yield either spelling; compare numeric values, not ToString text.
        /// </summary>
        EN_SYM_SEARCHRET_NOT_LOADED = SYMBOL_SEARCH_NOT_LOADED,
        EN_SYM_SEARCHRET_SKIPPED = SYMBOL_SEARCH_SKIPPED,
        EN_SYM_SEARCHRET_NOT_FOUND = SYMBOL_SEARCH_NOT_FOUND,
        EN_SYM_SEARCHRET_VERSION = SYMBOL_SEARCH_INCOMPATIBLE,
        EN_SYM_SEARCHRET_BITISM = SYMBOL_SEARCH_WRONG_BITISM,
        EN_SYM_ERROR_MODULE_HMMM = SYMBOL_SEARCH_DOES_NOT_MATCH,
        EN_SYM = SYMBOL_SEARCH_END,
        EN_SYM_ERROR_SYSTEM = SYMBOL_SEARCH_OTHER,
    }
}
