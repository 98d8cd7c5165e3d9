/*
 * Loads a COBOL source file through the analysis engine and answers import questions about one
 * program in the result: data file names, file definitions, data items by id, category types for
 * data items, currency and decimal settings, dialect, and a list of level-01 record rows. The
 * constructor runs the load and keeps the return code, component and loader exception for callers
 * to inspect, without acting on them. A caller then selects a program with UpdateCurrentProgram,
 * and most queries need that selection and throw or fail without it. The file-definition lookups
 * share a cache keyed by upper-case file name, which DataFileNames fills lazily and
 * UpdateCurrentProgram clears when the selection changes.
 */
using System;
using System.Linq;
using System.IO;
using System.Collections.Generic;
using QuabeVex.Modernization.KenlyGen;
using QuabeVex.Modernization.IxsalioGen;
using static QuabeVex.Modernization.KenlyGen.Loader;
using QuabeVex.Relativity.DbUtility;

namespace QuabeVex.Relativity.Import
{
    internal class RelCblAst : CblSyntaxProvider
    {

        /// <summary>
        /// Cache from upper-case file name to its FD for the current program; null means not yet
        /// built, and UpdateCurrentProgram sets it back to null when the selected program changes.
        /// </summary>
        private Dictionary<string, FDType> _fdFiles;

        internal CobolStructType CurrentProgram { get; private set; }

        internal CobolComponent KenlyGen { get; }

        internal ReturnCode KenlyGenReturnCode { get; }

        internal LoaderException Exception { get; }

        /// <summary>
        /// Compile date as month/day/year with two-digit month and day, or null unless the load
        /// returned KenlyGenReady; the slash is replaced by the current culture's date separator.
        /// </summary>
        internal string DateCompiled
        {
            get
            {
                if (KenlyGenReturnCode != ReturnCode.KenlyGenReady)
                {
                    return null;
                }
                return KenlyGen.CompileTimeStamp.ToString("MM/dd/yyyy");
            }
        }

        /// <summary>
        /// Time part of the same stamp on a 24-hour clock with no leading zero on the hour, e.g.
        /// 9:05:07 or 14:30:00; null unless the load is ready.
        /// </summary>
        internal string TimeCompiled
        {
            get
            {
                if (KenlyGenReturnCode != ReturnCode.KenlyGenReady)
                {
                    return null;
                }
                return KenlyGen.CompileTimeStamp.ToString("H:mm:ss");
            }
        }

        // Iterator that returns the program name(s) of an AST component.
        internal IEnumerable<string> ProgramNames
        {
            get
            {
                // Only programs that have a name are listed, upper-cased; when the load is not
                // ready the result is null rather than empty. The query is deferred and runs again
                // on each enumeration.
                if (KenlyGenReturnCode == ReturnCode.KenlyGenReady)
                {
                    return KenlyGen.Programs.Where(x => x.NameSpecified).Select(x => x.Name.ToUpperInvariant());
                }
                return null;
            }
        }

        // Constructor
        // Use the Kenly Gen analysis engine to analyze the component COBOL source file and save the analysis the AST
        // Methods are provided to import from the AST

        internal RelCblAst(string strCblAstFileName, IntPtr refCblAstFile)
            : base(strCblAstFileName, refCblAstFile)
        {
            // The loader takes the directory and the file name separately, e.g. dir/cust.cbl gives
            // dir and cust.cbl.
            var strDirectory = Path.GetDirectoryName(strCblAstFileName);
            var strFile = Path.GetFileName(strCblAstFileName);

            // Source is parsed in free format.
            var kenlyGenLoader = new Loader(strDirectory, strFile, "", "", SourceFormatEnumType.Free);
            // Common.OutputPane is pointed at a new in-memory writer before the load, so output
            // the engine writes there during this load goes to that writer.
            Common.OutputPane = new StringWriter();
            // The return code gates every later query that reads the component; the component and
            // the loader's Exception are kept as they come back.
            KenlyGenReturnCode = kenlyGenLoader.LoadCobolComponentOfProgram(true, true);
            KenlyGen = kenlyGenLoader.KenlyGen;
            Exception = kenlyGenLoader.Exception;

            // No program is selected until UpdateCurrentProgram succeeds.
            CurrentProgram = null;
        }

