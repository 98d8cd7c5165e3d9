using System.IO;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Linq;
using System.Text;

namespace QuabeVex.CTF.Viewer.Engine
{
    [SourceVersion("@(#) $Id$")]
    public class ThreadInfo :
       ItemInfo,
       IComparable<ThreadInfo>
	{
		#region Members
		private long _threadId;
		private string _fileName;
		private FileStream _fileStream;
		private BinaryWriter _writer;
		private BinaryReader _reader;
		private ProcessInfo _process;
		private int _numTraceEntries;
		private Range _latestRange = new Range();
		private byte[] _blockData;
		private static IList<Block> _rangeCache = new System.Collections.Generic.List<Block>();
		private static readonly object _rangeCacheLock = new object();

		private const int RECORDS_PER_BLOCK = 100;
		#endregion

		#region Constructors

		/// <summary>
		/// Constructor for ThreadInfo.
		/// </summary>
		/// <param name="p_model">Reference to the Model element.</param>
		/// <param name="p_machine">Reference to the Machine the thread is on.</param>
		/// <param name="p_process">Reference to the Process the thread runs in.</param>     
		/// <param name="p_threadId">the thread identifier (of the originating thread).</param> 
		/// <param name="p_tempFolder">The folder to store temporary files.</param>
		public ThreadInfo(Model p_model, MachineInfo p_machine
                     	    , ProcessInfo p_process
                     	    , long p_threadId, string p_tempFolder) :
													      base(p_model)
		{
			StringBuilder sb = new StringBuilder();

			// Initialize block data
			long blockSize = RECORDS_PER_BLOCK * 12;
			_blockData = new byte[blockSize];

			_threadId = p_threadId;
			_process = p_process;
			sb.Append(p_tempFolder);
			// Two separators are appended. The file name is machine.processId.threadId.idx.
			sb.Append(@"\");
			sb.Append(@"\");
			sb.Append(p_machine.Name);
			sb.Append('.');
			sb.Append(p_process.Id);
			sb.Append('.');
			sb.Append(_threadId);
			sb.Append(@".idx");
			_fileName = sb.ToString();

			// CreateNew throws if the file already exists, for example one left by an earlier run
			// that was not closed.
			_fileStream = new FileStream(_fileName, FileMode.CreateNew,
					FileAccess.ReadWrite, FileShare.ReadWrite);
			_writer = new BinaryWriter(_fileStream);
			_reader = new BinaryReader(_fileStream);
		}
		#endregion




		#region Methods

		#region Range Methods

		public virtual void AddEventId(int p_eventId)
		{
			// Consecutive event ids stretch the open range. For example, ids 10, 11 and 12 give
			// Start 10 and Length 3. Only a break in the run writes the finished range to the
			// file, so the latest range is never on disk.
			if (p_eventId == _latestRange.Start + _latestRange.Length)
			{
				_latestRange.Length++;
			}
			else
			{
				if (_latestRange.Length > 0)
				{
					lock (this)
					{
						_writer.Seek(0, SeekOrigin.End);
						// The write order of Pos, Start and Length must match the reads in
						// ReadBlock.
						_writer.Write(_latestRange.Pos);
						_writer.Write(_latestRange.Start);
						_writer.Write(_latestRange.Length);
					}
				}
				// Pos is this entry's position in the thread, so position p maps to id Start + (p
				// - Pos).
				_latestRange.Pos = _numTraceEntries;
				_latestRange.Start = p_eventId;
				_latestRange.Length = 1;
			} // not adjacent to last entry

			_numTraceEntries++;

			_process.TraceEntryAdded();
		}

		public static IList<Block> RangeCache
		{
			get
			{
				return _rangeCache;
			}
			set
			{
				_rangeCache = value;
			}
		}

		/// <summary>
		/// Returns a record identifier for the thread trace event at the given
		/// position within this thread. If no record is found, -1 is returned.
		/// Position is a zero-based number representing the position in the list
		/// of trace events within this thread.
		/// </summary>
		public virtual int GetIdOfEntry(int p_position)
		{
			int result = -1;
			// Handle certain conditions first
			if (p_position < 0)
				result = -1;
			else if (p_position >= _numTraceEntries)
				result = -1;
			else if (p_position >= _latestRange.Pos)
			{
				result = _latestRange.Start + (p_position - _latestRange.Pos);
			}
			else
			{
				bool cached = false;
				lock (_rangeCacheLock)
				foreach (Block r in _rangeCache)
				{
					// The cache is static and shared by all threads, so entries are matched on
					// process and thread id.
					if (r.ProcessId == _process.Id && r.ThreadId == _threadId
									&& p_position >= r.Ranges[0].Pos
									&& p_position <= r.Ranges.Last().LastPos)
					{
						result = GetIdOfEntry(p_position, r.Ranges);
						cached = true;
						break;
					}
				}
				if (!cached)
				{
				lock (this)
				{
					// Get our file parameters
					long fileSize = _reader.BaseStream.Length;
					// For example, 2500 bytes gives ceil(2500 / 1200) = 3 blocks, and the last one
					// is partly filled.
					long numBlocks = (long)System.Math.Ceiling((double)fileSize / (12 * RECORDS_PER_BLOCK));

					// Binary search over the blocks to find the needed block
					_reader.BaseStream.Seek(0, SeekOrigin.Begin);
					long blockLow = 0;
					long blockHigh = numBlocks - 1;

					long block = 0;
					IList<Range> detailRange = null; // cached block of data
					int blockComparison;
					// The loop ends only when a block contains the position. Positions that fall
					// outside all stored ranges are not handled here.
					while (true)
					{
						blockComparison = ReadBlock(block, p_position, out detailRange);
						if (blockComparison == 0)
						{
							// Binary search over the list in memory
							result = GetIdOfEntry(p_position, detailRange);
							break;
						}
						else if (blockComparison < 0)
						{
							blockHigh = block - 1;
						}
						else
						{
							blockLow = block + 1;
						}
						block = (blockLow + blockHigh) / 2;
					} // find the block containing the range
				}
				}
			}
			return result;
		}

		/// <summary>
		/// A private convenience method for binary searching a list of ranges for
		/// the specified position. If the position is found within a range, CacheRange
		/// is called to make sure the block of ranges is cached and the event id for
		/// the position is returned by this method.
		/// </summary>
		/// <param name="p_position">the position to look for</param>
		/// <param name="p_rangeRecords">the list of range records to search</param>
		/// <returns>the id of the event found at that position</returns>
		public virtual int GetIdOfEntry(int p_position, IList<Range> p_rangeRecords)
		{
			int result = 0;
			int numRecords = p_rangeRecords.Count;
			int low = 0;
			int high = numRecords;
			int mid;

			while (true)
			{
				// (low + high) * 5 / 10 is the same as halving with integer division.
				mid = (low + high) * 5 / 10;
				int rec_position = p_position;
				if (rec_position < p_rangeRecords[mid].Pos)
				{
					high = mid - 1;
				}
				else if (rec_position > p_rangeRecords[mid].LastPos)
				{
					low = mid + 1;
				}
				else
				{
					// Each hit adds a block to the cache, so repeated lookups in an already cached
					// block add it again.
					CacheRangeRecords(p_rangeRecords);
					result = p_rangeRecords[mid].Start + (p_position - p_rangeRecords[mid].Pos);
					break;
				}
			} //end while
			return result;
		}

		/// <summary>
		/// This method adds a block of detail range records to the cache. The
		/// cache is limited so the newest block replaces the eldest to prevent
		/// running out of memory with massive trace files.
		/// </summary>
		/// <param name="p_rangeRecords">a detail block of range records</param>
		public virtual void CacheRangeRecords(IList<Range> p_rangeRecords)
		{
			Block r = new Block();

			r.ProcessId = _process.Id;
			r.ThreadId = _threadId;
			r.Ranges = p_rangeRecords;
			lock (_rangeCacheLock)
			{
				_rangeCache.Add(r);

			long containerSize = _rangeCache.Count;
			if (containerSize > 5)
				_rangeCache.RemoveAt(0);
			}
		}

		/// <summary>
		/// This method reads the given block of range records from the index file
		/// and reports whether the search position lies within it. If it does,
		/// the block is returned; otherwise the result tells in which direction
		/// to continue the search.
		/// </summary>
		/// <param name="p_blockNum">the relative number of the block to read</param>
		/// <param name="p_searchPosition">the absolute position in the list of Range Records</param>
		/// <param name="p_block">the list of range records for the returned block</param>
		/// <returns>0 if the position is found in the block, 1 if the value should be increased, -1 if it should be reduced</returns>
		public virtual int ReadBlock(long p_blockNum, int p_searchPosition, out IList<Range> p_block)
		{
			p_block = null;

			// Read is called on the underlying stream, so callers must hold the lock shared with
			// the writer.
			_fileStream.Seek(Convert.ToInt64(p_blockNum * RECORDS_PER_BLOCK * 12), SeekOrigin.Begin);
			int bytesRead = _fileStream.Read(_blockData, 0, _blockData.Length);

			// read in the block of detail ranges
			int numRanges = Convert.ToInt32(bytesRead / 12);

			// fill block with blockSize records, or numRanges for last block
			// which could be short
			MemoryStream memWriter = new MemoryStream(_blockData);
			BinaryReader memReader = new BinaryReader(memWriter);
			IList<Range> detailRange = null;
			detailRange = new System.Collections.Generic.List<Range>();
			for (int ii = 0; ii < numRanges; ++ii)
			{
				Range r = new Range();
				r.Pos = memReader.ReadInt32();
				r.Start = memReader.ReadInt32();
				r.Length = memReader.ReadInt32();
				detailRange.Add(r);
			}

			memReader.Close();

			// Now see if the searchPosition is in this block
			int result;
			// An empty read gives numRanges 0, and indexing detailRange[0] would then throw.
			if (p_searchPosition < detailRange[0].Pos)
				result = -1;
			else if (p_searchPosition > detailRange.Last().LastPos )
				result = 1;
			else
			{
				p_block = detailRange;
				result = 0;
			}
			return result;
		}

		public virtual void CloseFile()
		{
			if (_writer != null)
				_writer.Close();
			if (_reader != null)
				_reader.Close();
			try
			{
			  // A failure to delete the temporary index is ignored so that closing still finishes.
			  File.Delete(_fileName);
			}
			catch (Exception doNothing)
			{
			}
		}

		#endregion // range methods

		/// <summary>
		/// This is where we go to the underlying flat file to pull out the particular
		/// trace entry we are interested in.
		/// </summary>
		/// <param name="p_index">The ID of the TraceEntry.</param>
		/// <returns> TraceEntryInfo Object.</returns>
		public virtual TraceEntryInfo GetTraceEntryInfo(int p_index)
		{
			return new TraceEntryInfo(_model, _process, this, p_index);
		}

		public override ITreeItem Next()
		{
			ITreeItem result;
			// Check if we can expand to a trace entry record.
			if (NumVisibleChildren > 0)
			{
				result = GetTraceEntryInfo(0);
			}
			else
			{
				// Check if there is another thread following this one, and return
				// it if there is.
				ThreadInfo next = _process.NextThread(this);

				// Otherwise check if there is a new Process.
				if (next != null)
				{
					result = next;
				}
				else
				{
					ProcessInfo nextProc = _process.Machine.NextProcess(_process);

					// Otherwise check if there is another machine.
					if (nextProc != null)
					{
						result = nextProc;
					}
					else
					{
						result = _model.NextMachine(_process.Machine);
					}
				}
			}
			return result;
		} // end Next()

		public override ITreeItem Prev()
		{
			ITreeItem result;
			ThreadInfo prevThread = _process.PrevThread(this);

			if (prevThread == null)
			{
				result = _process;
			}
			else if (prevThread.NumVisibleChildren == 0)
			{
				result = prevThread;
			}
			else
			{
				result = prevThread.GetTraceEntryInfo(prevThread.NumVisibleChildren - 1);
			}
			return result;
		}

		public override ITreeItem ChildAtRowOffset(int p_rowOffset)
		{
			ITreeItem result;
			if (p_rowOffset == 0)
			{
				result = this;
			}
			else if (p_rowOffset > NumVisibleChildren)
			{
				result = null;
			}
			else
			{
				// Offset 0 is the thread row, so entry k is at offset k + 1.
				int childIndex = 1; // account for padding row
				int childIndexInThread = p_rowOffset - childIndex;
				result = new TraceEntryInfo(_model, _process, this, childIndexInThread);
			}
			return result;
		}

		public virtual int CompareTo(ThreadInfo p_compareThread)
		{
			int result;
			long ourId = _threadId;
			long theirId = p_compareThread.Id;

			if (ourId > theirId)
			{
				result = 1;
			}
			else if (ourId < theirId)
			{
				result = -1;
			}
			else
			{
				result = 0;
			}
			return result;
		}
		#endregion

		#region Properties

		public override int NumVisibleChildren
		{
			get
			{
				int result;
				if (Collapsed)
				{
					result = 0;
				}
				else
				{
					result = _numTraceEntries;
				}
				return result;
			}
		}

		public override int RowNumber
		{
			get
			{
				int result;
				int ourRowOffset = _process.ThreadRowOffset(this);
				result = _process.RowNumber + ourRowOffset;
				return result;
			}
		}

		public override string UniqueId
		{
			get
			{
				return _process.UniqueId + "." + _threadId;
			}
		}

		public virtual MachineInfo Machine
		{
			get
			{
				return _process.Machine;
			}
		}

		protected override IList<ITreeItem> Children
    {
	 		get
		    {
					IList<ITreeItem> emptyList;
	  			emptyList = new List<ITreeItem>();
		  		return emptyList;
				}
		 }

		public override ITreeItem Parent
		{
			get
			{
				return _process;
			}
		}

		public virtual long Id
		{
		  get
		  {
			  return _threadId;
		  }
		}

		public virtual ProcessInfo Process
		{
		  get
		  {
			  return _process;
		  }
		}

		public virtual int NumTraceEntries
		{
        get
		    {
	        return _numTraceEntries;
			  }
        set
			  {
					_numTraceEntries = value;
			  }
		}

		public virtual Range LatestRange
		{
        get
		    {
	        return _latestRange;
			  }
		}
	#endregion
	}

}
