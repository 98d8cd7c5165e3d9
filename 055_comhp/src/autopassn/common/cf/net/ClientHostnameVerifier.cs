namespace com.hp.autopassn.common.cf.net
{
    public class ClientHostnameVerifier
    {
        /// <summary>
        /// Both arguments are ignored, so the result never depends on host or session.
        /// </summary>
        public virtual bool verify(string hostname, object session)
        {
            // allow any host name during sslsocketfactory verification
            return true;
        }
    }
}
