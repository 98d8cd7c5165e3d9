/*
 * Maintains a sparse index of where serialized trace records start in a stream and serves records
 * by position through a window cache. A table is filled by calling AddRecord once per record, in
 * order, and keeps a thinning subset of addresses plus each kept record's key data. On a cache
 * miss the indexer calls UpdateCache, which reads from one of three sources: the table's own
 * stream through its deserializer, another table whose records pass the deserializer's AddToCache
 * test, or a list of tables laid end to end. One static mutex serializes indexer access across all
 * instances.
 */
using System;
using System.Collections.Generic;
using System.Printing;
using System.IO;
using System.Threading;

namespace QuabeVex.CTF.Viewer
{
	//===========================================================================
	// CTF RECORD ADDRESS IS USED TO INDEX AND QUICKLY SEEK THROUGH A FILE
	//===========================================================================
	public class CTFRecordAddress
	{
		/// <summary>
		/// This is the record's position in record order, not a byte offset; _seekAddress holds the
		/// stream position to seek to.
		/// </summary>
		private long _index;
		private long _seekAddress;
		/// <summary>
		/// Holds key data carried forward from earlier records. AddRecord stores the table's
		/// running key here so that UpdateCache can resume key updates from this point.
		/// </summary>
		private object _keyData;

		public CTFRecordAddress(long index, long seekAddress, object keyData)
		{
			_index = index;
			_seekAddress = seekAddress;
			_keyData = keyData;
		}

		public long Index
		{
			get { return _index; }
		}

		public long SeekAddress
		{
			get { return _seekAddress; }
		}

		public object KeyData
		{
			get { return _keyData; }
			set { _keyData = value; }
		}
	}

	//===========================================================================
	// DEFINITION OF AN INDEX RECORD
	//===========================================================================
	public class CTFRecordAddressPair
	{
		private CTFRecordAddress _addr;
		private object _record;

		public CTFRecordAddressPair(CTFRecordAddress addr, object record)
		{
			_addr = addr;
			_record = record;
		}

		public CTFRecordAddress Address
		{
			get { return _addr; }
		}

		public object Record
		{
			get { return _record; }
		}
	}

	//===========================================================================
	// INDEX TABLE OF STREAM LOCATIONS OF SERIALIZED RECORDS
	//===========================================================================
    public class CTFRecordAddressTable
    {
        /// <summary>
        /// The mutex is static, so one lock covers every table's indexer. A Mutex can be
        /// re-acquired by the thread that owns it, which lets a filtered or merged table call its
        /// source tables' indexers while already holding the lock.
        /// </summary>
        private static Mutex mut = new Mutex(); 

		private CTFRecordAddressTable _previousTable;
		private CTFRecordAddressTable _nextTable;
        /// <summary>
        /// This is the global position of the table's first record when the table is part of a
        /// merged list. It is assigned by the list constructor and added to the record index passed
        /// to DeserializeRecord.
        /// </summary>
        private int _tableBaseIndex;
        private List<CTFRecordAddressTable> _recordAddressTables;
        private int _cacheBaseIndex;
        /// <summary>
        /// This is a window of consecutive results: the indexer reads position i from _cache[i -
        /// _cacheBaseIndex].
        /// </summary>
        private List<object> _cache = new List<object>();
        private ICTFCacheDeserializer _deserializer;
        private CTFBinaryReader _binReader;
        /// <summary>
        /// Holds the record at Count - 1 so the indexer can return the last record without a cache
        /// refill; AddRecord clears it because each new record becomes the last one.
        /// </summary>
        private object _lastRecord;
		private object _recordKey;

		/// CACHE SIZES
		public int MaxCacheSize = 10000;
		public List<CTFRecordAddressPair> _table = new List<CTFRecordAddressPair>();
		public int MaxTableSize = 10000;
		public int Count = 0;
		/// <summary>
		/// Only records whose Index is a multiple of this value get an entry in _table; the value
		/// doubles each time the table fills.
		/// </summary>
		private int _sparseFactor = 1;
		private string _fileName = null;
		private Stream _s = null;
        private CTFRecordAddressTable _recordAddressTable = null;

		public List<CTFRecordAddressTable> _mergedTables = new List<CTFRecordAddressTable>();

		public CTFRecordAddressTable()
		{
		}

