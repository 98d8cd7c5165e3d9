/*
 * Two static entry points that build an IMFUTestFixture, one from a .mfu file name and one from a
 * TextReader. Each call creates its own RunUnit, gets the matching internal program from it,
 * unwraps TargetInvocationException to its inner exception, and stops the RunUnit in finally
 * whether the call returns or throws, so no program state carries over between calls.
 */
#pragma warning disable

namespace QuabeVex.COBOL.QUADARO.Ide
{
    using QuabeVex.COBOL.Program;
    using IO = QuabeVex.COBOL.FileHandler;
    using QuabeVex.COBOL.QUADARO.@internal;
    using QuabeVex.COBOL.RuntimeServices;
    
    public class MFUDiscovery
    {
        public static IMFUTestFixture GetFixtureFromMFUFile(string tcFilename)
        {
            IMFUTestFixture returnResult;
            RunUnit runUnit = new RunUnit();
            try
            {
                quadaro_nm_getfixture mfudisc_getfixture = (quadaro_nm_getfixture)runUnit.GetInstance(typeof(quadaro_nm_getfixture), true);
                // The true argument becomes the fixture's fromMFU flag.
                returnResult = mfudisc_getfixture.quadaro_nm_getfixture_OP(tcFilename, true);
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

        public static IMFUTestFixture GetFixtureFromStream(System.IO.TextReader stream)
        {
            IMFUTestFixture returnResult;
            RunUnit runUnit = new RunUnit();
            try
            {
                quadaro_nm_getfixstream mfudisc_getfixstream = (quadaro_nm_getfixstream)runUnit.GetInstance(typeof(quadaro_nm_getfixstream), true);
                // The reader is only read here, never closed; the caller keeps ownership of it.
                returnResult = mfudisc_getfixstream.quadaro_nm_getfixstream_OP(stream);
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
