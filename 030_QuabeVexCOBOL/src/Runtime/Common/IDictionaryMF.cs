using System.Collections;
using System.Collections.Generic;

namespace QuabeVex.COBOL.Runtime.Common
{
    /// <summary>
    /// Interface for SVN-689.
    /// This is a dictionary that is that can be shared across multiple run units.
    /// </summary>
    public interface IDictionaryMF : IDictionary
    {
        /// <summary>
        /// These sit alongside IDictionary.Contains so callers can query keys and values directly.
        /// </summary>
        bool ContainsKey(object key);

        bool ContainsValue(object value);
    }
}
