/*
 * Exposes a callable entry point that enters the runtime through Control, runs an empty
 * data-initialization step, leaves the runtime again, and returns 0 when it completes.
 */
namespace QuabeVex.COBOL.FileHandler
{
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using QuabeVex.COBOL.Program;

    [global::QuabeVex.COBOL.Info.Charset("ASCII")]
    [global::QuabeVex.COBOL.Info.Callable()]
    [global::QuabeVex.COBOL.Info.Settings(16387, 7172, 0)]
    public class PTrust : IObjectControl
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ObjectControl _MF_control;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public virtual ObjectControl _MF_CONTROL
        {
            get
            {
                return _MF_control;
            }
            set
            {
                _MF_control = value;
            }
        }

        [global::QuabeVex.COBOL.Info.Callable()]
        public int beq()
        {
            RunUnitThread runUnitObject = null;
            try
            {
                // If ProgramEnter throws, runUnitObject stays null, and the finally block still
                // calls ProgramExit with that null.
                runUnitObject = Control.ProgramEnter(this);
                _MF_INITDAT_0000015A();
            }
            finally
            {
                // The exit runs in finally, so every successful enter is paired with an exit even
                // when initialization throws.
                Control.ProgramExit(runUnitObject);
            }
            return 0;
        }

        [SpecialName]
        private void _MF_INITDAT_0000015A()
        {
        }


        public void _MF_CANCEL()
        {
        }

        public PTrust()
        {
        }

        static PTrust()
        {
            // The static constructor runs once, before the first instance or static member use, so
            // Control receives this type's handle first.
            Control.Init(typeof(PTrust).TypeHandle);
            for (;;)
            {
                return;
            }
        }
    }
}
