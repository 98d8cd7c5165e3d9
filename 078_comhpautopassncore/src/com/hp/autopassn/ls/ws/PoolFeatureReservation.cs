using System;
using System.Collections.Generic;

namespace com.hp.autopassn.ls.ws
{
    /// <summary>Licence server bean: the capacity of a feature reserved for a pool.</summary>
    [Serializable]
    public class PoolFeatureReservation
    {
        public string uniqueProductDefinitionKey;
        public string featureId;
        public string featureVersion;
        public string poolName;
        public int reservedCapacity;
        public int restrict;
    }
}
