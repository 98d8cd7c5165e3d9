using System;
using System.Collections.Generic;
using com.hp.autopassn.core.ls.web.service.bean;

namespace com.hp.autopassn.ls.ws
{
    /// <summary>Licence server bean: the answer to a pool-feature reservation request.</summary>
    [Serializable]
    public class ResponsePoolFeatureReservation
    {
        public string status;
        public ErrorDetail errorDetail;
        public List<PoolFeatureReservation> poolFeatureReservationList;
    }
}
