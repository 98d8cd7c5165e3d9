/*
 * Declares a set and get pair for the active run-unit thread.
 */
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.Runtime.Common
{
    interface IGetRunUnitThread
    {
        void SetActiveRunUnitThread(RunUnitThread ruThread);

        RunUnitThread GetActiveRunUnitThread();
    }
}
