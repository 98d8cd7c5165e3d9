/*
 * Installs, uninstalls and inspects the runtime's CLR assemblies in a SQL Server database, turning
 * each step into T-SQL that is run over one connection string and can also be appended to a script
 * file. A PermStyle bit set picks assembly lists, and InstallCommonFiles passes each GAC location
 * to AddAssembly, which sends a one-time pre-install script, optional trusted hashes, keys and
 * logins, then CREATE ASSEMBLY. Uninstalling walks the same list backwards through Drop, which can
 * first remove dependent objects found by the getDependants queries. Nearly every statement passes
 * through doCommand, which logs it, splits it on GO and runs each batch on a connection that Open
 * creates and Close discards. LastClose must be called last so that the post-install script runs
 * once after any pre-install script.
 */
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.SqlServer.Server;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Security.Cryptography;

namespace QuabeVex.COBOL.Runtime.Utility
{
	public sealed class SqlAssemblyInstaller
	{
		#region CommonlyUsedAssemblies

		/// <summary>
		/// One entry in an assembly list; PermLevel is the permission-set text put into CREATE
		/// ASSEMBLY, and Install false makes InstallCommonFiles skip the entry while
		/// UninstallCommonFiles still drops it.
		/// </summary>
		public class cuAssembly
		{
			public string Filename;
			public string PermLevel;
			public bool Install;
			public bool IncludeSerialNumbers;
			public cuAssembly(string filename, string permlevel)
			{
				this.Filename = filename;
				this.PermLevel = permlevel;
				this.Install = true;
				this.IncludeSerialNumbers = false;
			}
			public cuAssembly(string filename, string permlevel, bool install)
			{
				this.Filename = filename;
				this.PermLevel = permlevel;
				this.Install = install;
				this.IncludeSerialNumbers = false;
			}
			/// <summary>
			/// Sets the flag and returns the same instance, so the call can be chained inside the
			/// static array initialisers below.
			/// </summary>
			public cuAssembly SetIncludeSerialNumbers()
			{
				IncludeSerialNumbers = true;
				return this;
			}
		}

		/// <summary>
		/// The SAFE, UNSAFE and EXTERNAL_ACCESS lists name the same four assemblies in the same
		/// order; only the file handler variant and the permission levels differ.
		/// </summary>
		private static readonly cuAssembly[] commonlyUsedAssemblies_SAFE = new cuAssembly[] {
			new cuAssembly("QuabeVex.COBOL.Runtime",				"SAFE").SetIncludeSerialNumbers(),
			new cuAssembly("QuabeVex.COBOL.RuntimeServices",		"SAFE"),
			new cuAssembly("QuabeVex.COBOL.FileHandler.Safe",		"SAFE"),
			new cuAssembly("QuabeVex.COBOL.Runtime.MSSql",		"SAFE"),
		};
		private static readonly cuAssembly[] commonlyUsedAssemblies_UNSAFE = new cuAssembly[] {
			new cuAssembly("QuabeVex.COBOL.Runtime",				"UNSAFE").SetIncludeSerialNumbers(),
			new cuAssembly("QuabeVex.COBOL.RuntimeServices",		"UNSAFE"),
			new cuAssembly("QuabeVex.COBOL.FileHandler",			"UNSAFE"),
			new cuAssembly("QuabeVex.COBOL.Runtime.MSSql",		"UNSAFE"),
		};
		/// <summary>
		/// The three culture resource entries are built with Install false, so they are left out of
		/// installation but are still dropped on uninstall.
		/// </summary>
		private static readonly cuAssembly[] commonlyUsedAssembly_Messages = new cuAssembly[] {
			new cuAssembly("QuabeVex.COBOL.Messages.resources",   "SAFE"),
			new cuAssembly("QuabeVex.COBOL.Messages.resources.en-GB", "SAFE", false),
			new cuAssembly("QuabeVex.COBOL.Messages.resources.en-US", "SAFE", false),
			new cuAssembly("QuabeVex.COBOL.Messages.resources.ja", "SAFE", false),
			new cuAssembly("QuabeVex.COBOL.Messages",				"SAFE"),
		};
		/// <summary>
		/// RuntimeServices keeps the SAFE level even in this list, while the other three entries
		/// ask for EXTERNAL_ACCESS.
		/// </summary>
		private static readonly cuAssembly[] commonlyUsedAssemblies_EXTERNAL_ACCESS = new cuAssembly[] {
			new cuAssembly("QuabeVex.COBOL.Runtime",				"EXTERNAL_ACCESS").SetIncludeSerialNumbers(),
			new cuAssembly("QuabeVex.COBOL.RuntimeServices",		"SAFE"),
			new cuAssembly("QuabeVex.COBOL.FileHandler.Safe",		"EXTERNAL_ACCESS"),
			new cuAssembly("QuabeVex.COBOL.Runtime.MSSql",		"EXTERNAL_ACCESS"),
		};
		private static readonly cuAssembly[] commonlyUsedAssemblies_ADONetSQLClr2 = new cuAssembly[] {
			new cuAssembly("QuabeVex.COBOL.SqlCLR.RunTime",   "SAFE"),
		};
		/// <summary>
		/// The parser interface comes before the SqlCLR runtime, so it is created first on install
		/// and dropped last on uninstall.
		/// </summary>
		private static readonly cuAssembly[] commonlyUsedAssemblies_ADONetSQLClr4 = new cuAssembly[] {
			new cuAssembly("QuabeVex.COBOL.Sql.MfSqlSQLParserInterface","SAFE"),
			new cuAssembly("QuabeVex.COBOL.SqlCLR.RunTime",   "SAFE"),
		};
		private static readonly cuAssembly[] commonlyUsedAssemblies_XMLGEN = new cuAssembly[] {
			new cuAssembly("QuabeVex.COBOL.XMLGEN",   "SAFE"),
		};

		/// <summary>
		/// The low three bits choose the base list and the high bits add or remove extra lists.
		/// SAFE, EXTERNAL_ACCESS and UNSAFE also carry the INCLUDE_MESSAGES bit, so SAFE is 0x2001
		/// and always pulls in the message assemblies, while a bare BASE_ value does not.
		/// </summary>
		[Flags]
		public enum PermStyle
		{
			BASE_SAFE = 0x0001,
			BASE_EXTERNAL_ACCESS = 0x0002,
			BASE_UNSAFE = 0x0004,
			SAFE = 0x2000 | BASE_SAFE,
			EXTERNAL_ACCESS = 0x2000 | BASE_EXTERNAL_ACCESS,
			UNSAFE = 0x2000 | BASE_UNSAFE,
			NO_FILEHANDLER = 0x1000,
			INCLUDE_MESSAGES = 0x2000,
			INCLUDE_ADONET_SQLCLR = 0x4000,
			INCLUDE_XMLGEN = 0x8000,
		}

