using com.hp.autopassn.core.license;

namespace com.hp.autopassn.core.events
{
    /// <summary>
    /// This class encapsulates the details about the product event. This event should be fired when an Product is combined.
    /// </summary> 
    public class ProductEvent : AbstractAutopassEvent
    {
        /// <summary>
        /// Referenced by its full namespace and not through a using directive.
        /// </summary>
        private com.hp.autopassn.core.pdf.ProductDefinition productDefinition;

        /// <summary>
        /// Creates the ProductEvent object
        /// </summary>
        /// <param name="argEventType">Type of the event like AUTOPASSN_ADDED_TO_POOL_EVENT or AUTOPASSN_DELETED_TO_POOL_EVENT</param>
        /// <param name="argAutopassGroup">Group based on which the licensing is being done. This should be same for all Product Definitions.</param>
        /// <param name="argProductCode">The PC of the product for which the Product Definition is created.</param>
        /// <param name="argProductVersion">Version of the product for which the Product Definition is created.</param>
        /// <param name="argProductDescription">Description of the product for which the Product Definition is created.</param>
        /// <param name="argProductDefinition">The product definition associated with the license.</param>
        public ProductEvent(EventType argEventType, string argAutopassGroup, string argProductCode,
            string argProductVersion, string argProductDescription, com.hp.autopassn.core.pdf.ProductDefinition argProductDefinition)
            : base(argEventType, argAutopassGroup, argProductCode, argProductVersion, argProductDescription)
        {
            // Uses the base constructor that takes no feature or lock, so only product details and
            // the definition are carried.
            this.productDefinition = argProductDefinition;
        }

        /// <summary>
        /// Creates the ProductEvent object
        /// </summary>
        /// <param name="argEventType">Type of the event like AUTOPASSN_ADDED_TO_POOL_EVENT or AUTOPASSN_DELETED_TO_POOL_EVENT</param>
        /// <param name="argAutopassGroup">Group based on which the licensing is being done. This should be same for all Product Definitions.</param>
        /// <param name="argProductCode">The PC of the product for which the Product Definition is created.</param>
        /// <param name="argProductVersion">Version of the product for which the Product Definition is created.</param>
        /// <param name="argProductDescription">Description of the product for which the Product Definition is created.</param>
        /// <param name="argProductDefinition">The product definition associated with the license.</param>
        public ProductEvent(EventType argEventType, string argAutopassGroup, string argProductCode,
            string argProductVersion, string argProductDescription, com.hp.autopassn.core.pdf.ProductDefinition argProductDefinition,
            com.hp.autopassn.ls.ws.AttributeType[] argAttributeList)
            : base(argEventType, argAutopassGroup, argProductCode, argProductVersion, argProductDescription, argAttributeList)
        {
            // This overload also forwards the attribute array to the base class. The array is not
            // kept here.
            this.productDefinition = argProductDefinition;
        }
        public com.hp.autopassn.core.pdf.ProductDefinition ProductDefinition
        {
            get { return productDefinition; }
            // Settable, so handlers can replace the definition after the event is built.
            set { productDefinition = value; }
        }
    }
}
