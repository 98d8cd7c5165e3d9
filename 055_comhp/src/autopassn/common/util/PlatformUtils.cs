using System;

namespace com.hp.autopassn.common.util
{
	/// <summary>
	/// Static snapshot of the current OS and user, taken once when the type is first used; later
	/// environment changes are not seen.
	/// </summary>
	public class PlatformUtils
	{
		private static bool IS_HPUX;
		private static bool IS_WINDOWS;
		private static bool IS_LINUX;
		private static bool IS_SOLARIS;
		private static bool IS_MAC;
		private static bool IS_AIX;
		private static bool IS_OTHER;
		
		private static string OS_NAME;
		private static string OS_VERSION;
		private static string USER_HOME;
		private static string USER_DOMAIN;
		private static string USER_NAME;
		
		/// <summary>
		/// All flags come from substring matches on the lower-cased OS environment variable, so
		/// more than one flag can be true at once, and Other is true only when none match.
		/// </summary>
		static PlatformUtils()
		{
			// GetEnvironmentVariable returns null when OS is unset; an empty name is used then, so
			// only Other is true.
			OS_NAME = (System.Environment.GetEnvironmentVariable("OS") ?? "").ToLower();
			OS_VERSION = System.Environment.OSVersion.ToString();
			USER_HOME = System.Environment.GetEnvironmentVariable("userprofile");
			USER_NAME = System.Environment.UserName;
			USER_DOMAIN = System.Environment.GetEnvironmentVariable("USERDOMAIN");
			IS_WINDOWS = (OS_NAME.IndexOf("windows") == - 1)?false:true;
			IS_LINUX = (OS_NAME.IndexOf("linux") == - 1)?false:true;
			IS_SOLARIS = (OS_NAME.IndexOf("solaris") == - 1 && OS_NAME.IndexOf("sunos") == - 1)?false:true;
			// "mac" is a plain substring test, so any OS value containing those letters sets Mac.
			IS_MAC = (OS_NAME.IndexOf("mac") == - 1)?false:true;
			IS_HPUX = (OS_NAME.IndexOf("hp-ux") == - 1)?false:true;
			IS_AIX = (OS_NAME.IndexOf("aix") == - 1)?false:true;
			// Other is derived from the six flags above, so it must be computed after them.
			IS_OTHER = !IS_WINDOWS && !IS_LINUX && !IS_SOLARIS && !IS_MAC && !IS_HPUX && !IS_AIX;
		}
		/// <summary> Is this HP-UX?
		/// 
		/// </summary>
		/// <value> True if this platform is HP-UX
		/// 
		/// </value>
		public static bool Hpux
		{
			get
			{
				return IS_HPUX;
			}
			
		}
		/// <summary> Is this Windows?
		/// 
		/// </summary>
		/// <value> True if this platform is Windows
		/// 
		/// </value>
		public static bool Windows
		{
			get
			{
				return IS_WINDOWS;
			}
			
		}
		/// <summary> Is this Linux?
		/// 
		/// </summary>
		/// <value> True if this platform is Linux
		/// 
		/// </value>
		public static bool Linux
		{
			get
			{
				return IS_LINUX;
			}
			
		}
		/// <summary> Is this Solaris?
		/// 
		/// </summary>
		/// <value> True if this platform is Solaris
		/// 
		/// </value>
		public static bool Solaris
		{
			get
			{
				return IS_SOLARIS;
			}
			
		}
		/// <summary> Is this Mac?
		/// 
		/// </summary>
		/// <value> True if this platform is Mac
		/// 
		/// </value>
		public static bool Mac
		{
			get
			{
				return IS_MAC;
			}
			
		}
		/// <summary> Is this AIX?
		/// 
		/// </summary>
		/// <value> True if this platform is AIX
		/// 
		/// </value>
		public static bool AIX
		{
			get
			{
				return IS_AIX;
			}
			
		}
		/// <summary> Is this OTHER?
		/// 
		/// </summary>
		/// <value> True if this platform is some other, unknown OS
		/// 
		/// </value>
		public static bool Other
		{
			get
			{
				return IS_OTHER;
			}
			
		}
		/// <summary> Platform Name
		/// 
		/// </summary>
		public static string PlatformName
		{
			get
			{
				return OS_NAME;
			}
			
		}
		
		/// <summary> OS Version
		/// 
		/// </summary>
		public static string OSVersion
		{
			get
			{
				return OS_VERSION;
			}
			
		}
		
		/// <summary> user home
		/// 
		/// </summary>
		public static string UserHome
		{
			get
			{
				return USER_HOME;
			}
			
		}

        /// <summary> User Name
		/// 
		/// </summary>
		public static string UserName
		{
			get
			{
				return USER_NAME;
			}
			
		}
		
		/// <summary> User Domain
		/// 
		/// </summary>
		public static string UserDomain
		{
			get
			{
				return USER_DOMAIN;
			}
			
		}
	}
}
