/*
 * Abort exception that carries, beside its base message, the fixture current when it was raised,
 * an extra message and an error level, all held in public readonly fields.
 */
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.QUADARO.Ide
{
    [Charset(@"ASCII"), Settings(49155, 5124, 0)]
    public class QuadaRoAbortException : QuabeVex.COBOL.QUADARO.Ide.QuadaRoInternalException
    {

        static QuadaRoAbortException()
        {
            Control.Init(typeof(QuadaRoAbortException).TypeHandle);
            return;
        }
        # pragma warning restore 1591

        public readonly string ExtraMessage;
        public readonly long ErrorLevel;
        public readonly IMFUTestFixture CurrentFixture;

        public QuadaRoAbortException (IMFUTestFixture _currentFixture, string _message, string _extraMessage, int _errorLevel) : base(_message)
        {
            this.CurrentFixture = _currentFixture;
            this.ExtraMessage = _extraMessage;
            // The int argument widens into the long field, so every value passed in fits
            // unchanged.
            this.ErrorLevel = _errorLevel;
            return;
        }
    }
}
