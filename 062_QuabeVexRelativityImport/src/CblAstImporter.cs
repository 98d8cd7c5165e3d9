/*
 * Imports COBOL file descriptions from a parsed syntax tree into a relational catalog through
 * ODBC. Connecting a file builds a RelCblAst, registers it under the file handle and makes it the
 * current tree. The program list, program selection and every import step then read that current
 * tree. Importing one FD writes its data items recursively, with their subscripts, index names,
 * key parts, conditions, values and pictures. It then adds any OCCURS DEPENDING control items that
 * have no _ITEM row yet, and last writes the alphabets, record-size and key items, the file
 * instance and the file definition row. The steps share the current tree, a running
 * presentation-sequence map, the DependingItems map filled during the item pass, and id ranges
 * that are cleared before and after each file.
 */
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.Diagnostics;
using System.IO;
using System.Linq;
using QuabeVex.Modernization.KenlyGen;
using QuabeVex.Modernization.IxsalioGen;

namespace QuabeVex.Relativity.Import
{
    /// <summary>
    /// Backs the base importer's handle-based calls with a RelCblAst tree, and writes the catalog
    /// rows for one FD and every item it reaches.
    /// </summary>
    public class CblAstImporter:CobolImporter
    {
        /// <summary>
        /// Every program-level and import call reads this tree. It stays null until a file is
        /// connected. ImportDataFileFromCurrentPgm uses it without a null check, so a file and a
        /// program must be connected before importing.
        /// </summary>
        internal RelCblAst CurrentAstRep { get; private set; }
        /// <summary>
        /// Returns the same object as CurrentAstRep, so a null check on either one covers both.
        /// </summary>
        public override CblSyntaxProvider CurrentPgmSyntax { get { return CurrentAstRep; } } 
        /// <summary>
        /// A null provider first registers the current tree under refCblAstFile and then leaves no
        /// tree current. A non-null provider becomes current without being registered here, and it
        /// must be a RelCblAst or the cast throws InvalidCastException.
        /// </summary>
        public override void SetCblSyntaxProvider(IntPtr refCblAstFile, CblSyntaxProvider provider)
        {
            if (provider == null)
            {
                AddSyntaxProvider(refCblAstFile, CurrentAstRep);
            }
            CurrentAstRep = (RelCblAst)provider;
        }
        /// <summary>
        /// Starts with no current tree, so GetProgramList and ConnectProgram return the base
        /// results until a file is connected.
        /// </summary>
        public CblAstImporter()
        {
            CurrentAstRep = null;
            _presentationSequence = new Dictionary<int,int>();
        }
        public override int ConnectCblRepFile(String strCblAstFileName, out IntPtr refCblAstFile)
        { 
            // The base call supplies the handle that becomes the registry key for the new tree.
            base.ConnectCblRepFile(strCblAstFileName, out refCblAstFile);
            int returnCode;
            RelCblAst astRep = new RelCblAst(strCblAstFileName, refCblAstFile);
            // If the loader reports anything other than ready, the out handle is reset to zero and
            // the tree's stored exception is thrown. The current tree is then left unchanged, and
            // this path never returns a nonzero code.
            if (astRep.KenlyGenReturnCode == Loader.ReturnCode.KenlyGenReady)
            {
                AddSyntaxProvider(refCblAstFile, astRep);
                returnCode = 0;
            }
            else
            {
                refCblAstFile = IntPtr.Zero;
                throw astRep.Exception;
            }
            // The new tree is registered above under the new handle; it becomes current only
            // afterwards.
            CurrentAstRep = astRep;
            return returnCode;
        }
        public override int GetProgramList(IntPtr refCblAstFile, out Object[] rArrayProgramNamesList, out string strDateCompiled, out string strTimeCompiled)
        {
            // The base values stand when no tree is current. Otherwise the names and the compile
            // date and time come from the tree, and the return code becomes 0.
            int returnCode = base.GetProgramList(refCblAstFile, out rArrayProgramNamesList, out strDateCompiled, out strTimeCompiled);
            if (CurrentAstRep != null)
            {
                rArrayProgramNamesList = CurrentAstRep.ProgramNames.Cast<object>().ToArray();
                strDateCompiled = CurrentAstRep.DateCompiled;
                strTimeCompiled = CurrentAstRep.TimeCompiled;
                returnCode = 0;
            }
            return returnCode;
        }
        public override int ConnectProgram(IntPtr refCblRepFile, string strProgramName)
        {
            int returnCode = base.ConnectProgram(refCblRepFile, strProgramName);
            // Returns 0 only when a tree is current and accepts the program name. In every other
            // case the base return code stands.
            if (CurrentPgmSyntax != null && CurrentAstRep.UpdateCurrentProgram(strProgramName))
                {
                    returnCode = 0;
                }
            return returnCode;
        }

        protected override int ImportDataFileFromCurrentPgm(String strFileName, IList<String> arrayOfSelectedNodeIdStrings)
        {
            int retval = 0;
            // The whole import is skipped, returning 0, when the base rejects the new file name.
            if (VerifyNewFileDef(strFileName, 0))
            {
                // Id ranges are cleared here and again at the end, so only the ranges gathered for
                // this one file are seen during its import.
                this.ClearIdRanges();
                var fd = CurrentAstRep.GetFdNamed(strFileName);
                // The file definition's catalog id is keyed by the file's CID with an empty
                // suffix. The same id is passed down as the parent of every row written for this
                // file.
                long fileDeclCatId = GetCatId(fd.File.CIDRef, "", CatalogTables.FileDefinition);
                //Put child data items
                IEnumerable<DataItemType> items;
                // A null list, an empty list or a list holding one null entry all mean that the
                // whole FD is imported.
                if (arrayOfSelectedNodeIdStrings == null || !arrayOfSelectedNodeIdStrings.Any() ||
                    (arrayOfSelectedNodeIdStrings.Count == 1 && arrayOfSelectedNodeIdStrings[0] == null))
                { //all data items in FD
                    items = RelCblAst.FdDataItems(fd);
                }
                else //selected data items in FD
                {
                    // Only the text before the first ';' of each entry is used as an item id, and
                    // ids that match no item are dropped. For example, "X12;extra" looks up X12.
                    items = arrayOfSelectedNodeIdStrings.Select(
                        idPlus => idPlus.Split(';')).Where(idString => idString.Any()).Select(
                            idString => CurrentAstRep.GetDataItemById(idString[0])).Where(
                                dataItem => dataItem != null).ToArray();
                }
                // Each selected item is written as a tree root, with its own offset as the base,
                // so its row shows offset 0.
                retval += PutItems(items, fileDeclCatId);
                //Put depending on data items
                foreach (var id in DependingItems.Keys)
                {
                    var findCmd = new OdbcCommand("SELECT * FROM \"_ITEM\" WHERE ID=?", OdbcConnection);
                    findCmd.Parameters.Add("", OdbcType.Int).Value = DependingItems[id];
                    // ExecuteScalar returns null when the query finds no row, which is taken to
                    // mean the control item has not been written.
                    var found = findCmd.ExecuteScalar();
                    if (found == null) //doesn't exist yet
                    {
                        DataItemType dataItem = CurrentAstRep.GetDataItemById(id);
                        // Setting level "0" changes the tree node itself. PutItem then gives an
                        // elementary working-storage item the WI class and the next
                        // working-storage sequence, and the data row records level 0. Because the
                        // item's own offset is the base, its offset is 0.
                        dataItem.Level = "0";
                        retval += PutItem(dataItem, fileDeclCatId, 0, dataItem.NOffset(), 0);
                    }
                }
                //Put file declaration
                if (ErrorCode == ImportErrorCode.Success)
                {
                    FileOperandType fileOp = fd.File;
                    var fileDeclaration =
                        (CobolFileType)CurrentAstRep.CurrentProgram.FindDefinition(fileOp.CIDRef);
                    retval += PutFileDefinition(fd, fileDeclaration, fileDeclCatId);
                }
                // On any error, the rows already added for this file are removed and the code is
                // set to Failed.
                if (ErrorCode != ImportErrorCode.Success)
                {
                    DeleteIncompleteFileAdd();
                    ErrorCode = ImportErrorCode.Failed;
                }
                ClearIdRanges();
            }
            return retval;
        }

