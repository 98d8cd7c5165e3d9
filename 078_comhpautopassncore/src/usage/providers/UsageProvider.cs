/*
 * Base for usage senders whose availability check simply delegates to discover.
 */
namespace com.hp.autopassn.core.usage.providers
{
    public abstract class UsageProvider
    {
        public abstract bool discover();

        public abstract void sendUsage();

        public bool isAvailableToSendUsage() {
          return discover();
        }
    }

}
