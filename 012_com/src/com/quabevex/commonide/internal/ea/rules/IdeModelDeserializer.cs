/*
 * Loads an object graph from the XML file at the given path by calling the shared XML helper.
 * CodeAnalysisUserSettings is passed as the single extra known type, and the result comes back
 * untyped as an Object.
 */
using System;
using com.quabevex.commonide.@internal.ea.rules.user;

namespace com.quabevex.commonide.@internal.ea.rules
{
    /// <summary>
    /// This class is the implementation of IModelDeserializer
    /// </summary>
    /// <seealso cref="IModelDeserializer"/>
    public class IdeModelDeserializer : IModelDeserializer
    {
        public virtual Object Deserialize(String path)
        {
            Object result;

            Type[] knownTypes = null;
            knownTypes = new Type[1];
            var knownTypes_0 = new Type[1];
            knownTypes_0[0] = typeof(CodeAnalysisUserSettings);
            knownTypes = knownTypes_0;

            result = XmlSerializationUtil.Deserialize(path, knownTypes);
            return result;
        }
    }
}
