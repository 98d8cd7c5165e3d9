// Stand-in (see HPCrypto.cs): the licence-decrypting part of the absent AutopassNCrypto library. It returns
// AutopassNCore's License, so it is compiled into AutopassNCore together with HPCrypto.cs (078's csproj
// includes both files) and left out of this project. Verifying a licence string needs the library's
// built-in keys, which the project does not have: every licence is refused with a CryptoException.
using System;
using System.Collections.Generic;
using System.IO;
using com.hp.autopassn.core.license;
using com.hp.autopassn.exception;
using com.hp.autopassn.exception.crypto;

namespace com.hp.autopassn.services.crypto
{
    public static partial class HPCrypto
    {
        /// <summary>Crypto type of licences encrypted with the library's password key.</summary>
        public const int PASSWORD = 3;

        /// <summary>The licences of a signed black-list file; the signature cannot be checked without the library's keys.</summary>
        public static List<License> decryptBlackListedLicenses(Stream argBlackListFile, string argSignature, int argCryptoType)
        {
            throw new CryptoException(ExceptionConstants.CRPTO_DECRYPTION_ERROR,
                "The black list cannot be verified: the AutoPass crypto library's keys are not available");
        }

        public static License decryptLicense(string argLicense, int argCryptoType)
        {
            throw LicenseRefused(argLicense);
        }

        public static License decryptLicense(string argLicense, int argCryptoType, string argSecretKey, string argCommonName)
        {
            throw LicenseRefused(argLicense);
        }

        public static License decryptLicense(string argLicense, int argCryptoType, string argSecretKey, Stream argPublicCertificate)
        {
            throw LicenseRefused(argLicense);
        }

        private static CryptoException LicenseRefused(string argLicense)
        {
            return new CryptoException(ExceptionConstants.CRPTO_DECRYPTION_ERROR,
                "The licence cannot be verified: the AutoPass crypto library's licence keys are not available (" + argLicense + ")");
        }
    }
}
