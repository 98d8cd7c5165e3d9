/*
 * Runs an action on each element of any sequence, in enumeration order, much as List.ForEach does.
 */
using System;
using System.Collections.Generic;

namespace QuabeVex.IDE.Util.Extensions
{
    public static class IEnumerableExtensions
    {
        public static void ForEach<T>(this IEnumerable<T> list, Action<T> itemAction)
        {
            foreach (T data in list)
            {
                itemAction.Invoke(data);
            }
        }
    }
}
