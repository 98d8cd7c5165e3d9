/*
 * Turns a product-definition file into a ProductDefinition in fixed steps. First the mode is
 * checked, and only Text is accepted. Then the whole file is read, trimmed and decrypted by
 * HPCrypto under the crypto type name given to the constructor. The plain text is split into
 * key=value entries, which TextProductDefinitionLoader interprets. build then copies the loader's
 * results onto a new ProductDefinition. Each stage that fails throws its own exception type with
 * its own code: mode 5905, read 5903, decryption 5904.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using com.hp.autopassn.common.message;
using com.hp.autopassn.common.util;
using com.hp.autopassn.core.pdf.loader;
using com.hp.autopassn.exception.crypto;
using com.hp.autopassn.exception.pdf;
using com.hp.autopassn.services.crypto;
using com.hp.autopassn.services.logger;

namespace com.hp.autopassn.core.pdf.builder
{
    /// <summary>
    /// Builds a ProductDefinition from a product-definition file: the file is read, decrypted and
    /// verified with the crypto library under its crypto type, split into its "key=value" entries
    /// and loaded by the loader of its mode (Text).
    /// </summary>
    public class ProductDefinitionBuilder
    {
        private static readonly string CLASS = typeof(ProductDefinitionBuilder).FullName;
        private static readonly Logger LOG = Logger.getLogger(CLASS);
        /// <summary>
        /// Logger and message source are static, so every builder shares them.
        /// </summary>
        private static readonly MessageImpl MESSAGES = MessageFactory.getMessageSource();

        /// <summary>Error codes: the file cannot be read, it does not decrypt and verify, its mode is not supported.</summary>
        public const int PDF_READ_ERROR = 5903;
        public const int PDF_DECRYPT_ERROR = 5904;
        public const int PDF_MODE_ERROR = 5905;

        private readonly string m_mode;
        private readonly string m_path;
        private readonly string m_cryptoTypeName;

        public ProductDefinitionBuilder(string argMode, string argPath, string argCryptoTypeName)
        {
            m_mode = argMode;
            m_path = argPath;
            m_cryptoTypeName = argCryptoTypeName;
        }

        /// <summary>The AutoPass crypto type the group is configured with (autopassn.enable.crypto.type).</summary>
        public int CryptoType { get; set; }

        public ProductDefinition buildProductDefintion()
        {
            // The mode must equal the enum name "Text" ignoring case, so "text" or "TEXT" pass; a
            // null or other mode fails before the file is touched, and the message names the mode.
            if (!ProductDefinitionConstants.ProductDefinitionMode.Text.ToString().Equals(m_mode, StringComparison.OrdinalIgnoreCase))
            {
                throw new ProductDefinitionConstructException(PDF_MODE_ERROR, MESSAGES.getFormattedMessage("exception.pdf.builder.failed", m_mode));
            }
            string content;
            try
            {
                // FileNotFoundException and DirectoryNotFoundException derive from IOException, so
                // a missing file becomes PDF_READ_ERROR; a read error's message carries only the
                // system text, not the path.
                content = File.ReadAllText(m_path);
            }
            catch (IOException e)
            {
                throw new ProductDefinitionReadException(PDF_READ_ERROR, MESSAGES.getFormattedMessage("exception.pdf.builder.failed", e.Message));
            }
            catch (UnauthorizedAccessException e)
            {
                throw new ProductDefinitionReadException(PDF_READ_ERROR, MESSAGES.getFormattedMessage("exception.pdf.builder.failed", e.Message));
            }
            string text;
            try
            {
                // Trimming drops a trailing newline or surrounding spaces, which would otherwise
                // be passed to the decryption as part of the encrypted text.
                text = HPCrypto.decryptString(content.Trim(), m_cryptoTypeName);
            }
            catch (CryptoException e)
            {
                // The crypto library's own message is logged at debug and embedded in the
                // decryption error; the CryptoException itself is not attached.
                string reason = e.AutopassNErrorDetails.CustomMessage;
                LOG.debug("buildProductDefintion", reason);
                throw new ProductDefinitionDecryptException(PDF_DECRYPT_ERROR, MESSAGES.getFormattedMessage("exception.pdf.decryption.failed", reason));
            }
            return build(new TextProductDefinitionLoader(parse(text)));
        }

        /// <summary>The "key=value" entries of the product-definition text; blank lines and '#' comments are skipped.</summary>
        private static Dictionary<string, string> parse(string argText)
        {
            Dictionary<string, string> entries = new Dictionary<string, string>();
            // Splitting on both CR and LF and dropping empty pieces handles CRLF and LF files
            // alike without producing blank entries.
            foreach (string rawLine in argText.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string line = rawLine.Trim();
                int index = line.IndexOf('=');
                // Whitespace-only lines trim to empty and are skipped, indented '#' lines count as
                // comments, and index <= 0 skips lines with no '=' or an empty key such as "=x".
                if (line.Length == 0 || line[0] == '#' || index <= 0)
                {
                    continue;
                }
                // Only the first '=' splits, so "a = b=c" gives key "a" and value "b=c"; a
                // repeated key keeps its last value.
                entries[line.Substring(0, index).Trim()] = line.Substring(index + 1).Trim();
            }
            return entries;
        }

        private static ProductDefinition build(TextProductDefinitionLoader argLoader)
        {
            // Every value comes from the loader; this method makes no decisions of its own.
            ProductDefinition pd = new ProductDefinition();
            pd.PdfId = argLoader.PdfId;
            pd.PdfCurrentVersion = argLoader.PdfCurrentVersion;
            pd.PdfBundled = argLoader.PdfBundled;
            pd.ProductTypeOEM = argLoader.ProductTypeOEM;
            pd.ProductCode = argLoader.ProductCode;
            pd.ProductDescription = argLoader.ProductDescription;
            pd.ProductVersion = argLoader.ProductVersion;
            pd.ProductFamily = argLoader.ProductFamily;
            pd.ProductFamilyVersion = argLoader.ProductFamilyVersion;
            pd.PlatformsSupported = argLoader.PlatformsSupported;
            pd.BlSign = argLoader.BlSign;
            pd.DefaultLanguageCode = argLoader.DefaultLanguageCode;
            pd.DefaultCountryCode = argLoader.DefaultCountryCode;
            pd.LocalesSupported = argLoader.LocalesSupported;
            pd.NodeType = argLoader.NodeType;
            pd.NodeTypeValidation = argLoader.NodeTypeValidation;
            pd.ServerLockType = argLoader.ServerLockType;
            pd.ServerLockTypeValidation = argLoader.ServerLockTypeValidation;
            pd.ClusteringAllowed = argLoader.ClusteringAllowed;
            pd.OveragePercentage = argLoader.OveragePercentage;
            pd.PostPaidModelAllowed = argLoader.PostPaidModelAllowed;
            pd.IOAllowed = argLoader.IOAllowed;
            pd.SubscriptionEnabled = argLoader.SubscriptionEnabled;
            pd.IODuration = argLoader.IODuration;
            pd.IOFirstUse = argLoader.IOFirstUse;
            pd.IOPasswords = argLoader.IOPasswords;
            pd.IOFeatures = argLoader.IOFeatures;
            pd.IOImplicitFeature = argLoader.IOImplicitFeature;
            pd.IOObsoleteFeatures = argLoader.IOObsoleteFeatures;
            pd.IONotIOFeatures = argLoader.IONotIOFeatures;
            pd.Ipv4Filters = argLoader.IPv4Filters;
            pd.Ipv6Filters = argLoader.IPv6Filters;
            pd.Features = argLoader.Features;
            pd.Rules = argLoader.Rules;
            // Some properties have different names on the two sides, for example PdCommuterDays
            // feeds CommuterNoDaysPerPDF and IPv4Filters feeds Ipv4Filters, so renaming one side
            // needs care.
            pd.CommuterNoDaysPerPDF = argLoader.PdCommuterDays;
            pd.ConcurrentExpiryTime = argLoader.ConcurrentExpiryTime;
            pd.EntitlementRerquiredIndicator = argLoader.isEntitlementRequiredIndicator;
            pd.SoftwareCreator = argLoader.SoftwareCreator;
            pd.SoftwareLicensor = argLoader.SoftwareLicensor;
            pd.SoftwareId = argLoader.SoftwareId;
            pd.TagCreator = argLoader.TagCreator;
            pd.QuestionIds = argLoader.getQuestionIds();
            pd.UniqueProductIdentifier = argLoader.getUniqueProductIdentifier();
            pd.ReservationConfiguration = argLoader.ReservationConfiguration;
            pd.ImplicitOperationsAllowed = argLoader.ImplicitOperationsAllowed;
            // The three cloud lock-type lists go through setter methods rather than properties.
            pd.setCloudBYOLLockTypes(argLoader.getCloudBYOLLockTypes());
            pd.setCloudPredfinedLockTypes(argLoader.getCloudPredfinedLockTypes());
            pd.setCloudSaaSLockTypes(argLoader.getCloudSaaSLockTypes());
            return pd;
        }
    }
}
