/*
 * Describes how a product is locked. Each LockType member carries a LockTypeAttr holding its
 * numeric lock value and a default lock string, which the LockTypes extensions read. A ProductLock
 * instance maps lock types to lists of sub-lock strings.
 */
using System;
using System.Collections.Generic;

namespace com.hp.autopassn.core.pdf.helper
{
    public class ProductLock
    {
        public enum LockType
        {
            [LockTypeAttr((int)1, @"*.*.*.*")]
            IP_ADDRESS = 1,
            [LockTypeAttr((int)2, @"any")]
            HOST_ID = 2,
            [LockTypeAttr((int)4, @"any")]
            DEVICE_ID = 4,
            [LockTypeAttr((int)8, @"any")]
            MAC_ADDRESS = 8,
            [LockTypeAttr((int)16, @"any")]
            CLOUD_ID = 16,
            [LockTypeAttr((int)-1, @"any")]
            NONE = -1
        }

        public class LockTypeAttr : Attribute
        {
            internal LockTypeAttr(int argLockType, String argDefaultLockValue)
            {
                intLockType = argLockType;
                strDefaultLockValue = argDefaultLockValue;
            }

            public int intLockType { get; private set; }
            public String strDefaultLockValue { get; private set; }
        }

        private Dictionary<LockType, List<String>> m_lock = new  Dictionary<LockType, List<String>>();

        public void setSubLockType(LockType argLockType, List<String> argSubLockTypes)
        {
            // Dictionary.Add throws ArgumentException if the lock type is already set, so each
            // type can be set only once per instance.
            m_lock.Add(argLockType, argSubLockTypes);
        }

        /// <summary>
        /// Returns null, not an empty list, for a lock type that was never set.
        /// </summary>
        public List<String> getSubLockType(LockType argLockType)
        {
            if (m_lock.ContainsKey(argLockType))
            {
                return m_lock[argLockType];
            }
            else
            {
                return null;
            }
        }

    }
}
