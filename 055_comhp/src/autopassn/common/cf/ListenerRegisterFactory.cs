/*
 * Holds one process-wide ListenerRegister. It starts as a dictionary-backed ListenerRegisterImpl,
 * which callers reach through the static property, and registerListener can replace it. The
 * implementation keys listeners by URL part with the default string comparer, so look-ups are
 * exact and case-sensitive.
 */
using System.Collections.Generic;

namespace com.hp.autopassn.common.cf
{
    using com.hp.autopassj.common.cf;

    public class ListenerRegisterFactory
    {

        private static ListenerRegister s_listenerRegister = new ListenerRegisterImpl();

        public static ListenerRegister ListenerRegister
        {
            get
            {
                return s_listenerRegister;
            }
        }
        
        /// <summary>
        /// Later reads of ListenerRegister see the new register, but references already taken keep
        /// the old one.
        /// </summary>
        protected internal static void registerListener(ListenerRegister argHandlerRegister)
        {
            s_listenerRegister = argHandlerRegister;
        }
    }

    public class ListenerRegisterImpl:ListenerRegister
    {
        public IDictionary<string, RequestListener> m_handlerMapping = new Dictionary<string, RequestListener>();

        protected internal ListenerRegisterImpl()
        {
            m_handlerMapping = new Dictionary<string, RequestListener>();
        }

        public override void registerRequestListener(string argLastPartURL, RequestListener argHandler)
        {
            // Dictionary.Add throws if this URL part is already registered or is null.
            m_handlerMapping.Add(argLastPartURL, argHandler);
        }

        public override RequestListener deregisterRequestListener(string argLastPartURL)
        {
            RequestListener requestListener;            
            // When the key is absent, TryGetValue leaves requestListener null, so this returns
            // null and Remove changes nothing.
            m_handlerMapping.TryGetValue(argLastPartURL,out requestListener);
            m_handlerMapping.Remove(argLastPartURL);
            return requestListener;
        }

        public override RequestListener getRequestListener(string argLastPartURL)
        {
            // The indexer throws KeyNotFoundException for an unregistered URL part.
            return m_handlerMapping[argLastPartURL];
        }

        public override IDictionary<string, RequestListener> getRegisteredListener()
        {
            // Returns the live map, so changes made through it alter the registry.
            return m_handlerMapping;
        }
    }
}
