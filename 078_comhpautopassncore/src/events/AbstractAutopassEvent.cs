/*
 * Holds the shared data of an event: its ID, time, type, product, feature, lock, attribute list
 * and the addresses of the system that raised it. The four constructors fill different subsets of
 * the fields. The first creates a new GUID and stamps the current time. The second takes the ID
 * and time from its arguments. The last two set only the event type, group, product data and a new
 * GUID, and the fourth also sets the attribute list. Getters return the stored references as they
 * are, and three setters can replace the addresses, time and attributes after construction.
 */
using com.hp.autopassn.common.util;
using com.hp.autopassn.core.license;
using com.hp.autopassn.ls.ws;
using com.hp.autopassn.util;
using System.Collections.Generic;
using System.Net;

namespace com.hp.autopassn.core.events
{
    public abstract class AbstractAutopassEvent : AutopassEvent
    {
        #region Fields

        protected string eventID;

        /// <summary>
        /// Milliseconds since the epoch. It stays 0 when the five- or six-argument constructor is
        /// used, unless setEventTimeMillis is called later.
        /// </summary>
        protected long eventTimeMillis;

        protected EventType eventType;

        protected FEATURE_TYPE featureType;

        /// <summary>
        /// Stays 0 under the five- and six-argument constructors, as do featureVersion, featureType
        /// and aLock at their defaults.
        /// </summary>
        protected int featureId;

        protected string featureVersion;

        protected string productCode;

        protected string productVersion;

        protected string productDescription;

        protected string autopassGroup;

        /// <summary>
        /// No constructor sets this list, so it stays null until
        /// setEventGeneratedSystemInetAdresses is called.
        /// </summary>
        protected List<IPAddress> inetAddressList;

        protected Lock aLock;

        /// <summary>
        /// Set only by the six-argument constructor or by setAttributeList; otherwise null.
        /// </summary>
        protected AttributeType[] m_attributeList;

        #endregion

        #region Constructors

        /// <summary>
        /// Root constructor.
        /// </summary>
        public AbstractAutopassEvent(EventType eventType, string autopassGroup, string productCode, string productVersion,
                                    string productDescription, int argFeatureId, string argFeatureVersion,
                                    FEATURE_TYPE argFeatureType, Lock argLock)
        {
            this.eventType = eventType;
            this.autopassGroup = autopassGroup;
            // A new GUID is generated for each instance, so two events built from identical
            // arguments still get distinct IDs.
            eventID = GuidGenerator.getGuidFromDefault();
            this.productCode = productCode;
            this.productVersion = productVersion;
            this.productDescription = productDescription;
            this.featureId = argFeatureId;
            this.featureVersion = argFeatureVersion;
            this.featureType = argFeatureType;
            this.aLock = argLock;

            // The timestamp is taken after every other field is assigned, at the moment of
            // construction rather than when the event is queued.
            eventTimeMillis = AutopassNDate.currentTimeMillis();
        }

        public AbstractAutopassEvent(EventType eventType, string autopassGroup, string productCode, string productVersion,
                                     string productDescription, int argFeatureId, string argFeatureVersion,
                                     FEATURE_TYPE argFeatureType, Lock argLock, string argEventId,
                                     long argEventTimeMillis)
        {
            this.eventType = eventType;
            this.autopassGroup = autopassGroup;
            // No GUID is generated here; the ID and time are stored exactly as passed, so
            // uniqueness of the ID rests with the caller.
            eventID = argEventId;
            this.productCode = productCode;
            this.productVersion = productVersion;
            this.productDescription = productDescription;
            this.featureId = argFeatureId;
            this.featureVersion = argFeatureVersion;
            this.featureType = argFeatureType;
            this.aLock = argLock;

            eventTimeMillis = argEventTimeMillis;
        }

        /// <summary>
        /// Feature fields, lock and time are left unset; for example, getFeatureId returns 0 and
        /// getEventTimeMillis returns 0.
        /// </summary>
        public AbstractAutopassEvent(EventType eventType, string autopassGroup, string productCode, string productVersion,
                                     string productDescription)
        {
            this.eventType = eventType;
            this.autopassGroup = autopassGroup;
            eventID = GuidGenerator.getGuidFromDefault();
            this.productCode = productCode;
            this.productVersion = productVersion;
            this.productDescription = productDescription;
        }

        public AbstractAutopassEvent(EventType argEventType, string argAutopassGroup, string argProductCode,
                                     string argProductVersion, string argProductDescription, AttributeType[] argAttributeList)
        {
            eventType = argEventType;
            autopassGroup = argAutopassGroup;
            eventID = GuidGenerator.getGuidFromDefault();
            productCode = argProductCode;
            productVersion = argProductVersion;
            productDescription = argProductDescription;
            // The caller's array reference is stored, not a copy, so later changes to that array
            // show through getAttributeList.
            m_attributeList = argAttributeList;
        }
        
        #endregion

        #region AutopassEvent Members

        public string getAutopassGroup()
        {
            return autopassGroup;
        }

        public string getProductCode()
        {
            return productCode;
        }

        public string getProductVersion()
        {
            return productVersion;
        }

        public string getProductDescription()
        {
            return productDescription;
        }

        /// <summary>
        /// Gets the time (in milliseconds since the epoch) at which this AutopassEvent occurred.
        /// </summary>
        /// <returns>Time (in milliseconds since the epoch) at which this AutopassEvent occurred.</returns>
        public long getEventTimeMillis()
        {
            return eventTimeMillis;
        }

        public string getEventID()
        {
            return eventID;
        }

        public EventType getEventType()
        {
            return eventType;
        }

        public int getFeatureId()
        {
            return featureId;
        }

        public string getFeatureVersion()
        {
            return featureVersion;
        }

        public FEATURE_TYPE getFeatureType()
        {
            return featureType;
        }

        public List<IPAddress> getEventGeneratedSystemInetAdresses()
        {
            // Returns null unless the setter has run, because no constructor fills this list.
            return inetAddressList;
        }

        public void setEventGeneratedSystemInetAdresses(List<IPAddress> argInetAddressList)
        {
            inetAddressList = argInetAddressList;
        }

        public Lock getLock()
        {
            return aLock;
        }

        public void setEventTimeMillis(long argEventTimeMillis)
        {
            // Overwrites any time set by a constructor, including the current time stamped by the
            // first one.
            eventTimeMillis = argEventTimeMillis;
        }

        public AttributeType[] getAttributeList()
        {
            // Returns the stored array itself, so a caller who edits its elements changes this
            // event's attributes.
            return m_attributeList;
        }

        public void setAttributeList(AttributeType[] argAttributeList)
        {
            m_attributeList = argAttributeList;
        }
        #endregion
    }
}
