using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.FileHandler
{
    /// <summary>
    /// What XFH_GET_ESFH_ACCESS hands back to MFJSUB and mfjtool: the Enterprise Server file handler
    /// interface of the region the run unit serves in. EsFh stays null when the run unit runs outside
    /// Enterprise Server; the callers then CALL "MVS_JOB_STEP_RESOURCE_MGR" by name instead.
    /// </summary>
    public class EsFhAccess
    {
        public IEsFh EsFh;
    }

    /// <summary>
    /// GARDELIO.XFH_GET_ESFH_ACCESS, as MFJSUB and mfjtool call it on their loaded GARDELIO. GARDELIO is
    /// built in 080's assembly, which cannot see IEsFh (this assembly's), so the member stands here as an
    /// extension of that class. It fills the access object and returns 0.
    /// </summary>
    public static class GardelioEsFh
    {
        public static int XFH_GET_ESFH_ACCESS(this GARDELIO gardelio, ref EsFhAccess esFhAccess)
        {
            esFhAccess = new EsFhAccess();
            return 0;
        }
    }
}
