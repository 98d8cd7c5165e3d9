/*
 * Internal list of configuration events, numbered from zero in declaration order. Uninit comes
 * last, so it is not the default zero value.
 */
namespace QuabeVex.COBOL.Runtime.Common
{
    enum ConfigEvent
    {
        COBCONFIG_FILE,
        COBCONFIG_LINE,
        LINE_TOO_LONG,
        BLOCK_FILE,
        BLOCK_ENVVAR,
        BlockNumericTunable,
        BlockStringTunable,
        BlockByteTunable,
        BlockBooleanTunable,
        BLOCK_NUMERIC_DEPLOY_TUNABLE,
        BLOCK_STRING_DEPLOY_TUNABLE,
        BLOCK_BYTE_DEPLOY_TUNABLE,
        BLOCK_BOOLEAN_DEPLOY_TUNABLE,
        BLOCK_MAPPED_TUNABLE,
        BLOCK_SWITCH,
        BLOCK_LOWER_SWITCH,
        BLOCK_DEBUGGER,
        BLOCK_DEBUGGER_DATE_TIME,
        BLOCK_DEBUGGER_DATE_TIME_APPLY,
        BLOCK_DEPLOY,
        /// <summary>
        /// Uninit is number 20; adding a member anywhere above it shifts its number and every later
        /// number.
        /// </summary>
        Uninit
    }
}
