/*
 * Exception that carries a message with the file name and line number where a configuration
 * problem was found; all three values are fixed once constructed.
 */
using System;



using QuabeVex.COBOL;
using System.Runtime.CompilerServices;
using System;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.QUADARO.Ide
{
    [Charset(@"ASCII"), Settings(49155, 5124, 0)]
    public class MFUConfigurationError : System.Exception
    {

        static MFUConfigurationError()
        {
            Control.Init(typeof(MFUConfigurationError).TypeHandle);
            return;
        }
        # pragma warning restore 1591

        /// <summary>
        /// This public field hides the inherited Exception.Message property. Code holding the
        /// object as MFUConfigurationError reads the field, while code holding it as Exception
        /// reads the base property. The constructor sets both from the same argument.
        /// </summary>
        public readonly string Message;
        public readonly string Filename;
        public readonly uint LineNumber;
        public MFUConfigurationError(string _message, string _Filename, uint _lineNumber) : base(_message)
        {
            this.Message = _message;
            this.Filename = _Filename;
            this.LineNumber = _lineNumber;
            return;
        }
    }
}
