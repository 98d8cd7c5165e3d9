namespace QuabeVex.COBOL.Tracing
{
    /// <summary>
    /// Callback type passed to ITracer.AddNotification and handed back by RemoveNotification.
    /// </summary>
    public interface IChangeNotification
    {
        /// <summary>
        /// Updates the principal with new trace levels
        /// </summary>
        /// <param name="level">
        /// A value of TraceLevel.None is passed if a filter class has not been assigned to the tracer 
        /// object
        /// </param>
        void LevelChange(TraceLevel level);

        /// <summary>
        /// Updates a tracer object with new properties
        /// </summary>
        /// <param name="changeName">
        /// Name of the property to change
        /// </param>
        /// <param name="changeValue">
        /// New value of the property
        /// </param>
        void PropertyChange(string changeName, object changeValue);

        /// <summary>
        /// Declared alongside object.Equals, so implementers have both overloads to keep
        /// consistent.
        /// </summary>
        bool Equals(IChangeNotification callback);
    }
}
