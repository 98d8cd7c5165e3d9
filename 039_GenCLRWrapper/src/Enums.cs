/*
 * Parameter style, date format and time format choices as enumerations.
 */
using System.Runtime.InteropServices;

namespace GenCLRWrapper
{
  /// <summary>
  /// Hidden from COM callers; each member's number is fixed explicitly.
  /// </summary>
  [ComVisible(false)]
  public enum PARMSTYLE
  {
    GENERAL = 0,
    GENERAL_WITH_NULLS = 1,
    SQL = 2,
  }

  public enum DATEFMT
  {
    ISO,
    JIS,
    EUR,
    USA
  }

  public enum TIMEFMT
  {
    ISO,
    JIS,
    EUR,
    USA
  }

}
