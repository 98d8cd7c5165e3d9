/*
 * String filter rule that matches an entry's component name, resolved by the model, against the
 * rule's comma-separated values; its XML tag is the shared FilterRule.XmlElementComponentName
 * constant rather than a literal.
 */
using System.Xml;

namespace QuabeVex.CTF.Viewer.Engine
{
    [SourceVersion("@(#) $Id$")]
    public class ComponentFilterRule : StringFilterRule
    {
        public ComponentFilterRule(XmlReader p_reader)
            : base(p_reader)
        {
        }

        public ComponentFilterRule()
        {
        }

        public override string GetEventValue(Model p_model, TraceEntry p_traceEntry)
        {
            return p_model.GetComponentName(p_traceEntry);
        }

        protected override string RuleXmlTag
        {
            get { return FilterRule.XmlElementComponentName; }
        }

        public override string Name { get { return "Component"; } }

    }
}
