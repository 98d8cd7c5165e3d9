using System.Collections.Generic;

namespace QuabeVex.COBOL.Tracing
{
    /// <summary>
    /// Single place to find tracers and emitters; GetITracer has name and id overloads, GetEmitter
    /// only a name one.
    /// </summary>
    public interface IConsolidatedTracing
    {
        /// <summary>
        /// <para>
        /// Gets an <see cref="ITracer"/> interface by name. 
        /// The comparison is case insensitive.
        /// </para>
        /// </summary>
        /// <param name="tracer">
        /// A string containing the name of the <see cref="ITracer"/> object 
        /// to be returned.  
        /// </param>
        /// <returns>
        /// <para>
        /// Returns an <see cref="ITracer"/> object 
        /// which matches the given <see cref="ITracer"/> name.
        /// If there is no <see cref="ITracer"/> object 
        /// for the given name, a <b>null</b> value is returned.
        /// </para>
        /// </returns>
        /// <remarks>
        /// Throws <see cref="TracingException"/> 
        /// </remarks>
        ITracer GetITracer(string tracer);

        /// <summary>
        /// <para>
        /// Gets an <see cref="ITracer"/> interface by id. 
        /// </para>
        /// </summary>
        /// <param name="tracer">
        /// An integer containing the id of the <see cref="ITracer"/> object 
        /// to be returned.  
        /// </param>
        /// <returns>
        /// <para>
        /// Returns an <see cref="ITracer"/> object 
        /// which matches the given <see cref="ITracer"/> id.
        /// If there is no <see cref="ITracer"/> object 
        /// for the given id, a <b>null</b> value is returned.
        /// </para>
        /// </returns>
        /// <remarks>
        /// Throws <see cref="TracingException"/> 
        /// </remarks>
        ITracer GetITracer(int tracer);

        /// <summary>
        /// <para>
        /// Gets an <see cref="IEmitter"/> interface by name. 
        /// The comparison is case insensitive.
        /// </para>
        /// </summary>
        /// <param name="emitter">
        /// A string containing the name of the <see cref="IEmitter"/> object 
        /// to be returned.  
        /// </param>
        /// <returns>
        /// <para>
        /// Returns an <see cref="IEmitter"/> object 
        /// which matches the given <see cref="IEmitter"/> name.
        /// If there is no <see cref="IEmitter"/> object 
        /// for the given id, a <b>null</b> value is returned.
        /// </para>
        /// <para>
        /// Throws <see cref="TracingException"/> 
        /// </para>
        /// </returns>
        IEmitter GetEmitter(string emitter);

        /// <remarks>
        /// Throws <see cref="TracingException"/> 
        /// </remarks>
        void ApplyConfiguration(string[] configuration);

        /// <returns>
        /// The current configuration.
        /// </returns>
        string[] GetConfiguration();

        List<ITracer> GetComponents();

        /// <summary>
        /// Relates to STOP RUN, the case EmitterDeinitFlags.StopRun marks when emitters are
        /// deinitialized.
        /// </summary>
        void onStopRun();
    }
}
