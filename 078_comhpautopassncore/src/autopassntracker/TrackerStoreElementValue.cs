using System;
using System.Text;
using com.hp.autopassn.exception.core;
using com.hp.autopassn.common.message;
using com.hp.autopassn.services.logger;

namespace com.hp.autopassn.core.autopassntracker
{
    /// <summary>
    /// This class holds a tracker instance
    /// of the tracker store element
    /// and provides various accessors
    /// for retrieving tracking info
    /// (CurrentConsumption info, available capacity,...)
    /// To store and retrieve a tracker store element
    /// from the tracker store,
    /// a string representation of the tracking information
    /// is input and output from the tracker store.
    /// </summary>
    internal class TrackerStoreElementValue
	{
		/// <summary>
		/// The tilde separates the fields of the stored record and also splits off the trailing
		/// signature, so no field value may contain it.
		/// </summary>
		private const char DELIMITER = '~';
		private const string DELIMITER_STR = "~";

		/// <summary>
		/// Class name for logging purpose
		/// </summary>
        private static readonly string CLASS = typeof(TrackerStoreElementValue).FullName;

		/// <summary>
		/// Message(s)
		/// </summary>
		private static com.hp.autopassn.common.message.MessageImpl MESSAGES = com.hp.autopassn.common.message.MessageFactory.getMessageSource();

		/// <summary>
		/// Logger instance for this class
		/// </summary>
        private static readonly Logger LOG = Logger.getLogger(CLASS);

		/// <summary>
		/// Signature of the license file
		/// </summary>
		private string licenseSignature;

		/// <summary>
		/// The current available capacity
		/// </summary>
		private long availableCapacity;

        /// <summary>
		/// Time of last consumption
		/// </summary>
		private long timeOfLastConsumption;

		/// <summary>
		/// string representation of this instance
		/// </summary>
		private string strRep;

		/// <summary>
		/// Third field of the stored record; it is kept as an opaque string and written back
		/// unchanged.
		/// </summary>
		private string mapBetweenImplAndCapacity;

		/// <summary>
		/// Encapsulated tracker info in a friend class
		/// </summary>
		private TrackerTrackingInfo trackerInfo;

		/// <summary>
		/// Constructor  
		/// used to create a instance of this class
		/// from a string representation
		/// obtained from a tracker store element                              
		/// </summary>
		/// <param name="licSignature">Signature of the license file</param>
		/// <param name="valueStr">String value of the tracker value record</param>
		/// <exception cref="VUDStoreElementValueException">If the specified string is corrupted</exception>
		public TrackerStoreElementValue(string licSignature, string valueStr)
		{
			// An empty record or one whose trailing signature does not match is rejected before
			// any field is parsed, so a tampered record never produces tracking info.
			if (valueStr.Equals("") || !checkSignature(licSignature, valueStr))
			{
				string detailMsg = MESSAGES.getFormattedMessage("exception.tracker.store.element.value.signature.check.failed", licSignature, valueStr);
				LOG.error(CLASS + "." + System.Reflection.MethodBase.GetCurrentMethod().Name, detailMsg);
				throw new VUDStoreElementValueException(8007, detailMsg);
			}

			// The signature must be assigned before parse(), because parse() uses it in its
			// corruption message.
			licenseSignature = licSignature;
			strRep = valueStr;
			// Only this path builds trackerInfo; the other constructor leaves it unset.
			parse();
		}


