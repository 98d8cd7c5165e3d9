/*
 * Reads dictionary entries through Item and signals the end through IsAtEnd, whose bool is
 * marshalled as a single byte.
 */
using System.Runtime.InteropServices;

namespace QuabeVex.COBOL.Garbelio
{
    public interface IDictIterator
    {
        DictInfo Item { get; }

        [return: MarshalAs(UnmanagedType.U1)]
        bool IsAtEnd();
    }
}
