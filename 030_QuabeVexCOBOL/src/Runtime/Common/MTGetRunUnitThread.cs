/*
 * Keeps the active RunUnitThread in a ThreadStatic field, so each thread gets back only the value
 * it set itself, starting from null.
 */
using QuabeVex.COBOL.Program;
using System;

namespace QuabeVex.COBOL.Runtime.Common
{
    class MTGetRunUnitThread : IGetRunUnitThread
    {
        [ThreadStatic]
        static RunUnitThread mtRuThread=null;
        public RunUnitThread GetActiveRunUnitThread()
        {
            return mtRuThread;
        }
        public void SetActiveRunUnitThread(RunUnitThread ruThread)
        {
            mtRuThread=ruThread;
        }

        
    }
}