        /// <summary>
        /// Writes an alphabet row for a collating-sequence or code-set reference and returns its
        /// catalog id. The id is 0 when the reference resolves to nothing, and a found definition
        /// must be an AlphabetType or the cast throws.
        /// </summary>
        private int PutAlphabet(IReferencingObjectType alphabetOp, out long alphabetCatId)
        {
            int retval = 0;
            alphabetCatId = 0;
            var alphabet = (AlphabetType) CurrentAstRep.CurrentProgram.FindDefinition(alphabetOp.CIDRef);
            if (alphabet != null)
            {
                long charsetId;
                long? ordering = null;
                long? alternateSequence = null;
                AlphaType type;
                // STANDARD1 maps to the 437 charset id and EBCDIC to the EBCDIC id. Native and
                // every other value map to the native id. The ordering stays null on every path.
                switch (alphabet.Value)
                {
                    case AlphabetValueEnumType.STANDARD1:
                        type = AlphaType.AlphaStandard1;
                        charsetId = CharsetId437;
                        break;
                    case AlphabetValueEnumType.EBCDIC:
                        type = AlphaType.AlphaEbcdic;
                        charsetId = CharsetIdEbcdic;
                        break;
                    case AlphabetValueEnumType.Native:
                        type = AlphaType.AlphaNative;
                        charsetId = CharsetIdNative;
                        //If native and custom collation sequence, export it
                        if (alphabet.CollatingSequenceSpecified)
                        {
                            var s = alphabet.CollatingSequence;
                            bool isNewlyCreated;
                            alternateSequence = GetCatIdOfLiteralValue(@s, out isNewlyCreated);
                            if (isNewlyCreated)
                            {
                                retval += SetParamsValue((long)alternateSequence, 
                                    (int)CatDataType.TYPE_ANS,
                                    false, s, null, null, CharsetId437);
                            }
                        }
                        break;
                    default:
                         type = AlphaType.AlphaNative;
                        charsetId = CharsetIdNative;
                        break;
                }
                // The alphabet row is written only when this call created the id. An alphabet
                // referenced by the program, a key and a code set is therefore stored once, with
                // its name upper-cased.
                alphabetCatId = GetCatId(alphabetOp.CIDRef, "", CatalogTables.Alphabet, out bool isAlphabetNew);
                if (isAlphabetNew)
                    retval += SetParamsAlphabet(alphabet.Name.ToUpperInvariant(), alphabetCatId, type, ordering, alternateSequence, charsetId);
            }
            return retval;
        }

        /// <summary>
        /// Writes one range row per VALUE entry, then the optional false value, then the condition
        /// row pointing at the first range's lower value and at the false value. For example, VALUE
        /// 1 THRU 5, 9 gives ordinal 0 (lower 1, upper 5) and ordinal 1 (lower 9, upper 0).
        /// </summary>
        private int PutCondition(ConditionNameType condNameItem, long parentFileDefCatId, CatDataType catDataType,
            int parentItemLength, short? parentItemScale, short? parentItemPrecision)
        {
            int retval = 0;
            string conditionCid = condNameItem.CID;
            // Uses the same key as PutItem(ConditionNameType), so both calls refer to one catalog
            // id.
            long conditionCatId = GetCatId(conditionCid, "_" + parentFileDefCatId, CatalogTables.DataItem);
            long firstRangeCatId = 0;
            // A condition without values keeps firstRangeCatId at 0.
            if (condNameItem.ValuesSpecified && condNameItem.Values.Any())
            {
                //Put ranges and values, set condition value ID
                int i = 0;
                retval += PutConditionThruValue(condNameItem.Values[0], i++, conditionCatId, catDataType, parentItemLength, parentItemScale,
                    parentItemPrecision, out firstRangeCatId);
                foreach (ThruValueType rangeValue in condNameItem.Values.Skip(1))
                {
                    long rangeCatId;   
                    retval += PutConditionThruValue(rangeValue, i++, conditionCatId, catDataType, parentItemLength, parentItemScale,
                        parentItemPrecision, out rangeCatId);
                }
            }
            long? falseValueId = null;
            if (condNameItem.FalseValueSpecified)
            {
                // A false value that is not a static value is skipped, and falseValueId stays
                // null.
                var staticValueOp = condNameItem.FalseValue as IStaticValueOperandType;
                if (staticValueOp != null) {
                    retval += PutValue(staticValueOp, catDataType, 
                        parentItemLength, parentItemScale, parentItemPrecision,  out var catId);
                    falseValueId = catId;
                }
            }
            retval += SetParamsCondItem(conditionCatId, firstRangeCatId, falseValueId);
            return retval;
        }

