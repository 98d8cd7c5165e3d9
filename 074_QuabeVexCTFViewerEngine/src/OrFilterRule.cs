/*
 * Composite rule that is true when any of its sub-rules matches an entry; the sub-rules are built
 * from nested rule elements in XML.
 */
using System.Collections.Generic;
using System.Xml;

namespace QuabeVex.CTF.Viewer.Engine
{
    [SourceVersion("@(#) $Id$")]
    public class OrFilterRule : FilterRule
    {
        /// <summary>
        /// Does not chain to the XML base constructor. It reads until the reader has no more nodes,
        /// so every element left in that reader, except those named FilterRule.XmlElementOr, is
        /// passed to FilterRule.FromXml.
        /// </summary>
        public OrFilterRule(XmlReader p_reader)
        {
            _subRules = new List<FilterRule>();
            
            while(p_reader.Read())
            {
                if(p_reader.ReadState == ReadState.EndOfFile)
                {
                    break;
                }
                if(p_reader.NodeType == XmlNodeType.Element)
                {
                    string tag = p_reader.LocalName;
                    if(tag == FilterRule.XmlElementOr)
                    {
                        // do not treat this as a sub-rule
                        continue;
                    }

                    FilterRule fr = FilterRule.FromXml(p_reader);
                    // Elements that FromXml does not turn into a rule are dropped.
                    if(fr != null)
                    {
                        _subRules.Add(fr);
                    }
                }
            }
        }

        public override bool Matches(Model p_model, TraceEntry p_traceEntry)
        {
            bool match;
            // Stops at the first matching sub-rule; with no sub-rules the result is false.
            foreach(FilterRule rule in _subRules)
            {
                if(rule.Matches(p_model, p_traceEntry))
                {
                    match = true;
                    return match;
                }
            }
            match = false;
            return match;
        }

        protected override string RuleXmlTag { get { return "or"; } }

        private IList<FilterRule> _subRules;

    }
}
