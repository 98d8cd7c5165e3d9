using System;
using System.Diagnostics.CodeAnalysis;
using QuabeVex.COBOL.Runtime;
using QuabeVex.COBOL.Runtime.Common;

namespace QuabeVex.COBOL.Program
{
    /// <summary>
    /// ObjectControl structure is generated to be used with classes
    /// that instantiate COBOL classes.
    /// </summary>
    [CLSCompliant(false)]
    public struct ObjectControl
    {
        /// <summary>
        /// Holds the run unit that the instantiated class runs under; internal, so only this
        /// assembly can set it.
        /// </summary>
        internal RunUnit runUnit;

    }
}