        /// <summary>
        /// The upper bound is read only when the lower bound resolved to a static value. Both ids
        /// default to 0, and the range row is written even when both stay 0.
        /// </summary>
        private int PutConditionThruValue(ThruValueType thruValue, int ordinal, 
            long parentDataItemCatId, CatDataType catDataType,  int parentItemLength, short? parentItemScale, short? parentItemPrecision, 
            out long lowerCatId)
        {
            int retval = 0;
            lowerCatId = 0;
            long upperCatId = 0;
            if (thruValue.LowerSpecified)
            {
                var lowerValueOp = thruValue.Lower as IStaticValueOperandType;
                if (lowerValueOp != null) 
                {
                    retval += PutValue(lowerValueOp, catDataType, parentItemLength, parentItemScale, parentItemPrecision, 
                        out long id);
                    lowerCatId = id;
                    if (thruValue.UpperSpecified)
                    {
                        var upperValueOp = thruValue.Upper as IStaticValueOperandType;
                        if (upperValueOp != null)
                        {
                            retval += PutValue(upperValueOp, catDataType, parentItemLength, parentItemScale, parentItemPrecision,  out long id1);
                            upperCatId = id1;
                        }
                    }
                }
            }
            retval += SetParamsCondList(
                parentDataItemCatId, ordinal,
                lowerCatId, upperCatId);
            return retval;
        }

        /// <summary>
        /// Fills one AstFileDefRow in order: alphabets, record-size item, key items, file instance,
        /// and finally the row itself. The row is written last because it carries the ids returned
        /// by the earlier writes.
        /// </summary>
        private int PutFileDefinition(FDType fd, CobolFileType fileDeclaration, long parentFileDefCatId)
        {
            int retval = 0;
            var fileDefRow = new AstFileDefRow(fileDeclaration, fd, parentFileDefCatId)
            {
                CblProgram = (CobolProcedureType)CurrentAstRep.CurrentProgram,
                KenlyGen = CurrentAstRep.KenlyGen,
                Dialect = CurrentAstRep.Dialect,
                SourceCharsetId = CharsetIdNative,
                NativeCharsetId = CharsetIdNative
            };
            //Collating sequence (program)
            var program = (CobolProcedureType)CurrentAstRep.CurrentProgram;
            // The program collating sequence is read only when every enclosing clause is present,
            // since each nested part may be absent.
            if (program.EnvironmentDivSpecified && program.EnvironmentDiv.ConfigurationSpecified &&
                program.EnvironmentDiv.Configuration.ObjectComputerSpecified &&
                program.EnvironmentDiv.Configuration.ObjectComputer.ProgramCollatingSequenceSpecified)
            {

                retval += PutAlphabet(program.EnvironmentDiv.Configuration.ObjectComputer.ProgramCollatingSequence, out long alphabetId);
                fileDefRow.ProgramCollatingCodeSetId = alphabetId;
            }
            //Collating sequence (file)
            var indexedFileDefinition = fileDeclaration as IndexedFileType;
            // A key collating sequence is only looked for on indexed files.
            if (indexedFileDefinition != null && indexedFileDefinition.CollatingSequenceSpecified)
            {
                retval += PutAlphabet(indexedFileDefinition.CollatingSequence, out long alphabetId);
                fileDefRow.KeyCollatingCodeSetId = alphabetId;
            }
            //Codeset 
            if (fd.CodesetSpecified)
            {
                retval += PutAlphabet(fd.Codeset, out long alphabetId);
                fileDefRow.CodeSetId = alphabetId;
            }
            //Record size data item
            long? recordSizeItemId = null;
            // A record-size item is needed when records vary in length. That is the case when the
            // row reports variable length, or when the FD gives a differing minimum and maximum,
            // such as records of 20 to 80 characters.
            if (!fileDefRow.IsFixedLength() || 
                (fd.MaxSpecified && fd.MinSpecified && !fd.Max.Equals(fd.Min)))
            {
                if (fd.RecordPhraseSpecified && fd.RecordPhrase.RecordDependingSpecified)
                {
                    //Find and create or reference depending data item
                    var dependingOp = fd.RecordPhrase.RecordDepending;
                    var dependingDecl = dependingOp.FindDefinition();
                    var dependingTop = ((DataItemType)dependingDecl).TopLevelContainingItem();
                    // A depending item inside this file's own records was already written by the
                    // item pass, so only its id is looked up with the file suffix. An item
                    // elsewhere gets an id without a suffix and a new record-size row. Both casts
                    // require the declaration to be a DataItemType.
                    if (dependingTop.Parent is CobolFileDescriptorType)
                    {
                        recordSizeItemId = GetCatId(dependingOp.CIDRef, 
                            "_" + parentFileDefCatId, CatalogTables.DataItem, out bool isNew);  //Should be in _ITEM already
                    }
                    else //create a data item
                    {
                        var dependingCid = GetCatId(dependingOp.CIDRef, "", CatalogTables.DataItem);
                        retval += PutRecordSizeItem(dependingCid,
                            (DataItemType) dependingDecl, parentFileDefCatId);
                        recordSizeItemId = dependingCid;
                    }
                }
                else //Program will analyze records and find smallest and largest
                {
                    // Without DEPENDING, a synthetic item is created whose id comes from "S" plus
                    // a running counter, such as S0 and then S1. Synthetic relative keys draw from
                    // the same counter.
                    var synthItemCount = SynthesizedDataItemCount++;
                    var recordSizeCid = GetCatId("S" + synthItemCount, "", CatalogTables.DataItem);
                    retval += PutRecordSizeItem(recordSizeCid, null, parentFileDefCatId);
                    recordSizeItemId = recordSizeCid;
                }
            }
            fileDefRow.RecordSizeCatId = recordSizeItemId;
            //File key 
            long? relFileKeyItemId = null;
            int numOfKeys = 0, numOfKeyParts = 0;
            var relativeFileDefinition = fileDeclaration as RelativeFileType;
            // Relative files get a relative key item and indexed files get their keys. Every other
            // file type leaves the key id null and both counts at 0.
            if (relativeFileDefinition != null)
            {
                retval += PutRelativeKeyItem(relativeFileDefinition, parentFileDefCatId, out relFileKeyItemId);
            }
            else if (indexedFileDefinition != null)
            {
                retval += PutFileKeys(indexedFileDefinition, parentFileDefCatId, out numOfKeys, out numOfKeyParts );
            }
            fileDefRow.RelFileKeyCatId = relFileKeyItemId;
            fileDefRow.NumberOfKeys = numOfKeys;
            fileDefRow.NumberOfKeyParts = numOfKeyParts;
            fileDefRow.CurrencyChar = CurrentAstRep.CurrencyChar();
            // The file instance is written first because the file definition row needs its
            // access-name value id.
            retval += PutFileInstance(fileDeclaration, parentFileDefCatId, out long? accessNameCatId);
            fileDefRow.AccessNameCatId = accessNameCatId;
            retval += fileDefRow.SetParamsFileDef(OdbcConnection);
            return retval;
        }

