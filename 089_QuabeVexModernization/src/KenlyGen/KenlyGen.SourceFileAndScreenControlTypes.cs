namespace QuabeVex.Modernization.KenlyGen {
    using System.Xml.Serialization;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    [System.ComponentModel.DescriptionAttribute("Cobol main file or copybook")]
    public class SourceFileType : CobolObjectType {
        
        private SourceFormatType _sourceFormat;
        
        private FileStatsType _fileStats;
        
        private CobolObjectType[] _items;
        
        private long _fileSize;
        
        private bool fileSizeFieldSpecified;
        
        private System.DateTime _lastWrite;
        
        private bool lastWriteFieldSpecified;
        
        private string _replacementPath;
        
        private int _copyLine;
        
        private bool copyLineFieldSpecified;
        
        private int _lastLine;
        
        private bool lastLineFieldSpecified;
        
        private int _firstLine;
        
        private bool firstLineFieldSpecified;
        
        private bool _pathIsRelative;
        
        private string _path;
        
        private bool _sourceFormatSpecified;
        
        private bool _fileStatsSpecified;
        
        private bool _itemsSpecified;
        
        private bool _replacementPathSpecified;
        
        private bool _pathIsRelativeSpecified;
        
        private bool _pathSpecified;
        
        public SourceFileType() {
            this._pathIsRelative = false;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public SourceFormatType SourceFormat {
            get {
                return this._sourceFormat;
            }
            set {
                this._sourceFormat = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public FileStatsType FileStats {
            get {
                return this._fileStats;
            }
            set {
                this._fileStats = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Copybooks", typeof(SourceFileType), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("ReplacedBlocks", typeof(ReplacedBlockType), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public CobolObjectType[] Items {
            get {
                return this._items;
            }
            set {
                this._items = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public long FileSize {
            get {
                return this._fileSize;
            }
            set {
                this._fileSize = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FileSizeSpecified {
            get {
                return this.fileSizeFieldSpecified;
            }
            set {
                this.fileSizeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime LastWrite {
            get {
                return this._lastWrite;
            }
            set {
                this._lastWrite = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LastWriteSpecified {
            get {
                return this.lastWriteFieldSpecified;
            }
            set {
                this.lastWriteFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ReplacementPath {
            get {
                return this._replacementPath;
            }
            set {
                this._replacementPath = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int CopyLine {
            get {
                return this._copyLine;
            }
            set {
                this._copyLine = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CopyLineSpecified {
            get {
                return this.copyLineFieldSpecified;
            }
            set {
                this.copyLineFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int LastLine {
            get {
                return this._lastLine;
            }
            set {
                this._lastLine = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LastLineSpecified {
            get {
                return this.lastLineFieldSpecified;
            }
            set {
                this.lastLineFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int FirstLine {
            get {
                return this._firstLine;
            }
            set {
                this._firstLine = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FirstLineSpecified {
            get {
                return this.firstLineFieldSpecified;
            }
            set {
                this.firstLineFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool PathIsRelative {
            get {
                return this._pathIsRelative;
            }
            set {
                this._pathIsRelative = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Path {
            get {
                return this._path;
            }
            set {
                this._path = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SourceFormatSpecified {
            get {
                return this._sourceFormatSpecified;
            }
            set {
                this._sourceFormatSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FileStatsSpecified {
            get {
                return this._fileStatsSpecified;
            }
            set {
                this._fileStatsSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ItemsSpecified {
            get {
                return this._itemsSpecified;
            }
            set {
                this._itemsSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ReplacementPathSpecified {
            get {
                return this._replacementPathSpecified;
            }
            set {
                this._replacementPathSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PathIsRelativeSpecified {
            get {
                return this._pathIsRelativeSpecified;
            }
            set {
                this._pathIsRelativeSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PathSpecified {
            get {
                return this._pathSpecified;
            }
            set {
                this._pathSpecified = value;
            }
        }

        public bool IsFile(string filename)
        {
            var isFile = false;
            if (this.PathSpecified)
            {
                isFile = System.IO.Path.GetFileName(this.Path).Equals(filename, StringComparison.InvariantCultureIgnoreCase);
            }

            return isFile;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Collections.Generic.IEnumerable<SourceFileType> Copybooks
        {
            get
            {
                if (ItemsSpecified)
                {
                    foreach (var x in Items.Where(x => x is SourceFileType))
                    {
                        yield return (SourceFileType)x;
                    }
                }
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Collections.Generic.IEnumerable<ReplacedBlockType> ReplacedBlocks
        {
            get
            {
                if (ItemsSpecified)
                {
                    foreach (var x in Items.Where(x => x is ReplacedBlockType))
                    {
                        yield return (ReplacedBlockType)x;
                    }
                }
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Collections.Generic.IEnumerable<SourceFileType> AllCopybooks
        {
            get
            {
                if (ItemsSpecified)
                {
                    foreach (var cpy in Copybooks)
                    {
                        yield return cpy;
                        foreach (var sub in cpy.AllCopybooks)
                        {
                            yield return sub;
                        }
                    }
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int FileId
        {
            get;
            private set;
        }

        public string UniqueFileName(CobolComponent kenlyGen)
        {
            string mainfilename = System.IO.Path.GetFileNameWithoutExtension(this.Path);
            string extension = System.IO.Path.GetExtension(this.Path);
            string uniquename = mainfilename + "." + kenlyGen.MainFileName + "." + this.FileId + "." + extension;
            return uniquename;
        }

        internal override void Initialize(ASTMObjectType parent, CobolComponent cblComp, CobolStructType ignore)
        {
            if (this.FirstLineSpecified)
            {
                if (!this.LineSpecified)
                {
                    this.Line = this.FirstLine - 1;
                    this.LineSpecified = true;
                }
                if (!this.ColumnSpecified)
                {
                    this.Column = 2;
                    this.ColumnSpecified = true;
                }
            }
            FileId = cblComp.CountNextCopyBook();
            base.Initialize(parent, cblComp, ignore);
        }
        internal bool ContainsProgramLine(int pgmLineNum)
        {
            return FirstLine <= pgmLineNum && pgmLineNum <= LastLine;
        }
        internal SourceFileType ContainingSourceFile(int pgmLineNum)
        {
            SourceFileType fileContainingLine = this;
            foreach (var subfile in Copybooks)
            {
                if (subfile.ContainsProgramLine(pgmLineNum))
                {
                    fileContainingLine = subfile.ContainingSourceFile(pgmLineNum);
                    break;
                }
            }
            return fileContainingLine;
        }
        public int FileLineNum(int pgmLineNum)
        {
            int linecount = FirstLine;
            foreach (var subfile in Copybooks)
            {
                if (subfile.LastLine <= pgmLineNum)
                {
                    linecount += ((subfile.LastLine - subfile.FirstLine) + 1);
                }
            }
            int filelinenum = (pgmLineNum - linecount) + 1;
            return filelinenum;
        }
        internal System.Collections.Generic.IEnumerable<SourceFileType> CopyBookTrack(int pgmLineNum)
        {
            foreach (var subfile in Copybooks)
            {
                if (subfile.ContainsProgramLine(pgmLineNum))
                {
                    yield return subfile;
                    foreach (var subsubfile in subfile.CopyBookTrack(pgmLineNum))
                    {
                        yield return subsubfile;
                    }
                    break;
                }
            }
        }
        public SourceFileType FindMatchingCopyBook(SourceFileType tSrcFile, IEnumerable<SourceFileType> track)
        {
            if (track.Any())
            {
                SourceFileType matchingcopybook = null;
                var pathTopMatch = track.First();
                int fileLineNum = tSrcFile.FileLineNum(pathTopMatch.FirstLine - 1);
                int listingLineNum = ListingLineNum(fileLineNum);
                foreach (var subfile in Copybooks)
                {
                    if (subfile.ContainsProgramLine(listingLineNum + 1))
                    {
                        matchingcopybook = subfile.FindMatchingCopyBook(pathTopMatch, track.Skip(1));
                        break;
                    }
                }
                return matchingcopybook;
            }
            else
            {
                return this;
            }
        }
        public SourceFileType FindMatchingCopyBook(SourceFileType tSrcFile, int listingLine)
        {
            SourceFileType currentfile = this;
            // iteratively search down the same path
            foreach (var cpypath in tSrcFile.CopyBookTrack(listingLine))
            {
                int fileLineNum = tSrcFile.FileLineNum(cpypath.FirstLine - 1);
                int srcListingLineNum = currentfile.ListingLineNum(fileLineNum);
                foreach (var subfile in currentfile.Copybooks)
                {
                    if (subfile.ContainsProgramLine(srcListingLineNum + 1))
                    {
                        currentfile = subfile;
                        break;
                    }
                }
                if (currentfile == null)
                {
                    break;
                }
            }
            return currentfile;
        }
        public int ListingLineNum(int fileLineNum)
        {
            int linecount = (FirstLine + fileLineNum) - 1;
            foreach (var subfile in Copybooks)
            {
                if (subfile.FirstLine <= linecount)
                {
                    linecount += ((subfile.LastLine - subfile.FirstLine) + 1);
                }
            }
            int pgmlinenum = linecount;
            return pgmlinenum;
        }
        public override CodePoint MinimumEndPoint(CobolComponent cblComp)
        {
            if (this.EndLineSpecified)
            {
                return EndPoint(cblComp);
            }
            if (CopyLineSpecified && CopyLine > 0 && Parent is SourceFileType parentSrcFile)
            {
                return StartPoint(cblComp);
            }

            CobolObjectType last = cblComp.FindLastBeforeConstruct<CobolObjectType>(LastLine + 1, 0, x => this.ContainingSourceFile(x.Line) == this);
            if (last == null || last == this)
            {
                return StartPoint(cblComp);
            }
            else
            {
                return last.MinimumEndPoint(cblComp);
            }
        }
        public override CodePoint MaximumEndPoint(CobolComponent cblComp)
        {
            if (this.EndLineSpecified)
            {
                return EndPoint(cblComp);
            }
            // adjust based on subsequent copybook copy lines
            if (this.CopyLineSpecified && this.CopyLine > 0)
            {
                SourceFileType parentSrcFile = (SourceFileType)this.Parent;
                CobolObjectType calleeFrst = cblComp.FindFirstFollowingConstruct<CobolObjectType>(LastLine + 1, 0, x => parentSrcFile.ContainingSourceFile(x.Line) == parentSrcFile);
                if (calleeFrst == null)
                {
                    // reached last line of parent P if src file is P
                    return MinimumEndPoint(cblComp);
                }
                else if (calleeFrst == this)
                {
                    // infinite recursion
                    // reached last line in parent
                    return base.MaximumEndPoint(cblComp);
                }
                else
                {
                    return calleeFrst.StartPoint(cblComp);
                }
            }
            // reached last line in pgm
            CobolObjectType srcLast = cblComp.FindLastBeforeConstruct<CobolObjectType>(LastLine + 1, 0, x => this.ContainingSourceFile(x.Line) == this);
            if (srcLast == null)
            {
                return MinimumEndPoint(cblComp);
            }
            else if (srcLast == this) // infinite recursion
            {
                // reached last line of src file
                return base.MaximumEndPoint(cblComp);
            }
            else
            {
                var cp = srcLast.MaximumEndPoint(cblComp);
                return cp == null ? MinimumEndPoint(cblComp) : cp;
            }
        }
        public void CaptureLastWriteTime()
        {
            DateTime mtime = System.IO.File.GetLastWriteTimeUtc(this.Path);
            this.LastWrite = mtime;
            this.LastWriteSpecified = true;
            foreach (var subfile in this.Copybooks)
            {
                subfile.CaptureLastWriteTime();
            }
        }
        public bool IsUpToDate(DateTime kenlyGenDTime)
        {
            bool uptodate = true;
            DateTime mtime = System.IO.File.GetLastWriteTimeUtc(this.Path);
            DateTime lastWrite = this.LastWrite.ToUniversalTime();
            var ftime = new TimeSpan(9999999L);
            if(!this.LastWriteSpecified || mtime > lastWrite + ftime)
            {
                if (mtime < kenlyGenDTime.ToUniversalTime())
                {
                    var dtime = new TimeSpan(1, 0, 0, 0);
                    uptodate = mtime < (lastWrite + dtime);
                }
                else
                {
                    uptodate = false;
                }
            }
            else if(this.Copybooks.Any(copy => !copy.IsUpToDate(kenlyGenDTime)))
            {
                uptodate = false;
            }
            return uptodate;
        }
        internal void FixPaths(string fullProjectDir)
        {
            FixPath(fullProjectDir);
            foreach (var subfile in Copybooks)
            {
                subfile.FixPaths(fullProjectDir);
            }
        }
        private void FixPath(string fullProjectDir)
        {
            string transformedPath = this.Path;
            transformedPath = System.Text.RegularExpressions.Regex.Replace(transformedPath, "^\"", "");
            transformedPath = System.Text.RegularExpressions.Regex.Replace(transformedPath, "\"$", "");
            transformedPath = System.Text.RegularExpressions.Regex.Replace(transformedPath, "^&quot;", "");
            transformedPath = System.Text.RegularExpressions.Regex.Replace(transformedPath, "&quot;$", "");
            if (!string.IsNullOrEmpty(fullProjectDir))
            {
                fullProjectDir = fullProjectDir.Replace(System.IO.Path.AltDirectorySeparatorChar, System.IO.Path.DirectorySeparatorChar);
            }

            if (!PathIsRelativeSpecified || PathIsRelative == false)
            {
                transformedPath = MakePathRelative($"{fullProjectDir}{System.IO.Path.DirectorySeparatorChar}", transformedPath);
                Path = transformedPath;
                PathIsRelativeSpecified = true;
                PathIsRelative = true;
            }
        }

        public void MovePathsFromTo(string fromPrefix, string toPrefix)
        {
            var rgx = new System.Text.RegularExpressions.Regex("^" + System.Text.RegularExpressions.Regex.Escape(fromPrefix));
            MovePathsFromTo(rgx, toPrefix);
        }

        private void MovePathsFromTo(System.Text.RegularExpressions.Regex rgx, string toPrefix)
        {
            Path = rgx.Replace(Path, toPrefix);
            foreach (var subfile in Copybooks)
            {
                subfile.MovePathsFromTo(rgx, toPrefix);
            }
        }

        /// <summary>
        /// Returns the path of a file relative to a base directory.
        /// Assumes both paths are of the same mount ("drive").
        /// Returns the full path of the file if relative-path computation is not possible.
        /// </summary>
        /// <param name="fromDir">Absolute path of the base directory</param>
        /// <param name="toPath">Path of the file being relocated</param>
        /// <returns>A relative path, or the full path on failure</returns>
        internal static string MakePathRelative(string fromDir, string toPath)
        {
            try
            {
                toPath = System.IO.Path.GetFullPath(toPath);
                Uri fromUri = new Uri(System.IO.Path.GetFullPath(fromDir));
                Uri toUri = new Uri(toPath);
                string relativePath = Uri.UnescapeDataString(fromUri.MakeRelativeUri(toUri).ToString()).Replace(System.IO.Path.AltDirectorySeparatorChar, System.IO.Path.DirectorySeparatorChar);
                return relativePath;
            }
            catch
            {
                return toPath;
            }
        }

        internal bool FindSourceFormats(string fullProjectDir, SourceFormatEnumType currentFormat, OptionsType compileOptions)
        {
            SourceFormatEnumType format = this.FindSourceFormat(fullProjectDir, currentFormat, compileOptions);
            bool sameFormat = format == currentFormat;
            foreach (var subfile in Copybooks)
            {
                sameFormat &= subfile.FindSourceFormats(fullProjectDir, format, compileOptions);
            }
            return sameFormat;
        }
        
        private SourceFormatEnumType FindSourceFormat(string fullProjectDir, SourceFormatEnumType currentFormat, OptionsType compileOptions)
        {
            if (!this.SourceFormatSpecified)
            {
                string projrelpath = System.IO.Path.Combine(fullProjectDir, this.Path);
                StreamReader sr = null;
                try
                {
                    sr = File.OpenText(projrelpath);
                    if (!sr.EndOfStream)
                    {
                        var line = sr.ReadLine();
                        if (!string.IsNullOrWhiteSpace(line))
                        {
                            var rgx_setsrcfmt = new System.Text.RegularExpressions.Regex(@"^      \$set sourceformat[""'( ](terminal|free|fixed|variable)[""') ]", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                            var rgx_fixed = new System.Text.RegularExpressions.Regex(@"^[ 0-9\t]");
                            var match = rgx_setsrcfmt.Match(line);
                            SourceFormatEnumType firstLineFormat;
                            if (match.Success)
                            {
                                string fmt = match.Groups[1].Value;
                                if (fmt.Equals("terminal", StringComparison.InvariantCultureIgnoreCase))
                                    firstLineFormat = SourceFormatEnumType.Terminal;
                                else if (fmt.Equals("free", StringComparison.InvariantCultureIgnoreCase))
                                    firstLineFormat = SourceFormatEnumType.Free;
                                else if (fmt.Equals("fixed", StringComparison.InvariantCultureIgnoreCase))
                                    firstLineFormat = SourceFormatEnumType.Fixed;
                                else
                                    firstLineFormat = SourceFormatEnumType.Variable;
                            }
                            else if (compileOptions != null && compileOptions.Dialect() == CobolDialects.RM)
                            {
                                firstLineFormat = SourceFormatEnumType.Fixed;
                            }
                            else if (rgx_fixed.IsMatch(line))
                            {
                                if (currentFormat == SourceFormatEnumType.Variable)
                                {
                                    firstLineFormat = SourceFormatEnumType.Variable;
                                }
                                else
                                {
                                    firstLineFormat = SourceFormatEnumType.Fixed;
                                }
                            }
                            else
                            {
                                firstLineFormat = SourceFormatEnumType.Terminal;
                            }
                            currentFormat = firstLineFormat;
                        }
                    }
                }
                finally
                {
                    sr?.Dispose();
                }
                this.SourceFormat = new SourceFormatType();
                this.SourceFormatSpecified = true;
                this.SourceFormat.Value = currentFormat;
                this.SourceFormat.ValueSpecified = true;
                this.SourceFormat.SetTabExpansionSize(compileOptions);
            }
            return currentFormat;
        }
        internal System.Collections.Generic.IDictionary<string, int> CopyBookAccounts(System.Collections.Generic.IDictionary<string, int> cbCounts)
        {
            foreach (var subfile in Copybooks)
            {
                if (cbCounts.ContainsKey(subfile.Path))
                {
                    cbCounts[subfile.Path]++;
                }
                else
                {
                    cbCounts.Add(subfile.Path, 1);
                }
                cbCounts = subfile.CopyBookAccounts(cbCounts);
            }
            return cbCounts;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://quabevex.com/Modernization/KenlyGen")]
    [System.ComponentModel.DescriptionAttribute("SourceFormat Directive")]
    public class SourceFormatType : CobolObjectType {
        
        private SourceFormatEnumType _value;
        
        private bool valueFieldSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public SourceFormatEnumType Value {
            get {
                return this._value;
            }
            set {
                this._value = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValueSpecified {
            get {
                return this.valueFieldSpecified;
            }
            set {
                this.valueFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int IndicatorColumn => 
            (this.Value == SourceFormatEnumType.Free || this.Value == SourceFormatEnumType.Terminal) ? 1 : 7;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int AreaAStartColumn => 
            (this.Value == SourceFormatEnumType.Free || this.Value == SourceFormatEnumType.Terminal) ? 1 : 8;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int AreaAEndColumn => 
            (this.Value == SourceFormatEnumType.Free || this.Value == SourceFormatEnumType.Terminal) ? 320 : 11;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int AreaBStartColumn => 
            (this.Value == SourceFormatEnumType.Free || this.Value == SourceFormatEnumType.Terminal) ? 1 : 12;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int AreaBEndColumn => 
            (this.Value == SourceFormatEnumType.Free || this.Value == SourceFormatEnumType.Variable) ? 250 : ((this.Value == SourceFormatEnumType.Terminal)? 320: 72);

        private int _tabExpansionSize = 4;
        public SourceFormatType()
        {
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int TabExpansionSize
        {
            get { return _tabExpansionSize; }
            private set { _tabExpansionSize = value; }
        }

        internal void SetTabExpansionSize(OptionsType compileOptions)
        {
            if (compileOptions != null)
            {
                this._tabExpansionSize = compileOptions.TabExpansionSize();
            }
            else
            {
                this._tabExpansionSize = 8;
            }
        }
    }

    public class ScreenControlAttribute
    {
        public AcceptDisplayWithEnumType WithType { get; private set; }
        public bool IsOn { get; private set; }
        public string Value { get; private set; }
        public int NumValue { get; private set; }
        private enum AttributeTypeEnum { Bool, Str, Num };
        private AttributeTypeEnum AttrType;
        public bool OperandSpecified { get; private set; }
        public ScreenControlAttribute(AcceptDisplayWithEnumType withType, string value)
        {
            WithType = withType;
            OperandSpecified = value != null;
            Value = value;
            NumValue = 0;
            IsOn = true;
            AttrType = AttributeTypeEnum.Str;
        }
        public ScreenControlAttribute(AcceptDisplayWithEnumType withType, bool isOn)
        {
            WithType = withType;
            OperandSpecified = false;
            Value = null;
            NumValue = 0;
            IsOn = isOn;
            AttrType = AttributeTypeEnum.Bool;
        }
        public ScreenControlAttribute(AcceptDisplayWithEnumType withType, int numValue)
        {
            WithType = withType;
            OperandSpecified = true;
            Value = null;
            IsOn = true;
            NumValue = numValue;
            AttrType = AttributeTypeEnum.Num;
        }
        public ScreenControlAttribute(AcceptDisplayWithEnumType withType)
        {
            WithType = withType;
            OperandSpecified = false;
            Value = null;
            IsOn = true;
        }
        public override string ToString()
        {
            string strWith = null;
            var sb = new System.Text.StringBuilder();
            if (!IsOn)
            {
                sb.Append("NO ");
            }
            switch (WithType)
            {
                case AcceptDisplayWithEnumType.BELL:
                    strWith = "BEEP";
                    break;
                case AcceptDisplayWithEnumType.BLINK:
                    strWith = "BLINK";
                    break;
                case AcceptDisplayWithEnumType.HILITE:
                    strWith = "HIGHLIGHT";
                    break;
                case AcceptDisplayWithEnumType.LOLITE:
                    strWith = "LOWLIGHT";
                    break;
                case AcceptDisplayWithEnumType.GRID:
                    strWith = "GRID";
                    break;
                case AcceptDisplayWithEnumType.LEFTLINE:
                    strWith = "LEFTLINE";
                    break;
                case AcceptDisplayWithEnumType.OVERLINE:
                    strWith = "OVERLINE";
                    break;
                case AcceptDisplayWithEnumType.REVERSE:
                    strWith = "REVERSE-VIDEO";
                    break;
                case AcceptDisplayWithEnumType.UNDERLINE:
                    strWith = "UNDERLINE";
                    break;
                case AcceptDisplayWithEnumType.ForegroundColor:
                    strWith = "FOREGROUND-COLOR";
                    break;
                case AcceptDisplayWithEnumType.BackgroundColor:
                    strWith = "BACKGROUND-COLOR";
                    break;
                case AcceptDisplayWithEnumType.TRAILINGSIGN:
                    strWith = "TRAILING";
                    break;
                case AcceptDisplayWithEnumType.AUTO:
                    strWith = "AUTO";
                    break;
                case AcceptDisplayWithEnumType.SECURE:
                    strWith = "SECURE";
                    break;
                case AcceptDisplayWithEnumType.FULL:
                    strWith = "FULL";
                    break;
                case AcceptDisplayWithEnumType.REQUIRED:
                    strWith = "REQUIRED";
                    break;
                case AcceptDisplayWithEnumType.PROMPT:
                    strWith = "PROMPT";
                    break;
                case AcceptDisplayWithEnumType.Protect:
                    strWith = "PROTECT";
                    break;
                case AcceptDisplayWithEnumType.ERASEEOL:
                    strWith = "ERASE EOL";
                    break;
                case AcceptDisplayWithEnumType.ERASEEOS:
                    strWith = "ERASE EOS";
                    break;
                case AcceptDisplayWithEnumType.ERASESCREEN:
                    strWith = "ERASE";
                    break;
                case AcceptDisplayWithEnumType.Graphical:
                    strWith = "GRAPHICS";
                    break;
            }
            if (strWith != null)
            {
                sb.Append(strWith);
            }
            switch (AttrType)
            {
                case AttributeTypeEnum.Str:
                    sb.Append(" ");
                    sb.Append(Value);
                    break;
                case AttributeTypeEnum.Num:
                    sb.Append(" ");
                    sb.Append(NumValue.ToString());
                    break;
            }
            return sb.ToString();
        }
    }
}
