/*
 * Converts VU tracking values (available capacity, peak consumption, time of last consumption) to
 * and from a signed text record of the form capacity~peak~time~signature, stored in a consumption
 * store cell. The loading constructor first checks the trailing signature against the license
 * signature and only then parses the three numbers into a VUDTrackingInfo. The creating
 * constructor rejects negative values, builds the text and appends a signature computed the same
 * way. Both paths leave strRep holding the stored form, which ToString returns, and vudInfo
 * holding the numbers that the properties read.
 */
using System;
using System.Text;

using com.hp.autopassn.common.message;
using com.hp.autopassn.common.util;
using com.hp.autopassn.exception.core;
using com.hp.autopassn.services.logger;


namespace com.hp.autopassn.core.vud
{
    /// <summary>
    /// value contained in a ConsumptionStore element/cell representing
    /// VU tracking information
    /// </summary>
    class VUDStoreElementValue
    {

        // class name
        private static readonly String CLASS = typeof(VUDStoreElementValue).FullName;

        // Message bundle
        private static MessageImpl MESSAGES = MessageFactory.getMessageSource("Messages-vud.resx");

        // Logger
        private static Logger LOG = Logger.getLogger(CLASS);

        /// <summary>
        /// Separates the three numeric fields and the trailing signature. checkSignature splits on
        /// the last occurrence and parse expects exactly four pieces, so neither a field nor the
        /// signature may contain this character.
        /// </summary>
        private const char DELIMITER = '~';

        private const String DELIMITER_STR = "~";

        // error codes
        private const int VUD_STORE_ELEMENT_VALUE_SIGNATURE_CHECK_FAILED_ERROR_CODE = 8007;

        private const int VUD_STORE_ELEMENT_VALUE_CORRUPTED_ERROR_CODE = 8008;

        private const int VUD_STORE_ELEMENT_VALUE_AVAILABLE_CAPACITY_NEGATIVE_ERROR_CODE = 8009;

        private const int VUD_STORE_ELEMENT_VALUE_PEAK_CONSUMPTION_NEGATIVE_ERROR_CODE = 8010;

        private const int VUD_STORE_ELEMENT_VALUE_TIME_OF_LAST_CONSUMPTION_NEGATIVE_ERROR_CODE = 8011;

        private String licenseSignature;

        private VUDTrackingInfo vudInfo;

        /// <summary>
        /// Holds the exact signed text, built or loaded. On the loading path it is the caller's
        /// string unchanged, so ToString gives it back as received.
        /// </summary>
        private String strRep;

        public VUDTrackingInfo VUDTrackingInfo
        {
            get
            {
                return vudInfo;
            }
        }

        /// <summary>
        /// These properties read through vudInfo, which each constructor sets before returning
        /// normally, so a constructed object never has it unassigned.
        /// </summary>
        public long AvailableCapacityLong
        {
            get
            {
                return vudInfo.AvailableCapacityLong;
            }
        }

        public long PeakConsumptionLong
        {
            get
            {
                return vudInfo.PeakConsumptionLong;
            }
        }

        public long TimeOfLastConsumption
        {
            get
            {
                return vudInfo.TimeOfLastConsumption;
            }
        }

        /// <summary>
        /// used when data is loaded from a persistent store
        /// </summary>
        /// <param name="licSignature">license signature for this UD licence type</param>
        /// <param name="valueStr">string representation of this VUDTracking element value</param>
        public VUDStoreElementValue(String licSignature, String valueStr)
        {
            // An empty value is rejected with the same signature-failure code as a mismatch,
            // before any splitting is tried.
            if (((valueStr.Equals(""))) || (!checkSignature(licSignature, valueStr)))
            {
                String msg = MESSAGES.getFormattedMessage("exception.vud.store.element.value.signature.check.failed", licSignature, valueStr);
                LOG.error("VUDStoreElementValue", msg);
                throw new VUDStoreElementValueException(VUD_STORE_ELEMENT_VALUE_SIGNATURE_CHECK_FAILED_ERROR_CODE, msg);
            }
            // Fields are set only after the signature check passes. parse reads strRep, so this
            // assignment must come before that call.
            licenseSignature = licSignature;
            strRep = valueStr;
            parse();
        }

