namespace QuabeVex.COBOL.Program
{
    /// <summary>
    /// A wrapper method that offers up a seamless interface to dynamic methods independent of the 
    ///  writing language, calling convetions, and underlying targets (MF.NET and Princeton).
    /// </summary>
    public delegate object DynamicMethodDelegate(object target, object[] args);
}
