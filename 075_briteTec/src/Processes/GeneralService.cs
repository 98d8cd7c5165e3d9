/*
 * Connects a desktop program to remote web APIs by exchanging plain-text files. Each operation
 * reads a request file or its arguments, calls an HTTP endpoint with HttpWebRequest and
 * JavaScriptSerializer, and writes a pipe-separated or line-per-field result file for the caller
 * to read. BuildEsiigoURLFile is the instance entry point that uses the injected services: it
 * obtains invoice and payroll tokens, gathers licence, certificate and identity-validation state
 * once, and passes that state to two writers that produce fixed-layout URL files. The static
 * methods share one request pattern: a base URL from a global setting with its trailing slash
 * trimmed, a timeout from Utils.GetTimeout, and failures folded into a response object unless
 * noted. Every output file is opened with append set to false, so each call replaces whatever an
 * earlier run left there.
 */
using briteTec.Enums;
using briteTec.Models;
using briteTec.Services;
using briteTec.Utilities;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using static briteTec.Enums.ConnectorEnum;

namespace briteTec.Processes
{
    /// <summary>
    /// The instance members depend on the injected licence validator and security service. The
    /// static members need only configuration and Utils, so other code can call them without
    /// constructing this class.
    /// </summary>
    public class GeneralService : IGeneralService
    {

        /// <summary>
        /// Supplies HasSupplyPackagePayed, whose single result drives the flags, certificate state
        /// and setup steps written to both URL files.
        /// </summary>
        private static ILicensePackageValidatorService _licensePackageVal;
        /// <summary>
        /// Used only by getTokenByOperation to validate the user for a given operation and to
        /// return that operation's access token.
        /// </summary>
        private readonly ISecurityService _securityService;
        /// <summary>
        /// Both dependencies are stored as given and are not checked. A null security service
        /// therefore yields null tokens through getTokenByOperation's catch. A null validator
        /// throws at HasSupplyPackagePayed, and BuildEsiigoURLFile's catch reports that as
        /// LoadUrlException.
        /// </summary>
        public GeneralService(ILicensePackageValidatorService licensePackageVal, ISecurityService securityService)
        {
            _licensePackageVal = licensePackageVal;
            _securityService = securityService;
        }

        /// <summary>
        /// Writes the invoice URL file and the payroll URL file into the folder of
        /// parameters.operationData, each only when its own token was obtained. A tenant that
        /// authenticates only for payroll therefore gets just the payroll file. A null parameters
        /// object returns BuildUrlsParameterError before any network call. Every later exception,
        /// including HTTP and file errors inside the writers, becomes Success false with ExitCode
        /// LoadUrlException and the exception message appended to the Spanish prefix.
        /// </summary>
        public AppResponse BuildEsiigoURLFile(ParametersModel parameters, AccessTokenModel accessToken)
        {
            if (parameters == null)
            {
                return new AppResponse(false, "Parámetros insuficientes para la generación de los archivos de URLs", ConnectorEnum.ExitCode.BuildUrlsParameterError);
            }
            AppResponse response = new AppResponse();
            try
            {
                #region Validations

                // These defaults apply when the licence check does not succeed: certificate letter
                // "N", an empty message, and OFE information treated as completed ("S").
                string sHasCertified = "N", sCertifiedMsg = "", sHasOFEInfoCmpleted = "S";

                // parameters.operation is overwritten before each token request so UserValidation
                // receives the operation being authenticated. The order matters because the same
                // object is shared by both calls. Afterwards the object is left holding the
                // PayrollGetURLs value. On an enum, GetHashCode yields its underlying integer.
                parameters.operation = ConnectorEnum.Operation.DefaultOperation.GetHashCode();//OPERACION FACTURACION ELECTRONICA
                // When validation fails for one operation, the result is null instead of an
                // exception, so the other operation can still produce its file.
                AccessTokenModel tokenIvoice = getTokenByOperation(parameters, "tokeninvoicelog.txt");
                parameters.operation = ConnectorEnum.Operation.PayrollGetURLs.GetHashCode();//OPERACION NOMINA ELECTRONICA
                AccessTokenModel tokenPayroll = getTokenByOperation(parameters, "tokenpayrolllog.txt");
                // The invoice token is preferred for the shared checks below, and the payroll
                // token is used only when no invoice token exists. If both are null,
                // IdentityValidation catches the resulting exception and reports 0.
                AccessTokenModel accessTokenModel = (tokenIvoice) != null ? tokenIvoice : tokenPayroll;
                int hasIdentityValidation = IdentityValidation(accessTokenModel);
                // A single licence lookup feeds both files. Its flags count only when Success is
                // true, both here and in each writer.
                CheckStateResponseModel SupplyPaymentResult = _licensePackageVal.HasSupplyPackagePayed(accessTokenModel);
                if (SupplyPaymentResult.Success == true)
                {
                    // Turns the numeric certificate state into its one-letter code. An
                    // unrecognised state gives "", so the certificate line in the files then
                    // starts directly with the message.
                    sHasCertified = GetCertificateStateDescription(SupplyPaymentResult.CertificateState);
                    sCertifiedMsg = SupplyPaymentResult.Message;
                    sHasOFEInfoCmpleted = SupplyPaymentResult.OFEInfoCompleted ? "S" : "N";
                }
                // A '|' in the message makes it a template: string.Format fills its {0} and {1}
                // with the lending and new-purchase option codes, each preceded by '|'. Otherwise
                // the purchase code is appended. An option code is the enum value left-padded to
                // three digits, followed by the value again. For example, 7 gives "0077" and 12
                // gives "01212". Stray braces in the message would make Format throw, and the
                // catch below would handle that.
                if (sCertifiedMsg.Contains('|'))
                {
                    sCertifiedMsg = string.Format(sCertifiedMsg, "|" + ConnectorEnum.UrlOption.DigitalCertificateLending.GetHashCode().ToString().PadLeft(3, '0') + ConnectorEnum.UrlOption.DigitalCertificateLending.GetHashCode(),
                        "|" + ConnectorEnum.UrlOption.CertificateNewPurchase.GetHashCode().ToString().PadLeft(3, '0') + ConnectorEnum.UrlOption.CertificateNewPurchase.GetHashCode());
                }
                else
                {
                    // When the licence check failed, the message is still empty, so the
                    // certificate line ends up as the state letter followed by just "|" and the
                    // purchase code.
                    sCertifiedMsg += "|" + ConnectorEnum.UrlOption.DigitalCertPurchase.GetHashCode().ToString().PadLeft(3, '0') + ConnectorEnum.UrlOption.DigitalCertPurchase.GetHashCode();
                }

                #endregion Validations

                // Each writer truncates only its own file. When only one token exists, the other
                // operation's file from an earlier run stays on disk unchanged.
                if (tokenIvoice != null)
                {
                    ElectronicInvoiceFile(
                        parameters,
                        sHasCertified,
                        tokenIvoice,
                        sCertifiedMsg,
                        sHasOFEInfoCmpleted,
                        SupplyPaymentResult,
                        hasIdentityValidation);
                }
                if (tokenPayroll != null)
                {
                    ElectronicPayrollFile(
                        parameters,
                        sHasCertified,
                        tokenPayroll,
                        sCertifiedMsg,
                        sHasOFEInfoCmpleted,
                        SupplyPaymentResult,
                        hasIdentityValidation);
                }
                // Success is set only after both writers finish. If the payroll writer throws
                // after the invoice file was written, the call still reports failure, but the
                // invoice file has already been replaced.
                response.Success = true;
            }
            catch (Exception ex)
            {
                response.Success = false;
                response.Message = "Error generando urls, detalle: " + ex.Message;
                response.ExitCode = ConnectorEnum.ExitCode.LoadUrlException.GetHashCode();
            }
            return response;
        }

        /// <summary>
        /// Returns the access token that UserValidation produces for the operation currently set in
        /// parameters, passing logName through unchanged. It returns null when UserValidation
        /// throws, and also when UserValidation returns a null result, because reading accessToken
        /// then throws inside the same try.
        /// </summary>
        private AccessTokenModel getTokenByOperation(ParametersModel parameters, String logName)
        {
            AccessTokenModel respModel;
            try
            {
                respModel = _securityService.UserValidation(parameters, logName).accessToken;
            }
            catch (Exception)
            {
                respModel = null;
            }
            return respModel;
        }

