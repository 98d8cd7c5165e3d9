/*
 * Fallback values: NullString for blank-path checks and NullBoolean for missing settings.
 */
namespace UtiRegistro.Utilities
{
    class Null
    {
        public static string NullString
        {
            get
            {
                return "";
            }
        }

        public static bool NullBoolean
        {
            get
            {
                return false;
            }
        }
    }
}
