/*
 * AutopassNException subclass whose single constructor passes an error code and a custom message
 * to the base constructor.
 */
using System;

namespace com.hp.autopassn.exception.core
{
    public class ConsumableStoreElementValueException : AutopassNException
    {
        /// <summary>                      
        /// Serial version id
        /// </summary>
        private const long serialVersionUID = -5741515782817798974L;

        public ConsumableStoreElementValueException(int argErrorCode,
            String argCustomErrorMessage)
            : base(argErrorCode, argCustomErrorMessage)
        {

        }   
    }
}
