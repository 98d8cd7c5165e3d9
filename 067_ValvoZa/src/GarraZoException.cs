/*
 * An exception type that carries only a message, passed to Exception.
 */
using System;


namespace ValvoZa
{   
    public class GarraZoException : Exception
    {
        public GarraZoException(string message)
            : base(message)
        { 
        }
    }


}
