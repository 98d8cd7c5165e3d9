/*
 * Turns a numeric licensing error code into display text, optionally filled in with arguments.
 * GetMessage first tries a localized string from the ASLMF resource set in an assembly loaded
 * through RuntimePlatform.LoadFromGAC. Any exception during that lookup drops it to the built-in
 * aslmf_msgs table, and a code outside the table yields a generic not-found string. The chosen
 * text then has its {0}..{2} placeholders filled from up to three arguments. ASLMException's
 * numeric constructor calls GetMessage to build its Message.
 */
using System;
using System.Reflection;
using System.Resources;

namespace QuabeVex.COBOL.Runtime.Common {

	internal class LMFError {

		/// <summary>
		/// Each code is both the index into aslmf_msgs and the number in the resource name, so
		/// ERR_NO_LICENSE (27) reads entry 27 or resource Message0027; changing a value changes
		/// which text is shown.
		/// </summary>
		internal const int ERR_NO_DATABASE            = 1;
		internal const int ERR_ACCESS_DATABASE        = 3;
		internal const int ERR_NO_LICENSE             = 27;
		internal const int ERR_SEMAPHORE_FAILURE      = 44;
		internal const int ERR_NO_LICENSE_DETECTED    = 53;
		internal const int ERR_NO_LICENSE_LOCATION    = 63;
		internal const int ERR_NO_WRITE_LOG			  = 65;

		/// <summary>
		/// Fallback texts are indexed directly by code: entry 0 is blank so that position equals
		/// code, and the blank entries keep unused codes in place. Removing or reordering an entry
		/// shifts every later message, and the table's length is the upper bound GetMessage
		/// accepts.
		/// </summary>
		static readonly String[] aslmf_msgs =
		{
			"",
			/* 1 */     "The license database for QuabeVex Server does not exist and is\nrequired to run your application.\nIf you received a license with your application, install it using AppTrack.\nOtherwise contact your application supplier.",
			/* 2 */     "ASLM: No license database header",
			/* 3 */     "The license database for QuabeVex Server cannot be opened and\nyour application requires access to it. Check the read/write properties of the\ndatabase, mfasdb. If it is read-only, change it to be writable.\nOtherwise, delete the database and reinstall the license keys.",
			/* 4 */     "The license database for QuabeVex Server has been moved from\nits original location or removed and recreated. Delete the database, which is\nmfasdb, and reinstall the license keys.",
			/* 5 */     "A checksum has failed in the license database for QuabeVex\nServer. To recover, delete the database, which is mfasdb, and\nreinstall the license keys.",
            /* 6 */		"",
            /* 7 */		"",
            /* 8 */		"",
            /* 9 */		"",
			/* 10 */    "ASLM: Unable to create pvc shm",
			/* 11 */    "ASLM: shm index full",
			/* 12 */    "ASLM: shm index header checksum fail",
			/* 13 */    "ASLM: shm index record checksum fail",
			/* 14 */    "ASLM: sysfile open fail",
			/* 15 */    "ASLM: Bad sysfile",
			/* 16 */    "ASLM: This boot time already recorded",
			/* 17 */    "shm (index) missing\nA shared memory area used by Apptrack licensing has been corrupted or deleted,\nand your system will need to be rebooted before this application can run.",
			/* 18 */    "ASLM: You need to rerun as root",
			/* 19 */    "ASLM: Can't create index shm",
			/* 20 */    "ASLM: shm index attach fail",
			/* 21 */    "ASLM: shm open fail",
			/* 22 */    "ASLM: shm attach fail",
			/* 23 */    "ASLM: shm (pvc) attach fail\nA shared memory area used by Apptrack licensing has been corrupted or deleted,\nand your system will need to be rebooted before this application can run.",
			/* 24 */    "ASLM: shm (pvc) content fail\nA shared memory area used by Apptrack licensing has been corrupted or deleted,\nand your system will need to be rebooted before this application can run.",
			/* 25 */    "ASLM: shm control fail",
			/* 26 */    "No CGI Application Server License available: {0:D} installed {1:D} in use",
			/* 27 */    "No license is installed for QuabeVex Server. Either install a\nlicense key using AppTrack or contact your system administrator\nor your application supplier.",
			/* 28 */    "All QuabeVex Server Licenses are in use\nYou are attempting to use more QuabeVex Server licenses than are\ninstalled on your system. Contact your system administrator or your\napplication supplier. You may continue for a temporary period while\nresolving the situation.\nPlease wait...",
            /* 29 */	"",
            /* 30 */	"",
            /* 31 */	"",
            /* 32 */	"",
            /* 33 */	"",
			/* 34 */    "ASLM: Environment variable COBDIR not set, or inadequate permissions",
			/* 35 */    "ASLM: cwd not detectable",
			/* 36 */    "ASLM: Security failure checking ASSIG file",
            /* 37 */	"",
            /* 38 */	"",
            /* 39 */	"",
            /* 40 */	"",
            /* 41 */	"",
            /* 42 */	"",
			/* 43 */    "ASLM: COBOL execution would cause infinite loop",
			/* 44 */    "ASLM: Semaphore failure.\nIt is probable that licensing home location is not corrrectly set up.\nIf using ASLMFNET check that it is set to a valid path, otherwise check\nthat the location in the registry is valid (run aslmpclocate) and that\nthe location exists and has appropriate access permissions.",
			/* 45 */    "No .Net license key was detected for QuabeVex Server. Either install a\nlicense key using AppTrack or contact your application supplier.",
			/* 46 */    "{0:D} system and {1:D} user license installed {2:D} in use",
			/* 47 */    "ASLM: Errno {0:D}",
			/* 48 */    "ASLM: A shared memory area used by Apptrack licensing has been corrupted or\ndeleted, and your system will need to be rebooted before this application can\nrun.",
            /* 49 */	"",
            /* 50 */	"",
			/* 51 */    "Your developer license for QuabeVex Server has lapsed.\nTo reactivate this license, use AppTrack to uninstall it and then reinstall it.",
            /* 52 */	"",
			/* 53 */    "No license is installed for QuabeVex Server. Either install a\nlicense key using AppTrack or contact your system administrator\nor your application supplier.",
            /* 54 */	"",
            /* 55 */	"",
			/* 56 */    "Net Express Application Server will require a license key from\n2nd December 2002. If you do not install a key by this date, your\napplication will cease to run.\nRun Apptrack to suppress this message for now, but redisplay the\nmessage as 2nd December approaches.",
            /* 57 */	"",
            /* 58 */	"",
            /* 59 */    "",
			/* 60 */    "{0:D} Day Warning\nNet Express Application Server will require a license key from\n2nd December 2002. If you do not install a key by this date, your\napplication will cease to run.\nRun Apptrack to suppress this message for now, but redisplay the\nmessage as 2nd December approaches. ",
			/* 61 */    "Urgent - {0:D} Day Warning\nNet Express Application Server will require a license key from\n2nd December 2002. If you do not install a key by this date, your\napplication will cease to run.\nRun Apptrack to suppress this message for now, but redisplay the\nmessage as 2nd December approaches.",
			/* 62 */    "ATTENTION  - {0:D} day Warning\nNet Express Application Server will require a license key from\n2nd December 2002. If you do not install a key by this date, your\napplication will cease to run.\nRun Apptrack to suppress this message for now, but redisplay the\nmessage as 2nd December approaches.",
			/* 63 */    "ASLM: Unable to find license home location. If using ASLMFNET check that\nit is set to a valid path, otherwise check that the location in the\nregistry is valid (run aslmpclocate) and that the location exists and\nhas appropriate access permissions.",
			/* 64 */    "ASLM: Unable to open/create activelog file. Check permissions in license directory",
			/* 65 */    "ASLM: Unable to write to activelog file. Check permissions in license directory",
			/* 66 */    "ASLM: Error checking activelog file. errno = {0:D}\n",
			/* 67 */    "QuabeVex License Manager service is not running.",
			/* 68 */    "All QuabeVex Server licenses are in use.\nYou are attempting to use more QuabeVex Server licenses than are\ninstalled on your system. Contact your system administrator or your\napplication supplier.",
			/* 69 */    "ASLM: Insufficient permissions to access QuabeVex Server license datatbase",
			/* 70 */	"No .Net license key was detected for QuabeVex Server. Either install\na license key using AppTrack or contact your application supplier.",
			/* 71 */	""
		};

