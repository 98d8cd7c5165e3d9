/*
 * Shows the keys of a connection string for the chosen ADO.NET provider in a two-column grid, so
 * the user can fill in values on a wizard page. When the page becomes visible, OnVisibleChanged
 * builds a DbConnectionStringBuilder: from the DSN for ODBC, from the OLE DB provider name for OLE
 * DB, and from DbProviderFactories otherwise. It drops keys listed in per-provider exclusion
 * arrays and adds one row per remaining key, turning values that equal either of two localized
 * literals into combo boxes. The grid's row collection is stored in the shared ConnData, and the
 * end-edit handler stores it again after each edit. The formatting and editing handlers mask the
 * value of any row whose key matches certain localized literals. All text comes from the resource
 * manager held by myData, so myData must be set before any message lookup.
 */
#region Using directives

using MFWizard;
using System;
using System.Globalization;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic; //List
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Data.SqlClient;
using System.Reflection; //GetConstructors
using System.Linq;
using System.Data.Odbc;
using System.Data.OleDb;

#endregion Using directives

namespace CustomConnEditor
{
    public partial class MFConnDetails : MFWizardIntPage
    {
        public string orginal =  "";
        /// <summary>
        /// Shared wizard state: this page reads DSNType, the selected providers, the DSN and the
        /// resource manager from it, and writes providerLastPicked, providerOLELastPicked,
        /// OLEDBProviderSelected and connectionKeysValues back into it.
        /// </summary>
        public ConnData myData;
        public string[] myhvs = new String[0];
        public string query = null;

        /// <summary>
        /// Exclusion list for System.Data.SqlClient: builder keys found here are not shown in the
        /// grid. The match is exact, including case.
        /// </summary>
        string[] arrSQLServerBasicKeys;
        /// <summary>
        /// Exclusion list used when the provider is OLE DB and the OLE DB provider is DB2OLEDB.
        /// </summary>
        string[] arrDB2OLEDBBasicKeys;
        /// <summary>
        /// Exclusion list used for Oracle.DataAccess.Client. Its names are upper-case, and the
        /// match against builder keys is case-sensitive.
        /// </summary>
        string[] arrOraOLEDBBasicKeys;
        string[] arrOraBasicKeys;
        string[] arrOraODPManagedBasicKeys;
        /// <summary>
        /// Key and preset-value pairs that are always shown first for npgsql, ahead of the
        /// builder's own keys.
        /// </summary>
        string[,] arrPostgreSQLBasicKeys;
        /// <summary>
        /// Spaced key names. When the npgsql builder was filled by reflection, builder keys in this
        /// list are skipped because the fixed rows already show them.
        /// </summary>
        string[] arrPostgreExpandedBasicKeys;
        /// <summary>
        /// Maps property-style names to spaced key names. It is applied to the fixed npgsql rows
        /// only when the builder was filled by reflection.
        /// </summary>
        string[,] arrPostgreRemappedKeys;

        /// <summary>
        /// myData must be assigned before SetupKeyExclusions runs, because that method reads
        /// DSNType to size the SQL Server list.
        /// </summary>
        public MFConnDetails(ref ConnData data)
        {
            InitializeComponent();
            myData = data;
            SetupKeyExclusions();
            SetupKeyInclusions();
        }    

        /// <summary>
        /// Fills the npgsql row tables. Each array size must equal the number of entries written:
        /// one more entry would throw IndexOutOfRangeException.
        /// </summary>
        private void SetupKeyInclusions()
        {
            int iInd = 0;
            //*** The below is needed because otherwise the key doesn't get filled if it is ""   *****//
            arrPostgreSQLBasicKeys = new String[6, 2];
            arrPostgreSQLBasicKeys[iInd, 0] = "Host";
            arrPostgreSQLBasicKeys[iInd++, 1] = "";
            arrPostgreSQLBasicKeys[iInd, 0] = "Database";
            arrPostgreSQLBasicKeys[iInd++, 1] = "";
            arrPostgreSQLBasicKeys[iInd, 0] = "Username";
            arrPostgreSQLBasicKeys[iInd++, 1] = "";
            arrPostgreSQLBasicKeys[iInd, 0] = "Password";
            arrPostgreSQLBasicKeys[iInd++, 1] = "";
            arrPostgreSQLBasicKeys[iInd, 0] = "ConnectionLifetime";
            // Preset values appear in the grid as written. A preset that equals a toggle literal
            // becomes a combo box cell.
            arrPostgreSQLBasicKeys[iInd++, 1] = "15";
            arrPostgreSQLBasicKeys[iInd, 0] = "IntegratedSecurity";
            arrPostgreSQLBasicKeys[iInd++, 1] = "False";

            iInd = 0;
            arrPostgreExpandedBasicKeys = new string[6];
            arrPostgreExpandedBasicKeys[iInd++] = "Host";
            arrPostgreExpandedBasicKeys[iInd++] = "Database";
            arrPostgreExpandedBasicKeys[iInd++] = "Username";
            arrPostgreExpandedBasicKeys[iInd++] = "Password";
            arrPostgreExpandedBasicKeys[iInd++] = "Connection Lifetime";
            arrPostgreExpandedBasicKeys[iInd++] = "Integrated Security";

            iInd = 0;
            // A 2 by 2 array. The remap loop below walks it using Length / 2, which is 4 / 2 = 2
            // rows.
            arrPostgreRemappedKeys = new String[2, 2];
            arrPostgreRemappedKeys[iInd, 0] = "IntegratedSecurity";
            arrPostgreRemappedKeys[iInd++, 1] = "Integrated Security";
            arrPostgreRemappedKeys[iInd, 0] = "ConnectionLifetime";
            arrPostgreRemappedKeys[iInd++, 1] = "Connection Lifetime";

        }

