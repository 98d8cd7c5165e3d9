/*
 * Keeps just a return code and an initialised flag for a callable program, with no working
 * storage.
 */
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.QUADARO.@internal
{
    [QuabeVex.COBOL.Info.Callable]
    [QuabeVex.COBOL.Info.Charset("ASCII")]
    [QuabeVex.COBOL.Info.Settings(49155, 7172, 0)]
    public class quadaro_runner_subsystem : IObjectControl
    {
        internal long returnCode;
        private ObjectControl control;
        private bool initialised;

        public virtual ObjectControl _MF_CONTROL
        {
            get
            {
                return control;
            }
            set
            {
                control = value;
            }
        }

        private void InitialiseData()
        {
            if (!initialised)
            {
                initialised = true;
                returnCode = 0L;
            }
        }

        public void _MF_CANCEL()
        {
            // The flag is cleared whether or not it was set, so the next InitialiseData call
            // always resets returnCode to zero.
            initialised = false;
        }

        public quadaro_runner_subsystem()
        {
            initialised = false;
        }
    }
}
