using System;
using System.Collections.Generic;
using com.hp.autopassn.services.logger;
using com.hp.autopassn.exception.core;

namespace com.hp.autopassn.core.license
{
    /// <summary> This is the object which crudely implements the memory plus caching scheme.
    /// This is a base class. The implementors of this class define a way to persist
    /// the licenses.
    ///
    /// </summary>
    public abstract class LicenseDataSource
    {
        /// <summary>
        /// Implementations decide where licenses are kept; these members describe reading, saving,
        /// removing and locking that store.
        /// </summary>
        public abstract System.Collections.Generic.List<System.String> getLicenses();
        public abstract bool persist(System.String licString);
        public abstract bool persist(System.Collections.Generic.List<System.String> argLicenseList);
        public abstract bool remove(System.String licString);
        /// <summary>
        /// Tells whether the store changed since the given sync time, as measured against
        /// CurrentAccessTime.
        /// </summary>
        public abstract bool isDirty(long lastSyncTime);
        public abstract long CurrentAccessTime { get; }
        /// <summary>
        /// lockDataSource and releaseDataSource are expected to be called as a pair around store
        /// access.
        /// </summary>
        public abstract void lockDataSource(bool readOnly);
        public abstract void releaseDataSource();
        public abstract bool removeLicenseSet(System.Collections.Generic.List<System.String> argLicenseList);
    }
}
