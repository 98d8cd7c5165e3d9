using System;
using System.Collections.Generic;

namespace com.hp.autopassn.ls.ws
{
    /// <summary>Licence server bean: the licence usage summary of a product.</summary>
    [Serializable]
    public class licenseSummaryResponse
    {
    }
}