        /// <summary>
        /// Writes NOMINAURL.txt in the folder of parameters.operationData. The lines are positional
        /// and their order is fixed: token, expiry stamp, payroll provider URL, payroll test flag,
        /// certificate letter plus message, OFE flag, two-digit payroll step, identity value, then
        /// seven option-code lines. Inserting or reordering a line shifts every later line for
        /// whatever parses the file.
        /// </summary>
        private void ElectronicPayrollFile(
            ParametersModel parameters,
            string hasCertified,
            AccessTokenModel accessToken,
            string certifiedMsg,
            string hasOFEInfoCmpleted,
            CheckStateResponseModel SupplyPaymentResult,
            int hasIdentityValidation)
        {
            // Set to "S" only when the licence check succeeded and its payroll test flag is set.
            // Otherwise it stays "N".
            string sPayrollSupplyPayment = "N";
            if (SupplyPaymentResult.Success && SupplyPaymentResult.TestPayrollSucess)
            {
                sPayrollSupplyPayment = "S";
            }

            // GetDirectoryName returns the folder part, and a trailing backslash is added unless
            // that folder is empty. A bare file name yields "", which puts the file in the current
            // working directory. A null operationData yields null, so reading Length throws, and
            // the caller reports that as LoadUrlException.
            var directoryOfDocumentData = Path.GetDirectoryName(parameters.operationData);
            if (directoryOfDocumentData.Length > 0 && !directoryOfDocumentData.EndsWith("\\"))
            {
                directoryOfDocumentData += "\\";
            }

            var fileUrlPayroll = directoryOfDocumentData + "NOMINAURL.txt";
            // Opening with append false truncates any existing file immediately. The content is
            // flushed and the file released only by Close at the end of the method.
            StreamWriter swFile = new StreamWriter(fileUrlPayroll, false);
            // The raw access token is the first line and is not padded.
            swFile.WriteLine(accessToken.Access_token);
            // Expiry is the local clock plus Expires_in seconds, formatted as yyyyMMddHHmmss. For
            // example, 09:30:00 plus 3600 seconds ends in "103000". The resulting 14-digit stamp
            // is right-padded with spaces to 1200 characters.
            DateTime fechaExpiracion = System.DateTime.Now.AddSeconds(accessToken.Expires_in);
            swFile.WriteLine(string.Format("{0}{1}{2}{3}{4}{5}",
                fechaExpiracion.Year,
                fechaExpiracion.Month.ToString().PadLeft(2, '0'),
                fechaExpiracion.Day.ToString().PadLeft(2, '0'),
                fechaExpiracion.Hour.ToString().PadLeft(2, '0'),
                fechaExpiracion.Minute.ToString().PadLeft(2, '0'),
                fechaExpiracion.Second.ToString().PadLeft(2, '0')).PadRight(1200, ' '));
            // The configured provider base URL loses any trailing '/' and is padded to 1200
            // characters. PadRight never truncates, so a URL longer than 1200 characters would
            // simply produce a longer line.
            swFile.WriteLine((AppConfigUtils.GetGlobalSetting("URLPayrollProvider")).TrimEnd('/').PadRight(1200, ' '));
            swFile.WriteLine(sPayrollSupplyPayment);
            swFile.WriteLine(hasCertified + certifiedMsg);
            swFile.WriteLine(hasOFEInfoCmpleted);
            // The step is zero-padded to two digits, so step 3 becomes "03". A value of 100 or
            // more keeps all of its digits and widens the line.
            swFile.WriteLine(SupplyPaymentResult.InitPayrollCurrentStep.ToString().PadLeft(2, '0'));
            // This is the value from IdentityValidation: 1 when pending, 2 when finished, and 0
            // when cancelled, unknown or when the status could not be read.
            swFile.WriteLine(hasIdentityValidation);

            // From here on, each line is an option code (the three-digit padded value followed by
            // the value) padded to 1200 characters. The payroll file has seven of these, with
            // ValidateIdentityV2 last.
            swFile.WriteLine(
               string.Format("{0}{1}",
               ConnectorEnum.UrlOption.DigitalCertPurchase.GetHashCode().ToString().PadLeft(3, '0'),
               ConnectorEnum.UrlOption.DigitalCertPurchase.GetHashCode()).PadRight(1200, ' '));

            swFile.WriteLine(
               string.Format("{0}{1}",
               ConnectorEnum.UrlOption.PayrollOnboardingMenu.GetHashCode().ToString().PadLeft(3, '0'),
               ConnectorEnum.UrlOption.PayrollOnboardingMenu.GetHashCode()).PadRight(1200, ' '));

            swFile.WriteLine(
                string.Format("{0}{1}",
                ConnectorEnum.UrlOption.PayrollTestTracking.GetHashCode().ToString().PadLeft(3, '0'),
                ConnectorEnum.UrlOption.PayrollTestTracking.GetHashCode()).PadRight(1200, ' '));

            swFile.WriteLine(
               string.Format("{0}{1}",
               ConnectorEnum.UrlOption.PayrollReport.GetHashCode().ToString().PadLeft(3, '0'),
               ConnectorEnum.UrlOption.PayrollReport.GetHashCode()).PadRight(1200, ' '));

            swFile.WriteLine(
               string.Format("{0}{1}",
               ConnectorEnum.UrlOption.ValidateIdentity.GetHashCode().ToString().PadLeft(3, '0'),
               ConnectorEnum.UrlOption.ValidateIdentity.GetHashCode()).PadRight(1200, ' '));

            swFile.WriteLine(
               string.Format("{0}{1}",
               ConnectorEnum.UrlOption.PayrollPublicity.GetHashCode().ToString().PadLeft(3, '0'),
               ConnectorEnum.UrlOption.PayrollPublicity.GetHashCode()).PadRight(1200, ' '));

            swFile.WriteLine(
               string.Format("{0}{1}",
               ConnectorEnum.UrlOption.ValidateIdentityV2.GetHashCode().ToString().PadLeft(3, '0'),
               ConnectorEnum.UrlOption.ValidateIdentityV2.GetHashCode()).PadRight(1200, ' '));

            swFile.Close();
        }

        /// <summary>
        /// Writes ESIIGOURL.txt next to parameters.operationData and returns its path. Before
        /// opening the file, it makes two more uncaught HTTP calls: one for the support-document
        /// setup step and one for certificate data. If either fails, the exception reaches
        /// BuildEsiigoURLFile while the previous file is still intact, because it has not yet been
        /// truncated. The file has eleven header lines followed by eighteen option-code lines.
        /// </summary>
        private string ElectronicInvoiceFile(
            ParametersModel parameters,
            string hasCertified,
            AccessTokenModel accessToken,
            string certifiedMsg,
            string hasOFEInfoCmpleted,
            CheckStateResponseModel SupplyPaymentResult,
            int hasIdentityValidation)
        {
            // Each of the three flags starts at "N" and becomes "S" only when the licence check
            // succeeded and that flag's own property is true.
            string sSupplyPayment = "N";
            string sEnabledResolution = "N";
            string sEnabledWithholding = "N";

            // Written as 1 when the certificate service reports a certificate, and as 0 otherwise,
            // including when the service returns a non-OK status.
            int hasDigitalCertificate = 0;

            if (SupplyPaymentResult.Success && SupplyPaymentResult.SupplyPaymentSuccess)
            {
                sSupplyPayment = "S";
            }
            if (SupplyPaymentResult.Success && SupplyPaymentResult.TestStageSucess)
            {
                sEnabledResolution = "S";
            }
            if (SupplyPaymentResult.Success && SupplyPaymentResult.WithholdingEnable)
            {
                sEnabledWithholding = "S";
            }
            var directoryOfDocumentData = Path.GetDirectoryName(parameters.operationData);
            if (directoryOfDocumentData.Length > 0 && !directoryOfDocumentData.EndsWith("\\"))
            {
                directoryOfDocumentData += "\\";
            }

            var fileUrlInvoice = directoryOfDocumentData + "ESIIGOURL.txt";
            // Expiry is computed before the two network calls, so their duration is not included
            // in the stamp.
            DateTime fechaExpiracion = System.DateTime.Now.AddSeconds(accessToken.Expires_in);

            // Requests the tenant's setup step for the support-document subtype. A non-OK status
            // gives 0, and an exception propagates to BuildEsiigoURLFile.
            int intSetupStep = GetServiceStep(parameters.tenantCode, ProductSubTypeEnum.SupportDocument, accessToken);

            // Starts from the defaults of no certificate and letter version 0. The service's
            // object replaces them only when the call returns OK.
            DigitalCertificateResponse certificateData = GetCertificateInformationAndVersionExonerationLetter(accessToken);
            if (certificateData.HasCertificate)
            {
                hasDigitalCertificate = 1;
            }

            StreamWriter swFile = new StreamWriter(fileUrlInvoice, false);
            // The first three lines match the payroll file: token, padded expiry stamp and padded
            // provider URL. The URL here comes from the electronic-provider setting.
            swFile.WriteLine(accessToken.Access_token);
            swFile.WriteLine(string.Format("{0}{1}{2}{3}{4}{5}", fechaExpiracion.Year,
                                                         fechaExpiracion.Month.ToString().PadLeft(2, '0'),
                                                         fechaExpiracion.Day.ToString().PadLeft(2, '0'),
                                                         fechaExpiracion.Hour.ToString().PadLeft(2, '0'),
                                                         fechaExpiracion.Minute.ToString().PadLeft(2, '0'),
                                                         fechaExpiracion.Second.ToString().PadLeft(2, '0')).PadRight(1200, ' '));
            swFile.WriteLine((AppConfigUtils.GetGlobalSetting("URLElectronicProvider")).TrimEnd('/').PadRight(1200, ' '));
            // Lines four through ten are unpadded and appear in this order: supply payment S/N,
            // test-stage resolution S/N, certificate letter plus message, withholding S/N, OFE
            // completion S/N, two-digit configuration step, and identity value 0/1/2.
            swFile.WriteLine(sSupplyPayment);
            swFile.WriteLine(sEnabledResolution);
            swFile.WriteLine(hasCertified + certifiedMsg);
            swFile.WriteLine(sEnabledWithholding);
            swFile.WriteLine(hasOFEInfoCmpleted);
            swFile.WriteLine(SupplyPaymentResult.InitConfigurationCurrentStep.ToString().PadLeft(2, '0'));
            swFile.WriteLine(hasIdentityValidation);

            // The eleventh line packs four '|'-separated fields: two-digit setup step, certificate
            // flag, exoneration letter version, and certificate type as its string form. For
            // example, step 2, a certificate present and version 3 give "02|1|3|" followed by the
            // type.
            swFile.WriteLine(intSetupStep.ToString().PadLeft(2, '0') + "|" + hasDigitalCertificate.ToString() + "|" + certificateData.ExonerationLetterVersion.ToString() + "|" + certificateData.CertifiedType.ToString());

            // Eighteen option-code lines follow. The payroll codes appear here in the same
            // relative order as in the payroll file, and ValidateIdentityV2 is again last.
            swFile.WriteLine(
               string.Format("{0}{1}",
               ConnectorEnum.UrlOption.BuyPackage.GetHashCode().ToString().PadLeft(3, '0'),
               ConnectorEnum.UrlOption.BuyPackage.GetHashCode()).PadRight(1200, ' '));

            swFile.WriteLine(
               string.Format("{0}{1}",
               ConnectorEnum.UrlOption.PurchaseResume.GetHashCode().ToString().PadLeft(3, '0'),
               ConnectorEnum.UrlOption.PurchaseResume.GetHashCode()).PadRight(1200, ' '));

            swFile.WriteLine(
               string.Format("{0}{1}",
               ConnectorEnum.UrlOption.ClientReport.GetHashCode().ToString().PadLeft(3, '0'),
               ConnectorEnum.UrlOption.ClientReport.GetHashCode()).PadRight(1200, ' '));

            swFile.WriteLine(
               string.Format("{0}{1}",
               ConnectorEnum.UrlOption.DianReport.GetHashCode().ToString().PadLeft(3, '0'),
               ConnectorEnum.UrlOption.DianReport.GetHashCode()).PadRight(1200, ' '));

            swFile.WriteLine(
               string.Format("{0}{1}",
               ConnectorEnum.UrlOption.BlockedEmails.GetHashCode().ToString().PadLeft(3, '0'),
               ConnectorEnum.UrlOption.BlockedEmails.GetHashCode()).PadRight(1200, ' '));

            swFile.WriteLine(
                string.Format("{0}{1}",
                ConnectorEnum.UrlOption.TestTracking.GetHashCode().ToString().PadLeft(3, '0'),
                ConnectorEnum.UrlOption.TestTracking.GetHashCode()).PadRight(1200, ' '));

            swFile.WriteLine(
               string.Format("{0}{1}",
               ConnectorEnum.UrlOption.SupplyPackagePurchase.GetHashCode().ToString().PadLeft(3, '0'),
               ConnectorEnum.UrlOption.SupplyPackagePurchase.GetHashCode()).PadRight(1200, ' '));

            swFile.WriteLine(
               string.Format("{0}{1}",
               ConnectorEnum.UrlOption.DigitalCertPurchase.GetHashCode().ToString().PadLeft(3, '0'),
               ConnectorEnum.UrlOption.DigitalCertPurchase.GetHashCode()).PadRight(1200, ' '));

            swFile.WriteLine(
               string.Format("{0}{1}",
               ConnectorEnum.UrlOption.DianResolutionSync.GetHashCode().ToString().PadLeft(3, '0'),
               ConnectorEnum.UrlOption.DianResolutionSync.GetHashCode()).PadRight(1200, ' '));

            swFile.WriteLine(
               string.Format("{0}{1}",
               ConnectorEnum.UrlOption.PayrollOnboardingMenu.GetHashCode().ToString().PadLeft(3, '0'),
               ConnectorEnum.UrlOption.PayrollOnboardingMenu.GetHashCode()).PadRight(1200, ' '));

            swFile.WriteLine(
                string.Format("{0}{1}",
                ConnectorEnum.UrlOption.PayrollTestTracking.GetHashCode().ToString().PadLeft(3, '0'),
                ConnectorEnum.UrlOption.PayrollTestTracking.GetHashCode()).PadRight(1200, ' '));

            swFile.WriteLine(
               string.Format("{0}{1}",
               ConnectorEnum.UrlOption.PayrollReport.GetHashCode().ToString().PadLeft(3, '0'),
               ConnectorEnum.UrlOption.PayrollReport.GetHashCode()).PadRight(1200, ' '));

            swFile.WriteLine(
               string.Format("{0}{1}",
               ConnectorEnum.UrlOption.ValidateIdentity.GetHashCode().ToString().PadLeft(3, '0'),
               ConnectorEnum.UrlOption.ValidateIdentity.GetHashCode()).PadRight(1200, ' '));

            swFile.WriteLine(
               string.Format("{0}{1}",
               ConnectorEnum.UrlOption.PayrollPublicity.GetHashCode().ToString().PadLeft(3, '0'),
               ConnectorEnum.UrlOption.PayrollPublicity.GetHashCode()).PadRight(1200, ' '));

            // The three support-document option codes are placed between PayrollPublicity and
            // ValidateIdentityV2. A new option inserted anywhere shifts the positions of all later
            // lines.
            swFile.WriteLine(
               string.Format("{0}{1}",
               ConnectorEnum.UrlOption.SupportDocumentDigitalCertificate.GetHashCode().ToString().PadLeft(3, '0'),
               ConnectorEnum.UrlOption.SupportDocumentDigitalCertificate.GetHashCode()).PadRight(1200, ' '));

            swFile.WriteLine(
               string.Format("{0}{1}",
               ConnectorEnum.UrlOption.SupportDocumentDianResolution.GetHashCode().ToString().PadLeft(3, '0'),
               ConnectorEnum.UrlOption.SupportDocumentDianResolution.GetHashCode()).PadRight(1200, ' '));

            swFile.WriteLine(
               string.Format("{0}{1}",
               ConnectorEnum.UrlOption.SupportDocumentReport.GetHashCode().ToString().PadLeft(3, '0'),
               ConnectorEnum.UrlOption.SupportDocumentReport.GetHashCode()).PadRight(1200, ' '));

            swFile.WriteLine(
               string.Format("{0}{1}",
               ConnectorEnum.UrlOption.ValidateIdentityV2.GetHashCode().ToString().PadLeft(3, '0'),
               ConnectorEnum.UrlOption.ValidateIdentityV2.GetHashCode()).PadRight(1200, ' '));

            // Close flushes the buffered lines. Until this point the file holds only what the
            // writer's buffer has already pushed to disk.
            swFile.Close();
            return fileUrlInvoice;
        }

