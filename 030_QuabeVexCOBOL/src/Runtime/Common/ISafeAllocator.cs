/*
 * Factory for shared lists, hashtables (empty or built from an existing table) and sparse array
 * lists.
 */
using QuabeVex.COBOL.Runtime.Common;

namespace QuabeVex.COBOL.Runtime.Common
{
    public interface ISafeAllocator
    {
        IArrayListMF CreateArrayList();

        IDictionaryMF CreateHashtable();

        IDictionaryMF CreateHashtable(IDictionaryMF table);

        SparseArrayList CreateSparseArrayList();
    }
}
