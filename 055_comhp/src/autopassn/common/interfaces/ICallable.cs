/*
 * Declares one parameterless call method that returns nothing.
 */
namespace com.hp.autopassn.common.interfaces
{
    public interface ICallable
    {
        void call();
    }
}
