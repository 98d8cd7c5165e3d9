namespace com.hp.autopassn.core.license
{
    using com.hp.autopassn.common.message;
    using com.hp.autopassn.exception;

    /// <summary>
    /// 
    /// This class is used to keep all information that pertains to reverting
    /// any capacity consumed.
    /// 
    /// </summary>
    /// 
    public sealed class ConsumableRevertUnit
    {
        /// <summary>For loading messages</summary>
        private static MessageImpl MESSAGES = MessageFactory.getMessageSource();

        /// <summary>Variable to denote the feature to be reverted. </summary>
        private Feature revertFeature;

        /// <summary>Variable to denote the lock object associated to this</summary>
        private Lock theLock;

        /// <summary>Denotes the amount of capacity to be reverted</summary>
        private long revertCapacity;

        /// <summary>Denotes the license that is to be reverted</summary>
        private License revertLicense;

        /// <summary>
        /// Constructor for instantiating a revert unit where you only have the
        /// feature that you're looking to revert.
        /// </summary>
        /// <param name="argExplicitFeature">Feature object</param>
        /// <param name="argLock">Lock object</param>
        /// <param name="argRevertCapacity">Amount of capacity to revert</param>
        /// <exception cref="AutopassNException"></exception>
        public ConsumableRevertUnit(Feature argExplicitFeature, Lock argLock, long argRevertCapacity)
        {
            // Input validation code - starts here

            if (null == argExplicitFeature)
            {
                throw new AutopassNException(8108, MESSAGES.getMessage("exception.invalid.explicit.feature"));
            }

            // The id must be strictly positive and the version non-empty. Only the feature-based
            // constructor checks these; the license-based one builds its feature unchecked.
            if (argExplicitFeature.FeatureID <= 0)
            {
                throw new AutopassNException(8106, MESSAGES.getFormattedMessage("exception.invalid.explicit.feature.id", argExplicitFeature.FeatureID));
            }

            if (null == argExplicitFeature.FeatureVersion || argExplicitFeature.FeatureVersion.Length == 0)
            {
                throw new AutopassNException(8107, MESSAGES.getMessage("exception.invalid.explicit.feature.version"));
            }

            if (null == argLock)
            {
                throw new AutopassNException(5998, MESSAGES.getMessage("exception.invalid.lock"));
            }

            // Zero is allowed. Only negative capacities are rejected.
            if (argRevertCapacity < 0)
            {
                throw new AutopassNException(8003, MESSAGES.getFormattedMessage("exception.invalid.capacity", argRevertCapacity));
            }

            //Input validation code - ends here
            revertFeature = argExplicitFeature;

            theLock = argLock;
            revertCapacity = argRevertCapacity;
            revertLicense = null;
        }

        /// <summary>
        /// Constructor for instantiating a revert unit where you have access to
        /// the license object.
        /// </summary>
        /// <param name="argLicense">License object</param>
        /// <param name="argLock">Lock object</param>
        /// <param name="argRevertCapacity">Amount of capacity to revert</param>
        /// <exception cref="AutopassNException"></exception>
        public ConsumableRevertUnit(License argLicense, Lock argLock, long argRevertCapacity)
        {
            // Input validation code - starts here

            if (null == argLicense)
            {
                throw new AutopassNException(8109, MESSAGES.getMessage("exception.invalid.license.object"));
            }

            if (null == argLock)
            {
                throw new AutopassNException(5998, MESSAGES.getMessage("exception.invalid.lock"));
            }

            if (argRevertCapacity < 0)
            {
                throw new AutopassNException(8003, MESSAGES.getFormattedMessage("exception.invalid.capacity", argRevertCapacity));
            }

            //Input validation code - ends here

            revertLicense = argLicense;
            theLock = argLock;
            revertCapacity = argRevertCapacity;
            // The feature is rebuilt from the license's id and version, so RevertFeature is never
            // null whichever constructor was used.
            revertFeature = new Feature(argLicense.FeatureID, argLicense.FeatureVersion, true);
        }

        /// <summary>
        /// Method to fetch feature object in this unit.
        /// </summary>
        ///
        public Feature RevertFeature
        {
            get
            {
                return revertFeature;
            }
        }

        /// <summary>
        /// Method to fetch lock object associated with this unit.
        /// </summary>
        ///
        public Lock TheLock
        {
            get
            {
                return theLock;
            }

            set
            {
                this.theLock = value;
            }
        }

        /// <summary>
        ///  Method to fetch capacity to release in int
        /// </summary>
        public int RevertCapacity
        {
            get
            {
                // This cast wraps silently for values above int.MaxValue. Use RevertCapacityLong
                // for large capacities.
                return (int)revertCapacity;
            }
        }

        /// <summary>
        ///  Method to fetch capacity to release in long
        /// </summary>		
        public long RevertCapacityLong
        {
            get
            {
                return revertCapacity;
            }
        }


        /// <summary>
        /// 
        ///  Method to fetch license where available
        ///  
        /// </summary>
        ///
        public License RevertLicense
        {
            get
            {
                return revertLicense;
            }
        }
    }

}
