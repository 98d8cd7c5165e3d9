/*
 * Keeps the active RunUnitThread in one static container shared by every thread, so all threads
 * get back the last value set from any thread.
 */
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.Runtime.Common
{
    class STGetRunUnitThread : IGetRunUnitThread
    {
        private class StaticContainer
        {
            public RunUnitThread ruThreadST = null;
        }

        private static readonly StaticContainer staticContainer = new StaticContainer();
        public RunUnitThread GetActiveRunUnitThread()
        {
            return staticContainer.ruThreadST;
        }
        public void SetActiveRunUnitThread(RunUnitThread ruThread)
        {
            staticContainer.ruThreadST = ruThread;
        }
    }
}