		#endregion CommonlyUsedAssemblies

		#region Public Members

		/// <summary>
		/// A null message sink is replaced with a ConsoleMessages instance, so later code never
		/// checks messages for null. isClr4 picks the CLR version used for GAC lookups and for the
		/// pre-install message.
		/// </summary>
		public SqlAssemblyInstaller(string connectionString, bool verbose, IMessages messages, bool diag, bool isClr4)
		{
			if(messages == null)
			{
				this.messages = new ConsoleMessages();
			}
			else
			{
				this.messages = messages;
			}
			this.m_verbose = verbose;
			this.m_diag = diag;
			this.conString = connectionString;
			this.DryRun = false;
			this.clr4 = isClr4;
			this.NoPostInstallScript = false;
		}


		public IMessages Messages
		{
			set
			{
				this.messages = value;
			}
			get
			{
				return this.messages;
			}

		}

        string tempSqlCommandFile;
		
		/// <summary>
		/// Setting the path deletes any existing file, so the script starts empty; every later
		/// write to it appends.
		/// </summary>
		public string TempSqlCommandFile
		{
			set
			{
				this.tempSqlCommandFile = value;
				if (File.Exists(tempSqlCommandFile))
				{
					File.Delete(tempSqlCommandFile);
				}
			}
			get
			{
                return this.tempSqlCommandFile;
			}

		}

		public BackgroundWorker BackgroundWorker
		{
			set
			{
				m_backgroundWorker = value;
			}
			get
			{
                return m_backgroundWorker;
			}
		}

		/// <summary>
		/// Builds a fresh array from the static lists, in the order they are added. For example,
		/// SAFE | INCLUDE_XMLGEN | NO_FILEHANDLER gives 4 SAFE entries, 5 message entries (from the
		/// 0x2000 bit inside SAFE) and 1 XMLGEN entry, which is 10; removing FileHandler.Safe
		/// leaves 9. Entries with Install false are still counted.
		/// </summary>
		public static cuAssembly[] GetCommonlyUsedAssemblies(PermStyle pStyle, bool isCLR4)
		{
			ArrayList arr = new ArrayList();
			// The base bits are tested in turn, so BASE_SAFE wins over BASE_EXTERNAL_ACCESS, which
			// wins over BASE_UNSAFE. A style with none of them adds no base list.
			if ((pStyle & PermStyle.BASE_SAFE) == PermStyle.BASE_SAFE)
			{
				arr.AddRange(commonlyUsedAssemblies_SAFE);
			}
			else
			{
				if ((pStyle & PermStyle.BASE_EXTERNAL_ACCESS) == PermStyle.BASE_EXTERNAL_ACCESS)
				{
					arr.AddRange(commonlyUsedAssemblies_EXTERNAL_ACCESS);
				}
				else
					if ((pStyle & PermStyle.BASE_UNSAFE) == PermStyle.BASE_UNSAFE)
					{
						arr.AddRange(commonlyUsedAssemblies_UNSAFE);
					}
			}
			if ((pStyle & PermStyle.INCLUDE_MESSAGES) == PermStyle.INCLUDE_MESSAGES)
			{
				arr.AddRange(commonlyUsedAssembly_Messages);
			}
			if ((pStyle & PermStyle.INCLUDE_ADONET_SQLCLR) == PermStyle.INCLUDE_ADONET_SQLCLR)
			{
				arr.AddRange(isCLR4 ? commonlyUsedAssemblies_ADONetSQLClr4 : commonlyUsedAssemblies_ADONetSQLClr2);
			}
			if ((pStyle & PermStyle.INCLUDE_XMLGEN) == PermStyle.INCLUDE_XMLGEN)
			{
				arr.AddRange(commonlyUsedAssemblies_XMLGEN);
			}
			// The loop walks a copy made by ToArray, so entries can be removed from arr while it
			// is being enumerated.
			if ((pStyle & PermStyle.NO_FILEHANDLER) == PermStyle.NO_FILEHANDLER)
			{
				foreach (cuAssembly cu in arr.ToArray())
				{
					if (cu.Filename.Contains("FileHandler"))
					{
						arr.Remove(cu);
					}
				}
			}



			
			cuAssembly[] cus = new cuAssembly[arr.Count];
			arr.CopyTo(cus);
			return cus;
		}
		public string PipeFile
		{
			set
			{
				m_pipeFile = value;
			}
			get
			{
				return m_pipeFile;
			}
		}
		public bool Verbose
		{
			get
			{
				return m_verbose;
			}
			set
			{
				m_verbose = value;
			}
		}
		#endregion Public External Members

		#region Background Worker - Progress and State

		public void AddToEstimatedTasks(int extraNumberOfTasks)
		{
			numberOfTasks += extraNumberOfTasks;
		}
		/// <summary>
		/// Progress is reported only when a BackgroundWorker is attached; the message argument is
		/// not used.
		/// </summary>
		private void StepOneTask(string message)
		{
			if (BackgroundWorker != null)
			{
				numberOfTasksDone++;
				// Truncated percentage with a cap. For example, 3 of 8 tasks done gives 37.5,
				// reported as 37; underestimates that would go past 100 are clamped.
				int p = (int)(((double)numberOfTasksDone / numberOfTasks) * 100);
				if (p > 100)
				{
					p = 100;
				}

				BackgroundWorker.ReportProgress(p, null);
			}
		}

		/// <summary>
		/// The totals must be set before installing so that StepOneTask percentages are meaningful.
		/// Install counts one step per listed assembly plus three more, and uninstall counts one
		/// per listed assembly.
		/// </summary>
		public void SetupEstimates(PermStyle pStyle, bool install, bool uninstall, bool isCLR4)
		{
			if (install)
			{
				AddToEstimatedTasks(GetCommonlyUsedAssemblies(pStyle, isCLR4).Length);
				AddToEstimatedTasks(3);
			}
			if (uninstall)
			{
				AddToEstimatedTasks(GetCommonlyUsedAssemblies(pStyle, isCLR4).Length);
			}
		}
		#endregion Progress and State

