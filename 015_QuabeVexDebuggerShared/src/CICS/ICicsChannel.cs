/*
 * Exposes a named CICS channel and the array of containers it holds.
 */
namespace QuabeVex.Debugger.Shared.CICS
{
    public interface ICicsChannel
    {
        string ChannelName { get; }

        ICicsContainer[] Containers { get; }
    }
}