        /// <summary>
        /// A _FILE_INSTANCE row is written only when ASSIGN names a static value, which is stored
        /// as an alphanumeric literal. In every other case accessNameCatId stays null and 0 is
        /// returned.
        /// </summary>
        private int PutFileInstance(CobolFileType fileDeclaration, long parentFileDefCatId, out long? accessNameCatId)
        {
            accessNameCatId = null;
            int retval = 0;
            //Objective: to store a _VALUE reference to the assignment name
            if (fileDeclaration.AssignSpecified 
                &&  fileDeclaration.Assign.OperandSpecified)
            {
                var staticValueOp = fileDeclaration.Assign.Operand as IStaticValueOperandType;
                if (staticValueOp != null) 
                {
                    PutValue(staticValueOp, CatDataType.TYPE_ANS, 0, null, null, out long id);
                    accessNameCatId = id;
                    retval = SetParamsFileInst(fileDeclaration, parentFileDefCatId, accessNameCatId);
                }
            }
            return retval;
        }

        /// <summary>
        /// Counts the keys and their data-item parts for the file definition row. For example,
        /// RECORD KEY A plus alternate keys B and C, where C has two data-item components, gives 3
        /// keys and 4 parts.
        /// </summary>
        private int PutFileKeys(IndexedFileType fileDeclaration, long parentFileDefCatId,
            out int numOfKeys, out int numOfKeyParts)
        {
            int retval = 0;
            numOfKeys = 0;
            numOfKeyParts = 0;
            if (fileDeclaration.RecordKeySpecified)
            {
                retval += PutFileKey(fileDeclaration.RecordKey, true, fileDeclaration, parentFileDefCatId, out int retval2);
                numOfKeys += 1;
                numOfKeyParts += retval2;
            }
            if (fileDeclaration.AlternateKeysSpecified)
            {
                // Alternate keys are counted by array length, regardless of what each key write
                // returns.
                numOfKeys += fileDeclaration.AlternateKeys.Length;
                foreach (var alternateKeyType in fileDeclaration.AlternateKeys)
                {
                     retval += PutFileKey(alternateKeyType, false, fileDeclaration, parentFileDefCatId, out int retval3);
                     numOfKeyParts += retval3;
                }
            }
            return retval;
        }

        /// <summary>
        /// The key row is written first to obtain its catalog id. Then one part row is written for
        /// each component that resolves to a data item, with ordinals starting at 1.
        /// </summary>
        private int PutFileKey(IndexedKeyType indexedKeyType, bool isPrimeKey,
            IndexedFileType parendFd, long parentFileDefCatId, out int numOfKeyParts)
        {
            int retval = 0;
            numOfKeyParts = 0;
            var fileKeyCatId = 0L;
            
            retval += SetParamsFileKey(indexedKeyType, isPrimeKey, parendFd, parentFileDefCatId, out fileKeyCatId);
            //Key parts
            if (indexedKeyType.ComponentsSpecified && indexedKeyType.Components.Any()) //may be a component reference
            {
                // keyParts is evaluated lazily, so the definitions are looked up once for First
                // and again for the loop.
                var keyParts =
                    indexedKeyType.Components.Select(
                        component => component.FindDefinition());
                var topItemOffset = 0;
                var firstKeyPart = keyParts.First();
                var firstDataItem = firstKeyPart as DataItemType;
                if (firstDataItem != null)
                    topItemOffset = firstDataItem.TopLevelContainingItem().NOffset();
                int n = 1; //ordinal 
                foreach (var keyPart in keyParts.OfType<DataItemType>())
                {
                    numOfKeyParts ++;
                    int offset = keyPart.NOffset() - topItemOffset;
                    retval += SetParamsFileKeyPartItem(fileKeyCatId, n++, offset, keyPart.NLength());
                }
            }
            return retval;
        }

        /// <summary>
        /// Writes every index name from all OCCURS sub-entries, using one running ordinal that
        /// starts at 0 and continues across dimensions.
        /// </summary>
        private int PutIndexNames(OccursInfoType occursInfo, long parentDataItemCatId)
        {
            int retval = 0;
            int indexOrdinal = 0;
            var indexNames = from x in occursInfo.SubInfo where x.IndexesSpecified from i in x.Indexes from indexName in i.IndexName select indexName;
            foreach (var indexName in indexNames)
            {
                retval += SetParamsIndexName(indexName, parentDataItemCatId, indexOrdinal++);
            }
            return retval;
        }

        /// <summary>
        /// Flattens the key lists of all sub-entries and pairs each key with its clause's order.
        /// Ordinals start at 0 and continue across clauses. This is reached only for tables that
        /// have a DEPENDING sub-entry.
        /// </summary>
        private int PutItemKeyParts(OccursInfoType occursInfo, long parentDataItemCatId, long parentFileDefCatId)
        {
            int retval = 0;
            int ordinal = 0;
            var keyDataOpNamesAndOrders = from x in occursInfo.SubInfo where x.KeysSpecified 
                                          from occursKey in x.Keys from k in occursKey.Key select 
                                      Tuple.Create(k, occursKey.Ordered);
            foreach (var keyPart in keyDataOpNamesAndOrders)
            {
                retval += SetParamsItemKeyPart(keyPart.Item1, keyPart.Item2, ordinal++, parentDataItemCatId, parentFileDefCatId);
            }

            return retval;
        }

        /// <summary>
        /// Each item is a root with parent id 0, no inherited dimensions and its own offset as the
        /// base.
        /// </summary>
        private int PutItems(IEnumerable<DataItemType> dataItems, long parentFileDefCatId)
        {
            return dataItems.Sum(dataItem => PutItem(dataItem, parentFileDefCatId, 0, dataItem.NOffset(), 0));
        }