		public CTFRecordAddressTable(string filename)
        {
            // always read-only...
            this._s = System.IO.Stream.Synchronized(File.Open(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite));
            _binReader = new CTFBinaryReader(ref this._s);
			this._fileName = filename;
		}

        public CTFRecordAddressTable(CTFRecordAddressTable addrTable)
        {
            lock (this)
            {
                _deserializer = addrTable._deserializer;
                // This takes a fresh reader on the source table's file instead of sharing the
                // source's reader, so seeking here does not move the source's position. The reader
                // is null when the source has no file name.
                _binReader = addrTable.GetBinaryReader();
                _recordAddressTable = addrTable;
            }
        }

        public CTFRecordAddressTable(List<CTFRecordAddressTable> addrTables)
        {
            // Gives each sub-table a base equal to the sum of the counts before it. For example,
            // counts of 100 and 50 give bases 0 and 100 and a total Count of 150. Each sub-table's
            // cache is cleared so a stale window is not reused.
            int tableBaseIndex = 0;
            foreach (CTFRecordAddressTable addrTable in addrTables)
            {
                addrTable._tableBaseIndex = tableBaseIndex;
                Count += addrTable.Count;
                tableBaseIndex = Count;
                addrTable.ResetCache();
            }

            _recordAddressTables = addrTables;
            if (addrTables.Count > 0)
            {
                _deserializer = addrTables[0]._deserializer;
            }
        }

        private void ResetCache()
        {
            lock (this)
            {
                _cache.Clear();
                _cacheBaseIndex = 0;
            }
        }

        public CTFRecordAddressTable(CTFBinaryReader binReader, ICTFCacheDeserializer deserializer)
        {
            // If either argument is null, the table is left with no reader and no deserializer.
            if (binReader != null && deserializer != null)
            {
                _deserializer = deserializer;
                _binReader = binReader;
            }
        }

		~CTFRecordAddressTable()
		{
			// Closes the file stream opened by the file-name constructor when the table is
			// collected.
			if (_s != null)
				_s.Close();
		}

		public List<object> Cache
		{
            get { return _cache; }
		}

		public int CacheBaseIndex
        {
            get { return _cacheBaseIndex; }
		}

		public bool CanRead
		{
			get { return (_s != null) && _s.CanRead; }
		}

        public CTFBinaryReader GetBinaryReader()
        {
            if (_fileName != null)
            {
                // Each call opens a new, independent stream on the file, so every caller gets its
                // own read position and owns the returned reader.
                Stream s = Stream.Synchronized(File.Open(_fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite));
                return new CTFBinaryReader(ref s);
            }
            return null;
        }

        public CTFRecordAddressTable PreviousTable
		{
			get { return _previousTable; }
			set { _previousTable = value; }
		}

        public CTFRecordAddressTable NextTable
        {
            get { return _nextTable; }

			set
            { 
				if (_nextTable != value)
				{
					_nextTable = value;
				}
            }
        }

        public List<CTFRecordAddressTable> RecordAddressTables
        {
            get { return _recordAddressTables; }
        }

		public string Filename
		{
			get { return _fileName; }
		}

		public object this[int index]
		{
			get 
            {
                mut.WaitOne();
                object record = null;
                try
                {
			        // These throws are caught below and only logged, so an out-of-range index
			        // returns null rather than raising. The finally block releases the mutex on
			        // every path, including the early return of _lastRecord.
			        if (index < 0) throw new ArgumentOutOfRangeException();
			        if (index > Count - 1) throw new EndOfStreamException();
			        if (index == Count - 1)
			        {
				        // quick check if the last record is looking for the very last record...
				        if (_lastRecord != null)
					        return _lastRecord;
			        }

			        // check if we need to re-cache...
			        if (index < _cacheBaseIndex || index > (_cache.Count - 1 + _cacheBaseIndex))
			        {
				        // A miss is any index outside the current window. With _cacheBaseIndex 200
				        // and 100 cached entries, indexes 200 to 299 hit and index 350 triggers a
				        // refill.
				        UpdateCache(index);
			        }

                    record = _cache[index - _cacheBaseIndex];
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
                finally
                {
                    mut.ReleaseMutex();
                }
                return record;
			}
		}

		public ICTFCacheDeserializer Deserializer
		{
			get { return _deserializer; }
			set { _deserializer = value; }
		}

