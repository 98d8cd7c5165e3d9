/*
 * Specialised abort exception that hands all its arguments to the base constructor and also
 * exposes the extra message under its own field.
 */
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.QUADARO.Ide
{
    [Charset(@"ASCII"), Settings(49155, 5124, 0)]
    public class QuadaRoTestCaseNotFoundException : QuabeVex.COBOL.QUADARO.Ide.QuadaRoAbortException
    {

        static QuadaRoTestCaseNotFoundException()
        {
            Control.Init(typeof(QuadaRoTestCaseNotFoundException).TypeHandle);
            return;
        }
        # pragma warning restore 1591

        public readonly string TestCaseNotFound;

        public QuadaRoTestCaseNotFoundException (IMFUTestFixture _currentFixture, string _message, string _extraMessage, int _errorLevel) : base(_currentFixture, _message, _extraMessage, _errorLevel)
        {
            // TestCaseNotFound and the inherited ExtraMessage therefore always hold the same
            // string.
            this.TestCaseNotFound = _extraMessage;
            return;
        }
    }
}
