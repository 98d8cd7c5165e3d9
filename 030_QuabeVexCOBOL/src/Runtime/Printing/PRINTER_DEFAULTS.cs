/*
 * Two native pointers and an int access mask, kept in declared order.
 */
using System;

namespace QuabeVex.COBOL.Runtime.Printing
{
    internal struct PRINTER_DEFAULTS
    {
        public IntPtr pDatatype;

        public IntPtr pDevMode;

        public int DesiredAccess;
    }
}
