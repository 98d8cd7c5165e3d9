/*
 * Connects a SQL runtime to a WeldeTix instance. Registration and connection lookup call a
 * supplied static method with this adapter as its only argument, and swallow any exception it
 * throws. GetConnection also copies the current region's name and type onto the parent. The
 * property setters, syncpoint, switch, terminate and release calls hand their values to the
 * parent.
 */
using System.Data.Common;
using System.Reflection;

namespace WeldeTix
{
	/// <summary>
	/// Adapter handing host region connections to the SQL runtime; every member forwards to the
	/// owning WeldeTix instance.
	/// </summary>
	public class CICSX : QuabeVex.SEE.Configuration.IUserSqlProvider4, QuabeVex.SEE.Configuration.IUserSqlProvider3, QuabeVex.SEE.Configuration.IUserSqlProvider2, QuabeVex.SEE.Configuration.IUserSqlProvider, QuabeVex.SEE.Configuration.ISqlRts
	{
		private WeldeTix _parent;

		public CICSX(WeldeTix parent)
		{
			_parent = parent;
		}

		public void RegisterRts(MethodInfo sepMethodInfo)
		{
			try
			{
				// The static method receives this adapter as its argument; any exception is
				// discarded, so a failed registration leaves no trace.
				sepMethodInfo.Invoke(null, new object[] { this });
			}
			catch
			{
			}
		}

		public DbConnection GetConnection(MethodInfo sepMethodInfo)
		{
			DbConnection p_db;

			try
			{
				p_db = (DbConnection)sepMethodInfo.Invoke(null, new object[] { this });
			}
			catch
			{
				// A failed invoke returns null, but the region name and type below are still
				// copied to the parent.
				p_db = null;
			}

			_parent.ES_RegionName = QuabeVex.SEE.SEP.Public.SEPInfo.RegionName;

			switch (QuabeVex.SEE.SEP.Public.SEPInfo.RegionType)
			{
				case QuabeVex.SEE.SEP.Public.SEPRegionType.CICSRegion:
					_parent.ES_RegionType = WeldeTix.REGION_TYPE.CICS;
					break;
				case QuabeVex.SEE.SEP.Public.SEPRegionType.IMSRegion:
					_parent.ES_RegionType = WeldeTix.REGION_TYPE.IMS;
					break;
				// BMP regions are recorded as IMS, the same as IMS regions.
				case QuabeVex.SEE.SEP.Public.SEPRegionType.BMPRegion:
					_parent.ES_RegionType = WeldeTix.REGION_TYPE.IMS;
					break;
				// Any region type not listed maps to Unknown.
				default:
					_parent.ES_RegionType = WeldeTix.REGION_TYPE.Unknown;
					break;
			}
			return(p_db);
		}

		public void TerminateConnection(ref DbConnection connection)
		{
			// The ref parameter is not reassigned here, so the caller's variable keeps its value.
			_parent.UnBind(connection);
		}

		public string DbApplicationPlan
		{
			set
			{
				_parent.ES_ApplicationPlan = value;
			}
		}

		public string DbPackagePath
		{
			set
			{
				_parent.ES_PackagePath = value;
			}
		}

		public string DbPackageSet
		{
			set
			{
				_parent.ES_PackageSet = value;
			}
		}

		public void Syncpoint(ref bool p_commit)
		{
			_parent.Syncpoint(p_commit);
		}

		public object[] Args
		{
			set
			{
				_parent.ES_Properties = value;
			}
		}

		public void SwitchTo(DbConnection conn, object[] args)
		{
			if (_parent != null)
			{
				_parent.SwitchEsConnection(conn, args);
			}
		}

		public void Release()
		{
			// The runtime is freed only when the parent reports it is not registered, using the
			// parent's session GUID and id.
			if (_parent != null && !_parent.RtsIsRegistered)
			{
				GetRts.FreeSqlRts(_parent.Session_GUID, _parent.Session_id);
			}
		}
	}
}
