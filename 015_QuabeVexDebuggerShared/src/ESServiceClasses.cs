/*
 * Service class selectors numbered from 0 in declaration order: all, JCL, CICS, deployment.
 */
namespace QuabeVex.Debugger.Shared
{
    public enum ESServiceClasses
    {
        ES_ALL,
        ES_JCL,
        ES_CICS,
        ES_DEPLOYMENT,
    }
}
