/*
 * Integer filter rule comparing the trace level read directly from each entry with RuleValue.
 * FilterManager builds its three default filters from it, and it is saved under "traceLevel".
 */
using System.Xml;

namespace QuabeVex.CTF.Viewer.Engine
{
    [SourceVersion("@(#) $Id$")]
    public class TraceLevelFilterRule : IntFilterRule
    {
        public TraceLevelFilterRule(XmlReader p_reader)
           : base(p_reader)
        {

        }

        public TraceLevelFilterRule()
        {
        }

        public override long GetEventValue(Model p_model, TraceEntry p_traceEntry)
        {
            return p_traceEntry.GetTraceLevel();
        }

        protected override string RuleXmlTag
        {
            get { return "traceLevel"; }
        }

        public override string Name { get { return "Trace Level"; } }

    }


}
