/*
 * Declares an empty public class that has no members, state or behavior.
 */
namespace CEScommonRes
{
    public class CommonResourceHolder
    {
    }
}
