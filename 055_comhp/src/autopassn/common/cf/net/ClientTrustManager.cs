using com.hp.autopassn.services.logger;


namespace com.hp.autopassn.common.cf.net
{
    using System;
    using System.Security.Cryptography;
    using System.Security.Cryptography.X509Certificates;
    using System.Collections.Generic;
    using System.Net.Security;
    
    
    public class ClientTrustManager
    {
        private const string mfIssuerCertificate = "quabevex";

        private static readonly string CLASS;
        private static readonly Logger LOG;
        /// <summary>
        /// Public and mutable. While false, any certificate with policy errors is accepted. It is
        /// read on every callback.
        /// </summary>
        public static bool serverCertValidation = true;

        static ClientTrustManager()
        {
            CLASS =  typeof(ClientTrustManager).FullName;
            LOG = com.hp.autopassn.services.logger.Logger.getLogger (CLASS);
        }

        public void checkClientTrusted(X509Certificate chain, string authType)
        {
        }

        public X509Certificate[] getAcceptedIssuers()
        {
            return new X509Certificate[0];
        }

        public void checkServerTrusted(X509Certificate oaChain, string sAuthType)
        {
        }

        /// <summary>
        /// Has the RemoteCertificateValidationCallback shape. It returns true or throws, and never
        /// returns false, so a rejection reaches the caller as an exception.
        /// </summary>
        public static bool MyCertValidationCb(object sender, X509Certificate certificate, X509Chain chain,
            SslPolicyErrors sslPolicyErrors)
        {

            string methodName = "MyCertValidationCb";
            // If the certificate is a valid, signed certificate, return true	
            if (sslPolicyErrors == SslPolicyErrors.None)
            {
                LOG.debug (methodName, "Certificate is valid & signed as it satisfies all ssl policies..");
                return true;

            }

            //User defined check, skipping cert verification
            if (!serverCertValidation)
            {
                LOG.warn(methodName, "certificate validation has skipped during ssl handshake");
                return true;
            }

            // If there are errors in the certificate chain,
            // look at each error to determine the cause.
            LOG.debug(methodName, "SSL certificate error: " + sslPolicyErrors);

            // read trusted root CA
            List<string> trustedcaissuers = new List<string>();
            X509Store store = new X509Store(StoreName.Root, StoreLocation.LocalMachine);
            try
            {
                // OpenExistingOnly: if the store cannot be opened, CryptographicException is
                // logged and the issuer list stays empty, so the last check below matches nothing.
                store.Open(OpenFlags.OpenExistingOnly);

                foreach (var cert in store.Certificates)
                {
                    // Keeps the value of the first comma-separated part of each root's issuer,
                    // e.g. "CN=Example Root, O=Org" gives "Example Root". A first part with no '='
                    // throws IndexOutOfRangeException, which this catch does not handle.
                    trustedcaissuers.Add(cert.Issuer.Split(',')[0].Split('=')[1]);
                }
            }
            catch (CryptographicException e)
            {
                LOG.info(methodName, e.Message);
            }
            finally
            {
                store.Close();
            }

            // the name based checks below only relax a chain that validated against the trusted store
            if ((sslPolicyErrors & SslPolicyErrors.RemoteCertificateChainErrors) != 0)
            {
                // Any chain error ends here. Only name-mismatch or missing-certificate errors
                // reach the loop below.
                throw new Exception("Invalid certificate");
            }

            // Element 0 is the end certificate and the last is the root. The first element that
            // matches any rule accepts the whole chain.
            for (int i = 0; i < chain.ChainElements.Count; i++)
            {
                X509Certificate2 x509Certificate2 = chain.ChainElements[i].Certificate;
                //autopass trusted certificate
                if (x509Certificate2.IssuerName.Name.ToLower().Contains("velvito") && chain.ChainElements[i].Certificate.IssuerName.Name.ToLower().Contains("calmelix"))
                {
                    LOG.debug(methodName, "velvito calmelix issued certificate...");
                    return true;
                }

                if (x509Certificate2.IssuerName.Name.ToLower().Contains(mfIssuerCertificate))
                {
                    LOG.debug(methodName, "Quabevex certified certificate...");
                    return true;
                }
                
                // autopass trusted certificate - checking for root ca's serial number
                if (x509Certificate2.SerialNumber.Substring(2).Equals ("ae7f9e547a0acdde", StringComparison.InvariantCultureIgnoreCase))
                {
                    LOG.debug(methodName, "Autopass certified certificate...");
                    return true;
                }

                if (isAlternateNamePAS(x509Certificate2))
                {
                    LOG.debug(methodName, "PAS certificate...");
                    return true;
                }
                
                // check ifCA is present in windows trusted root authority.
                if (trustedcaissuers.Contains(x509Certificate2.IssuerName.Name.Split(',')[0].Split('=')[1]))
                {
                    LOG.debug(methodName, "Trusted root CAs");
                    return true;
                }
            }
            
            // Reached only when no element matched any rule.
            throw new Exception("Invalid certificate");
        }
        
        /// <summary>
        /// Verification of the subject alternative name for the certificate
        /// </summary>
        /// <param name="cert"> certificate </param>
        /// <returns> true if the certificate valid </returns>
        public static bool isAlternateNamePAS(X509Certificate2 cert)
        {
            // Returns true if any Subject Alternative Name extension, rendered as text, contains
            // one of the fixed host names. A certificate without that extension returns false.
            foreach (X509Extension extension in cert.Extensions)
            {
                if (extension.Oid.FriendlyName == "Subject Alternative Name")
                {
                    //(1) Formatting the content of the Subject Alternative Name extension.
                    AsnEncodedData asndata = new AsnEncodedData(extension.Oid, extension.RawData);
                    // Format(false) yields single-line text, so the check below is a substring
                    // match over all the names at once.
                    string strSubAltName = asndata.Format(false);

                    //(2) Checking the content of the Subject Alternative Name extension.
                    if (!String.IsNullOrEmpty(strSubAltName))
                    {
                        if (strSubAltName.Contains("license-portal-a.example") || strSubAltName.Contains("license-portal-b.example") || strSubAltName.Contains("cloud-portal.example"))
                            return true;
                    }
                }
            }
            return false;
        }
    }
}
