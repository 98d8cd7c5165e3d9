/*
 * String filter rule that matches the machine name the model reports for each entry against the
 * rule's comma-separated values; it is saved under the "machineName" tag and shown as "Machine
 * Name".
 */
using System.Xml;

namespace QuabeVex.CTF.Viewer.Engine
{
    [SourceVersion("@(#) $Id$")]
    public class MachineNameFilterRule : StringFilterRule
    {
        public MachineNameFilterRule(XmlReader p_reader)
            : base(p_reader)
        {
        }

        public MachineNameFilterRule()
        {
        }

        public override string GetEventValue(Model p_model, TraceEntry p_traceEntry)
        {
            return p_model.GetMachineName(p_traceEntry);
        }

        protected override string RuleXmlTag
        {
            get { return "machineName"; }
        }

        public override string Name { get { return "Machine Name"; } }

    }
}