        /// <summary>
        /// Builds the per-provider exclusion lists. For Azure the SQL Server array has 28 slots and
        /// "Integrated Security" takes index 0, so iInd starts the 27 common keys at 1 and they
        /// fill indexes 1 through 27. Otherwise the array has 27 slots and the common keys fill 0
        /// through 26. Every array's size must match its entry count, or the write past the end
        /// throws.
        /// </summary>
        private void SetupKeyExclusions()
        {
            int iInd = 0;
            if (myData.DSNType == "Azure")
            {
                arrSQLServerBasicKeys = new String[28];
                arrSQLServerBasicKeys[iInd++] = "Integrated Security";
            }
            else
            {
                arrSQLServerBasicKeys = new String[27];
            }
            arrSQLServerBasicKeys[iInd++] = "Current Language";
            arrSQLServerBasicKeys[iInd++] = "Workstation ID";
            arrSQLServerBasicKeys[iInd++] = "Persist Security Info";
            arrSQLServerBasicKeys[iInd++] = "Network Library";
            arrSQLServerBasicKeys[iInd++] = "Replication";
            arrSQLServerBasicKeys[iInd++] = "User Instance";
            arrSQLServerBasicKeys[iInd++] = "Type System Version";
            arrSQLServerBasicKeys[iInd++] = "Connection Reset";
            arrSQLServerBasicKeys[iInd++] = "TrustServerCertificate";  
            arrSQLServerBasicKeys[iInd++] = "ConnectRetryInterval";
            arrSQLServerBasicKeys[iInd++] = "Application Name";
            arrSQLServerBasicKeys[iInd++] = "MultiSubnetFailover";
            arrSQLServerBasicKeys[iInd++] = "Load Balance Timeout";
            arrSQLServerBasicKeys[iInd++] = "ApplicationIntent";
            arrSQLServerBasicKeys[iInd++] = "Encrypt";
            arrSQLServerBasicKeys[iInd++] = "Asynchronous Processing";
            arrSQLServerBasicKeys[iInd++] = "AttachDbFilename";
            arrSQLServerBasicKeys[iInd++] = "Enlist";
            arrSQLServerBasicKeys[iInd++] = "Packet Size";
            arrSQLServerBasicKeys[iInd++] = "Max Pool Size";
            arrSQLServerBasicKeys[iInd++] = "Transaction Binding";
            arrSQLServerBasicKeys[iInd++] = "Context Connection";
            arrSQLServerBasicKeys[iInd++] = "MultipleActiveResultSets";
            arrSQLServerBasicKeys[iInd++] = "Failover Partner";
            arrSQLServerBasicKeys[iInd++] = "Pooling";
            arrSQLServerBasicKeys[iInd++] = "ConnectRetryCount";
            arrSQLServerBasicKeys[iInd++] = "Min Pool Size";

            iInd = 0;
            // 48 entries follow, one per slot.
            arrDB2OLEDBBasicKeys = new String[48];
            arrDB2OLEDBBasicKeys[iInd++] = "Database Name";
            arrDB2OLEDBBasicKeys[iInd++] = "Mode";
            arrDB2OLEDBBasicKeys[iInd++] = "APPC Remote LU Alias";
            arrDB2OLEDBBasicKeys[iInd++] = "APPC Security Type";
            arrDB2OLEDBBasicKeys[iInd++] = "DateTime As Date";
            arrDB2OLEDBBasicKeys[iInd++] = "Cache Authentication";
            arrDB2OLEDBBasicKeys[iInd++] = "Protection Level";
            arrDB2OLEDBBasicKeys[iInd++] = "Locale Identifier";
            arrDB2OLEDBBasicKeys[iInd++] = "Extended Properties";
            arrDB2OLEDBBasicKeys[iInd++] = "File Name";
            arrDB2OLEDBBasicKeys[iInd++] = "DateTime As Char";
            arrDB2OLEDBBasicKeys[iInd++] = "Rowset Cache Size";
            arrDB2OLEDBBasicKeys[iInd++] = "Client Application Name";
            arrDB2OLEDBBasicKeys[iInd++] = "Use Early Metadata";
            arrDB2OLEDBBasicKeys[iInd++] = "APPC Local LU Alias";
            arrDB2OLEDBBasicKeys[iInd++] = "Default Schema";
            arrDB2OLEDBBasicKeys[iInd++] = "Network Transport Library";
            arrDB2OLEDBBasicKeys[iInd++] = "AutoCommit";
            arrDB2OLEDBBasicKeys[iInd++] = "Default Qualifier";
            arrDB2OLEDBBasicKeys[iInd++] = "Host CCSID";
            arrDB2OLEDBBasicKeys[iInd++] = "OLE DB Services";
            arrDB2OLEDBBasicKeys[iInd++] = "Units of Work";
            arrDB2OLEDBBasicKeys[iInd++] = "Connection Pooling";
            arrDB2OLEDBBasicKeys[iInd++] = "Auth Encrypt";
            arrDB2OLEDBBasicKeys[iInd++] = "Derive Parameters";
            arrDB2OLEDBBasicKeys[iInd++] = "Binary Codepage";
            arrDB2OLEDBBasicKeys[iInd++] = "Principal Name";
            arrDB2OLEDBBasicKeys[iInd++] = "Max Pool Size";
            arrDB2OLEDBBasicKeys[iInd++] = "PC Code Page";
            arrDB2OLEDBBasicKeys[iInd++] = "Process Binary as Character";
            arrDB2OLEDBBasicKeys[iInd++] = "Persist Security Info";
            arrDB2OLEDBBasicKeys[iInd++] = "Integrated Security";
            arrDB2OLEDBBasicKeys[iInd++] = "Defer Prepare";
            arrDB2OLEDBBasicKeys[iInd++] = "Authentication";
            arrDB2OLEDBBasicKeys[iInd++] = "Alternate TP Name";
            arrDB2OLEDBBasicKeys[iInd++] = "Persist Encrypted";
            arrDB2OLEDBBasicKeys[iInd++] = "DBMS Platform";
            arrDB2OLEDBBasicKeys[iInd++] = "Affiliate Application";
            arrDB2OLEDBBasicKeys[iInd++] = "APPC Mode Name";
            arrDB2OLEDBBasicKeys[iInd++] = "Certificate Common Name";
            arrDB2OLEDBBasicKeys[iInd++] = "New Password";
            arrDB2OLEDBBasicKeys[iInd++] = "Client User ID";
            arrDB2OLEDBBasicKeys[iInd++] = "Client Accounting";
            arrDB2OLEDBBasicKeys[iInd++] = "Client Workstation Name";
            arrDB2OLEDBBasicKeys[iInd++] = "Shadow Catalog";
            arrDB2OLEDBBasicKeys[iInd++] = "Principle Name";
            arrDB2OLEDBBasicKeys[iInd++] = "Decimal As Numeric";
            arrDB2OLEDBBasicKeys[iInd++] = "LoadBalancing";

            iInd = 0;
            // 18 entries follow, one per slot.
            arrOraOLEDBBasicKeys = new String[18];
            arrOraOLEDBBasicKeys[iInd++] = "POOLING";
            arrOraOLEDBBasicKeys[iInd++] = "HA EVENTS";
            arrOraOLEDBBasicKeys[iInd++] = "DBA PRIVILIGE";
            arrOraOLEDBBasicKeys[iInd++] = "PROMOTABLE TRANSACTION";
            arrOraOLEDBBasicKeys[iInd++] = "ENLIST";
            arrOraOLEDBBasicKeys[iInd++] = "LOAD BALANCING";
            arrOraOLEDBBasicKeys[iInd++] = "DECR POOL SIZE";
            arrOraOLEDBBasicKeys[iInd++] = "STATEMENT CACHE SIZE";
            arrOraOLEDBBasicKeys[iInd++] = "SELF TUNING";
            arrOraOLEDBBasicKeys[iInd++] = "CONTEXT CONNECTION";
            arrOraOLEDBBasicKeys[iInd++] = "VALIDATE CONNECTION";
            arrOraOLEDBBasicKeys[iInd++] = "CONNECTION LIFETIME";
            arrOraOLEDBBasicKeys[iInd++] = "PERSIST SECURITY INFO";
            arrOraOLEDBBasicKeys[iInd++] = "METADATA POOLING";
            arrOraOLEDBBasicKeys[iInd++] = "INCR POOL SIZE";
            arrOraOLEDBBasicKeys[iInd++] = "MAX POOL SIZE";
            arrOraOLEDBBasicKeys[iInd++] = "MIN POOL SIZE";
            arrOraOLEDBBasicKeys[iInd++] = "STATEMENT CACHE PURGE";

            iInd = 0;
            // 7 entries follow, one per slot.
            arrOraBasicKeys = new String[7];
            arrOraBasicKeys[iInd++] = "Omit Oracle Connection Name";
            arrOraBasicKeys[iInd++] = "Pooling";
            arrOraBasicKeys[iInd++] = "Max Pool Size";
            arrOraBasicKeys[iInd++] = "Min Pool Size";
            arrOraBasicKeys[iInd++] = "Unicode";
            arrOraBasicKeys[iInd++] = "Enlist";
            arrOraBasicKeys[iInd++] = "Load Balance Timeout";

            iInd = 0;
            // A single entry.
            arrOraODPManagedBasicKeys = new String[1];
            arrOraODPManagedBasicKeys[iInd++] = "CONTEXT CONNECTION";
        }

