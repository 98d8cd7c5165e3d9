using System;
using System.IO;
using System.ComponentModel;

namespace QuabeVex.CTF.Viewer{
    /// <summary>
    /// Base for all trace records. It holds the raw payload and decodes it at most once through the
    /// DeSerialize overrides.
    /// </summary>
    public class CTFRecord {

        public enum RecordType {
            CTF_HEADER_RECORD = 0,
            CTF_COMPONENT_RECORD,
            CTF_TRACE_RECORD,
            CTF_TRACE_RECORD_2,
            CTF_UNKNOWN_RECORD,
            CTF_MAX_RECORD,
        }

        /// <summary>
        /// The trace levels the default filters select, as the level numbers that
        /// CTFRecordFilter compares with a record's level.
        /// </summary>
        public static class TraceEventType {
            public const int Dbg = 0;
            public const int Info = 1;
            public const int Warning = 2;
            public const int Critical = 3;
            public const int Error = 4;
        }

        protected CTFTrace _trace;
        protected bool _deserialized = false;
        protected Int16 _recordLength;
        protected RecordType _recordType = RecordType.CTF_UNKNOWN_RECORD;
        protected byte[] _data;
        protected int _headerSize;

        public CTFRecord() {
            
        }

        public CTFRecord(CTFTrace parent, RecordType recordType, Int16 recordLength, byte[] data) {
            
            _trace = parent;
            _recordType = recordType;
            _recordLength = recordLength;
            _data = data;
            // Header size is the full record length minus the payload bytes, so recordLength must
            // include the header.
            _headerSize = recordLength - data.Length;
        }

        [Browsable(false)]
        public CTFTrace Parent{
            get { return _trace; }
        }

        [Browsable(false)]
        public RecordType Type{
            get { return _recordType; }
        }

        /// <summary>
        /// Decodes all the items of this TracerRecord. Any subsequent Decode calls do not
        /// do anything.
        /// 
        /// This method locks the instance until all items are decoded.
        /// </summary>
        public virtual void DeSerializeAllItems() {
            // Locks on the instance so concurrent callers decode only once. Outside code locking
            // the same record can block this.
            lock (this) {
                // no need to lock multiple times
                if (!_deserialized) {
                    Stream s = new MemoryStream(_data);
                    this.DeSerialize(ref s);
                    _deserialized = true;
                }
            }
        }

        /// <summary>
        /// This method locks the instance until the items are decoded.
        /// 
        /// This method decodes only the minimum number of items to identify the type of this object.
        /// If type identification doesn't require decodings any items its a no-op.
        /// </summary>
        // force decoding the values required for identifying the concrete type of this object.
        public virtual void DeSerializeKeyItems() {
            // Decodes only the key fields and leaves _deserialized false, so a later full decode
            // still runs. Repeat calls decode the keys again.
            lock (this) {
                // no need to lock multiple times
                if (!_deserialized) {
                    Stream s = new MemoryStream(_data);
                    this.DeSerializeKeys(ref s);
                }
            }
        }

        // Defined in subclasses
        public virtual void Serialize(ref Stream s) {}
        // Defined in subclasses
        public virtual void DeSerialize(ref Stream s) {
            // Overrides must call this base method to mark the record as decoded.
            _deserialized = true;
        }
        // Defined in subclasses
        public virtual void DeSerializeKeys(ref Stream s) {}
    }
}
