/*
 * Maps a service XML element's name, implementation, programName and exitProgramName attributes
 * onto string properties for XmlSerializer. An absent attribute leaves its property null.
 */
using System;
using System.Xml.Serialization;

namespace QuabeVex.COBOL.BuildTasks
{
  [Serializable()]
  [XmlRoot("service", IsNullable = false)]
  public class IMTKServiceDefinition
  {
    [XmlAttribute("name")]
    public String Name
    {
      get;
      set;
    }

    [XmlAttribute("implementation")]
    public String ServiceType
    {
      get;
      set;
    }

    [XmlAttribute("programName")]
    public String Program
    {
      get;
      set;
    }

    [XmlAttribute("exitProgramName")]
    public String ExitProgram
    {
      get;
      set;
    }
  }
}
