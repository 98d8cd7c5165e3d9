using System;
using System.Collections.Generic;
using System.Globalization;
using com.hp.autopassn.core.pdf.helper;

namespace com.hp.autopassn.core.pdf.loader
{
    /// <summary>
    /// This class is solely for backward compatibility, should not be used in the future.
    /// </summary>
    public interface ProductDefinitionLoader
    {
        /// <summary>
        /// Read-only view of a loaded product definition covering identity and version data,
        /// platform and locale lists, IO-prefixed settings, IPv4 and IPv6 filters, features,
        /// integer-keyed rules, commuter days and lock types. The properties expose values only,
        /// and getProductLock is the single member that takes input.
        /// </summary>
        float PdfCurrentVersion { get; }
        int PdfId { get; }
        Boolean PdfBundled { get; }
        Boolean ProductTypeOEM { get; }
        String ProductCode { get; }
        String ProductDescription { get; }
        /// <summary>
        /// Marked Obsolete, so compiling code that reads it gives a warning; ProductVersion is the
        /// string-typed replacement.
        /// </summary>
        [Obsolete("deprecated in 11.6.0 version, instead use ProductVersion.")]
        float ProductCurrentVersion { get; }
        String ProductVersion { get; }
        List<String> PlatformsSupported { get; }
        String BlSign { get; }
        String DefaultLanguageCode { get; }
        String DefaultCountryCode { get; }
        /// <summary>
        /// Locales come back as CultureInfo objects, while the default language and country are
        /// separate plain strings.
        /// </summary>
        List<CultureInfo> LocalesSupported { get; }
        List<String> NodeType { get; }
        Boolean ClusteringAllowed { get; }
        int OveragePercentage { get; }
        Boolean IOAllowed { get; }
        Boolean SubscriptionEnabled { get; }
        int IODuration { get; }
        Boolean IOFirstUse { get; }
        List<String> IOPasswords { get; }
        List<String> IOFeatures { get; }
        String IOImplicitFeature { get; }
        List<String> IOObsoleteFeatures { get; }
        List<String> IONotIOFeatures { get; }
        List<String> IPv4Filters { get; }
        List<String> IPv6Filters { get; }
        List<Feature> Features { get; }
        /// <summary>
        /// Rules groups lists of Rule objects under integer keys, so one key can hold several
        /// rules.
        /// </summary>
        Dictionary<int, List<Rule>> Rules { get; }
        int PdCommuterDays { get; }
        List<String> ServerLockType { get; }
        /// <summary>
        /// A property despite its method-style name.
        /// </summary>
        Boolean isEntitlementRequiredIndicator { get; }
        String SoftwareCreator { get; }
        String SoftwareLicensor { get; }
        int SoftwareId { get; }
        String TagCreator { get; }
        String ProductFamily { get; }
        String ProductFamilyVersion { get; }
        /// <summary>
        /// Kept as separate lists from NodeType and ServerLockType above.
        /// </summary>
        List<String> NodeTypeValidation { get; }
        List<string> ServerLockTypeValidation { get; }
        Boolean PostPaidModelAllowed { get; }
        /// <summary>
        /// Builds a ProductLock from the given list of node type strings.
        /// </summary>
        ProductLock getProductLock(List<String> argNodeTypes);
        int ReservationConfiguration { get; }
        bool ImplicitOperationsAllowed { get; }

    }
}
