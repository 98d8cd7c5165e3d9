namespace com.hp.autopassn.core.events
{
    /// <summary>
    /// Feature type could be implicit or explicit
    /// </summary>
    public enum FEATURE_TYPE { IMPLICIT_FEATURE, EXPLICIT_FEATURE, NONE  }
}
