/*
 * Scheduler control: one start method, a general stop, and separate tenant activation and tenant
 * usage stops.
 */
namespace com.hp.autopassn.core.usage
{
    public interface AutoPassScheduler
    {
        void startScheduler();
         void                     stopScheduler() ;
         void                     stopTenantActivationScheduler();
         void                     stopTenantUsageScheduler();
    }
}
