/*
 * Checks arguments and throws AutopassNException after logging an error under the caller's method
 * name. Each check looks up a message by key from the shared message source and fills it with the
 * offending value or a parameter label. It then logs that text and throws with a numeric code:
 * 7066 for a feature id, 7067 for a feature version and -20013 for a missing string.
 * validateNamedUserDetails walks a list of named user licenses and reuses the string check for
 * every field, so the first failing field ends validation with its exception.
 */
namespace com.hp.autopassn.core.util {

    using com.hp.autopassn.common.message;
    using com.hp.autopassn.exception;
    using com.hp.autopassn.ls.ws;
    using com.hp.autopassn.services.logger;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;

    public class Validator {

        private static readonly Assembly PACKAGE = typeof(AutopassN).Assembly;

        /// <summary>
        /// The logger is named after AutopassN's full type name, not after this class.
        /// </summary>
        private static readonly string CLASS = typeof(AutopassN).FullName;

        private static MessageImpl MESSAGES = MessageFactory.getMessageSource();

        private static Logger LOG = Logger.getLogger(CLASS);

        /// <summary>
        /// Zero and negative ids fail, so 1 is the smallest accepted id.
        /// </summary>
        public static void validateFeatureId(String methodName, int featureId) {
            if (featureId <= 0 ) {
                String longMessage = MESSAGES.getFormattedMessage("info.featureid.invalid", featureId);
                LOG.error(methodName, longMessage);
                throw new AutopassNException(7066, longMessage);
            }
        }

        /// <summary>
        /// Null, empty and whitespace-only versions all fail; featureId is only used to fill in the
        /// message.
        /// </summary>
        public static void validateFeatureVersion(String methodName, int featureId, string featureVersion) {
            if (String.IsNullOrWhiteSpace(featureVersion)) {
                String longMessage = MESSAGES.getFormattedMessage("info.featureversion.invalid.featureid", featureId);
                LOG.error(methodName, longMessage);
                throw new AutopassNException(7067, longMessage);
            }
        }

        /// <summary>
        /// The id is checked first, so with id 0 and a blank version the caller gets 7066, not
        /// 7067.
        /// </summary>
        public static void validateFeatureIdAndVersion(String methodName, int featureId, string featureVersion) {
            if (featureId <= 0) {
                String longMessage = MESSAGES.getFormattedMessage("info.featureid.invalid", featureId);
                LOG.error(methodName, longMessage);
                throw new AutopassNException(7066, longMessage);
            }
            if (String.IsNullOrWhiteSpace(featureVersion)) {
                String longMessage = MESSAGES.getFormattedMessage("info.featureversion.invalid.featureid", featureId);
                LOG.error(methodName, longMessage);
                throw new AutopassNException(7067, longMessage);
            }
        }

        /// <summary>
        /// Whitespace-only strings such as "  " also fail here, because IsNullOrWhiteSpace is used.
        /// </summary>
        public static void validateStringNullOrEmpty(String methodName, String parameterName, string value) {
            if (String.IsNullOrWhiteSpace(value)) {
                String longMessage = MESSAGES.getFormattedMessage("exception.null.or.empty.argument", parameterName);
                LOG.error(methodName, longMessage);
                throw new AutopassNException(-20013, longMessage);
            }
        }

        public static void validateNamedUserDetails(String methodName, List<NamedUserLicense> namedUserLicenseList, String action) {
            // The action match ignores case, so "update" or "UPDATE" also requires each named
            // user's old value.
            bool isUpdate = action.Equals("Update", StringComparison.OrdinalIgnoreCase);
            foreach (NamedUserLicense namedUserLicense in namedUserLicenseList) {
                validateStringNullOrEmpty(methodName, "License Id", namedUserLicense.licenseID);
                validateStringNullOrEmpty(methodName, "Feature Id", namedUserLicense.featureID);
                validateStringNullOrEmpty(methodName, "Feature Version", namedUserLicense.featureVersion);
                var namedUsers = namedUserLicense.namedUsers;
                // An empty named user list is rejected with the same code as a blank field,
                // labelled "Named users".
                if (namedUsers.Any()) {
                    foreach (NamedUserLicenseNamedUsers namedUser in namedUsers) {
                        validateStringNullOrEmpty(methodName, "Named user value", namedUser.value);
                        if (isUpdate) {
                            validateStringNullOrEmpty(methodName, "Named user old value", namedUser.oldValue);
                        }
                    }
                }
                else {
                    String longMessage = MESSAGES.getFormattedMessage("exception.null.or.empty.argument", "Named users");
                    LOG.error(methodName, longMessage);
                    throw new AutopassNException(-20013, longMessage);
                }
            }
        }
    }
}
