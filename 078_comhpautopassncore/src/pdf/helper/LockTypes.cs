/*
 * Extension methods that use reflection to read the LockTypeAttr on each ProductLock.LockType
 * member, giving callers a lock type's numeric value and its default lock string.
 */
using System;


namespace com.hp.autopassn.core.pdf.helper
{

    public static class LockTypes
    {
       

        public static String getDefaultLockValue(this ProductLock.LockType p) {
            ProductLock.LockTypeAttr attr = GetAttr(p);
            return attr.strDefaultLockValue;
        }

        public static int getLockValue(this ProductLock.LockType p) {
            ProductLock.LockTypeAttr attr = GetAttr(p);
            return attr.intLockType;
        }

        private static ProductLock.LockTypeAttr GetAttr(ProductLock.LockType p)
        {

            return (ProductLock.LockTypeAttr)Attribute.GetCustomAttribute(ForValue(p), typeof(ProductLock.LockTypeAttr));

        }

        /// <summary>
        /// Finds the enum field by its member name; a value with no named member, such as
        /// (LockType)3, gives a null name, which GetField rejects with ArgumentNullException.
        /// </summary>
        private static System.Reflection.MemberInfo ForValue(ProductLock.LockType p)
        {
            return typeof(ProductLock.LockType).GetField(Enum.GetName(typeof(ProductLock.LockType), p));
        }

    }
}
