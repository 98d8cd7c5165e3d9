/*
 * Gives callers an entry point, xml_parse, that does no work on its data and always returns 0.
 * Each call enters the run unit through Control, runs an empty setup method and leaves through
 * Control in a finally block. The static constructor registers the type with Control once, before
 * the class is first used.
 */
namespace QuabeVex.COBOL.FileHandler
{
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using QuabeVex.COBOL.Program;
    using QuabeVex.COBOL.Info;

    [SettingsAttribute(16387, 7172, 0)]
    [CharsetAttribute("ASCII")]
    [Callable]
    public class STUBS : IObjectControl
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public virtual ObjectControl _MF_CONTROL
        {
            get { return this._MF_control; }
            set { this._MF_control = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ObjectControl _MF_control;

        static STUBS()
        {
            Control.Init(typeof(STUBS).TypeHandle);
        }

        [Callable]
        public int xml_parse()
        {
            RunUnitThread _MF_THREAD = default(RunUnitThread);
            try
            {
                _MF_THREAD = Control.ProgramEnter(this);
                _MF_INITDAT_0000015A();
                return 0;
            }
            finally
            {
                // Running in finally means the run unit is left even if setup throws; if
                // ProgramEnter itself throws, _MF_THREAD still holds its default value here.
                Control.ProgramExit (_MF_THREAD);
            }

        }

        [SpecialName]
        private void _MF_INITDAT_0000015A ()
        {
        }

        public void _MF_CANCEL ()
        {
        }

        public STUBS ()
        {
        }
    }
}
