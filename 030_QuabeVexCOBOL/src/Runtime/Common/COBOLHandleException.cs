/*
 * Defines an exception type derived from ApplicationException that carries an optional message and
 * can be rebuilt from serialized data through its protected constructor.
 */
using System;
using System.Runtime.Serialization;

namespace QuabeVex.COBOL.Runtime.Common
{
    [Serializable]
    internal class COBOLHandleException : ApplicationException
    {
        internal COBOLHandleException()
        {
        }

        internal COBOLHandleException(string message) : base(message)
        {
        }

        protected COBOLHandleException(SerializationInfo info,
            StreamingContext context) : base(info, context)
        {
        }
    }
}
