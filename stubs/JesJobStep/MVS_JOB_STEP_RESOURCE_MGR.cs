// Stand-in for the host's job-step resource manager (Enterprise Server's JES, CALLed by name as
// "MVS_JOB_STEP_RESOURCE_MGR" when the run unit has no IEsFh), which cannot be had here. It lets
// the project's callers run outside a region: every function answers 0, and function 1 (the job
// step's environment, read by mfjtool's TOOLIN run) marks the step's data as ASCII at byte 174 of
// the 268-byte job-step environment block, as this machine holds no EBCDIC data sets.
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;

namespace JesJobStep
{
    [Callable]
    [Settings(16384, 6148, 0)]
    public class JesJobStepResourceManager : IObjectControl
    {
        private ObjectControl _MF_control;

        public virtual ObjectControl _MF_CONTROL
        {
            get { return _MF_control; }
            set { _MF_control = value; }
        }

        [Callable]
        public int MVS_JOB_STEP_RESOURCE_MGR(uint function, Reference jseb)
        {
            if (function == 1)
            {
                jseb.Bytes[jseb.Index + 174] = 1;
            }
            return 0;
        }

        public void _MF_CANCEL()
        {
        }
    }
}
