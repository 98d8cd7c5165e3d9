/*
 * Holds one stored usage record of a license as a tamper-checked string of the form
 * capacity~peak~time~signature. The signature is computed by SignatureCalculator over the license
 * signature followed by the first three fields. One constructor verifies and parses such a string
 * read back from storage; the other validates new non-negative values and builds the string.
 * ToString returns that string, and the parsed numbers are exposed through a VUHTrackingInfo.
 */
using System;
using System.Text;
using com.hp.autopassn.common.message;
using com.hp.autopassn.services.logger;
using com.hp.autopassn.exception.core;

namespace com.hp.autopassn.core.vuh
{
    class VUHStoreElementValue
    {
        private static readonly String CLASS = typeof(VUHStoreElementValue).FullName;

        private static com.hp.autopassn.common.message.MessageImpl MESSAGES =
        com.hp.autopassn.common.message.MessageFactory.getMessageSource("Messages-vuh.resx");

        private static Logger LOG = Logger.getLogger(CLASS);

        private const char DELIMITER = '~';

        private const String DELIMITER_STR = "~";

        private String licenseSignature;

        private VUHTrackingInfo vuhInfo;

        /// <summary>
        /// The full signed string; set by either constructor and returned by ToString.
        /// </summary>
        private String strRep;

        public VUHTrackingInfo VUHTrackingInfo
        {
            get { return vuhInfo; }
        }

        public long AvailableCapacityLong
        {
            get { return vuhInfo.AvailableCapacityLong; }
        }

        public long PeakConsumptionLong
        {
            get { return vuhInfo.PeakConsumptionLong; }
        }

        public long TimeOfLastConsumption
        {
            get { return vuhInfo.TimeOfLastConsumption; }
        }

        /**
         * This constructor is used when the element has been retrived from the database.
         * Method parses the passed representation and intializes the object.
         * 
         * @param licSignature License signature
         * @param valueStr String representation of the value
         * @throws VUHStoreElementValueException
         */
        public VUHStoreElementValue(String licSignature, String valueStr)
        {
            // An empty string fails with code 15001 without any signature check; a null valueStr
            // throws from Equals before reaching either branch.
            if (!valueStr.Equals("") && checkSignature(licSignature, valueStr))
            {
                // signature is right. ok we can proceed to parsing
                licenseSignature = licSignature;
                strRep = valueStr;
                parse();
            }
            else
            {
                String message = MESSAGES.getFormattedMessage(
                        "exception.vuh.store.element.value.signature.check.failed",
                        licSignature, valueStr);
                LOG.error("VUHStoreElementValue", message);
                throw new VUHStoreElementValueException(15001, message);
            }
        }
      
        /// <summary>
        /// Splits at the last '~', so the signature is whatever follows it. Example: "100~20~5~X"
        /// gives tracking info "100~20~5" and signature "X", and it passes only if computeSignature
        /// over the license signature and "100~20~5" equals "X". A string with no '~' fails at
        /// once.
        /// </summary>
        private bool checkSignature(String licSignature, String value) {
		    int pos = value.LastIndexOf(DELIMITER);
            if (pos == -1)
            {
                return false;
            }

            String trackingInfo = value.Substring(0, pos);
            String signature = value.Substring(pos + 1);

            String calculatedSig = computeSignature(licSignature, trackingInfo);

            if (!calculatedSig.Equals(signature))
            {
                return false;
            }

            return true;
        }

