using System;

namespace QuabeVex.COBOL.BuildTasks
{
    /// <summary>
    /// Type of pdb file targeted
    /// </summary>
    public enum PdbType
    {
        /// <summary>
        /// Default is the zero member and is distinct from None, which is an explicit choice.
        /// </summary>
        Default,
        None,
        Full,
        Portable,
        Embedded
    }
}
