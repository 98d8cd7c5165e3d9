/*
 * An XML-serializable record, written as an "Item" element, that links an item spec (stored as an
 * attribute) to an updated output path (stored as a child element).
 */
using System;
using System.Xml.Serialization;

namespace QuabeVex.COBOL.BuildTasks
{
  [XmlTypeAttribute("Item")]
  public class UpdatedOutputsInfo : IComparable<UpdatedOutputsInfo>
  {
    #region
    public UpdatedOutputsInfo() { }
    public UpdatedOutputsInfo(string itemspec) { ItemSpec = itemspec; }
    #endregion

    /// <summary>
    /// Returns 0 when the ItemSpecs match ignoring case, and 1 otherwise; UpdatedOutput is not
    /// compared.
    /// </summary>
    int IComparable<UpdatedOutputsInfo>.CompareTo(UpdatedOutputsInfo other)
    {
      if (String.Equals(this.ItemSpec, other.ItemSpec, StringComparison.InvariantCultureIgnoreCase) == false)
        return 1;
      return 0;
    }

    [XmlAttribute("ItemSpec")]
    public string ItemSpec { get; set; }
    [XmlElement("UpdatedOutput")]
    public string UpdatedOutput { get; set; }
  }
}
