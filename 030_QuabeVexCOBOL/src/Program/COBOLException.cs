using System;
using System.Runtime.Serialization;
using QuabeVex.COBOL.Runtime.Common;

namespace QuabeVex.COBOL.Program
{
    /// <summary>
    /// Kind of a COBOL error: raised by the run-time system, or by file input-output.
    /// </summary>
    public enum RuntimeErrorType
    {
        RUNTIME = 0,
        IO = 1
    }

    /// <summary>
    /// Base of the exceptions that COBOL programs and the run-time system raise. It carries the
    /// run-time error number and the kind of error.
    /// </summary>
    [Serializable]
    public class COBOLException : ApplicationException
    {
        private readonly int errorNumber;
        private readonly int errorType;

        public COBOLException(int error, int type)
            : this(error, type, null, null)
        {
        }

        public COBOLException(int error, int type, Exception inner)
            : this(error, type, null, inner)
        {
        }

        public COBOLException(int error, int type, string info)
            : this(error, type, info, null)
        {
        }

        public COBOLException(int error, int type, string info, Exception inner)
            : base(FormatMessage(error, info), inner)
        {
            errorNumber = error;
            errorType = type;
        }

        public COBOLException(string exceptionText)
            : base(exceptionText)
        {
        }

        protected COBOLException(string message, int error, int type, Exception inner)
            : base(message, inner)
        {
            errorNumber = error;
            errorType = type;
        }

        public COBOLException(string exceptionText, Exception inner)
            : base(exceptionText, inner)
        {
        }

        protected COBOLException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            errorNumber = info.GetInt32("ErrorNumber");
            errorType = info.GetInt32("ErrorType");
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("ErrorNumber", errorNumber);
            info.AddValue("ErrorType", errorType);
            base.GetObjectData(info, context);
        }

        private static string FormatMessage(int error, string info)
        {
            string message = string.Format("COBOL error {0:000}", error);
            return string.IsNullOrEmpty(info) ? message : message + " (" + info + ")";
        }

        /// <summary>The run-time error number (for example 173, called program not found).</summary>
        public int ErrorNumber
        {
            get { return errorNumber; }
        }

        public int ErrorType
        {
            get { return errorType; }
        }
    }

    /// <summary>
    /// Raised when a STOP RUN is executed while the run unit is already stopping.
    /// </summary>
    [Serializable]
    public class COBOLStopRunInStopRunException : COBOLStopRunException
    {
        public COBOLStopRunInStopRunException(int returnCode)
            : base(returnCode)
        {
        }

        public COBOLStopRunInStopRunException(int returnCode, string message)
            : base(returnCode, message)
        {
        }
    }
}

namespace QuabeVex.COBOL
{
    using QuabeVex.COBOL.Program;
    using QuabeVex.COBOL.Runtime.Common;

    /// <summary>
    /// A run-time system error ("RTS nnn"), raised for the run unit in which it happened.
    /// </summary>
    [Serializable]
    public class COBOLRuntimeException : COBOLException
    {
        [NonSerialized]
        private readonly RunUnit runUnit;
        private readonly string errorInfo;

        public COBOLRuntimeException(RunUnit runUnit, int errno)
            : this(runUnit, errno, (string)null, null)
        {
        }

        public COBOLRuntimeException(RunUnit runUnit, int errno, string info)
            : this(runUnit, errno, info, null)
        {
        }

        public COBOLRuntimeException(RunUnit runUnit, int errno, Exception innerException)
            : this(runUnit, errno, null, innerException)
        {
        }

        public COBOLRuntimeException(RunUnit runUnit, int errno, Exception innerException, string info)
            : this(runUnit, errno, info, innerException)
        {
        }

        public COBOLRuntimeException(RunUnit runUnit, int errno, string info, Exception innerException)
            : base(MessageText(runUnit, errno, info), errno, (int)RuntimeErrorType.RUNTIME, innerException)
        {
            this.runUnit = runUnit;
            this.errorInfo = info;
        }

        public COBOLRuntimeException(RunUnit runUnit, string exceptionText)
            : base(exceptionText)
        {
            this.runUnit = runUnit;
        }

        public COBOLRuntimeException(int errno)
            : this(null, errno)
        {
        }

        public COBOLRuntimeException(int errno, string info)
            : this(null, errno, info)
        {
        }

        public COBOLRuntimeException(string exceptionText)
            : base(exceptionText)
        {
        }

        public COBOLRuntimeException(string exceptionText, Exception innerException)
            : base(exceptionText, innerException)
        {
        }

        protected COBOLRuntimeException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            errorInfo = info.GetString("ErrorInfo");
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("ErrorInfo", errorInfo);
            base.GetObjectData(info, context);
        }

        private static string MessageText(RunUnit runUnit, int errno, string info)
        {
            string message = null;
            try
            {
                message = ErrorMessage.GetMessage(runUnit, errno);
            }
            catch (Exception)
            {
                // no message file: the number alone is reported
            }
            if (string.IsNullOrEmpty(message))
            {
                message = string.Format("{0:000} Run-Time error", errno);
            }
            return string.IsNullOrEmpty(info) ? message : message + " (" + info + ")";
        }

        /// <summary>
        /// A numeric item failed its class test: with run-time switch F (numeric field checking,
        /// on by default) this is error 163, illegal character in numeric field.
        /// </summary>
        public static void Check_COBSW_F(IObjectControl pgInstance)
        {
            RunUnit runUnit = RunUnit.GetCurrentRunUnit(pgInstance);
            if (runUnit != null && runUnit.Switches.GetRuntimeSwitch('F', 0) != 0)
            {
                throw new COBOLRuntimeException(runUnit, 163);
            }
        }

        /// <summary>The extra text given with the error (for example a program name).</summary>
        public string ErrorInfo
        {
            get { return errorInfo; }
        }

        public RunUnit RunUnit
        {
            get { return runUnit; }
        }
    }
}
