/*
 * Defines the numeric result codes of licence operations as Int32 constants grouped by area:
 * general outcomes, feature checks (301 to 309, plus 500), and licence and token operations from
 * 555 to 575. Redundant-server states run from 576 to 584, followed by a few standalone codes. The
 * class has only constants, so codes are read as ResponseCode.NAME without an instance.
 */
using System;
using System.Xml.Serialization;
using System.Security.Cryptography;

using com.hp.autopassn.common.interfaces;

namespace com.hp.autopassn.common.interfaces
{
    /// <summary>
    /// Return codes of LIC Server. LIC Client 
    /// views this as defined here.  
    /// </summary>                                   
    public class ResponseCode
    {

        #region General    

        ////////////////////////////////////////////////////////////////////
        // Client View for server code - Response Code Start From 200
        ////////////////////////////////////////////////////////////////////

        public const Int32 SUCCESS = 200;

        /// <summary>
        /// FAILURE reuses HTTP's not-found number 404, just as SUCCESS above reuses HTTP's 200.
        /// </summary>
        public const Int32 FAILURE = 404;

        /// <summary>
        /// 0 lies outside every range used below, so it cannot be mistaken for any named result.
        /// </summary>
        public const Int32 UNKNOWN = 0;

        #endregion

        #region FeatureService

        /// <summary>
        /// Feature codes run from 301 to 309. 301 has the same value as
        /// ServerLicense.REMOTE_COMMUTER_LICENSE, so the two kinds of value are told apart only by
        /// the field they are read from.
        /// </summary>
        public const Int32 FEATURE_NOT_SUPPORTED = 301;

        public const Int32 FEATURE_NOT_CONCURRENT = 302;


        public const Int32 FEATURE_SUPPORTED_NO_LICENSE = 303;


        public const Int32 FEATURE_SUPPORTED_BUT_NO_LICENSE_TOKENS = 304;


        public const Int32 FEATURE_SUPPORTED_LICENSE_AVAILABLE_BLOCKED = 305;

        public const Int32 FEATURE_SUPPORTED_LICENSE_AVAILABLE_RESERVED_NO_CAPACITY = 306;

        /// <summary>
        /// Server to client. 
        /// </summary>
        public const Int32 FEATURE_FULLY_SUPPORTED_WITH_LICENSE = 307;


        public const Int32 FEATURE_NOT_ADDED = 308;


        public const Int32 FEATURE_BLOCKED = 309;


        /// <summary>
        /// Sits in the feature group but uses HTTP's 500 rather than a number in the 300s.
        /// </summary>
        public const Int32 INTERNAL_SERVER_ERROR = 500;

        #endregion

        #region License Service

        /// <summary>
        /// Server to Client 
        /// </summary>
        public const Int32 PD_FILE_NOT_FOUND = 555;

        /// <summary>
        /// Server to Client 
        /// </summary>
        public const Int32 LICENSE_CHECKSUM_FAILED = 556;

        /// <summary>
        /// Server to Client 
        /// </summary>
        public const Int32 REQUEST_IS_EMPTY = 557;

        /// <summary>
        /// Server to Client 
        /// </summary>
        public const Int32 CORE_LICENSE_ISSUE = 558;

        /// <summary>
        /// Token and check-in codes continue the licence-service sequence from 559 to 575 without
        /// gaps.
        /// </summary>
        public const Int32 TOKEN_GENERATION_FAILED = 559;

        public const Int32 NO_TOKEN_TO_CHECKIN = 560;

        public const Int32 TOKEN_CHECKIN_SUCCESS = 561;

        public const Int32 TOKEN_CHECKIN_FAILED = 562;

        public const Int32 TOKEN_ALREADY_CHECKED_IN = 563;

        public const Int32 PARENT_LICENSE_NOT_FOUND_TO_CHECKIN = 564;

        public const Int32 EXPLICIT_IMPLICIT_MAPPING_EXISTS = 565;

        public const Int32 NO_EXPLICIT_MAPPING_EXISTS = 566;

        public const Int32 NO_LICENSES_TO_CHECKIN = 567;

        public const Int32 FEATURE_NOT_FOUND = 568;

        public const Int32 LICENSE_TOKEN_BLOCKED = 569;

        public const Int32 LICENSE_TOKEN_REVOKED = 570;

        public const Int32 LICENSE_TOKEN_CHECKED_IN = 571;

        public const Int32 LICENSE_TOKEN_NOT_AVAILABLE_IN_STORE = 572;

        public const Int32 LICENSE_TOKEN_NOT_AVAILABLE_IN_DB = 573;

        public const Int32 NO_LICENSE_TOKEN_TO_RENEW = 574;

        public const Int32 LICENSE_RENEW_FAILED_IN_DB = 575;


        #endregion


        #region Redundant server mode

        /// <summary>
        /// Redundant-server codes carry on the same sequence from 576 to 584.
        /// </summary>
        public const Int32 SAME_LICENSE_PASSWORD_SHOULD_EXIST = 576;

        public const Int32 INACTIVE_SERVER = 577;

        public const Int32 ACTIVE_SERVER = 578;

        public const Int32 SUPPORTED_SERVER = 579;

        public const Int32 UN_SUPPORTED_SERVER = 580;

        public const Int32 VERSION_MISMATCH = 581;

        public const Int32 SERVER_CONFIGURED_FOR_OTHER_PRIMARY = 582;

        public const Int32 NOT_ABLE_TO_CONNECT_SERVER = 583;

        public const Int32 NOT_ABLE_TO_CHECKIN_AS_LICENSE_IS_LOCKED = 584;
        #endregion


        /// <summary>
        /// 585 lies outside any region but continues the same numbering.
        /// </summary>
        public const Int32 MODE_NOT_SUPPORTED = 585;

        #region Client Server Incompatible
        /// <summary>
        /// 586 is the highest code in the sequence that starts at 555.
        /// </summary>
        public const Int32 CLIENT_SERVER_INCOMPATIBLE = 586;
        #endregion

        #region FeatureUsage Exceptions
        /// <summary>
        /// 12012 lies far outside every other range in this class.
        /// </summary>
        public const Int32 FEATURE_USAGE_PD_FILE_NOT_FOUND = 12012;
        #endregion

        #region Response headers
        /// <summary>
        /// 400 and 401 match the numbers of the HTTP Bad Request and Unauthorized statuses.
        /// </summary>
        public const Int32 BAD_REQUEST = 400;
        public const Int32 HTTP_STATUS_CODE_UNAUTHORIZED_ACCESS = 401;
        #endregion



    }

}
