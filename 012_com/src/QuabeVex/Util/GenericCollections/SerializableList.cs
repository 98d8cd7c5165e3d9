/*
 * A generic list type that adds no members of its own to List<T>.
 */
using System.Collections.Generic;

namespace QuabeVex.Util.GenericCollections
{
    public class SerializableList<T> : List<T>
    {
    }
}
