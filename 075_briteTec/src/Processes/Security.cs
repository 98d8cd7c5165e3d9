/*
 * Authenticates the caller and builds the SecurityModel that later operations use. Unless
 * byPassUser is set, it resolves a company key from the tenant code, validates the user, requests
 * a token and deserializes it into an AccessTokenModel. A missing tenant code logs a message and
 * ends the process. A validation or token failure first writes a JSON result file and then ends
 * the process, each with its own exit code. With byPassUser, no token is obtained, and a company
 * key is looked up only for the CreatePrivateUser operation.
 */
using briteTec.Models;
using briteTec.Services;
using briteTec.Utilities;
using System;
using System.Web;
using System.Web.Script.Serialization;
using static briteTec.Enums.ConnectorEnum;

namespace briteTec.Processes
{
    public class Security : ISecurityService
    {
        public Security()
        { }

        public SecurityModel UserValidation(ParametersModel parameters, string resultFileName)
        {
            // Only the exact empty string counts as a missing tenant code here. Environment.Exit
            // ends the process, so nothing after this block runs.
            if (!parameters.byPassUser && parameters.tenantCode.Equals(""))
            {
                Utils.AddMessagesLogFile(Utils.GetDocumentNumber(parameters.operationData),
                    "No se ha registrado en fensatix proveedor tecnologico",
                    "Ingrese por documentos, configuración proveedor factura electrónica y seleccione grabar",
                    "", "", parameters.ErrorPath, parameters.operationData, false);

                Environment.Exit(ExitCode.NoEnoughParameters.GetHashCode());
            }

            SecurityModel securityModel = new SecurityModel();

            if (!parameters.byPassUser)
            {

                securityModel.companyKey = TokenUtils.GetCompanyKey(parameters.tenantCode);

                // When the first lookup yields null or empty, the company key lookup is tried a
                // second time, and the second result is used as it comes.
                if (string.IsNullOrEmpty(securityModel.companyKey))
                {
                    securityModel.companyKey = TokenUtils.GetCompanyKey(parameters.tenantCode);
                }

                Utils.ShowMsg(string.Format("CompanyKey: {0}", securityModel.companyKey), MessageType.Debug, "");
           
                parameters.userInfo.CompanyKey = securityModel.companyKey;

                AppResponse validationResponse = TokenUtils.ValidateUser(parameters.userInfo);

                if (!validationResponse.Success)
                {
                    // The message is JSON-escaped so quotes or backslashes in it still give valid
                    // JSON. Formatting resultFileName with an empty string fills any {0}
                    // placeholder with nothing.
                    Utils.WriteFile("{\"success\":\"false\", \"resultMessage\":\"" + HttpUtility.JavaScriptStringEncode(validationResponse.Message) + "\"}", "", string.Format(resultFileName, string.Empty));
                    Utils.ShowMsg("ERROR:" + validationResponse.Message, MessageType.Debug, "");
                    Environment.Exit(ExitCode.AuthorizationError.GetHashCode());
                }

                validationResponse.Message = "";

                validationResponse = TokenUtils.GetToken(parameters.userInfo, (Operation)parameters.operation);

                // Both null and the Null.NullString value count as no token.
                if (validationResponse.Token == null || validationResponse.Token.Equals(Null.NullString))
                {
                    Utils.WriteFile("{\"success\":\"false\", \"resultMessage\":\"" + HttpUtility.JavaScriptStringEncode("Error generando el token - " + validationResponse.Message + "Url: " + validationResponse.Url) + "\"}", "", string.Format(resultFileName, string.Empty));
                    Utils.ShowMsg("ERROR: Generando el token - " + validationResponse.Message + "Url: " + validationResponse.Url, MessageType.Debug, "");
                    Environment.Exit(ExitCode.TokenGenerationError.GetHashCode());
                }

                //Obtengo el token
                JavaScriptSerializer javaScriptSerializer = new JavaScriptSerializer
                {
                    MaxJsonLength = Int32.MaxValue
                };

                // The token string is itself JSON, and it is parsed into the model that the
                // payroll calls take as their access token.
                securityModel.accessToken = javaScriptSerializer.Deserialize<AccessTokenModel>(validationResponse.Token);

                Utils.ShowMsg("Token: ****", MessageType.Debug, "");
            }
            else
            {
                // The operation is stored as an int and is compared with the enum member through
                // its GetHashCode value.
                if(parameters.operation == Operation.CreatePrivateUser.GetHashCode())
                {
                    securityModel.companyKey = TokenUtils.GetCompanyKey(parameters.tenantCode);
                }
            }

            return securityModel;
        }
    }
}
