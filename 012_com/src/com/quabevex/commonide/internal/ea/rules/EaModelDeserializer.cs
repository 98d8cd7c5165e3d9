/*
 * Loads a rule model file by handing the path to XmlSerializationUtil.Deserialize with the three
 * node types, LanguageNode first; since only the first type is given to the serializer, the file's
 * root must be a LanguageNode.
 */
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Symbol;
using System;

namespace com.quabevex.commonide.@internal.ea.rules
{
    [Settings(CurrentCharset = settingsCurrentCharset.ASCII,
        Symbol = settingsSymbol.DBCS,
        SourceFormat = settingsSourceFormat.COBOL
        )]
    public class EaModelDeserializer : IModelDeserializer
    {
        public virtual object Deserialize(String path)
        {
            object result;
           
            System.Type[] types = null;

            types = new System.Type[3] {
                typeof(LanguageNode),
                typeof(RulesetNode),
			    typeof(RuleNode) };

            result = XmlSerializationUtil.Deserialize(path, types);
            return result;
        }
    }
}
