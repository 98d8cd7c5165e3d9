/*
 * Holds the attribute values of one catalog data item and writes them into the existing _DATA_ITEM
 * row whose ITEM_ID is the id given to the constructor. Callers fill the values through the public
 * setters; the getters are private, so only this class reads them back. SetParamsDataItem then
 * issues one UPDATE covering every column, and SetControlItem issues a narrower UPDATE of
 * CONTROL_ITEM_ID alone. Each method returns the affected-row count from ExecuteNonQuery and
 * traces the values it sent.
 */
using System;
using System.Data.Odbc;
using System.Diagnostics;


namespace QuabeVex.Relativity.Import
{
  public class DataItemRow : TableRow
  {

    public long RedefinedItemId { private get; set; }
    public int ItemOffset { private get; set; }

    private readonly long _itemId;
    /// <summary>
    /// Never set anywhere, so every full update writes 0 into OFFSET_CONTROL_ITEM_ID; the three
    /// constants further down likewise always write 0 into their columns.
    /// </summary>
    private const int _offsetControlItemId = 0;
    public long SubscriptItemId { private get; set; }
    public int MinOccurrences { private get; set; }
    public int MaxOccurrences { private get; set; }
    public long ControlItemId { private get; set; }
    /// <summary>
    /// Protected so subclasses can reach it; SetParamsDataItem sends this field rather than the
    /// Span property.
    /// </summary>
    protected int _span;
    public int Span
    {
      private get
      {
        return _span;
      }
      set
      {
        _span = value;
      }
    }
    protected CatDataType _catType;
    protected int _length;
    protected int _itemPrecision;
    protected int Alignment { get; set; }
    public bool HasConditions { private get; set; }


    public CatDataType CatType
    {
      private get
      {
        return _catType;
      }
      set
      {
        _catType = value;
      }
    }
    /// <summary>
    /// Virtual, but SetParamsDataItem sends _length directly, so an override reaches the database
    /// only if it still stores into _length.
    /// </summary>
    public virtual int Length
    {
      private get
      {
        return _length;
      }
      set
      {
        _length = value;
      }
    }
    public int ItemPrecision
    {
      private get
      {
        return _itemPrecision;
      }
      set
      {
        _itemPrecision = value;
      }
    }
    public int Scale { private get; set; }
    public long PictureValueId { private get; set; }

    private const int _codesetAlphabetId = 0;
    private const int _nullConditionItemId = 0;
    private const int _nullConditionIsFalse = 0;
    // Source level passed in from the cobol compiler
    public string SourceLevel { private get; set; }


    /// <summary>
    /// catId becomes the WHERE key of both updates; every other value starts at zero, false or
    /// TYPE_GRP unless the caller sets it.
    /// </summary>
    public DataItemRow(long catId) : base()
    {
      _itemId = catId;
      RedefinedItemId = 0;
      ControlItemId= 0;
      ItemOffset= 0;
      SubscriptItemId= 0;
      HasConditions= false;
      MinOccurrences = 0;
      MaxOccurrences= 0;
      Span = 0;
      CatType = CatDataType.TYPE_GRP;
      // Assigns the field directly, so an overriding Length setter in a subclass does not run
      // during construction; the default is 4, not 0.
      _length = 4;   // default value for length
      ItemPrecision = 0;
      Scale=0;
      PictureValueId = 0;
    }

