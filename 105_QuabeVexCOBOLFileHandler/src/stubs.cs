/*
 * Minimal callable program: Run places an empty initialisation between ProgramEnter and
 * ProgramExit and returns 0 in every case, and the static constructor registers the type with the
 * runtime control before first use.
 */
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;
namespace QuabeVex.COBOL.FileHandler
{
    [Callable()]
    [Settings(0x4003, 0x1804, 0)]
    [Charset("ASCII")]
    public class stubs : QuabeVex.COBOL.Program.IObjectControl
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QuabeVex.COBOL.Program.ObjectControl _MF_control;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public virtual QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL
        {
            get        {
                return _MF_control;
            }

            set        {
                _MF_control = value;
            }
        }

        [Callable()]
        public int Run()
        {
            QuabeVex.COBOL.Program.RunUnitThread _MF_RTDATA;
            _MF_RTDATA = QuabeVex.COBOL.Program.Control.ProgramEnter(this);

            try
            {
                // The initialisation body is empty, so Run has no effect beyond entering and
                // leaving the run unit.
                this._MF_INITDAT_0000056A();
            }
            finally
            {
                QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RTDATA);
            }

            return 0;
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_INITDAT_0000056A()
        {
        }

        /// <summary>
        /// Nothing to reset, since the class keeps no working storage or first-time flag.
        /// </summary>
        public void _MF_CANCEL()
        {
        }

        static stubs()
        {
            QuabeVex.COBOL.Program.Control.Init(typeof(stubs).TypeHandle);
        }

    }

}