        /// <summary>
        /// Queries the company's identity-validation state with the given token and converts it to
        /// 0, 1 or 2. Every failure path yields 0: a non-OK status, an exception (including one
        /// raised by a null token), a body that is not an integer, or a state outside the three
        /// handled cases.
        /// </summary>
        private int IdentityValidation(AccessTokenModel token)
        {
            int hasIdentityValidationPending = 0;
            Stream dataStream = null;
            var serializer = new JavaScriptSerializer();
            try
            {
                // The request pattern used throughout the class: the configured base URL with its
                // trailing '/' removed, a route appended, an Authorization header of Token_type, a
                // space and Access_token, and a timeout from Utils.GetTimeout.
                var request = (HttpWebRequest)WebRequest.Create((AppConfigUtils.GetGlobalSetting("GeneralAPI")).TrimEnd('/') + "/Company/GetIdentityValidationStatus");
                request.Method = "GET";
                request.Accept = "application/json";
                request.ContentType = "application/json";
                request.Headers["Authorization"] = string.Format("{0} {1}", token.Token_type, token.Access_token);
                request.Headers["Access-Control-Allow-Origin"] = "*";
                request.Timeout = Utils.GetTimeout();
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        // Once the StreamReader takes the stream, disposing the reader also
                        // disposes the stream, so dataStream is cleared right away. The finally
                        // block then disposes the stream only if the reader was never created.
                        // Later methods repeat this pattern.
                        dataStream = response.GetResponseStream();
                        using (StreamReader reader = new StreamReader(dataStream))
                        {
                            dataStream = null;
                            ServiceIdentityValidationState response_IdentityValidationState;
                            // The body is expected to be a bare JSON integer. It is cast to the
                            // enum without a range check, so an unknown number falls through the
                            // switch.
                            response_IdentityValidationState = (ServiceIdentityValidationState)serializer.Deserialize<int>(reader.ReadToEnd());
                            // Cancelled maps to 0, Pending to 1 and Finished to 2. Any other state
                            // leaves the initial 0.
                            switch (response_IdentityValidationState)
                            {
                                case ServiceIdentityValidationState.ServiceValidationCanceled:
                                    hasIdentityValidationPending = 0;
                                    break;
                                case ServiceIdentityValidationState.ServiceValidationFinished:
                                    hasIdentityValidationPending = 2;
                                    break;
                                case ServiceIdentityValidationState.ServiceValidationPending:
                                    hasIdentityValidationPending = 1;
                                    break;
                            }
                            return hasIdentityValidationPending;
                        }
                    }
                }
            }
            catch (Exception)
            {
                return hasIdentityValidationPending;
            }
            finally
            {
                if (dataStream != null)
                {
                    dataStream.Dispose();
                }
            }
            return hasIdentityValidationPending;
        }

        /// <summary>
        /// Returns the last line of the file, or "" when the file does not exist or is empty.
        /// Earlier lines are read and discarded. For example, lines "a" then "b" yield "b". A file
        /// whose final line is blank yields "", because a single trailing newline adds no extra
        /// line but two do.
        /// </summary>
        public static string GetSetTestIdContent(string documentData)
        {
            string sContent = "";
            if (File.Exists(documentData))
            {
                var reader = new StreamReader(documentData);
                while (!reader.EndOfStream)
                {
                    sContent = reader.ReadLine();
                }
                reader.Close();
            }
            return sContent;
        }

        /// <summary>
        /// Sends the last line of documentData, unchanged, as the POST body with a JSON content
        /// type. An empty or missing file returns Success false before any request is made. On OK,
        /// Success is the JSON boolean in the body. A non-OK status leaves Success at its initial
        /// value. Exceptions set Success false and append the exception message to a fixed Spanish
        /// prefix.
        /// </summary>
        public static AppResponse UpdateTestSetID(AccessTokenModel token, string documentData)
        {
            string sContent = GetSetTestIdContent(documentData);
            AppResponse response = new AppResponse();
            if (string.IsNullOrEmpty(sContent))
            {
                response.Success = false;
                response.Message = "El archivo con el test id del set de pruebas es inexistente o esta vacío";
                return response;
            }

            Stream dataStream = null;
            var serializer = new JavaScriptSerializer() { MaxJsonLength = Int32.MaxValue };
            try
            {
                var request = (HttpWebRequest)WebRequest.Create((AppConfigUtils.GetGlobalSetting("GeneralAPI")).TrimEnd('/') + "/DianResolution/UpdateTestSetID");
                request.Method = "POST";
                request.Accept = "application/json";
                request.Headers["Authorization"] = string.Format("{0} {1}", token.Token_type, token.Access_token);
                request.ContentType = "application/json";
                request.Headers["Access-Control-Allow-Origin"] = "*";
                request.Timeout = Utils.GetTimeout();
                using (StreamWriter writer = new StreamWriter(request.GetRequestStream()))
                {
                    writer.Write(sContent);
                }
                using (HttpWebResponse res = (HttpWebResponse)request.GetResponse())
                {
                    if (res.StatusCode == HttpStatusCode.OK)
                    {
                        dataStream = res.GetResponseStream();
                        using (StreamReader reader = new StreamReader(dataStream))
                        {
                            dataStream = null;
                            response.Success = serializer.Deserialize<bool>(reader.ReadToEnd());
                        }
                    }
                }
            }
            catch (Exception e)
            {
                response.Message = "Error al actualizar el TestSetId. " + e.Message;
                response.Success = false;
            }
            finally
            {
                if (dataStream != null)
                {
                    dataStream.Dispose();
                }
            }
            return response;
        }

        /// <summary>
        /// Converts each listed certificate state to a one-letter code. Note that Completed maps to
        /// "S", InProcess to "T" and PendingPayment to "P". Any value not listed returns "", so
        /// callers get an empty prefix rather than an error.
        /// </summary>
        public string GetCertificateStateDescription(int iState)
        {
            string sCertificateState = "";
            switch (iState)
            {
                case ((int)ConnectorEnum.CertificateState.NoCertified):
                    sCertificateState = "N";
                    break;
                case ((int)ConnectorEnum.CertificateState.InProcess):
                    sCertificateState = "T";
                    break;
                case ((int)ConnectorEnum.CertificateState.WithoutDocuments):
                    sCertificateState = "D";
                    break;
                case ((int)ConnectorEnum.CertificateState.Accepted):
                    sCertificateState = "A";
                    break;
                case ((int)ConnectorEnum.CertificateState.Rejected):
                    sCertificateState = "R";
                    break;
                case ((int)ConnectorEnum.CertificateState.Completed):
                    sCertificateState = "S";
                    break;
                case ((int)ConnectorEnum.CertificateState.Expired):
                    sCertificateState = "E";
                    break;
                case ((int)ConnectorEnum.CertificateState.PendingPayment):
                    sCertificateState = "P";
                    break;
            }
            return sCertificateState;
        }

        /// <summary>
        /// Starts optimistic, with Success true and an empty list, so callers can iterate the list
        /// even when the call fails. On OK the list is replaced by the deserialized body. A non-OK
        /// status leaves Success true and the list empty. Exceptions set Success false and put the
        /// full exception text, including the stack trace, in Message.
        /// </summary>
        public static DianResolutionListResponse ListDianResolutions(AccessTokenModel accessToken)
        {
            DianResolutionListResponse response = new DianResolutionListResponse();
            response.lstResultions = new List<DianResolution>();
            response.Success = true;

            //read data
            Stream dataStream = null;
            var serializer = new JavaScriptSerializer();
            try
            {
                var request = (HttpWebRequest)WebRequest.Create((AppConfigUtils.GetGlobalSetting("GeneralAPI")).TrimEnd('/') + "/DianResolution/List");
                request.Method = "GET";
                request.Accept = "application/json";
                request.Headers["Authorization"] = string.Format("{0} {1}", accessToken.Token_type, accessToken.Access_token);
                request.ContentType = "application/json";
                request.Headers["Access-Control-Allow-Origin"] = "*";
                request.Timeout = Utils.GetTimeout();
                using (HttpWebResponse res = (HttpWebResponse)request.GetResponse())
                {
                    if (res.StatusCode == HttpStatusCode.OK)
                    {
                        dataStream = res.GetResponseStream();
                        using (StreamReader reader = new StreamReader(dataStream))
                        {
                            dataStream = null;
                            response.lstResultions = serializer.Deserialize<List<DianResolution>>(reader.ReadToEnd());
                        }
                    }
                }
            }
            catch (Exception e)
            {
                response.Success = false;
                response.Message = e.ToString();
            }
            finally
            {
                if (dataStream != null)
                {
                    dataStream.Dispose();
                }
            }
            return response;
        }

        /// <summary>
        /// Writes one line per resolution to fileName and copies the listing's Success value. The
        /// file is created and truncated even when the listing failed, in which case it stays
        /// empty. No exception handling surrounds the file writing, so I/O errors reach the caller.
        /// </summary>
        public static AppResponse CreateDianResolutionsFile(AccessTokenModel accessToken, string fileName)
        {
            AppResponse response = new AppResponse();
            DianResolutionListResponse lstDianResolution = GeneralService.ListDianResolutions(accessToken);
            //File creation
            StreamWriter swFile = new StreamWriter(fileName, false);
            foreach (DianResolution data in lstDianResolution.lstResultions)
            {
                // Each line has eight fields, each followed by '|': entry type, number,
                // authorization date, prefix, start number, end number, start date and end date,
                // with every date as yyyyMMdd. For example, prefix "SETP" with range 1 to 5000
                // contributes "SETP|1|5000|" in the middle of the line.
                string liner = string.Format("{0}|{1}|{2}|", data.EntryType, data.Number, data.AuthorizationDate.ToString("yyyyMMdd")) +
                               string.Format("{0}|{1}|{2}|{3}|{4}|", data.Prefix, data.StartNumber, data.EndNumber, data.StartDate.ToString("yyyyMMdd"), data.EndDate.ToString("yyyyMMdd"));
                swFile.WriteLine(liner);
            }
            swFile.Close();
            response.Success = lstDianResolution.Success;
            return response;
        }

        /// <summary>
        /// Posts a tenant's current setup step with an empty body and no Authorization header.
        /// subTypeStepUpdate "S" selects SupportDocument, and any other value, including null,
        /// selects ElectronicInvoice. String concatenation puts the subtype enum's name into the
        /// query, whereas GetServiceStep sends its number. Nothing is caught, and GetResponse
        /// throws WebException for error statuses, so callers get an exception rather than Success
        /// false in those cases.
        /// </summary>
        public static AppResponse UpdateMenuStep(string cloudTenant, int stepNumber, string subTypeStepUpdate)
        {
            ProductSubTypeEnum subType = subTypeStepUpdate == "S" ? ProductSubTypeEnum.SupportDocument : ProductSubTypeEnum.ElectronicInvoice;
            AppResponse response = new AppResponse();
            response.Success = false;
            var request = (HttpWebRequest)WebRequest.Create((AppConfigUtils.GetGlobalSetting("GeneralAPI")).TrimEnd('/') + "/Supply/UpdateInitConfigurationCurrentStep?CloudTenantCode=" + cloudTenant + "&CurrentStep=" + stepNumber + "&ProductSubType=" + subType + "&ProductType=" + ProductType.FensatixPyme.GetHashCode());
            request.Method = "POST";
            request.Accept = "application/json";
            request.ContentType = "application/json";
            request.Headers["Access-Control-Allow-Origin"] = "*";
            request.Timeout = Utils.GetTimeout();
            using (StreamWriter writer = new StreamWriter(request.GetRequestStream()))
            {
                // Opening the request stream and closing it after an empty write sends the POST
                // with a zero-length body before GetResponse is called.
                writer.Write("");
            }
            using (HttpWebResponse res = (HttpWebResponse)request.GetResponse())
            {
                if (res.StatusCode == HttpStatusCode.OK)
                {
                    response.Success = true;
                }
            }
            return response;
        }

        /// <summary>
        /// Reads the tenant's setup step for a subtype as a JSON integer and returns 0 when the
        /// status is not OK. The subtype is cast to byte so its numeric value goes into the query,
        /// and ProductType is sent as 0. Exceptions are not caught, so in ElectronicInvoiceFile
        /// they abort the whole URL build.
        /// </summary>
        public static int GetServiceStep(string cloudTenant, ProductSubTypeEnum productSubType, AccessTokenModel accessToken)
        {
            int step = 0;
            var request = (HttpWebRequest)WebRequest.Create(
                string.Format("{0}/Supply/GetInitConfigurationCurrentStep?CloudTenantCode={1}&ProductSubType={2}&ProductType={3}",
                    (AppConfigUtils.GetGlobalSetting("GeneralAPI")).TrimEnd('/'),
                    cloudTenant,
                    (byte)productSubType,
                    0));
            request.Method = "GET";
            request.Accept = "application/json";
            request.Headers["Authorization"] = string.Format("{0} {1}", accessToken.Token_type, accessToken.Access_token);
            request.ContentType = "application/json";
            request.Headers["Access-Control-Allow-Origin"] = "*";
            request.Timeout = Utils.GetTimeout();
            using (HttpWebResponse res = (HttpWebResponse)request.GetResponse())
            {
                if (res.StatusCode == HttpStatusCode.OK)
                {
                    var serializer = new JavaScriptSerializer();
                    using (StreamReader reader = new StreamReader(res.GetResponseStream()))
                    {
                        step = serializer.Deserialize<int>(reader.ReadToEnd());

                    }
                }
            }
            return step;
        }

        /// <summary>
        /// Returns the defaults (no certificate, letter version 0) unless the call returns OK. In
        /// that case the deserialized object replaces them completely, so any field the service
        /// omits takes its type default instead. Network and parsing errors propagate to the
        /// caller.
        /// </summary>
        public static DigitalCertificateResponse GetCertificateInformationAndVersionExonerationLetter(AccessTokenModel accessToken)
        {
            DigitalCertificateResponse response = new DigitalCertificateResponse { HasCertificate = false, ExonerationLetterVersion = 0 };
            var serializer = new JavaScriptSerializer();
            var request = (HttpWebRequest)WebRequest.Create((AppConfigUtils.GetGlobalSetting("GeneralAPI")).TrimEnd('/') + "/DigitalCertificate/GetCertificateInformationAndVersionExonerationLetter");
            request.Method = "GET";
            request.Accept = "application/json";
            request.Headers["Authorization"] = string.Format("{0} {1}", accessToken.Token_type, accessToken.Access_token);
            request.ContentType = "application/json";
            request.Headers["Access-Control-Allow-Origin"] = "*";
            request.Timeout = Utils.GetTimeout();
            using (HttpWebResponse res = (HttpWebResponse)request.GetResponse())
            {
                if (res.StatusCode == HttpStatusCode.OK)
                {
                    using (StreamReader reader = new StreamReader(res.GetResponseStream()))
                    {
                        response = serializer.Deserialize<DigitalCertificateResponse>(reader.ReadToEnd());
                    }
                }
            }
            return response;
        }

        /// <summary>
        /// Probes the support endpoint to check whether this machine can complete the request. A
        /// new GUID in the query makes every request URL distinct. A body that Boolean.TryParse
        /// reads as true (case-insensitive, surrounding whitespace ignored) sets Success. Any other
        /// body sets it false, and a non-OK status leaves it untouched. Every exception is treated
        /// the same way.
        /// </summary>
        public static TlsValidationResponse GetTLSValidation()
        {
            Stream dataStream = null;
            TlsValidationResponse response = new TlsValidationResponse();
            try
            {
                var request = (HttpWebRequest)WebRequest.Create(AppConfigUtils.GetGlobalSetting("SupportUtils").TrimEnd('/') + "/ConnectionTest/GetTLSValidation?delta=" + Guid.NewGuid());
                request.Method = "GET";
                request.Accept = "application/json";
                request.ContentType = "application/json";
                request.Timeout = Utils.GetTimeout();
                using (HttpWebResponse res = (HttpWebResponse)request.GetResponse())
                {
                    if (res.StatusCode == HttpStatusCode.OK)
                    {
                        dataStream = res.GetResponseStream();
                        using (StreamReader reader = new StreamReader(dataStream))
                        {
                            bool bStatus = false;
                            dataStream = null;
                            Boolean.TryParse(reader.ReadToEnd(), out bStatus);
                            response.Success = bStatus;
                        }
                    }
                }
            }
            catch (Exception eTLSException)
            {
                // MessageBox.Show blocks until the user answers, so an unattended run waits here.
                // The browser is opened only when the answer is Yes.
                if (MessageBox.Show(
                    "Para el envío de documentos electrónicos es obligatorio contar con un sistema Operativo Windows 10, Windows Server 2016 o superior, si aún no cuentas con este debes actualizar tu sistema operativo para garantizar una óptima operación.\n" +
                    "Si este mensaje persiste por favor comunícate con nosotros\n\n" +
                    "¿Deseas acceder a la información que indica como solucionar el problema?",
                    "Fensatix - INFORMACIÓN IMPORTANTE",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    System.Diagnostics.Process.Start("https://support.microsoft.com/es-es/help/3140245/update-to-enable-tls-1-1-and-tls-1-2-as-default-secure-protocols-in-wi.");
                }
                response.Success = false;
                // SecureChannelFailure is recorded whatever the exception was, so a timeout or
                // name-resolution error is reported the same way as a TLS handshake failure.
                // UpdateTLSValidation uses this code to decide whether to report.
                response.WebExceptionCode = WebExceptionStatus.SecureChannelFailure.GetHashCode();
                Utils.ShowMsg("Exception GetTLSValidation: " + eTLSException.Message, MessageType.Debug, "");
            }
            finally
            {
                if (dataStream != null)
                {
                    dataStream.Dispose();
                }
            }

            return response;
        }

        /// <summary>
        /// Reports TLS diagnostics for a tenant only when WebExceptionCode is positive, which
        /// GetTLSValidation sets in its catch. After a successful probe the code is 0, and this
        /// method returns false without making a request. The diagnostic text from
        /// Utils.GetInfoTLSValidation is placed in the query string. The response body, parsed as a
        /// boolean, becomes the result. Any exception is logged as a debug message and yields
        /// false.
        /// </summary>
        public static bool UpdateTLSValidation(string strTenantCode, TlsValidationResponse tLSResponse)
        {
            string sMessagePath = "";
            Stream dataStream = null;
            bool bResult = false;
            try
            {
                if (tLSResponse.WebExceptionCode > 0)
                {
                    sMessagePath = Utils.GetInfoTLSValidation(strTenantCode, tLSResponse.Success);
                    var request = (HttpWebRequest)WebRequest.Create((AppConfigUtils.GetGlobalSetting("GeneralAPI")).TrimEnd('/') + "/Supply/UpdateTlsJSONCloudTenant?CloudTenantID=" + strTenantCode + "&TlsJSON=" + sMessagePath);
                    request.Method = "POST";
                    request.Accept = "application/json";
                    request.ContentType = "application/json";
                    request.Timeout = Utils.GetTimeout();
                    using (StreamWriter writer = new StreamWriter(request.GetRequestStream()))
                    {
                        writer.Write("");
                    }
                    using (HttpWebResponse res = (HttpWebResponse)request.GetResponse())
                    {
                        if (res.StatusCode == HttpStatusCode.OK)
                        {
                            dataStream = res.GetResponseStream();
                            using (StreamReader reader = new StreamReader(dataStream))
                            {
                                bool bStatus = false;
                                dataStream = null;
                                // sMessagePath is reused to hold the response body before it is
                                // parsed.
                                sMessagePath = reader.ReadToEnd();
                                Boolean.TryParse(sMessagePath, out bStatus);
                                bResult = bStatus;
                            }
                        }
                    }
                }
            }
            catch (Exception eTLSException)
            {
                string sMessage = "No se puede agregar info. de TLS: " + eTLSException.Message;
                Utils.ShowMsg("Exception: " + sMessage, MessageType.Debug, "");
            }
            finally
            {
                if (dataStream != null)
                {
                    dataStream.Dispose();
                }
            }
            return bResult;
        }

        /// <summary>
        /// Appends a result message to the log through Utils.AddMessagesLogFile. For operation
        /// codes 24, 27 and 28, operationData is not parsed, and an empty document number is
        /// logged. Every other operation derives the number from operationData with
        /// Utils.GetDocumentNumber.
        /// </summary>
        public static void RegisterLog(string operationData, string resultMessage, string ErrorPath, bool licenseException, int operation)
        {
            string documentNumber = string.Empty;
            switch (operation)
            {
                case 24:
                case 27:
                case 28:
                    break;
                default:
                    documentNumber = Utils.GetDocumentNumber(operationData);
                    break;
            }
            //documentNumber se calcula en base a operationData --
            Utils.AddMessagesLogFile(documentNumber, resultMessage, "", "", "", ErrorPath, operationData, licenseException);
        }

        /// <summary>
        /// Writes the names returned by GetActiveUsers to fileName, one per line, and copies that
        /// lookup's Success value. The file is truncated before the loop runs.
        /// </summary>
        public static AppResponse CreateActiveUsersFile(string cloudTenant, string fileName)
        {
            AppResponse response = new AppResponse();
            ActiveUsersListResponse lstDianResolution = GeneralService.GetActiveUsers(cloudTenant);
            StreamWriter swFile = new StreamWriter(fileName, false);
            foreach (string userName in lstDianResolution.userName)
            {
                swFile.WriteLine(userName);
            }
            swFile.Close();
            response.Success = lstDianResolution.Success;
            return response;
        }

        /// <summary>
        /// The UseProvisioningByMs setting chooses between the supply-service route and the general
        /// API route. Both routes pass the tenant in the query and send no Authorization header.
        /// Success starts true and becomes false only on an exception. On OK, userName is the
        /// deserialized string array; otherwise it keeps its initial value.
        /// </summary>
        public static ActiveUsersListResponse GetActiveUsers(string cloudTenant)
        {
            ActiveUsersListResponse response = new ActiveUsersListResponse();
            response.Success = true;

            //read data
            Stream dataStream = null;
            var serializer = new JavaScriptSerializer();
            try
            {
                string url = string.Empty;
                if (AppConfigUtils.GetGlobalSettingBoolean("UseProvisioningByMs"))
                {
                    url = (AppConfigUtils.GetGlobalSetting("EFensatixSupplyPt")) + "/api/v1/supply/GetActiveUsersCompanyByCloudTenantID?CloudTenantCode=" + cloudTenant;
                }
                else
                {
                    url = (AppConfigUtils.GetGlobalSetting("GeneralAPI")).TrimEnd('/') + "/Supply/GetActiveUsersCompanyByCloudTenantID?CloudTenantCode=" + cloudTenant;
                }
                var request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "GET";
                request.Accept = "application/json";
                request.ContentType = "application/json";
                request.Headers["Access-Control-Allow-Origin"] = "*";
                request.Timeout = Utils.GetTimeout();
                using (HttpWebResponse res = (HttpWebResponse)request.GetResponse())
                {
                    if (res.StatusCode == HttpStatusCode.OK)
                    {
                        dataStream = res.GetResponseStream();
                        using (StreamReader reader = new StreamReader(dataStream))
                        {
                            dataStream = null;
                            response.userName = serializer.Deserialize<string[]>(reader.ReadToEnd());
                        }
                    }
                }
            }
            catch (Exception e)
            {
                response.Success = false;
                response.Message = e.ToString();
            }
            finally
            {
                if (dataStream != null)
                {
                    dataStream.Dispose();
                }
            }
            return response;
        }

        /// <summary>
        /// Rejects a tenant code that is empty or not a GUID with LoadPayrollTenantError. With a
        /// valid tenant but empty operationData, it returns Success false without setting a message
        /// or exit code. Otherwise operationData is treated as the path of the activation file.
        /// </summary>
        public static AppResponse EnableElectronicService(ParametersModel parameters)
        {
            if (string.IsNullOrEmpty(parameters.tenantCode) || !Guid.TryParse(parameters.tenantCode, out _))
            {
                return new AppResponse(false, "La operación de activación requiere un tenant code válido", ConnectorEnum.ExitCode.LoadPayrollTenantError);
            }
            AppResponse response = new AppResponse
            {
                Success = false
            };
            if (!String.IsNullOrEmpty(parameters.operationData))
            {
                response = SendEnableElectronicService(parameters.operationData, parameters.tenantCode);
            }
            return response;
        }

        /// <summary>
        /// Reads a four-line ISO-8859-1 file (subtype code, user name, password, serial) and posts
        /// the values as an ActivateUserModel to create or update the user's permission. An API
        /// reply with Success false is mapped to ExitCode UserAlreadyRegisteredWithAnotherPw, and a
        /// true reply to OK. An empty path returns the AppResponse exactly as constructed.
        /// </summary>
        public static AppResponse SendEnableElectronicService(string activationPath, string tenantCode)
        {
            Stream dataStream = null;
            AppResponse response = new AppResponse();
            try
            {
                if (!String.IsNullOrEmpty(activationPath))
                {
                    var serializer = new JavaScriptSerializer() { MaxJsonLength = Int32.MaxValue };
                    Utils.GetAccess(activationPath);

                    //read source file
                    StreamReader objReader = new StreamReader(activationPath, Encoding.GetEncoding("iso-8859-1"));
                    string sProductSubTypeEnum, sUserName, sPassword, sSerial;
                    int iProductSubType;

                    sProductSubTypeEnum = objReader.ReadLine();
                    // An unrecognised or absent first line selects ElectronicInvoice; for example,
                    // "X" or an empty file both land in default. Missing later lines come back as
                    // null and are sent as null fields.
                    switch (sProductSubTypeEnum)
                    {
                        case "N": //Documento Soporte
                            iProductSubType = ProductSubTypeEnum.SupportDocument.GetHashCode();
                            break;
                        case "S": //Facturación Electrónica y Documento Soporte
                            iProductSubType = ProductSubTypeEnum.UniversalPackage.GetHashCode();
                            break;
                        default:
                            iProductSubType = ProductSubTypeEnum.ElectronicInvoice.GetHashCode();
                            break;
                    }
                    sUserName = objReader.ReadLine();
                    sPassword = objReader.ReadLine();
                    sSerial = objReader.ReadLine();
                    objReader.Close();

                    //url
                    string url = string.Empty;
                    // The same setting as in GetActiveUsers chooses the endpoint, so both
                    // operations always go to the same service family.
                    if (AppConfigUtils.GetGlobalSettingBoolean("UseProvisioningByMs"))
                    {
                        url = (AppConfigUtils.GetGlobalSetting("EFensatixSupplyPt")) + "/api/v1/supply/CreateOrUpdateUserPermission";
                    }
                    else
                    {
                        url = (AppConfigUtils.GetGlobalSetting("GeneralAPI")).TrimEnd('/') + "/Supply/CreateOrUpdateUserPermission";
                    }
                    var request = (HttpWebRequest)WebRequest.Create(url);
                    request.Method = "POST";
                    request.Accept = "application/json";
                    request.ContentType = "application/json";
                    request.Headers["Access-Control-Allow-Origin"] = "*";
                    request.Timeout = Utils.GetTimeout();
                    using (StreamWriter writer = new StreamWriter(request.GetRequestStream()))
                    {

                        ActivateUserModel activateUserModel = new ActivateUserModel
                        {
                            CloudTenantCode = tenantCode,
                            UserName = sUserName,
                            Password = sPassword,
                            ProductSubType = iProductSubType,
                            Serial = sSerial,
                            ProductType = ProductType.FensatixPyme.GetHashCode()
                        };
                        writer.Write(serializer.Serialize(activateUserModel));
                    }
                    using (HttpWebResponse res = (HttpWebResponse)request.GetResponse())
                    {
                        if (res.StatusCode == HttpStatusCode.OK)
                        {
                            dataStream = res.GetResponseStream();
                            using (StreamReader readerResponse = new StreamReader(dataStream))
                            {
                                var strResponse = readerResponse.ReadToEnd();
                                //Validar el control de la respuesta
                                ResponseModel apiResponseModel = serializer.Deserialize<ResponseModel>(strResponse);
                                response.Success = apiResponseModel.Success;
                                response.Message = apiResponseModel.Message;
                                // ExitCode follows the API's Success flag, and Message carries the
                                // API's own message in both cases.
                                if (!response.Success)
                                {
                                    response.ExitCode = ConnectorEnum.ExitCode.UserAlreadyRegisteredWithAnotherPw.GetHashCode();
                                }
                                else
                                {
                                    response.ExitCode = ConnectorEnum.ExitCode.OK.GetHashCode();
                                }
                            }
                        }
                    }
                }
            }

            catch (WebException ex) when (ex.Response != null)
            {
                // Only a WebException that carries a server response (for example a 4xx or 5xx)
                // reaches this block. Timeouts and connection failures have no response and fall
                // through to the general catch. The error body is passed to Utils.ExceptionError
                // and then overwrites Message, so the caller sees the raw body.
                using (WebResponse errorResponse = ex.Response)
                {
                    HttpWebResponse httpResponse = (HttpWebResponse)errorResponse;
                    Console.WriteLine("Error code: {0}", httpResponse.StatusCode);
                    using (Stream data = errorResponse.GetResponseStream())
                    {
                        using (var reader = new StreamReader(data))
                        {
                            string errorBody = reader.ReadToEnd();
                            string sMessage = "Error actualizando usuario: " + errorBody;
                            Utils.ExceptionError(response, sMessage, ConnectorEnum.ExitCode.LoadDocumentException.GetHashCode());
                            Utils.ShowMsg("Respuesta actualizacion de usuario: " + errorBody, MessageType.Debug, "");
                            response.Message = errorBody;
                            response.Success = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any other failure, including an activation file that cannot be opened, returns
                // the full exception text.
                response.Success = false;
                response.Message = ex.ToString();
            }
            finally
            {
                if (dataStream != null)
                {
                    dataStream.Dispose();
                }
            }
            return response;
        }

        /// <summary>
        /// Writes a single line to fileName: the numeric identity-validation state, a '|', and a
        /// panel text. If the tenant lookup fails, no validation starts and the line carries the
        /// NoPending code with a fixed notice. Otherwise a validation is requested. If that request
        /// fails, the method returns StartIdentityValidationError early and writes no file. If it
        /// succeeds, the code is ValidationPending and the panel depends on which product types
        /// already exist for the nit.
        /// </summary>
        public static AppResponse ValidateTenantByNit(string nit, string serial, string fileName, ProductSubTypeEnum productSubType = ProductSubTypeEnum.ElectronicPayroll)
        {
            AppResponse response = new AppResponse();

            int iIdentityValidationStateCode = (int)IdentityValidationState.NoPending; // Estado inicial
            string sPanel = string.Empty, sTenantResult = string.Empty, sUrlTarget = string.Empty;
            try
            {
                // Only zero versus non-zero matters for these counters. Tenants of any product
                // type other than the three listed are ignored.
                byte contSCI = 0, contPyme = 0, contNube = 0;
                TenantsByNitResponse response_getTenantsByNit = GetTenantsByNit(nit);

                if (response_getTenantsByNit.Success)
                {
                    response = StartIdentityValidation(nit, serial, productSubType);
                    if (response.Success)
                    {
                        iIdentityValidationStateCode = (int)IdentityValidationState.ValidationPending;
                        //Conteo de tenants para cada producto
                        foreach (TenantsbyNit tenant in response_getTenantsByNit.lstTenantsbyNit)
                        {
                            switch (tenant.ProductType.GetHashCode())
                            {
                                case (int)ProductType.FensatixCloud:
                                    contSCI++;
                                    break;
                                case (int)ProductType.FensatixPyme:
                                    contPyme++;
                                    break;
                                case (int)ProductType.FensatixNube:
                                    contNube++;
                                    break;
                            }
                        }
                        // When both contSCI and contNube are non-zero, a generic two-field panel
                        // with no target is written. Otherwise the first non-zero of contSCI,
                        // contNube, contPyme decides, and an empty list also ends as "Pyme". For
                        // example, one tenant counted in contNube and two in contPyme give
                        // sTenantResult "Nube", because contSCI is 0.
                        if (contSCI != 0 && contNube != 0)
                        {
                            sPanel = "VALIDACION DE IDENTIDAD|" +
                                            "Verifica tu identidad ingresando desde tu Fensatix donde facturas electrónicamente y ubica la opción de validación de identidad.";
                        }
                        else
                        {
                            if (contSCI != 0)
                            {
                                sTenantResult = "SCI";
                                sUrlTarget = "Documentos electrónicos - Documentos electrónicos con FENSATIX - Actualizar información empresa - Conexión PT Fensatix Nube";
                            }
                            else if (contNube != 0)
                            {
                                sTenantResult = "Nube";
                                sUrlTarget = "https://portal.example/Login.aspx";
                            }
                            else
                            {
                                sTenantResult = "Pyme";
                                sUrlTarget = "Fensatix Pyme";
                            }
                            // The panel is '|'-separated as title, message and target. The target
                            // is either navigation text or a login address, chosen above.
                            if (sTenantResult != "Pyme")
                            {
                                sPanel = "VALIDACION DE IDENTIDAD|" +
                                            "Hemos identificado que ya cuentas con documentos electrónicos en Fensatix " + sTenantResult + ". " +
                                            "Para continuar con el proceso, deberás confirmar tu identidad. Hazlo ingresando a la opción 'Configuración / Perfil de la organización'|" +
                                            sUrlTarget;
                            }
                            else
                            {
                                sPanel = "VALIDACION DE IDENTIDAD|Hemos identificado que ya cuentas con documentos electrónicos en Fensatix " + sTenantResult + ". " +
                                            "Por favor verifica esta información'|" +
                                            sUrlTarget;
                            }
                        }
                    }
                    else
                    {
                        // No se pudo iniciar la validación de identidad
                        string sMessage = "Error generando validación de identidad : " + nit;
                        Utils.ExceptionError(response, sMessage, ConnectorEnum.ExitCode.StartIdentityValidationError.GetHashCode());
                        Utils.ShowMsg("Error iniciando validacion de identidad: " + sMessage, MessageType.Debug, "");
                        response.Message = sMessage;
                        response.Success = false;
                        return response;
                    }
                }
                else
                {
                    sPanel = "No debe realizar validación de identidad";
                }
                // Both the no-validation branch and the validation-started branch reach this
                // point. The file is overwritten and Success is forced true, whatever
                // StartIdentityValidation put in response. For example, a started validation
                // yields the ValidationPending number, then "|VALIDACION DE IDENTIDAD|", the
                // message, and the target.
                StreamWriter swFile = new StreamWriter(fileName, false);
                string spanelResult = iIdentityValidationStateCode.ToString() + "|" + sPanel;
                swFile.WriteLine(spanelResult);
                swFile.Close();
                response.Success = true;
                return response;
            }
            catch (Exception ex)
            {
                // Message briefly holds the exception text while Utils.ExceptionError runs, and is
                // then replaced by the generic nit-based text, so the caller sees only the latter.
                response.Message = ex.ToString();
                string sMessage = "Error generando validación de identidad : " + nit;
                Utils.ExceptionError(response, sMessage, ConnectorEnum.ExitCode.StartIdentityValidationError.GetHashCode());
                Utils.ShowMsg("Error iniciando validacion de identidad: " + sMessage, MessageType.Debug, "");
                response.Message = sMessage;
                response.Success = false;
            }
            return response;
        }

        /// <summary>
        /// Success here means only that no exception occurred. A non-OK status leaves Success true
        /// and lstTenantsbyNit at its initial value. The nit is inserted into the query string
        /// exactly as given.
        /// </summary>
        public static TenantsByNitResponse GetTenantsByNit(string nit)
        {
            TenantsByNitResponse response = new TenantsByNitResponse();
            response.Success = true;

            //read data
            Stream dataStream = null;
            var serializer = new JavaScriptSerializer();
            try
            {
                var request = (HttpWebRequest)WebRequest.Create((AppConfigUtils.GetGlobalSetting("GeneralAPI")).TrimEnd('/') + "/Supply/TenantsInfoByNit?Nit=" + nit);
                request.Method = "GET";
                request.Accept = "application/json";
                request.ContentType = "application/json";
                request.Headers["Access-Control-Allow-Origin"] = "*";
                request.Timeout = Utils.GetTimeout();
                using (HttpWebResponse res = (HttpWebResponse)request.GetResponse())
                {
                    if (res.StatusCode == HttpStatusCode.OK)
                    {
                        dataStream = res.GetResponseStream();
                        using (StreamReader reader = new StreamReader(dataStream))
                        {
                            dataStream = null;
                            response.lstTenantsbyNit = serializer.Deserialize<List<TenantsbyNit>>(reader.ReadToEnd());
                        }
                    }
                }
            }
            catch (Exception e)
            {
                response.Success = false;
                response.Message = e.ToString();
            }
            finally
            {
                if (dataStream != null)
                {
                    dataStream.Dispose();
                }
            }
            return response;
        }

        /// <summary>
        /// Posts an identity-validation request with the nit, serial and subtype, sending the cloud
        /// tenant code as null. On OK, Success is the JSON boolean in the body. A non-OK status
        /// leaves Success true. Exceptions set it false with the full exception text.
        /// </summary>
        public static AppResponse StartIdentityValidation(string nit, string serial, ProductSubTypeEnum productSubType)
        {
            AppResponse response = new AppResponse();
            response.Success = true;

            //read data
            Stream dataStream = null;
            var serializer = new JavaScriptSerializer();
            try
            {
                var request = (HttpWebRequest)WebRequest.Create((AppConfigUtils.GetGlobalSetting("GeneralAPI")).TrimEnd('/') + "/Supply/ProvisioningIdentityValidations");
                request.Method = "POST";
                request.Accept = "application/json";
                request.ContentType = "application/json";
                request.Headers["Access-Control-Allow-Origin"] = "*";
                request.Timeout = Utils.GetTimeout();
                using (StreamWriter writer = new StreamWriter(request.GetRequestStream()))
                {
                    IdentityValidation identityValidation = new IdentityValidation
                    {
                        nit = nit,
                        fensatixCloudTenantCode = null,
                        fensatixCloudSerial = serial,
                        ProductSubType = (byte)productSubType,
                        ProductType = (byte)ProductType.FensatixPyme
                    };
                    writer.Write(serializer.Serialize(identityValidation));
                }
                using (HttpWebResponse res = (HttpWebResponse)request.GetResponse())
                {
                    if (res.StatusCode == HttpStatusCode.OK)
                    {
                        dataStream = res.GetResponseStream();
                        using (StreamReader reader = new StreamReader(dataStream))
                        {
                            string resBody = reader.ReadToEnd();
                            response.Success = serializer.Deserialize<bool>(resBody);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                response.Success = false;
                response.Message = e.ToString();
            }
            finally
            {
                if (dataStream != null)
                {
                    dataStream.Dispose();
                }
            }
            return response;
        }

        /// <summary>
        /// Requires nit, serial and fileName to be non-blank and returns LoadPayrollParameterError
        /// otherwise. On OK, it writes one line to fileName. A non-OK status writes nothing and
        /// returns GetIdentityValidationStatusError. An exception returns the same exit code with
        /// the full exception text.
        /// </summary>
        public static AppResponse GetIdentityValidationStatus(string nit, string serial, string fileName)
        {
            if (string.IsNullOrWhiteSpace(nit) || string.IsNullOrWhiteSpace(serial) || string.IsNullOrWhiteSpace(fileName))
            {
                return new AppResponse(false, "Faltan parámetros para ejecutar esta opción", ConnectorEnum.ExitCode.LoadPayrollParameterError);
            }
            AppResponse response = new AppResponse();
            response.Success = true;

            //read data
            Stream dataStream = null;
            var serializer = new JavaScriptSerializer();
            try
            {
                var request = (HttpWebRequest)WebRequest.Create(string.Format("{0}/Supply/GetIdentityValidationStatusByERP?Nit={1}&serial={2}&ProductType={3}",
                                                                (AppConfigUtils.GetGlobalSetting("GeneralAPI")).TrimEnd('/'),
                                                                nit,
                                                                serial,
                                                                ProductType.FensatixPyme.GetHashCode()));
                request.Method = "GET";
                request.Accept = "application/json";
                request.ContentType = "application/json";
                request.Headers["Access-Control-Allow-Origin"] = "*";
                request.Timeout = Utils.GetTimeout();
                using (HttpWebResponse res = (HttpWebResponse)request.GetResponse())
                {
                    if (res.StatusCode == HttpStatusCode.OK)
                    {
                        // The output file is created as soon as the status is OK, before the body
                        // is parsed, so a parse failure leaves an empty file behind.
                        StreamWriter swFile = new StreamWriter(fileName, false);
                        dataStream = res.GetResponseStream();
                        using (StreamReader reader = new StreamReader(dataStream))
                        {
                            dataStream = null;
                            IdentityValidationByERP identityValidationByERP = serializer.Deserialize<IdentityValidationByERP>(reader.ReadToEnd());
                            string sInfo;
                            // When State is true, the line is
                            // status|tenant|user|password|companyKey; for example, status 2,
                            // tenant T1, user u, password p and key k give "2|T1|u|p|k". When
                            // State is false, only the status and a trailing '|' are written.
                            if (identityValidationByERP.State)
                            {
                                sInfo = identityValidationByERP.IdentityValidationStatus.GetHashCode().ToString() + "|" +
                                        identityValidationByERP.TenantID + "|" +
                                        identityValidationByERP.Username + "|" +
                                        identityValidationByERP.Password + "|" +
                                        identityValidationByERP.CompanyKey;
                            }
                            else
                            {
                                sInfo = identityValidationByERP.IdentityValidationStatus.GetHashCode().ToString() + "|";
                            }
                            swFile.WriteLine(sInfo);
                        }
                        swFile.Close();
                    }
                    else
                    {
                        response.Success = false;
                        response.ExitCode = ConnectorEnum.ExitCode.GetIdentityValidationStatusError.GetHashCode();
                    }
                }
            }
            catch (Exception e)
            {
                response.Success = false;
                response.Message = e.ToString();
                response.ExitCode = ConnectorEnum.ExitCode.GetIdentityValidationStatusError.GetHashCode();
            }
            finally
            {
                if (dataStream != null)
                {
                    dataStream.Dispose();
                }
            }
            return response;
        }

        /// <summary>
        /// Reads an eight-line ISO-8859-1 request file, posts it as a PosCodeCompare to the service
        /// at the IdentityValidation setting, and writes the verdict to Response37.txt inside
        /// pathResponse. When pathIn is empty, the response is returned as constructed and nothing
        /// is written.
        /// </summary>
        public static AppResponse EnablePOS(string pathIn, string pathResponse)
        {
            string path = pathResponse + "\\Response37.txt";
            Stream dataStream = null;
            AppResponse response = new AppResponse();
            try
            {
                if (!String.IsNullOrEmpty(pathIn))
                {
                    var serializer = new JavaScriptSerializer() { MaxJsonLength = Int32.MaxValue };
                    Utils.GetAccess(pathIn);

                    //read source file
                    StreamReader objReader = new StreamReader(pathIn, Encoding.GetEncoding("iso-8859-1"));
                    string sBranchKey;
                    string sSerial;
                    string sApikey, sNit, sName, sIp;
                    int iproductType, iproductSubType;

                    // The line order is fixed: API key, nit, serial, branch key, product type,
                    // product subtype, IP address, name. Reading past the end of the file returns
                    // null.
                    sApikey = objReader.ReadLine();
                    sNit = objReader.ReadLine();
                    sSerial = objReader.ReadLine();
                    sBranchKey = objReader.ReadLine();
                    // Convert.ToInt32 turns a missing (null) line into 0 but throws
                    // FormatException on non-numeric text, which the general catch then reports.
                    iproductType = Convert.ToInt32(objReader.ReadLine());
                    iproductSubType = Convert.ToInt32(objReader.ReadLine());
                    sIp = objReader.ReadLine();
                    sName = objReader.ReadLine();

                    // The serializer then emits JSON null for the address instead of an empty
                    // string.
                    if (string.IsNullOrEmpty(sIp))
                    {
                        sIp = null; //Como el nuevo valor indica campo opcional, el valor de la ip llega vacio
                    }
                    objReader.Close();

                    var request = (HttpWebRequest)WebRequest.Create((AppConfigUtils.GetGlobalSetting("IdentityValidation")).TrimEnd('/') + "/api/v1/identityvalidation/poscomparecode");
                    request.Method = "POST";
                    request.Accept = "application/json";
                    request.ContentType = "application/json";
                    request.Headers["Access-Control-Allow-Origin"] = "*";
                    request.Timeout = Utils.GetTimeout();
                    using (StreamWriter writer = new StreamWriter(request.GetRequestStream()))
                    {
                        PosCodeCompare posCodeCompare = new PosCodeCompare
                        {
                            ApiKey = sApikey,
                            Nit = sNit,
                            BranchKey = sBranchKey,
                            ProductType = iproductType,
                            ProductSubType = iproductSubType,
                            Serial = sSerial,
                            IPAddress = sIp,
                            Name = sName
                        };
                        writer.Write(serializer.Serialize(posCodeCompare));
                    }
                    using (HttpWebResponse res = (HttpWebResponse)request.GetResponse())
                    {
                        if (res.StatusCode == HttpStatusCode.OK)
                        {
                            // As in GetIdentityValidationStatus, the response file is created
                            // before the body is parsed, so a failed parse leaves it empty.
                            StreamWriter swFile = new StreamWriter(path, false);
                            dataStream = res.GetResponseStream();
                            using (StreamReader reader = new StreamReader(dataStream))
                            {
                                dataStream = null;
                                string responseBody = reader.ReadToEnd();
                                PosCodeCompareResponse posCodeCompareResponse = serializer.Deserialize<PosCodeCompareResponse>(responseBody);
                                string sInfo;

                                // Both outcomes write seven '|'-separated fields. When the API key
                                // was accepted, a leading 0 is followed by error name, tenant
                                // code, user, password, branch key and company key. Otherwise a
                                // leading 1 is followed by the error name and five empty fields,
                                // for example "1|SomeError|||||". Note that 0 marks acceptance
                                // here.
                                if (posCodeCompareResponse.ApiKeyValidation)
                                {
                                    sInfo = 0.ToString() + "|" +
                                            posCodeCompareResponse.ErrorCode.name + "|" +
                                            posCodeCompareResponse.EsiigoCloudTenantCode + "|" +
                                            posCodeCompareResponse.User + "|" +
                                            posCodeCompareResponse.Password + "|" +
                                            posCodeCompareResponse.BranchKey + "|" +
                                            posCodeCompareResponse.CompanyKey;
                                }
                                else
                                {
                                    sInfo = 1.ToString() + "|" +
                                            posCodeCompareResponse.ErrorCode.name + "|" +
                                            "|" +
                                            "|" +
                                            "|" +
                                            "|" +
                                            "";
                                }
                                swFile.WriteLine(sInfo);
                            }
                            swFile.Close();
                        }
                    }

                }
            }

            catch (WebException ex) when (ex.Response != null)
            {
                // This uses the same error-body handling as SendEnableElectronicService, with a
                // POS-specific prefix. No response file is written on this path.
                using (WebResponse errorResponse = ex.Response)
                {
                    HttpWebResponse httpResponse = (HttpWebResponse)errorResponse;
                    Console.WriteLine("Error code: {0}", httpResponse.StatusCode);
                    using (Stream data = errorResponse.GetResponseStream())
                    {
                        using (var reader = new StreamReader(data))
                        {
                            string errorBody = reader.ReadToEnd();
                            string sMessage = "Error habilitando pos: " + errorBody;
                            Utils.ExceptionError(response, sMessage, ConnectorEnum.ExitCode.LoadDocumentException.GetHashCode());
                            Utils.ShowMsg("Respuesta actualizacion de usuario: " + errorBody, MessageType.Debug, "");
                            response.Message = errorBody;
                            response.Success = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                response.Success = false;
                response.Message = ex.ToString();
            }
            finally
            {
                if (dataStream != null)
                {
                    dataStream.Dispose();
                }
            }
            return response;
        }

        /// <summary>
        /// Reads operationData as lines of '|'-separated pairs, sends them with the tenant code to
        /// rename POS entries, and writes one result line per returned item to Response44.txt under
        /// parameters.ErrorPath. The token supplies the Authorization header.
        /// </summary>
        public static AppResponse UpdatePosNames(ParametersModel parameters, AccessTokenModel accessToken)
        {
            string path = parameters.ErrorPath + "\\Response44.txt";
            string operationData = parameters.operationData;
            Stream dataStream = null;
            AppResponse response = new AppResponse();
            try
            {
                if (!String.IsNullOrEmpty(operationData))
                {
                    Utils.GetAccess(operationData);

                    List<NewNames> newNames = new List<NewNames>();
                    using (StreamReader reader = new StreamReader(operationData))
                    {
                        string line;
                        while ((line = reader.ReadLine()) != null)
                        {
                            // Only the first two fields of each line are used. A line without '|'
                            // throws IndexOutOfRangeException, which is caught below before any
                            // request is sent. An empty file sends an empty list.
                            string[] result = line.Split('|');
                            NewNames newName = new NewNames(result[0], result[1]);
                            newNames.Add(newName);
                        }
                    }
                    PosUpdateNames newNamesList = new PosUpdateNames(parameters.tenantCode, 0, 4, newNames);
                    var request = (HttpWebRequest)WebRequest.Create((AppConfigUtils.GetGlobalSetting("IdentityValidation")).TrimEnd('/') + "/api/v1/identityvalidation/updateposnames");
                    request.Method = "POST";
                    request.Accept = "application/json";
                    request.ContentType = "application/json";
                    request.Headers["Access-Control-Allow-Origin"] = "*";
                    request.Headers["Authorization"] = string.Format("{0} {1}", accessToken.Token_type, accessToken.Access_token);
                    request.Timeout = Utils.GetTimeout();
                    var serializer = new JavaScriptSerializer();
                    using (StreamWriter writer = new StreamWriter(request.GetRequestStream()))
                    {
                        writer.Write(serializer.Serialize(newNamesList));
                    }
                    using (HttpWebResponse res = (HttpWebResponse)request.GetResponse())
                    {
                        if (res.StatusCode == HttpStatusCode.OK)
                        {
                            StreamWriter oWriter = new StreamWriter(path, false);
                            dataStream = res.GetResponseStream();
                            using (StreamReader reader = new StreamReader(dataStream))
                            {
                                dataStream = null;
                                string responseBody = reader.ReadToEnd();
                                List<UpdateNamesResponse> listResponses = serializer.Deserialize<List<UpdateNamesResponse>>(responseBody);
                                if (listResponses != null && listResponses.Count > 0)
                                {
                                    listResponses.ForEach(item =>
                                    {
                                        // Each result line is the branch key followed by "|0" on
                                        // success or "|1" otherwise; for example, a rejected
                                        // branch B12 gives "B12|1".
                                        string sLine = item.Response ? item.BranchKey + "|0" : item.BranchKey + "|1";
                                        oWriter.WriteLine(sLine);
                                    });
                                }
                                else
                                {
                                    // A null or empty result list writes the single line "Error: "
                                    // instead of per-branch results.
                                    string sLine = "Error: ";
                                    oWriter.WriteLine(sLine);
                                }
                            }
                            oWriter.Close();
                        }
                    }
                }
            }

            catch (WebException ex) when (ex.Response != null)
            {
                using (WebResponse errorResponse = ex.Response)
                {
                    HttpWebResponse httpResponse = (HttpWebResponse)errorResponse;
                    Console.WriteLine("Error code: {0}", httpResponse.StatusCode);
                    using (Stream data = errorResponse.GetResponseStream())
                    {
                        using (var reader = new StreamReader(data))
                        {
                            string errorBody = reader.ReadToEnd();
                            string sMessage = "Error actualizando nombres pos: " + errorBody;
                            // Error responses from the rename call are reported with the
                            // DocumentNotFound exit code.
                            Utils.ExceptionError(response, sMessage, ConnectorEnum.ExitCode.DocumentNotFound.GetHashCode());
                            Utils.ShowMsg("Respuesta actualizacion de usuario: " + errorBody, MessageType.Debug, "");
                            response.Message = errorBody;
                            response.Success = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                response.Success = false;
                response.Message = ex.ToString();
            }
            finally
            {
                if (dataStream != null)
                {
                    dataStream.Dispose();
                }
            }
            return response;
        }

        /// <summary>
        /// Lists the tenant's POS serials from the supply service and writes them to
        /// Response46.txt. parameters.operationData is used as the target folder here, not as a
        /// file. Each line is branchKey|active|yyyyMMdd|name|, where active is 1 or 0. A body that
        /// deserializes to null writes "Error: ".
        /// </summary>
        public static AppResponse GetPosStates(ParametersModel parameters, AccessTokenModel accessToken)
        {
            string path = parameters.operationData + "\\Response46.txt";
            Stream dataStream = null;
            AppResponse response = new AppResponse();
            try
            {
                var request = (HttpWebRequest)WebRequest.Create(string.Format("{0}/api/v1/cloudtenantserials/getposcloudtenantserials?CloudTenantID={1}&ProductType={2}",
                                                                (AppConfigUtils.GetGlobalSetting("EFensatixSupplyPt")).TrimEnd('/'),
                                                                parameters.tenantCode,
                                                                ProductType.FensatixPyme.GetHashCode()));
                request.Method = "GET";
                request.Accept = "application/json";
                request.ContentType = "application/json";
                request.Headers["Access-Control-Allow-Origin"] = "*";
                request.Headers["Authorization"] = string.Format("{0} {1}", accessToken.Token_type, accessToken.Access_token);
                request.Timeout = Utils.GetTimeout();
                var serializer = new JavaScriptSerializer();
                using (HttpWebResponse res = (HttpWebResponse)request.GetResponse())
                {
                    if (res.StatusCode == HttpStatusCode.OK)
                    {
                        StreamWriter oWriter = new StreamWriter(path, false);
                        dataStream = res.GetResponseStream();
                        using (StreamReader reader = new StreamReader(dataStream))
                        {
                            dataStream = null;
                            string responseBody = reader.ReadToEnd();
                            CloudTenantSerialsPosResponse clodTenantSerialsPos = serializer.Deserialize<CloudTenantSerialsPosResponse>(responseBody);
                            if (clodTenantSerialsPos != null)
                            {
                                //Se generará un archivo txt con los estados consultados para estos se convertiran en datos numericos
                                clodTenantSerialsPos.PosDetails.ForEach(item =>
                                {
                                    // Month and day use the "00" format, so month 9 and day 5
                                    // become "09" and "05", giving an eight-digit date.
                                    string fechaFormateada = String.Format("{0}{1}{2}", item.UpdatedByDate.Year, item.UpdatedByDate.Month.ToString("00"), item.UpdatedByDate.Day.ToString("00"));
                                    string estadoActivo = item.PosActive ? "1" : "0";
                                    //BranchKey|EstadoActivo|Fecha(AAAAMMDD)|NombreEstado¶
                                    string sLine = string.Format("{0}|{1}|{2}|{3}|", item.BranchKey, estadoActivo, fechaFormateada, item.PosName);
                                    oWriter.WriteLine(sLine);
                                });
                            }
                            else
                            {
                                string sLine = "Error: ";
                                oWriter.WriteLine(sLine);
                            }
                        }
                        oWriter.Close();
                    }
                }
            }

            catch (WebException ex) when (ex.Response != null)
            {
                using (WebResponse errorResponse = ex.Response)
                {
                    HttpWebResponse httpResponse = (HttpWebResponse)errorResponse;
                    Console.WriteLine("Error code: {0}", httpResponse.StatusCode);
                    using (Stream data = errorResponse.GetResponseStream())
                    {
                        using (var reader = new StreamReader(data))
                        {
                            string errorBody = reader.ReadToEnd();
                            string sMessage = "Error consultado estado de cajas: " + errorBody;
                            // Error responses from this listing are reported with the
                            // PosNotFoundByTenant exit code. As in the other methods, the raw body
                            // then replaces Message.
                            Utils.ExceptionError(response, sMessage, ConnectorEnum.ExitCode.PosNotFoundByTenant.GetHashCode());
                            Utils.ShowMsg("Respuesta consulta de estado de cajas: " + errorBody, MessageType.Debug, "");
                            response.Message = errorBody;
                            response.Success = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                response.Success = false;
                response.Message = ex.ToString();
            }
            finally
            {
                if (dataStream != null)
                {
                    dataStream.Dispose();
                }
            }
            return response;
        }
    }
}
