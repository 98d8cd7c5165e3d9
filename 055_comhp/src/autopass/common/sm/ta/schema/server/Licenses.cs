/*
 * Holds raw license strings in a form that serializes to XML.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace com.hp.autopass.common.sm.ta.schema.server
{
    [ XmlType("Licenses") ]
    public class Licenses
    {
        protected List<string> rawLicenses;


        /// <summary>
        /// XmlElement on a list writes each string as a repeated RawLicenses element with no
        /// wrapper. The getter creates an empty list on first read, so deserialization can append
        /// to it.
        /// </summary>
        [XmlElement(ElementName="RawLicenses")]
        public List<string> RawLicenses
        {
            get
            {
                if (rawLicenses == null)
                {
                    rawLicenses = new List<string>();
                }
                return rawLicenses;
            }

            set
            {
                this.rawLicenses = value;
            }
        }
    }
}
