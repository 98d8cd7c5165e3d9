/*
 * Abstract base for rules that compare a 64-bit number taken from each trace entry with a stored
 * rule value using =, !=, < or >. Subclasses override GetEventValue and RuleXmlTag, while this
 * class parses and writes the operator and value attributes and does the comparison.
 */
using System;
using System.Xml;

namespace QuabeVex.CTF.Viewer.Engine
{
    [SourceVersion("@(#) $Id$")]
    public abstract class IntFilterRule : FilterRule
    {

        public IntFilterRule(XmlReader p_reader)
           : base(p_reader)
        {
            _ruleValue = 0;
            // A missing value attribute throws, and a non-numeric or out-of-range one makes
            // Convert.ToInt64 throw instead.
            string value = p_reader.GetAttribute("value");
            if(value == null)
            {
                throw new System.Exception("missing rule value");
            }
            _ruleValue = System.Convert.ToInt64(value);
            string operateur = p_reader.GetAttribute("operator");
            _activeOperator = StringToOperator(operateur);
            // Attribute text "-" or the literal "&lt;" also selects less-than, overriding whatever
            // StringToOperator returned.
            if(operateur == "-" || operateur == "&lt;") // legacy
            {
                _activeOperator = Operator.LessThan;
            }
        }

        public IntFilterRule()
        {
            _ruleValue = 0;
        }

        /// <summary>
        /// This base version yields 0, so a subclass that does not override it compares 0 with
        /// RuleValue.
        /// </summary>
        public virtual long GetEventValue(Model p_model, TraceEntry p_traceEntry)
        {
            return 0;
        }

        public override bool Matches(Model p_model, TraceEntry p_traceEntry)
        {
            bool match;
            long eventValue = GetEventValue(p_model, p_traceEntry);
            // Example: operator > with RuleValue 1 and an entry value of 2 gives 2 > 1, a match.
            // An operator outside the four cases never matches.
            switch(_activeOperator)
            {
                case Operator.Equals:
                    match = eventValue == _ruleValue;
                    break;
                case Operator.NotEquals:
                    match = !(eventValue == _ruleValue);
                    break;
                case Operator.LessThan:
                    match = eventValue < _ruleValue;
                    break;
                case Operator.GreaterThan:
                    match = eventValue > _ruleValue;
                    break;
                default:
                    match = false;
                    break;
            }
            return match;
        }

        public override void SerializeToXml(XmlWriter p_writer)
        {
            p_writer.WriteStartElement(RuleXmlTag);
            p_writer.WriteStartAttribute("operator");
            p_writer.WriteValue(OperatorToString(_activeOperator));
            p_writer.WriteEndAttribute();
            p_writer.WriteStartAttribute("value");
            // The value is written as decimal text, which Convert.ToInt64 in the reading
            // constructor parses back.
            p_writer.WriteValue(System.Convert.ToString(_ruleValue));
            p_writer.WriteEndAttribute();

            p_writer.WriteEndElement();
        }

        public override string[] ValidOperators
        {
            get
            {
                string[] operators = null;
                operators = new string[] { "=", "<", ">", "!=" };
                return operators;
            }
        }

        public virtual long RuleValue
        {
            get { return _ruleValue; }
            set { _ruleValue = value; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private long _ruleValue = 0;

    }
}
