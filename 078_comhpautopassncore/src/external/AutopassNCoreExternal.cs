/*
 * Lifecycle contract: init takes Properties, plus load, start and stop operations.
 */
using com.hp.autopassn.common.util;

namespace com.hp.autopassn.core.external
{
    public interface AutopassNCoreExternal
    {
        void init(Properties properties);
        void load();   
        void start();
        void stop();
    }
}
