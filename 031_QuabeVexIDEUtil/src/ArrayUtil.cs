namespace QuabeVex.IDE.Util
{
    using System;

    /// <summary>
    /// Provides a set of static methods (and extensions to the Array class) that augment those in the .Net Array class.  Additional functionality includes:
    /// 
    /// - Empty property allows for easy creation/retrieval of empty arrays.
    /// - IsNullOrEmpty extension method.
    /// </summary>
    public static class ArrayUtil<T>
    {
        /// <summary>
        /// One cached instance per element type T, created on the first read of Empty.
        /// </summary>
        private static T[] EmptyArrayReference;

        /// <summary>
        /// Retrieves an empty array object.
        /// </summary>
        public static T[] Empty
        {
            // Every caller gets the same zero-length array. It has no elements to change, so one
            // shared instance is enough.
            get
            {
                // Allocate an new empty array if one wasn't already allocated.
                if (EmptyArrayReference == null)
                {
                    EmptyArrayReference = new T[0];
                }

                return EmptyArrayReference;
            }
        }
    }

    /// <summary>
    /// Array Extension Methods
    /// </summary>
    public static class ArrayUtil
    {
        /// <summary>
        /// Returns true if the array is either null or empty
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="array"></param>
        /// <returns></returns>
        public static bool IsNullOrEmpty<T>(this T[] array)
        {
            // Null and zero length both give true, so callers need no separate null check.
            return (array == null || array.Length == 0);
        }

        /// <summary>
        /// Returns true if an array is not empty
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="array"></param>
        /// <returns></returns>
        public static bool IsNotEmpty<T>(this T[] array)
        {
            // This is the exact negation of IsNullOrEmpty.
            return (array != null && array.Length > 0);
        }
    }
}
