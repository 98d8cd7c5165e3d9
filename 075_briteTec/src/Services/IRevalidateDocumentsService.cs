/*
 * Declares revalidation of a document by uuid or by ERP prefix and consecutive. It also declares
 * revalidation of a payroll by a Cune or Key value, chosen through RevalidatePayrollBy.
 */
using briteTec.Models;

namespace briteTec.Services
{
    public interface IRevalidateDocumentsService
    {
        AppResponse RevalidateDocument(AccessTokenModel accessToke, string operationData, string uuid);

        AppResponse RevalidateDocument(AccessTokenModel accessToke, string operationData, string erpPrefix, string consecutive);

        AppResponse RevalidatePayroll(AccessTokenModel accessToken, string operationData, RevalidatePayrollBy revalidatePayrollBy, string value);
    }
}
