using System;
using System.Collections.Generic;

namespace com.hp.autopassn.ls.ws
{
    /// <summary>Licence server bean: the reservation pools a search found.</summary>
    [Serializable]
    public class ReservationPoolList
    {
    }
}