        // Locates within the AST the program with the specified name and returns true if successful.
        // All other methods operate on the program that was most recently successfully connected.
        internal bool UpdateCurrentProgram(string strProgramName)
        {
            // The name match ignores case and skips unnamed programs; when names repeat, the first
            // one wins.
            var prog = KenlyGen.Programs.FirstOrDefault(x => x.NameSpecified && x.Name.Equals(strProgramName, StringComparison.InvariantCultureIgnoreCase));
            // Clearing the cache on a change of selection makes DataFileNames and GetFdNamed
            // rebuild the FD map for the new program instead of returning the previous program's
            // files.
            if (CurrentProgram != prog)
            {
                _fdFiles = null;
            }
            if (prog != null)
            {
                CurrentProgram = prog;
                return true;
            }
            else
            {
                // A failed lookup leaves no program selected, so later queries that need one fail.
                CurrentProgram = null;
                return false;
            }
        }

        // Assumption:  Any file used in the program, and described in the File Section of the program,
        //               is a data file.

        // Returns an IEnumerable<string> with the file names as the strings.
        public override IEnumerable<string> DataFileNames
        {
            get
            {
                // The first read builds the map and returns the fresh list; later reads return the
                // cached map's keys until UpdateCurrentProgram clears it.
                if (_fdFiles == null)
                {
                    _fdFiles = new Dictionary<string, FDType>();
                    var _fileList = new List<string>();

                    // When the load is not ready, the map stays empty but non-null, so this read
                    // and all later ones give no names rather than trying again.
                    if (KenlyGenReturnCode == ReturnCode.KenlyGenReady && KenlyGen.ProgramsSpecified)
                    {
                        if (this.CurrentProgram == null)
                        {
                            throw new Exception("No program currently connected.");
                        }

                        if (this.CurrentProgram.DataDivSpecified)
                        {
                            var dataDivision = this.CurrentProgram.DataDiv;
                            if (dataDivision.FileSectionSpecified)
                            {
                                foreach (var fd in dataDivision.FileSection.FDs.Where(fd => fd.FileSpecified))
                                {
                                    // Should be there, because of Filecheck during AST construction
                                    var file = fd.File;
                                    // Only FDs whose file reference resolves to a CobolFileType
                                    // are kept; Dictionary.Add throws if two FDs give the same
                                    // upper-case file name.
                                    if (this.CurrentProgram.FindDefinition(file.CIDRef) is CobolFileType dataFile)
                                    {
                                        var fileName = dataFile.Name.ToUpperInvariant();
                                        _fdFiles.Add(fileName, fd);
                                        _fileList.Add(fileName);
                                    }
                                }
                            }
                        }
                    }
                    return _fileList;
                }
                else
                {
                    return _fdFiles.Keys;
                }
            }
        }

        // Returns the data items of a file definition, leaving out RENAMES items.
        internal static DataItemType[] FdDataItems(FDType fd)
        {
            // An FD with no data items gives an empty array, never null.
            var dataItems = new DataItemType[0];
            if (fd.DataItemsSpecified)
            {
                dataItems = fd.DataItems.Where(x => !x.RenamesSpecified).ToArray();
            }
            return dataItems;
        }

        // Gets a file definition for the file with the specified name.
        internal FDType GetFdNamed(string strFileName)
        {
            // Lookup ignores case by upper-casing, e.g. custmast finds the entry stored as
            // CUSTMAST; reading DataFileNames first fills the cache that the indexer then reads,
            // and an unknown name gives null.
            var fileName = strFileName.ToUpperInvariant();
            FDType fd = null;
            if (DataFileNames.Contains(fileName))
            {
                fd = _fdFiles[fileName];
            }
            return fd;
        }

        // Returns the data item with the specified cross reference id (CID).
        internal DataItemType GetDataItemById(string cId)
        {
            if (this.CurrentProgram == null)
            {
                throw new Exception("No program currently connected.");
            }
            DataItemType dataItem = null;
            // A null id, an unknown id, or an entry that is not a DataItemType all give null; only
            // a missing program throws.
            if (cId != null && this.CurrentProgram.DataItemDictionary.ContainsKey(cId))
            {
                if (this.CurrentProgram.DataItemDictionary[cId] is DataItemType di)
                {
                    dataItem = di;
                }
            }
            return dataItem;
        }

