using System;

namespace com.hp.autopassn.ls.ws
{
    /// <summary>
    /// A name/value attribute that a client sends with a user-context request.
    /// </summary>
    public class CustomAttribute
    {
    }
}
