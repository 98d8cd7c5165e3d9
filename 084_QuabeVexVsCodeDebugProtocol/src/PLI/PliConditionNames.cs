/*
 * Holds the PL/I condition names that can be offered as exception breakpoint filters. A set
 * supports membership checks, and a helper builds the exception identifier reported for a
 * condition.
 */
using System.Collections.Generic;

namespace QuabeVex.VsCodeDebugProtocol.PLI
{
    public class PliConditionNames
    {
        /// <summary>
        /// GetExceptionId puts this prefix before each condition name.
        /// </summary>
        public const string CategoryId = "PLI Conditions";

        /// <summary>
        /// The options are specified in VS Code Package.json exceptionBreakpoints. The name
        /// will appear in the filters property of exceptionBreakpoints in the launch configuration.
        /// </summary>
        public const string FilterId = "conditions";

        public const string AnyCondition = "ANYCONDITION";
        public const string Area = "AREA";
        public const string Attention = "ATTENTION";
        public const string Condition = "CONDITION";
        public const string Conversion = "CONVERSION";
        public const string EndFile = "ENDFILE";
        public const string EndPage = "ENDPAGE";
        public const string Error = "ERROR";
        public const string Finish = "FINISH";
        public const string FixedOverflow = "FIXEDOVERFLOW";
        public const string Key = "KEY";
        public const string Overflow = "OVERFLOW";
        public const string Record = "RECORD";
        public const string Size = "SIZE";
        public const string SubscriptRange = "SUBSCRIPTRANGE";
        public const string UndefinedFile = "UNDEFINEDFILE";
        public const string Underflow = "UNDERFLOW";
        public const string UserCondition = "USERCONDITION";
        public const string UserConditionSSUnwind = "USERCONDITION(SS$_UNWIND)";
        public const string VaxCondition = "VAXCONDITION";
        public const string ZeroDivide = "ZERODIVIDE";

        /// <summary>
        /// IsKnown looks names up in this set, so a constant added above must also be added here or
        /// IsKnown returns false for it.
        /// </summary>
        static readonly HashSet<string> AllNames = new HashSet<string>
        {
            AnyCondition,
            Area,
            Attention,
            Condition,
            Conversion,
            EndFile,
            EndPage,
            Error,
            Finish,
            FixedOverflow,
            Key,
            Overflow,
            Record,
            Size,
            SubscriptRange,
            UndefinedFile,
            Underflow,
            UserCondition,
            UserConditionSSUnwind,
            VaxCondition,
            ZeroDivide
        };

        /// <summary>
        /// The HashSet uses its default comparer, which is case-sensitive, so "area" is not known
        /// while "AREA" is. A null name also returns false because the set holds no null.
        /// </summary>
        public static bool IsKnown(string conditionName)
        {
            return AllNames.Contains(conditionName);
        }

        /// <summary>
        /// This does not check IsKnown, so any text is accepted. For example, AREA gives "PLI
        /// Conditions/AREA".
        /// </summary>
        public static string GetExceptionId(string conditionName)
        {
            return CategoryId + "/" + conditionName;
        }
    }
}