        /* Call OnVisibleChanged event to update the grid */
        public override void OnVisibleChanged()
        {
            // Collects every builder key with its value. Hashtable.Add throws ArgumentException on
            // a duplicate key, which the ArgumentException handler below would catch.
            Hashtable temp = new Hashtable();
            // Rewrites the long DB2 OLE DB display name to "DB2OLEDB" so that the lower-cased
            // comparison with "db2oledb" in the key filter matches. This runs even while the page
            // is hidden.
            if (myData.ProviderSelected.ToLowerInvariant().Trim() == ("System.Data.OleDb").ToLowerInvariant().Trim() && myData.OLEDBProviderSelected.ToLowerInvariant().Trim() == ("Microsoft OLE DB Provider for DB2").ToLowerInvariant().Trim()) {
				myData.OLEDBProviderSelected = "DB2OLEDB".ToUpper().Trim();
			}
			// Lower-cased, trimmed copies used by the rebuild test and the provider switch. The
			// switch cases are written in lower case for this reason.
			string temp_selected_provider = myData.ProviderSelected.ToLowerInvariant().Trim();
			string temp_last_picked_provider = myData.providerLastPicked.ToLowerInvariant().Trim();
			string temp_selected_OLEProvider = myData.OLEDBProviderSelected.ToLowerInvariant().Trim();
			string temp_last_picked_OLEProvider = myData.providerOLELastPicked.ToLowerInvariant().Trim();

			// Set only when the npgsql or MySQL builder reported no keys and was filled by
			// reflection. It drives the name remap and the duplicate skip below.
			bool mapupParseArr = false;
            // The override runs on both show and hide, and the work is done only on show.
            if (this.Visible == true)
            {
				Cursor.Current = Cursors.WaitCursor;
				WizardPageHelpID = "ADOCONNADDCONNPROVCONNDETAILS";
				// SQL Server CE is refused. Last-picked is recorded, the grid is emptied, Back is
				// pointed at the provider list, and Next is disabled before returning.
				if (myData.ProviderSelected.ToLower().Contains("sqlserverce"))
				{
					/* Added this for protect user pick SQL server CE again */

					myData.providerLastPicked = myData.ProviderSelected;
					dgConnectInfo.Rows.Clear();
					lblProvider.Text = GetMessage("Lit0088") + ": " + myData.ProviderSelected;
					lblProvider.Left = dgConnectInfo.Right - lblProvider.Size.Width;
					// PrevPage decides which page the Back button returns to. Each branch below
					// points it at the page the current provider came from.
					PrevPage = (MFWizardPage)Parent.Controls["MFProviderList"];
					System.Windows.Forms.MessageBox.Show(GetMessage("Err0045"), GetMessage("Err0015"),
						System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);

                    (Parent.Controls["btnNext"] as System.Windows.Forms.Button).Enabled = false;

					return;
				}
				else
				{
                    (Parent.Controls["btnNext"] as System.Windows.Forms.Button).Enabled = true;
				}

				// Rebuild only when something changed, so that user edits survive a Back/Next
				// round trip. For example, last picked System.Data.SqlClient with SqlClient
				// selected again makes every clause false, and the grid is kept. Selecting
				// System.Data.OleDb instead makes the third clause true, and the grid is rebuilt.
				// ODBC is always rebuilt.
				if (myData.providerLastPicked == null || 
						(temp_selected_provider == ("System.Data.OleDb").ToLowerInvariant().Trim() && temp_last_picked_provider == ("System.Data.OleDb").ToLowerInvariant().Trim() && temp_selected_OLEProvider != temp_last_picked_OLEProvider) ||
						(temp_selected_provider == ("System.Data.OleDb").ToLowerInvariant().Trim() && temp_last_picked_provider != ("System.Data.OleDb").ToLowerInvariant().Trim()) ||
						(temp_selected_provider != ("System.Data.OleDb").ToLowerInvariant().Trim() && temp_last_picked_provider == ("System.Data.OleDb").ToLowerInvariant().Trim()) ||
						(temp_selected_provider != ("System.Data.OleDb").ToLowerInvariant().Trim() && temp_last_picked_provider != ("System.Data.OleDb").ToLowerInvariant().Trim() && temp_selected_provider != temp_last_picked_provider) ||
						(temp_selected_provider == ("System.Data.Odbc").ToLowerInvariant().Trim())
					)
				{
					// Recorded before building, so the next visit with the same choice skips the
					// rebuild.
					myData.providerLastPicked = myData.ProviderSelected;
					myData.providerOLELastPicked = myData.OLEDBProviderSelected;
					
					lblProvider.Text = GetMessage("Lit0088") + ": " + myData.ProviderSelected;
					lblProvider.Left = dgConnectInfo.Right - lblProvider.Size.Width;

					//Data in grid will be cleared in unlikely event the parsing is a failure
					try
					{
						// The initial builder is replaced in every switch branch.
						DbConnectionStringBuilder dcsb = new DbConnectionStringBuilder();
						switch (temp_selected_provider)
						{
							case "system.data.odbc":
								// Seeded with the chosen DSN, so the DSN appears as a key.
								dcsb = new OdbcConnectionStringBuilder("DSN=" + myData.ODBCdsn);
								PrevPage = (MFWizardPage)Parent.Controls["MFOdbcDSNList"];
								break;
							case "system.data.oledb":
								// Seeded with Provider=, so the OLE DB builder carries the chosen
								// provider.
								dcsb = new OleDbConnectionStringBuilder("Provider=" + myData.OLEDBProviderSelected);
								PrevPage = (MFWizardPage)Parent.Controls["MFOLEDBProviderList"];
								break;
							default:
								// GetFactory throws ArgumentException for an unregistered
								// invariant name, which is handled by the ArgumentException catch
								// below. Setting ConnectionString to null clears any values, so
								// Keys holds only what the builder reports with no connection
								// string.
								dcsb = DbProviderFactories.GetFactory(myData.ProviderSelected).CreateConnectionStringBuilder();
								dcsb.ConnectionString = null;
								PrevPage = (MFWizardPage)Parent.Controls["MFProviderList"];
								break;
						}
						
						dgConnectInfo.Rows.Clear();
						// Stores a reference to the grid's row collection, so rows added later are
						// visible through myData without storing again.
						myData.connectionKeysValues = dgConnectInfo.Rows;

						try
						{
							// A builder with no keys leaves nothing to edit, so Next is disabled.
							// npgsql and MySQL are exempt because they are filled by reflection
							// further down.
							if (!(temp_selected_provider.Equals("npgsql", StringComparison.CurrentCultureIgnoreCase) ||
								temp_selected_provider.Equals("MySql.Data.MySqlClient", StringComparison.CurrentCultureIgnoreCase)) &&
								dcsb.Keys.Count == 0)
							{
								System.Windows.Forms.MessageBox.Show(GetMessage("Err0044"), GetMessage("Err0015"),
									System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                                
								(Parent.Controls["btnNext"] as System.Windows.Forms.Button).Enabled = false;
								return;
							}
							else
							{
                                (Parent.Controls["btnNext"] as System.Windows.Forms.Button).Enabled = true;
							}
						}
						catch (Exception except)
						{
							System.Windows.Forms.MessageBox.Show(except.Message, GetMessage("Err0015"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
							(Parent.Controls["btnNext"] as System.Windows.Forms.Button).Enabled = false;
							// An empty last-picked value differs from any selection, so the next
							// visit always rebuilds.
							myData.providerLastPicked = "";
							return;
						}


						// Reflection fill: each public property name of the builder type is tried
						// as a key. For npgsql, TryGetValue gates the read. For MySQL, a non-null
						// indexer read gates it. Writing the value back through the indexer stores
						// the key in the builder, so it appears in Keys below. A property that is
						// not a valid keyword throws, and the empty catch skips it.
						if (temp_selected_provider.Equals("npgsql", StringComparison.CurrentCultureIgnoreCase) ||
							temp_selected_provider.Equals("MySql.Data.MySqlClient", StringComparison.CurrentCultureIgnoreCase))
						{
							if (dcsb.Keys.Count == 0)
							{
								mapupParseArr = true;
								for (int i = 0; i < dcsb.GetType().GetProperties().Length; i++)
								{
									Object[] arrKeyVal = new Object[2];
									arrKeyVal[0] = dcsb.GetType().GetProperties()[i].Name;
									try
									{
										if (!temp_selected_provider.Equals("MySql.Data.MySqlClient", StringComparison.CurrentCultureIgnoreCase))
										{
											object _val;
											if (dcsb.TryGetValue(arrKeyVal[0].ToString(), out _val))
											{
												arrKeyVal[1] = dcsb[arrKeyVal[0].ToString()];
												dcsb[arrKeyVal[0].ToString()] = arrKeyVal[1];
											}
										}
										else
										{
											if (dcsb[arrKeyVal[0].ToString()] != null)
											{
												arrKeyVal[1] = dcsb[arrKeyVal[0].ToString()];
												dcsb[arrKeyVal[0].ToString()] = arrKeyVal[1];
											}
										}
									}
									catch {; }
								}
							}
						}
						foreach (string KeyVal in dcsb.Keys)
						{
							temp.Add(KeyVal, dcsb[KeyVal]);
						}
						// Sized for every key, then trimmed to the kept count. For example, with 5
						// keys of which 2 are excluded, ind ends at 3 and Array.Resize cuts the
						// array to 3, so no null entries reach the row loop.
						string[] basicKeys = new string[dcsb.Keys.Count];
						int ind = 0;

						foreach (string KeyVal in dcsb.Keys)
						{
							// Applies the provider's exclusion list. ODBC, other OLE DB providers,
							// npgsql, MySQL and any unlisted provider keep every key.
							if (temp_selected_provider == ("system.data.sqlclient"))
							{
								if (!arrSQLServerBasicKeys.Contains(KeyVal))
								{
									basicKeys[ind++] = KeyVal;
								}
							} else if (temp_selected_provider == ("system.data.oledb") && temp_selected_OLEProvider == ("DB2OLEDB".ToLowerInvariant())) 
							{
								if (!arrDB2OLEDBBasicKeys.Contains(KeyVal)) 
								{
									basicKeys[ind++] = KeyVal;
								}
							}
							else if (temp_selected_provider == ("Oracle.DataAccess.Client".ToLowerInvariant()))
							{
								if (!arrOraOLEDBBasicKeys.Contains(KeyVal))
								{
									basicKeys[ind++] = KeyVal;
								}
							}
							else if (temp_selected_provider == ("system.data.oracleclient"))
							{
								if (!arrOraBasicKeys.Contains(KeyVal))
								{
									basicKeys[ind++] = KeyVal;
								}
							}
							else if (temp_selected_provider.ToLower() == ("Oracle.ManagedDataAccess.Client".ToLower()))
							{
								if (!arrOraODPManagedBasicKeys.Contains(KeyVal))
								{
									basicKeys[ind++] = KeyVal;
								}
							}
							else
							{
								//Back door for connection editor providers
								basicKeys[ind++] = KeyVal;
							}
						}

						// ind now counts the kept keys, which the Resize above relies on.
						Array.Resize(ref basicKeys, ind);						

						// rowIndex must stay equal to the number of rows added, because the combo
						// box swap addresses cells by it.
						dgConnectInfo.Rows.Clear();
						int rowIndex = 0;
						// For npgsql the six fixed rows come first. If reflection filled the
						// builder, names such as "IntegratedSecurity" are shown as "Integrated
						// Security".
						if (myData.ProviderSelected.ToLower() == ("npgsql").ToLower())
						{
							ind = 0;
							for (; ind < arrPostgreSQLBasicKeys.GetLength(0); ind++)
							{
								Object[] arrKeyVal = new Object[2];
								arrKeyVal[0] = arrPostgreSQLBasicKeys[ind, 0];
								arrKeyVal[1] = arrPostgreSQLBasicKeys[ind, 1].ToString();
								if (mapupParseArr)
								{
									for (int i = 0; i < arrPostgreRemappedKeys.Length/2; i++)
									{
										if (arrKeyVal[0].ToString().Equals(arrPostgreRemappedKeys[i, 0]))
										{
											arrKeyVal[0] = arrPostgreRemappedKeys[i, 1];
										}
									}
								}

								// The row is added before the combo box swap, since the swap
								// replaces a cell in this row.
								dgConnectInfo.Rows.Add(arrKeyVal);

								if (arrKeyVal[1] != null)
								{
									// A preset value equal to either literal, ignoring case, gets
									// a combo box offering both literals, and the current value is
									// kept as the selection.
									if (arrKeyVal[1].ToString().ToUpper() == GetMessage("Lit0104").ToUpper() || 
										arrKeyVal[1].ToString().ToUpper() == GetMessage("Lit0105").ToUpper() 
										)
									{
										DataGridViewComboBoxCell dgvcbcKeyVal = new DataGridViewComboBoxCell();
										try
										{
											dgvcbcKeyVal.Items.AddRange(new string[] { GetMessage("Lit0104"), GetMessage("Lit0105") });
										}
										catch { }
										// rowIndex tracks the row just added, so the combo box cell
										// replaces the text cell in that same row. It must advance
										// once for every row added, in both loops.
										dgConnectInfo[1, rowIndex] = dgvcbcKeyVal;
										dgConnectInfo[1, rowIndex].Value = arrKeyVal[1].ToString();
									}
								}
								rowIndex = rowIndex + 1;
							}
						}

						// Builder keys follow the fixed rows.
						foreach (string KeyVal in basicKeys)
						{
							// This reduces to: add the key unless reflection filled the builder,
							// the provider is npgsql, and the key is already one of the fixed
							// npgsql rows.
							if (!(mapupParseArr) ||
								(mapupParseArr && (myData.ProviderSelected.ToLower() != ("npgsql").ToLower() || !arrPostgreExpandedBasicKeys.Contains(KeyVal)))
							   )
							{
								Object[] arrKeyVal = new Object[2];
								arrKeyVal[0] = KeyVal;
								// A null builder value leaves the Value cell empty.
								if (dcsb[KeyVal] != null)
								{
									arrKeyVal[1] = dcsb[KeyVal].ToString();
								}
								dgConnectInfo.Rows.Add(arrKeyVal);
								// For Oracle.ManagedDataAccess.Client, the key equal to Lit0112
								// stays a text cell even when its value is a toggle literal. The
								// provider name is compared here with exact case.
								if (myData.ProviderSelected != "Oracle.ManagedDataAccess.Client" ||
									(myData.ProviderSelected == "Oracle.ManagedDataAccess.Client" && KeyVal.ToUpper() != GetMessage("Lit0112").ToUpper()))
								{
									if (arrKeyVal[1] != null)
									{ 
										if (arrKeyVal[1].ToString().ToUpper() == GetMessage("Lit0104").ToUpper() ||
											arrKeyVal[1].ToString().ToUpper() == GetMessage("Lit0105").ToUpper() 
											)
										{
											DataGridViewComboBoxCell dgvcbcKeyVal = new DataGridViewComboBoxCell();
											try
											{
												dgvcbcKeyVal.Items.AddRange(new string[] { GetMessage("Lit0104"), GetMessage("Lit0105") });
											}
											catch { }
											// The text cell in the row just added is swapped for
											// the combo box, and the builder value is set as its
											// selection.
											dgConnectInfo[1, rowIndex] = dgvcbcKeyVal;
											dgConnectInfo[1, rowIndex].Value = dcsb[KeyVal].ToString();
										}
									}
								}
								// Advanced for every added row, so the next swap addresses the
								// correct row.
								rowIndex = rowIndex + 1;
							}
						}
					}
					catch (System.ArgumentException)
					{

						// For ODBC and OLE DB an ArgumentException is ignored, and the grid keeps
						// whatever rows were added before it. For other providers the grid is
						// cleared, Next is disabled, and Back leads to the provider list.
						if (
							temp_selected_provider != ("system.data.odbc") &&
							temp_selected_provider != ("system.data.oledb")
							)
						{
							{
								dgConnectInfo.Rows.Clear();
								(Parent.Controls["btnNext"] as System.Windows.Forms.Button).Enabled = false;
								PrevPage = (MFWizardPage)Parent.Controls["MFProviderList"];
								System.Windows.Forms.MessageBox.Show(GetMessage("Err0075"), GetMessage("Wiz0068"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
							}
						}
					}
					catch (System.BadImageFormatException)
					{
						// Thrown when the provider's assembly image cannot be loaded. It is
						// handled the same way as the ArgumentException case, with a different
						// message.
						if (
							temp_selected_provider != ("system.data.odbc") &&
							temp_selected_provider != ("system.data.oledb")
							)
						{
							{
								dgConnectInfo.Rows.Clear();
								(Parent.Controls["btnNext"] as System.Windows.Forms.Button).Enabled = false;
								PrevPage = (MFWizardPage)Parent.Controls["MFProviderList"];
								System.Windows.Forms.MessageBox.Show(GetMessage("Err0074"), GetMessage("Err0016"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
							}
						}
					}
					catch (Exception otherEx)
					{
						// Any other failure clears the grid, disables Next, and returns, which
						// skips the informational message below.
						dgConnectInfo.Rows.Clear();
						(Parent.Controls["btnNext"] as System.Windows.Forms.Button).Enabled = false;
						PrevPage = (MFWizardPage)Parent.Controls["MFProviderList"];
						string msg = otherEx.Message;
						System.Windows.Forms.MessageBox.Show(msg, GetMessage("Err0015"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
						return;
					}
				}

				// Runs on every show, whether the grid was rebuilt or kept. OLE DB, OracleClient
				// and ODBC each show an informational message, and SqlClient and all other
				// providers show none.
				switch(myData.ProviderSelected.ToLower())
				{
				case ("system.data.sqlclient"):
					break;  
				case ("system.data.oledb"):
					System.Windows.Forms.MessageBox.Show(GetMessage("Wiz0066"), GetMessage("Wiz0064"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
					break;
				case ("system.data.oracleclient"):
					System.Windows.Forms.MessageBox.Show(GetMessage("Wiz0063"), GetMessage("Wiz0064"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				break;
                case ("system.data.odbc"):
					System.Windows.Forms.MessageBox.Show(GetMessage("Wiz0065"), GetMessage("Wiz0064"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
					break;
				}
            }
        }


        #region Windows Forms Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only a managed dispose releases the designer container.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MFConnDetails));
      this.dgConnectInfo = new System.Windows.Forms.DataGridView();
      this.Key = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.lblConnSettings = new System.Windows.Forms.Label();
      this.lblProvider = new System.Windows.Forms.Label();
      ((System.ComponentModel.ISupportInitialize)(this.dgConnectInfo)).BeginInit();
      this.SuspendLayout();
      // 
      // dgConnectInfo
      // 
      this.dgConnectInfo.AllowUserToAddRows = false;
      this.dgConnectInfo.AllowUserToDeleteRows = false;
      resources.ApplyResources(this.dgConnectInfo, "dgConnectInfo");
      this.dgConnectInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dgConnectInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
      this.Key,
      this.Value});
      this.dgConnectInfo.Name = "dgConnectInfo";
      this.dgConnectInfo.RowHeadersVisible = false;
      this.dgConnectInfo.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgConnectInfo_CellEndEdit);
      this.dgConnectInfo.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgConnectInfo_CellFormatting);
      this.dgConnectInfo.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgConnectInfo_EditingControlShowing);
      // 
      // Key
      // 
      resources.ApplyResources(this.Key, "Key");
      this.Key.Name = "Key";
      this.Key.ReadOnly = true;
      // 
      // Value
      // 
      this.Value.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      resources.ApplyResources(this.Value, "Value");
      this.Value.Name = "Value";
      // 
      // lblConnSettings
      // 
      resources.ApplyResources(this.lblConnSettings, "lblConnSettings");
      this.lblConnSettings.Name = "lblConnSettings";
      // 
      // lblProvider
      // 
      resources.ApplyResources(this.lblProvider, "lblProvider");
      this.lblProvider.Name = "lblProvider";
      // 
      // MFConnDetails
      // 
      resources.ApplyResources(this, "$this");
      this.Controls.Add(this.lblProvider);
      this.Controls.Add(this.lblConnSettings);
      this.Controls.Add(this.dgConnectInfo);
      this.Name = "MFConnDetails";
      this.Controls.SetChildIndex(this.dgConnectInfo, 0);
      this.Controls.SetChildIndex(this.lblConnSettings, 0);
      this.Controls.SetChildIndex(this.lblProvider, 0);
      ((System.ComponentModel.ISupportInitialize)(this.dgConnectInfo)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

        }
        #endregion

        /* Designer Method's local variables */
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The Key column (index 0) is read-only, and the Value column (index 1) is the one the
        /// user edits.
        /// </summary>
        private System.Windows.Forms.DataGridView dgConnectInfo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Key;
        private System.Windows.Forms.DataGridViewTextBoxColumn Value;
        private System.Windows.Forms.Label lblConnSettings;
        private System.Windows.Forms.Label lblProvider;

        /// <summary>
        /// A cleared cell is set to an empty string rather than left null. The row collection is
        /// then stored in myData again.
        /// </summary>
        private void dgConnectInfo_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (dgConnectInfo[e.ColumnIndex, e.RowIndex].Value == null)
                dgConnectInfo[e.ColumnIndex, e.RowIndex].Value = "";

            myData.connectionKeysValues = dgConnectInfo.Rows;
        }

        /// <summary>
        /// While editing column 1, the text box is masked if the row's key equals Lit0106, Lit0109
        /// or Lit0113 through Lit0117, as written, upper-cased or lower-cased. Combo box cells do
        /// not supply a TextBox, so tb is null and nothing changes. The grid can hand the same
        /// editing control to other cells, so the mask is cleared explicitly for every other cell.
        /// </summary>
        private void dgConnectInfo_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            TextBox tb = e.Control as TextBox;
            if (tb != null)
            {
                if ((dgConnectInfo[0, dgConnectInfo.CurrentCellAddress.Y].Value.ToString() == GetMessage("Lit0106") ||
                    dgConnectInfo[0, dgConnectInfo.CurrentCellAddress.Y].Value.ToString() == GetMessage("Lit0106").ToUpper() ||
                    dgConnectInfo[0, dgConnectInfo.CurrentCellAddress.Y].Value.ToString() == GetMessage("Lit0106").ToLower() ||
                    dgConnectInfo[0, dgConnectInfo.CurrentCellAddress.Y].Value.ToString() == GetMessage("Lit0109") ||
                    dgConnectInfo[0, dgConnectInfo.CurrentCellAddress.Y].Value.ToString() == GetMessage("Lit0109").ToUpper() ||
                    dgConnectInfo[0, dgConnectInfo.CurrentCellAddress.Y].Value.ToString() == GetMessage("Lit0109").ToLower() ||
                    dgConnectInfo[0, dgConnectInfo.CurrentCellAddress.Y].Value.ToString() == GetMessage("Lit0113") ||
                    dgConnectInfo[0, dgConnectInfo.CurrentCellAddress.Y].Value.ToString() == GetMessage("Lit0113").ToUpper() ||
                    dgConnectInfo[0, dgConnectInfo.CurrentCellAddress.Y].Value.ToString() == GetMessage("Lit0113").ToLower() ||
                    dgConnectInfo[0, dgConnectInfo.CurrentCellAddress.Y].Value.ToString() == GetMessage("Lit0114") ||
                    dgConnectInfo[0, dgConnectInfo.CurrentCellAddress.Y].Value.ToString() == GetMessage("Lit0114").ToUpper() ||
                    dgConnectInfo[0, dgConnectInfo.CurrentCellAddress.Y].Value.ToString() == GetMessage("Lit0114").ToLower() ||
                    dgConnectInfo[0, dgConnectInfo.CurrentCellAddress.Y].Value.ToString() == GetMessage("Lit0115") ||
                    dgConnectInfo[0, dgConnectInfo.CurrentCellAddress.Y].Value.ToString() == GetMessage("Lit0115").ToUpper() ||
                    dgConnectInfo[0, dgConnectInfo.CurrentCellAddress.Y].Value.ToString() == GetMessage("Lit0115").ToLower() ||
                    dgConnectInfo[0, dgConnectInfo.CurrentCellAddress.Y].Value.ToString() == GetMessage("Lit0116") ||
                    dgConnectInfo[0, dgConnectInfo.CurrentCellAddress.Y].Value.ToString() == GetMessage("Lit0116").ToUpper() ||
                    dgConnectInfo[0, dgConnectInfo.CurrentCellAddress.Y].Value.ToString() == GetMessage("Lit0116").ToLower() ||
                    dgConnectInfo[0, dgConnectInfo.CurrentCellAddress.Y].Value.ToString() == GetMessage("Lit0117") ||
                    dgConnectInfo[0, dgConnectInfo.CurrentCellAddress.Y].Value.ToString() == GetMessage("Lit0117").ToUpper() ||
                    dgConnectInfo[0, dgConnectInfo.CurrentCellAddress.Y].Value.ToString() == GetMessage("Lit0117").ToLower()
                    )
                    && dgConnectInfo.CurrentCellAddress.X == 1)
                {
                    tb.PasswordChar = '●';//This is a special password char instead of *
                }
                else
                {
                    tb.PasswordChar = '\x0'; // this is NULL character
                }
            }
        }

        /// <summary>
        /// Only the displayed text is replaced, and the cell value stays intact. A 6-character
        /// value shows as six '●'. Lit0106 and Lit0109 match as written or upper-cased, and Lit0113
        /// through Lit0117 match only as written.
        /// </summary>
        private void dgConnectInfo_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex == 1 &&
                    (dgConnectInfo[0, e.RowIndex].Value.ToString() == GetMessage("Lit0106") || (e.ColumnIndex == 1 && dgConnectInfo[0, e.RowIndex].Value.ToString() == GetMessage("Lit0106").ToUpper()) || (e.ColumnIndex == 1 && dgConnectInfo[0, e.RowIndex].Value.ToString() == GetMessage("Lit0109")) || (e.ColumnIndex == 1 && dgConnectInfo[0, e.RowIndex].Value.ToString() == GetMessage("Lit0109").ToUpper()) || (e.ColumnIndex == 1 && dgConnectInfo[0, e.RowIndex].Value.ToString() == GetMessage("Lit0113")) || (e.ColumnIndex == 1 && dgConnectInfo[0, e.RowIndex].Value.ToString() == GetMessage("Lit0114")) || (e.ColumnIndex == 1 && dgConnectInfo[0, e.RowIndex].Value.ToString() == GetMessage("Lit0115")) || (e.ColumnIndex == 1 && dgConnectInfo[0, e.RowIndex].Value.ToString() == GetMessage("Lit0116")) || e.ColumnIndex == 1 && dgConnectInfo[0, e.RowIndex].Value.ToString() == GetMessage("Lit0117"))
                   )
            {
                if (e.Value != null)
                {
                    e.Value = new string('●', e.Value.ToString().Length);
                }
            }
        }

        /// <summary>
        /// Every user-facing string is looked up through the resource manager held in myData, using
        /// the current culture.
        /// </summary>
        public string GetMessage(string MsgId)
        {
            System.Resources.ResourceManager resST = myData.rm;
            return (resST.GetString(MsgId, CultureInfo.CurrentCulture));
        }
    }
}
