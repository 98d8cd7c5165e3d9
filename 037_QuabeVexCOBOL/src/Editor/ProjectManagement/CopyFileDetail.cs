/*
 * Models one copy file in a tree of copy files: its resolved path, the range of sequence numbers
 * it spans, and where its COPY statement sits in the parent. Parent and child links are built by a
 * caller through AddChild. CopySeqNo reads the parent's FirstSeqNo and the sizes of earlier
 * siblings, so it is only correct once the parent's children are complete and in position order.
 * The Name setter may call an IFileLocator to resolve a path that is not found on disk.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;

namespace QuabeVex.COBOL.Editor.ProjectManagement
{
    public class CopyFileDetail
    {
        /// <summary>
        /// Shared by every node that has no children; being a zero-length array, it cannot be added
        /// to through the IList returned by Children.
        /// </summary>
        static readonly IList<CopyFileDetail> g_EmptyList = new CopyFileDetail[0];
        
        private List<CopyFileDetail> _children;
        private int _copySeqNo;
        /// <summary>
        /// Read-only view handed out by Children, built on first use and cleared by AddChild so the
        /// next read wraps the list again.
        /// </summary>
        private ReadOnlyCollection<CopyFileDetail> _arrChildren;
        private string _filePath;

        private IFileLocator FileLocator { get; set; }

        static readonly IEnumerable<string> g_GeneratedCopyExtensions = new[] { ".ins", ".cls" };

        /// <summary>
        /// FileLocator must be set before Name, because the Name setter consults it;
        /// IsGeneratedFile is then taken from the extension of the resolved Name, compared without
        /// case.
        /// </summary>
        protected internal CopyFileDetail(CopyFileDetail parent, string file
            , int firstSeqNo, int lastSeqNo
            , int copyline, bool isCopiedReplacing
            , int copyStartLine
            , short copyStartCol
            , short copyEndCol
            , IFileLocator fileLocator = null
            )
        {
            FileLocator = fileLocator;
            
            Name = file;
            FirstSeqNo = firstSeqNo;
            LastSeqNo = lastSeqNo;
            CopyEndLine = copyline;
            IsCopiedReplacing = isCopiedReplacing;
            Parent = parent;
            CopyStartLine = copyStartLine;
            CopyStartCol = copyStartCol;
            CopyEndCol = copyEndCol;
            IsGeneratedFile = g_GeneratedCopyExtensions.Contains(Path.GetExtension(Name), StringComparer.OrdinalIgnoreCase);
        }

        public string Name
        {
            get
            {
                return _filePath;
            }
            private set
            {
                // A locator is only consulted when the path does not exist on disk; without a
                // locator the given value is kept even if no file exists there.
                if (!File.Exists(value) && FileLocator != null)
                {
                    _filePath = FileLocator.ResolveFile(value);
                }
                else
                {
                    _filePath = value;
                }
            }
        }

        public int FirstSeqNo { get; private set; }

        public int LastSeqNo { get; private set; }

        public int CopyEndLine { get; private set; }

        public int CopyStartLine { get; private set; }

        public short CopyStartCol { get; private set; }

        public short CopyEndCol { get; private set; }

        /// <summary>
        /// Example: parent FirstSeqNo 1, CopyEndLine 10, one earlier sibling spanning 6-10: 1 + 10
        /// - 1 = 10, plus (10 - 6) + 1 = 15.
        /// </summary>
        public int CopySeqNo
        {
            get
            {
                // Zero marks a value not yet computed; the main file has no parent and always
                // returns 0.
                if ((_copySeqNo == 0) && (!IsMainFile))
                {
                    _copySeqNo = Parent.FirstSeqNo + CopyEndLine - 1;
                    // Only siblings before this node in Parent.Children are counted, so the result
                    // depends on the children being held in position order.
                    foreach (CopyFileDetail sibling in Parent.Children)
                    {
                        if (sibling == this) break;
                        _copySeqNo += (sibling.LastSeqNo - sibling.FirstSeqNo) + 1;
                    }
                }
                return _copySeqNo;
            }
        }

        public bool IsCopiedReplacing { get; private set; }
        public CopyFileDetail Parent { get; private set; }
        public bool IsMainFile { get { return Parent == null; } }

        public int NumChildren
        {
            get
            {
                if (_children != null)
                    return _children.Count;
                return 0;
            }
        }

        public bool IsGeneratedFile { get; }

        /// <summary>
        /// Never null: nodes without children get the shared empty list, others a read-only view of
        /// the internal list.
        /// </summary>
        internal IList<CopyFileDetail> Children {
            get
            {
                if (_children == null)
                    return g_EmptyList;
                if (_arrChildren == null)
                    _arrChildren = _children.AsReadOnly();
                return _arrChildren;
            }
        }

        internal void AddChild(CopyFileDetail child)
        {
            if (_children == null)
            {
                _children = new List<CopyFileDetail>();
            }

            _children.Add(child);
            _arrChildren = null;
        }

        /// <summary>
        /// Gives, for example, "CopyFileDetail a.cpy(6-10) replacing" for a node copied with
        /// REPLACING that spans sequence numbers 6 to 10.
        /// </summary>
        public override string ToString()
        {
            string strippedFileName = Path.GetFileName(Name);
            string isReplacing = (IsCopiedReplacing) ? " replacing" : String.Empty;
            return String.Format("CopyFileDetail {0}({1}-{2}){3}",
                                strippedFileName, FirstSeqNo, LastSeqNo, isReplacing);
        }
    }
}
