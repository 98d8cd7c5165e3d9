namespace QuabeVex.COBOL.CodeDom.Compiler
{
	using System;
	using System.Collections;
	using System.Collections.Generic;

	public class SourceFileListing
	{
		const int TAB_STOP = 8;
		private List<String> _list;
		CopyFileList _fileList;

		/// <summary>
		/// SourceFileListing: The constructor
		/// </summary>
		public SourceFileListing()
		{
		}

		/// <summary>
		/// SourceFileListing: are we a COBOL comment?
		/// </summary>
		/// <param name="line">the line to check</param>
		/// <return>bool</return>
		public static bool IsComment(string line)
		{
			// A line needs more than 8 characters to be a comment, and "*>" must sit in columns 7
			// and 8 (indexes 6 and 7).
			if (line.Length > 8)
			{
				if (line[6] == '*' && line[7] == '>')
					return true;
			}
			return false;
		}

		/// <summary>
		/// The indexer.
		/// Note: We also handle the case if there are copy files involved. If the
		///       collection of copy file information doesn't exist we'll just use 
		///       the external list. Outherwise use the new file list.
		/// </summary>
		/// <param name="i">line no:This is actually the seqno, sequence number of file
		///                 processed but we can map it to actual line no.</param>
		/// <returns></returns>
		public virtual String this[int i]
		{
			get
			{
				// Without a copy file list, the sequence number is used directly as the line
				// index.
				if (_fileList == null)
				{
					return List[i];
				}
				String fileName;
				Int32 lineNo;
				if (_fileList.GetRootLocation(i, out fileName, out lineNo))
				{
					// With copy files, the main-file line is returned; a sequence number that does
					// not map gives an empty string on get and is ignored on set.
					return List[lineNo];
				}
				return String.Empty;
			}
			set
			{
				if (_fileList == null)
				{
					List[i] = value;
					return;
				}
				String fileName;
				Int32 lineNo;
				if (_fileList.GetRootLocation(i, out fileName, out lineNo))
				{
					List[lineNo] = value;
				}
			}
		}

		internal void SetFileList(CopyFileList fileList)
		{
			_fileList = fileList;
		}

		/// <summary>
		/// Given a sequence number of a source file, return the line number from the 
		/// root source file.
		/// 
		/// Note: If there are no child copy files associated with the compilation the 
		///       sequence number is also the line number.
		/// </summary>
		/// <param name="seqno">The sequence number</param>
		/// <returns>The line number from the orginal root source file.</returns>
		internal Int32 GetRootFileLineNo(Int32 seqno)
		{
			if (_fileList != null)
			{
				Int32 actualLine = 0;
				if (GetRootLocation(seqno, out actualLine))
				{
					return actualLine;
				}
				// -1 means the sequence number does not map to a line of the main file.
				return (-1);
			}
			return seqno;
		}

		/// <summary>
		/// We delay creation of the list so that we are able to avoid creating the list
		/// first, if we need to add to it, by checking the length. This speeds up and 
		/// avoids loading the file.
		/// </summary>
		protected List<String> List
		{
			get
			{
				if (_list == null)
				{
					_list = new List<String>();
					// Slot 0 is filled with an empty string so that line numbers start at 1 and
					// index the list directly.
					_list.Add(String.Empty);
				}
				return _list;
			}
		}

		internal String[] FindPrecedingTokens(Int32 lineNo)
		{
			// Scanning starts on the line before lineNo and walks back past blank lines, but stops
			// at a comment, since comments are not skipped.
			int StartingLineNo = --lineNo;
			int actualLineNo;
			while (lineNo > 0)
			{
				if (GetRootLocation(lineNo, out actualLineNo))
				{
					if (actualLineNo >= List.Count)
					{
						return null;
					}
					String line = List[actualLineNo];
					lineNo--;
					if (String.IsNullOrEmpty(line.Trim()) && !IsComment(line))
					{
						continue;
					}
					// The loop's decrement is undone and one more is added, so lineNo points just
					// after the first non-blank line found, giving the start of the preceding
					// blank run.
					lineNo += 2;
					break;
				}
				else
					return null;
			}
			// The post-increment makes StartingLineNo one past the line before the original. For
			// example, with an input of 10 and the scan ending at 7, lines 7 to 9 are collected.
			if (StartingLineNo++ > lineNo)
			{
				ArrayList tmp = new ArrayList();
				int i;
				for (i = 0; i < (StartingLineNo - lineNo); i++)
				{
					if (GetRootLocation(lineNo + i, out actualLineNo))
					{
						// Only lines that map to the main file are kept; null is returned when
						// none of them map.
						tmp.Add(List[actualLineNo]);
					}
				}
				if (tmp.Count == 0)
				{
					return null;
				}
				String[] words = new String[tmp.Count];
				tmp.CopyTo(words);
				return words;
			}
			return null;
		}

		private bool GetRootLocation(Int32 seqno, out Int32 actualLine)
		{
			if (_fileList != null)
			{
				String fileName;
				if (_fileList.GetRootLocation(seqno, out fileName, out actualLine))
				{
					return true;
				}
				return false;
			}
			// There are no copy or ++INCLUDES so the file listing for the
			// actual file is just the actual sequence no (or line no).
			actualLine = seqno;
			return true;
		}
	}
}