    // update the DATA_ITEM record
    public virtual int SetParamsDataItem(OdbcConnection odbcConnection)
    {
      // ODBC binds the ? markers by position, not by name, so the Parameters.Add calls below must
      // stay in exactly the order of the columns in this statement, with ITEM_ID last.
      OdbcCommand odbcCommandUpdDataItem = new OdbcCommand("UPDATE \"_DATA_ITEM\" SET REDEFINED_ITEM_ID=?,ITEM_OFFSET   =?,OFFSET_CONTROL_ITEM_ID   =?,SUBSCRIPT_ITEM_ID    =?,MIN_OCCURRENCES  =?,MAX_OCCURRENCES  =?,CONTROL_ITEM_ID  =?,SPAN =?,HAS_CONDITIONS=?,TYPE=?,LENGTH=?,ITEM_PRECISION=?,SCALE=?,PICTURE_VALUE_ID=?,CODESET_ALPHABET_ID=?,NULL_CONDITION_ITEM_ID=?,NULL_CONDITION_IS_FALSE=?,SOURCE_LEVEL=? WHERE ITEM_ID=?",odbcConnection);

      odbcCommandUpdDataItem.Parameters.Add("",OdbcType.Int).Value=RedefinedItemId;
      odbcCommandUpdDataItem.Parameters.Add("",OdbcType.Int).Value=ItemOffset;
      odbcCommandUpdDataItem.Parameters.Add("",OdbcType.Int).Value=_offsetControlItemId;
      odbcCommandUpdDataItem.Parameters.Add("",OdbcType.Int).Value=SubscriptItemId;
      odbcCommandUpdDataItem.Parameters.Add("",OdbcType.Int).Value=MinOccurrences;
      odbcCommandUpdDataItem.Parameters.Add("",OdbcType.Int).Value=MaxOccurrences;
      odbcCommandUpdDataItem.Parameters.Add("",OdbcType.Int).Value=ControlItemId;
      odbcCommandUpdDataItem.Parameters.Add("",OdbcType.Int).Value=_span;
      odbcCommandUpdDataItem.Parameters.Add("",OdbcType.Bit).Value= Bool2Bit(HasConditions);
      // Sends the enum's numeric code; for example, TYPE_NSE is written as 16.
      odbcCommandUpdDataItem.Parameters.Add("",OdbcType.Int).Value=(int)CatType; // Enum types case
      odbcCommandUpdDataItem.Parameters.Add("",OdbcType.Int).Value=_length;
      odbcCommandUpdDataItem.Parameters.Add("",OdbcType.Int).Value=_itemPrecision;
      odbcCommandUpdDataItem.Parameters.Add("",OdbcType.Int).Value=Scale;
      odbcCommandUpdDataItem.Parameters.Add("",OdbcType.Int).Value=PictureValueId;
      odbcCommandUpdDataItem.Parameters.Add("",OdbcType.Int).Value=_codesetAlphabetId;
      odbcCommandUpdDataItem.Parameters.Add("",OdbcType.Int).Value=_nullConditionItemId;
      odbcCommandUpdDataItem.Parameters.Add("",OdbcType.Bit).Value=_nullConditionIsFalse;
      odbcCommandUpdDataItem.Parameters.Add("",OdbcType.Int).Value=SourceLevel;
      odbcCommandUpdDataItem.Parameters.Add("",OdbcType.Int).Value=_itemId;
      // Because this is an UPDATE, the count is 0 when no _DATA_ITEM row has this ITEM_ID; nothing
      // is inserted in that case.
      Int32 ret = odbcCommandUpdDataItem.ExecuteNonQuery();

      Trace.WriteLine("TABLE:: _DATA_ITEM");
      Trace.WriteLine("ITEM_ID|SET REDEFINED_ITEM_ID|ITEM_OFFSET|OFFSET_CONTROL_ITEM_ID|SUBSCRIPT_ITEM_ID|MIN_OCCURRENCES|MAX_OCCURRENCES|CONTROL_ITEM_ID|SPAN|HAS_CONDITIONS|TYPE|LENGTH|ITEM_PRECISION|SCALE|PICTURE_VALUE_ID|CODESET_ALPHABET_ID|SOURCE_LEVEL");
      Trace.WriteLine(_itemId+"|"+RedefinedItemId+"|"+ItemOffset+"|"+_offsetControlItemId+"|"+SubscriptItemId+"|"+MinOccurrences+"|"+MaxOccurrences+"|"+ControlItemId+"|"+_span+"|"+HasConditions+"|"+CatType+"|"+_length+"|"+_itemPrecision+"|"+Scale+"|"+PictureValueId+"|"+_codesetAlphabetId+"||"+SourceLevel);

      return ret;
    }

    /// <summary>
    /// Rewrites only CONTROL_ITEM_ID from the current ControlItemId, leaving the other columns as
    /// an earlier full update set them.
    /// </summary>
    internal int SetControlItem(OdbcConnection odbcConnection)
    {
      OdbcCommand odbcCommandUpdDataItem = new OdbcCommand("UPDATE \"_DATA_ITEM\" SET CONTROL_ITEM_ID=? WHERE ITEM_ID=?",odbcConnection);

      odbcCommandUpdDataItem.Parameters.Add("",OdbcType.Int).Value=ControlItemId;
      odbcCommandUpdDataItem.Parameters.Add("",OdbcType.Int).Value=_itemId;
      Int32 ret = odbcCommandUpdDataItem.ExecuteNonQuery();

      Trace.WriteLine("TABLE:: _DATA_ITEM");
      Trace.WriteLine("ITEM_ID | SET CONTROL_ITEM_ID");
      Trace.WriteLine(_itemId+"|"+ControlItemId);

      return ret;
    }
  }
}