        public int TableBaseIndex
        {
            get { return _tableBaseIndex; }
        }

		public void MergeTable(CTFRecordAddressTable tableToMerge)
		{
			if (tableToMerge == null || tableToMerge.Count == 0)
				return;

			// add the outer table to the merged tables...
			_mergedTables.Add(tableToMerge);

			int index = 0;
			foreach (CTFRecordAddressPair pair in _table)
			{
				object record = pair.Record;
				object mergeRecord = null;

				for(;index < tableToMerge.Count; ++index)
				{
					mergeRecord = tableToMerge[index];
					if (_deserializer.CompareRecords(mergeRecord, record) > 0)
						break;
				}
			}
		}

		private void UpdateCache(int index)
        {
			try
			{
				// The cache is emptied first, so if loading stops partway the window holds only
				// what was read before that point.
				_cache.Clear();

                if (_recordAddressTable == null && _recordAddressTables == null)
                {
                    // record the base index of the new cache buffer
                    CTFRecordAddress addr = this.GetCacheBaseAddress(index);
                    // GetCacheBaseAddress maps index to _table slot index / _sparseFactor. When
                    // records were added with consecutive indexes, slot k holds record k ×
                    // _sparseFactor. For example, with a factor of 4 a request for 10 uses slot 2,
                    // the window starts at record 8, and reading begins at that record's seek
                    // address.
                    _cacheBaseIndex = (int)addr.Index;

                    // move to the starting position in the file...
                    _binReader.BaseStream.Seek(addr.SeekAddress, SeekOrigin.Begin);

                    // adjust cache size to account for smaller setting which would certainly cause a null reference exception...
                    if (index - _cacheBaseIndex >= this.MaxCacheSize)
                    {
                        // Grows the limit so the window can reach the requested record. For
                        // example, base 0, index 12000 and a limit of 10000 raise the limit to
                        // 22000.
                        int cacheBump = index - _cacheBaseIndex;
                        this.MaxCacheSize += cacheBump;
                    }

                    object traceRecord = null;

                    // move to the lowest known crumb...
                    object keyData = addr.KeyData;


                    // read in the file until the cache is full, or we run off the end...
                    for (int i = 0; i < this.Count; ++i)
                    {
                        // Key data starts from the value stored with the starting address and is
                        // threaded through UpdateKey record by record. A null result does not fill
                        // a slot: i is stepped back so the same slot is tried again with the next
                        // read.
                        if ((traceRecord = _deserializer.DeserializeRecord(_binReader, _tableBaseIndex + _cacheBaseIndex + i)) != null)
                        {
                            // tieup the files (assumes that we have a generational gap)
                            keyData = _deserializer.UpdateKey(ref traceRecord, keyData);

                            _cache.Add(traceRecord);

                            // used for list view virtual updates for last record
                            if (_lastRecord == null && _cacheBaseIndex + i == Count - 1)
                            {
                                _lastRecord = traceRecord;
                            }

                            // Reaching MaxCacheSize ends the fill by throwing
                            // EndOfStreamException, which the catch at the end of this method logs
                            // and absorbs; this is how a full window stops loading.
                            if (_cache.Count == this.MaxCacheSize)
                            {
                                // don't go off the end of the file...
                                throw new EndOfStreamException(string.Format("UNFILTERED Cache Full with base index {0}", _cacheBaseIndex));
                            }
                        }
                        else
                        {
                            // back up...
                            i--;
                        }
                    }
                }
                else if (_recordAddressTable != null)
                {
                    // record the base index of the new cache buffer
                    CTFRecordAddress addr = this.GetCacheBaseAddress(index);
                    // Unlike the own-stream path, the window base here is the slot number from
                    // GetCacheBaseIndex, not the starting address's record index.
                    _cacheBaseIndex = this.GetCacheBaseIndex(index);

                    // adjust cache size to account for smaller setting which would certainly cause a null reference exception...
                    if (index - _cacheBaseIndex >= this.MaxCacheSize)
                    {
                        int cacheBump = index - _cacheBaseIndex;
                        this.MaxCacheSize += cacheBump;
                    }

                    object traceRecord = null;
                    int addrIndex = (int)addr.Index;

                    // Walks the source table from the starting address's record index and keeps
                    // only records that AddToCache accepts. It stops when the source ends or the
                    // cache holds Count records.
                    for (int i = addrIndex; i < _recordAddressTable.Count && _cache.Count < this.Count; ++i)
                    {
                        traceRecord = _recordAddressTable[i];

                        if (_deserializer.AddToCache(traceRecord))
                        {
                            _cache.Add(traceRecord);
                            
                            if (_cache.Count == this.MaxCacheSize)
                            {
                                // don't go off the end of the file...
                                throw new EndOfStreamException(string.Format("FILTERED Cache Full with base index {0}", _cacheBaseIndex));
                            }
                        }
                    }
                }
                else if (_recordAddressTables.Count > 0)
                {
                    object traceRecord = null;
                    // The window starts at the requested index itself; no sparse lookup is made
                    // across the tables.
                    _cacheBaseIndex = index;

                    for (int table = 0; table < _recordAddressTables.Count; ++table)
                    {
                        CTFRecordAddressTable addrTable = _recordAddressTables[table];

                        // Only the table whose global range contains index is read, from its local
                        // offset to its end. index then moves to the next table's base, so that
                        // table matches from its first record. With bases 0 and 100, a request for
                        // 90 reads records 90 to 99 of the first table, then the second table from
                        // its record 0.
                        if (index >= addrTable._tableBaseIndex && index < addrTable._tableBaseIndex + addrTable.Count)
                        {
                            for (int i = index - addrTable._tableBaseIndex; i < addrTable.Count; ++i)
                            {
                                traceRecord = addrTable[i];

                                if (addrTable._deserializer.AddToCache(traceRecord))
                                {
                                    _cache.Add(traceRecord);
                                    if (_cache.Count == this.MaxCacheSize)
                                    {
                                        // don't go off the end of the file...
                                        throw new EndOfStreamException(string.Format("UNFILTERED GENERATION Cache Full with base index {0}", _cacheBaseIndex));
                                    }
                                }

                            }
                            index = addrTable._tableBaseIndex + addrTable.Count;
                        }
                    }
                }
			}
			catch (EndOfStreamException ex)
			{
				Console.WriteLine(ex.Message);
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message + " " + ex.StackTrace);
			}
        }

