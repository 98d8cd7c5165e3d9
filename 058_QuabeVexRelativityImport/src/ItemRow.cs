/*
 * Inserts one new row into the _ITEM catalog table for a named item. The constructor fixes its id,
 * name, parent file definition and parent item, and the settable properties supply class,
 * subscript count, presentation sequence and import flag. The remaining columns are filled from
 * properties that always return null or 0.
 */
using System;
using System.Data.Odbc;
using System.Diagnostics;


namespace QuabeVex.Relativity.Import
{
  public class ItemRow : TableRow
  {
    public ItemClass CatalogClass { get; set; }
    /// <summary>
    /// Fixed values: the default domain and comment value are always null, and the transform
    /// function and tool-set state are always 0.
    /// </summary>
    internal int? DefaultDomainId { get { return null; } }
    public int SubscriptCount { get; set; }
    internal int TransformFunction { get { return 0; } }
    public int PresentationSequence { get; set; }
    public bool IsImported { get; set; }
    private int IsImportedAsBit() { if (IsImported) { return 1; } else { return 0; }}
    internal int? CommentValueId { get { return null; } }
    internal int ToolSetState { get { return 0; } }

    private readonly string _name;
    private readonly long _catId;
    private readonly long _fileDefCatId;
    private readonly long _parentItemCatId;


    /// <summary>
    /// IsImported starts true, so the row is marked imported unless the caller clears it.
    /// </summary>
    public ItemRow(string name,long catId,long fileDefCatId,long parentItemCatId)
    {
      _name =  name;
      _catId = catId;
      _fileDefCatId = fileDefCatId;
      _parentItemCatId = parentItemCatId;

      SubscriptCount = 0;
      IsImported = true;
    }

    public int SetParamsItem(OdbcConnection odbcConnection)
    {
      // Parameters bind positionally to the ? markers, so their order must follow the column list,
      // ending with COBOL_NAME.
      OdbcCommand odbcCommandInsItem = new OdbcCommand("INSERT INTO \"_ITEM\"(ID,CLASS,PARENT_FILE_DEFINITION_ID,PARENT_ITEM_ID,DEFAULT_DOMAIN_ID,SUBSCRIPT_COUNT,TRANSFORM_FUNCTION,PRESENTATION_SEQUENCE,IS_IMPORTED,COMMENT_VALUE_ID,TOOL_SET_STATE,COBOL_NAME)VALUES(?,?,?,?,?,?,?,?,?,?,?,?)",odbcConnection);
      
      odbcCommandInsItem.Parameters.Add("",OdbcType.Int).Value=_catId;
      // The CLASS column receives only the first letter of the enum name; for example, GI is
      // written as 'G' and WI as 'W'.
      odbcCommandInsItem.Parameters.Add("",OdbcType.Char,1).Value=CatalogClass.ToString()[0]; // Enum type
      odbcCommandInsItem.Parameters.Add("",OdbcType.Int).Value=_fileDefCatId;
      odbcCommandInsItem.Parameters.Add("",OdbcType.Int).Value=_parentItemCatId;
      odbcCommandInsItem.Parameters.Add("",OdbcType.Int).Value=DefaultDomainId;
      // Sent as TinyInt, so the column expects a small count.
      odbcCommandInsItem.Parameters.Add("",OdbcType.TinyInt).Value=SubscriptCount;
      odbcCommandInsItem.Parameters.Add("",OdbcType.Int).Value=TransformFunction;
      odbcCommandInsItem.Parameters.Add("",OdbcType.Int).Value=PresentationSequence;
      odbcCommandInsItem.Parameters.Add("",OdbcType.Bit).Value=IsImportedAsBit();
      odbcCommandInsItem.Parameters.Add("",OdbcType.Int).Value=CommentValueId;
      odbcCommandInsItem.Parameters.Add("",OdbcType.Int).Value=ToolSetState;
      // Bound with size 30 for the COBOL_NAME column.
      odbcCommandInsItem.Parameters.Add("",OdbcType.VarChar,30).Value=_name;

      Int32 ret = odbcCommandInsItem.ExecuteNonQuery();

      Trace.WriteLine("TABLE:: _ITEM");
      Trace.WriteLine("ID|CLASS|PARENT_FILE_DEFINITION_ID|PARENT_ITEM_ID|DEFAULT_DOMAIN_ID|SUBSCRIPT_COUNT|TRANSFORM_FUNCTION|PRESENTATION_SEQUENCE|IS_IMPORTED|COMMENT_VALUE_ID|TOOL_SET_STATE|COBOL_NAME");
      Trace.WriteLine(_catId+"|"+CatalogClass+"|"+_fileDefCatId+"|"+_parentItemCatId+"|"+DefaultDomainId+"|"+SubscriptCount+"|"+TransformFunction+"|"+PresentationSequence+"|"+IsImportedAsBit()+"|"+CommentValueId+"|"+ToolSetState+"|"+_name);

      return ret;
    }
  }

}