        /// <summary>
        /// strip out signature and check
        /// </summary>
        private bool checkSignature(String licSignature, String value_Renamed)
        {
            // The signature is whatever follows the final delimiter. A value with no delimiter
            // cannot carry one and fails the check.
            int idx = value_Renamed.LastIndexOf(DELIMITER);
            if (idx == -1)
            {
                return false;
            }
            // For "100~40~5000~S" the delimiter index is 11, giving "100~40~5000" as the signed
            // text and "S" as the stored signature.
            String pureValueStr = value_Renamed.Substring(0, idx - 0);
            String userComputedSignature = value_Renamed.Substring(idx + 1);
            // The expected signature is recomputed from the license signature and the value text
            // exactly as buildStrRepresentation does. It is then compared with the stored one by
            // ordinal string equality.
            String systemComputedSignature = computeSignature(licSignature, pureValueStr);
            if (!systemComputedSignature.Equals(userComputedSignature))
            {
                return false;
            }
            return true;
        }

        private void parse()
        {
            char[] splchars = { DELIMITER };
            String[] parts = strRep.Split(splchars);
            // A checked record splits into three numbers plus the signature. parts[3] is not read
            // again because checkSignature already compared it.
            if (parts.Length != 4)
            {
                String msg = MESSAGES.getFormattedMessage("exception.vud.store.element.value.corrupted", licenseSignature);
                LOG.error("VUDStoreElementValue.parse()", msg);
                throw new VUDStoreElementValueException(VUD_STORE_ELEMENT_VALUE_CORRUPTED_ERROR_CODE, msg);
            }
            long intpart0 = 0;
            long intpart1 = 0;
            long longpart2 = 0L;
            try
            {
                // Capacity and peak are parsed as Int64, matching the range accepted by the
                // constructor that builds new records.
                intpart0 = Int64.Parse(parts[0]);
                intpart1 = Int64.Parse(parts[1]);
                longpart2 = Int64.Parse(parts[2]);
            }
            catch (FormatException)
            {
                // Non-numeric text in any of the three number fields is reported as corruption,
                // with the same code as a wrong field count.
                String msg = MESSAGES.getFormattedMessage("exception.vud.store.element.value.corrupted", licenseSignature);
                LOG.error("VUDStoreElementValue.parse()", msg);
                throw new VUDStoreElementValueException(VUD_STORE_ELEMENT_VALUE_CORRUPTED_ERROR_CODE, msg);
            }
            vudInfo = new VUDTrackingInfo(intpart0, intpart1, longpart2);
        }

        /// <summary>
        /// used when a new element/cell should be set into the consumption store
        /// </summary>
        public VUDStoreElementValue(String licSignature, long availableCapacity, long peakConsumption, long timeOfLastConsumption)
        {

            String msg;

            // Fields are checked in order: capacity, then peak, then time. The first negative one
            // throws with its own error code, so when several are negative only the earliest is
            // reported.
            if (availableCapacity < 0L)
            {
                msg = MESSAGES.getFormattedMessage("exception.vud.store.element.value.specified.available.capacity.negative", availableCapacity, licSignature);
                LOG.error("VUDStoreElementValue", msg);
                throw new VUDStoreElementValueException(VUD_STORE_ELEMENT_VALUE_AVAILABLE_CAPACITY_NEGATIVE_ERROR_CODE, msg);
            }
            if (peakConsumption < 0L)
            {
                msg = MESSAGES.getFormattedMessage("exception.vud.store.element.value.specified.peak.consumption.negative", peakConsumption, licSignature);
                LOG.error("VUDStoreElementValue", msg);
                throw new VUDStoreElementValueException(VUD_STORE_ELEMENT_VALUE_PEAK_CONSUMPTION_NEGATIVE_ERROR_CODE, msg);
            }
            if (timeOfLastConsumption < 0L)
            {
                msg = MESSAGES.getFormattedMessage("exception.vud.store.element.value.specified.time.of.last.consumption.negative", timeOfLastConsumption, licSignature);
                LOG.error("VUDStoreElementValue", msg);
                throw new VUDStoreElementValueException(VUD_STORE_ELEMENT_VALUE_TIME_OF_LAST_CONSUMPTION_NEGATIVE_ERROR_CODE, msg);
            }

            this.licenseSignature = licSignature;
            vudInfo = new VUDTrackingInfo(availableCapacity, peakConsumption, timeOfLastConsumption);
            // Runs last because it reads both vudInfo and licenseSignature. For 100, 40, 5000 it
            // produces "100~40~5000~" followed by the signature of the license signature joined
            // with "100~40~5000".
            this.buildStrRepresentation();
        }