        private void parse()
        {
            // Splitting the whole string, signature included, must give exactly four fields.
            // "100~20~5~X" gives four, while an extra or missing '~' fails with code 15002.
            String[] valueElems = strRep.Split(DELIMITER);
            if (valueElems.Length != 4)
            {
                String message = MESSAGES.getFormattedMessage(
                        "exception.vuh.store.element.value.corrupted", licenseSignature);
                LOG.error("VUHStoreElementValue.parse()", message);
                throw new VUHStoreElementValueException(15002, message);
            }

            long availableCapacity = 0;
            long peakConsumption = 0;
            long timeOfLastConsumption = 0;

            try
            {
                // Capacity and peak are parsed as Int64, matching the range accepted by the
                // constructor that builds new records.
                availableCapacity = Int64.Parse(valueElems[0]);
                // The fourth field, the signature, is not parsed. Int64.Parse accepts a leading
                // minus sign, so a correctly signed negative value passes here, unlike in the
                // validating constructor. A number beyond the Int64 range raises
                // OverflowException, which this catch does not handle.
                peakConsumption = Int64.Parse(valueElems[1]);
                timeOfLastConsumption = Int64.Parse(valueElems[2]);
            }
            catch (FormatException)
            {
                String message = MESSAGES.getFormattedMessage(
                        "exception.vuh.store.element.value.corrupted", licenseSignature);
                LOG.error("VUHStoreElementValue.parse()", message);
                throw new VUHStoreElementValueException(15002, message);
            }

            vuhInfo = new VUHTrackingInfo(availableCapacity, peakConsumption, timeOfLastConsumption);
        }

	    /**
	     * This Constructor is used to create a new instance of store element value when there is not such an object in the database.
	     * 
	     * @param licSignature Signature of the license that is used to calculate the signature for validating the value element afterwards
	     * @param availableCapacity Available Capacity as System.Int64
	     * @param peakConsumption Peak Consumption as System.Int64
	     * @param timeOfLastConsumption Time of last consumption
	     * @throws VUHStoreElementValueException
	     */
	    public VUHStoreElementValue(String licSignature, long availableCapacity, 
                long peakConsumption, long timeOfLastConsumption)
        {
            String msg;
            // Fields are checked in order and the first negative one decides the error code: 15003
            // for capacity, 15004 for peak, 15005 for time. Zero is allowed.
            if (availableCapacity < 0)
            {
                msg = MESSAGES.getFormattedMessage(
                        "exception.vuh.store.element.value.specified.available.capacity.negative",
                        availableCapacity, licSignature);
                LOG.error("VUHStoreElementValue", msg);
                throw new VUHStoreElementValueException(
                        15003, msg);
            }

            if (peakConsumption < 0)
            {
                msg = MESSAGES.getFormattedMessage(
                        "exception.vuh.store.element.value.specified.peak.consumption.negative",
                        peakConsumption, licSignature);
                LOG.error("VUHStoreElementValue", msg);
                throw new VUHStoreElementValueException(
                        15004, msg);
            }

            if (timeOfLastConsumption < 0)
            {
                msg = MESSAGES.getFormattedMessage(
                        "exception.vuh.store.element.value.specified.time.of.last.consumption.negative",
                        timeOfLastConsumption, licSignature);
                LOG.error("VUHStoreElementValue", msg);
                throw new VUHStoreElementValueException(
                        15005, msg);
            }

            this.licenseSignature = licSignature;
            vuhInfo = new VUHTrackingInfo(availableCapacity, peakConsumption,
                    timeOfLastConsumption);
            // Builds the signed string only after validation, in the same format the parsing
            // constructor expects.
            buildStrRepresentation();
        }

        /// <summary>
        /// Example: capacity 100, peak 20 and time 5 give "100~20~5". That string is signed with
        /// the license signature as prefix and then extended to "100~20~5~" followed by the
        /// signature.
        /// </summary>
        private void buildStrRepresentation()
        {
            String strCapacity = Convert.ToString(vuhInfo.AvailableCapacityLong);
            String strPeakConsumption = Convert.ToString(vuhInfo.PeakConsumptionLong);
            String strTimestamp = Convert.ToString(vuhInfo.TimeOfLastConsumption);

            StringBuilder sb = new StringBuilder(strCapacity);
            sb.Append(DELIMITER);
            sb.Append(strPeakConsumption);
            sb.Append(DELIMITER);
            sb.Append(strTimestamp);
            String signature = computeSignature(licenseSignature, sb.ToString());

            sb.Append(DELIMITER);
            sb.Append(signature);

            strRep = sb.ToString();
        }

        /// <summary>
        /// The license signature and the tracking string are joined with no separator before
        /// signing, so changing either one changes the signed input.
        /// </summary>
        private String computeSignature(String licSignature, String trackingInfoStr)
        {
            return com.hp.autopassn.common.util.SignatureCalculator.signature(
                    licSignature + trackingInfoStr);
        }

        public override String ToString()
        {
            return strRep;
        }
    }
}
