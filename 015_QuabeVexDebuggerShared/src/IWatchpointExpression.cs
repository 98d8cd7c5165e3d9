/*
 * Exposes a watchpoint expression's value and type text plus a validity flag.
 */
namespace QuabeVex.Debugger.Shared
{
    public interface IWatchpointExpression
    {
        string Value { get; }

        string Type { get; }

        bool IsValid { get; }
    }
}
