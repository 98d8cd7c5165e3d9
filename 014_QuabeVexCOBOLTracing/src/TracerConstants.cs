using System;

namespace QuabeVex.COBOL.Tracing
{
    /// <summary>
    /// Behavior values for the Mainframe Express Trace facility.
    /// </summary>
    public enum BinaryRecordType
    {
        Header = 0,
        ComponentRecordType1 = 1,
        TraceRecordType2 = 2,
        TraceRecordType3 = 3,
        TraceRecordType4 = 4,
        ComponentRecordType5 = 5,
        ComputerNameIdType6 = 6
    }

    /// <summary>
    /// Flag values for Trace Record Type 5.
    /// </summary>
    [Flags]
    public enum ComponentRecordType5Control
    {
        None = 0,
        Process = 1,
        AppDomain = 2
    };

    /// <summary>
    /// Behavioral flags for the Mainframe Express Trace facility.
    /// </summary>
    [Flags]
    public enum HeaderFlags
    {
        None = 0,
        Trace2RecsHavePID = 0x01,
        SwapOrder = 0x02,
        MultiProc = 0x04,
        AppDomains = 0x08,
        MachineIdPrefix = 0x10,
        RunUnitId = 0x20
    }

    /// <summary>
    /// Internally used flags for the emitters
    /// </summary>
    [Flags]
    internal enum RegisteredEmitterFlags
    {
        None = 0,
        DynamicLoad = 0x01
    }

    /// <summary>
    /// Record Type 3 fields to include in the trace output
    /// </summary>
    [Flags]
    public enum TraceRecordType3Control
    {
        None = 0,
        Date = 0x01,
        Time = 0x02,
        Thread = 0x04,
        Process = 0x08,
        AppDomainId = 0x10,
        RunUnitid = 0x20
    };

    /// <summary>
    /// Record Type 4 fields to include in the trace output
    /// </summary>
    [Flags]
    public enum TraceRecordType4Control
    {
        None = 0,
        Date = 0x01,
        Time = 0x02,
        Thread = 0x04,
        Process = 0x08,
        AppDomain = 0x10,
        RunUnitId = 0x20
    };
}
