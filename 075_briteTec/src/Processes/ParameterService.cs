/*
 * Turns the connector's command-line arguments into a ParametersModel. DecodeParameters joins all
 * arguments with spaces and splits the result on commas, which rebuilds one comma-separated list
 * even if the shell broke it into several arguments. FillParameters then reads each field at the
 * position given by the matching Parameter member's GetHashCode(). Input too short to reach the
 * password position is treated as a single switch (-v, -t, -vf, -p) by EvaluateSpecialParameter,
 * which shows a message and returns an exit code in place of a filled model. Missing input is
 * reported both as a failure JSON in the result file and as a debug message.
 */
namespace briteTec.Processes
{
    using System;
    using System.Data;
    using System.Diagnostics;
    using System.Text;
    using global::briteTec.Enums;
    using global::briteTec.Models;
    using global::briteTec.Services;
    using global::briteTec.Utilities;

    using static global::briteTec.Enums.ConnectorEnum;

    /// <summary>
    /// The parameter service.
    /// </summary>
    public class ParameterService : IParameterService
    {
        /// <summary>
        /// Gets the log service.
        /// </summary>
        private readonly ILogUtils _logservice;

        public ParameterService(ILogUtils logservice)
        {
            _logservice = logservice;
        }

        #region Public Methods

        /// <summary>
        /// The decode parameters.
        /// </summary>
        /// <param name="args"> The arguments.</param>
        /// <param name="resultFileName"> The result file name.</param>
        /// <returns> The <see cref="ParametersModel"/>.</returns>
        public ParametersModel DecodeParameters(string[] args, string resultFileName)
        {
            // Read before any check so that the early exit can wait for a key press when
            // PauseOnExit is set.
            bool pauseOnExit = AppConfigUtils.GetGlobalSettingBoolean("PauseOnExit");

            if (args.Length < 1)
            {
                // resultFileName is a format string, and filling it with an empty string gives the
                // plain name: "result{0}.json" becomes "result.json".
                _logservice.WriteFile("{\"success\":\"false\", \"resultMessage\":\"Faltan parametros de entrada\"}", string.Empty, string.Format(resultFileName, string.Empty));
                _logservice.ShowMsg("ERROR:Faltan parametros de entrada", MessageType.Debug);

                if (pauseOnExit)
                {
                    Console.ReadKey();
                }

                return new ParametersModel(ConnectorEnum.ExitCode.NoEnoughParameters);
            }

            // Arguments are rejoined with spaces and the trailing space is trimmed. For example,
            // the arguments "a,b" and "c,d" become "a,b c,d" and then the fields "a", "b c" and
            // "d", so spaces inside a field survive.
            StringBuilder parametersToString = new StringBuilder();
            for (int i = 0; i < args.Length; i++)
            {
                parametersToString.Append(args[i] + " ");
            }

            string[] parameters = parametersToString.ToString().Trim().Split(',');
            return this.FillParameters(resultFileName, parameters);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The fill parameters.
        /// </summary>
        /// <param name="resultFileName"> The result file name.</param>
        /// <param name="parameters"> The parameters.</param>
        /// <returns> The <see cref="ParametersModel"/>.</returns>
        private ParametersModel FillParameters(string resultFileName, string[] parameters)
        {
            ParametersModel parametersModel = new ParametersModel();

            // Check if there are enough parameters to run the connector service for zalveNix
            if (parameters.Length <= Parameter.Password.GetHashCode())
            {
                // Split on a string always returns at least one element, so the first field is
                // taken as the switch, trimmed and lowercased.
                return new ParametersModel(this.EvaluateSpecialParameter(parameters[0].ToString().Trim().ToLower(), parameters, resultFileName));
            }

            parametersModel.operationData = parameters[Parameter.OperationData.GetHashCode()].ToString();
            parametersModel.CompanyNr = parameters[Parameter.CompanyNr.GetHashCode()].ToString();

            int operation;
            if (int.TryParse(parameters[Parameter.Operation.GetHashCode()], out operation))
            {
                parametersModel.operation = operation;
            }

            parametersModel.userInfo.UserName = parameters[Parameter.UserName.GetHashCode()].ToString();
            // The password is stored as given; CreateFolderAndFileByProcess masks this same
            // position when it logs the raw arguments.
            parametersModel.userInfo.Password = parameters[Parameter.Password.GetHashCode()].ToString();

            // Each optional field is read only when the list is long enough to hold its position,
            // so trailing fields may be left out and then keep the model's defaults.
            if (parameters.Length > Parameter.ErrorPath.GetHashCode())
            {
                parametersModel.ErrorPath = parameters[Parameter.ErrorPath.GetHashCode()].ToString();
            }

            if (parameters.Length > Parameter.SendMail.GetHashCode())
            {
                parametersModel.SSendMail = parameters[Parameter.SendMail.GetHashCode()].ToString();
            }

            if (parameters.Length > Parameter.Contact.GetHashCode())
            {
                parametersModel.Contact = parameters[Parameter.Contact.GetHashCode()].ToString();
                // Underscores stand for spaces in the contact name, so "Sales_Team" becomes "Sales
                // Team", and outer spaces are trimmed.
                parametersModel.Contact = parametersModel.Contact.Replace("_", " ").Trim();
            }

            if (parameters.Length > Parameter.ContactMail.GetHashCode())
            {
                parametersModel.ContactMail = parameters[Parameter.ContactMail.GetHashCode()].ToString();
            }

            if (parameters.Length > Parameter.TenantCode.GetHashCode())
            {
                parametersModel.tenantCode = parameters[Parameter.TenantCode.GetHashCode()].ToString();
            }

            if (parameters.Length > Parameter.Attachments.GetHashCode())
            {
                parametersModel.attachments = parameters[Parameter.Attachments.GetHashCode()].ToString();
            }
            if (parameters.Length > Parameter.EntryType.GetHashCode())
            {
                // Like the operation field, a non-numeric entry type leaves the model's default value.
                int entryType;
                if (int.TryParse(parameters[Parameter.EntryType.GetHashCode()].ToString(), out entryType))
                {
                    parametersModel.entryType = entryType;
                }
            }

            if (parameters.Length > Parameter.Cufe.GetHashCode())
            {
                parametersModel.cufe = parameters[Parameter.Cufe.GetHashCode()].ToString();
            }
            

            if (parameters.Length > Parameter.ResolutionNumber.GetHashCode())
            {
                parametersModel.ResolutionNumber = parameters[Parameter.ResolutionNumber.GetHashCode()].ToString();
            }

            if (parameters.Length > Parameter.ErpPrefix.GetHashCode())
            {
                parametersModel.ErpPrefix = parameters[Parameter.ErpPrefix.GetHashCode()].ToString();
            }

            if (parameters.Length > Parameter.Consecutive.GetHashCode())
            {
                parametersModel.Consecutive = parameters[Parameter.Consecutive.GetHashCode()].ToString();
            }

            if (parameters.Length > Parameter.DocumentType.GetHashCode())
            {
                parametersModel.DocumentType = parameters[Parameter.DocumentType.GetHashCode()].ToString();
            }

            if (parameters.Length > Parameter.DocumentNumber.GetHashCode())
            {
                parametersModel.DocumentNumber = parameters[Parameter.DocumentNumber.GetHashCode()].ToString();
            }

            if (parameters.Length > Parameter.Nit.GetHashCode())
            {
                parametersModel.Nit = parameters[Parameter.Nit.GetHashCode()].ToString();
            }

            if (parameters.Length > Parameter.Cune.GetHashCode())
            {
                parametersModel.Cune = parameters[Parameter.Cune.GetHashCode()].ToString();
            }

            if (parameters.Length > Parameter.Key.GetHashCode())
            {
                parametersModel.Key = parameters[Parameter.Key.GetHashCode()].ToString();
            }

            return parametersModel;
        }

        /// <summary>
        /// The evaluate special parameter.
        /// </summary>
        /// <param name="parameter"> The parameter.</param>
        /// <param name="parameters"> The parameters.</param>
        /// <param name="resultFileName"> The result file name.</param>
        /// <returns> The <see cref="ConnectorEnum.ExitCode"/>.</returns>
        private ConnectorEnum.ExitCode EvaluateSpecialParameter(string parameter, string[] parameters, string resultFileName)
        {
            // Every recognised switch returns SpecialTestSucceded, even when the connection test
            // or the ping fails. Only an unknown switch returns NoEnoughParameters.
            ConnectorEnum.ExitCode exitcode = ConnectorEnum.ExitCode.SpecialTestSucceded;
            switch (parameter)
            {
                case "-v":
                    // Mandatory messages are shown regardless of ShowAllMessages, with the title
                    // "Versión" as the whole caption.
                    _logservice.ShowMsg(Version.CurrentVersion, MessageType.Mandatory, "Versión");
                    break;

                case "-t":
                    // Any state other than ConnectionState.Open is reported as a failed
                    // connection.
                    if (Utils.TestCX() == ConnectionState.Open)
                    {
                        _logservice.ShowMsg("Conexión exitosa con zalveNix", MessageType.Mandatory);
                    }
                    else
                    {
                        _logservice.ShowMsg("Falló la conexión con zalveNix", MessageType.Mandatory);
                    }

                    break;

                case "-vf":
                    _logservice.ShowMsg(Utils.GetVersionFromRegistry() + Utils.CheckFor45PlusVersion(), MessageType.Mandatory, "Versión de framework");
                    break;

                case "-p":
                    string host = string.Empty;
                    // The message is formatted twice. First the host and a literal "{0}" are
                    // filled in, then the ping result fills "{0}" with "" or "NO ". For example,
                    // host "srv" with a failed ping gives "Prueba de conexión a srv NO exitosa".
                    string msg = "Prueba de conexión a {0} {1}exitosa";

                    // The second comma-separated field, when present, names the host to ping;
                    // otherwise a fixed public host is pinged to test internet access.
                    if (parameters.Length > 1)
                    {
                        host = parameters[1].ToString().Trim();
                        msg = string.Format(msg, host, "{0}");
                    }
                    else
                    {
                        host = "www.google.com";
                        msg = string.Format(msg, "internet", "{0}");
                    }

                    // The "missing input parameters" failure JSON is written to the result file
                    // here too, before the ping runs.
                    _logservice.WriteFile("{\"success\":\"false\", \"resultMessage\":\"Faltan parametros de entrada\"}", string.Empty, string.Format(resultFileName, string.Empty));
                    _logservice.ShowMsg(string.Format(msg, Utils.PingHost(host) ? string.Empty : "NO "), MessageType.Mandatory);
                    break;

                default:
                    // An unknown switch, including an empty first field, writes the failure JSON
                    // and shows a debug message, which appears only when ShowDebugMessages is on.
                    _logservice.WriteFile("{\"success\":\"false\", \"resultMessage\":\"Faltan parametros de entrada\"}", string.Empty, string.Format(resultFileName, string.Empty));
                    _logservice.ShowMsg("ERROR: Faltan parametros de entrada", MessageType.Debug);

                    return ConnectorEnum.ExitCode.NoEnoughParameters;
            }

            return exitcode;
        }
        #endregion
    }
}
