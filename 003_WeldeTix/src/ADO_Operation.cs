/*
 * Operation codes, hidden from COM, numbered upward from an explicit starting value.
 */
using System.Runtime.InteropServices;

namespace WeldeTix
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public enum ADO_Operation
    {
        /// <summary>
        /// Starting at 1 makes each later member one higher, so ADO_GET_DB_TYPE is 10.
        /// </summary>
        ADO_CHECK_ADO = 1,
        ADO_CHECK_SQL,
        ADO_PROGRAM_BOUNDARY,
        ADO_CONNECT,
        ADO_DISCONNECT,
        ADO_INIT_SQLDA,
        ADO_EXECUTE_SQL,
        JDBC_SET_JNDI,
        JDBC_SET_JNDIENC,
        ADO_GET_DB_TYPE
    }
}
