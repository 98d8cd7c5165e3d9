/*
 * Static helpers for the license server client. They turn request and response beans into XML and
 * back through a shared serializer factory, convert a server lock entry into an AutoPass Lock,
 * encode spaces in URL parameters and read an HTTP response body as UTF-8 text. LMSClientManager
 * chains them as serialize, post, read the body, deserialize, then convert.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

using com.hp.autopassn.common.cf.net;
using com.hp.autopassn.core.ls.web.service.bean;
using com.hp.autopassn.xml;
using LockType = com.hp.autopassn.core.license.Lock.LockType;

namespace com.hp.autopassn.core.license.lms
{
    public class LMSClientUtil
    {
        public static String fromObjToXMLString(Object obj)
        {
            // The serializer is chosen by the object's runtime type, so passing null fails at
            // GetType before any serialization.
            XmlSerializer xmlSerializerObj = APXmlSerializerFactory.Instance.getXmlSerializer(obj.GetType());

            String returnString = null;
            using (MemoryStream ms = new MemoryStream())
            {
                using (StreamWriter wr = new StreamWriter(ms, Encoding.UTF8))
                {
                    // The serializer writes straight into the memory stream, and the whole buffer
                    // is then decoded as UTF-8 to form the string.
                    xmlSerializerObj.Serialize(ms, obj);
                    byte[] byteData = ms.ToArray();
                    returnString = Encoding.UTF8.GetString(byteData);
                }
            }


            return returnString;
        }

        public static Object fromXMLStringToObj(Type objClassType, String objXMLStr)
        {
            XmlSerializer xmlSerializerObj = APXmlSerializerFactory.Instance.getXmlSerializer(objClassType);

            XmlReaderSettings readerSettings = new XmlReaderSettings();
            // DTDs are rejected and no resolver is set, so parsing the reply cannot load external
            // entities or documents.
            readerSettings.DtdProcessing = DtdProcessing.Prohibit;
            readerSettings.XmlResolver = null;
            Object returnObj = xmlSerializerObj.Deserialize(XmlReader.Create(new StringReader(objXMLStr), readerSettings));

            return returnObj;
        }

        public static Lock convertLmsLockToAutoPassLock(lockDetailType lockDetailType)
        {
	        Lock lock1 = new Lock();
	        String value = lockDetailType.Value;
	        // Each server lock type maps to one AutoPass lock slot that holds the same value; a
	        // type outside these three leaves the Lock with no value.
	        switch(lockDetailType.lockType)
            {
		        case lockType.IP:
			        lock1.putValue((int)LockType.NODELOCK, value);
			        break;
		        case lockType.HOST:
			        lock1.putValue((int)LockType.HOSTIDLOCK, value);
			        break;
		        case lockType.DEVICE:
			        lock1.putValue((int)LockType.HW_KEY_LOCK, value);
			        break;
	        }

	        return lock1;
        }

        public static String encodeUrlParametersForSpaces(String parameterStr)
        {
		    // Each run of whitespace becomes a single %20; for example "a  b c" with two spaces
		    // after a becomes "a%20b%20c".
		    String encodedParameterStr = Regex.Replace(parameterStr, "\\s+", "%20");
		    return encodedParameterStr;
	    }

        internal static String GetHttpResponseAsString(HttpResponse httpResponse)
        {
            String returnValue = null;

            if (httpResponse.InputStream != null)
            {
                // Rewinds to the start, which needs a seekable stream, then reads the stream fully
                // and disposes it, so the body can be read only once per response.
                httpResponse.InputStream.Position = 0;
                using (var stream = httpResponse.InputStream)
                {
                    var sr = new StreamReader(stream, Encoding.UTF8);
                    returnValue = sr.ReadToEnd();
                }
            }

            return returnValue;
        }
    }
}
