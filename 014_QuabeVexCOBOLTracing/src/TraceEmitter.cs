/*
 * Holds two small records for emitter handling: a property value that keeps either a string or an
 * integer in one object field, with a flag saying which, and a registration entry that pairs an
 * emitter with flags and an assembly name. The typed accessors check that flag and throw a
 * TraceFormatException when the other kind is read.
 */
using System;
using System.Reflection;

namespace QuabeVex.COBOL.Tracing
{
    internal class EmitterProperty
    {
        internal Object Value;
        internal Boolean KnownProperty;
        /// <summary>
        /// Set by whichever constructor ran; it decides which of String and Integer may be read.
        /// </summary>
        internal Boolean IsInteger;

        internal EmitterProperty(string value, Boolean known)
        {
            Value = value;
            KnownProperty = known;
            IsInteger = false;
        }

        internal EmitterProperty(int value, Boolean known)
        {
            Value = value;
            KnownProperty = known;
            IsInteger = true;
        }

        /// <summary>
        /// These overloads mark the property as not known.
        /// </summary>
        internal EmitterProperty(string value)
        {
            Value = value;
            KnownProperty = false;
            IsInteger = false;
        }

        internal EmitterProperty(int value)
        {
            Value = value;
            KnownProperty = false;
            IsInteger = true;
        }

        internal String String
        {
            get
            {
                if (!(IsInteger))
                {
                    return (String)Value;
                }
                else
                {
                    throw new TraceFormatException();
                }
            }
        }

        internal int Integer
        {
            get
            {
                if (IsInteger)
                {
                    return (int)Value;
                }
                else
                {
                    throw new TraceFormatException();
                }
            }
        }
    }

    internal class RegisteredEmitter
    {
        internal string AssemblyName;
        internal IEmitter Emitter;
        internal RegisteredEmitterFlags Flags;

        /// <summary>
        /// Only the emitter is set here; AssemblyName stays null and Flags stays zero.
        /// </summary>
        internal RegisteredEmitter(IEmitter emitter)
        {
            Emitter = emitter;
            return;
        }
    }
}
