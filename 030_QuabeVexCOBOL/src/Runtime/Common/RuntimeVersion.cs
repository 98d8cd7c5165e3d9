namespace QuabeVex.COBOL.Runtime.Common
{
    /// <summary>
    /// RuntimeVersion represents the values of the QuabeVex.COBOL.Runtime
    /// assembly version.
    /// </summary>
    public class RuntimeVersion
    {
        /// <summary>
        /// With the values here the documented formula gives 5 * 1024 + 9 * 64 = 5120 + 576 = 5696.
        /// </summary>
        internal const int RTS_PRODUCT = 5;
        /// <summary>
        /// Returns the RTS version. When calculating the RTS
        /// version, the following formula is used:
        ///  build_number = RTS_PRODUCT * 1024 + RTS_VERSION * 64,
        /// where RTS_PRODACT and RTS_VERSION are specified here.
        /// </summary>
        public const int RTS_VERSION = 9;
        /// <summary>
        /// Returns the RTS_RELEASE.
        /// </summary>
        public const int RTS_RELEASE = 0;
        /// <summary>
        /// Returns the RTS_REVISION.
        /// </summary>
        public const int RTS_REVISION = 0;

        internal const int RTS_PRODUCT_SP = 0;
        internal const int RTS_FIXPACK = 0;

        /// <summary>
        /// Internal strings; other runtime code reads them, so change their text only with that in
        /// mind.
        /// </summary>
        internal const string RTS_COPYRIGHT = "(C) Copyright 1984-2024 QuabeVex or one of its affiliates.";
        internal const string RTS_REGISTRY = @"SOFTWARE\QuabeVex\Visual COBOL";
    }
}
