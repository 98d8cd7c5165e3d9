/*
 * Holds a consumable's remaining capacity and last-consumption time as one signed string of the
 * form "capacity~time~signature". The signature is computed over the license signature joined
 * directly to "capacity~time". One constructor checks a stored string's signature and then parses
 * the numbers out of it. The other constructor validates the numbers and builds the signed string
 * from them. ToString exposes that string. Each failure is logged and then raised as
 * ConsumableStoreElementValueException with code 8007, 8008, 8009 or 8011.
 */
using System;
using System.Text;
using com.hp.autopassn.common.message;
using com.hp.autopassn.common.util;
using com.hp.autopassn.exception.core;
using com.hp.autopassn.services.logger;

namespace com.hp.autopassn.core.consumable
{
    internal class ConsumableStoreElementValue
    {
        private const char DELIMITER = '~';
        private const string DELIMITER_STR = "~";
        private static readonly string CLASS = typeof (ConsumableStoreElementValue).FullName;
        private static MessageImpl MESSAGES = MessageFactory.getMessageSource();
        private static Logger LOG = Logger.getLogger(CLASS);

        private String licenseSignature;
        private long availableCapacity;
        private long timeOfLastConsumption;

        /// <summary>
        /// Holds the full signed form produced or accepted by a constructor, and is what ToString
        /// returns.
        /// </summary>
        private String strRep;

        /// <summary>
        /// An empty string fails with 8007 before checkSignature runs. A string with a matching
        /// signature but unparsable fields still fails later in parse with 8008.
        /// </summary>
        public ConsumableStoreElementValue(String licSignature, String valueStr)
        {
            if (valueStr.Equals("") || !checkSignature(licSignature, valueStr))
            {
                string msg = MESSAGES.getFormattedMessage(
                    "exception.consumable.store.element.value.signature.check.failed", licSignature, valueStr);
                LOG.error("ConsumableStoreElementValue", msg);
                throw new ConsumableStoreElementValueException(8007, msg);
            }
            licenseSignature = licSignature;
            strRep = valueStr;

            // Runs only after the signature matched, so the numbers it reads have been signed
            // under this license signature.
            parse();
        }

        /// <summary>
        /// Zero is accepted for both values; only negatives are rejected, with 8009 for capacity
        /// and 8011 for time.
        /// </summary>
        public ConsumableStoreElementValue(String licSignature, long availableCapacity, long timeOfLastConsumption)
        {
            if (availableCapacity < 0)
            {
                string msg = MESSAGES.getFormattedMessage(
                    "exception.consumable.store.element.value.specified.available.capacity.negative",
                    availableCapacity, licSignature);
                LOG.error("ConsumableStoreElementValue", msg);
                throw new ConsumableStoreElementValueException(8009, msg);
            }
            if (timeOfLastConsumption < 0)
            {
                string msg = MESSAGES.getFormattedMessage(
                    "exception.consumable.store.element.value.specified.time.of.last.consumption.negative",
                    timeOfLastConsumption, licSignature);
                LOG.error("ConsumableStoreElementValue", msg);
                throw new ConsumableStoreElementValueException(8011, msg);
            }

            licenseSignature = licSignature;
            this.availableCapacity = availableCapacity;
            this.timeOfLastConsumption = timeOfLastConsumption;

            // For example, capacity 100 and time 5 give "100~5~" followed by the signature of
            // licSignature + "100~5".
            buildStrRepresentation();
        }

        public long AvailableCapacity { get { return availableCapacity; } }

        public long TimeOfLastConsumption { get { return timeOfLastConsumption; } }

        private bool checkSignature(String licSignature, String value)
        {
            // LastIndexOf keeps the inner delimiter in the content, so "100~5~S" splits into
            // content "100~5" and signature "S". A string with no delimiter is rejected.
            int idx = value.LastIndexOf(DELIMITER);
            if (idx == -1)
            {
                return false;
            }
            String content = value.Substring(0, idx);
            String signature = value.Substring(idx + 1);
            String expectedSignature = computeSignature(licSignature, content);
            if (!expectedSignature.Equals(signature))
            {
                return false;
            }
            return true;
        }

        private void buildStrRepresentation()
        {
            String strAvailableCapacity = Convert.ToString(availableCapacity);
            String strTimeOfLastConsumption = Convert.ToString(timeOfLastConsumption);

            var builder = new StringBuilder(strAvailableCapacity);
            builder.Append(DELIMITER);
            builder.Append(strTimeOfLastConsumption);

            String signature = computeSignature(licenseSignature, builder.ToString());

            builder.Append(DELIMITER);
            builder.Append(signature);
            strRep = builder.ToString();
        }

        private String computeSignature(String licSignature, String trackingInfoStr)
        {
            // The license signature and the tracking text are concatenated with no separator
            // before signing.
            return SignatureCalculator.signature(licSignature + trackingInfoStr);
        }

        private void parse()
        {
            // Split counts every delimiter, so only exactly three parts pass: "100~5~S" yields
            // three, while an extra "~" anywhere yields four and fails with 8008.
            String[] strArr = strRep.Split(new[] { DELIMITER });
            if (strArr.Length != 3)
            {
                string msg = MESSAGES.getFormattedMessage(
                    "exception.consumable.store.element.value.corrupted", licenseSignature);
                LOG.error("ConsumableStoreElementValue.parse()", msg);
                throw new ConsumableStoreElementValueException(8008, msg);
            }

            try
            {
                // A non-numeric field raises FormatException, which is mapped to the same
                // corrupted-value code 8008.
                availableCapacity = long.Parse(strArr[0]);
                timeOfLastConsumption = long.Parse(strArr[1]);
            }
            catch (FormatException)
            {
                string msg = MESSAGES.getFormattedMessage(
                    "exception.consumable.store.element.value.corrupted", licenseSignature);
                LOG.error("ConsumableStoreElementValue.parse()", msg);
                throw new ConsumableStoreElementValueException(8008, msg);
            }
        }

        /// <summary>
        /// Returns the signed string, which is the form the string constructor accepts back.
        /// </summary>
        public override String ToString()
        {
            return strRep;
        }
    }
}
