using System;

namespace QuabeVex.COBOL.Tracing
{
    /// <summary>
    /// Specifies flags in a tracer object.
    /// </summary>
    [Flags]
    public enum TraceControl
    {
        /// <summary>
        /// <para>
        /// None
        /// </para>
        /// </summary>
        None = 0,

        /// <summary>
        /// Specifies that a <see cref="ITracer"/> component inherits 
        /// trace level settings from its parent <see cref="ITracer"/> component,
        /// indicating that a tracer owns the level mask.
        /// </summary>
        InheritLevel = 1,

        /// <summary>
        /// Specifies that a <see cref="ITracer"/> component inherits 
        /// <see cref="IEmitter"/> objects from its inheritance hierarchy, indicating
        /// that a tracer owns the destination list. Inherited destinations are not included
        /// in a ITracer's <b>GetDestinations()</b> call.
        /// </summary>
        InheritDestinations = 2,

        /// <summary>
        /// Specifies that the contents of the binary file corresponding to the
        /// technical document has been processed.
        /// </summary>
        BinaryFileProcessed = 4,

        /// <summary>
        /// The level was set for the component itself (not inherited).
        /// </summary>
        ComponentLevelSet = 8,

        /// <summary>
        /// The tracer's level is not looked up from its ancestors.
        /// </summary>
        DontSearchUp = 0x10,

        /// <summary>
        /// No emitter is chosen for the tracer from the configuration.
        /// </summary>
        DontChooseEmitter = 0x20,

        /// <summary>
        /// The tracer's component id record was written to the binary trace.
        /// </summary>
        IDWRITTEN = 0x40,

        /// <summary>
        /// An emitter outside the runtime (storage emitter) has recorded the component.
        /// </summary>
        ExternalUse = 0x80
    }
}
