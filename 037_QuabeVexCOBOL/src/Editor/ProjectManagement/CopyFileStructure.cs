/*
 * Builds a tree of CopyFileDetail nodes from a Garbelio handle and maps between sequence numbers,
 * which run across the expanded source, and zero-based line numbers within a single file. Each
 * mapping walks down from Root: a node without children is handled by plain offsets, while a node
 * with children goes through CalculateOutputForFunction, a binary chop over its children whose
 * comparisons depend on a FunctionType. The chop either recurses into the child that holds the
 * location or shifts the offset by the lines the preceding child adds. Root is the tree's only
 * state; each chop also records its step count in _nChopTest.
 */
using QuabeVex.COBOL.Compiler.Interop.ExpressionEvaluator;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace QuabeVex.COBOL.Editor.ProjectManagement
{
    public class CopyFileStructure
    {
        /// <summary>
        /// Direction of the next chop step: CHOP_DOWN narrows the search to lower child indexes,
        /// CHOP_UP to higher ones.
        /// </summary>
        private const bool CHOP_DOWN = false;
        private const bool CHOP_UP = true;
        /// <summary>
        /// Counts ChopDown and ChopUp calls; it is reset at the start of each search over a node's
        /// children and read through ChopCount.
        /// </summary>
        private int _nChopTest;
        /// <summary>
        /// Passed to every node created by PopulateFrom; the constructor sets it before populating
        /// so that the nodes receive it.
        /// </summary>
        private IFileLocator _fileLocator;

        /// <summary>
        /// Selects what the shared search computes: GetLineNo maps a sequence number to a file
        /// line, GetLineBefore gives the line before it, and GetSeqNo maps a file line back to a
        /// sequence number.
        /// </summary>
        enum FunctionType
        {
            GetLineNo = 1
            , GetLineBefore = 2
            , GetSeqNo = 3
        }


        /// <summary>
        /// Root stays null until PopulateFrom finds a first copy file.
        /// </summary>
        public CopyFileStructure()
        {
        }

        public CopyFileStructure(QuabeVex.COBOL.Garbelio.Garbelio cdi2Handle) : this(cdi2Handle, null)
        {
        }

        public CopyFileStructure(QuabeVex.COBOL.Garbelio.Garbelio cdi2Handle, IFileLocator fileLocator)
        {
            _fileLocator = fileLocator;
            PopulateFrom(cdi2Handle);
        }

        public CopyFileStructure(CopyFileDetail cfd)
        {
            Root = cfd;
        }

        public CopyFileDetail Root { get; private set; }

        /// <summary>
        /// Returns false and leaves Root unchanged when the handle reports no first copy file.
        /// </summary>
        public bool PopulateFrom(QuabeVex.COBOL.Garbelio.Garbelio i2Handle)
        {
            CopyFileInfo cdi2Main = i2Handle.GetFirstCopyFile();
            if (cdi2Main != null)
            {
                Root = PopulateFromCdi2Recursive(i2Handle, cdi2Main, null);
            }
            return (cdi2Main != null);
        }

        /// <summary>
        /// Each node is attached to its parent before its own children are read, so the AddChild
        /// order matches the GetCopyChild/GetCopySibling order, which the chop and CopySeqNo treat
        /// as position order.
        /// </summary>
        private CopyFileDetail PopulateFromCdi2Recursive(QuabeVex.COBOL.Garbelio.Garbelio i2Handle, CopyFileInfo cdi2Main, CopyFileDetail parent)
        {
            CopyFileDetail node = new CopyFileDetail(parent, cdi2Main.Name, cdi2Main.FirstLine, cdi2Main.LastLine
                    , cdi2Main.CopyLine, cdi2Main.IsCopiedReplacing
                    , cdi2Main.CopyStartLine, cdi2Main.CopyStartCol, cdi2Main.CopyEndCol, _fileLocator);

            if (parent != null)
            {
                parent.AddChild(node);
            }

            for (CopyFileInfo cdi2Child = i2Handle.GetCopyChild(cdi2Main); cdi2Child != null; cdi2Child = i2Handle.GetCopySibling(cdi2Child))
            {
                PopulateFromCdi2Recursive(i2Handle, cdi2Child, node);
            }
            return node;
        }

        public void DumpTree(System.IO.TextWriter sw)
        {
            DumpTreeRecursive(sw, Root, 0);
        }

        /// <summary>
        /// Writes one line per node in pre-order, indented with one tab per level; reading
        /// CopySeqNo here computes and caches it.
        /// </summary>
        private static void DumpTreeRecursive(System.IO.TextWriter sw, CopyFileDetail node, int level)
        {
            StringBuilder buf = new StringBuilder();
            for (int i = level; i > 0; i--)
            {
                buf.Append("\t");
            }
            buf.AppendFormat("{0} firstSeqNo={1} lastSeqNo={2} copyline={3} copySeqNo={4} isReplacing={5}."
                    , node.Name, node.FirstSeqNo, node.LastSeqNo, node.CopyEndLine, node.CopySeqNo, node.IsCopiedReplacing);
            sw.WriteLine(buf.ToString());

            foreach (CopyFileDetail child in node.Children)
            {
                DumpTreeRecursive(sw, child, level + 1);
            }
        }


        /// <summary>
        /// Returns the deepest copy file whose sequence range holds seqno, or null when seqno lies
        /// outside Root.
        /// </summary>
        public CopyFileDetail FindCopyFile(int seqno)
        {
            int lineNo;
            return FindCopyFileDetail(Root, seqno, out lineNo);
        }

        public CopyFileDetail FindCopyFile(int seqno, out int lineNo)
        {
            return FindCopyFileDetail(Root, seqno, out lineNo);
        }

        /// <summary>
        /// In a node without children lineNo is seqnoIn - 1, not an offset from FirstSeqNo as in
        /// GetFileLine; with children the chop gives the line, and a null result, meaning the
        /// location is in this node's own lines, falls back to this node.
        /// </summary>
        private CopyFileDetail FindCopyFileDetail(CopyFileDetail copyfiledetail, int seqnoIn, out int lineNo)
        {
            lineNo = 0;
            if (seqnoIn >= copyfiledetail.FirstSeqNo
                && seqnoIn <= copyfiledetail.LastSeqNo)
            {
                // no children, use this copyfile
                if (copyfiledetail.NumChildren == 0)
                {
                    lineNo = seqnoIn - 1;
                    return copyfiledetail;
                }

                // find the child copybook or default to current copybook, the main file
                CopyFileDetail child = FindCopyFileDetailInCurrentCopyFile(copyfiledetail, seqnoIn, out lineNo);
                return (child != null) ? child : copyfiledetail;
            }
            else
            {
                return null;
            }
        }

        private CopyFileDetail FindCopyFileDetailInCurrentCopyFile(CopyFileDetail copyFileDetail, int seqnoIn, out int lineNo)
        {
            CopyFileDetail returnCopyDetail;
            string filenameOut;
            lineNo = CalculateOutputForFunction(copyFileDetail, seqnoIn, out filenameOut,
                out returnCopyDetail, FunctionType.GetLineNo);
            return returnCopyDetail;
        }


        public bool MapSequenceNoToFileLine(int seqnoIn, out string filename, out int lineno)
        {
            filename = String.Empty;
            lineno = -1;
            CopyFileDetail notused;
            lineno = GetFileLine(Root, seqnoIn, out filename, out notused);
            if (lineno < 0)
            {
                return false;
            }

            return true;
        }


        public int MapFileLineToSequenceNo(string filenameIn, int linenoIn)
        {
            int seqno = -1;

            if (String.Equals(filenameIn, Root.Name, StringComparison.CurrentCultureIgnoreCase))
            {
                return GetSeqNoInCurrentCopyFile(Root, linenoIn);
            }
            
            return GetSeqNoRecursive(Root, filenameIn, linenoIn, seqno);
        }

        /// <summary>
        /// Values below 1 count as failure, so a mapped 0 is reported as false.
        /// </summary>
        public bool TryMapFileLineToSequenceNo(string filenameIn, int linenoIn, out int seqNo)
        {
            int tmpSeqNo = MapFileLineToSequenceNo(filenameIn, linenoIn);
            if (tmpSeqNo >= 1)
            {
                seqNo = tmpSeqNo;
                return true;
            }
            seqNo = 0;
            return false;
        }

        /// <summary>
        /// Rejects sequence numbers outside 1..Root.LastSeqNo; the file is found by name, and when
        /// a name occurs more than once the last match found in the walk is used.
        /// </summary>
        public int GetLineBeforeInFile(string filenameIn, int seqnoIn)
        {
            if ((seqnoIn < 1) || (seqnoIn > Root.LastSeqNo))
            {
                return -1;
            }

            CopyFileDetail copyFile = GetCopyFileDetailFromTreeRecursive(filenameIn, Root, null);
            if (copyFile == null)
            {
                return -1;
            }

            return GetLineBefore(copyFile, seqnoIn);
        }

        public void Visit(CfdVisitorCallback callback)
        {
            Visit(Root, callback);
        }
        public void Visit(CfdVisitorCallbackEx callback)
        {
            Visit(Root, callback);
        }

        /// <summary>
        /// Pre-order walk; children are visited only when the callback returns true for their
        /// parent.
        /// </summary>
        private static void Visit(CopyFileDetail cfd, CfdVisitorCallback callback)
        {
            IList<CopyFileDetail> children = cfd.Children;
            if (callback.Invoke(cfd, children))
            {
                foreach (CopyFileDetail childCfd in children)
                {
                    Visit(childCfd, callback);
                }
            }
        }

        /// <summary>
        /// The return value is the stop flag, so a stop raised deep in the tree breaks every
        /// enclosing loop; returning false without stopping only skips that node's children, and
        /// its siblings are still visited.
        /// </summary>
        private static bool Visit(CopyFileDetail cfd, CfdVisitorCallbackEx callback)
        {
            IList<CopyFileDetail> children = cfd.Children;

            bool stopVisiting;
            bool continueVisiting = callback.Invoke(cfd, children, out stopVisiting);

            if (!stopVisiting && continueVisiting)
            {
                foreach (CopyFileDetail childCfd in children)
                {
                    stopVisiting = Visit(childCfd, callback);
                    if (stopVisiting)
                    {
                        break;
                    }
                }
            }
            return stopVisiting;
        }


        /// <summary>
        /// The result is threaded through the walk: a subtree with no match passes on the value it
        /// received, so a later match overwrites an earlier one, and a matched node's descendants
        /// are not searched.
        /// </summary>
        private int GetSeqNoRecursive(CopyFileDetail copyfiledetail, string filenameIn, int linenoIn, int seqNo)
        {
            if (String.Equals(filenameIn, copyfiledetail.Name, StringComparison.CurrentCultureIgnoreCase))
            {
                if (copyfiledetail.NumChildren == 0)
                {
                    seqNo = copyfiledetail.FirstSeqNo + linenoIn;
                    if (seqNo > copyfiledetail.LastSeqNo)
                    {
                        seqNo = -1;
                    }
                }
                else
                {
                    seqNo = GetSeqNoInCurrentCopyFile(copyfiledetail, linenoIn);
                }
                return seqNo;
            }

            foreach (CopyFileDetail child in copyfiledetail.Children)
            {
                seqNo = GetSeqNoRecursive(child, filenameIn, linenoIn, seqNo);
            }

            return seqNo;
        }

        private int GetSeqNoInCurrentCopyFile(CopyFileDetail copyFileDetail, int linenoIn)
        {
            return CalculateOutputForFunction(copyFileDetail, linenoIn, FunctionType.GetSeqNo);
        }


        /// <summary>
        /// A node without children returns seqnoIn - FirstSeqNo and its own name; returnCopyDetail
        /// is left null there and filled in by the caller.
        /// </summary>
        private int GetFileLine(CopyFileDetail copyfiledetail, int seqnoIn, out string filenameOut, out CopyFileDetail returnCopyDetail)
        {
            filenameOut = String.Empty;
            returnCopyDetail = null;
            if (seqnoIn >= copyfiledetail.FirstSeqNo
                && seqnoIn <= copyfiledetail.LastSeqNo)
            {
                // no children, use this copyfile
                if (copyfiledetail.NumChildren == 0)
                {
                    filenameOut = copyfiledetail.Name;
                    return seqnoIn - copyfiledetail.FirstSeqNo;
                }
                else
                {
                    return GetLineNoInCurrentCopyFile(copyfiledetail, seqnoIn, out filenameOut, out returnCopyDetail);
                }
            }
            else
            {
                return -1;
            }
        }

        private int GetLineNoInCurrentCopyFile(CopyFileDetail copyFileDetail, int seqnoIn, out string filenameOut, out CopyFileDetail returnCopyDetail)
        {
            return CalculateOutputForFunction(copyFileDetail, seqnoIn, out filenameOut,
                out returnCopyDetail, FunctionType.GetLineNo);
        }

        /// <summary>
        /// Needs at least one line of this file before seqnoIn, so FirstSeqNo itself yields -1.
        /// </summary>
        private int GetLineBefore(CopyFileDetail copyFile, int seqnoIn)
        {
            if (((seqnoIn - 1) < copyFile.FirstSeqNo)
                || (seqnoIn > copyFile.LastSeqNo))
            {
                return -1;
            }

            return CalculateOutputForFunction(copyFile, seqnoIn, FunctionType.GetLineBefore);
        }


        /// <summary>
        /// Like GetSeqNoRecursive, returnNode is threaded through, so the last match in walk order
        /// wins and subtrees without a match keep the earlier one.
        /// </summary>
        private CopyFileDetail GetCopyFileDetailFromTreeRecursive(string filenameToMatch, CopyFileDetail node, CopyFileDetail returnNode)
        {
            if (String.Equals(node.Name, filenameToMatch, StringComparison.CurrentCultureIgnoreCase))
            {
                returnNode = node;
                return returnNode;
            }

            foreach (CopyFileDetail child in node.Children)
            {
                returnNode = GetCopyFileDetailFromTreeRecursive(filenameToMatch, child, returnNode);
            }

            return returnNode;
        }


        /// <summary>
        /// Binary chop over the 1-based child index nChop, treating children as ordered by
        /// position. Each step decides whether noIn falls inside the child, after it, between the
        /// previous child and it, or before the first child, and then either computes a result or
        /// halves the range. Example, GetLineNo 13 with children at 6-10 (CopyEndLine 5) and 16-18
        /// (CopyEndLine 10): nChop 1 is passed, there are later children so chop up to 2, 13 is
        /// before 16 and after 10, so the result comes from CalculateOutputInCurrentFile: 7.
        /// </summary>
        private int CalculateOutputForFunction(CopyFileDetail copyFileDetail, int noIn, out string filenameOut,
                                                out CopyFileDetail returnCopyDetail, FunctionType function)
        {
            returnCopyDetail = null;

            if (!HasChildren(copyFileDetail))
            {
                return CalculateOutputNoChildren(copyFileDetail, noIn, out filenameOut, function);
            }

            filenameOut = String.Empty;
            // Reset per search so that ChopCount reflects only the most recent chop.
            _nChopTest = 0;
            int nChopMin = 1;
            int nChopMax = copyFileDetail.NumChildren;
            int nChopTotal = nChopMax;

            bool chop = CHOP_DOWN;
            int nChop = ChopDown(nChopMax, nChopMin);
            while (true)
            {
                // nChop is 1-based, hence the -1 on every Children index.
                CopyFileDetail child = copyFileDetail.Children[nChop - 1];
                if (IsLocationAfterNextChildStart(copyFileDetail, nChop, noIn, function))
                {
                    if (IsLocationInNextChild(child, noIn, function))
                    {
                        int nOut = CalculateOutputInNextCopyFile(copyFileDetail, nChop, noIn, out filenameOut, out returnCopyDetail, function);
                        // A child without grandchildren, or a location in the child's own lines,
                        // leaves returnCopyDetail null, so the child itself is reported; a deeper
                        // match is kept as set.
                        if (returnCopyDetail == null)
                        {
                            returnCopyDetail = child;
                        }
                        return nOut; // location in child copybook 
                    }

                    if (AreChildrenFollowingLocation(nChop, nChopTotal))
                    {
                        chop = CHOP_UP;
                    }
                    else
                    {
                        // Past the start of the last child but not inside it, so the offset is
                        // taken after the last child.
                        return CalculateOutputInNextCopyFileEnd(copyFileDetail, nChopTotal, noIn, out filenameOut, function);
                    }
                }
                else
                {
                    // The location precedes the end of the previous child, so the search moves to
                    // lower indexes.
                    if (IsLocationBeforeEndOfPreviousChild(copyFileDetail, nChop, noIn, function))
                    {
                        chop = CHOP_DOWN;
                    }
                    else
                    {
                        // The location lies in this node's own lines: between two children when
                        // one precedes nChop, otherwise before the first child.
                        if (ArePrecedingChildren(nChop))
                        {
                            return CalculateOutputInCurrentFile(copyFileDetail, nChop, noIn, out filenameOut, function);
                        }
                        else
                        {
                            return CalculateOutputInCurrentFileStart(copyFileDetail, noIn, out filenameOut, function);
                        }
                    }
                }

                // and chop
                if (chop == CHOP_DOWN)
                {
                    // The chop bounds only ever shrink: a downward step lowers nChopMax and an
                    // upward step raises nChopMin.
                    nChopMax = nChop;
                    nChop = ChopDown(nChop, nChopMin);
                }
                else
                {
                    nChopMin = nChop;
                    nChop = ChopUp(nChop, nChopMax);
                }
            }
        }

        /// <summary>
        /// Refuses GetLineNo with -1, because this overload throws away the file name and node that
        /// GetLineNo callers need; they use the full overload.
        /// </summary>
        private int CalculateOutputForFunction(CopyFileDetail copyFileDetail, int noIn, FunctionType function)
        {
            if (function == FunctionType.GetLineNo)
            {
                return -1;
            }

            string unsedFileNameOut;
            CopyFileDetail unusedCopyDeatail;

            return CalculateOutputForFunction(copyFileDetail, noIn, out unsedFileNameOut,
                out unusedCopyDeatail, function);
        }

        /// <summary>
        /// Line mappings compare against the child's first sequence number, while GetSeqNo compares
        /// a file line against the child's CopyEndLine.
        /// </summary>
        private static bool IsLocationAfterNextChildStart(CopyFileDetail copyFileDetail, int nChop, int noIn, FunctionType function)
        {
            CopyFileDetail child = copyFileDetail.Children[nChop - 1];
            switch (function)
            {
                case FunctionType.GetLineNo:
                case FunctionType.GetLineBefore:
                    return noIn >= child.FirstSeqNo;
                case FunctionType.GetSeqNo:
                    return noIn >= child.CopyEndLine;
            }
            return false;
        }


        /// <summary>
        /// Only the sequence-number functions can fall inside a child; for GetSeqNo this is always
        /// false, so the chop never recurses for it.
        /// </summary>
        private static bool IsLocationInNextChild(CopyFileDetail currentChild, int noIn, FunctionType function)
        {
            switch (function)
            {
                case FunctionType.GetLineNo:
                case FunctionType.GetLineBefore:
                    return (noIn >= currentChild.FirstSeqNo) && (noIn <= currentChild.LastSeqNo);
            }
            return false;
        }


        private int CalculateOutputInNextCopyFile(CopyFileDetail copyFileDetail, int nChop, int noIn, out string filenameOut,
                                        out CopyFileDetail returnCopyDetail, FunctionType function)
        {
            filenameOut = String.Empty;
            returnCopyDetail = null;

            switch (function)
            {
                case FunctionType.GetLineNo:
                    {
                        CopyFileDetail child = copyFileDetail.Children[nChop - 1];
                        return GetFileLine(child, noIn, out filenameOut, out returnCopyDetail);
                    }
                case FunctionType.GetSeqNo:
                    if (nChop > 1)
                    {
                        return copyFileDetail.Children[nChop - 2].FirstSeqNo + noIn;
                    }
                    else
                    {
                        return copyFileDetail.FirstSeqNo + noIn;
                    }

                case FunctionType.GetLineBefore:
                    {
                        return copyFileDetail.Children[nChop - 1].CopyEndLine - 1;
                    }
            }

            return -1;
        }

        /// <summary>
        /// Index 1 has no previous child, so the search cannot move further down from there.
        /// </summary>
        private static bool IsLocationBeforeEndOfPreviousChild(CopyFileDetail copyFileDetail, int nChop, int noIn, FunctionType function)
        {
            if (nChop <= 1)
            {
                return false;
            }
            CopyFileDetail previousChild = copyFileDetail.Children[nChop - 2];
            switch (function)
            {
                case FunctionType.GetLineNo:
                case FunctionType.GetLineBefore:
                    return previousChild.LastSeqNo >= noIn;
                case FunctionType.GetSeqNo:
                    return (noIn + 1) <= previousChild.CopyEndLine;
            }
            return false;
        }

        /// <summary>
        /// Handles a location between the previous child and child nChop; a result of -1 is
        /// returned when nChop has no previous child.
        /// </summary>
        private static int CalculateOutputInCurrentFile(CopyFileDetail copyFileDetail, int nChop, int noIn, out string filenameOut,
                                                FunctionType function)
        {
            filenameOut = String.Empty;

            if (nChop < 2)
            {
                return -1;
            }

            CopyFileDetail previousChild = copyFileDetail.Children[nChop - 2];

            switch (function)
            {
                case FunctionType.GetLineNo:
                    {
                        int lineCount = previousChild.FirstSeqNo - previousChild.CopyEndLine + 1;
                        lineCount += previousChild.LastSeqNo - previousChild.FirstSeqNo;
                        int nOut = noIn - lineCount;
                        filenameOut = copyFileDetail.Name;
                        return nOut;
                    }
                case FunctionType.GetSeqNo:
                    return previousChild.LastSeqNo + (noIn - previousChild.CopyEndLine) + 1;

                case FunctionType.GetLineBefore:
                    {
                        int lineCount = previousChild.FirstSeqNo - previousChild.CopyEndLine + 1;
                        lineCount += previousChild.LastSeqNo - previousChild.FirstSeqNo;
                        int nOut = noIn - lineCount - 1;
                        filenameOut = copyFileDetail.Name;
                        return nOut;
                    }

            }

            return -1;
        }

        /// <summary>
        /// Handles a location after the last child, using the same offset that last child adds.
        /// </summary>
        private static int CalculateOutputInNextCopyFileEnd(CopyFileDetail copyFileDetail, int nTotal, int noIn,
                                            out string filenameOut, FunctionType function)
        {
            filenameOut = String.Empty;
            CopyFileDetail lastChild = copyFileDetail.Children[nTotal - 1];

            switch (function)
            {
                case FunctionType.GetLineNo:
                    {
                        int lineCount = lastChild.FirstSeqNo - lastChild.CopyEndLine + 1;
                        lineCount += lastChild.LastSeqNo - lastChild.FirstSeqNo;
                        int nOut = noIn - lineCount;
                        filenameOut = copyFileDetail.Name;
                        return nOut;
                    }
                case FunctionType.GetSeqNo:
                    // -1 when the last child reaches this node's end, since no lines of this node
                    // follow it.
                    if (lastChild.LastSeqNo >= copyFileDetail.LastSeqNo)
                    {
                        return -1;
                    }
                    if ((lastChild.LastSeqNo - lastChild.CopyEndLine + noIn) >= copyFileDetail.LastSeqNo)
                    {
                        return -1;
                    }
                    int n = noIn - lastChild.CopyEndLine + 1;

                    return lastChild.LastSeqNo + n;
                case FunctionType.GetLineBefore:
                    {
                        // Sequence numbers up to 2 fall through to -1.
                        if (noIn > 2)
                        {
                            int lineCount = lastChild.FirstSeqNo - lastChild.CopyEndLine + 1;
                            lineCount += lastChild.LastSeqNo - lastChild.FirstSeqNo;
                            return noIn - lineCount - 1;
                        }
                        break;
                    }

            }

            return -1;
        }


        private static bool ArePrecedingChildren(int nChop)
        {
            return nChop > 1;
        }

        private static bool HasChildren(CopyFileDetail copyFileDetail)
        {
            return copyFileDetail.NumChildren > 0;
        }

        private static bool AreChildrenFollowingLocation(int nChop, int nTotal)
        {
            return nTotal > nChop;
        }
        private static int CalculateOutputInCurrentFileStart(CopyFileDetail copyFileDetail, int noIn, out string filenameOut,
                                                    FunctionType function)
        {
            filenameOut = copyFileDetail.Name;
            switch (function)
            {
                case FunctionType.GetLineNo:
                    return noIn - copyFileDetail.FirstSeqNo;

                case FunctionType.GetSeqNo:
                    return copyFileDetail.FirstSeqNo + noIn;

                case FunctionType.GetLineBefore:
                    return (noIn - copyFileDetail.FirstSeqNo) - 1;

            }
            return -1;
        }

        /// <summary>
        /// Plain offsets from FirstSeqNo, except for GetSeqNo, which offsets from CopyEndLine + 1.
        /// </summary>
        private static int CalculateOutputNoChildren(CopyFileDetail copyFileDetail, int noIn, out string filenameOut,
                                        FunctionType function)
        {
            filenameOut = copyFileDetail.Name;

            switch (function)
            {
                case FunctionType.GetLineNo:
                    return noIn - copyFileDetail.FirstSeqNo;

                case FunctionType.GetSeqNo:
                    return copyFileDetail.CopyEndLine + 1 + noIn;

                case FunctionType.GetLineBefore:
                    return (noIn - copyFileDetail.FirstSeqNo) - 1;
            }
            return -1;
        }

        /// <summary>
        /// Returns the midpoint of nMin..nMid rounded down, or 1 when the two are equal; e.g.
        /// ChopDown(4, 1) gives 2 and ChopDown(2, 1) gives 1.
        /// </summary>
        private int ChopDown(int nMid, int nMin)
        {
            _nChopTest++;
            if (nMid < 1)
            {
                return 0;
            }
            if (nMid == nMin)
            {
                return 1;
            }
            if (nMid > 1)
            {
                return nMin + ((nMid - nMin) / 2);
            }
            else
            {
                return nMid;
            }
        }

        /// <summary>
        /// Moves to the midpoint of nMid..nMax, jumping straight to the next index from 1 or from
        /// nMax - 1; e.g. ChopUp(2, 4) gives 3 and ChopUp(3, 4) gives 4.
        /// </summary>
        private int ChopUp(int nMid, int nMax)
        {
            _nChopTest++;
            if (nMax < 1)
            {
                return 0;
            }

            if (nMid == 1)
            {
                return nMid + 1;
            }
            if (nMid == (nMax - 1))
            {
                return nMax;
            }
            return nMid + ((nMax - nMid) / 2);
        }

        /// <summary>
        /// Number of chop steps taken by the most recent search over a node with children.
        /// </summary>
        public int ChopCount
        {
            get { return _nChopTest; }
        }
    }
}
