/*
 * Holds the parsed output for one COBOL source as an object graph that ReadFromFile rebuilds from
 * XML. Initialize must run next: it sets the default namespace, creates ListingLineMap empty,
 * passes this component to each child's Initialize, then walks the map to set every construct's
 * LastDescendent. The Find methods then treat ListingLineMap, a sorted line-to-column-to-objects
 * index, as the listing's reading order. They search forward or backward from a position, or
 * collect every object inside a range.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Linq;
using System.Collections.Generic;
using QuabeVex.Modernization.KenlyGen.Properties;

namespace QuabeVex.Modernization.KenlyGen
{
    [Serializable]
    public class CobolComponent : CobolComponentType
    {
        /// <summary>
        /// Set only by ReadFromFile, to the path the component was read from.
        /// </summary>
        private string _kenlyGenSourceFile;

        /// <summary>
        /// Passed to the XmlSerializer in ReadFromFile as the default namespace for elements.
        /// </summary>
        private const string _kenlygenNamespace = "http://quabevex.com/Modernization/KenlyGen";

        #region Public Properties

        //Fully qualified namespace of the current CobolComponent in .NET.
        [XmlIgnore]
        public string DefaultNameSpace { get; private set; }

        /// <summary>
        /// Rebuilt from Messages on every access, so each call yields a new list. It is empty when
        /// there are no messages, and a name reported by several messages appears once per message.
        /// </summary>
        [XmlIgnore]
        public IList<string> MissingCopyBooks
        {
            get
            {
                IList<string> missingCopybooks = new List<string>();
                if (MessagesSpecified)
                {
                    foreach (CompilerMessageType msg in Messages)
                    {
                        string copyBookName = "";
                        if (msg.MissingCopyBook(out copyBookName))
                            missingCopybooks.Add(copyBookName);
                    }
                }
                return missingCopybooks;
            }
        }

        /// <summary>
        /// Built the same way as MissingCopyBooks, but it keeps the names of messages that report a
        /// missing directive.
        /// </summary>
        [XmlIgnore]
        public IList<string> MissingDirectives
        {
            get
            {
                IList<string> missingDirectives = new List<string>();
                if (MessagesSpecified)
                {
                    foreach (CompilerMessageType msg in Messages)
                    {
                        string directiveName = "";
                        if (msg.MissingDirective(out directiveName))
                            missingDirectives.Add(directiveName);
                    }
                }
                return missingDirectives;
            }
        }

        internal IDictionary<string, IList<CobolObjectType>> DataName2DataItems(CobolModuleType cblModule)
        {
            return cblModule.DataName2DataItems;
        }

        /// <summary>
        /// Outer key is the listing line and inner key is the column, both sorted ascending. The
        /// value is the list of constructs starting there. It is null until Initialize runs.
        /// </summary>
        [XmlIgnore]
        public SortedDictionary<int, SortedDictionary<int, IList<CobolObjectType>>> ListingLineMap { get; set; }

        public SourceFileType FindSourceFile(int lineNum)
        {
            return SourceStructure.ContainingSourceFile(lineNum);
        }

        internal int CopyBookCount { get; private set; }
        /// <summary>
        /// Pre-increments the shared counter, so the first call returns 1, the second returns 2,
        /// and so on.
        /// </summary>
        internal int CountNextCopyBook()
        {
            CopyBookCount++;
            return CopyBookCount;
        }

        /// <summary>
        /// The highest line key in the map. Enumerable.Max throws when the map is empty.
        /// </summary>
        [XmlIgnore]
        internal int LineCount { get { return ListingLineMap.Keys.Max(); } }

        /// <summary>
        /// For example, a SourceStructure.Path of "src/PAYROLL.cbl" gives "PAYROLL".
        /// </summary>
        [XmlIgnore]
        public string MainFileName { get { return Path.GetFileNameWithoutExtension(SourceStructure.Path); } }

        /// <summary>
        /// For example, main file "PAYROLL" with fileId 3 gives "PAYROLL.3".
        /// </summary>
        public string MakeUniqueFileId(int fileId)
        {
            return MainFileName + "." + fileId;
        }
        #endregion

        #region Save File
        public override void SaveToFile(string filename)
        {
            Common.OutputPaneWrite("Writing parse output for " + filename + Environment.NewLine);
            base.SaveToFile(filename);
        }
        // Read KenlyGen output
        public static CobolComponent ReadFromFile(string filename, string fullProjectDir)
        {
            XmlReaderSettings xmlSettings = new XmlReaderSettings();
            XmlSerializer serializer = new XmlSerializer(typeof(CobolComponent), _kenlygenNamespace);

            // Unknown XML elements and attributes are reported to the output pane instead of
            // stopping deserialization.
            serializer.UnknownNode += serializer_UnknownNode;
            serializer.UnknownAttribute += serializer_UnknownAttribute;
            CobolComponent toReturn;
            // Opening the file is outside the try block, so a missing file surfaces as the
            // FileStream exception itself, not wrapped.
            using (var fileStream = new FileStream(filename, FileMode.Open))
            using (XmlReader reader = XmlReader.Create(fileStream, xmlSettings))
            {
                try
                {
                    toReturn = (CobolComponent)serializer.Deserialize(reader);
                    toReturn._kenlyGenSourceFile = filename;
                }
                catch (Exception ex)
                {
                    // Any deserialization failure is rethrown with the resource message, keeping
                    // the original as InnerException.
                    throw new Exception(Resources.DeserializationFailed, ex);
                }
            }
            return toReturn;
        }

        /// <summary>
        /// Returns an empty list instead of null when no compile options were parsed, so callers
        /// can always enumerate the result.
        /// </summary>
        internal IEnumerable<CompileOptionType> CompilerOptions()
        {
            IEnumerable<CompileOptionType> options;
            if (OptionsSpecified && Options.CompileOptionSpecified)
                options = Options.CompileOption;
            else
                options = new List<CompileOptionType>();
            return options;
        }

        internal static void serializer_UnknownNode(object sender, XmlNodeEventArgs e)
        {
            // Nodes in the XML Schema instance namespace are not reported. Every other unknown
            // node is logged with its position.
            if (!e.NamespaceURI.Equals("http://www.w3.org/2001/XMLSchema-instance"))
                Common.OutputPaneWrite(string.Format("Unknown xml node: {0}\t at line {1} column {2}\n", e.Name, e.LineNumber, e.LinePosition));
        }
        internal static void serializer_UnknownAttribute(object sender, XmlAttributeEventArgs e)
        {
            XmlAttribute attr = e.Attr;
            if (!attr.NamespaceURI.Equals("http://www.w3.org/2001/XMLSchema-instance"))
                Common.OutputPaneWrite(string.Format("Unknown xml attribute: {0}\t at line {1} column {2}\n", attr.Name, e.LineNumber, e.LinePosition));
        }

        #endregion

        public void OutputSummaryReport()
        {
            var sourcefilename = this.SourceStructure.Path;
            Common.OutputPane.Write("Summary for file " + sourcefilename + Environment.NewLine);
            // MissingCopyBooks rebuilds its list on each access, so it is evaluated once for the
            // check and again for the loop.
            if (MissingCopyBooks.Any())
            {
                foreach (string copyBookName in MissingCopyBooks)
                    Common.OutputPane.Write("----Missing copy book: " + copyBookName + Environment.NewLine);
            }
            foreach (CobolStructType program in this.Programs)
            {
                Common.OutputPane.Write("----Data Items: " + program.DataItemDictionary.Count().ToString() + Environment.NewLine);
                Common.OutputPane.Write("----Screens: " + program.ScreenDefinitions.ScreenCount().ToString() + Environment.NewLine);
            }
        }

        /// <summary>
        /// Creates a new serializer on every access and, unlike ReadFromFile, gives it no default
        /// namespace.
        /// </summary>
        private static XmlSerializer Serializer
        {
            get
            {
                return new XmlSerializer(typeof(CobolComponent));
            }
        }

        protected override CobolComponent MyKenlyGen() { return this; }
        /// <summary>
        /// The component is the root of the graph, so it reports itself as its own KenlyGen and has
        /// no enclosing module.
        /// </summary>
        protected override CobolModuleType MyModule() { return null; }

        public void Initialize(string dfltNameSpace)
        {
            DefaultNameSpace = dfltNameSpace;
            // Must exist before the child Initialize calls below, each of which receives this
            // component.
            ListingLineMap = new SortedDictionary<int, SortedDictionary<int, IList<CobolObjectType>>>(); // Line#->col#->objects
            if (OptionsSpecified)
                Options.Initialize(this, this, null);
            if (CommentStatsSpecified)
                CommentStats.Initialize(this, this, null);
            if (SourceStructureSpecified)
                SourceStructure.Initialize(this, this, null); 
            if (MessagesSpecified)
                foreach (CompilerMessageType msg in Messages)
                    msg.Initialize(this, this, null);
            if (ProgramsSpecified)
                foreach (CobolStructType program in Programs)
                    program.Initialize(this, this, null);
            foreach (var entry in (ListingLineMap).OrderBy(entry => entry.Key))
                foreach (var col_element in entry.Value)
                    foreach (var element in col_element.Value)
                        foreach (var ancestor in element.Ancestors<CobolObjectType>())
                            ancestor.LastDescendent = element;
        }
        /// <summary>
        /// Each program receives both this component and the other component, so the two parses can
        /// be compared.
        /// </summary>
        public void FixBadLineNumbers(CobolComponent noSqlKenlyGen)
        {
            if (ProgramsSpecified)
                foreach (var program in Programs)
                    program.FixBadLineNumbers(this, noSqlKenlyGen);
        }
     

        public CobolObjectType FindNextConstructAfter(CobolObjectType construct)
        {
            return FindNextConstructAfter<CobolObjectType>(construct); 
        }
        /// <summary>
        /// "After" excludes anything nested inside the construct, so a paragraph's own statements
        /// are never returned.
        /// </summary>
        public T FindNextConstructAfter<T>(CobolObjectType construct) where T : CobolObjectType
        {
            return FindFirstFollowingConstruct<T>(construct, x => !x.IsIn(construct));
        }
        public T FindNextConstructAfter<T>(CobolObjectType construct, Predicate<T> test) where T : CobolObjectType
        {
            return FindFirstFollowingConstruct<T>(construct, x => !x.IsIn(construct) && test(x));
        }
        /// <summary>
        /// Searching from the last descendant skips past the construct's whole body. That call
        /// repeats with the descendant's own LastDescendent until it reaches one without a
        /// positioned last descendant. The search then starts after that construct's line and
        /// column.
        /// </summary>
        public T FindFirstFollowingConstruct<T>(CobolObjectType construct, Predicate<T> pred) where T : CobolObjectType
        {
            if (construct.LastDescendent != null
               && construct.LastDescendent.LineSpecified
               && construct.LastDescendent.ColumnSpecified)
                return FindFirstFollowingConstruct(construct.LastDescendent, pred);
            int lineNum = construct.Line;
            int colNum = construct.Column;
            return FindFirstFollowingConstruct(lineNum, colNum, pred);
        }
        public T FindFirstFollowingConstruct<T>(int lineNum, int colNum, Predicate<T> pred) where T : CobolObjectType
        {

            // Skips columns up to and including colNum, so the search on the start line begins
            // strictly after it. For example, with columns 8, 12 and 20 and colNum 12, only column
            // 20 is examined before later lines.
            bool entryPred(KeyValuePair<int, IList<CobolObjectType>> entry) { return entry.Key <= colNum; }
            if (ListingLineMap.ContainsKey(lineNum))
                foreach (var colEntry in ListingLineMap[lineNum].SkipWhile(entryPred))
                    foreach (var element in colEntry.Value)
                        if (element is T && pred((T)element))
                            return (T)element;

            // Lines after the start line are searched from their first column onward.
            bool tempPred(KeyValuePair<int, SortedDictionary<int, IList<CobolObjectType>>> entry) { return entry.Key <= lineNum; }

            foreach (var lineEntry in ListingLineMap.SkipWhile(tempPred))
                foreach (var colEntry in lineEntry.Value)
                    foreach (var element in colEntry.Value)
                        if (element is T && pred((T)element))
                            return (T)element;

            return null;
        }
        public T FindLastBeforeConstruct<T>(int line, int col, Predicate<T> pred) where T : CobolObjectType
        {
            // Mirrors the forward search. On the same line it takes columns strictly below col in
            // descending order, then earlier lines from the last column back. Objects sharing one
            // column are still scanned in stored order.
            bool entryPred(KeyValuePair<int, IList<CobolObjectType>> entry) { return col <= entry.Key; }
            if (ListingLineMap.ContainsKey(line))
                foreach (var colEntry in ListingLineMap[line].Reverse().SkipWhile(entryPred))
                    foreach (var element in colEntry.Value)
                        if (element is T && pred((T)element))
                            return (T)element;

            bool tempPred(KeyValuePair<int, SortedDictionary<int, IList<CobolObjectType>>> entry) { return line <= entry.Key; }
            foreach (var lineEntry in ListingLineMap.Reverse().SkipWhile(tempPred))
                foreach (var colEntry in lineEntry.Value.Reverse())
                    foreach (var element in colEntry.Value)
                        if (element is T && pred((T)element))
                            return (T)element;

            return null;
        }
        public CobolObjectType FindLastConstructIn(CobolObjectType construct)
        {
            return construct.LastDescendent;
        }

        /// <summary>
        /// When the last descendant is of type T it is returned at once, without applying pred.
        /// </summary>
        public T FindLastFollowingConstruct<T>(CobolObjectType construct, Predicate<T> pred) where T : CobolObjectType
        {
            if (construct.LastDescendent is T)
                return (T)construct.LastDescendent;
            return FindLastFollowingConstruct(construct.Line, construct.Column, pred);
        }
        /// <summary>
        /// Returns the last object of a run of consecutive T objects that satisfy pred, starting
        /// after the given position. The indexer throws KeyNotFoundException when the start line
        /// has no entry in the map.
        /// </summary>
        private T FindLastFollowingConstruct<T>(int listingline, int column, Predicate<T> pred) where T : CobolObjectType
        {
            bool entryPred(KeyValuePair<int, IList<CobolObjectType>> entry) { return entry.Key <= column; }

            T t = null; // temp storage for getting last in the same Listing line
            foreach (var col_entry in ListingLineMap[listingline].SkipWhile(entryPred))
                foreach (var element in col_entry.Value)
                {
                    // On the start line, the first T that fails pred ends the run and returns the
                    // last match so far, or null if there was none.
                    if (element is T)
                        if (pred((T)element))
                            t = (T)element;
                        else
                            return t;
                }

            bool tempPred(KeyValuePair<int, SortedDictionary<int, IList<CobolObjectType>>> entry) { return entry.Key <= listingline; }

            foreach (var lineEntry in ListingLineMap.SkipWhile(tempPred))
                foreach (var colEntry in lineEntry.Value)
                    foreach (var element in colEntry.Value)
                        if (element is T)
                        {
                            if (pred((T)element))
                                t = (T)element;
                            else if (t == null || element.Line > t.Line)
                                return t;
                        }

            return t;
        }

        public CobolObjectType FindConstructAt(int line, int col)
        {
            return FindConstructAt<CobolObjectType>(line, col);
        }
        /// <summary>
        /// Exact-position lookup that returns the first object of type T at that line and column.
        /// It returns null when the map has not been created, the position has no entry, or any
        /// exception occurs.
        /// </summary>
        public T FindConstructAt<T>(int line, int col) where T : CobolObjectType
        {
            T result = null;
            if (ListingLineMap == null)
                return result;
            try
            {
                SortedDictionary<int, IList<CobolObjectType>> colMap;
                IList<CobolObjectType> constructs;
                if (ListingLineMap.TryGetValue(line, out colMap)
                    && colMap.TryGetValue(col, out constructs))
                {
                    foreach (var construct in constructs)
                        if (construct is T)
                        {
                            result = (T)construct;
                            break;
                        }
                } 
            }
            catch (Exception)
            { }

            return result;
        }

        public IEnumerable<T> FindConstructsBetween<T>(int sLine, int sCol, int eLine, int eCol) where T : CobolObjectType
        {
            if (ListingLineMap.ContainsKey(sLine))
            {
                var sColMap = ListingLineMap[sLine]; 
                // When the range spans several lines, the start line runs to its last column. When
                // it stays on one line, columns are capped at eCol.
                if(sLine<eLine) 
                    foreach (var ctor in sColMap.Where(x => sCol <= x.Key).SelectMany(x => x.Value).OfType<T>())
                        yield return ctor; 
                else if(sLine==eLine)
                    foreach (var ctor in sColMap.Where(x => sCol <= x.Key).Where(z => z.Key <= eCol).SelectMany(x => x.Value).OfType<T>())
                        yield return ctor;
            } 
            // Lines strictly between start and end contribute all their columns, and lines missing
            // from the map are skipped.
            for (int i = sLine + 1; i < eLine; i++)
                if (ListingLineMap.ContainsKey(i))
                {
                    var colMap = ListingLineMap[i];
                    foreach (var ctor in colMap.SelectMany(x => x.Value).OfType<T>())
                        yield return ctor;
                }
            // The end line is handled here only for multi-line ranges, since the single-line case
            // was already covered above.
            if(sLine<eLine && ListingLineMap.ContainsKey(eLine))
            {
                var eColMap = ListingLineMap[eLine];
                foreach (var ctor in eColMap.Where(z => z.Key <= eCol).SelectMany(x => x.Value).OfType<T>())
                    yield return ctor;
            }
        }

        /// <summary>
        /// Writes the outer exception, then walks InnerException until null, printing each inner
        /// exception under its own header.
        /// </summary>
        public static void DumpException(Exception ex)
        {
            Console.WriteLine("--------- Outer Exception Data ---------");
            WriteExceptionInfo(ex);
            ex = ex.InnerException;
            while (ex != null)
            {
                Console.WriteLine("--------- Inner Exception Data ---------");
                WriteExceptionInfo(ex);

                ex = ex.InnerException;
            }
        }
        public static void WriteExceptionInfo(Exception ex)
        {
            Console.WriteLine("Message: {0}", ex.Message);
            Console.WriteLine("Exception Type: {0}", ex.GetType().FullName);
            Console.WriteLine("Source: {0}", ex.Source);
            Console.WriteLine("StrackTrace: {0}", ex.StackTrace);
            Console.WriteLine("TargetSite: {0}", ex.TargetSite);
        }
    }
}
