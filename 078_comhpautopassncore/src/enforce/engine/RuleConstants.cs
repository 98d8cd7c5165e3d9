/*
 * Holds the symbols that make up feature rules and capacity rules, both as strings and as single
 * characters, and builds two operator-precedence tables from them. Several symbols are shared
 * between the two rule kinds: "{", "[", "]", "}" and "=" appear in both sets, and "+" means AND in
 * feature rules but addition in capacity rules.
 */
using System.Collections.Generic;

namespace com.hp.autopassn.core.enforce.engine
{
    public sealed class RuleConstants
    {
        public const string SUB_PARAM_SEPERATOR = "~";

        public const string FRULE_ID_END = "]";

        public RuleConstants()
        {
            InitBlock();
        }

        private void InitBlock()
        {
        }

        public const string FRULE_ID_BEGIN = "[";
        /// <summary>
        /// The concatenation of FRULE_ID_BEGIN and FRULE_ID_END.
        /// </summary>
        public const string FRULE_ID_BEGIN_END = "[]";
        public const string FRULE_BUMP = "^";
        public const string FRULE_CONS_BEGIN = "{";
        public const string FRULE_CONS_END = "}";
        /// <summary>
        /// FRULE_CONS_BEGIN followed by FRULE_ID_BEGIN_END.
        /// </summary>
        public const string FRULE_CONS_ID_BEGIN_END = "{[]";
        public const string FRULE_AND = "+";
        public const string FRULE_OR = ".";
        public const string FRULE_ASSIGN = "=";
        public const string FRULE_ASSIGN_OVERRIDE = "<=";
        public const string FRULE_OVERRIDE = "<";
        public const string INFIX_EXPR_STR_DELIMITER = "#";
        /* Capacity rules */
        public const string CRULE_CONS_BEGIN = "{";

        public const string CRULE_CONS_END = "}";
        public const string CRULE_ID_BEGIN = "[";
        public const string CRULE_ID_END = "]";

        public const string CRULE_ADD = "+";
        public const string CRULE_SUB = "-";
        public const string CRULE_MUL = "*";
        public const string CRULE_DIV = "/";
        public const string CRULE_MAX = "|";
        public const string CRULE_NO_CHANGE = "NC";
        public const string CRULE_ASSIGN = "=";
        public const int RULE_MIN_VALID_CAP = 0;

        public const string KEY_ITEMS_SEPARATOR = ":";

        /** The size of the rule operators in the PDF capacity */
        public const int RULE_OP_SIZE = 1;

        /// <summary>
        /// This is int.MinValue widened to long, so it equals -2147483648 rather than
        /// long.MinValue.
        /// </summary>
        public const long PDF_CAPACITY_MIN = int.MinValue;
        public const char ADD = '+';
        public const char MUL = '*';
        public const char DIV = '/';
        public const char MAXM = '|';
        public const char SUB = '-';
        /// <summary>
        /// AND and ADD hold the same character, so a lone '+' matches both.
        /// </summary>
        public const char AND = '+';
        public const char OR = '.';

        /// <summary>
        /// Builds a new dictionary on each call, so a caller can change its copy without affecting
        /// others. The "#" delimiter ranks lowest at 0 and "|" next at 1. "+" and "-" share rank 2,
        /// and "*" and "/" share rank 3.
        /// </summary>
        public static Dictionary<string, int> getCapacityPrcedenceMap()
        {
            return new Dictionary<string, int>()
            {
                {INFIX_EXPR_STR_DELIMITER, 0},
                {CRULE_MAX, 1},
                {CRULE_SUB, 2},
                {CRULE_ADD, 2},
                {CRULE_DIV, 3},
                {CRULE_MUL, 3}
            };
        }

        /// <summary>
        /// Ranks "#" at 0, OR (".") at 1 and AND ("+") at 2, and returns a new dictionary on each
        /// call.
        /// </summary>
        public static Dictionary<string, int> getPrcedenceMap()
        {
            return new Dictionary<string, int>()
            {
                {INFIX_EXPR_STR_DELIMITER, 0},
                {FRULE_OR, 1},
                {FRULE_AND, 2 }
            };
        }


    }
}
