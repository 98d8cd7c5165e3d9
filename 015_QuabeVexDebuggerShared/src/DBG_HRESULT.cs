namespace QuabeVex.Debugger.Shared
{
    /// <summary>
    /// Native status codes; unchecked casts let values with the top bit set fit into a signed int.
    /// </summary>
    public enum DBG_HRESULT
    {
        /// <summary>
        /// Breakpoint deleted.
        /// </summary>
        E_BP_DELETED = unchecked((int)0x80040060),
        /// <summary>
        /// Cannot set next statement on non-leaf stack frame.
        /// </summary>
        E_CANNOT_SET_NEXT_STATEMENT_ON_NONLEAF_FRAME = unchecked((int)0x80040100),
        /// <summary>
        /// Cannot change the IP to a different function.
        /// </summary>
        E_CANNOT_SETIP_TO_DIFFERENT_FUNCTION = unchecked((int)0x80040104),
        /// <summary>
        /// Cannot set next statement while stopped at an exception location.
        /// </summary>
        E_CANNOT_SET_NEXT_STATEMENT_ON_EXCEPTION = unchecked((int)0x80040105),
        /// <summary>
        /// Currently not stopped in debug code (either running or in the middle of an ENC update).
        /// </summary>
        S_ENC_SETIP_REQUIRES_CONTINUE = unchecked((int)0x80040106),
        /// <summary>
        /// Not currently stopped in debug code.
        /// </summary>
        E_ENC_SETIP_REQUIRES_CONTINUE = unchecked((int)0x80040107),
        /// <summary>
        /// Cannot set IP into a finally.
        /// </summary>
        E_CANNOT_SET_NEXT_STATEMENT_INTO_FINALLY = unchecked((int)0x80040108),
        /// <summary>
        ///  Cannot set IP out of a finally.
        /// </summary>
        E_CANNOT_SET_NEXT_STATEMENT_OUT_OF_FINALLY = unchecked((int)0x80040109),
        /// <summary>
        /// Cannot set IP into a catch.
        /// </summary>
        E_CANNOT_SET_NEXT_STATEMENT_INTO_CATCH = unchecked((int)0x8004010A),
        /// <summary>
        ///  Cannot set Leaf IP to a exception block.
        /// </summary>
        E_CANNOT_SET_NEXT_STATEMENT_GENERAL = unchecked((int)0x8004010B),
        /// <summary>
        ///  Cannot set IP into or out of an active EH filter
        /// </summary>
        E_CANNOT_SET_NEXT_STATEMENT_INTO_OR_OUT_OF_FILTER = unchecked((int)0x8004010C),
        /// <summary>
        /// Debuggee is blocked (either stopped at a breakpoint or at some other point in runtime debugging
        /// that blocked the debugger) and is not allowed to run higher level operations such as
        /// EvaluateExpression or any of the stepping operations.
        /// </summary>
        E_DEBUGGEE_BLOCKED = unchecked((int)0x80040222),
        /// <summary>
        /// A step breakpoint couldn't be posted.
        /// </summary>
        E_STEP_BP_SET_FAILED =  unchecked((int)0x80040231),
        /// <summary>
        /// Program is in runtime and the operation can only be done if the program is stopped at a breakpoint.
        /// The program could be in runtime because it is currently running or because some other syncchronous operation is ongoing.
        /// </summary>
        E_PROGRAM_IN_RUNMODE = unchecked((int)0x80040914),
        /// <summary>
        /// Cannot ContinueThread while an Expression Evaluation is ongoing prior to getting an EVT_EVALUATION_COMPLETE event with
        /// State FINISHED.
        /// </summary>
        E_CANNOT_CONTINUE_DURING_PENDING_EXPR_EVAL = unchecked((int)0x80040130)
    }
}