		/// <summary>
		/// The list is chosen with the isCLR4 argument, but GAC lookups use the clr4 value given to
		/// the constructor. A missing assembly is reported, counted as a step and recorded as a
		/// PRINT in the script, then the loop carries on. When the loop ends, the runtime table is
		/// created and the serial information is stored.
		/// </summary>
		public void InstallCommonFiles(PermStyle pStyle, string authorizationOwner, bool isCLR4,
									   bool selfContained, bool add_trusted_assembly)
		{
			cuAssembly[] cus = GetCommonlyUsedAssemblies(pStyle, isCLR4);
			try
			{
				foreach (cuAssembly cu in cus)
				{
					if (cu.Install)
					{
						// One name can resolve to several on-disk copies, and each copy is added
						// under its own SQL name.
						GlobalAssemblyCacheHelper.AssemblyDetails[] list = GlobalAssemblyCacheHelper.GetOnDiskLocation(cu.Filename, clr4);
						if (list.Length == 0)
						{
							string message = String.Format("Unable to locate {0} in the GAC", cu.Filename);
							messages.WriteErrorMessage(message);
							StepOneTask(message);
							writeSqlCommandToDebugFile("PRINT 'ERROR - " + message + "'");
						}
						else
						{
							foreach (GlobalAssemblyCacheHelper.AssemblyDetails ad in list)
							{
								new AssemblyValidator(ad.Location);
								// fromGac is false because ad.Location is already a resolved path.
								AddAssembly(ad.SQLName, ad.Location, cu.PermLevel, false, authorizationOwner, selfContained, add_trusted_assembly);
								StepOneTask(ad.SQLName);
							}
						}
					}
				}



				doCommand(MsSqlUtils.Resources.createruntimetable, MsSqlUtils.Resources.CreateRuntimeConfigMessage);
				string serial = String.Format(QuabeVex.COBOL.Runtime.CES.AuditTrail.GetSerialInfo());
				string sqladdserial = MsSqlUtils.Resources.addserial;
				// The serial text goes in as a hex literal built by getAsSQLHex, so its characters
				// need no quoting inside the addserial template.
				doCommand(String.Format(sqladdserial, getAsSQLHex(serial)), String.Empty);
			}
			catch (Exception)
			{
				throw;
			}

		}


		/// <summary>
		/// Each character is encoded as ASCII and written as two lowercase hex digits after a 0X
		/// prefix. For example, "AB" becomes "0X4142". Characters outside ASCII become '?' (3f)
		/// through Encoding.ASCII.
		/// </summary>
		private string getAsSQLHex(string asciiText)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("0X");
			byte[] buffer = Encoding.ASCII.GetBytes(asciiText);
			foreach (byte b in buffer)
			{
				sb.Append(String.Format("{0:x2}", b));
			}
			return sb.ToString();
		}

		/// <summary>
		/// Drops the same list GetCommonlyUsedAssemblies would install, Install flags included, in
		/// reverse order, then runs the cleanup script once. Failed drops are not reported back to
		/// the caller.
		/// </summary>
		public void UninstallCommonFiles(PermStyle pStyle, bool dropDependants, bool isCLR4, bool trustedassembly)
		{
			cuAssembly[] cus = GetCommonlyUsedAssemblies(pStyle, isCLR4);
			for (int c = cus.Length - 1; c >= 0; c--)
			{
				string filename = cus[c].Filename;
				this.Drop(filename, dropDependants, trustedassembly);
				StepOneTask(String.Format("StepUninstall={0}/{1}", pStyle, cus[c].Filename));
			}
			doCommand(MsSqlUtils.Resources.cleanup, string.Empty);

		}

		/// <summary>
		/// Returns false only when the DROP ASSEMBLY command returned an exception; in DryRun
		/// doCommand returns null, so the result is true. With dropDependants, assemblies that
		/// reference this one are dropped recursively first, then aggregates, functions,
		/// procedures, triggers and types. A failure in any of those does not stop the assembly
		/// drop from being attempted.
		/// </summary>
		public bool Drop(string assembly, bool dropDependants, bool trustedassembly)
		{
			if (dropDependants)
			{
				String[] depAssem = GetDependantAssemblies(assembly);
				foreach (string assem in depAssem)
				{
					Drop(assem, true, trustedassembly);
				}
				foreach (string agg in GetDependantAggregates(assembly))
				{
					DropAggregate(agg);
				}
				foreach (string fun in GetDependantFuncs(assembly))
				{
					DropFunc(fun);
				}
				foreach (string proc in GetDependantProcs(assembly))
				{
					DropProcedure(proc);
				}
				foreach (string trg in GetDependantTriggers(assembly))
				{
					DropTrigger(trg);
				}
				foreach (string type in GetDependantTypes(assembly))
				{
					DropType(type);
				}
			}

			string sqlDrop = string.Format(MsSqlUtils.Resources.drop, assembly);
			if (doCommand(sqlDrop, string.Format("DROP ASSEMBLY [{0}]", assembly)) != null)
			{
				return false;
			}

			// The trusted hash is removed only after the assembly drop succeeded. If the GAC holds
			// no copy, the name itself is treated as a file path, and only details with a non-null
			// MvID are hashed.
			if (trustedassembly)
			{
				GlobalAssemblyCacheHelper.AssemblyDetails[] details = GlobalAssemblyCacheHelper.GetOnDiskLocation(assembly, clr4);
				if (details == null || details.Length == 0)
				{
					details = new GlobalAssemblyCacheHelper.AssemblyDetails[1];
					details[0] = new GlobalAssemblyCacheHelper.AssemblyDetails(assembly);
				}
				foreach (GlobalAssemblyCacheHelper.AssemblyDetails detail in details)
				{
					if (detail.MvID != null)
					{
						byte[] buffer = null;
						convertAssemblyToHASH(detail.Location, out buffer);
						this.doCommand(String.Format(MsSqlUtils.Resources.drop_trusted_hash, convertToHex(buffer), String.Empty), String.Empty);
					}
				}
			}
			return true;
		}
		public void DropProcedure(string procedure)
		{
			// Closing brackets are doubled so the name stays inside the bracketed identifier;
			// DropType, DropFunc and DropTrigger do the same. A null message makes doCommand echo
			// the whole statement.
			string sqlDrop = String.Format("DROP PROCEDURE [{0}]", procedure.Replace("]", "]]"));
			doCommand(sqlDrop, null);
		}
		public void DropAggregate(string agg)
		{
			string sqlDrop = string.Format(MsSqlUtils.Resources.dropagg, agg);
			doCommand(sqlDrop, string.Format("DROP AGGREGATE [{0}]", agg));
		}
		public void DropType(string sqlType)
		{
			string sqlDrop = String.Format("DROP TYPE [{0}]", sqlType.Replace("]", "]]"));
			doCommand(sqlDrop, null);
		}
		public void DropFunc(string sqlType)
		{
			string sqlDrop = String.Format("DROP FUNCTION [{0}]", sqlType.Replace("]", "]]"));
			doCommand(sqlDrop, null);
		}

		public void DropTrigger(string sqlType)
		{
			string sqlDrop = String.Format("DROP TRIGGER [{0}]", sqlType.Replace("]", "]]"));
			doCommand(sqlDrop, null);
		}

