using System;
using System.Collections.Generic;

namespace com.hp.autopassn.core.notify
{
    /// <summary>The status change of a licence server that its status listeners are told about.</summary>
    [Serializable]
    public class LicenseServerEvent
    {
    }
}
