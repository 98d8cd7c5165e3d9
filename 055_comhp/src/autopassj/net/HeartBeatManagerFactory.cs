/*
 * Empty class with no members, state or behavior.
 */
using System.Net.Sockets;

namespace com.hp.autopassj.net
{
    public class HeartBeatManagerFactory
    {
    }
}