		public void AddEnv(string name, string value)
		{
			// Single quotes are doubled because name and value go into string literals in the
			// addenv template.
			string sqlCmd = string.Format(MsSqlUtils.Resources.addenv, name.Replace("'", "''"), value.Replace("'", "''"));
			doCommand(sqlCmd, "Add envvar = " + name + "=" + value);
		}

		/// <summary>
		/// With fromGac each GAC copy is hashed; otherwise file is taken as a path. Each file's
		/// SHA-512 is passed as uppercase hex together with its SQL name to the add_trusted_hash
		/// template. DropTrustedAssemblyHash below resolves and hashes files the same way but
		/// passes only the hash.
		/// </summary>
		public void AddTrustedAssemblyHash(string file, bool fromGac)
		{

			string sql = string.Empty;

			GlobalAssemblyCacheHelper.AssemblyDetails[] details = null;
			if (fromGac)
			{
				details = GlobalAssemblyCacheHelper.GetOnDiskLocation(file, clr4);

			}
			else
			{
				details = new GlobalAssemblyCacheHelper.AssemblyDetails[1];
				details[0] = new GlobalAssemblyCacheHelper.AssemblyDetails(file);
			}

			foreach (GlobalAssemblyCacheHelper.AssemblyDetails detail in details)
			{
				string full_assembly_path = new FileInfo(detail.Location).FullName;

				string name = detail.SQLName;
				string creationcmd = String.Empty;
				byte[] bytes = null;
				convertAssemblyToHASH(full_assembly_path, out bytes);
				if (bytes != null)
				{
					sql = String.Format(MsSqlUtils.Resources.add_trusted_hash, convertToHex(bytes), detail.SQLName, String.Empty);
					doCommand(sql, String.Empty);
				}
			}
		}

		public void DropTrustedAssemblyHash(string file, bool fromGac)
		{
			string sql = string.Empty;

			GlobalAssemblyCacheHelper.AssemblyDetails[] details = null;
			if (fromGac)
			{
				details = GlobalAssemblyCacheHelper.GetOnDiskLocation(file, clr4);
			}
			else
			{
				details = new GlobalAssemblyCacheHelper.AssemblyDetails[1];
				details[0] = new GlobalAssemblyCacheHelper.AssemblyDetails(file);
			}
			foreach (GlobalAssemblyCacheHelper.AssemblyDetails detail in details)
			{

				string full_assembly_path = new FileInfo(detail.Location).FullName;
				string name = detail.SQLName;
				string creationcmd = String.Empty;
				byte[] bytes = null;
				convertAssemblyToHASH(full_assembly_path, out bytes);
				if (bytes != null)
				{
					sql = String.Format(MsSqlUtils.Resources.drop_trusted_hash, convertToHex(bytes), String.Empty);
					doCommand(sql, String.Empty);
				}
			}
		}
		/// <summary>
		/// The name argument is overwritten by each detail's SQL name. For each file, the
		/// pre-install script runs once per instance, the trusted hash is registered when
		/// requested, and non-SAFE sets get an asymmetric key and login unless trusted. Then CREATE
		/// ASSEMBLY runs, and ALTER ASSEMBLY adds a PDB found next to the file.
		/// </summary>
		public void AddAssembly(string name, string file, string permset, bool fromGac, string authorizationUser,
								bool selfContained, bool trusted_assembly)
		{

			GlobalAssemblyCacheHelper.AssemblyDetails[] details = null;
			if (fromGac)
			{
				details = GlobalAssemblyCacheHelper.GetOnDiskLocation(file, clr4);

			}
			else
			{
				details = new GlobalAssemblyCacheHelper.AssemblyDetails[1];
				details[0] = new GlobalAssemblyCacheHelper.AssemblyDetails(file);
			}

			foreach (GlobalAssemblyCacheHelper.AssemblyDetails detail in details)
			{
				string full_assembly_path = new FileInfo(detail.Location).FullName;

				name = detail.SQLName;
				string perms = permset;
				// With no permission set, the assembly is only checked against the Safe level and
				// its errors and warnings are reported. perms stays empty and is still used in the
				// later steps.
				if ((perms == null) || (perms.Length == 0))
				{
					AssemblyValidator av = new AssemblyValidator(detail.Location);

					ArrayList sqlerrors = new ArrayList();
					ArrayList sqlwarns = new ArrayList();
					av.Check(AssemblyLevel.Safe, true, true, sqlerrors, sqlwarns);

					if (sqlerrors.Count != 0)
					{
						foreach (string txt in sqlerrors)
						{
							messages.WriteErrorMessage(txt);
						}
					}
					if (sqlwarns.Count != 0)
					{
						foreach (string txt in sqlwarns)
						{
							messages.WriteWarningMessage(txt);
						}
					}

				}

				// preInstallUsed stays true until LastClose runs the post-install script, so this
				// script runs at most once per install session, however many assemblies are added.
				if (!preInstallUsed)
				{
					string trusted_str = trusted_assembly ? " as trusted assemblies for 2017+" : String.Empty;
					if (selfContained)
					{
						trusted_str += " (self contained)";
					}
					doCommand(MsSqlUtils.Resources.pre_addinstall, String.Format(MsSqlUtils.Resources.InstallRuntime, clr4 ? "4" : "2") + trusted_str);
					preInstallUsed = true;
				}



				string creationcmd = String.Empty;
				byte[] bytes = null;

				// Self-contained installs embed the file as a 0x hex literal, with the hash
				// computed in the same pass; otherwise the server loads the file from a quoted
				// path with single quotes doubled.
				string filestring = selfContained ?
					"0x" + convertAssemblyToHEXandHASH(full_assembly_path, out bytes)
					: "'" + full_assembly_path.Replace("'", "''") + "'";

				// bytes is still null when the path form was used, so the file is hashed
				// separately here for the trusted-hash step.
				if(bytes == null)
				{
					convertAssemblyToHASH(full_assembly_path, out bytes);
				}


				if (trusted_assembly && bytes != null)
				{
					string sql = String.Format(MsSqlUtils.Resources.add_trusted_hash, convertToHex(bytes), detail.SQLName, String.Empty);
					doCommand(sql, String.Empty);
					sql = String.Empty;
				}

				// The comparison ignores case, and an empty perms also counts as not SAFE. A
				// missing public key is reported, but the key and login statements are still built
				// with a null token.
				if (string.Compare(perms, "SAFE", true) != 0)
				{
					if (detail.PublicKeyToken == null)
					{
						this.messages.WriteErrorMessage("{0} has no public key", detail.Name.ToString());
					}

					// 
					// New path - ignored when running as trusted assemblies
					//
					if (!trusted_assembly)
					{
						// The key and login names are derived from the public key token, so
						// assemblies that share a token get the same key and login names.
						string keystring = "mf_asymmkey_" + detail.PublicKeyToken;
						string loginstring = "mf_login4" + detail.PublicKeyToken;


						string asymkeystring = "EXECUTABLE FILE='" + full_assembly_path.Replace("'", "''") + "'";
						string createasymkey = String.Format(MsSqlUtils.Resources.addasymmkey, keystring, asymkeystring);
						doCommand(createasymkey, String.Empty);

						string createlogin = String.Format(MsSqlUtils.Resources.addlogin, loginstring, keystring);
						doCommand(createlogin, String.Empty);
					}
				}


				// The add and addowner templates take their arguments in different positions;
				// addowner puts the owner before the version number.
				if ((authorizationUser == null) || (authorizationUser.Length == 0))
				{
					creationcmd = String.Format(MsSqlUtils.Resources.add, name, filestring, perms, detail.MvID, detail.CompactVersionNumber);
				}
				else
				{
					creationcmd = String.Format(MsSqlUtils.Resources.addowner, name, filestring, perms, detail.MvID, authorizationUser, detail.CompactVersionNumber);
				}
				doCommand(creationcmd, String.Format("CREATE ASSEMBLY [{0}] ({1}) [{2}]", name, perms, detail.CompactVersionNumber));


				// A PDB with the same base name beside the assembly is attached so that the server
				// has its debug symbols.
				string pdb = Path.ChangeExtension(full_assembly_path, "pdb");
				if (File.Exists(pdb))
				{
					string altercmd = "ALTER ASSEMBLY [" + name.Replace("]", "]]") + "] ADD FILE FROM '" + pdb.Replace("'", "''") + "'";
					doCommand(altercmd, "ALTER ASSEMBLY, ADD PDB-> " + pdb);
				}
			}
		}