        /// <summary>
        /// Recursive writer for one data item. A group's children are written in full before the
        /// group's own item row. The condition rows follow, and the data row is written last.
        /// </summary>
        private int PutItem(DataItemType dataItem, long parentFileDefCatId, long parentDataItemCatId, int baseOffset, int dimensions)
        {
            int retval = 0;
            //Find cat Id
            long dataItemCatId;
            // Named items are keyed by CID plus the file suffix. A filler without a CID gets a
            // fresh unique id on every call.
            if (dataItem.CIDSpecified)
            {
                dataItemCatId = GetCatId(dataItem.CID, "_" + parentFileDefCatId, CatalogTables.DataItem);
            }
            else //unnamed filler
            {
                dataItemCatId = MakeUniqueCatId("FILLER", CatalogTables.DataItem);
            }
            //Item for all data levels
            string importName = "";   //FILLER
            // The name stays empty unless the item can be referenced by name.
            if (dataItem.ReferenciblyNamed())
                importName = dataItem.Name.ToUpperInvariant();
            var itemRow = new ItemRow(importName, dataItemCatId, parentFileDefCatId, parentDataItemCatId)
            {
                IsImported = true,
                PresentationSequence = PresentationSequence(dataItem.LineNum()),
                CatalogClass = ItemClass.EI
            };
            //Expand dimensions
            int dims = dimensions;
            long subscriptItemId = 0;
            long controlItemId = 0;
            if (dataItem.OccursSpecified)
            {
                // Dimensions add up down the tree. A group with OCCURS 10 that holds an item with
                // OCCURS 5 gives the group 1 and the item 2. Int32.Parse throws when Dimensions is
                // not a number.
                dims += Int32.Parse(dataItem.Occurs.Dimensions);
                string dependingImportName;
                retval += PutSubscriptItem(dataItem.Occurs, dataItem, parentFileDefCatId, dataItemCatId, out subscriptItemId, out controlItemId, out dependingImportName);
                // A control item is registered under its CID only when its catalog id is not yet a
                // value in the map. ImportDataFileFromCurrentPgm later adds it if it has no row.
                if (controlItemId > 0 && ! DependingItems.ContainsValue(controlItemId))
                  DependingItems.Add(dependingImportName, controlItemId);
            }
            itemRow.SubscriptCount = dims;
            //Call catalog API to set the group data item parameters
            var groupDataItem = dataItem as GroupDataItemType;
            // Children share this item's baseOffset, so their offsets stay relative to the same
            // top-level item.
            if (groupDataItem != null)
            {
                itemRow.CatalogClass = ItemClass.GI;
                //Subordinate data
                if (groupDataItem.SubItemsSpecified)
                {
                    retval +=
                        groupDataItem.SubItems.Sum(
                            subItem => PutItem(subItem, parentFileDefCatId, dataItemCatId, baseOffset, dims));
                }
            }
            // Only elementary working-storage items at level "0", such as the control items added
            // after the item pass, switch to WI and take the working-storage sequence instead of
            // the sequence based on line order.
            if (dataItem.ParentSection?.GetType() == typeof (WorkingStorageSectionType) && 
                itemRow.CatalogClass == ItemClass.EI && dataItem.Level == ("0"))
            {
                itemRow.CatalogClass = ItemClass.WI;
                itemRow.PresentationSequence = NextWsPresentationSequence;
            }
            retval += itemRow.SetParamsItem(OdbcConnection);
            //Call catalog API to set the condition parameters; values
            bool hasConditions = dataItem.ConditionsSpecified && dataItem.Conditions.Any();
            // Each condition gets a CI item row and range rows typed and sized like this item.
            // Numeric items pass their precision and scale, and all other items pass 0.
            if (hasConditions)
            {
                foreach (var conditionNameType in dataItem.Conditions)
                {
                    retval += PutItem(conditionNameType, parentFileDefCatId, dataItemCatId, dims);
                    short precision = 0, scale = 0;
                    var numeric = dataItem as NumericDataItemType;
                    if (numeric != null)
                    {
                        precision = GetItemPrecision(numeric);
                        scale = GetItemScale(numeric);
                    }
                    retval += PutCondition(conditionNameType, parentFileDefCatId, GetCatType(dataItem), GetItemLength(dataItem), scale, precision);
                }
                // The parent item is flagged once, after all of its conditions are written.
                retval += SetDataItemHasConditions(dataItemCatId);
            }

            //Call catalog API to set the data item parameters
            var itemRow2 = new DataItemRow(dataItemCatId)
            {
                ItemOffset = dataItem.NOffset() - baseOffset,
                SubscriptItemId = subscriptItemId,
                HasConditions = hasConditions,
                ControlItemId = controlItemId
            };
            // Fills the level, length, redefines, occurrence bounds, type, precision and scale.
            // The data row is written at the end so the picture id can be added to it first. The
            // offset is the item's NOffset minus the base: a root at 40 with a child at 46 gives
            // the child 6.
            SetParamsDataItem(dataItem, itemRow2, parentFileDefCatId);

            //Call catalog API to set the data item parameters to handle edited data items
            if (dataItem is NumericEditedDataItemType || dataItem is AlphanumericEditedDataItemType)
            {
                CurrentAstRep.DecimalPointIsComma();
                // The picture is encoded with the program's decimal-point-is-comma setting and its
                // currency character. The literal's value row is written only when its id is new.
                string pictureClause = RelPictureEncoderCst.EncodePictureClause(dataItem,
                    CurrentAstRep.DecimalPointIsComma(), CurrentAstRep.CurrencyChar());
                if (!String.IsNullOrEmpty(pictureClause))
                {
                    bool isNewlyCreated;
                    var pictureValueCatId = GetCatIdOfLiteralValue(pictureClause, out isNewlyCreated);
                    if (isNewlyCreated)
                        retval += PutPictureValue(pictureValueCatId, pictureClause);
                    itemRow2.PictureValueId = pictureValueCatId;
                }
            }
            retval += itemRow2.SetParamsDataItem(OdbcConnection);

            return retval;
        }
        /// <summary>
        /// Grows by one entry per call and is never cleared in this class, so numbering continues
        /// across every file imported by the same instance.
        /// </summary>
        private readonly Dictionary<int, int> _presentationSequence;  //key = sequence, value = linenumber

        private int PresentationSequence(int lineOfParse)
        {
            _presentationSequence.Add(_presentationSequence.Count + 1, lineOfParse);
            return _presentationSequence.Last(x => x.Value == lineOfParse).Key;
        }

        /// <summary>
        /// Writes the CI item row for a condition name. The row is not imported, has no offset data
        /// and inherits the parent item's dimension count.
        /// </summary>
        private int PutItem(ConditionNameType condItem, long parentFileDefCatId, long parentDataItemCatId, int dimensions)
        {
            //Find cat Id
            var dataItemCatId = GetCatId(condItem.CID, "_" + parentFileDefCatId, CatalogTables.DataItem);
            //Item for all data levels
            var itemRow = new ItemRow(condItem.Name.ToUpperInvariant(), dataItemCatId, parentFileDefCatId, parentDataItemCatId)
            {
                IsImported = false, //Does not expose an actual physical list of condition names
                PresentationSequence = PresentationSequence(condItem.LineNum()),
                CatalogClass = ItemClass.CI
            };
            //Expand dimensions
            int dims = dimensions;
            itemRow.SubscriptCount = dims;
            return itemRow.SetParamsItem(OdbcConnection);
        }

