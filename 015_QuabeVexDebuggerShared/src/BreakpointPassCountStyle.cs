using System.Diagnostics.CodeAnalysis;

namespace QuabeVex.Debugger.Shared
{
    /// <summary>
    /// The first four values are sequential counts from 0; the later styles sit in high bits.
    /// </summary>
    public enum BreakpointPassCountStyle : uint
    {
        BpStyleAlways = 0,
        BpStyleEquals, 
        BpStyleMultiple,
        BpStyleGreater,
        ///<remarks>
        /// A signal breakpoint. With this style, <see cref="BreakpointPendingExpression.statement"/>
        /// should be set to the signal number.
        /// </remarks>
        PliSignal = 0x10000000,
        PliCondition = 0x20000000,
        PliHardwareBreakpoint = 0x30000000,
        ///<remarks>
        /// A condition breakpoint. With this style, <see cref="BreakpointPendingExpression.statement"/> should 
        /// be set to the Boolean cENCexpression.
        ///</remarks>
        BpStyleCondition = 0x40000000,
        /// <summary>
        /// A pass count taken from the breakpoint's own count; engines refuse it at set time.
        /// </summary>
        BpStyleFromPassCount = 0x50000000,

        /// <summary>
        /// 0x80000000 fits only because the underlying type is uint.
        /// </summary>
        BpStyleDo = 0x80000000,
        // Names under which the debug adapter (084) reads these values.
        None = BpStyleAlways,
        ClearAll = BpStyleAlways,
        EqualTo = BpStyleEquals,
        MultipleOf = BpStyleMultiple,
        GreaterThanOrEqualTo = BpStyleGreater,
        Signal = PliSignal,
        StopOnException = PliCondition,
        DataBreakpoint = PliHardwareBreakpoint,
    }
}
