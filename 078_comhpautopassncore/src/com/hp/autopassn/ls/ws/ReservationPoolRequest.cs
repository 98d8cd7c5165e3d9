using System;
using System.Collections.Generic;

namespace com.hp.autopassn.ls.ws
{
    /// <summary>Licence server bean: a request to add or remove a reservation pool.</summary>
    [Serializable]
    public class ReservationPoolRequest
    {
        public string uniqueProductDefinitionKey;
    }
}
