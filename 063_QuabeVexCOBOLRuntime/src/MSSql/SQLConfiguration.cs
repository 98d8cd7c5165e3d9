/*
 * Reads runtime configuration sections from SQL Server tables when the code runs inside SQL
 * Server. GetSection accepts only the one section name it recognises. For that name it runs a
 * fixed query, built once from a resource with removeComments, over a context connection and
 * returns the first two columns of each row as name/value pairs. Outside SQL Server, or for any
 * other section, it returns an empty collection.
 */
namespace QuabeVex.COBOL.Runtime.MSSql
{
    using System;
    using System.Collections.Specialized;
    using System.Data;
    using System.Data.Common;
    using System.Data.SqlClient;
    using Microsoft.SqlServer.Server;
    using System.Text;

    internal class SQLConfiguration
    {
        /// <summary>
        /// Built once when the type initialises; removeComments is static, so it can run during
        /// that initialisation.
        /// </summary>
        private static readonly string select_all_section = removeComments(MSSQLResource.select_all_section);

        /// <summary>
        /// Captured once, so GetSection sees the SqlContext availability from when the type was
        /// first used.
        /// </summary>
        private static readonly bool inSqlServer = SqlContext.IsAvailable;

        private enum ConfigIds
        {
            Unknown,
            Application_Environment,
        };

        /// <summary>
        /// The section name must match exactly (case-sensitive) to map to a known table; anything
        /// else is Unknown.
        /// </summary>
        private static ConfigIds getTableNameGiven(String section)
        {
            if (section == "QuabeVex.COBOL.Application/Environment")
                return ConfigIds.Application_Environment;

            return ConfigIds.Unknown;
        }

        /// <summary>
        /// Splits on CR and LF with empty entries removed, drops each line whose trimmed text
        /// starts with '#', and appends the rest untrimmed with a newline. Example: "a\r\n  #
        /// x\r\n\r\nb" becomes "a" and "b", each followed by Environment.NewLine.
        /// </summary>
        internal static String removeComments(String command)
        {
            StringBuilder new_command = new StringBuilder();

            foreach (String line in
            command.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                String trimmed = line.Trim();

                if (trimmed.StartsWith("#"))
                    continue;

                new_command.AppendLine(line);
            }
            return new_command.ToString();
        }

        internal static NameValueCollection GetSection(String section)
        {
            NameValueCollection result = new NameValueCollection();

            // The section is used only to gate the call; the query that follows takes no parameter
            // from it.
            if ((getTableNameGiven(section) == ConfigIds.Unknown))
                return result;

            if (!inSqlServer)
                return result; // If we are not running in SQLServer we shouldn't be doing anything

            using (SqlConnection
                  connection = new SqlConnection("context connection=true"))
            {

                // Open is outside the try below, so a failure to open propagates to the caller.
                connection.Open();

                using (SqlCommand query_all_rows = new SqlCommand(select_all_section))
                {
                    query_all_rows.Connection = connection;
                    try
                    {
                        using (SqlDataReader reader =
                        query_all_rows.ExecuteReader())
                        {
                            foreach (DbDataRecord record in reader)
                            {
                                // NameValueCollection.Add on a repeated name keeps both values,
                                // which come back comma-joined from Get.
                                result.Add(record.GetString(0), record.GetString(1));
                            }
                        }
                    }
                    catch (SqlException e)
                    {
                        // Query errors are only logged to an attached debugger, and whatever rows
                        // were read before the error are still returned.
                        System.Diagnostics.Debugger.Log(0, "exception", e.ToString());
                    }
                    catch (Exception e)
                    {
                        System.Diagnostics.Debugger.Log(0, "exception", e.ToString());
                    }
                }
            }
            return result;
        }
    }
}