        /// <summary>
        /// Maps a data item to a category by testing its runtime type in this order and returning
        /// on the first match; alphanumeric edited and numeric edited both give TYPE_ANSE, and
        /// anything unmatched gives Other.
        /// </summary>
        internal CatDataType GetCatDataType(DataItemType dataItem)
        {

            if (dataItem is GroupDataItemType groupDataItem)
            {
                // Optional flags are read as Specified and value together, so an absent flag
                // counts as false and gives the plain form.
                if (groupDataItem.VariableLengthSpecified && groupDataItem.VariableLength)
                {
                    return CatDataType.TYPE_GRPV;
                }
                return CatDataType.TYPE_GRP;
            }

            if (dataItem is AlphanumericEditedDataItemType)
            {
                return CatDataType.TYPE_ANSE;
            }

            if (dataItem is AlphanumericDataItemType alphanumericDataItem)
            {
                if (alphanumericDataItem.JustifiedRightSpecified && alphanumericDataItem.JustifiedRight)
                {
                    return CatDataType.TYPE_ANSR;
                }
                return CatDataType.TYPE_ANS;
            }

            if (dataItem is AlphabeticDataItemType alphaDataItem)
            {
                if (alphaDataItem.JustifiedRightSpecified && alphaDataItem.JustifiedRight)
                {
                    return CatDataType.TYPE_ABSR;
                }
                return CatDataType.TYPE_ABS;
            }

            if (dataItem is NumericEditedDataItemType)
            {
                return CatDataType.TYPE_ANSE;
            }

            // External floating point gets TYPE_NFP_DISPLAY; other numeric items are passed on to
            // GetCatNumType, which decides by usage.
            if (dataItem is ExternalFloatingPointDataItemType)
            {
                return CatDataType.TYPE_NFP_DISPLAY;
            }

            if (dataItem is NumericDataItemType numericDataItem)
            {
                return GetCatNumType(numericDataItem);
            }
            return CatDataType.Other;
        }

