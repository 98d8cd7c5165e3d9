using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Xml.Serialization;
using QuabeVex.Modernization.IxsalioGen;
using System.Collections.Generic;

namespace QuabeVex.Modernization.IxsalioGen
{
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://quabevex.com/Modernization/IxsalioGen")]
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Xml", "4.8.4084.0")]
    [Description("Level 78 item declaration")]
    public class Level78DataItemType : DataItemType, IDataDeclaration
    {
        public override CobolDataClassEnum CobolDataClass()
        {
            if (Value.Any() && Value[0] is LiteralOperandType v)
                switch (v.Type)
                {
                    case LiteralTypeEnumType.ALL:
                        return v.NumericValueSpecified
                                   ? CobolDataClassEnum.Numeric
                                   : CobolDataClassEnum.Alphanumeric;

                    case LiteralTypeEnumType.INTEGER:
                    case LiteralTypeEnumType.NUMERIC:
                    case LiteralTypeEnumType.FLOATING:
                    case LiteralTypeEnumType.BINARY:
                        return CobolDataClassEnum.Numeric;

                    default:
                        return CobolDataClassEnum.Alphanumeric;
                }

            return CobolDataClassEnum.Alphanumeric;
        }

        public override string ToCobolText()
        {
            return ToCobolText("78", Name, string.Join(" ", DeclProperties()));
        }

        public override IEnumerable<string> DeclProperties()
        {
            yield return "VALUE " + string.Join(", ", Value.Select(v => v.ToCobolText()));
        }
    }
}