        /// <summary>
        /// Sets up the file record size data item
        /// </summary>
        /// <param name="parentFileDefCatId">CAT_ID of the file definition</param>
        private int PutRecordSizeItem(long recordSizeItemId, DataItemType dependingDecl, long parentFileDefCatId)
        {
            //Find cat Id
            string importId = "RecordSizeItem";
            // The row defaults to a 9-digit numeric named "RecordSizeItem" at level "0" and offset
            // 0. When a declaration is given, its upper-cased name is used instead.
            string levelId = "0";
            if (dependingDecl != null)
            {
                importId = dependingDecl.Name.ToUpperInvariant();
            }
            // Class WI with a fixed presentation sequence rather than one taken from
            // PresentationSequence, and the parent item is 0.
            int retval = new ItemRow(importId, recordSizeItemId, parentFileDefCatId, 0)
            {
                IsImported = true,
                CatalogClass = ItemClass.WI,
                PresentationSequence = 2000000002
            }.SetParamsItem(OdbcConnection);
            var recordSizeItemRow = new DataItemRow(recordSizeItemId)
            {
                CatType = CatDataType.TYPE_NPS,
                ItemPrecision = 9,
                SourceLevel = levelId,
                ItemOffset = 0
            }; //length set in this function

            // A working-storage declaration first has its tree level set to "0". SetParamsDataItem
            // then replaces the level, length and type with the declaration's values, and the
            // precision too when the item is numeric.
            if (dependingDecl != null)
            {
                if (dependingDecl.ParentSection?.GetType() == typeof(WorkingStorageSectionType))
                {
                    dependingDecl.Level = levelId;
                }
                SetParamsDataItem(dependingDecl, recordSizeItemRow, parentFileDefCatId);
            }
            retval += recordSizeItemRow.SetParamsDataItem(OdbcConnection);
            return retval;
        }

        /// <summary>
        /// Sets up the file relative key item
        /// </summary>
        /// <param name="parentFileDefCatId">CAT_ID of the file definition</param>
        private int PutRelativeKeyItem(RelativeFileType fileDeclaration, long parentFileDefCatId, out long? relFileKeyItemId)
        {
            var retval = 0;
            //Find relative key name or create a new one
            string importId = "RelativeKeyItem";
            long relativeKeyItemCatId;
            bool hasDataItem = false;
            //create a data item of 9 digits
            int itemPrecision = 9;   
            // There are three cases. A defined key uses its upper-cased name and is marked
            // imported. A key that is referenced but not defined gets a placeholder name and is
            // not imported. A file without RELATIVE KEY gets a synthetic id from the shared S
            // counter.
            if (fileDeclaration.RelativeKeySpecified)
            {
                var relativeKeyItem = fileDeclaration.RelativeKey.FindDefinition();
                relativeKeyItemCatId = GetCatId(fileDeclaration.RelativeKey.CIDRef, "_" + parentFileDefCatId, CatalogTables.DataItem);
                if (relativeKeyItem != null) //it has a real name, and preexists
                {
                    importId = relativeKeyItem.Name.ToUpperInvariant();
                    hasDataItem = true;
                    var relativeKeyDataItem = relativeKeyItem as NumericDataItemType;
                    if (relativeKeyDataItem != null)
                    {
                        if (relativeKeyDataItem.UsageType() == UsageEnumType.COMP_1)
                        {
                            itemPrecision = 7;
                        }
                        else if (relativeKeyDataItem.UsageType() == UsageEnumType.COMP_2)
                        {
                            itemPrecision = 15;
                        }
                        else
                        {
                            int requiredDigits = relativeKeyDataItem.DecimalLength();
                            itemPrecision = requiredDigits;
                        }
                    }
                }
                else
                {
                    importId = "UndefinedRelativeKeyItem"; // referenced, not defined
                }
            }
            else
            {
                var synthItemCount = SynthesizedDataItemCount++;
                relativeKeyItemCatId = GetCatId("S" + synthItemCount, "", CatalogTables.DataItem);
            }
            relFileKeyItemId = relativeKeyItemCatId;
            // The key row is always class WI with a fixed presentation sequence and parent item 0.
            var itemRow = new ItemRow(importId, relativeKeyItemCatId, parentFileDefCatId, 0)
            {
                IsImported = hasDataItem,
                CatalogClass = ItemClass.WI,
                PresentationSequence = 2000000003
            };
            retval += itemRow.SetParamsItem(OdbcConnection);
            // Only the type and the capped precision are set here; no length, offset or level is
            // given.
            var itemRow2 = new DataItemRow(relativeKeyItemCatId)
            {
                CatType = CatDataType.TYPE_NPS,
                ItemPrecision = Math.Min(9, itemPrecision)
            };
            retval += itemRow2.SetParamsDataItem(OdbcConnection);
            return retval;
        }

        private int PutSubscriptItem(OccursInfoType occursInfo, DataItemType parentDataItem, long parentFileDefCatId, long parentDataItemCatId,
            out long subscriptCatId, out long dependingCatId, out string dependingImportId)
        {
            int retval = 0;
            dependingImportId = "";
            // Only the first sub-entry with DEPENDING is used, and its declaration must cast to
            // DataItemType. Without DEPENDING, the control id is 0 and the name is "".
            var subInfo = occursInfo.SubInfo.FirstOrDefault(x => x.DependingSpecified);
            if (subInfo != null)
            {
                DataItemType dependingDecl = (DataItemType) ((IReferencingObjectType)subInfo.Depending).FindDefinition();
                dependingCatId = GetCatId(dependingDecl.CID, "_" + parentFileDefCatId, CatalogTables.DataItem);
                dependingImportId = dependingDecl.CID;
                // Key parts are written only for tables that use DEPENDING, while index names are
                // always written.
                retval += PutItemKeyParts(occursInfo, parentDataItemCatId, parentFileDefCatId);
            }
            else
            {
                dependingCatId = 0;
            }
            retval += PutIndexNames(occursInfo, parentDataItemCatId);
            // The subscript id is keyed on the owning item's CID in the subscript table, giving
            // one id per OCCURS item. Its SI row uses the owning item as parent and takes the next
            // presentation sequence.
            subscriptCatId = GetCatId(parentDataItem.CID, "_" + parentFileDefCatId, CatalogTables.SubscriptItem);
            var itemRow = new ItemRow("SubscriptItem", subscriptCatId, parentFileDefCatId, parentDataItemCatId)
            {
                IsImported = false, //Does not expose an actual physical subscript name
                PresentationSequence = PresentationSequence(parentDataItem.LineNum()),
                CatalogClass = ItemClass.SI
            };
            retval += itemRow.SetParamsItem(OdbcConnection);
            retval += SetSubScriptHasNoConditions(subscriptCatId);
            return retval;
        }

