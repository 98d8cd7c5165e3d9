using QuabeVex.COBOL.Tracing;
namespace QuabeVex.COBOL.Tracing
{
    /// <summary>
    /// Specifies methods that a Emitter must implement.
    /// </summary>
    public interface IEmitter
    {
        /// <summary>
        /// Returns the name of the current Emitter object
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Gets the current status of the traceEmitter
        /// </summary>
        EmitterStatus Status { get; set; }
        
        /// <summary>
        /// Retrieves an integer property value given its name.  Valid properties 
        /// are defined on the specific implementation class
        /// </summary>
        /// <param name="name">
        /// The property name to retrieve
        /// </param>
        /// <returns>
        /// Returns the integer value of the specified property
        /// </returns>
        int GetIntegerProperty(string name);

        /// <summary>
        /// Retrieves a string property value given its name.  Valid properties 
        /// are defined on the specific <see cref="IEmitter"/> class.
        /// </summary>
        /// <param name="name">
        /// A string containing the name of the property to retrieve.
        /// </param>
        string GetStringProperty(string name);

        /// <summary>
        /// Sets a string property value given  its name.  Valid properties 
        /// are defined on the specific implementation class. Properties 
        /// may only be set when the destination is initialized.
        /// </summary>
        /// <param name="name">
        /// A string containing the name of the property to set.
        /// </param>
        /// <param name="value">
        /// A string containing the value to set the property to.
        /// </param>
        void SetProperty(string name, string value);

        /// <summary>
        /// Sets an integer property value given  its name.  Valid properties 
        /// are defined on the specific <see cref="IEmitter"/> class. 
        /// </summary>
        /// <param name="name">
        /// A string containing the name of the property to set.
        /// </param>
        /// <param name="value">
        /// An integer containing the value to set the property to.
        /// </param>
        void SetProperty(string name, int value);

        /// <summary>
        /// Retrieves the list of emitter properties.
        /// </summary>
        /// <returns>
        /// Returns an array of strings representing emitter properties
        /// </returns>
        string[] PropertyNames { get; }

        /// <summary>
        /// Called when the destination is disposed of or assigned a new 
        /// disclosure policy while initialized. Allows the destination to 
        /// clean up any open resources and update status if required.
        /// </summary>
        int Deinit(EmitterDeinitFlags deinitflags);

        /// <summary>
        /// Called when the destination is being initialized. If an error
        /// occurs only return a fatal error code if the destination is required
        /// otherwise a report error code should be returned.
        /// </summary>
        int Init(EmitterInitFlags initflags, TracerEvent info);

        /// <summary>
        /// Outputs the supplied trace data to the destination using
        /// the supplied trace info object to identify the tracer 
        /// generating the output.  Outputs can only ocuurs when the
        /// destination is initialized.
        /// </summary>
        int Output(EmitterOutputFlags outflags, TracerEvent data);
    }
}
