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
    NextChild
  }
}
