/*
 * Declares an exception type that carries no message or extra data.
 */
using System;
using System.Runtime.InteropServices;

namespace QuabeVex.OpenESQL
{
    /// <summary>
    /// Keeps this type hidden from COM clients.
    /// </summary>
    [ComVisible(false)]
    public class CompileTimeCheckingNotPossibleException : Exception
    {
        public CompileTimeCheckingNotPossibleException ()
        {}
    }
}
