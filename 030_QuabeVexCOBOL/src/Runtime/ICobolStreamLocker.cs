/*
 * Locks and unlocks a byte range given by position and length.
 */
namespace QuabeVex.COBOL.Runtime
{
    public interface ICobolStreamLocker
    {
        void Lock(long position, long length);

        void Unlock(long position, long length);
    }
}
