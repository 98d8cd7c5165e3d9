/*
 * Exception type carrying only a message; its static constructor passes the type handle to
 * Control.Init once, before the type is first used.
 */
using System;
using QuabeVex.COBOL;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;

namespace QuabeVex.CTF.Viewer.Engine
{
    [SourceVersion("@(#) $Id$")]
    [Settings(0, 4, 0)]
    [Charset("ASCII")]
    public class AnnotationException : Exception
    {
        /// <summary>
        /// Hands the message straight to Exception; the class stores no other state.
        /// </summary>
        public AnnotationException(String p_exceptionString)
            : base(p_exceptionString)
        {
        }

		static AnnotationException()
		{
			Control.Init(typeof(AnnotationException).TypeHandle);

			while (true) {
				return;
			}
		}
}

}