        private void buildStrRepresentation()
        {
            String availableCapacityStr = System.Convert.ToString(vudInfo.AvailableCapacityLong);
            String peakConsumptionStr = System.Convert.ToString(vudInfo.PeakConsumptionLong);
            String timeOfLastConsumptionStr = System.Convert.ToString(vudInfo.TimeOfLastConsumption);

            StringBuilder temp = new StringBuilder(availableCapacityStr);
            temp.Append(DELIMITER);
            temp.Append(peakConsumptionStr);
            temp.Append(DELIMITER);
            temp.Append(timeOfLastConsumptionStr);

            // The signature covers only the three fields, because it is computed before the final
            // delimiter is appended. This matches the part that checkSignature strips off when
            // loading.
            String signatureStr = computeSignature(licenseSignature, temp.ToString());
            temp.Append(DELIMITER);
            temp.Append(signatureStr);

            strRep = temp.ToString();
        }

        private String computeSignature(String licSignature, String trackingInfoStr)
        {
            // License signature and tracking text are joined with no separator before being passed
            // to SignatureCalculator.
            return SignatureCalculator.signature(licSignature + trackingInfoStr);
        }

        /// <summary>
        /// Returns the signed form, which is the text the loading constructor expects together with
        /// the same license signature.
        /// </summary>
        public override String ToString()
        {
            return strRep;
        }
    }


    /// <summary>
    /// Represent VUD tracking information
    /// </summary>
    public class VUDTrackingInfo
    {
        public virtual long AvailableCapacityLong
        {
            get
            {
                return availableCapacity;
            }
            set
            {
                availableCapacity = value;
            }
        }
        public virtual long PeakConsumptionLong
        {
            get
            {
                return peakConsumption;
            }
            set
            {
                peakConsumption = value;
            }
        }
        public virtual long TimeOfLastConsumption
        {
            get
            {
                return timeOfLastConsumption;
            }
            set
            {
                timeOfLastConsumption = value;
            }
        }

        /// <summary>
        /// The constructor does not set this value, so it stays at zero until a caller assigns it.
        /// It reads and writes the public currentConsumption field.
        /// </summary>
        public virtual long CurrentConsumption
        {
            get
            {
                return currentConsumption;
            }
            set
            {
                currentConsumption = value;
            }
        }

        private long availableCapacity;

        private long peakConsumption;

        private long timeOfLastConsumption;

        public long currentConsumption;

        /// <summary>
        /// Stores the three values as given, with no range checks. The creating constructor of
        /// VUDStoreElementValue does the non-negative validation before calling this.
        /// </summary>
        public VUDTrackingInfo(long availableCapacity, long peakConsumption, long timeOfLastConsumption)
        {
            this.availableCapacity = availableCapacity;
            this.peakConsumption = peakConsumption;
            this.timeOfLastConsumption = timeOfLastConsumption;
        }
    }
}
