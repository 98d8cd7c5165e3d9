using System;

namespace com.hp.autopassn.core
{
    /// <summary>
    /// Index of the client properties in the property array the configuration hands out.
    /// </summary>
    public enum WrapperType
    {
        LOCALHOST_IP = 0
    }
}