		/// <summary>
		/// Reads the file one byte at a time, appending two uppercase hex digits and feeding the
		/// same byte to SHA-512. For example, a file starting 4D 5A gives "4D5A...". The final
		/// zero-length TransformFinalBlock completes the hash. An empty file gives an empty string
		/// and the hash of empty input.
		/// </summary>
		private string convertAssemblyToHEXandHASH(string assemblyPath, out byte[] result)
		{
			StringBuilder buffer = new StringBuilder();
			// Write out the file content and compute hash value.
			SHA512Managed hasher = new SHA512Managed();
			result = null;

			// Open a read-only stream on the file.
			using (FileStream s = new FileStream(assemblyPath,
												FileMode.Open, FileAccess.Read,
												FileShare.Read))
			{
				// Read the next byte in the binary file
				int currentByteValue = s.ReadByte();
				byte[] tb = new byte[1];
				while (currentByteValue > -1)
				{
					// Write the HEX value of the byte to our script file
					buffer.Append(currentByteValue.ToString("X2", System.Globalization.CultureInfo.InvariantCulture));

					// Update the hash for the current byte.
					tb[0] = (byte)currentByteValue;
					hasher.TransformBlock(tb, 0, 1, null, 0);

					// get the next one and repeat
					currentByteValue = s.ReadByte();
				}

				// End the hash calculation
				hasher.TransformFinalBlock(tb, 0, 0);
				// Return the hash value to the caller.
				result = hasher.Hash;
			}
			return buffer.ToString();
		}

		/// <summary>
		/// Same byte-by-byte SHA-512 pass as convertAssemblyToHEXandHASH, without building the hex
		/// text. A file that cannot be opened throws out of the using block before resultHashBytes
		/// is set.
		/// </summary>
		private void convertAssemblyToHASH(string assemblyPath, out byte[] resultHashBytes)
		{
			// Compute the hash value of the file content.
			SHA512Managed hasher = new SHA512Managed();
			resultHashBytes = null;

			// Open a read-only stream on the file.
			using (FileStream s = new FileStream(assemblyPath,
												FileMode.Open, FileAccess.Read,
												FileShare.Read))
			{
				// Read the next byte in the binary file
				int currentByteValue = s.ReadByte();
				byte[] currentByte = new byte[1];
				while (currentByteValue > -1)
				{
					currentByte[0] = (byte)currentByteValue;
					hasher.TransformBlock(currentByte, 0, 1, null, 0);
					// get the next one and repeat
					currentByteValue = s.ReadByte();
				}

				// End the hash calculation
				hasher.TransformFinalBlock(currentByte, 0, 0);
				// Return the hash value to the caller.
				resultHashBytes = hasher.Hash;
			}

		}
		/// <summary>
		/// Uppercase hex with no prefix, two digits per byte; a 64-byte SHA-512 hash becomes 128
		/// characters.
		/// </summary>
		private string convertToHex(byte[] buffer)
		{

			StringBuilder retStr = new StringBuilder();

			foreach (byte x in buffer)
				retStr.Append(x.ToString("X2", System.Globalization.CultureInfo.InvariantCulture));

			return retStr.ToString();
		}

		public void DropLogin(string login)
		{
			// The login text is appended exactly as given, and the null message makes doCommand
			// echo the statement.
			string sql = "DROP LOGIN " + login;
			doCommand(sql, null);
		}
		public void ExecCommand(FileInfo filename, bool xmlFormat)
		{
			string commands = File.ReadAllText(filename.FullName);
			ExecCommand(commands, xmlFormat);
		}

