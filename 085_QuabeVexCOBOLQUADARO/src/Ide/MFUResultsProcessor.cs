/*
 * Loads a results file into a dictionary of MFUTestResult keyed by test name, inside a RunUnit
 * created for this call alone and stopped in finally. A TargetInvocationException is replaced by
 * its inner exception, so callers see the program's own exception, such as the
 * QuadaRoInternalException raised for an unreadable file.
 */
#pragma warning disable

namespace QuabeVex.COBOL.QUADARO.Ide
{
    using System.Collections;
    using System.Collections.Generic;
    using QuabeVex.COBOL.Program;
    using IO = QuabeVex.COBOL.FileHandler;
    using QuabeVex.COBOL.QUADARO.@internal;
    using QuabeVex.COBOL.RuntimeServices;
    
    public class MFUResultsProcessor
    {
        public static IDictionary<string, MFUTestResult> GetTestResultsFromResultsFile(string tcFilename)
        {
            IDictionary<string, MFUTestResult> returnResult;
            RunUnit runUnit = new RunUnit();
            try
            {
                quadaro_nat2res quadaro_nat2res1 = (quadaro_nat2res)runUnit.GetInstance(typeof(quadaro_nat2res), true);
                returnResult = quadaro_nat2res1.quadaro_nat2res_OP(tcFilename);
                return returnResult;
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                System.Reflection.TargetInvocationException reflectionException = (System.Reflection.TargetInvocationException)e;
                throw reflectionException.InnerException;
            }
            finally
            {
                runUnit.StopRun();
            }
        }
    }
}
