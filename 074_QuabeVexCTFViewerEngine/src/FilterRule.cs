/*
 * Base for filter conditions. A static factory picks the concrete rule type from the XML element
 * name, and each rule holds one comparison operator that it exposes as a text symbol. The base
 * supplies the conversions between operator and text and the list of rule display names. Matching,
 * serialization, the list of valid operators and the name belong to subclasses and default here to
 * false, nothing, an empty list and an empty string.
 */
namespace QuabeVex.CTF.Viewer.Engine
{
    using System;
    using System.Linq;
    using QuabeVex.COBOL.Info;

    using System.Xml;

    [Charset("ASCII")]
    [SourceVersion("@(#) $Id$")]
    [Settings(0, 4, 0)]
    public abstract class FilterRule
    {
        /// <summary>
        /// Element names used by FromXml and published through the XmlElement properties, so
        /// writers and the reader use the same tags.
        /// </summary>
        private static String g_xmlElement_eventId = "eventId";
        private static String g_xmlElement_processId = "processId";
        private static String g_xmlElement_appDomainId = "appDomainId";
        private static String g_xmlElement_threadId = "threadId";
        private static String g_xmlElement_machineName = "machineName";
        private static String g_xmlElement_processName = "processName";
        private static String g_xmlElement_componentName = "componentName";
        private static String g_xmlElement_traceLevel = "traceLevel";
        private static String g_xmlElement_or = "or";
        /// <summary>
        /// Enum value set by the ActiveOperator setter. The XmlReader constructor does not call
        /// that setter, so rules built that way start at the enum's default value unless a subclass
        /// sets one.
        /// </summary>
        protected Operator _activeOperator;

        /// <summary>
        /// Dispatches on the name of the reader's current element, compared case-insensitively, and
        /// hands the reader to the matching rule type. Any other name returns null, which Filter
        /// skips. For or, a subtree reader is passed so the nested rules are read only within that
        /// element.
        /// </summary>
        public static FilterRule FromXml(XmlReader p_reader)
        {
            FilterRule rule;
            if (p_reader.LocalName.Equals(g_xmlElement_eventId, StringComparison.CurrentCultureIgnoreCase))
            {
                rule = new EventIdFilterRule(p_reader);
            }
            else if (p_reader.LocalName.Equals(g_xmlElement_processId, StringComparison.CurrentCultureIgnoreCase))
            {
                rule = new ProcessIdFilterRule(p_reader);
            }
            else if (p_reader.LocalName.Equals(g_xmlElement_appDomainId, StringComparison.CurrentCultureIgnoreCase))
            {
                rule = new AppDomainIdFilterRule(p_reader);
            }
            else if (p_reader.LocalName.Equals(g_xmlElement_componentName, StringComparison.CurrentCultureIgnoreCase))
            {
                rule = new ComponentFilterRule(p_reader);
            }

            else if (p_reader.LocalName.Equals(g_xmlElement_threadId, StringComparison.CurrentCultureIgnoreCase))
            {
                rule = new ThreadIdFilterRule(p_reader);
            }

            else if (p_reader.LocalName.Equals(g_xmlElement_machineName, StringComparison.CurrentCultureIgnoreCase))
            {
                rule = new MachineNameFilterRule(p_reader);
            }
            else if (p_reader.LocalName.Equals(g_xmlElement_processName, StringComparison.CurrentCultureIgnoreCase))
            {
                rule = new ProcessNameFilterRule(p_reader);
            }
            else if (p_reader.LocalName.Equals(g_xmlElement_traceLevel, StringComparison.CurrentCultureIgnoreCase))
            {
                rule = new TraceLevelFilterRule(p_reader);
            }
            else if (p_reader.LocalName.Equals(g_xmlElement_or, StringComparison.CurrentCultureIgnoreCase))
            {
                rule = new OrFilterRule(p_reader.ReadSubtree());
            }
            else
            {
                rule = null;
            }

            return rule;
        }

        public static String XmlElementEventId
        {
            get { return FilterRule.g_xmlElement_eventId; }
        }

        public static String XmlElementProcessId
        {
            get { return FilterRule.g_xmlElement_processId; }
        }