        /// <summary>
        /// Chooses a numeric category from the usage, then from sign, sign position, separate sign,
        /// sign digit format, native character set and dialect; it throws for an embedded sign
        /// whose sign digit format has no case here.
        /// </summary>
        private CatDataType GetCatNumType(NumericDataItemType numDataItem)
        {

            UsageEnumType usage = numDataItem.UsageType();

            switch (usage)
            {
                case UsageEnumType.DISPLAY:
                    if (numDataItem.SignedSpecified && numDataItem.Signed)
                    {
                        // An absent SEPARATE clause counts as an embedded sign.
                        bool noSeparateSign = !numDataItem.SeparateSpecified || !numDataItem.Separate;
                        
                        // The sign is treated as trailing unless its position is specified as
                        // LEADING; trailing forms give TYPE_NTC, TYPE_NTC_MF or TYPE_NTS.
                        if (!numDataItem.PositionSpecified || numDataItem.Position != SignPositionEnumType.LEADING)
                        {
                            if (noSeparateSign)
                            {
                                // Worked case: PIC S9(5) with no SIGN clause and no sign digit
                                // format, under the MF engine dialect and a native character set
                                // other than UniCode, reaches TYPE_NTC_MF because Dialect maps MF
                                // to QuabeVex; with UniCode it gives TYPE_NTC whatever the
                                // dialect.
                                if (!numDataItem.SignDigitFormatSpecified)
                                {
                                    if (this.CharacterSetNative() == CobolCharSets.UniCode)
                                    {
                                        return CatDataType.TYPE_NTC;
                                    }
                                    else if (Dialect == DialectCode.QuabeVex)
                                    {
                                        return CatDataType.TYPE_NTC_MF;
                                    }
                                    else
                                    {
                                        return CatDataType.TYPE_NTC;
                                    }
                                }
                                else if (numDataItem.SignDigitFormat == SignDigitFormatEnumType.ebcdic)
                                {
                                    if (this.CharacterSetNative() == CobolCharSets.UniCode)
                                    {
                                        return CatDataType.TYPE_NTC;
                                    }
                                    else
                                    {
                                        return CatDataType.TYPE_NTC;
                                    }
                                }
                                else if (numDataItem.SignDigitFormat == SignDigitFormatEnumType.asciiMixed)
                                {
                                    // An explicit asciiMixed sign format gives the _MF form
                                    // regardless of dialect or character set.
                                    return CatDataType.TYPE_NTC_MF;
                                }
                                else if (numDataItem.SignDigitFormat == SignDigitFormatEnumType.asciiNegativeEndDigitAsUpperAlpha)
                                {
                                    return CatDataType.TYPE_NTC;
                                }
                                else
                                {
                                    // Any other sign digit format stops the import with an
                                    // exception that names the format.
                                    throw new Exception("Cannot import data item with sign convention " + numDataItem.SignDigitFormat.ToString());
                                }
                            }
                            else
                            {
                                // A separate trailing sign gives TYPE_NTS in both character-set
                                // branches.
                                if (this.CharacterSetNative() == CobolCharSets.UniCode)
                                {
                                    return CatDataType.TYPE_NTS;
                                }
                                else
                                {
                                    return CatDataType.TYPE_NTS;
                                }
                            }

                        }
                        else
                        {
                            // A leading sign follows the same choices as the trailing one above,
                            // giving TYPE_NLC or TYPE_NLC_MF when embedded and TYPE_NLS when
                            // separate.
                            if (noSeparateSign)
                            {
                                if (!numDataItem.SignDigitFormatSpecified)
                                {
                                    if (this.CharacterSetNative() == CobolCharSets.UniCode)
                                    {
                                        return CatDataType.TYPE_NLC;
                                    }
                                    else if (Dialect == DialectCode.QuabeVex)
                                    {
                                        return CatDataType.TYPE_NLC_MF;
                                    }
                                    else
                                    {
                                        return CatDataType.TYPE_NLC;
                                    }
                                }
                                else if (numDataItem.SignDigitFormat == SignDigitFormatEnumType.ebcdic)
                                {
                                    if (this.CharacterSetNative() == CobolCharSets.UniCode)
                                    {
                                        return CatDataType.TYPE_NLC;
                                    }
                                    else
                                    {
                                        return CatDataType.TYPE_NLC;
                                    }
                                }
                                else if (numDataItem.SignDigitFormat == SignDigitFormatEnumType.asciiMixed)
                                {
                                    return CatDataType.TYPE_NLC_MF;
                                }
                                else if (numDataItem.SignDigitFormat == SignDigitFormatEnumType.asciiNegativeEndDigitAsUpperAlpha)
                                {
                                    return CatDataType.TYPE_NLC;
                                }
                                else
                                {
                                    throw new Exception("Cannot import data item with sign convention " + numDataItem.SignDigitFormat.ToString());
                                }
                            }
                            else
                            {
                                if (this.CharacterSetNative() == CobolCharSets.UniCode)
                                {
                                    return CatDataType.TYPE_NLS;
                                }
                                else
                                {
                                    return CatDataType.TYPE_NLS;
                                }
                            }
                        }
                        
                    }
                    else
                    {
                        // Unsigned display numerics give TYPE_NSU.
                        if (this.CharacterSetNative() == CobolCharSets.UniCode)
                        {
                            return CatDataType.TYPE_NSU;
                        }
                        else
                        {
                            return CatDataType.TYPE_NSU;
                        }
                    }
                // BINARY, like PACKEDDECIMAL below, splits only on the signed flag.
                case UsageEnumType.BINARY:
                    if (numDataItem.SignedSpecified && numDataItem.Signed)
                    {
                        return CatDataType.TYPE_NBS;
                    }
                    else
                    {
                        return CatDataType.TYPE_NBU;
                    }
                // INDEX and POINTER items both become TYPE_NBU_NATIVE.
                case UsageEnumType.INDEX:
                case UsageEnumType.POINTER:
                    return CatDataType.TYPE_NBU_NATIVE;
                case UsageEnumType.PACKEDDECIMAL:
                    if (numDataItem.SignedSpecified && numDataItem.Signed)
                    {
                        return CatDataType.TYPE_NPS;
                    }
                    else
                    {
                        return CatDataType.TYPE_NPU;
                    }
                case UsageEnumType.BinaryChar: // COMP-5
                    // COMP-5 follows the engine's byte-order option: native order gives the
                    // _NATIVE categories, any other order the same ones as BINARY.
                    if (this.KenlyGen.Options.Comp5ByteOrderIsNative())
                    {
                        if (numDataItem.SignedSpecified && numDataItem.Signed)
                        {
                            return CatDataType.TYPE_NBS_NATIVE;
                        }
                        else
                        {
                            return CatDataType.TYPE_NBU_NATIVE;
                        }
                    }
                    else
                    {
                        if (numDataItem.SignedSpecified && numDataItem.Signed)
                        {
                            return CatDataType.TYPE_NBS;
                        }
                        else
                        {
                            return CatDataType.TYPE_NBU;
                        }
                    }
                // NATIONAL usage gives TYPE_NSU, the same as unsigned display.
                case UsageEnumType.NATIONAL:
                    return CatDataType.TYPE_NSU;
                // DisplayMf gives TYPE_NBUX only when Dialect reports QuabeVex; every other
                // dialect gets TYPE_NBU.
                case UsageEnumType.DisplayMf:
                    if (Dialect == DialectCode.QuabeVex)
                    {
                        return CatDataType.TYPE_NBUX;
                    }
                    return CatDataType.TYPE_NBU;
                // Usages not listed give Other rather than throwing.
                default:
                    return CatDataType.Other;
            }
        }


