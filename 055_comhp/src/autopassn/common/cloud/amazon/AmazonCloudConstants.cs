namespace com.hp.autopassn.common.cloud.amazon
{
    /// <summary>
    /// A class containing all constants used in the Amazon cloud package.
    /// </summary>
    public class AmazonCloudConstants : CloudConstants
    {
        /// <summary>
        /// Key to retrieve the Amazon instance meta data base url. This is the base URL
        /// that can be used to query the Amazon instance.
        /// </summary>
        public const string AMAZON_METADATA_URL = "com.hp.autopass.cloud.metadata.url";

        /// <summary>
        /// Key to retrieve latest metadata url.
        /// </summary>
        public const string AMAZON_LATEST_METADATA_URL = "com.hp.autopass.cloud.latest.metadata.url";

        /// <summary>
        /// Amazon certificate file. 
        /// Certificate file will be used to authenticate the
        /// RegRequest received from client.
        /// To generate certificate use command
        /// keytool -import -file .\binary\AmazonCertificate.cer -alias AmazonCertificate -keystore
        /// AmazonKeystore
        /// This value to be specified with a key AMAZON_CERTIFICATE_PATH in advance.os
        /// </summary>
        public const string AMAZON_CERTIFICATE_PATH = "com.hp.autopass.cloud.amazon.certificate.path";

        /// <summary>
        /// Amazon certificate file name('amazon')
        /// </summary>
        public const string AMAZON_CERTIFICATE = "amazon";

        /// <summary>
        /// Amazon access key Id. This key is generated when overall security credentials for EC2 instance are created
        /// i.e. private key, and X.509 public key certificate.
        /// </summary>
        public const string AMAZON_ACCESS_KEY_ID = "com.hp.autopass.cloud.amazon.access.key.id";

        /// <summary>
        /// Amazon secret access key. 
        /// </summary>
        public const string AMAZON_SECRET_ACCESS_KEY = "com.hp.autopass.cloud.amazon.secret.access.key";

        /// <summary>
        /// IP address of the Amazon instance meta data base url.This must be how
        /// each EC2 instance must be configured. This is the base URL that can be used to query
        /// the Amazon instance. The value must be the same as in AWSUtils
        /// </summary>
        public const string METADATA_URL = "169.254.169.254";

        /// <summary>
        /// The AmazonBaseUrl used to connect to the Amazon information
        /// Actually, this will create an HTTP connection to EC2 meta-data service. 
        /// </summary>
        public const string AMAZON_BASE_URL = METADATA_URL;

        /// <summary>
        /// An immutable identifier specified for a given instance when the instance is launched.
        /// </summary>
        public const string PRODUCT_CODE = "product-codes";

        /// <summary>
        /// First IP4 address which is the public IP.
        /// </summary>
        public const string PUBLIC_IPv4 = "public-ipv4";

        /// <summary>
        /// An immutable and non modifiable ID of the AMI, used to launch the instance. 
        /// Instance store details are erased when the instance is terminated or in case of a failure. 
        /// It has a fixed device name . This is also the unique ID assigned to the AMI. 
        /// </summary>
        public const string AMI_ID = "ami-id";

        /// <summary>
        /// An JSON type document that contains the instance ID as well as lauch parameters. 
        /// </summary>
        public const string AMI_DOCUMENT = "dynamic/instance-identity/document";

        /// <summary>
        /// The base64encoded signature of the instance identity document. 
        /// </summary>
        public const string AMI_DOCUMENT_SIGNATURE = "dynamic/instance-identity/signature";

        /// <summary>
        /// The pvate IP of the AWS instance.
        /// </summary>
        public const string PRIVATE_IP = "privateIp";

        /// <summary>
        /// The actual certificate signature required to authenticate the signature as well as
        /// the registration request received from Amazon. 
        /// </summary>
        public const string ACTUAL_CERTIFICATE_SIGNATURE = "2F400FBE3296A5ACEF774AF7A45AB1D623A276DA";

        /// <summary>
        /// The certificate required to authenticate the signature as well as
        /// the registration request received from Amazon. 
        /// </summary>
        public const string AMAZON_CERT = "-----BEGIN CERTIFICATE-----\r\n"
                // CHECKSTYLE:OFF The lengths of these lines are dictated by SSL standards => cannot be changed!
                + "MIICSzCCAbSgAwIBAgIETJC2dzANBgkqhkiG9w0BAQUFADBqMQswCQYDVQQGEwJVUzETMBEGA1UE"
                + "\r\n"
                + "CBMKV2FzaGluZ3RvbjEQMA4GA1UEBxMHU2VhdHRsZTEYMBYGA1UEChMPQW1hem9uLmNvbSBJbmMu"
                + "\r\n"
                + "MRowGAYDVQQDExFlYzIuYW1hem9uYXdzLmNvbTAeFw0xMDA5MTUxMjA1MTFaFw0xMDEyMTQxMjA1"
                + "\r\n"
                + "MTFaMGoxCzAJBgNVBAYTAlVTMRMwEQYDVQQIEwpXYXNoaW5ndG9uMRAwDgYDVQQHEwdTZWF0dGxl"
                + "\r\n"
                + "MRgwFgYDVQQKEw9BbWF6b24uY29tIEluYy4xGjAYBgNVBAMTEWVjMi5hbWF6b25hd3MuY29tMIGf"
                + "\r\n"
                + "MA0GCSqGSIb3DQEBAQUAA4GNADCBiQKBgQCHvRjf/0kStpJ248khtIaN8qkDN3tkw4VjvA9nvPl2"
                + "\r\n"
                + "anJO+eIBUqPfQG09kZlwpWpmyO8bGB2RWqWxCwuB/dcnIob6w420k9WY5C0IIGtDRNauN3kuvGXk"
                + "\r\n"
                + "w3HEnF0EjYr0pcyWUvByWY4KswZV42X7Y7XSS13hOIcL6NLA+H94/QIDAQABMA0GCSqGSIb3DQEB"
                + "\r\n"
                + "BQUAA4GBADrBEztYdJwz3bsEwqTsgMRCIN6EHK95v5/x1DDmzlHV7SH+ok9By/zDlCXRyUctKgxh"
                + "\r\n"
                + "VXnR0ZIF0tssl7TpAHGsVFBW4j8M1aZGC0AtTtnhUvc3u6Pu2cf1re4o+I6MmoqJRKcNYh1ejzrY"
                + "\r\n" + "dfx9ebY7M/apafynee2Beib6aqo6\r\n" + "-----END CERTIFICATE-----";
        // CHECKSTYLE:ON

    }
}
