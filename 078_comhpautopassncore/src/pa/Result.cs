using System;
using System.Collections.Generic;

namespace com.hp.autopassn.core.pa
{
    /// <summary>The result of a product activation.</summary>
    [Serializable]
    public class Result
    {
    }
}