		/// <summary>
		/// Runs a user script batch by batch, reading results as well. A failure in one batch is
		/// reported and the loop moves to the next, so later batches still run.
		/// </summary>
		public void ExecCommand(string commands, bool xmlFormat)
		{
			// A batch separator is a line holding only GO, any case, with optional spaces or tabs
			// and an optional trailing CR. GO inside a longer line does not split.
			foreach (string sql in Regex.Split(commands, @"^[ \t]*GO[ \t]*\r?$",
													RegexOptions.Multiline | RegexOptions.IgnoreCase))
			{
				SqlCommand cmd = null;
				try
				{
					cmd = new SqlCommand();
					Open();
					// Only CR and LF are trimmed from the ends here; the whitespace-only test on
					// the next line also skips batches made of spaces.
					string sqlTxt = sql.Trim(new char[2] { '\r', '\n' });
					if (sqlTxt.Trim().Length == 0)
					{
						continue;
					}
					if (Verbose)
					{
						messages.WriteInfoMessage(sql);
					}

					writeSqlCommandToDebugFile(sqlTxt);
					// In DryRun the batch is only written to the script file, after being echoed
					// when verbose.
					if (DryRun) continue;

					cmd.Connection = conn;
					cmd.CommandType = CommandType.Text;
					cmd.CommandText = sqlTxt;

					// Only the first result set is read; RecordsAffected is reported when
					// positive.
					SqlDataReader reader = cmd.ExecuteReader();
					
					if(reader.RecordsAffected > 0)
					{
					 messages.WriteInfoMessage("Records Affected = " + reader.RecordsAffected);
					}
					
					if (reader.FieldCount > 0)
					{
						StringBuilder curr_row = new StringBuilder();
						DataTable schema = reader.GetSchemaTable();

						if (reader.HasRows)
						{
							TextWriter writer = null;
							// The pipe file is opened without append, so each batch that returns
							// rows replaces the previous batch's output in it.
							if (m_pipeFile != null)
							{
								writer = new StreamWriter(m_pipeFile);
							}

							try
							{
								StringBuilder full = new StringBuilder();
								if (xmlFormat)
									full.AppendLine("<rows>");

								int rowCounter = 1;

								while (reader.Read())
								{
									if (xmlFormat)
									{
										curr_row.Append(readerToXml(reader));
									}
									else
									{
										curr_row.Append(readerToText(reader, rowCounter++));
									}

									full.Append(curr_row.ToString());
									curr_row.Length = 0;
								}

								if (xmlFormat)
									full.Append("</rows>");
								if (writer != null)
									writer.Write(full.ToString());
								else
									messages.WriteInfoMessage(full.ToString());
							}
							finally
							{
								if (writer != null)
									writer.Close();
							}
						}
					}
				}
				catch (Exception e)
				{
					messages.WriteErrorMessage("{0}\nSQL Query ->\n{1}]", e.Message, cmd.CommandText);
				}
				finally
				{
					if (cmd != null)
					{
						if (cmd.Connection != null)
						{
							Close();
						}
					}
				}
			}
		}

