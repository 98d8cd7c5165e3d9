/*
 * Two property kinds: an opaque memory block at zero and Int32Value at one.
 */
namespace QuabeVex.COBOL.Runtime
{
    enum PropertyTypes
    {
        OpaqueMemoryBlock,
        Int32Value
    }
}
