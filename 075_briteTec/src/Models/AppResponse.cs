/*
 * Defines a general result object that many service methods return. It holds a success flag, a
 * message and an integer exit code, plus optional token, URL, integer and date-string payloads.
 * Both constructors set IsTest to true and the string payloads to empty, leaving documentName
 * null. The derived documentClass depends on documentName being set first.
 */
using briteTec.Enums;
using briteTec.Utilities;

namespace briteTec.Models
{
    public class AppResponse
    {
        public bool Success { get; set; }
        public string Message { get; set; }
        public int ExitCode { get; set; }
        public bool IsTest { get; set; }
        public string Token { get; set; }
        public string Url { get; set; }
        public int IntValue { get; set; }

        /// <summary>
        /// ValidationDate
        /// </summary>
        public string ValidationDateString { get; set; }

        /// <summary>
        /// Licensing V3
        /// </summary>
        public bool licenseExceptionV3 { get; set; }

        public string documentName { get; set; }

        /// <summary>
        /// Maps the first character of documentName through Utils.GetDocumentClass, so documentName
        /// must already be a non-empty string. A null name throws NullReferenceException and an
        /// empty one throws IndexOutOfRangeException.
        /// </summary>
        public ConnectorEnum.DocumentClass documentClass => Utils.GetDocumentClass(documentName[0].ToString());


        public AppResponse()
        {
            Success = false;
            Message = string.Empty;
            // Stores the enum's hash code, which for an int-based enum is its numeric value.
            ExitCode = ConnectorEnum.ExitCode.OK.GetHashCode();
            IsTest = true;
            Token = string.Empty;
            Url = string.Empty;
            IntValue = 0;
            ValidationDateString = "";

            licenseExceptionV3 = default;
        }

        /// <summary>
        /// Builds a result with the given outcome; the remaining fields get the same defaults as in
        /// the parameterless constructor.
        /// </summary>
        public AppResponse(bool successValue, string messageValue, ConnectorEnum.ExitCode exitCodeValue)
        {
            Success = successValue;
            Message = messageValue;
            ExitCode = exitCodeValue.GetHashCode();
            IsTest = true;
            Token = string.Empty;
            Url = string.Empty;
            IntValue = 0;
            ValidationDateString = "";

            licenseExceptionV3 = default;
        }
    }
}
