using System;

namespace QuabeVex.CTF.Viewer
{
    /// <summary>
    /// Reads the records of a trace file for a CTFRecordAddressTable, carries the key data
    /// (date, time, thread) from record to record, and orders records when tables are merged.
    /// </summary>
    public interface ICTFCacheDeserializer
    {
        object DeserializeFile(CTFBinaryReader binReader, int index);

        object DeserializeRecord(CTFBinaryReader binReader, int index);

        object UpdateKey(ref object record, object key);

        bool AddToCache(object record);

        int CompareRecords(object record1, object record2);

        int CompareRecordTables(CTFRecordAddressTable table1, CTFRecordAddressTable table2);
    }
}
