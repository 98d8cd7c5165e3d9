using System;
using System.Collections.Generic;

namespace com.hp.autopassn.exception
{
    /// <summary>
    /// <para>
    /// <code>ErrorDetails</code> represents the Errors that can be modelled in the Common Exception workflow. 
    /// </para>
    /// <para>
    /// The custom error message will be made known as a String and built as such.
    /// </para>
    /// </summary>
    /// <seealso cref="AutopassNException"/>
    public class ErrorDetails
    {
        /// <summary>errorCode is the code given for an error: Basically always a -veinteger </summary>
        private int m_errorCode = -105635;

        /// <summary>errorMessage is a generic error message provided with the errorCode.</summary>
        private String m_errorMessage = "";

        /// <summary>customMessage is a custom error message provided by the caller depending upon the situation how and errorCode occurred.</summary>
        private String m_customMessage = "";

        /// <summary>
        /// Starts as an empty string rather than null, like the message fields, so readers need no
        /// null check until a setter assigns null.
        /// </summary>
        private String m_exceptionSource = "";

        /// <summary>
        /// Starts as an empty list, so callers can add details without first calling the setter.
        /// </summary>
        private List<Object> m_otherExceptionDetails = new List<Object>();


        /// <summary>
        /// Reads -105635 until a caller assigns a real code.
        /// </summary>
        public virtual int ErrorCode
        {
            get
            {
                return m_errorCode;
            }

            set
            {
                this.m_errorCode = value;
            }

        }

        public virtual String ErrorMessage
        {
            get
            {
                return m_errorMessage;
            }

            set
            {
                this.m_errorMessage = value;
            }

        }

        public virtual String CustomMessage
        {
            get
            {
                return m_customMessage;
            }

            set
            {
                this.m_customMessage = value;
            }

        }

        public virtual String ExceptionSource
        {
            get
            {
                return m_exceptionSource;
            }

            set
            {
                this.m_exceptionSource = value;
            }

        }

        /// <summary>
        /// This returns the live list, not a copy. Additions made through it show up in this
        /// ErrorDetails.
        /// </summary>
        public List<Object> getOtherExceptionDetails()
        {
            return m_otherExceptionDetails;
        }

        /// <summary>
        /// This replaces the stored list reference, and null is accepted. After a null is set, the
        /// getter returns null.
        /// </summary>
        public void setOtherExceptionDetails(List<Object> argOtherExceptionDetails)
        {
            m_otherExceptionDetails = argOtherExceptionDetails;
        }
    }
}
