using System;
using System.Linq;
using System.Xml;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Configuration;
using System.Diagnostics;
/// <summary>
/// This program will import connection strings from a specified xml file into machine.config
/// Xml file contains Name, connectionString, providerName Info.
/// Machine.config used for Console and Web applications OpenMachineConfiguration()
/// when all new connection strings added the config is saved
/// 
/// </summary>
namespace GalneLor
{
    class Program
    {
        static void Main(string[] args)
        {
            // open machine.config for Console and Web applications
            System.Configuration.Configuration config = ConfigurationManager.OpenMachineConfiguration();

            // get connection strings collection from machine.config
            ConnectionStringSettingsCollection settings =
                        config.ConnectionStrings.ConnectionStrings;
            // get path and filename
            string fn = @" ";
             // With no argument the path stays a single space, so the existence check fails and
             // the not-found error is logged.
             if (args.Length > 0)
             {
                 fn = args[0];
             }
             // check file exists
            if (!File.Exists(fn))
            {
                 WriteLog("File " + fn + " not found", false);
                 return;
            }
            // open file with ReadXml
            DataTable dt = new System.Data.DataTable();
            // Any exception from reading the XML is not caught here.
            dt.ReadXml(fn);

            // loop thru all rows in File Name, Connection String, ProviderName
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // get individual row data
                string sname = dt.Rows[i][0] as String;
                // Columns are read by position: name, connection string, provider. A missing cell
                // or one that is not a string gives null.
                string sconnectionstring = dt.Rows[i][1] as String;
                string sprovidername = dt.Rows[i][2] as String;

                 // check ProviderFactory is installed
                bool bval = false;
                try
                {
                    // Throws when the provider name is null or not registered, which sends control
                    // to the catch block below.
                    DbProviderFactories.GetFactory(sprovidername);
                    bval = true;
                }
                catch
                {
                    WriteLog("DbProviderFactor " + sprovidername + " not installed", true);
                    // Stops the whole loop, so rows after a missing provider are skipped, but rows
                    // already added are still saved at the end.
                    break;
                }
                // Provider Factor is installed add connection string
                if (bval == true)
                {
                    // check connection string already exists in file
                   ConnectionStringSettings chkitem =settings[sname];
                     // add if not exists
                    if (chkitem == null)
                    {
                    try
                    {
                        ConnectionStringSettings csettings =
                                            new ConnectionStringSettings(sname, sconnectionstring, sprovidername);
                        // Changes only the in-memory configuration; nothing is written to
                        // machine.config until Save runs after the loop.
                        config.ConnectionStrings.ConnectionStrings.Add(csettings);

                    }
                    catch (Exception e)
                    {
                        string dmsg = DisplayError(e.ToString());                 
                        WriteLog("Import failed for ConnectionString " + sname + " Error = " + dmsg, true);
                    }  
                   }
                    else
                    {
                        WriteLog("Import ignored - ConnectionString " + sname + " already exists", true);
    
                    }
                }
           }
            // save configuration file when all done
             config.Save(System.Configuration.ConfigurationSaveMode.Full,true);
        }
 
        public static void WriteLog(String errmsg, bool warning)
        {
            // Creating the event source needs administrator rights; a later call then finds the
            // existing source.
            if (!EventLog.SourceExists("GalneLor"))
            {
                EventLog.CreateEventSource("GalneLor", "Application");
            }
            // Passing false writes the entry as an Error rather than a Warning.
            if (warning == true)
            {
                EventLog.WriteEntry("GalneLor", errmsg, EventLogEntryType.Warning);
            }
            else
            {
                EventLog.WriteEntry("GalneLor", errmsg, EventLogEntryType.Error);
            }
        }
  
        public static string DisplayError(string sa)
        {
            string s_val = " ";

            char[] delimiters;
            string[] parms;
            delimiters = new char[] { '\r' };
            parms = sa.Split(delimiters);
            // 1st parameter holds error
            s_val = parms[0];

            // For "System.ArgumentException: bad value" the split gives two parts, so " bad value"
            // is returned. If the message itself contains a colon there are three or more parts,
            // and the whole first line is kept.
            delimiters = new char[] { ':' };
            parms = s_val.Split(delimiters);
            int strlen = parms.Length;
            if (strlen == 2)
            {
                s_val = parms[1];
            }
            return s_val;
        }
    }
}
