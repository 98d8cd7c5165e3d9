/*
 * Holds a user name and a password that is kept only in encoded form. Both the constructor and the
 * Password setter reject null, empty or whitespace-only passwords with an AutopassNException
 * carrying error code -20013. They then store the Base64 of the UTF-8 bytes of either the value
 * returned by Utilities.getEncryptedString or the raw text, depending on
 * LicenseServer.aplsSecurePassPhrase at that moment. The Password getter returns that stored
 * string, never the text that was passed in, and the no-argument constructor leaves both fields
 * null.
 */
using System;
using System.Text;
using com.hp.autopassn.common.util;
using com.hp.autopassn.common.message;
using com.hp.autopassn.exception;

namespace com.hp.autopassn.bean
{
    /// <summary>
    /// Class to store authentican data
    /// </summary>
    public class Credential
	{

        private static readonly MessageImpl MESSAGES = MessageFactory.getMessageSource();
        static Credential()
        {		
        }



        /// <summary>
        /// user name
        /// </summary>
        private string userName;
        
        /// <summary>
        /// password
        /// </summary>
        private string password;

        public string UserName
        {
            get
            {
                return userName;
            }

            set
            {
                userName = value;
            }
        }


        public string Password
        {
            get
            {
                return password;
            }

            set
            {
                // IsNullOrWhiteSpace alone also covers null and empty, so null, "" and "   " are
                // all rejected before anything is stored.
                if (String.IsNullOrEmpty(value) || String.IsNullOrWhiteSpace(value))
                {
                    throw new AutopassNException(new com.hp.autopassn.exception.ErrorDetails() { ErrorCode = -20013, ErrorMessage = MESSAGES.getMessage("info.password.value.null"), CustomMessage = MESSAGES.getMessage("info.password.value.null") }); 
                }
                // The flag is read on each assignment; changing it later does not re-encode a
                // password already stored.
                if (LicenseServer.aplsSecurePassPhrase) // APLS 9.60 security handling
                {
                    password = System.Convert.ToBase64String(Encoding.UTF8.GetBytes(Utilities.getEncryptedString(value, "SECRETKEY")));
                }
                else // 9.40 security handling
                {
                    // Base64 of the plain UTF-8 bytes, so "abc" is stored as "YWJj".
                    password = System.Convert.ToBase64String(Encoding.UTF8.GetBytes(value));
                }
            }
        }


        /// <summary>
        /// Constructor method
        /// </summary>
        /// <param name="argUserName"></param>
        /// <param name="argPassword"></param>
        public Credential(String argUserName, String argPassword)
        {
            // The user name is stored unchecked and may be null or empty.
            userName = argUserName;
            // Same validation as the Password setter; on rejection the exception leaves the
            // constructor and no object is returned.
            if (String.IsNullOrEmpty(argPassword) || String.IsNullOrWhiteSpace(argPassword))
            {
                throw new AutopassNException(new com.hp.autopassn.exception.ErrorDetails() { ErrorCode = -20013, ErrorMessage = MESSAGES.getMessage("info.password.value.null"), CustomMessage = MESSAGES.getMessage("info.password.value.null") });
            }
             
            if (LicenseServer.aplsSecurePassPhrase) // APLS 9.60 security handling
            {
                password = System.Convert.ToBase64String(Encoding.UTF8.GetBytes(Utilities.getEncryptedString(argPassword, "SECRETKEY")));
            }
            else // 9.40 security handling
            {
                password = System.Convert.ToBase64String(Encoding.UTF8.GetBytes(argPassword));
            }
        }

        
        /// <summary>
        /// Constructor method
        /// </summary>
        public Credential()
		{

		}
    }

}