        public static String XmlElementAppDomainId
        {
            get { return FilterRule.g_xmlElement_appDomainId; }
        }

        public static String XmlElementThreadId
        {
            get { return FilterRule.g_xmlElement_threadId; }
        }

        public static String XmlElementMachineName
        {
            get { return FilterRule.g_xmlElement_machineName; }
        }

        public static String XmlElementProcessName
        {
            get { return FilterRule.g_xmlElement_processName; }
        }

        public static String XmlElementComponentName
        {
            get { return FilterRule.g_xmlElement_componentName; }
        }

        public static String XmlElementTraceLevel
        {
            get { return FilterRule.g_xmlElement_traceLevel; }
        }

        public static String XmlElementOr
        {
            get { return FilterRule.g_xmlElement_or; }
        }

        public FilterRule(XmlReader p_reader)
            : base()
        {
        }

        /// <summary>
        /// Setting the operator to the empty string calls the actual subclass's ValidOperators
        /// override, which runs before the subclass constructor body. The base list is empty, which
        /// gives Equals. A subclass list without the empty string makes its first entry the
        /// operator.
        /// </summary>
        public FilterRule()
        {
            this.ActiveOperator = "";
        }

        protected virtual String RuleXmlTag
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// Builds a new array on each read, listing eight display names for the kinds of rule.
        /// </summary>
        public virtual String[] FilterRuleList
        {
            get
            {
                String[] rc = null;
                rc = new String[] { "Component", "Trace Level", "Machine Name", "Process Name", "Process Id", "AppDomain Id", "Thread Id", "Event Id" };
                return rc;
            }
        }

        public virtual Boolean Matches(Model p_model, TraceEntry p_traceEntry)
        {
            return false;
        }

        public virtual void SerializeToXml(XmlWriter p_writer)
        {
        }

        public virtual String ActiveOperator
        {
            get
            {
                return this.OperatorToString(this._activeOperator);
            }
            set
            {
                String op = value;
                this._activeOperator = this.StringToOperator(op);
            }
        }

        public virtual String[] ValidOperators
        {
            get
            {
                String[] rc = null;
                String[] temp = new String[] { };
                rc = temp;

                return rc;
            }
        }

        /// <summary>
        /// Unknown enum values fall back to the equals symbol, so the getter always returns one of
        /// five strings.
        /// </summary>
        protected virtual String OperatorToString(Operator p_o)
        {
            String result;
            switch (p_o)
            {
                case Operator.Equals:
                    result = "=";
                    break;
                case Operator.GreaterThan:
                    result = ">";
                    break;
                case Operator.LessThan:
                    result = "<";
                    break;
                case Operator.NotEquals:
                    result = "!=";
                    break;
                case Operator.Contains:
                    result = "contains";
                    break;
                default:
                    result = "=";
                    break;
            }
            return result;
        }

        /// <summary>
        /// Text not in ValidOperators is replaced by the first valid operator before mapping, and
        /// an empty valid list always gives Equals. Example: with valid operators = and !=, an
        /// input of &gt; becomes = and maps to Equals, while != maps to NotEquals.
        /// </summary>
        protected virtual Operator StringToOperator(String p_s)
        {
            Operator result = Operator.Equals;
            if (this.ValidOperators.Length == 0)
            {
                result = Operator.Equals;
            }
            else
            {
                // The list is read through the virtual property on each use, so an override that
                // builds a new array runs up to three times per call.
                if (!this.ValidOperators.Contains(p_s))
                {
                    p_s = this.ValidOperators[0];
                }

                switch (p_s)
                {
                    case "=":
                        result = Operator.Equals;
                        break;
                    case "!=":
                        result = Operator.NotEquals;
                        break;
                    case "<":
                        result = Operator.LessThan;
                        break;
                    case ">":
                        result = Operator.GreaterThan;
                        break;
                    case "contains":
                        result = Operator.Contains;
                        break;
                    default:
                        result = Operator.Equals;
                        break;
                }
            }

            return result;
        }

        public virtual String Name
        {
            get
            {
                return "";
            }
        }
    }
}
