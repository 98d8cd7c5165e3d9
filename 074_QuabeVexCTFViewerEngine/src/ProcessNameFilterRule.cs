/*
 * String filter rule that takes the ProcessName of the process object the model returns for each
 * entry and matches it against the rule's comma-separated values; it is saved under "processName".
 */
using System.Xml;

namespace QuabeVex.CTF.Viewer.Engine
{
    [SourceVersion("@(#) $Id$")]
    public class ProcessNameFilterRule : StringFilterRule
    {
        public ProcessNameFilterRule(XmlReader p_reader)
           : base(p_reader)
        {
        }

        public ProcessNameFilterRule()
        {
        }

        public override string GetEventValue(Model p_model, TraceEntry p_traceEntry)
        {
            return p_model.GetProcess(p_traceEntry).ProcessName;
        }

        protected override string RuleXmlTag
        {
            get { return "processName"; }
        }

        public override string Name { get { return "Process Name"; } }

    }
}
