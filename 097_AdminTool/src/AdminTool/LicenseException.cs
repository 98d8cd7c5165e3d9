/*
 * Exception type that the licensing commands throw and catch by type; its three constructors pass
 * straight to Exception.
 */
using System;

namespace AdminTool
{
    class LicenseException : Exception
    {
        public LicenseException( ) 
            : base( )
        {
        }

        public LicenseException( string message ) 
            : base( message )
        {
        }

        public LicenseException( string reason, Exception inner ) 
            : base( reason, inner )
        {
        }
    }
}
