/*
 * Declares an exception type that carries no custom message or extra data and is hidden from COM.
 */
using System;
using System.Runtime.InteropServices;

namespace WeldeTix
{
    [ComVisible(false)]
    public class CompileTimeCheckingNotPossibleException : Exception
    {
        public CompileTimeCheckingNotPossibleException()
        {
        }
    }
}
