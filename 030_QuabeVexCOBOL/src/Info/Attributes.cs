/*
 * Declares marker and data-carrying attributes for assemblies, classes and methods.
 * SQLCLRConsoleAttribute is the only one with logic: it maps a small event number onto a base of
 * 82 and rejects larger numbers. Each debug attribute keeps one string or integer in a public
 * field that reflection can read back.
 */
using System;
using System.Reflection;

namespace QuabeVex.COBOL.Info 
{
#pragma warning disable 1591 // ignore undocumented public methods and members
	[AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Class | AttributeTargets.Method)]
	public class CallableAttribute : Attribute { }

	/// <summary>
	/// Derives from CallableAttribute, so a reflection lookup for CallableAttribute that includes
	/// derived types also finds items marked with this one.
	/// </summary>
	[AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Class | AttributeTargets.Method)]
	public class UserCallableAttribute : CallableAttribute { }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class EntryPointAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Assembly)]
    public sealed class AllowNonVerifiableAttribute : System.Attribute
    { }


    [AttributeUsage(AttributeTargets.Assembly)]
    public class AcceptDisplayExternalConsoleAttribute : Attribute
    {
        public AcceptDisplayExternalConsoleAttribute()
        {
        }
        /// <summary>
        /// Stays null unless it is set as a named argument where the attribute is applied.
        /// </summary>
        public string Name
        {
            get;
            set;
        }
    }

    [AttributeUsage(AttributeTargets.Assembly)]
    public class SQLCLRConsoleAttribute : Attribute
    {
        /// <summary>
        /// The ways in which accept and display I/O supports SQL CR.
        /// </summary>
        public enum ConsoleStyle
        {
            Ignore,
            Pipe,
            TraceEvent
        }

        /// <summary>
        /// Pipe is the default style, and the int constructor replaces it with TraceEvent.
        /// </summary>
        private ConsoleStyle style = ConsoleStyle.Pipe;
        private int eventId = 82; // SQL CLR user configurable range "82000000-82009999"

        public SQLCLRConsoleAttribute(ConsoleStyle style)
        {
            this.style = style;
        }

        /// <summary>
        /// Takes an offset of 9 or less and stores 82 plus that offset, so 3 gives a class id of
        /// 85. Anything above 9 throws ArgumentException.
        /// </summary>
        public SQLCLRConsoleAttribute(int eventId)
        {
            this.style = ConsoleStyle.TraceEvent;

            this.eventId = eventId;
            if (this.eventId  <= 9)
            {
                this.eventId = 82+eventId;
            }
            else
            {
                throw new System.ArgumentException(String.Format("SQL Profiler Event Class Id not in user configurable range of 0-9, actual event id given is {0}",eventId));
            }
        }

        public ConsoleStyle Style
        {
            get
            {
                return style;
            }
            set
            {
                style = value;
            }
        }

        /// <summary>
        /// Unlike the constructor, this setter stores the value as given, with no offset added and
        /// no range check.
        /// </summary>
        public int TraceEventClassId
        {
            get
            {
                return eventId;
            }
            set
            {
                eventId = value;
            }
        }

    }

	/// <summary>
	/// No AttributeUsage is given here or on the attributes below, so the .NET defaults apply: any
	/// target, one instance per target, and inherited.
	/// </summary>
	public sealed class DebugProcedureNameAttribute : Attribute
	{
		public string strProcedureName;
		public DebugProcedureNameAttribute(string strProcName)
		{
			strProcedureName = strProcName;
		}
	}

	public sealed class DebugIDYFileAttribute : Attribute
	{
		public string strIDYFile;
		public DebugIDYFileAttribute(string strIDY)
		{
			strIDYFile = strIDY;
		}
	}

	public sealed class UUIDAttribute : Attribute
	{
		public string strUUID;
		public UUIDAttribute(string uuid)
		{
			strUUID = uuid;
		}
	}

	public sealed class DebugNameIDAttribute : Attribute
	{
		public string strID;
		public DebugNameIDAttribute(string str)
		{
			strID = str;
		}
	}

	public sealed class AnonymousMethodAttribute : Attribute
	{
		public int dictId;
		public AnonymousMethodAttribute(int dict)
		{
			dictId = dict;
		}
	}
    
#pragma warning restore 1591
}
