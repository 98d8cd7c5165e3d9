using System;
using System.Collections.Generic;
using System.Resources;
using System.Text;
using QuabeVex.COBOL.CodeDom.Compiler;
using QuabeVex.COBOL.Logger;

namespace QuabeVex.COBOL.CodeDom
{
    /// <summary>
    /// One run of sequence numbers that all come from the same file.
    /// </summary>
    internal struct CopyfileSpan
    {
        Range _range;
        int _offset;
        bool _isRoot;

        internal CopyfileSpan(int start, int end, string filename, int offset, bool isRoot)
        {
            _range = new Range(filename, start, end);
            _offset = offset;
            _isRoot = isRoot;
        }

        /// <summary>
        /// Sequence numbers outside the span give 0, which callers read as "not in this span"; for
        /// example start 5, end 9, offset 3 maps 7 to line 4.
        /// </summary>
        internal int PhysicalLine(int sequenceNo)
        {
            if (sequenceNo >= _range.Start && sequenceNo <= _range.End)
            {
                return (sequenceNo - _offset);
            }
            return 0;
        }

        internal bool IsRoot { get { return _isRoot; } }
        internal string Filename { get { return _range.Filename; } }
    }
    /// <summary>
    /// This class stores up the start and end lines of a particular source file in the 
    /// project, such that entering the a line number can be translated
    /// to the entry in the project of the physcial file.
    /// 
    /// Each span holds the range of sequence numbers, the file name and the offset
    /// that turns a sequence number into the physical line of that file.
    /// </summary>
    internal class CopyFileList
    {

        internal CopyFileList()
        {
        }

        /// <summary>
        /// Sequence numbers start at 1, and the root file starts with no offset.
        /// </summary>
        internal void FlattenMap(CopyfileMachine.CblFileInfo info)
        {
            _spanStart = 1;
            AddFileToMap(info, 0);
        }

        protected void AddFileToMap(CopyfileMachine.CblFileInfo info, int offset)
        {
            CopyfileSpan span;
            CopyfileMachine.CblFileInfo nested = null;
            for (int i = 0; i < info.NestedFiles.Count; i++)
            {
                nested = info.NestedFiles[i] as CopyfileMachine.CblFileInfo;
                // Covers the lines of this file that come before the nested file.
                span = new CopyfileSpan(_spanStart, nested.FirstLine - 1, info.FileName, offset, info.IsRoot);
                _list.Add(span);
                // The nested file's offset is the count of lines before it in the flattened
                // numbering; the nested file then restarts at line 1.
                var delta = nested.FirstLine - 1;
                _spanStart = nested.FirstLine;
                AddFileToMap(nested, delta);
                _spanStart = nested.LastLine+1;
                // Later lines of this file are shifted past the nested file's lines; a nested file
                // spanning 10 to 14 adds 5 to the offset.
                offset += nested.LastLine - nested.FirstLine + 1;

            }
            // After the last nested file, the rest of this file becomes its own span.
            if (nested != null)
            {
                // this has nested, so add the tail of it ...
                span = new CopyfileSpan(nested.LastLine + 1, info.LastLine, info.FileName, offset, info.IsRoot);
                _list.Add(span);
            }
            else if( _spanStart <= info.LastLine)
            {
                span = new CopyfileSpan(info.FirstLine, info.LastLine, info.FileName, offset, info.IsRoot);
                _spanStart = info.LastLine + 1;
                _list.Add(span);
            }
        }


        /// <summary>
        /// Spans are searched in the order they were added, and the first match wins. Returns
        /// whether the match is in the root file. A number matching no span throws an internal
        /// error.
        /// </summary>
        internal bool GetRootLocation(int sequenceNo, out string filename, out int lineNumber)
        {
            foreach (var cfs in _list)
            {
                var backwardsCount = cfs.PhysicalLine(sequenceNo);
                if (backwardsCount > 0)
                {
                    filename = cfs.Filename;
                    lineNumber = backwardsCount;
                    return cfs.IsRoot;
                }
            }
            ResourceManager rm = new ResourceManager("QuabeVex.COBOL.CodeDom.CodeDomMessages", typeof(CopyFileList).Assembly);
            throw new COBOLCodeDomException(rm.GetString("CODEDOM_SEQ_ERROR"), COBOLCodeDomException.ErrorCode.InternalError);
        }

        #region Private
        List<CopyfileSpan> _list = new List<CopyfileSpan>();
        int _spanStart = 1;
        #endregion Private
    }
}
