/*
 * Abstract storage for the flat map of entry names to encoded field values that SecretKeyAccessor
 * reads whole, writes in batches and deletes.
 */
using System.Collections.Generic;

namespace com.hp.autopassn.core.secretkey
{
	public abstract class SecretKeyDataSource
	{
        public abstract bool SecretKeyModified { get;}
        public abstract Dictionary<string, string> readSecretKeys();
        public abstract void writeSecretKeys(Dictionary<string, string> argSecretKeys);
        public abstract void deleteSecretKeys();
    }
}
