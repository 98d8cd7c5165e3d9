/*
 * Holds one parameter's description as plain public fields, with no behaviour of its own.
 */
using System;

namespace GenCLRWrapper
{
    class ParmList
    {
        public String ParmName;
        public String DataType;
        public String InterfaceName;
        public String ParmType;
        /// <summary>
        /// Length is kept as text, not a number.
        /// </summary>
        public String ParmLength;
        public bool IsNullable;
        public bool NonString;
    }
}
