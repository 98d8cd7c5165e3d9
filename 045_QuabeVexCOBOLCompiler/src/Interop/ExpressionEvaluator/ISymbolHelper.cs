using System.Threading.Tasks;

namespace QuabeVex.COBOL.Compiler.Interop.ExpressionEvaluator
{
    /// <summary>
    /// Represents an object that wraps the standard native Symbol Helper object that
    /// performs certain key symbol operations within the codegen at various times.
    /// </summary>
    public interface ISymbolHelper
    {
        /// <summary>
        /// The int returned here is the type-info cookie. Pass it to LoadTypeInfoAssembliesAsync
        /// and EvaluationContext.TypeInfoCookie, and finally release it with DestroyTypeInfoAsync.
        /// </summary>
        Task<int> CreateTypeInfoAsync(string[] assemblies, int flags, bool isDebugging);
        Task LoadTypeInfoAssembliesAsync(int typeInfoCookie, string[] assemblies);
        Task DestroyTypeInfoAsync(int typeInfoCookie);
        /// <summary>
        /// The returned idy cookie is used by every lookup below until CloseIdyAsync is called.
        /// </summary>
        Task<int> OpenIdyAsync(string idyFile);
        Task CloseIdyAsync(int idyCookie);
        Task<string> GetFirstCopyFileNameAsync(int idyCookie);
        Task<string> DictPictureThisAsync(int idyCookie, int id);
        Task<CopyFileInfo> GetCopyByIdAsync(int idyCookie, int id);
        Task<CopyFileInfo> GetFirstCopyFileAsync(int idyCookie);
        Task<DictInfo> LookupDictByIdAsync(int idyCookie, int id);
        Task<DictInfo> LookupDictBySymbolAsync(int idyCookie, string symbol);
        /// <summary>
        /// Converts a sequence number into the file, line and column. The file may be a copy file.
        /// </summary>
        Task<DocumentPosition> MapSequenceNumberAsync(int idyCookie, int seqNo);
    }
}