        /// <summary>
        /// Stores a static value as a shared literal and returns its id, or 0 when the operand has
        /// no static value. The value row is written only when the id is newly created.
        /// </summary>
        private int PutValue(IStaticValueOperandType operand, CatDataType catDataType, 
            int itemLength, short? itemScale, short? itemPrecision,  
            out long  catId)
        {
            int retval = 0;
            string staticValueStr;
            if (operand.GetStaticValue(out staticValueStr)) 
            {
                bool isNewlyCreated;
                catId = GetCatIdOfLiteralValue(staticValueStr, out isNewlyCreated);
                if (isNewlyCreated)
                {
                    // True, false and null operands are noninteractive. For a literal, the literal
                    // check overrides this, so only alphanumeric literals count as noninteractive.
                    bool isNoninteractive = operand is TrueOperandType || operand is FalseOperandType ||
                                            operand is NullOperandType;
                    var literal = operand as LiteralOperandType;
                    if (literal != null)
                    {
                        isNoninteractive = literal.Type == LiteralTypeEnumType.ALPHA;
                    }
                    CatDataType catType;
                    // When the target type is numeric and the value parses, the numeric type is
                    // kept and the string is scaled and built to the item's length and precision.
                    // In every other case the value is stored as alphanumeric. The id comes from
                    // the raw string, so the first creator's type and scaling decide how the
                    // literal is stored.
                    if (CobolImporter.IsNumeric(catDataType))
                    {
                        if (operand.TryParse(out double _))
                        {
                            catType = catDataType;
                            staticValueStr = CobolImporter.ScaleNumericVstring(staticValueStr, itemScale );
                            staticValueStr = CobolImporter.BuildNumericVstring(staticValueStr, catDataType, itemLength,
                                true, itemPrecision); //1 digit to left of decimal place is reserved even if 0 digits to the right
                        }
                        else
                        {
                            catType = CatDataType.TYPE_ANS;
                        }
                    }
                    else
                    {
                        catType = CatDataType.TYPE_ANS;
                    }
                    var visibleString = CobolImporter.ConvertCatValue(staticValueStr);
                    retval += SetParamsValue(catId, (int) catType, isNoninteractive,
                        visibleString, null, null, CharsetId437);
                }
            }
            else
            {
                catId = 0;
            }
            return retval;
        }
        #region set params
        /// <summary>
        /// Copies the tree properties into dataRow without writing anything; the callers write the
        /// row.
        /// </summary>
        private void SetParamsDataItem(DataItemType dataItem, DataItemRow dataRow, long parentFileDefCatId)
        {
            dataRow.SourceLevel = dataItem.Level;
            dataRow.Length = GetItemLength(dataItem);
            if (dataItem.RedefinesSpecified)
            {
                // A level-1 record directly under an FD is not linked to the item it redefines.
                if (!(dataItem.Level == "1" && dataItem.Parent is FDType))
                {
                    dataRow.RedefinedItemId = GetCatId(dataItem.Redefines, "_" + parentFileDefCatId, CatalogTables.DataItem);
                }
            }
            int minOccurrences = 0, maxOccurrences = 0, span = 0;
            // The bounds come from the first sub-entry, and the minimum defaults to the maximum.
            // OCCURS 10 gives 10 and 10, and OCCURS 1 TO 20 gives 1 and 20. A failed TryParse sets
            // the bound to 0, so an unparsable Min gives 0 rather than the maximum.
            if (dataItem.OccursSpecified && dataItem.Occurs.SubInfoSpecified)
            {
                var subInfo = dataItem.Occurs.SubInfo.First();
                if (subInfo.MaxSpecified)
                    Int32.TryParse(subInfo.Max, out maxOccurrences);
                minOccurrences = maxOccurrences;
                if (subInfo.MinSpecified)
                    Int32.TryParse(subInfo.Min, out minOccurrences);
                Int32.TryParse(dataItem.Occurs.Stride, out span);              
            }
            dataRow.MinOccurrences = minOccurrences;
            dataRow.MaxOccurrences = maxOccurrences;
            dataRow.Span = span;
            dataRow.CatType = GetCatType(dataItem);
            // Precision and scale are set only for numeric elementary items. All other items keep
            // the row's defaults.
            if (!(dataItem is GroupDataItemType))
            {
                var numDataItem = dataItem as NumericDataItemType;
                if (numDataItem != null)
                {
                    dataRow.ItemPrecision = GetItemPrecision(numDataItem);
                    dataRow.Scale = GetItemScale(numDataItem);
                }
            }
        }

        /// <summary>
        /// Returns 0 when the length is missing or is not a number.
        /// </summary>
        private int GetItemLength(DataItemType dataItem)
        {
            int len;
            Int32.TryParse(dataItem.Length, out len);
            return len;
        }

        /// <summary>
        /// COMP-1 gives 7 and COMP-2 gives 15. Every other usage gives the item's decimal digit
        /// count.
        /// </summary>
        private short GetItemPrecision(NumericDataItemType numDataItem)
        {
            if (numDataItem.UsageType() == UsageEnumType.COMP_1)
            {
                return 7;
            }
            if (numDataItem.UsageType() == UsageEnumType.COMP_2)
            {
                return 15;
            }
            return (short)numDataItem.DecimalLength();
        }

        /// <summary>
        /// The scale is the negated count of fraction digits, so two digits after the decimal point
        /// give -2.
        /// </summary>
        private static short GetItemScale(NumericDataItemType numDataItem)
        {
            return (short)(-numDataItem.FractionLength());
        }

