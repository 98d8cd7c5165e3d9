using System;
using AdminTool;
using QuabeVex.COBOL.CES.Properties;
using System.Runtime.Serialization;

namespace QuabeVex.COBOL.CES.Interfaces
{
    /// <summary>
    /// An exception to describe license manager errors
    /// </summary>
    [Serializable]
    public sealed class LicenseManagerException : Exception
    {
        /// <summary>
        /// The resolved error message for the result
        /// </summary>
        private readonly string _resultMessage;

        /// <summary>
        /// Gets the Message to describe error
        /// </summary>
        public override string Message
        {
            get
            {
                // The resolved result text wins. Constructors that take only a result leave the
                // base message at its default, so this fallback applies mainly to the plain
                // message constructors.
                return !String.IsNullOrEmpty(_resultMessage) ? _resultMessage : base.Message;
            }
        }

        /// <summary>
        /// gets the LicenseResult
        /// </summary>
        public LicenseResult Result { get; private set; }

        /// <summary>
        /// Gets the Feature
        /// </summary>
        public string Feature { get; private set; }

        /// <summary>
        /// Gets the Version
        /// </summary>
        public string Version { get; private set; }

        /// <summary>
        /// Instantiate a LicenseManagerException with base exception
        /// </summary>
        public LicenseManagerException() { }
       
        /// <summary>
        /// Instantiate a LicenseManagerException with the message set to message
        /// </summary>
        public LicenseManagerException(string message) : base(message) { }

        /// <summary>
        /// Instantiate a LicenseManagerException with message and inner exception
        /// </summary>
        public LicenseManagerException(string message, Exception innerException) : base(message, innerException) { }

        /// <summary>
        /// Instantiate a LicenseManagerException with the result
        /// and message set to error + message
        /// </summary>
        public LicenseManagerException(LicenseResult result, string message = "")
        {
            Result = result;
            // The lookup runs first; the fallback below is built only when it yields null or
            // empty.
            _resultMessage = GetErrorMessageForResult(message, result);

            if (String.IsNullOrEmpty(_resultMessage))
            {
                // Example: message "x" with result R gives "x" + the "Unable to retrieve error
                // details for error: " text + "R". The += changes only the local parameter.
                _resultMessage = message += Resources.LicenseManagerException_LicenseManagerException___Unable_to_retrieve_error_details_for_error_ + result.ToString();
            }
        }

        /// <summary>
        /// Instantiate a LicenseManagerException with message and inner exception
        /// </summary>
        public LicenseManagerException(LicenseResult result, string message, Exception innerException)
            : base(message, innerException)
        {
            Result = result;
            // The base keeps the raw message for the inner-exception chain, but Message still
            // returns the resolved text when there is one.
            _resultMessage = GetErrorMessageForResult(message, result);

            if (String.IsNullOrEmpty(_resultMessage))
            {
                _resultMessage = message += Resources.LicenseManagerException_LicenseManagerException___Unable_to_retrieve_error_details_for_error_ + result.ToString();
            }
        }

        /// <summary>
        /// Instantiate a LicenseManagerException with the result for the feature and version
        /// and message set to error + message
        /// </summary>
        public LicenseManagerException(LicenseResult result, string feature, string version, string message = "")
        {
            Result = result;
            _resultMessage = GetErrorMessageForResult(message, result);

            if (String.IsNullOrEmpty(_resultMessage))
            {
                // Feature and version are joined by a single space at the end of the fallback
                // text.
                _resultMessage = message += Resources.LicenseManagerException_LicenseManagerException___Unable_to_retrieve_error_details_for_error_ + result.ToString() + Resources.LicenseManagerException_LicenseManagerException__relating_to_feature_ + feature + " " + version;
            }
            
            // Only this constructor and deserialization set Feature and Version; the others leave
            // them null.
            Feature = feature;
            Version = version;
        }

        /// <summary>
        /// Used to make LicenseManagerException serializable (ISerializable)
        /// </summary>
        public LicenseManagerException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Need to check if info is valid or not
            if (info != null)
            {       
                try
                {
                    // The result is stored by name and parsed back ignoring case. Result.GetType()
                    // on the default value supplies the enum type. A missing or unknown name
                    // throws an ArgumentException-derived error and maps to MFCES_ERROR_UNKNOWN.
                    Result = (LicenseResult)Enum.Parse(Result.GetType(), info.GetString("Result"), true);
                }
                catch (ArgumentException)
                {
                    Result = LicenseResult.MFCES_ERROR_UNKNOWN;
                }
                _resultMessage = info.GetString("ResultMessage");
                Feature = info.GetString("Feature");
                Version = info.GetString("Version");
            }
        }

        /// <summary>
        /// Serializes exception instance into a SerializationInfo object.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            // These key names must match the ones read in the deserialization constructor.
            info.AddValue("Result", Result.ToString());
            info.AddValue("ResultMessage", _resultMessage);
            info.AddValue("Feature", Feature);
            info.AddValue("Version", Version);
        }

        /// <summary>
        /// Get an error message for the given license manager exception
        /// </summary>
        private string GetErrorMessageForResult(string context, LicenseResult result)
        {
            string message;

            // Three results use local resource text followed by a space and the context, so an
            // empty context leaves a trailing space. All other results are resolved by the native
            // call.
            switch (result)
            {
                case LicenseResult.MFCES_ERROR_INSTALLING_LICENSES:
                    message = Resources.strInstallError + " " + context;
                    break;

                case LicenseResult.MFCES_ERROR_UNKNOWN:
                    message = Resources.strUnknownError + " " + context;
                    break;

                case LicenseResult.MFCES_NET_SERVER_NOT_LOCAL:
                    message = Resources.strAuthRemote + " " + context;
                    break;
                
                default:
                    try
                    {
                        string outmsg;
                        CESNetInterface.MFCESNet_GetErrorMsg(context, result, out outmsg);
                        message = outmsg;
                    }
                    catch
                    {
                        // Any failure in the native lookup yields null, which makes the
                        // constructors build their fallback text.
                        message = null;
                    }
                    break;
            }

            return message;
        }
    }
}