        /// <summary>
        /// Uses the first character of the program's currency value when one is set and non-empty,
        /// otherwise the engine option's default; a null CurrentProgram makes the member access
        /// throw, so a program must be selected first.
        /// </summary>
        internal char CurrencyChar()
        {
            char curChar;
            var cur = ((CobolModuleType)this.CurrentProgram).Currency;
            if (cur != null && cur.ValueSpecified && cur.Value.Any())
            {
                curChar = cur.Value[0];
            }
            else
            {
                curChar = this.KenlyGen.Options.Currency();
            }
            return curChar;
        }

        /// <summary>
        /// Read from the current program, so like CurrencyChar it needs a successful
        /// UpdateCurrentProgram first.
        /// </summary>
        internal bool DecimalPointIsComma()
        {
            return ((CobolModuleType)this.CurrentProgram).DecimalPointIsComma;
        }

        /// <summary>
        /// Comes from the engine options, not from the current program, so it does not depend on
        /// the selection.
        /// </summary>
        internal CobolCharSets CharacterSetNative()
        {
            return this.KenlyGen.Options.CharacterSetNative();
        }

        /// <summary>
        /// GetCatNumType reads this to choose the _MF and NBUX categories, which it only picks when
        /// this reports QuabeVex.
        /// </summary>
        public override DialectCode Dialect
        {
            get
            {
                DialectCode dialect = DialectCode.Unknown;
                // Engine dialect values map one to one; undefined and any unlisted value give
                // DialectCode.Unknown.
                switch (KenlyGen.Options.Dialect())
                {
                    case CobolDialects.solbenor: dialect = DialectCode.SOLBENOR;
                        break;
                    case CobolDialects.Ansi2002: dialect = DialectCode.Unknown;
                        break;
                    case CobolDialects.CidVs1: dialect = DialectCode.Unknown;
                        break;
                    case CobolDialects.CidVs2: dialect = DialectCode.Unknown;
                        break;
                    case CobolDialects.cidVs3a: dialect = DialectCode.Unknown;
                        break;
                    case CobolDialects.cidVs4: dialect = DialectCode.Unknown;
                        break;
                    case CobolDialects.MF: dialect = DialectCode.QuabeVex;
                        break;
                    case CobolDialects.RM: dialect = DialectCode.RmCobol85;
                        break;
                    case CobolDialects.unisys2200: dialect = DialectCode.Unknown;
                        break;
                    case CobolDialects.unisysMcp: dialect = DialectCode.Unknown;
                        break;
                    case CobolDialects.vsMvs2014: dialect = DialectCode.MVS;
                        break;
                    case CobolDialects.undefined:
                    default: dialect = DialectCode.Unknown;
                        break;
                }
                return dialect;
            }
        }

        // Format of a select statement:
        //         @filename  @length  @level  @id
        //         CustMast,53,FD,CIDDA20FC5A9
        //         FD: CustMast,53,FD: CustMast,CIDC4EC977B
        //         FD: CustMast,53,FD: CustMast,CID9F848919
        //         MenuChoice,2,WSS,CIDBC4B4BAD