		private void removeComments(string command)
		{
			StringBuilder noComments = new StringBuilder();
			string[] lines =
				command.Split(new char[2] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
			foreach (string line in lines)
			{
				string cleanLine = line.Trim();
				if (cleanLine.StartsWith("#"))
				{
				}
			}
		}

		private int getFieldLength(SqlDataReader reader, int fieldCount)
		{
			int l = reader.GetSchemaTable().Columns[fieldCount].MaxLength;
			if (l > 0)
			{
				return l;
			}
			string name = reader.GetFieldType(fieldCount).FullName;

			if (String.Compare(name, "System.DateTime", true) == 0)
			{
				return 20;
			}
			if (String.Compare(name, "System.Int32", true) == 0)
			{
				return Int32.MaxValue.ToString().Length;
			}
			if (String.Compare(name, "System.Int16", true) == 0)
			{
				return Int16.MaxValue.ToString().Length;
			}
			if (String.Compare(name, "System.Boolean", true) == 0)
			{
				return Boolean.FalseString.Length;
			}
			if (String.Compare(name, "System.String", true) == 0)
			{
				return 20;
			}
			return 0;
		}

		/// <summary>
		/// Produces one row element whose children are named after the columns, with each value's
		/// text between them. Names and values are inserted as they are.
		/// </summary>
		private string readerToXml(SqlDataReader reader)
		{

			StringBuilder curr_row = new StringBuilder();
			DataTable schema = reader.GetSchemaTable();
			int l = reader.FieldCount;
			curr_row.AppendLine(" <row>");
			for (int x = 0; x < l; x++)
			{
				int max = schema.Rows[x]["ColumnSize"] as int? ?? 0;

				curr_row.Append("  <");
				curr_row.Append(reader.GetName(x));
				curr_row.Append('>');
				curr_row.Append(reader.GetValue(x));
				curr_row.Append("</");
				curr_row.Append(reader.GetName(x));
				curr_row.AppendLine(">");

			}
			curr_row.AppendLine(" </row>");
			return curr_row.ToString();
		}
		/// <summary>
		/// len 0 returns the string unchanged; a longer string is cut to len with no trailing
		/// space; a shorter one is padded to len plus one space. For example, ("Name", 6) gives
		/// "Name" followed by three spaces, and ("ABCDEFGH", 4) gives "ABCD".
		/// </summary>
		private string pad2Length(string str, int len)
		{
			if (len == 0)
			{
				return str;
			}

			int i = str.Length;
			if (i > len)
			{
				return str.Substring(0, len);
			}
			StringBuilder build = new StringBuilder(str);
			for (int x = i; x < len; x++)
			{
				build.Append(' ');
			}
			build.Append(' ');
			return build.ToString();
		}

		/// <summary>
		/// Writes a "Row:N" header line, then one line per column holding a space, the name padded
		/// by pad2Length to 20, " : " and the value.
		/// </summary>
		private string readerToText(SqlDataReader reader, int rowCounter)
		{

			StringBuilder curr_row = new StringBuilder();
			DataTable schema = reader.GetSchemaTable();
			int l = reader.FieldCount;
			curr_row.Append("Row:");
			curr_row.Append(rowCounter);
			curr_row.AppendLine();
			for (int x = 0; x < l; x++)
			{
				curr_row.Append(' ');

				curr_row.Append(pad2Length(reader.GetName(x), 20));
				curr_row.Append(" : ");
				curr_row.Append(reader.GetValue(x));
				curr_row.AppendLine();
			}
			return curr_row.ToString();
		}


		/// <summary>
		/// Hooked up in Open, so PRINT output and other informational server messages appear as
		/// warnings.
		/// </summary>
		private void conn_InfoMessage(object sender, SqlInfoMessageEventArgs e)
		{
			messages.WriteWarningMessage(e.Message);
		}

		/// <summary>
		/// A null program gives an IS NULL filter; otherwise the name goes into a quoted literal
		/// with single quotes doubled. Each row becomes "name=value" from its first two columns.
		/// Errors are reported (with the SQL text when diag is set) and the values read so far are
		/// returned.
		/// </summary>
		public string[] GetEnvironment(string program)
		{
			List<string> envs = new List<string>();
			SqlCommand cmd = null;
			try
			{
				cmd = new SqlCommand();
				Open();
				cmd.Connection = conn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = String.Format(MsSqlUtils.Resources.listenv, program == null ? "IS NULL" : "='" + program.Replace("'", "''") + "'");
				writeSqlCommandToDebugFile(cmd.CommandText);
				SqlDataReader reader = cmd.ExecuteReader();
				foreach (DbDataRecord rec in reader)
				{
					envs.Add(String.Format("{0}={1}", reader.GetSqlString(0).ToString(), reader.GetSqlString(1).ToString()));
				}
			}
			catch (Exception e)
			{
				if (m_diag == true)
				{
					messages.WriteErrorMessage("{0}\nSQL Query ->\n{1}]", e.Message, cmd.CommandText);
				}
				else
				{
					messages.WriteErrorMessage(e.Message);
				}
			}
			finally
			{
				Close();
			}
			return envs.ToArray();
		}

		/// <summary>
		/// Returns the clr_name of each assembly in the current database. Errors are reported only
		/// when verbose, and leave an empty or partial list.
		/// </summary>
		public string[] GetAssemblies()
		{
			List<string> envs = new List<string>();
			SqlCommand cmd = null;
			try
			{
				cmd = new SqlCommand();
				Open();
				cmd.Connection = conn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = "SELECT clr_name FROM sys.assemblies";
				writeSqlCommandToDebugFile(cmd.CommandText);
				SqlDataReader reader = cmd.ExecuteReader();
				foreach (DbDataRecord rec in reader)
				{
					envs.Add(reader.GetSqlString(0).ToString());
				}
			}
			catch (Exception e)
			{
				if (m_verbose)
				{
					messages.WriteErrorMessage("{0}\nSQL Query ->\n{1}]", e.Message, cmd.CommandText);
				}
			}
			finally
			{
				Close();
			}
			return envs.ToArray();
		}


		public string[] GetDependantProcs(string assembly)
		{
			return getDependants(String.Format(MsSqlUtils.Resources.getdepprocs, assembly));
		}
		public string[] GetDependantAggregates(string assembly)
		{
			return getDependants(String.Format(MsSqlUtils.Resources.getdepaggs, assembly));
		}

		public string[] GetDependantTypes(string assembly)
		{
			return getDependants(String.Format(MsSqlUtils.Resources.gettypes, assembly));
		}
		public string[] GetDependantTriggers(string assembly)
		{
			return getDependants(String.Format(MsSqlUtils.Resources.getdeptriggers, assembly));
		}
		public string[] GetDependantFuncs(string assembly)
		{
			return getDependants(String.Format(MsSqlUtils.Resources.getdepfuncs, assembly));
		}
		public string[] GetDependantAssemblies(string assembly)
		{
			return getDependants(String.Format(MsSqlUtils.Resources.getdepassemblies, assembly));
		}

		/// <summary>
		/// Shared runner for the GetDependant queries; it returns the first column of each row.
		/// Failures are reported only when verbose and otherwise give an empty or partial list, so
		/// Drop carries on with whatever was found.
		/// </summary>
		private string[] getDependants(string sqlCommand)
		{
			List<string> envs = new List<string>();
			SqlCommand cmd = null;
			try
			{
				cmd = new SqlCommand();
				Open();
				cmd.Connection = conn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sqlCommand;
				writeSqlCommandToDebugFile(cmd.CommandText);
				SqlDataReader reader = cmd.ExecuteReader();
				foreach (DbDataRecord rec in reader)
				{
					envs.Add(reader.GetSqlString(0).ToString());
				}
			}
			catch (Exception e)
			{
				if (m_verbose)
				{
					messages.WriteErrorMessage("{0}\nSQL Query ->\n{1}]", e.Message, cmd.CommandText);
				}
			}
			finally
			{
				Close();
			}
			return envs.ToArray();
		}
		/// <summary>
		/// Does nothing without a script path. The file is reopened in append mode on every call,
		/// blank lines are dropped, and lineNumber counts the lines written. For example, "SELECT
		/// 1" on a fresh counter writes "SELECT 1", "GO" and an empty line, moving lineNumber from
		/// 1 to 4.
		/// </summary>
		private void writeSqlCommandToDebugFile(string command)
		{
			if (tempSqlCommandFile != null && tempSqlCommandFile.Length > 0)
			{
				debugFile = new StreamWriter(tempSqlCommandFile, true); // append mode
				this.prevLinenumber = this.lineNumber;
				command = command.TrimEnd(new char[] { ' ', '\t', '\n', '\r' });
				foreach (string line in command.Split(new char[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries))
				{
					debugFile.WriteLine(line);
					lineNumber++;
				}
				if ((lineNumber - prevLinenumber) != 0)
				{
					// A GO terminator is added unless the last "GO" in the text, case-insensitive,
					// ends it after trailing whitespace is trimmed. Text with no GO always gets
					// one.
					int goPos = command.LastIndexOf("GO", StringComparison.CurrentCultureIgnoreCase);
					bool hasGoAtEnd = true;
					if (goPos != -1)
					{
						int diff = command.Substring(goPos).TrimEnd(new char[] { '\r', '\n', ' ', '\t' }).Length;
						hasGoAtEnd = diff != 2;
					}
					if (hasGoAtEnd)
					{
						debugFile.WriteLine("GO");
						debugFile.WriteLine();
						lineNumber += 2;
					}
				}
				debugFile.Close();
			}
		}

		private Exception doDynamicCommand(string command, string message, bool onMaster, bool replaceQuotes)
		{
			StringBuilder bldr = new StringBuilder();
			bldr.AppendLine("DECLARE @sql as varchar(max)");
			if (onMaster)
				bldr.AppendLine("SET @sql='use master");
			else
				bldr.AppendLine("SET @sql='");
			if (replaceQuotes)
			{
				bldr.AppendLine(command.Replace("'", "''"));
			}
			else
			{
				bldr.Append(command);
			}
			bldr.AppendLine("'");
			bldr.AppendLine("EXEC(@sql)");
			return doCommand(bldr.ToString(), message);
		}

		/// <summary>
		/// A command containing this token gets the message text put in its place, and the separate
		/// PRINT and verbose echo are then skipped because the script carries the message itself.
		/// </summary>
		private const string ReplaceMessageIdentifer = "@@QUABEVEX_MESSAGE@@";

		/// <summary>
		/// Returns the exception from the first failing batch, and the remaining batches are not
		/// run; null means success, or DryRun. A null message falls back to the command text, and
		/// an empty message turns off the PRINT line and the verbose echo.
		/// </summary>
		private Exception doCommand(string command, string message)
		{
			if (message == null)
			{
				message = command;
			}

			if (m_buildClrVersion == string.Empty) setupDatabaseInfo();
			bool messageEmpty = message.Length == 0;

			bool replacementCommand = command.Contains(ReplaceMessageIdentifer);

			// In DryRun the message is written as a PRINT ahead of the command, so the script
			// reports progress when it is run later.
			if (DryRun && !messageEmpty)
			{
				if (!replacementCommand)
				{
					writeSqlCommandToDebugFile(String.Format("PRINT '{0}'\n", message));
				}
			}

			if (replacementCommand)
			{
				command = command.Replace(ReplaceMessageIdentifer, message);
			}
			writeSqlCommandToDebugFile(command);
			// Split on GO only where it stands on a line of its own; blank batches are dropped.
			string[] loops = Array.FindAll(Regex.Split(command, @"^[ \t]*GO[ \t]*\r?$",
															RegexOptions.Multiline | RegexOptions.IgnoreCase),
															batch => batch.Trim().Length > 0);
			int currentLoop = 1;
			// With several batches, the verbose echo adds a counter, for example "message (2/3)".
			foreach (string sql in loops)
			{

				if (this.m_verbose && !messageEmpty)// Write the messages if requested
				{
					if (message == null)
					{
						message = sql;
					}
					if (!replacementCommand)
					{
						if (loops.Length == 1)
						{
							messages.WriteInfoMessage("{0}", message);
						}
						else
						{
							messages.WriteInfoMessage("{0} ({1}/{2})", message, currentLoop++, loops.Length);
						}
					}
				}
				// Each batch runs on a connection opened just for it, and Close in finally
				// discards that connection whether the batch succeeds or fails.
				if (!DryRun)
				{
					SqlCommand cmd = null;
					try
					{
						cmd = new SqlCommand();
						Open();
						cmd.Connection = conn;
						cmd.CommandType = CommandType.Text;
						cmd.CommandText = sql;
						cmd.ExecuteNonQuery();
					}
					catch (Exception exp)
					{
						if (m_diag)
						{
							messages.WriteErrorMessage("{0}\nSQL Query ->\n{1}]\n[{2}]", message, cmd.CommandText, exp.Message);
						}
						else
						{
							messages.WriteErrorMessage("{0}\n{1}", message, exp.Message);
						}
						return exp;
					}
					finally
					{
						Close();
					}
				}
			}

			return null;
		}
		/// <summary>
		/// A null or closed connection is replaced with a new one using the stored connection
		/// string, and the info-message handler is attached to it. Close sets conn to null, so each
		/// Open after a Close builds a new SqlConnection object.
		/// </summary>
		private void Open()
		{
			if (this.conn == null || this.conn.State == ConnectionState.Closed)
			{
				this.conn = new SqlConnection(conString);
				this.conn.InfoMessage += conn_InfoMessage;
			}
			if (this.conn.State == ConnectionState.Closed)
			{
				conn.Open();
			}
		}

		/// <summary>
		/// This property and the three below query the server the first time the CLR version field
		/// is null. In DryRun setupDatabaseInfo returns without querying, so they stay null.
		/// </summary>
		public string Edition
		{
			get
			{
				if (m_buildClrVersion == null) setupDatabaseInfo();
				return m_edition;
			}
		}

		public string BuildClrVersion
		{
			get
			{
				if (m_buildClrVersion == null) setupDatabaseInfo();
				return m_buildClrVersion;
			}
		}

		public string Productlevel
		{
			get
			{
				if (m_buildClrVersion == null) setupDatabaseInfo();
				return m_productlevel;
			}
		}

		public string Productversion
		{
			get
			{
				if (m_buildClrVersion == null) setupDatabaseInfo();
				return m_productversion;
			}
		}
		/// <summary>
		/// Lets a caller set or read the script-file line counter that writeSqlCommandToDebugFile
		/// advances.
		/// </summary>
		public int DebugLineNumber
		{
			set
			{
				this.lineNumber = value;
			}
			get
			{
				return this.lineNumber;
			}

		}
		public int DebugPrevLineNumber
		{
			set
			{
				this.prevLinenumber = value;
			}
			get
			{
				return this.prevLinenumber;
			}

		}
		List<string> infoMessages = new List<string>();
		private int lineNumber = 1;
		private int prevLinenumber = 1;

		/// <summary>
		/// Reads product version, level, edition and CLR build version from SERVERPROPERTY in one
		/// row. Returns false in DryRun or on error, after reporting the error; the connection is
		/// closed in both cases.
		/// </summary>
		private bool setupDatabaseInfo()
		{
			if (DryRun) return false;
			SqlCommand cmd = null;
			try
			{
				cmd = new SqlCommand();
				Open();
				cmd.Connection = conn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = "SELECT SERVERPROPERTY('ProductVersion'),"
								+ "SERVERPROPERTY('productlevel'),"
								+ "SERVERPROPERTY('edition'),"
								+ "SERVERPROPERTY('BuildClrVersion')";
				writeSqlCommandToDebugFile(cmd.CommandText);

				SqlDataReader reader = cmd.ExecuteReader();
				foreach (DbDataRecord rec in reader)
				{
					m_productversion = reader.GetSqlString(0).ToString();
					m_productlevel = reader.GetSqlString(1).ToString();
					m_edition = reader.GetSqlString(2).ToString();
					m_buildClrVersion = reader.GetSqlString(3).ToString();
				}
			}
			catch (Exception e)
			{
				messages.WriteErrorMessage("{0}", e.Message);
				return false;
			}
			finally
			{
				Close();
			}
			return true;
		}

		#region Private Members
		private IMessages messages;
		private TextWriter debugFile;
		private string m_productversion;
		private string m_productlevel;
		private string m_buildClrVersion;
		private string m_edition;
		private bool m_verbose;
		private bool m_diag;
		private bool clr4;

		private BackgroundWorker m_backgroundWorker;

		/// <summary>
		/// Set when the pre-install script runs and cleared by LastClose after the post-install
		/// script, which pairs the two scripts.
		/// </summary>
		private bool preInstallUsed = false;
		private string conString;

		private SqlConnection conn;

		private string m_pipeFile;
		#endregion


		#region Progress Members
		/// <summary>
		/// Both counters are used only by StepOneTask; numberOfTasks is built by SetupEstimates and
		/// AddToEstimatedTasks.
		/// </summary>
		private int numberOfTasks = 0;
		private int numberOfTasksDone = 0;
		#endregion Public Members

		private bool inClose = false;

		#region IDisposable

		/// <summary>
		/// Call once at the end of an install or uninstall session. The connection is closed
		/// afterwards even if the post-install script fails.
		/// </summary>
		public void LastClose()
		{
			try
			{
				// The post-install script runs in DryRun, so scripts are complete, or when the
				// pre-install script ran; NoPostInstallScript overrides both.
				bool execute = DryRun;
				if (preInstallUsed) execute = true;
				if (NoPostInstallScript) execute = false;
				if (execute)
				{
					if (!DryRun && conn != null) // Could be in DryRun and already closed
					{
						Open();
					}
					doCommand(MsSqlUtils.Resources.post_addinstall, String.Empty);
					preInstallUsed = false;
				}

			}
			finally
			{
				Close();
			}
		}

		/// <summary>
		/// The inClose flag makes a nested call return at once. Errors from closing are ignored,
		/// and conn is left null only when Close succeeded.
		/// </summary>
		public void Close()
		{
			if (inClose) return;
			inClose = true;
			if (conn != null)
			{
				try
				{
					conn.Close();
					conn = null;
				}
				catch (Exception) { }
			}
			inClose = false;
		}

		public bool NoPostInstallScript
		{
			get; set;
		}
		public bool DryRun
		{
			get; set;
		}
		#endregion IDisposable
	}

}
