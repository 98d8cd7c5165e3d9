/*
 * Integer filter rule comparing the process id the model reports for each entry with RuleValue; it
 * is saved under the "processId" tag and shown as "Process Id".
 */
using System.Xml;

namespace QuabeVex.CTF.Viewer.Engine
{
    [SourceVersion("@(#) $Id$")]
    public class ProcessIdFilterRule : IntFilterRule
    {
        public ProcessIdFilterRule(XmlReader p_reader)
           : base(p_reader)
        {

        }

        public ProcessIdFilterRule()
        {
        }

        public override long GetEventValue(Model p_model, TraceEntry p_traceEntry)
        {
            return p_model.GetProcessId(p_traceEntry);
        }

        protected override string RuleXmlTag
        {
            get { return "processId"; }
        }

        public override string Name { get { return "Process Id"; } }

    }


}
