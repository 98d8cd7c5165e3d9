/*
 * Declares a handler that takes a result code and reports whether an error happened recently.
 */
namespace QuabeVex.IDE.Util
{
    public interface ILicenseServerErrorHandler 
    {
        void HandleError(int resultToCheck);
        bool HadRecentError();
    }
}
