/*
 * A public contract with one method, ExitProcedure, which takes and returns nothing.
 */
namespace QuabeVex.COBOL.Runtime.SEE
{
    public interface IExitProc
    {
        void ExitProcedure();
    }
}
