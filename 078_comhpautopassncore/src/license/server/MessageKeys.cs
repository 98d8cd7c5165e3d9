/*
 * Gives the floating licence handler's message keys as constants, so callers pass a name rather
 * than a string literal. Each value must match its key in the message source character for
 * character, spelling and case included, or that message will not be found.
 */
using System;

namespace com.hp.autopassn.core.license.server
{
    /// <summary>
    /// Keys of the messages the floating licence handler reports (the message key is the name with dots).
    /// </summary>
    public static class MessageKeys
    {
        /// <summary>
        /// The error keys come first, then the exception keys.
        /// </summary>
        public const string error_license_locked = "error.license.locked";
        public const string error_license_not_available = "error.license.not.available";
        public const string exception_feature_not_floating_or_seat = "exception.feature.not.floating.or.seat";
        public const string exception_invalid_feature_details = "exception.invalid.feature.details";
        /// <summary>
        /// The info keys keep the capital letters of the key text in their constant names.
        /// </summary>
        public const string info_Could_not_process_Request_response_null = "info.Could.not.process.Request.response.null";
        public const string info_Creating_callable_object_sending_request_url = "info.Creating.callable.object.sending.request.url";
        public const string info_Feature_cant_renewed = "info.Feature.cant.renewed";
        public const string info_Licenses_not_found_checkin = "info.Licenses.not.found.checkin";
        public const string info_Licenses_not_found_checkin_feature = "info.Licenses.not.found.checkin.feature";
        public const string info_Mapping_explicit_feature_exists_Feature_cant_checkedin = "info.Mapping.explicit.feature.exists.Feature.cant.checkedin";
        public const string info_concurrent_license_exists_Feature_cant_renewed = "info.concurrent.license.exists.Feature.cant.renewed";
        public const string info_conncurrent_license_does_not_exists_to_renew = "info.conncurrent.license.does.not.exists.to.renew";
        public const string info_different_license_type_found = "info.different.license.type.found";
        public const string info_license_cant_be_renewed = "info.license.cant.be.renewed";
        /// <summary>
        /// The constant copies the key's spelling exactly, since the name must stay the key with
        /// underscores.
        /// </summary>
        public const string info_ls_not_configured_autodiscover_dissabled = "info.ls.not.configured.autodiscover.dissabled";
        public const string info_request_processed = "info.request.processed";
        /// <summary>
        /// The keys without a category prefix come last.
        /// </summary>
        public const string no_issued_licenses = "no.issued.licenses";
        public const string no_issued_licenses_product = "no.issued.licenses.product";
    }
}
