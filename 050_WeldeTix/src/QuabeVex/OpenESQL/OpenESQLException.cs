/*
 * Defines an exception carrying an SQL code, message and state, and rewrites three state codes
 * when IXLETEC.odbcv3 is set.
 */
using System;
using System.Data.SqlClient;
using System.Runtime.InteropServices;

namespace QuabeVex.OpenESQL
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class OpenESQLException : Exception
    {
        public int SQLCode;
        public string SQLMessage;
        public string SQLState;

        /// <summary>
        /// Fields are assigned as given, and the parameterless base constructor runs, so
        /// Exception.Message is not set from SQLMessage.
        /// </summary>
        public OpenESQLException(int SQLCode, string SQLMessage, string SQLState)
        {
            this.SQLCode = SQLCode;
            this.SQLMessage = SQLMessage;
            this.SQLState = SQLState;

            // Only the stored SQLState changes; for example "37000" becomes "42000", while
            // unlisted states, or every state when the flag is false, keep the caller's value.
            if (IXLETEC.odbcv3)
            {
                switch (SQLState)
                {
                    case "22003":

                        this.SQLState = "HY019";
                        break;

                    case "24000":

                        this.SQLState = "07005";
                        break;

                    case "37000":

                        this.SQLState = "42000";
                        break;
                }
            }
        }
    }
}
