/*
 * Abstract base for one imported file definition: subclasses supply the file's layout
 * (organization, delimiter, device, padding, record sizes, currency and decimal settings, name)
 * through abstract members, and callers set optional catalog IDs and the dialect through public
 * setters. SetParamsFileDef writes all of these as one row of _FILE_DEFINITION keyed by the
 * catalog number given to the constructor. SetParamsFileInst writes a _FILE_INSTANCE row that
 * points at a definition ID and carries this row's currency and decimal settings. Both run a
 * parameterized ODBC insert on the caller's open connection, trace the table, columns and values,
 * and return the affected row count.
 */
using System;
using System.Data.Odbc;
using System.Diagnostics;

namespace QuabeVex.Relativity.Import
    {
    
    /// <summary>
    /// Concrete subclasses decide the file-specific values; this class only decides how they are
    /// turned into column values and in what order they are bound.
    /// </summary>
    public abstract class BaseFileDefRow : TableRow
        {
        /// <summary>
        /// Becomes the ID column of the _FILE_DEFINITION row; it is fixed at construction, so one
        /// instance describes exactly one definition row.
        /// </summary>
        private readonly Int64 _itemId;

        /// <summary>
        /// Both constants are written as 0 to every definition row this class inserts.
        /// </summary>
        private const Int32 _toolSetState =	 0;
        private const Int32 _dialectFlags = 0;

        /// <summary>
        /// These catalog IDs have public setters but private getters, so they are only read back
        /// here when the insert is built; any left unset are bound as null.
        /// </summary>
        public Int64? AccessNameCatId { private get; set; }
        public Int64? RecordSizeCatId { private get; set; }
        public Int64? SourceCharsetId { private get; set; }
        public Int64? NativeCharsetId { private get; set; }
        public Int64? CodeSetId { private get; set; }
        public Int64? KeyCollatingCodeSetId { private get; set; }
        public Int64? ProgramCollatingCodeSetId { private get; set; }
        public Int64? RelFileKeyCatId { private get; set; }
        public Int64? NumberOfKeys { private get; set; }
        public Int64? NumberOfKeyParts { private get; set; }
        /// <summary>
        /// Cast to Int32 at bind time, so its enum values must fit the TinyInt DIALECT column.
        /// </summary>
        public DialectCode Dialect { get; set; }


        /// <summary>
        /// Abstract members are called again when the trace line is built, so an implementation
        /// should return the same value on each call for the trace to match the insert.
        /// </summary>
        protected abstract FileOrg Organization { get; }
        public abstract Char CurrencyChar { get; set; }
        protected abstract Boolean DecimalPointIsComma { get; }
        protected abstract String FileName { get; }

        protected abstract RecDelim RecordDelimiter();
        protected abstract Boolean IsaPrintFile();
        protected abstract DeviceType DeviceType();
        protected abstract Char PaddingCharacter { get; }
        protected abstract Boolean HasPaddingCharacter();
        public abstract Boolean IsFixedLength();
        protected abstract Int64 MinRecordSize { get; }
        protected abstract Int64 MaxRecordSize { get; }

        /// <summary>
        /// Always true, so every definition row is written with IS_IMPORTED set.
        /// </summary>
        private static Boolean IsImported	  => true;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="fileDefCatId">Catalog # for the File Definition </param>
        protected BaseFileDefRow(Int64 fileDefCatId)
            {
            _itemId = fileDefCatId;
            }

        /// <summary>
        /// Must be called with an open connection; it returns ExecuteNonQuery's affected row count,
        /// normally 1 for this single-row insert, and lets any ODBC error propagate.
        /// </summary>
        public Int32 SetParamsFileDef(OdbcConnection odbcConnection)
            {
            OdbcCommand command;
            Int32 ret;

            // ODBC binds '?' markers by position, not by name, so the 31 parameters added below
            // must stay in exactly the order of this column list; inserting or moving a column
            // means moving its Add call too.
            command = new OdbcCommand("INSERT INTO " +
                                      "\"_FILE_DEFINITION\"" +
                                      "(" +
                                      "ID," +
                                      "TOOL_SET_STATE," +
                                      "FILE_ORGANIZATION," +
                                      "RECORD_DELIMITER," +
                                      "DEVICE_TYPE," +
                                      "PADDING_CHARACTER," +
                                      "HAS_PADDING_CHARACTER," +
                                      "MIN_RECORD_SIZE," +
                                      "MAX_RECORD_SIZE," +
                                      "MIN_BLOCK_SIZE," +
                                      "MAX_BLOCK_SIZE," +
                                      "CODESET_ALPHABET_ID," +
                                      "KEY_COLLATING_ALPHABET_ID," +
                                      "PROGRAM_COLLATING_ALPHABET_ID," +
                                      "RECORD_SIZE_ITEM_ID," +
                                      "RELATIVE_KEY_ITEM_ID," +
                                      "NO_OF_KEYS," +
                                      "NO_OF_KEY_PARTS," +
                                      "EDIT_CURRENCY_SYMBOL," +
                                      "EDIT_DECIMAL_POINT_IS_COMMA," +
                                      "IS_BLOCK_SIZE_IN_RECS," +
                                      "IS_FIXED_LENGTH," +
                                      "IS_PRINT_FILE," +
                                      "IS_IMPORTED," +
                                      "COMMENT_VALUE_ID," +
                                      "ACCESS_NAME_VALUE_ID," +
                                      "COBOL_FILE_NAME," +
                                      "DIALECT," +
                                      "DIALECT_FLAGS," +
                                      "SOURCE_CHARSET_ID," +
                                      "NATIVE_CHARSET_ID" +
                                      ")" +
                                      "VALUES" +
                                      "(" +
                                      "?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?" +
                                      ")", odbcConnection);

            // Parameter names are empty because positional binding ignores them.
            command.Parameters.Add("", OdbcType.Int).Value = _itemId;
            command.Parameters.Add("", OdbcType.Int).Value = _toolSetState;
            // The enum's underlying value is cast to a character so it fits the one-character
            // FILE_ORGANIZATION column; the delimiter below is handled the same way.
            command.Parameters.Add("", OdbcType.Char, 1).Value = (Char) Organization;
            command.Parameters.Add("", OdbcType.Char, 1).Value = (Char) RecordDelimiter();
            // The device type enum is stored as its integer value in a TinyInt column.
            command.Parameters.Add("", OdbcType.TinyInt, 1).Value = (Int32) DeviceType();
            command.Parameters.Add("", OdbcType.Char, 1).Value = PaddingCharacter;
            command.Parameters.Add("", OdbcType.Bit).Value = Bool2Bit(HasPaddingCharacter());
            command.Parameters.Add("", OdbcType.Int).Value = MinRecordSize;
            command.Parameters.Add("", OdbcType.Int).Value = MaxRecordSize;
            // MIN_BLOCK_SIZE and MAX_BLOCK_SIZE are always written as 0.
            command.Parameters.Add("", OdbcType.Int).Value = 0;
            command.Parameters.Add("", OdbcType.Int).Value = 0;
            command.Parameters.Add("", OdbcType.Int).Value = CodeSetId;
            command.Parameters.Add("", OdbcType.Int).Value = KeyCollatingCodeSetId;
            command.Parameters.Add("", OdbcType.Int).Value = ProgramCollatingCodeSetId;
            command.Parameters.Add("", OdbcType.Int).Value = RecordSizeCatId;
            command.Parameters.Add("", OdbcType.Int).Value = RelFileKeyCatId;
            // Key counts come from Int64? properties but go into TinyInt columns, so values above
            // the column's range will make the insert fail.
            command.Parameters.Add("", OdbcType.TinyInt).Value = NumberOfKeys;
            command.Parameters.Add("", OdbcType.TinyInt).Value = NumberOfKeyParts;
            command.Parameters.Add("", OdbcType.Char, 1).Value = CurrencyChar;
            command.Parameters.Add("", OdbcType.Bit).Value = Bool2Bit(DecimalPointIsComma);
            // IS_BLOCK_SIZE_IN_RECS is a constant 0, matching the zero block sizes above.
            command.Parameters.Add("", OdbcType.Bit).Value = 0;
            command.Parameters.Add("", OdbcType.Bit).Value = Bool2Bit(IsFixedLength());
            command.Parameters.Add("", OdbcType.Bit).Value = Bool2Bit(IsaPrintFile());
            command.Parameters.Add("", OdbcType.Bit).Value = Bool2Bit(IsImported);
            // COMMENT_VALUE_ID is always bound as null, so no comment is linked to the definition.
            command.Parameters.Add("", OdbcType.Int).Value = null;
            command.Parameters.Add("", OdbcType.Int).Value = AccessNameCatId;
            // The name is bound as a 30-character CHAR parameter.
            command.Parameters.Add("", OdbcType.Char, 30).Value = FileName;
            // The dialect and the constant dialect flags share the TinyInt type.
            command.Parameters.Add("", OdbcType.TinyInt, 3).Value = (Int32) Dialect;
            command.Parameters.Add("", OdbcType.TinyInt, 3).Value = _dialectFlags;
            command.Parameters.Add("", OdbcType.Int).Value = SourceCharsetId;
            command.Parameters.Add("", OdbcType.Int).Value = NativeCharsetId;
            // The insert runs before any tracing, so the trace lines below are only written when
            // it succeeds.
            ret = command.ExecuteNonQuery();

            // Trace output uses a table heading, the column list, then a pipe-separated value
            // line.
            Trace.WriteLine("TABLE:: _FILE_DEFINITION");
            Trace.WriteLine("ID,TOOL_SET_STATE,FILE_ORGANIZATION,RECORD_DELIMITER,DEVICE_TYPE,PADDING_CHARACTER,HAS_PADDING_CHARACTER,MIN_RECORD_SIZE,MAX_RECORD_SIZE,MIN_BLOCK_SIZE,MAX_BLOCK_SIZE,CODESET_ALPHABET_ID,KEY_COLLATING_ALPHABET_ID,PROGRAM_COLLATING_ALPHABET_ID,RECORD_SIZE_ITEM_ID,RELATIVE_KEY_ITEM_ID,NO_OF_KEYS,NO_OF_KEY_PARTS,EDIT_CURRENCY_SYMBOL,EDIT_DECIMAL_POINT_IS_COMMA,IS_BLOCK_SIZE_IN_RECS,IS_FIXED_LENGTH,IS_PRINT_FILE,IS_IMPORTED,COMMENT_VALUE_ID,ACCESS_NAME_VALUE_ID,COBOL_FILE_NAME,DIALECT,DIALECT_FLAGS,SOURCE_CHARSET_ID,NATIVE_CHARSET_ID");
            // Booleans and enums are written with their ToString forms here rather than the bit
            // and character values that were bound.
            Trace.WriteLine(
                (_itemId + "|" + _toolSetState + "|" +
                 Organization + "|" +
                 RecordDelimiter() + "|" + DeviceType() + "|" +
                 PaddingCharacter + "|" + HasPaddingCharacter() + "|" +
                 MinRecordSize + "|" + MaxRecordSize + "|" +
                 "0" + "|" + "0" + "|" +
                 "0" + "|" + "0" + "|" +
                 "0" + "|" + RecordSizeCatId + "|" +
                 RelFileKeyCatId + "|" +
                 NumberOfKeys + "|" + NumberOfKeyParts + "|" +
                 CurrencyChar + "|" + DecimalPointIsComma + "|" +
                 "0" + "|" + // block size recs
                 IsFixedLength() +
                 "|" + "0" + "|" + IsImported + "| null |" +
                 AccessNameCatId + "|" + FileName + "|" + Dialect + "|" + "0" + "|" + "0" + "|" + "0"));

            return ret;
            }

        /// <summary>
        /// Unlike SetParamsFileDef, the IDs come from the caller, so the instance may point at any
        /// definition ID, not only the one passed to this object's constructor.
        /// </summary>
        internal int SetParamsFileInst(OdbcConnection odbcConnection, Int64 fileKeyId, Int64 fileDefCatId,
            Int64? accessNameCatId)
            {
            OdbcCommand command;
            Int32 ret;

            // Five positional markers bound in column order; the padded column names carry extra
            // spaces inside the SQL text.
            command = new OdbcCommand("INSERT INTO " +
                                      "\"_FILE_INSTANCE\"" +
                                      "(" +
                                      "ID   ," +
                                      "FILE_DEFINITION_ID," +
                                      "ACCESS_NAME_VALUE_ID," +
                                      "EDIT_CURRENCY_SYMBOL   ," +
                                      "EDIT_DECIMAL_POINT_IS_COMMA" +
                                      ")" +
                                      "VALUES " +
                                      "(?,?,?,?,?)", odbcConnection);

            // fileKeyId becomes the instance's own ID and fileDefCatId its FILE_DEFINITION_ID.
            command.Parameters.Add("", OdbcType.Int).Value = fileKeyId;
            command.Parameters.Add("", OdbcType.Int).Value = fileDefCatId;
            // A null accessNameCatId is bound as a null value.
            command.Parameters.Add("", OdbcType.Int).Value = accessNameCatId;
            command.Parameters.Add("", OdbcType.Char, 1).Value = CurrencyChar;
            // Converted inline to 1 or 0 here instead of through Bool2Bit as in SetParamsFileDef.
            command.Parameters.Add("", OdbcType.Bit).Value = DecimalPointIsComma ? 1 : 0;
            // Returns the affected row count; ODBC errors propagate to the caller.
            ret = command.ExecuteNonQuery();

            Trace.WriteLine("TABLE:: _FILE_INSTANCE");
            Trace.WriteLine("ID   ,FILE_DEFINITION_ID,ACCESS_NAME_VALUE_ID,EDIT_CURRENCY_SYMBOL   ,EDIT_DECIMAL_POINT_IS_COMMA");
            // Logged after the insert, so a traced line means the row was written.
            Trace.WriteLine(fileKeyId + "|" + fileDefCatId + "|" + accessNameCatId + "|" + CurrencyChar + "|" + DecimalPointIsComma);

            return ret;
            }
        }
    }
