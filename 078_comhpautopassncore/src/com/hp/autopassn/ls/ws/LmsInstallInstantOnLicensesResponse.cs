using System;
using System.Collections.Generic;

namespace com.hp.autopassn.ls.ws
{
    /// <summary>Licence server bean: the answer to installing or disabling instant-on licences.</summary>
    [Serializable]
    public class LmsInstallInstantOnLicensesResponse
    {
    }
}
