/*
 * Reports a product configuration XML failure with one of the six codes below and a message, both
 * passed unchanged to AutopassNException.
 */
namespace com.hp.autopassn.exception.config.xml
{
    /// <summary>A product configuration XML file that cannot be created, read or written.</summary>
    public class XMLProductConfigurationException : AutopassNException
    {
        /// <summary>
        /// The codes run from 9101 to 9106: an empty file, an invalid file, failed creation, and
        /// failures to create, marshal or unmarshal with the serializer.
        /// </summary>
        public const int XML_FILE_EMPTY = 9101;
        public const int XML_FILE_NOT_VALID_FILE = 9102;
        public const int XML_FILE_CREATION_ERROR = 9103;
        public const int XML_FILE_XML_SERIALIZER_CREATION_ERROR = 9104;
        public const int XML_FILE_XML_SERIALIZER_MARSHALLING_ERROR = 9105;
        public const int XML_FILE_XML_SERIALIZER_UNMARSHALLING_ERROR = 9106;

        public XMLProductConfigurationException(int argErrorCode, string argCustomErrorMessage)
            : base(argErrorCode, argCustomErrorMessage)
        {
        }
    }
}
