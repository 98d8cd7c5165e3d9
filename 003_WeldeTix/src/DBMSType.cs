namespace WeldeTix
{
    /// <summary>
    /// Members have implicit values from 0 in declaration order. New members must be appended at
    /// the end so that stored or passed values keep their meaning.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public enum DBMSType {
        /* Access (Jet/Microsoft Database Engine) */
        DBMS_Access,

        /* IBM DB2 Universal Database, OLE-DB */
        DBMS_DB2,

        /* Informix, OLE-DB */
        DBMS_Informix,

        /* Ingres OLE-DB */
        DBMS_Ingres,

        /* Oracle, OLE-DB */
        DBMS_Oracle,

        /* Sql Server version >= 7.0, OLE-DB */
        DBMS_MSSqlServer,

        /* Sybase SQL Anywhere, OLE-DB */
        DBMS_SQLAnywhere,

        /* Sybase SQL Server, OLE-DB */
        DBMS_SybaseSqlServer,

        /* XBase DBMS (FoxPro, dBase III and IV) */
        DBMS_XDB,

        DBMS_Postgres,

        DBMS_Unknown,

        DBMS_MYSQL
    }
}