        public override List<string> GetSelect01Info(string filename)
        {
            // Gives an empty list when the load is not ready or the program has no data division;
            // row names are upper-cased, and the tag is FD, FD: plus the file name, WSS or LS.
            var ret = new List<string>();

            if (this.KenlyGenReturnCode == ReturnCode.KenlyGenReady && this.KenlyGen.ProgramsSpecified)
            {
                if (CurrentProgram == null)
                {
                    throw new Exception("No program currently connected.");
                }
                if (this.CurrentProgram.DataDivSpecified)
                {
                    var dataDivision = this.CurrentProgram.DataDiv;
                    if (dataDivision.FileSectionSpecified)
                    {
                        // Each FD is paired with whether its file name equals the requested one
                        // ignoring case, so the records of matching FDs are listed before all the
                        // others.
                        var tmpList = new List<Tuple<bool, FDType>>();
                        // handle the fd files that match the passed file name first.
                        foreach (var fd in dataDivision.FileSection.FDs.Where(fd => fd.FileSpecified))
                        {
                            // Should be there, because of Filecheck during AST construction
                            var f = this.CurrentProgram.FindDefinition(fd.File.CIDRef);
                            if (f is CobolFileType cobolFileType)
                            {
                                // Worked case: asked for custmast, an FD for file CustMast matches
                                // and its level-01 record CUSTREC of length 53 gives
                                // CUSTREC,53,FD,<its CID>, while an FD for file Orders with record
                                // ORDREC of length 80 gives ORDREC,80,FD: ORDERS,<its CID>.
                                bool match = f.NameSpecified && f.Name.Equals(filename, StringComparison.InvariantCultureIgnoreCase);
                                tmpList.Add(new Tuple<bool, FDType>(match, fd));
                            }
                        }

                        foreach (var fd in tmpList.Where(p => p.Item1).Select(p => p.Item2))
                        {
                            // Only items whose level is the string "1" and that carry a line
                            // number are listed; a missing name becomes ?NONAME? and a missing
                            // length becomes 0.
                            foreach (var di in fd.DataItems.Where(di => di.LevelSpecified && di.Level.Equals("1") && di.LineSpecified))
                            {
                                var name = di.NameSpecified ? di.Name : "?NONAME?";
                                var l = di.LengthSpecified ? di.Length : "0";
                                var s = name.ToUpperInvariant() + "," + l + ",FD," + di.CID;
                                ret.Add(s);
                            }
                        }

                        foreach (var fd in tmpList.Where(p => !p.Item1).Select(p => p.Item2))
                        {
                            var f = this.CurrentProgram.FindDefinition(fd.File.CIDRef);
                            // The file is looked up again here; a file with no name is tagged
                            // ?NOFILE?.
                            var n = f.NameSpecified ? f.Name : "?NOFILE?";
                            foreach (var di in fd.DataItems.Where(di => di.LevelSpecified && di.Level.Equals("1") && di.LineSpecified))
                            {
                                var name = di.NameSpecified ? di.Name : "?NONAME?";
                                var l = di.LengthSpecified ? di.Length : "0";
                                var s = name.ToUpperInvariant() + "," + l + ",FD: " + n.ToUpperInvariant() + "," + di.CID;
                                ret.Add(s);
                            }
                        }
                    }

                    if (dataDivision.WorkingStorageSpecified && dataDivision.WorkingStorage.DataItemsSpecified)
                    {
                        foreach (var di in dataDivision.WorkingStorage.DataItems.Where(di => di.LevelSpecified && di.Level.Equals("1") && di.LineSpecified))
                        {
                            // A working-storage item is kept only when its line is at or after the
                            // section's own line.
                            if (di.Line >= dataDivision.WorkingStorage.Line)
                            {
                                var n = di.NameSpecified ? di.Name : "?NONAME?";
                                var l = di.LengthSpecified ? di.Length : "0";
                                var s = n.ToUpperInvariant() + "," + l + ",WSS," + di.CID;
                                ret.Add(s);
                            }
                        }
                    }

                    // Linkage level-01 items get the LS tag, with the same filters and fallbacks
                    // but no line check.
                    if (dataDivision.LinkageSpecified && dataDivision.Linkage.DataItemsSpecified)
                    {
                        foreach (var di in dataDivision.Linkage.DataItems.Where(di => di.LevelSpecified && di.Level.Equals("1") && di.LineSpecified))
                        {
                            var n = di.NameSpecified ? di.Name : "?NONAME?";
                            var l = di.LengthSpecified ? di.Length : "0";
                            var s = n.ToUpperInvariant() + "," + l + ",LS," + di.CID;
                            ret.Add(s);
                        }
                    }
                }
            }
            return ret;
        }

    }
}
