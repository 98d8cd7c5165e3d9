/*
 * Decodes a component record's payload: a 32-bit next-component value, a 16-bit id, a 16-bit byte
 * length and a UTF-8 name of that many bytes. All of these are read as big-endian comp X values
 * through CTFBinaryReader. Decoding happens in the constructor, so Id and Name are set as soon as
 * the record exists.
 */
using System;
using System.IO;
using System.Text;
using System.ComponentModel;
using System.Xml.Serialization;

namespace QuabeVex.CTF.Viewer {
    [DefaultProperty("Name")]
    public class CTFComponentRecord: CTFRecord{

        private Int32 _nextComponent;
        private Int16 _componentId;
        private Int16 _componentNameLength;
        private string _componentName;

        // Will display annotated name if extant
        private string _componentNameAnnotation;

        public CTFComponentRecord() {}
        
        public CTFComponentRecord(CTFTrace parent, Int16 recordLength, byte[] data) : base(parent, CTFRecord.RecordType.CTF_COMPONENT_RECORD, recordLength, data)
        {
            Stream s = new MemoryStream(_data);
            DeSerialize(ref s);
        }

        public override void DeSerialize(ref Stream s) {
            base.DeSerialize(ref s);
            // With FileWatch set, the trace's TraceSource is passed so a short read waits on
            // change notifications for that file; otherwise a short read throws
            // EndOfStreamException at once.
            CTFBinaryReader reader = new CTFBinaryReader(s, ((this._trace.FileWatch) ? this._trace.TraceSource : null));
            _nextComponent = reader.ReadCompX32();
            _componentId = reader.ReadCompX16();
            _componentNameLength = reader.ReadCompX16();
            // The length counts bytes, not characters.
            _componentName = reader.ReadString(_componentNameLength, Encoding.UTF8);
        }

        public override void Serialize(ref Stream s) {
            base.Serialize (ref s);
        }

        [XmlAttribute]
        public short Id{
            get { return _componentId; }
        }

        [Category("Executing Component")]
        [Description("The component producing the current trace record")]
        [ReadOnly(true)]
        [XmlAttribute]
        public string Name{
            get { 
                return _componentName; 
            }
        }

        /// <summary>
        /// Hidden from property grids; only stored here, never derived from the record data.
        /// </summary>
        [Browsable(false)]
        public string AnnotatedName {
            get { return _componentNameAnnotation; }
            set { _componentNameAnnotation = value; }
        }

        public void DebugDump() {
        }
    }
}