		public void AddRecord(CTFRecordAddress addr, object record)
		{
			// keep the biggest index if this table reaches its size constraints
			if (_table.Count == MaxTableSize)
			{
				// When _table is full, the sparse factor doubles and the entries are thinned
				// before this record is considered.
				ResizeAddressTable();
			}

			// record every 'x' record...
			if (_sparseFactor == 1 || addr.Index % _sparseFactor == 0)
			{
				// Only kept records advance the running key, and each kept address stores the key
				// reached so far, so a cache refill can resume from it.
				_recordKey = _deserializer.UpdateKey(ref record, _recordKey);
                addr.KeyData = _recordKey;
				_table.Add(new CTFRecordAddressPair(addr, record));
			}

			// Count covers every record added, whether or not it was kept in _table, so it is the
			// number of addressable records.
			Count++;
			_lastRecord = null;
		}

		private CTFRecordAddress GetCacheBaseAddress(long index)
		{
			return _table[GetCacheBaseIndex(index)].Address;
		}

		private int GetCacheBaseIndex(long index)
		{
			// Integer division rounds down to the nearest slot; with a factor of 2, indexes 6 and
			// 7 both map to slot 3.
			int cacheBaseIndex = (int)(index / _sparseFactor);

			if (cacheBaseIndex < 0) cacheBaseIndex = 0;

			return cacheBaseIndex;
		}

		private void ResizeAddressTable()
		{
			// drop every other record...
			List<CTFRecordAddressPair> newTable = new List<CTFRecordAddressPair>();

			// Doubling and then filtering keeps the entries whose Index is a multiple of the new
			// factor, plus index 0. For example, a full table of 10000 entries for records 0 to
			// 9999 at factor 1 moves to factor 2 and keeps 5000 entries (records 0, 2, …, 9998).
			_sparseFactor += _sparseFactor;

			foreach (CTFRecordAddressPair pair in _table)
			{
				if (pair.Address.Index == 0 || pair.Address.Index % _sparseFactor == 0)
				{
					newTable.Add(pair); 			
				}
			}

			_table = newTable;
		}
    }
}
