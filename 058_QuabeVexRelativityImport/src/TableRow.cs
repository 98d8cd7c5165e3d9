/*
 * Base class for row writers, sharing the Bool2Bit helper.
 */
using System.Data.Odbc;


namespace QuabeVex.Relativity.Import
{
  public class TableRow
  {
    internal static int Bool2Bit(bool b) { if (b) { return 1; } else { return 0; }}

    public TableRow()
    {
    }
  }
}
