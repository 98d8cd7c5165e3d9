/*
 * Converts instances of T to and from XML strings and files, using one lazily built XmlSerializer
 * per closed generic type. Serialize writes this object into a memory stream and reads it back as
 * text, and SaveToFile writes that text to a file. LoadFromFile reads the whole file into a string
 * and passes it to the string Deserialize. The bool-returning overloads wrap the throwing ones:
 * they catch any exception and report it through an out parameter instead.
 */
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace QuabeVex.Modernization.IxsalioGen {
    public class EntityBase<T> {
        private static XmlSerializer _serializerXml;
        /// <summary>
        /// The serializer is created on first use and kept in a static field, so every call for the
        /// same T reuses it.
        /// </summary>
        private static XmlSerializer SerializerXml {
            get {
                if (_serializerXml == null) {
                    _serializerXml = new XmlSerializerFactory().CreateSerializer(typeof (T));
                }
                return _serializerXml;
            }
        }

        public virtual string Serialize() {
            StreamReader sr = null;
            MemoryStream stm = null;
            try {
                stm = new MemoryStream();
                var settings = new XmlWriterSettings();
                var xw = XmlWriter.Create(stm, settings);
                SerializerXml.Serialize(xw, this);
                // Rewinds the stream so the reader starts at the beginning of the written XML
                // rather than at its end.
                stm.Seek(0, SeekOrigin.Begin);
                sr = new StreamReader(stm);
                return sr.ReadToEnd();
            }
            finally {
                sr?.Dispose();
                stm?.Dispose();
            }
        }

        public static bool Deserialize(string input, out T obj, out System.Exception exception) {
            exception = null;
            // obj gets default(T) before the try so it has a value on the failure path, as C#
            // requires for out parameters.
            obj = default(T);
            try {
                obj = Deserialize(input);
                return true;
            }
            catch (System.Exception ex) {
                exception = ex;
                return false;
            }
        }

        public static bool Deserialize(string input, out T obj) {
            System.Exception exception = null;
            // The exception detail is discarded, so callers get only the success flag and obj.
            return Deserialize(input, out obj, out exception);
        }

        public static T Deserialize(string input) {
            StringReader stringReader = null;
            try {
                stringReader = new StringReader(input);
                // The serializer returns object, so its result is cast to T; a document of another
                // root type throws here.
                return (T)EntityBase<T>.SerializerXml.Deserialize(XmlReader.Create(stringReader));
            }
            finally {
                stringReader?.Dispose();
            }
        }

        public static T Deserialize(Stream s) => (T)EntityBase<T>.SerializerXml.Deserialize(s);

        public virtual bool SaveToFile(string fileName, out System.Exception exception) {
            exception = null;

            try {
                SaveToFile(fileName);
                return true;
            }
            catch (System.Exception ex) {
                exception = ex;
                return false;
            }
        }

        public virtual void SaveToFile(string fileName) {
            StreamWriter streamWriter = null;
            try {
                var serializedItem = Serialize();
                var fileInfo = new FileInfo(fileName);
                streamWriter = fileInfo.CreateText();
                // WriteLine adds a line terminator after the XML text.
                streamWriter.WriteLine(serializedItem);
                streamWriter.Close();
            }
            finally {
                streamWriter?.Dispose();
            }
        }

        public static bool LoadFromFile(string fileName, out T obj, out System.Exception exception) {
            exception = null;
            obj = default(T);
            try {
                obj = LoadFromFile(fileName);
                return true;
            }
            catch (System.Exception ex) {
                exception = ex;
                return false;
            }
        }

        public static bool LoadFromFile(string fileName, out T obj) {
            System.Exception exception = null;
            return LoadFromFile(fileName, out obj, out exception);
        }

        public static T LoadFromFile(string fileName) {
            FileStream fs = null;
            StreamReader streamReader = null;
            try {
                fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                streamReader = new StreamReader(fs);
                var fileData = streamReader.ReadToEnd();
                streamReader.Close();
                fs.Close();
                // Deserialization runs after both streams are closed. The disposals in finally
                // cover the path where opening or reading throws.
                return Deserialize(fileData);
            }
            finally {
                fs?.Dispose();
                streamReader?.Dispose();
            }
        }
    }
}
