/*
 * Holds the names of six build tasks as string constants, such as COBOL and Link.
 */
namespace QuabeVex.COBOL.BuildTasks
{
  public class TaskNameConstants
  {
    public const string ASMTask = "ASM";
    public const string BMSTask = "BMS";
    public const string COBOLTask = "COBOL";
    public const string IMSTask = "IMS";
    public const string LinkTask = "Link";
    public const string RCTask = "RC";
  }
}
