/*
 * Integer filter rule comparing the Id of the thread object the model returns for each entry with
 * RuleValue; it is saved under the "threadId" tag and shown as "Thread Id".
 */
using System.Xml;

namespace QuabeVex.CTF.Viewer.Engine
{
    [SourceVersion("@(#) $Id$")]
    public class ThreadIdFilterRule : IntFilterRule
    {
        public ThreadIdFilterRule(XmlReader p_reader)
           : base(p_reader)
        {

        }

        public ThreadIdFilterRule()
        {
        }

        public override long GetEventValue(Model p_model, TraceEntry p_traceEntry)
        {
            return p_model.GetThread(p_traceEntry).Id;
        }

        protected override string RuleXmlTag
        {
            get { return "threadId"; }
        }

        public override string Name { get { return "Thread Id"; } }
    }
}
