// Stand-in for Enterprise Server's configuration interfaces (QuabeVex.SEE.Configuration), which the
// region host hands SQL runtimes through. Enterprise Server is a host that cannot be had here. This
// holds only the interfaces that 048's CICSX implements, with the members CICSX carries.
using System.Data.Common;
using System.Reflection;

namespace QuabeVex.SEE.Configuration
{
    /// <summary>The region's SQL connection, asked for and given back by the runtime.</summary>
    public interface IUserSqlProvider
    {
        DbConnection GetConnection(MethodInfo sepMethodInfo);
        void TerminateConnection(ref DbConnection connection);
    }

    /// <summary>DB2 plan and package settings of the region, and its syncpoint.</summary>
    public interface IUserSqlProvider2
    {
        string DbApplicationPlan { set; }
        string DbPackagePath { set; }
        string DbPackageSet { set; }
        void Syncpoint(ref bool p_commit);
    }

    /// <summary>The region's connection properties and a switch to another connection.</summary>
    public interface IUserSqlProvider3
    {
        object[] Args { set; }
        void SwitchTo(DbConnection conn, object[] args);
    }

    /// <summary>The end of the region's use of the runtime.</summary>
    public interface IUserSqlProvider4
    {
        void Release();
    }

    /// <summary>A SQL runtime that registers itself with the region.</summary>
    public interface ISqlRts
    {
        void RegisterRts(MethodInfo sepMethodInfo);
    }
}
