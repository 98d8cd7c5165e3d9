/*
 * Declares a registry contract that maps the last part of a URL to a RequestListener, with
 * register, remove, look-up and list-all operations.
 */
using System.Collections.Generic;
namespace com.hp.autopassj.common.cf
{
    public abstract class ListenerRegister
    {
        public abstract void registerRequestListener(string argLastPartURL, RequestListener argHandler);

        public abstract RequestListener deregisterRequestListener(string argLastPartURL);

        public abstract RequestListener getRequestListener(string argLastPartURL);

        public abstract IDictionary<string, RequestListener> getRegisteredListener();
    }
}
