/*
 * A named CICS channel that starts with an empty container array; the name is fixed after
 * construction, while Containers can be replaced.
 */
using System.Runtime.InteropServices;

namespace QuabeVex.Debugger.Shared.CICS;

[ComVisible(false)]
internal class CicsChannel : ICicsChannel
{
    public string ChannelName { get; private set; }
    
    public ICicsContainer[] Containers { get; set; }

    public CicsChannel(string name)
    {
        ChannelName = name;
        ICicsContainer[] containers = new CicsContainer[0];
        Containers = containers;
    }
}
