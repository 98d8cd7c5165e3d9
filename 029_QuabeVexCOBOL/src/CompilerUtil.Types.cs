/// <summary>
/// Defines GARBELIO_Id, which holds two uint fields, and three enums. ExpressionTypeFlags and
/// ParseFlags give each member its own bit, so values can be OR-ed together, while ParseFunction
/// members are distinct numeric codes.
/// </summary>
public struct GARBELIO_Id
{
    public uint garbelio;
    public uint id;
}

public enum ExpressionTypeFlags
{
    MODIFIABLE = 1,
    BOOL = 2,
    SIDEEFFECTS = 4,
}

public enum ParseFlags
{
    InPerformMethod = 1,
    InStaticMethod = 2,
    Hex = 4,
    LocalsArgsOnly = 8,
    MemberCountOnly = 0x10,
    InAnonMethod = 0x20,
    InMemoryIL = 0x40,
}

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
    ExamineMembersCount = 14,
}
