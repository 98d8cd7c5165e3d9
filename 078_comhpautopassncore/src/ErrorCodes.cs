/*
 * Declares integer error codes as constants and nothing else. Zero marks success, and the failure
 * codes sit in two runs.
 */
using System;

namespace com.hp.autopassn.core
{
    /// <summary>
    /// Error codes AutopassN reports in its exceptions and error details.
    /// </summary>
    public static class ErrorCodes
    {
        /// <summary>
        /// Only LICENSE_SUCCESS is zero. The other codes run from 5010 to 5015 and from 5020 to
        /// 5024, and 5016 to 5019 are not assigned here.
        /// </summary>
        public const int LICENSE_SUCCESS = 0;
        public const int INVALID_ARG = 5010;
        public const int LICENSE_PARAMETER_NULL = 5011;
        public const int LICENSE_FEATURE_ID_INVALID = 5012;
        public const int LICENSE_FEATURE_VERSION_INVALID = 5013;
        public const int LICENSE_FLOATING_FEATURE_NOT_PRESENT = 5014;
        public const int RESERVATION_POOL_NOT_FOUND = 5015;
        public const int EvaluateFailed = 5020;
        public const int PDFBuilderFailed = 5021;
        public const int ProductFeatureNotValid = 5022;
        public const int FeatureNotFoundInPdfile = 5023;
        public const int SecretKeyNotValidException = 5024;
    }
}
