using System;

namespace QuabeVex.COBOL.Tracing
{
    /// <summary>
    /// Specifies methods that a Tracer must implement.
    /// </summary>
    public interface ITracer
    {
        /// <summary>
        /// The tracer's own destinations; with TraceControl.InheritDestinations, the inherited ones
        /// come from its hierarchy instead.
        /// </summary>
        void AddDestination(IEmitter dest);
        void AddNotification(IChangeNotification pp);
        bool GetIntegerProperty(string name, out int retval);
        bool GetStringProperty(string name, out string ret);
        void Output(TracerEvent tracerEvent);
        void RemoveDestination(IEmitter dest);
        /// <summary>
        /// Returns an IChangeNotification, unlike RemoveDestination, which returns nothing.
        /// </summary>
        IChangeNotification RemoveNotification(IChangeNotification pp);
        void SetProperty(string name, int value);
        void SetProperty(string name, string value);
        /// <summary>
        /// Gets or sets the control flags for this <b>ITracer</b> object.
        /// </summary>
        TraceControl Flags { get; set; }
        /// <summary>
        /// Numeric key matching IConsolidatedTracing.GetITracer(int).
        /// </summary>
        int Id { get; }
        /// <summary>
        /// Gets or sets the trace level for the ITracer object.
        /// </summary>
        /// <remarks>
        /// The trace level can be set programmatically with this property or it can be set 
        /// externally.
        /// </remarks>
        TraceLevel Level { get; set; }
        /// <summary>
        /// Selects local or UTC time for this tracer's outputs.
        /// </summary>
        TraceTime Time { get; set; }
        /// <summary>
        /// Gets the name of the <b>ITracer</b> object.
        /// </summary>
        string Name { get; }
    }

}