		/// <summary>
		/// Args may be null or empty, in which case the text comes back unformatted. The catch
		/// covers the whole resource path, so a failure to load the assembly, find the resource set
		/// or read the string leads to the table fallback rather than an exception reaching the
		/// caller.
		/// </summary>
		internal static string GetMessage(int message, object[] args)
		{
			string raw;
			string txt  = null;
			try
			{
				Assembly a  = RuntimePlatform.LoadFromGAC("QuabeVex.COBOL.Messages");
				// The resource set is looked up by the base name "ASLMF" in that assembly, and
				// GetString picks the string for the current UI culture.
				ResourceManager rm = new ResourceManager("ASLMF", a);

				// Resource keys are zero-padded to four digits, so code 44 becomes "Message0044"
				// and code 1 becomes "Message0001".
				string mess = "Message" + message.ToString("D4");
                raw = rm.GetString(mess);
			}
			catch(Exception)
			{
				// Guards the array index so that a bad code falls through to text instead of
				// throwing. With 72 entries, codes 0 to 71 are read from the table, while 72 gives
				// "Message 72 not found" and -1 gives "Message -1 not found".
				if(message >= 0 && message < aslmf_msgs.Length)
				{
					raw = aslmf_msgs[message];
				}
				else
				{
					//Message not found. This shouldn't happen, but we should probably return something here, as returning null is not very friendly.
					raw = string.Format("Message {0} not found",message);
				}
			}

			// Without arguments the raw text is returned as it is, so placeholders stay literal:
			// code 26 with no args still contains "{0:D} installed {1:D} in use".
			if (args == null || args.Length == 0)
			{
				txt = raw;
			}
			else
			{
				try
				{
					// Arguments are passed by position, and the D specifier prints integers in
					// decimal, so code 26 with (5, 3) gives "No CGI Application Server License
					// available: 5 installed 3 in use". Arguments beyond the placeholders are
					// ignored.
					switch(args.Length)
					{
						case 1:
							txt = String.Format(raw, args[0]);
							break;
						case 2:
							txt = String.Format(raw, args[0], args[1]);
							break;
						case 3:
							txt = String.Format(raw, args[0], args[1], args[2]);			
							break;
					}
				}
				catch(Exception)
				{
					// A format error returns the unformatted text instead of failing. Examples are
					// code 46 given only two arguments while its text refers to {2}, or D applied
					// to a non-integer value such as a double.
					txt = raw;
				}
			}

			return txt;
		}
	}
}
