using System;
using System.Collections.Generic;

namespace com.hp.autopassn.ls.ws
{
    /// <summary>Licence server bean: the answer to adding or removing a reservation pool.</summary>
    [Serializable]
    public class ReservationPoolResponse
    {
    }
}
