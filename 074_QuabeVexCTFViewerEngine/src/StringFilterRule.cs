/*
 * Filter rule that compares a string from each trace entry with a comma-separated list of rule
 * values using contains, = or !=, ignoring case. Subclasses supply GetEventValue and RuleXmlTag,
 * while this class reads and writes the operator and value attributes.
 */
using System;
using System.Xml;

namespace QuabeVex.CTF.Viewer.Engine
{
    [SourceVersion("@(#) $Id$")]
    public class StringFilterRule : FilterRule
    {

        public StringFilterRule(XmlReader p_reader)
            : base(p_reader)
        {
            _ruleValue = "";
            // A missing value attribute throws. An empty one is accepted but later yields no
            // items, so the rule never matches.
            _ruleValue = p_reader.GetAttribute("value");
            if(_ruleValue == null)
            {
                throw new System.Exception("missing rule value");
            }

            string operateur = p_reader.GetAttribute("operator");
            // Unlike IntFilterRule, no legacy operator spellings are mapped here.
            _activeOperator = StringToOperator(operateur);
        }

        public StringFilterRule()
        {
            _ruleValue = "";
        }

        public virtual string GetEventValue(Model p_model, TraceEntry p_traceEntry)
        {
            return "";
        }

        public override bool Matches(Model p_model, TraceEntry p_traceEntry)
        {
            bool match;
            string eventValue = GetEventValue(p_model, p_traceEntry);
            // Empty items are dropped: "a,,b" gives a and b, and an empty value gives none, so
            // Matches returns false for every operator.
            string[] values = _ruleValue.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            string value = null;
            // The rule matches as soon as one item passes. With != and values "x,y", an entry "x"
            // matches because it differs from y.
            foreach (string item in values)
            {
                value = item;
                switch (_activeOperator)
                {
                    case Operator.Equals:
                        match = eventValue.Equals(value, StringComparison.CurrentCultureIgnoreCase);
                        break;
                    case Operator.NotEquals:
                        match = !eventValue.Equals(value, StringComparison.CurrentCultureIgnoreCase);
                        break;
                    case Operator.Contains:
                        // Both sides are upper-cased with the current culture before the substring
                        // test.
                        match = eventValue.ToUpper().Contains(value.ToUpper());
                        break;
                    default:
                        match = false;
                        break;
                }
                if (match)
                    return match;
            }
            match = false;
            return match;
        }

        public override void SerializeToXml(XmlWriter p_writer)
        {
            p_writer.WriteStartElement(RuleXmlTag);
            p_writer.WriteStartAttribute("operator");
            p_writer.WriteValue(OperatorToString(_activeOperator));
            p_writer.WriteEndAttribute();
            p_writer.WriteStartAttribute("value");
            p_writer.WriteValue(_ruleValue);
            p_writer.WriteEndAttribute();

            p_writer.WriteEndElement();
        }

        public override string[] ValidOperators
        {
            get
            {
                string[] operators = null;
                operators = new string[] { "contains", "=", "!=" };
                return operators;
            }
        }

        /// <summary>
        /// Matches splits this value, so it must not be set to null.
        /// </summary>
        public virtual string RuleValue
        {
            get { return _ruleValue; }
            set { _ruleValue = value; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _ruleValue = "";

    }
}
