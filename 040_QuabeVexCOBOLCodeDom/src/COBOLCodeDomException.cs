/*
 * Defines the exception the CodeDom layer throws, with an optional ErrorCode that tells callers
 * which failure occurred. Only the constructor that takes a code sets it. The other constructors
 * follow the usual Exception patterns for a message, an inner exception and serialization.
 */
using System;
using System.Resources;

namespace QuabeVex.COBOL.CodeDom
{
    [Serializable]
    public class COBOLCodeDomException : Exception
    {
        public enum ErrorCode
        {
            InternalError,
            ClassIdParseFail,
            DataCommentMissing,
            SplitLineFailure,
            BufferNotInitialized,
            WrongCheckerVersion,
            MultipleInitComponent,
            NoInitComponent
        }

        /// <summary>
        /// Assigned only by the (message, code) constructor. Otherwise it keeps the enum's default
        /// value.
        /// </summary>
        private ErrorCode _code;

        public COBOLCodeDomException(string message, COBOLCodeDomException.ErrorCode code)
            : base(message)
        {
            this._code = code;
        }

        protected COBOLCodeDomException(System.Runtime.Serialization.SerializationInfo si, System.Runtime.Serialization.StreamingContext sc)
            : base(si, sc)
        {
        }

        public COBOLCodeDomException(string message)
            : base(message)
        {
        }

        public COBOLCodeDomException(string message, Exception e)
            : base(message, e)
        {
        }

        public COBOLCodeDomException()
        { }

        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
        }

        public ErrorCode Code
        {
            get 
            {
                // Returns InternalError, the enum's zero value, for any instance built by a
                // constructor that takes no code, including the serialization constructor.
                return _code;
            }
        }
    }
}
