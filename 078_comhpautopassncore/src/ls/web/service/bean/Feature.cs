using System;
using System.Collections.Generic;

namespace com.hp.autopassn.core.ls.web.service.bean
{
    /// <summary>Licence server bean: a feature as the licence server configures it.</summary>
    [Serializable]
    public class Feature
    {
        public int id;
        public string version;
        public int licenseModel;
        public int commuterEnabled;
        public int commuterDays;
        public int commuterDaysSecondary;
        public int minmumCapacity;
    }
}
