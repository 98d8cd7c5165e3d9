/*
 * Defines the two COBOL target platforms and a converter giving them localised names.
 */
namespace QuabeVex.COBOL.BuildTasks
{
   public enum COBOLPlatform
   {
      MSIL,
      Native
   }

   public class PlatformConverter : LocalisedTypeConverter
   {
      public PlatformConverter() : base( typeof (COBOLPlatform) )
      {
      }
   }

}