		/// <summary>
		/// Constructor  
		/// used to create a instance of this class
		/// with the specified tracking information
		/// and license signature              
		/// </summary>
		/// <param name="licSignature">Signature of the license file</param>
		/// <param name="availableCapacity">The current available capacity</param>
		/// <param name="peakConsumption">Out of date (should not be used)</param>
		/// <param name="timeOfLastConsumption">Time of last consumption</param>
		/// <param name="mapBetweenImplAndCapacity">Out of date (should not be used)</param>
		/// <exception cref="VUDStoreElementValueException">If <code>availableCapacity</code>
		/// or<code>timeOfLastConsumption</code> is negative</exception>
		public TrackerStoreElementValue(string licSignature, long availableCapacity, long peakConsumption, long timeOfLastConsumption, string mapBetweenImplAndCapacity)
		{

			//check arguments' validity
			string detailMsg;
			// Negative values are refused here so that a signed record can never carry them.
			if (availableCapacity < 0)
			{
				detailMsg = MESSAGES.getFormattedMessage("exception.tracker.store.element.value.specified.available.capacity.negative", availableCapacity, licSignature);
				LOG.error(CLASS + "." + System.Reflection.MethodBase.GetCurrentMethod().Name, detailMsg);
				throw new VUDStoreElementValueException(8009, detailMsg);
			}
			// Same rule for the time of last consumption: zero is allowed, negative is not.
			if (timeOfLastConsumption < 0)
			{
				detailMsg = MESSAGES.getFormattedMessage("exception.tracker.store.element.value.specified.time.of.last.consumption.negative", timeOfLastConsumption, licSignature);
				LOG.error(CLASS + "." + System.Reflection.MethodBase.GetCurrentMethod().Name, detailMsg);
				throw new VUDStoreElementValueException(8011, detailMsg);
			}

			//initialize instance variables
			licenseSignature = licSignature;
			// The peakConsumption argument is never stored or written to the record.
			this.availableCapacity = availableCapacity;

          
			this.timeOfLastConsumption = timeOfLastConsumption;
            //Assign mapBetweenImplAndCapacity
            //whenever a default capacity record is stored mapBetweenImplAndCapacity is empty
            //i.e, the length = 0
            //else mapBetweenImplAndCapacity is the same as the existing one
            this.mapBetweenImplAndCapacity    = mapBetweenImplAndCapacity;
           
			//prepare string representation
			buildStrRepresentation();
		}