        /// <summary>
        /// An elementary item keeps the tree's type. A group is TYPE_GRPV when flagged as variable
        /// length. Otherwise it is TYPE_GRP when its minimum and maximum lengths match, and
        /// TYPE_GRPV when they differ.
        /// </summary>
        private CatDataType GetCatType(DataItemType dataItem)
        {
            var type = CurrentAstRep.GetCatDataType(dataItem);
            var groupDataItem = dataItem as GroupDataItemType;
            if (groupDataItem != null)
            {
                if (groupDataItem.VariableLengthSpecified && groupDataItem.VariableLength)
                {
                    type = CatDataType.TYPE_GRPV;
                }
                else
                {
                    long minLength = groupDataItem.MinLength();
                    long maxLength = groupDataItem.MaxLength();
                    type = minLength == maxLength ? CatDataType.TYPE_GRP : CatDataType.TYPE_GRPV;
                }
            }
            return type;
        }
        private int SetParamsFileInst(CobolFileType parentFileDef, long parentFileDefCatId, 
            long? accessNameCatId)
        {
            // ODBC binds '?' markers by position, so the parameters must be added in the column
            // order given; their names play no part.
            var command = new OdbcCommand(
            @"INSERT INTO ""_FILE_INSTANCE""(ID   ,FILE_DEFINITION_ID,ACCESS_NAME_VALUE_ID,EDIT_CURRENCY_SYMBOL   ,EDIT_DECIMAL_POINT_IS_COMMA)" +
            @"VALUES (?,?,?,?,?)", OdbcConnection);
            // The instance id is keyed by the file's CID with no suffix.
            var fileInstanceCatId = GetCatId(parentFileDef.CID, "", CatalogTables.FileInstance);
            command.Parameters.Add("", OdbcType.Int).Value = fileInstanceCatId;
            command.Parameters.Add("", OdbcType.Int).Value = parentFileDefCatId;
            command.Parameters.Add("", OdbcType.Int).Value = accessNameCatId;
            command.Parameters.Add("", OdbcType.Char, 1).Value = CurrentAstRep.CurrencyChar();
            command.Parameters.Add("", OdbcType.Bit).Value = CurrentAstRep.DecimalPointIsComma() ? 1 : 0;
            int retval = command.ExecuteNonQuery();
            Trace.WriteLine(@"TABLE:: _FILE_INSTANCE");
            Trace.WriteLine(@"ID   ,FILE_DEFINITION_ID,ACCESS_NAME_VALUE_ID,EDIT_CURRENCY_SYMBOL   ,EDIT_DECIMAL_POINT_IS_COMMA");
            Trace.WriteLine(fileInstanceCatId + @"|" + parentFileDefCatId + @"|" + accessNameCatId + @"|" + CurrentAstRep.CurrencyChar() + @"|" +
                CurrentAstRep.DecimalPointIsComma());
            return retval;
        }
        private int SetParamsFileKey(IndexedKeyType indexedKeyType,
            bool isPrimeKey, IndexedFileType parendFd, long parentFileDefCatId, out long fileKeyId)
        {
            var command = new OdbcCommand(
            @"INSERT INTO ""_FILE_KEY""(ID,FILE_DEFINITION_ID,NO_OF_KEY_PARTS,IS_IMPORTED,IS_PRIME_KEY,IS_UNIQUE)" +
                                           @"VALUES(?,?,?,?,?,?)", OdbcConnection);
            // The key id comes from the key's own CID if it has one, otherwise from its first
            // component's reference, otherwise from the file's CID. Each is given the file suffix.
            if (indexedKeyType.CIDSpecified)
            {
                fileKeyId = GetCatId(indexedKeyType.CID, "_" + parentFileDefCatId, CatalogTables.FileKey);
            }
            else if (indexedKeyType.ComponentsSpecified && indexedKeyType.Components.Any()) //may be a component reference
            {
                fileKeyId = GetCatId(indexedKeyType.Components[0].CIDRef, "_" + parentFileDefCatId, CatalogTables.FileKey);
            }
            else
            {
                fileKeyId = GetCatId(parendFd.CID, "_" + parentFileDefCatId, CatalogTables.FileKey);
            }
            command.Parameters.Add("", OdbcType.Int).Value = fileKeyId;
            command.Parameters.Add("", OdbcType.Int).Value = parentFileDefCatId;

            // The part count is the number of components, including any that are not data items;
            // a key without components counts 0.
            command.Parameters.Add("", OdbcType.TinyInt).Value = indexedKeyType.Components?.Length ?? 0;
            // IS_IMPORTED is always 1, and IS_UNIQUE is 1 exactly when duplicates are not allowed.
            command.Parameters.Add("", OdbcType.Bit).Value = 1;
            command.Parameters.Add("", OdbcType.Bit).Value = isPrimeKey ? 1 : 0;
            command.Parameters.Add("", OdbcType.Bit).Value = indexedKeyType.DuplicatesAllowed ? 0 : 1;
            int retval = command.ExecuteNonQuery();
            Trace.WriteLine(@"TABLE:: _FILE_KEY");
            Trace.WriteLine(@"ID,FILE_DEFINITION_ID,NO_OF_KEY_PARTS,IS_IMPORTED,IS_PRIME_KEY,IS_UNIQUE");
            Trace.WriteLine(fileKeyId + @"|" + parentFileDefCatId + @"|" + (indexedKeyType.Components?.Length ?? 0) + @"|" + @"TRUE" + @"|" + isPrimeKey + @"|" + !indexedKeyType.DuplicatesAllowed);
            return retval;
        }

        private int SetParamsIndexName(IndexNameType indexName, long parentDataItemCatId, int ordinal)
        {
            var command = new OdbcCommand(
            @"INSERT INTO ""_INDEX_NAME""(ITEM_ID,ORDINAL,COBOL_NAME)" +
                                           @"VALUES(?,?,?)", OdbcConnection);
            // Binding is positional: item id, ordinal, then name.
            command.Parameters.Add( "ITEM_ID", OdbcType.Int).Value = parentDataItemCatId;
            command.Parameters.Add( "ITEM_ID", OdbcType.Int).Value = ordinal;
            // The name is upper-cased for the column but traced in its original case.
            command.Parameters.Add( "ITEM_ID", OdbcType.VarChar, 30).Value = indexName.Name.ToUpperInvariant();
            int retval = command.ExecuteNonQuery();
            Trace.WriteLine(@"TABLE:: _INDEX_NAME");
            Trace.WriteLine(@"ITEM_ID,ORDINAL,COBOL_NAME");
            Trace.WriteLine( parentDataItemCatId + @"|" + ordinal + @"|" + indexName.Name);
            return retval;
        }
        private int SetParamsItemKeyPart(DataOperandType keyDataOp, OccursKeyOrderedEnumType order, int ordinal, long parentDataItemCatId, long parentFileDefCatId)
        {
            var command = new OdbcCommand(
            @"INSERT INTO ""_ITEM_KEY_PART_ITEM""(ITEM_ID,ORDINAL,KEY_PART_ITEM_ID,IS_ASCENDING)" +
                                           @"VALUES(?,?,?,?)", OdbcConnection);
            // When the key does not resolve to a data item no parameters are bound and the insert
            // is skipped.
            if (keyDataOp.FindDefinition() is DataItemType)
            {
                command.Parameters.Add("", OdbcType.Int).Value = parentDataItemCatId;
                command.Parameters.Add("", OdbcType.Int).Value = ordinal;
                // Uses the same key as PutItem, so the part points at the row of the item it
                // names.
                command.Parameters.Add("", OdbcType.Int).Value =  GetCatId(keyDataOp.CIDRef, "_" + parentFileDefCatId, CatalogTables.DataItem);
                if (order == OccursKeyOrderedEnumType.ASCENDING)
                {
                    command.Parameters.Add("", OdbcType.Bit).Value = (int) 1;
                }
                else
                {
                    command.Parameters.Add("", OdbcType.Bit).Value = (int) 0;
                }
            }
            // The trace lines are written even when the insert is skipped.
            int retval = command.Parameters.Count > 0 ? command.ExecuteNonQuery() : 0;
            Trace.WriteLine(@"TABLE:: _ITEM_KEY_PART");
            Trace.WriteLine(@"ITEM_ID,ORDINAL,KEY_PART_ITEM_ID,IS_ASCENDING");
            Trace.WriteLine(parentDataItemCatId + @"|" + ordinal + @"|" + GetCatId(keyDataOp.CIDRef, "_" + parentFileDefCatId, CatalogTables.DataItem) + @"|" + order);
            return retval;
        }
        #endregion set params

        /// <summary>
        /// Releases resources through Dispose(false) when the object is collected without being
        /// disposed.
        /// </summary>
        ~CblAstImporter()
        {
            Dispose(false);
        }
    }
}
