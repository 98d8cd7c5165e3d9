/*
 * Type converter that gives each field of a type a localised description for display. It looks up
 * a resource string keyed by type and field name, and falls back to the plain field name when the
 * lookup fails or returns nothing.
 */
using System;
using System.Text;
using System.Diagnostics;
using System.Reflection;
using QuabeVex.IDE.Util;

namespace QuabeVex.COBOL.BuildTasks
{
   public class LocalisedTypeConverter : EnumTextValueTypeConverter
   {
      public LocalisedTypeConverter( Type t ):
         base( t )
      {
         Trace.TraceInformation( "Instantiating LocalizedTypeConverter" );
      }

      public override string GetFieldDescription( FieldInfo field )
      {
         // The key has the form "TypeName.FieldName", for example "COBOLPlatform.Native".
         string key = Type.Name + "." + field.Name;
         string desc = null;
         try
         {
            desc = SR.GetString( key );
         }
         catch ( Exception e )
         {
            // A lookup error is only traced, and desc stays null so the fallback below applies.
            Trace.TraceError( e.ToString() );
            // Warn that this has gone wacky - but not fatal
         }
         if ( desc == null )
         {
            desc = field.Name;
         }
         return desc;
      }
   }
}
