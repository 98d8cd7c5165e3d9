/*
 * Exception that wraps a message together with the inner exception that caused it.
 */
using System;


namespace QuabeVex.COBOL.CompilerUtil
{
    public class CheckerException : Exception
    {
        public CheckerException(String msg, Exception e)
            : base(msg, e)
        {
        }
    } // Class CheckerException
} // Namespace QuabeVex.COBOL.CompilerUtil
