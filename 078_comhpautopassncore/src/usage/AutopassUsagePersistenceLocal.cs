using System;
using System.Data;

namespace com.hp.autopassn.core.usage
{
    /// <summary>
    /// AutopassUsagePersistenceLocal interface introduced to avoid the DB connection based implementation exposed to various
    /// autopass module.
    /// </summary>
    public interface AutopassUsagePersistenceLocal
    {
        /// <summary>
        /// Get the database connection - to get the device info from autopass DB.
        /// </summary>
        /// <returns>database connection used in the install/update of autopass plugins.</returns>
        IDbConnection getConnection();

        /// <summary>
        /// this method creates the connection with the passed details.
        /// </summary>
        /// <param name="url"></param>
        /// <param name="argUserName"></param>
        /// <param name="argPassword"></param>
        /// <param name="dbschema"></param>
        /// <param name="smBridgeDb"></param>
        void createConnection(String url, String argUserName, String argPassword, String dbschema, Boolean smBridgeDb);
    }
}
