namespace QuabeVex.COBOL.ExpressionEvaluator.ExpressionCompiler
{
  /// <summary>
  /// Enum that represent the different messages that can be sent
  /// </summary>
  public enum Messages
  {
    /// <summary>
    /// Kinds of navigation requests; callers branch on these values.
    /// </summary>
    NextChildren,
    NextBrothers,
    ExamineElements,
    ExamineGetMembers,
    ExamineGetMembersCount,
    NextChild,

    // The compiler component's names for the same codes.
    ParseChildren = NextChildren,
    ParseBrothers = NextBrothers,
    ParseOccursRange = ExamineElements,
    ParseTopLevelItems = ExamineGetMembers,
    ParseMemberCount = ExamineGetMembersCount,
    ParseNextChild = NextChild
  }
}
