#pragma warning disable CP0020
using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.Runtime.Common
{
    /// <summary>
    /// Adds no behaviour of its own. Every constructor passes its arguments unchanged to the
    /// matching FilenamePart constructor.
    /// </summary>
    internal class Filename : FilenamePart
    {
        internal Filename(Reference caddress, int index, Format flags, int length, RunUnit runUnit)
            : base(caddress, index, flags, length, runUnit) { }

        internal Filename(Reference caddress, int index, Format flags, int length)
            : base(caddress, index, flags, length, RunUnit.GetCurrentRunUnit()) { }

        internal Filename(Reference caddress, int index, Format flags, RunUnit runUnit)
            : base(caddress, index, flags, runUnit) { }

        internal Filename(Reference caddress, int length, RunUnit runUnit)
            : base(caddress, length, runUnit) { }

        internal Filename(Reference caddress, RunUnit runUnit)
            : base(caddress, runUnit) { }

        internal Filename(Reference caddress, int index, int length, RunUnit runUnit)
            : base(caddress, index, length, runUnit) { }

        internal Filename(Reference caddress, int index, byte[] terminators, RunUnit runUnit) : base(caddress, index, terminators, runUnit) { }

        // Intercepts unsupported characters of a managed entry point
        internal static string GetFixedName(string s)
        {
            // '$' and '-' are not valid in managed identifiers, so both become '_'. For example,
            // "PAY-ROLL$1" gives "PAY_ROLL_1". Different names can end up the same, as "A-B" and
            // "A$B" both give "A_B".
            return s.Replace('$', '_').Replace('-', '_');
        }

        /// <summary>
        /// True when the method is the entry point of the (fixed) name: its own name, or, for the
        /// main entry of a program class, the class name after an underscore (_PROG of class PROG).
        /// </summary>
        internal static bool IsEntryPointOf(System.Reflection.MethodInfo m, string fixedName)
        {
            string methodName = GetFixedName(m);
            if (string.Compare(methodName, fixedName, true) == 0)
                return true;
            return string.Compare(m.DeclaringType.Name, fixedName, true) == 0
                && string.Compare(methodName, "_" + fixedName, true) == 0;
        }

        // Intercepts unsupported characters of a managed entry point represented
        // by a method
        internal static string GetFixedName(System.Reflection.MethodInfo m)
        {
            return GetFixedName(m.Name);
        }

    }
}