		/// <summary>
		/// Checks the signature of the specified string representation
		/// </summary>
		/// <param name="licSignature">Signature of the license file</param>
		/// <param name="value">The value under the suspiction</param>
		/// <returns><code>true</code> if the signature is verified, otherwise <code>false</code></returns>
		private bool checkSignature(string licSignature, string value)
		{
			// The signature is everything after the last tilde, so earlier tildes stay part of the
			// signed text. For example, in "5~1200~map~SIG" the signed text is "5~1200~map".
			int delimiterPos = value.LastIndexOf(DELIMITER);
			if (delimiterPos == - 1)
			{
				return false;
			}
			// These bytes must match exactly the text that buildStrRepresentation signs, or every
			// stored record fails the check.
			string trackingInfoStr = value.Substring(0, delimiterPos);
			string signature = value.Substring(delimiterPos + 1);
			// The signature is recomputed from the license signature and the tracking text, so the
			// same text under another license does not verify.
			string signature2 = computeSignature(licSignature, trackingInfoStr);

			if (!signature2.Equals(signature))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Parses the string representation and obtain the tracking info
		/// </summary>
		/// <exception cref="VUDStoreElementValueException">If the string 
		/// representation is corrupted</exception>
		private void parse()
		{
			// A valid record has exactly four fields: capacity, time of last consumption, map and
			// signature. A tilde inside the map would add a field and be treated as corruption.
			string[] tokens = strRep.Split(DELIMITER);
			string detailMsg;
			// A wrong field count is reported as corruption with the same code as a non-numeric
			// field.
			if (tokens.Length != 4)
			{
				detailMsg = MESSAGES.getFormattedMessage("exception.tracker.store.element.value.corrupted", licenseSignature);
				LOG.error(CLASS + "." + System.Reflection.MethodBase.GetCurrentMethod().Name, detailMsg);
				throw new VUDStoreElementValueException(8086, detailMsg);
			}

			try
			{
				// Convert.ToInt64 throws FormatException on non-numeric text, and that is mapped
				// to the corruption exception below. Overflow raises OverflowException, which is
				// not caught here.
				availableCapacity = System.Convert.ToInt64(tokens[0]);
				timeOfLastConsumption = System.Convert.ToInt64(tokens[1]);
				mapBetweenImplAndCapacity = tokens[2];

			}
			catch (FormatException)
			{
				detailMsg = MESSAGES.getFormattedMessage("exception.tracker.store.element.value.corrupted", licenseSignature);
				LOG.error(CLASS + "." + System.Reflection.MethodBase.GetCurrentMethod().Name, detailMsg);
				throw new VUDStoreElementValueException(8086, detailMsg);
			}

			// The capacity and time from the record are copied into trackerInfo, which the public
			// getters read.
			trackerInfo = new TrackerTrackingInfo(availableCapacity, timeOfLastConsumption);
		}

		/// <summary>
		/// Builds string representation based on available capacity,
		/// time of last consumption,... etc
		/// </summary>
		private void buildStrRepresentation()
		{
			// The field order and delimiters must stay in step with parse(), which reads the
			// fields by position.
			string availableCapacityStr = Convert.ToString(availableCapacity);
			string timeOfLastConsumptionStr = Convert.ToString(timeOfLastConsumption);
			//Include mapBetweenImplAndCapacity as a part of tracker store element value
			StringBuilder trackingInfoStr = new StringBuilder(availableCapacityStr);
			trackingInfoStr.Append(DELIMITER);
			trackingInfoStr.Append(timeOfLastConsumptionStr);
			trackingInfoStr.Append(DELIMITER);
			trackingInfoStr.Append(mapBetweenImplAndCapacity);

			// Only the first three fields are signed. The signature is appended after signing, so
			// it is never part of its own input.
			string signature = computeSignature(licenseSignature, (trackingInfoStr).ToString());
			trackingInfoStr.Append(DELIMITER);
			trackingInfoStr.Append(signature);
			
			// strRep is built only here and in the string constructor. Later changes to
			// trackerInfo or to the map are not reflected in it.
			strRep = trackingInfoStr.ToString();
		}

		/// <summary>
		/// Computes signature of the specified tracking info
		/// </summary>
		/// <param name="licSignature">Signature of the license file</param>
		/// <param name="trackingInfoStr">String representation of the tracking info</param>
		/// <returns>Computed signature of the specified tracking info</returns>
		private string computeSignature(string licSignature, string trackingInfoStr)
		{
			// The license signature is prefixed to the tracking text before hashing, which ties
			// each record to one license.
			return com.hp.autopassn.common.util.SignatureCalculator.signature(licSignature + trackingInfoStr);
		}

		/// <summary>
		/// Returns the tracking info instance
		/// that this instance is encapsulating    
		/// </summary>
		/// <returns>The tracking info instance that this instance is encapsulating</returns>
		public TrackerTrackingInfo TrackerTrackingInfo
		{
			get
			{
				return this.trackerInfo;
			}

		}

		/// <summary>
		/// Returns time of last  Autopass consumption embedded in
		/// string representation                              
		/// </summary>
		/// <returns>time of last Autopass consumption</returns>
		public long TimeOfLastConsumption
		{
			get
			{
				// This reads trackerInfo, so it throws NullReferenceException on an instance built
				// with the value constructor.
				return trackerInfo.TimeOfLastConsumption;
			}

		}

		/// <summary>
		/// Returns string representation of this tracker value;
		/// <strong>NOTE:</strong> any change (eg. capacity, peak consumption)
		/// made to this instance is only reflected in the string representation once it has been updated.
		///  
		/// </summary>
		/// <returns>String representation of this instance</returns>
		public override string ToString()
		{
			return strRep;
		}

		/// <summary>
		/// Returns the encapsulated tracking info's available capacity   
		/// </summary>
		/// <returns>The encapsulated tracking info's available capacity</returns>
		public int AvailableCapacity
		{
			get
			{
				// The value is narrowed to int, so a capacity above int.MaxValue comes back
				// changed. AvailableCapacityLong returns the full value.
				return (int) (this.trackerInfo.AvailableCapacity);
			}

		}

		/// <summary>
		/// Returns the encapsulated tracking info's available capacity   
		/// </summary>
		/// <returns>The encapsulated tracking info's available capacity</returns>
		public long AvailableCapacityLong
		{
			get
			{
				return trackerInfo.AvailableCapacity;
			}
		}

        //Accessors for the mapping between implicit and explicit capacity
        public string MapBetweenImplicitAndExplicit {
            get {
                return mapBetweenImplAndCapacity;
            }
            // Setting the map does not rebuild strRep or its signature.
            set
            {
                this.mapBetweenImplAndCapacity = value;
            }
        }
  
	}

    /// <summary>
    /// Mutable holder for the values parsed from a stored record. CurrentConsumption is not part of
    /// the stored string.
    /// </summary>
    public class TrackerTrackingInfo
    {
        /// <summary>
        /// Available capacity
        /// </summary>
        private long availableCapacity;

        /// <summary>
        /// Time of last LICENSE consumption
        /// </summary>
        private long timeOfLastConsumption;

        /// <summary>
        /// Public field behind CurrentConsumption; writing the field directly bypasses the virtual
        /// setter.
        /// </summary>
        public long currentConsumption;
        


        public TrackerTrackingInfo(long availableCapacity, long timeOfLastConsumption)
        {
            this.availableCapacity = availableCapacity;
            this.timeOfLastConsumption = timeOfLastConsumption;
        }


		public virtual long AvailableCapacity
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
    }

}
