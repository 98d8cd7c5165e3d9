// Stand-in for the Azure Cloud Services role host API (Microsoft.WindowsAzure.ServiceRuntime), which no
// registry serves. It holds the one member 052's PlatformEmitters calls. This machine runs no cloud role, so
// there is no current role instance, as the real API reports outside a role.
using System;

namespace Microsoft.WindowsAzure.ServiceRuntime
{
    public class RoleInstance
    {
        public string Id { get; internal set; }
    }

    public static class RoleEnvironment
    {
        public static RoleInstance CurrentRoleInstance
        {
            get { throw new InvalidOperationException("Not running in a role."); }
        }
    }
}
