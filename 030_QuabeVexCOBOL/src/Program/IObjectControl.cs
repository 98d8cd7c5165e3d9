namespace QuabeVex.COBOL.Program
{
    /// <summary>
    /// Provides callback so that objects can help control the object monitor settings. 
    /// </summary>
    [System.CLSCompliant(false)]
    public interface IObjectControl
    {
        /// <summary>
        /// Sets or Gets the object ControlObject, this is the method that reads and writes from the 
        /// internal call back.
        /// </summary>
        /// <value>The control object.</value>
        ObjectControl _MF_CONTROL { get; set; }
    }
}
