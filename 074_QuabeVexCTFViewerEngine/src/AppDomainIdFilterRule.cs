/*
 * Integer filter rule on an entry's app domain, which the model looks up for each entry. It is
 * saved under the "appDomainId" tag and shown as "AppDomain Id".
 */
using System;
using System.Xml;

namespace QuabeVex.CTF.Viewer.Engine
{
    [SourceVersion("@(#) $Id$")]
    public class AppDomainIdFilterRule : IntFilterRule
    {
        public AppDomainIdFilterRule(XmlReader p_reader)
           : base(p_reader)
        {
        }

        public AppDomainIdFilterRule()
        {
        }

        public override long GetEventValue(Model p_model, TraceEntry p_traceEntry)
        {
            // IntFilterRule.Matches calls this for each entry and compares the result with
            // RuleValue.
            return p_model.GetAppDomain(p_traceEntry);
        }

        protected override string RuleXmlTag
        {
            get { return "appDomainId"; }
        }

        public override string Name { get { return "AppDomain Id"; } }

    }
}
