/*
 * Finds a property in a given array by name, ignoring case under the invariant culture, and
 * returns the first match or null when none matches.
 */
using System;
using System.Reflection;

namespace QuabeVex.COBOL.BuildTasks
{
   public class Util
   {
      private PropertyInfo FindProperty( String name, PropertyInfo[] properties )
      {
         foreach( PropertyInfo prop in properties )
         {
            if( prop.Name.Equals( name, StringComparison.InvariantCultureIgnoreCase ) )
            {
               return prop;
            }
         }
         return null;
      }
   }
}
