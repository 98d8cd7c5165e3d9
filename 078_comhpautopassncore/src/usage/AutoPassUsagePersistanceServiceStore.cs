/*
 * Combines local connection, event persistence, retrieval, cleanup and disposal contracts, adding
 * setters for crypto type, symmetric key and public-key stream.
 */
using System;

namespace com.hp.autopassn.core.usage
{
    public interface AutoPassUsagePersistanceServiceStore : AutopassUsagePersistenceLocal, AutoPassUsagePersistence, AutopassEventRetrieval, AutoPassEventClean, IDisposable
    {
        void setEnableCryptoType(int enableCryptoType);
        void setSymmetricKey(String argSymmetricKey);
        void setPublicKey(System.IO.Stream argPublicKey);
    }
}
