namespace com.hp.autopassj.common.cf
{
    using System.Xml;
    using System.IO;
    using System.Collections.Generic;
    
    public class Operation
    {
        /// <summary>
        /// This attribute will be used for reading the request XML document
        /// </summary>
        private XmlDocument m_requestDocument;

        /// <summary>
        /// This attribute will be used for generating the response XML document
        /// </summary>
        private XmlDocument m_responseDocument;


        /// <summary>
        /// This strem can be used for controling the incoming bytes from the
        /// underlying protocol.
        /// </summary>
        private Stream m_requestInputStream;

        /// <summary>
        /// This stream can be used for generating the response from the handler
        /// </summary>
        private Stream m_responseOutputStream;

        /// <summary>
        /// This property map is being used as a place holder for properties other than
        /// the servlet request and response objects.
        /// </summary>
        private IDictionary<object, object> m_propertyMap;

        public Operation()
        {
            m_propertyMap = new Dictionary<object, object>();
        }
       
        /// <summary>
        /// The XML document for this request
        /// </summary>
        public virtual XmlDocument RequestDocument
        {
            get
            {
                return m_requestDocument;
            }
            set
            {
                m_requestDocument = value;
            }
        }

        /// <summary>
        /// The document that should be used as the response.
        /// </summary>
        public virtual XmlDocument ResponseDocument
        {
            get
            {
                return m_responseDocument;
            }
            set
            {
                m_responseDocument = value;
            }
        }

        /// <summary>
        /// This will set a dynamic list of properties in the form of a map
        /// </summary>
        /// <param name="key">key for the property to be stored.
        /// </param>
        /// <param name="value_Renamed">value for the property corresponding to the key.
        /// </param>
        public virtual void putProperty(object key, object value_Renamed)
        {
            m_propertyMap[key] = value_Renamed;
        }

        /// <summary>
        /// This will fetch the map of properties available in this context
        /// </summary>
        /// <returns> A map containing all the attributes of the operation
        /// </returns>
        public virtual System.Collections.IDictionary PropertyMap
        {
            get
            {
                return m_propertyMap as System.Collections.IDictionary;
            }
        }

        /// <summary>
        /// Returns the value of the property stored under the given key, or null when none is.
        /// </summary>
        /// <param name="key">A valid key to fetch value from the property map.
        /// </param>
        /// <returns> an object indicating the value
        /// </returns>
        public virtual object getProperty(string key)
        {
            object value;
            m_propertyMap.TryGetValue(key, out value);
            return value;
        }

        /// <summary>
        ///  Protocol specific stream for outgoing bytes
        /// </summary>
        public virtual Stream ResponseOutputStream
        {
            get
            {
                return m_responseOutputStream;
            }
            set
            {
                m_responseOutputStream = value;
            }
        }

        /// <summary>
        /// Protocol specific input stream
        /// </summary>
        public virtual Stream RequestInputStream
        {
            get
            {
                return m_requestInputStream;
            }
            set
            {
                m_requestInputStream = value;
            }
        }
    }
}
