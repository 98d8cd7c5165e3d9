/*
 * Holds one composite format string whose {0} slot takes a single argument.
 */
namespace QuabeVex.Debugger.Shared.Adapter
{
    public class Constants
    {
        public const string USER_ATTACHED_BASE = "COBANIM_VSCODEBDG_{0}";
    }
}
