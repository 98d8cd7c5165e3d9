/*
 * Names parse function codes with explicit integer values, so each member keeps its number; 4 and
 * 5 are not assigned.
 */
namespace QuabeVex.COBOL.ExpressionEvaluator
{
    public enum ParseFunction
    {
        Query = 0,
        Assignment = 1,
        NextChild = 2,
        NextBrother = 3,
        Locals = 6,
        LocalsArgsOnly = 7,
        NextOccurs = 8,
        NextChildren = 9,
        NextBrothers = 10,
        LookupParseResult = 11,
        ExamineElements = 12,
        ExamineMembers = 13,
        ExamineMembersCount = 14
    }
}
