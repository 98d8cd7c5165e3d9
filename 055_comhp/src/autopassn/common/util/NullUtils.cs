/*
 * Static null helpers: one reports null as a bool, the other throws ArgumentException naming the
 * argument.
 */
using System;

namespace com.hp.autopassn.common.util
{
    public class NullUtils
    {
        #region public methods

        public static bool isNull(object argObject)
        {
            return argObject == null;
        }

        public static void checkForValue(Object inputObject, String name)
        {
            if (null == inputObject)
            {
                // For example, name "config" yields "Object config was null."
                throw new ArgumentException("Object " + name + " was null.");
            }
        }
        #endregion
    }
}
