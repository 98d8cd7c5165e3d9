using System;
using System.Collections;
using System.Collections.Generic;

namespace QuabeVex.COBOL.Runtime.Common
{
    /// <summary>
    /// Interface for SVN-689.
    /// This is a list that is that can be shared across multiple run units.
    /// </summary>
    public partial interface IArrayListMF : IList
    {
        /// <summary>
        /// Both overloads mirror the ones on ArrayList, so a shared list can be flattened to an
        /// array.
        /// </summary>
        object[] ToArray();

        Array ToArray(Type type);
    }
}
