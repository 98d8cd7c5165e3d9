namespace QuabeVex.Modernization.IxsalioGen {
    using System.ComponentModel;
    using System.Xml.Serialization;

    [XmlType(Namespace="http://quabevex.com/Modernization/IxsalioGen")]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    public class ScreenDescriptionOptionType : ASTMObjectType {
    }
}
