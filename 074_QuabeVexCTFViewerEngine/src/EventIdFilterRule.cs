/*
 * Integer filter rule that reads the event id straight from the trace entry, without asking the
 * model, and compares it with RuleValue; it is saved under the "eventId" tag.
 */
using System.Xml;


namespace QuabeVex.CTF.Viewer.Engine
{
    [SourceVersion("@(#) $Id$")]
    public class EventIdFilterRule : IntFilterRule
    {
        public EventIdFilterRule(XmlReader p_reader)
           : base(p_reader)
        {

        }

        public EventIdFilterRule()
        {
        }

        public override long GetEventValue(Model p_model, TraceEntry p_traceEntry)
        {
            return p_traceEntry.GetEventId();
        }

        protected override string RuleXmlTag
        {
            get { return "eventId"; }
        }

        public override string Name { get { return "Event Id"; } }

    }
}
