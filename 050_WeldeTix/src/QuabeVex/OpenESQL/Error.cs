/*
 * Holds the status of an SQL operation: a numeric code, a state string, a message, six integer
 * diagnostic slots and eleven one-character warning flags. Callers clear it with Reset, then fill
 * it in one of two ways. The setSQLError overloads take a code and state directly and resolve
 * message keys that start with "IDS" from the embedded resource table. ProcessException reads the
 * code, state and text out of a caught exception by reflection, then adjusts them for the target
 * database. Both paths remap three state values when IXLETEC.odbcv3 is set, and SQLErrmc and
 * SQLErrml give the message cut to 72 characters.
 */
using System;
using System.Reflection;
using System.Resources;
using System.Collections;
using System.Data.OleDb;


using System.Runtime.InteropServices;

namespace QuabeVex.OpenESQL
{
	/// <summary>
	/// ComVisible(false) keeps this type out of the COM type library, so only .NET callers see it.
	/// </summary>
	[ComVisible(false)]
		public class Error
		{
			/// <summary>
			/// Stores the target database, which picks the vendor-specific block in
			/// ProcessException, loads the message resources and ends with Reset so a new instance
			/// reports success. The NIST flag is stored.
			/// </summary>
			public Error(bool NIST, TARGETDB TargetDB)
			{
				nist = NIST;
				targetDB = TargetDB;
				
				// Resources are looked up in the assembly that contains this class under the base
				// name "QuabeVex.OpenESQL.OpenESQLException", so the .resources file must be
				// embedded with that name.
				Assembly asm = Assembly.GetExecutingAssembly();
				LocRM = new ResourceManager("QuabeVex.OpenESQL.OpenESQLException", asm);
                // MsgLookup is static, so only the first instance creates it and every later
                // instance shares that one manager, while LocRM is per instance.
                if (MsgLookup == null)
                    MsgLookup = new ResourceManager("QuabeVex.OpenESQL.OpenESQLException", asm);

				// With IgnoreCase, a key that differs from the resource name only in letter case
				// still resolves in LocRM.
				LocRM.IgnoreCase = true;
				// The arrays already exist here because field initialisers run before the
				// constructor body.
				Reset();
			}
  			/// <summary>
  			/// Puts the block back into its success state: code 0, state "00000", an empty message,
  			/// all six diagnostic slots at zero and all eleven warning flags at a space.
  			/// </summary>
  			public void  Reset()
			{
				SQLCode = 				0;
				SQLState = 				"00000";
				SQLMessage = 			"";
				  
				for (int i = 0; i < sqlErrD.Length; i++) 
				{
					sqlErrD[i] = 0;
				}
				for (int i = 0; i < sqlWarn.Length; i++) 
				{
					// A space marks a warning flag as not set; the SQLWarn properties return it as
					// the one-character string " ".
					sqlWarn[i] = ' ';
				}

			}
			/// <summary>
			/// Adds to slot 2, the same slot SQLErrD3 exposes, so counts build up across calls
			/// until Reset. Zero and negative counts are ignored, e.g. 5 then SetNumRows(3) gives
			/// 8, while SetNumRows(-2) leaves 8.
			/// </summary>
			public void SetNumRows(int num)
		{
			if (num > 0)
			{
				sqlErrD[2] += num;
			}
		}

		/// <summary>
		/// The SQLErrD properties use one-based names over the zero-based array: SQLErrD1 is
		/// sqlErrD[0] and SQLErrD6 is sqlErrD[5].
		/// </summary>
		public int SQLErrD1
		{
			get{return sqlErrD[0]; }
			set{sqlErrD[0]=value;}
		}
        public int SQLErrD2
		{
			get{return sqlErrD[1]; }
			set{sqlErrD[1]=value;}
		}
        public int SQLErrD3
		{
			get{return sqlErrD[2]; }
			set{sqlErrD[2]=value;}
		}
		public int SQLErrD4
		{
			get{return sqlErrD[3]; }
			set{sqlErrD[3]=value;}
		}
        public int SQLErrD5
		{
			get{return sqlErrD[4]; }
			set{sqlErrD[4]=value;}
		}
        public int SQLErrD6
		{
			get{return sqlErrD[5]; }
			set{sqlErrD[5]=value;}
		}

		/// <summary>
		/// The SQLWarn properties use the array index in their names, 0 through 10, and pass each
		/// flag as a one-character string.
		/// </summary>
		public string SQLWarn0
		{
			get{ return sqlWarn[0].ToString(); }
			// Only the first character of the assigned string is kept, so "WX" stores 'W'. The
			// value must hold at least one character, because value[0] on an empty string throws.
			set{ sqlWarn[0] = value[0];}
		}
		public string SQLWarn1
		{
			get{ return sqlWarn[1].ToString(); }
			set{ sqlWarn[1] = value[0];}
		}
		public string SQLWarn2
		{
			get{ return sqlWarn[2].ToString(); }
			set{ sqlWarn[2] = value[0];}
		}
		public string SQLWarn3
		{
			get{ return sqlWarn[3].ToString(); }
			set{ sqlWarn[3] = value[0];}
		}
		public string SQLWarn4
		{
			get{ return sqlWarn[4].ToString(); }
			set{ sqlWarn[4] = value[0];}
		}
		public string SQLWarn5
		{
			get{ return sqlWarn[5].ToString(); }
			set{ sqlWarn[5] = value[0];}
		}
		public string SQLWarn6
		{
			get{ return sqlWarn[6].ToString(); }
			set{ sqlWarn[6] = value[0];}
		}
		public string SQLWarn7
		{
			get{ return sqlWarn[7].ToString(); }
			set{ sqlWarn[7] = value[0];}
		}
		public string SQLWarn8
		{
			get{ return sqlWarn[8].ToString(); }
			set{ sqlWarn[8] = value[0];}
		}
		public string SQLWarn9
		{
			get{ return sqlWarn[9].ToString(); }
			set{ sqlWarn[9] = value[0];}
		}
		public string SQLWarn10
		{
			get{ return sqlWarn[10].ToString(); }
			set{ sqlWarn[10] = value[0];}
		}

		/// <summary>
		/// Returns the message cut to at most 72 characters: a 100-character message gives its
		/// first 72, and a 10-character message comes back whole.
		/// </summary>
		public string SQLErrmc
		{
			  get
			  {
				  if (SQLMessage.Length < 72) 
				  {
					  return SQLMessage;
				  } 
				  else 
				  {
					  return SQLMessage.Substring(0, 72);
				  }
			  }
		}
		/// <summary>
		/// Returns the length that SQLErrmc returns, so it is at most 72: 100 characters give 72
		/// and 10 give 10.
		/// </summary>
		public short SQLErrml
		{
			get
			{
				if (SQLMessage.Length < 72) 
				{
					return (short) SQLMessage.Length;
				} 
				else 
				{
					return (short) 72;
				}
			}

		}
	
		/// <summary>
		/// Sets code and state and clears the message, so text from an earlier error does not stay
		/// behind.
		/// </summary>
		public void setSQLError(int code, string state) 
		{
			SQLCode = code;
			SQLState = state; 
			SQLMessage = "";

			// When IXLETEC.odbcv3 is set, three states are rewritten: 22003 to HY019, 24000 to
			// 07005 and 37000 to 42000. For example, setSQLError(-1, "37000") stores "42000"; any
			// other state is kept as given.
			if (IXLETEC.odbcv3) 
			{
				if (SQLState == "22003") 
				{
					SQLState = "HY019";
				} 
				else if (SQLState == "24000") 
				{
					SQLState = "07005";
				} 
				else if (SQLState == "37000") 
				{
					SQLState = "42000";
				}
			}
		}

		/// <summary>
		/// Same code and state handling as the two-argument overload, but it also sets the message
		/// from messID.
		/// </summary>
		public void setSQLError(int code, string state, string messID) 
		{
			SQLCode = code;
			SQLState = state; 
			if (IXLETEC.odbcv3) 
			{
				if (SQLState == "22003") 
				{
					SQLState = "HY019";
				} 
				else if (SQLState == "24000") 
				{
					SQLState = "07005";
				} 
				else if (SQLState == "37000") 
				{
					SQLState = "42000";
				}
			}
			try 
			{
				// A messID starting with "IDS" is a resource key. Any other string is used as the
				// message text itself.
				if (messID.StartsWith("IDS")) 
				{
					SQLMessage = LocRM.GetString(messID);
					// A key with no resource entry gives a placeholder text naming the key, so
					// SQLMessage is never left null on this path.
					if (SQLMessage == null)
						SQLMessage = "(Error message with ID <" + messID + "> could not be found)";
				} 
				else 
				{
					SQLMessage = messID;
				}
			}
			catch (Exception e) 
			{
				// Any failure, such as a null messID or a resource file that cannot be loaded, is
				// caught, and the exception text goes into SQLMessage so the caller still gets a
				// message.
				SQLMessage = "(Exception <"+e+"> loading message with ID <"+messID+">";
			}
		}

		/// <summary>
		/// Like the three-argument overload, but param1 is put into the {0} placeholder of the
		/// resolved text, e.g. a template "Cursor {0} not declared" with "C1" gives "Cursor C1 not
		/// declared".
		/// </summary>
		public void setSQLError(int code, string state, string messID, string param1) 
		{
			SQLCode = code;
			SQLState = state; 
			if (IXLETEC.odbcv3) 
			{
				if (SQLState == "22003") 
				{
					SQLState = "HY019";
				} 
				else if (SQLState == "24000") 
				{
					SQLState = "07005";
				} 
				else if (SQLState == "37000") 
				{
					SQLState = "42000";
				}
			}
			try 
			{
				if (messID.StartsWith("IDS")) 
				{
					// The resource text is the format string here, so a key with no entry reaches
					// String.Format as null, which throws and lands in the catch below.
					SQLMessage = String.Format(LocRM.GetString(messID),param1);
					if (SQLMessage == null)
						SQLMessage = "(Error message with ID <" + messID + "> could not be found)";
				} 
				else 
				{
					// A non-resource messID is also used as a format string, so braces in it must
					// form valid placeholders, or the FormatException goes to the catch below.
					SQLMessage = String.Format(messID,param1);
				}
			}
			catch (Exception e) 
			{
				SQLMessage = "(Exception <"+e+"> loading message with ID <"+messID+">";
			}
		}

		/// <summary>
		/// Reads a public instance property by name through reflection. It returns null when the
		/// type has no such property or when the getter throws, which lets ProcessException probe
		/// several property names in turn.
		/// </summary>
		static private Object getPropertyValue(Object o, String propName)
		{
			// o must not be null, because GetType is called before the try block.
			Type t = o.GetType();
			PropertyInfo pi = t.GetProperty(propName);
			try
			{
				return (pi == null ? null: pi.GetValue(o, null));
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Turns a caught exception into code, state and message. It handles three cases: this
		/// library's own exception, a provider exception with an Errors collection, and any other
		/// exception. After that, zero codes and empty states get defaults, the native code is
		/// saved in sqlErrD[0] and the code is made negative. Then vendor-specific state fixes and
		/// the odbcv3 remap are applied.
		/// </summary>
		public void ProcessException(Exception e) 
		{

			Object err = null;

			// The library's own exception carries code, state and message already, so they are
			// copied and the message key is resolved the same way setSQLError resolves it.
			if (e is OpenESQLException)
			{
				OpenESQLException me = (OpenESQLException)e;
				SQLCode = me.SQLCode;
				SQLState = me.SQLState;

				try
				{
					if (me.SQLMessage.StartsWith("IDS")) 
					{
						SQLMessage = LocRM.GetString(me.SQLMessage);
						if (SQLMessage == null)
							SQLMessage = "(Error message with ID <" + me.SQLMessage + "> could not be found)";
					} 
					else 
					{
						SQLMessage = me.SQLMessage;
					}
				}
				catch (Exception ex) 
				{
					SQLMessage = "(Exception <"+ex+"> loading message with ID <"+me.SQLMessage+">";
				}
				// This early return skips the sign change, the vendor switch and the odbcv3 remap
				// below. Those rules apply only to provider and other exceptions.
				return;
			}
			Type eType = e.GetType();

			// Any exception type with a public Errors property goes down the provider path; the
			// property's value must be an ICollection.
			PropertyInfo propInfo = eType.GetProperty("Errors");
			if (propInfo != null)
			{
				ICollection collection = (ICollection) propInfo.GetValue(e, null);
				if (collection.Count > 0) 
				{
					Object[] arr = new Object[collection.Count];
					collection.CopyTo(arr, 0);

					// For OleDbException the last entry of the Errors collection is used. For
					// every other type with an Errors property, the first entry is used.
					if (eType.ToString() == "System.Data.OleDb.OleDbException")
						err = arr[collection.Count - 1];
					else
						err = arr[0];
					// The entry's own Message is preferred. When the entry has none, or it is
					// empty, the text of the exception itself is used.
					SQLMessage = (String) getPropertyValue(err,"Message");
					if (SQLMessage == null || SQLMessage == "")
						SQLMessage = e.Message;
					if (err is OleDbError) 
					{
						SQLState = (String) getPropertyValue(err,"SQLState");
					}
					else 
					{
						SQLState = (String) getPropertyValue(err,"SQLState");
					}
					// An entry without an SQLState property, or with a null one, gets the general
					// state IM999.
					if (SQLState == null) 
					{
						SQLState = "IM999";
					}
				
					// The native code is read from NativeError, then from Number. If neither
					// exists, -19999 is the fallback. The unboxing cast below needs the value to
					// be a boxed int.
					Object obNative = getPropertyValue(err,"NativeError");
					if (obNative == null) 
					{
						obNative = getPropertyValue(err,"Number");
					}
					if (obNative == null) 
					{
						SQLCode = -19999;
					}
					else 
					{
						SQLCode = (int) obNative;
					}

					// Runs when an OleDbError reports code 0, or when no native code was found at
					// all.
					if (((err is OleDbError) && (SQLCode == 0)) || SQLCode == -19999) 
					{
						// Workaround - problem with MS SQLOLEDB.
						// For some messages (E.g. divide by zero), the OleDbError object of the Errors collection is
						// empty.  However, an exception is thrown anyway and the associated Message string contains the
						// errors.
						// So handle this by parsing the message string for the messages such as Oracle.
						try 
						{
							// For a message like "ORA-01476: ...", the five characters after
							// "ORA-" are "01476", which parses to 1476. The later sign change
							// makes it -1476, and the Oracle switch then sets state 22012.
							if (String.Compare(SQLMessage.Substring(0,4),"ORA-") == 0) 
							{
								SQLCode = Int32.Parse(SQLMessage.Substring(4,5));
							}
						}
						catch 
						{
							// A message shorter than the substrings needed, or digits that do not
							// parse, end here with code -1. A message without the "ORA-" prefix
							// keeps its code of 0 or -19999.
							SQLCode = -1;
						}
					}
				}
				else 
				{
					// An empty Errors collection leaves only the exception itself to read. The
					// code is probed through Number, Code, ErrorCode and HResult, in that order,
					// and the state is always IM999.
					SQLMessage = e.Message;
					SQLState = "IM999";

					Object obNative = getPropertyValue(e,"Number");
					if (obNative == null) 
					{
						obNative = getPropertyValue(e,"Code");
					}
					if (obNative == null) 
					{
						obNative = getPropertyValue(e,"ErrorCode");
					}
					if (obNative == null) 
					{
						obNative = getPropertyValue(e,"HResult");
					}
					if (obNative == null) 
					{
						SQLCode = -19999;
					}
					else 
					{
						SQLCode = (int) obNative;
					}
				}
			}
			else 
			{
				// Exceptions without an Errors property use the same probing order as an empty
				// collection: Number, Code, ErrorCode, HResult, else -19999.
				SQLMessage = e.Message;
				SQLState = "IM999";

				Object obNative = getPropertyValue(e,"Number");
				if (obNative == null) 
				{
					obNative = getPropertyValue(e,"Code");
				}
				if (obNative == null) 
				{
					obNative = getPropertyValue(e,"ErrorCode");
				}
				if (obNative == null) 
				{
					obNative = getPropertyValue(e,"HResult");
				}
				if (obNative == null) 
				{
					SQLCode = -19999;
				}
				else 
				{
					SQLCode = (int) obNative;
				}
			}

			// A zero code must not look like success, so it becomes -19999. This also covers an
			// "ORA-" parse that gave 0.
			if (SQLCode == 0) 
			{
				SQLCode = -19999;
			}
			// The null check catches the state from the library's own exception path... the early
			// return means this is reached only by provider and other exceptions, and an empty
			// string from an entry's SQLState is treated like a missing one.
			if (SQLState == null || SQLState == "")
			{
				SQLState = "IM999";
			}
			// Negate +ve SQLCodes for backwards compatability.
			sqlErrD[0] = SQLCode;
			// sqlErrD[0] keeps the code with its sign unchanged, while SQLCode is made negative.
			// For example, SQL Server native error 2627 leaves sqlErrD[0] at 2627 and SQLCode at
			// -2627. The switch below then sets state 23000.
			if (SQLCode > 0)
				SQLCode *= -1;

			// Workaround - some special cases
			switch (targetDB) 
			{
				// The SQL Server cases compare against the negated native code. Codes not listed
				// keep the state found above.
				case TARGETDB.MSSQLSERVER:
					switch (SQLCode)
					{
						case -170:
							SQLState = "37000";
							break;
						case -102:
							SQLState = "37000";
							break;
						case -220:
							SQLState = "22003";
							break;
						case -208:
							SQLState = "42000";
							break;
						case -213:
							SQLState = "42000";
							break;
						case -310:
							SQLState = "22025";
							break;
						case -506:
							SQLState = "22019";
							break;
						case -512:
							SQLState = "21000";
							break;
						case -229:
							SQLState = "42000";
							break;
						case -515:
							SQLState = "23000";
							break;
						case -260:
							SQLState = "42000";
							break;
						case -550:
							SQLState = "44000";
							break;
						case -1010:
							SQLState = "22019";
							break;
						case -511:
							// Ignore
							break;
						// Only this case changes the code as well as the state. sqlErrD[0] keeps
						// the native 3621, because it was saved before the switch.
						case -3621:
							SQLCode = -547;
							SQLState = "23000";
							break;
						case -8134:
							SQLState = "22012";
							break;
						case -547:
							SQLState = "23000";
							break;
						case -8115:
							SQLState = "22003";
							break;
						case -2627:
							SQLState = "23000";
							break;
						case -8152:
							SQLState = "22001";
							break;
						case -8180:
							SQLState = "42000";
							break;
					}
					break;
					
				// Both Oracle targets share one table. Any other target value, including NONE,
				// skips all vendor remapping.
				case TARGETDB.ORACLE7:
				case TARGETDB.ORACLEOCI:

					// An OverflowException is reported as code -1 with state 22003 before its own
					// code is looked at. With odbcv3 set, that state then becomes HY019 below.
					if (e is OverflowException) 
					{
						SQLCode = -1;
						SQLState = "22003";
					} 
					else 
					{
						// The Oracle cases also compare against the negated code, e.g. a native
						// 1476 from the "ORA-" parse matches case -1476.
						switch (SQLCode) 
						{
							case -12899:
								SQLState = "22001";
								break;
							case -8127:
								// Ignore
								break;
							case -3127:
								// Ignore
								break;
							case -2290:
								SQLState = "23000";
								break;
							case -2291:
								SQLState = "23000";
								break;
							case -2292:
								SQLState = "23000";
								break;
							case -1424:
								SQLState = "22025";
								break;
							case -1406:
								SQLState = "22003";
								break;
							case -1400:
								SQLState = "23000";
								break;
							case -1476:
								SQLState = "22012";
								break;
							case -1401:
								SQLState = "22001";
								break;
							case -1405:
								// Ignore
								break;
							case -1404:
								// Ignore
								break;
							case -942:
								SQLState = "42000";
								break;
							case -955:
								SQLState = "S1000";
								break;
							case -1430:
								SQLState = "42S21";
								break;
							case -936:
								SQLState = "24000";
								break;
							case -1402:
								SQLState = "44000";
								break;
							case -1031:
								SQLState = "42000";
								break;
							case 0:
								switch (SQLState) 
								{
									case "2203":
									case "24000":
										SQLCode = -1;
										break;
									}
								break;
							case -1:
								SQLState = "23000";
								break;
							case -1438:
								SQLState = "22003";
								break;
							case -1427:
								SQLState = "21000";
								break;
							case -1403:
								SQLState = "01003";
								break;
							case -1425:
								SQLState = "22019";
								break;
							// Like the OverflowException branch, this case reports code -1 with
							// state 22003.
							case -22053:
								SQLCode = -1;
								SQLState = "22003";
								break;
							}
						}
						break;
			}

			// Workaround .Net OleDb Oracle/OraOLEDB does not seem to return proper
			// SQLState's so handle this here for backwards compatability.
			if (IXLETEC.odbcv3) 
			{
				// The same three-state remap as in setSQLError runs last, so it also rewrites
				// states that the vendor switch just set, e.g. SQL Server -220 gets 22003 and then
				// HY019.
				if (SQLState == "22003") 
				{
					SQLState = "HY019";
				} 
				else if (SQLState == "24000") 
				{
					SQLState = "07005";
				} 
				else if (SQLState == "37000") 
				{
					SQLState = "42000";
				}
			}
		}
	
		/// <summary>
		/// A resource manager shared by all instances and created by the first constructor call;
		/// this class does not read it.
		/// </summary>
		public static ResourceManager MsgLookup;
		/// <summary>
		/// Public fields that callers can read or write directly; Reset and the setSQLError
		/// overloads overwrite all three together.
		/// </summary>
		public int SQLCode;
		public string SQLState;
		public string SQLMessage;

		/// <summary>
		/// The per-instance manager used to resolve every "IDS" message key in this class, with
		/// case-insensitive lookup.
		/// </summary>
		private ResourceManager LocRM;
		private bool nist;


#region SQL Error codes
		/// <summary>
		/// Each constant is a resource key whose value matches its name. Every value starts with
		/// "IDS", so passing one as messID goes through the resource lookup and not the
		/// literal-text path.
		/// </summary>
		public const string IDS_SQL_MSG_HVAR_NOT_DEC = "IDS_SQL_MSG_HVAR_NOT_DEC";
		public const string IDS_SQL_MSG_HVAR_USE_BAD = "IDS_SQL_MSG_HVAR_USE_BAD";
		public const string IDS_SQL_MSG_STMT_SYNTAX_BAD = "IDS_SQL_MSG_STMT_SYNTAX_BAD";
		public const string IDS_SQL_MSG_SECTION_LIMIT = "IDS_SQL_MSG_SECTION_LIMIT";
		public const string IDS_SQL_MSG_CURSOR_DUP = "IDS_SQL_MSG_CURSOR_DUP";
		public const string IDS_SQL_MSG_CURSOR_NOT_DECLARED = "IDS_SQL_MSG_CURSOR_NOT_DECLARED";
		public const string IDS_SQL_MSG_BFILE_OPEN_ERROR = "IDS_SQL_MSG_BFILE_OPEN_ERROR";
		public const string IDS_SQL_MSG_OPTION_BAD = "IDS_SQL_MSG_OPTION_BAD";
		public const string IDS_SQL_MSG_FILE_ID = "IDS_SQL_MSG_FILE_ID";
		public const string IDS_SQL_MSG_UNKNOWN = "IDS_SQL_MSG_UNKNOWN";
		public const string IDS_SQL_MSG_E085 = "IDS_SQL_MSG_E085";
		public const string IDS_SQL_MSG_E101 = "IDS_SQL_MSG_E101";
		public const string IDS_SQL_MSG_E103a = "IDS_SQL_MSG_E103a";
		public const string IDS_SQL_MSG_E103b = "IDS_SQL_MSG_E103b";
		public const string IDS_SQL_MSG_E199 = "IDS_SQL_MSG_E199";
		public const string IDS_SQL_MSG_E313 = "IDS_SQL_MSG_E313";
		public const string IDS_SQL_MSG_E408 = "IDS_SQL_MSG_E408";
		public const string IDS_SQL_MSG_E413 = "IDS_SQL_MSG_E413";
		public const string IDS_SQL_MSG_E422 = "IDS_SQL_MSG_E422";
		public const string IDS_SQL_MSG_E423 = "IDS_SQL_MSG_E423";
		public const string IDS_SQL_MSG_E423A = "IDS_SQL_MSG_E423A";
		public const string IDS_SQL_MSG_E501 = "IDS_SQL_MSG_E501";
		public const string IDS_SQL_MSG_E508 = "IDS_SQL_MSG_E508";
		public const string IDS_SQL_MSG_E514 = "IDS_SQL_MSG_E514";
		public const string IDS_SQL_MSG_E517 = "IDS_SQL_MSG_E517";
		public const string IDS_SQL_MSG_E521 = "IDS_SQL_MSG_E521";
		public const string IDS_SQL_MSG_E521_DB = "IDS_SQL_MSG_E521_DB";
		public const string IDS_SQL_MSG_E523 = "IDS_SQL_MSG_E523";
		public const string IDS_SQL_MSG_E524 = "IDS_SQL_MSG_E524";
		public const string IDS_SQL_MSG_E525 = "IDS_SQL_MSG_E525";
		public const string IDS_SQL_MSG_E526 = "IDS_SQL_MSG_E526";
		public const string IDS_SQL_MSG_E527 = "IDS_SQL_MSG_E527";
		public const string IDS_SQL_MSG_E528 = "IDS_SQL_MSG_E528";
		public const string IDS_SQL_MSG_E701a = "IDS_SQL_MSG_E701a";
		public const string IDS_SQL_MSG_E701b = "IDS_SQL_MSG_E701b";
		public const string IDS_SQL_MSG_E701c = "IDS_SQL_MSG_E701c";
		public const string IDS_SQL_MSG_E702a = "IDS_SQL_MSG_E702a";
		public const string IDS_SQL_MSG_E702b = "IDS_SQL_MSG_E702b";
		public const string IDS_SQL_MSG_E703 = "IDS_SQL_MSG_E703";
		public const string IDS_SQL_MSG_E706 = "IDS_SQL_MSG_E706";
		public const string IDS_SQL_MSG_E707 = "IDS_SQL_MSG_E707";
		public const string IDS_SQL_MSG_E822 = "IDS_SQL_MSG_E822";
		public const string IDS_SQL_MSG_E955 = "IDS_SQL_MSG_E955";
		public const string IDS_SQL_MSG_E956 = "IDS_SQL_MSG_E956";
		public const string IDS_SQL_MSG_E957 = "IDS_SQL_MSG_E957";
		/// <summary>
		/// Here the value differs from the constant's name, and the lookup uses the value
		/// "IDSTR_MISMATCH". It still starts with "IDS", so it is looked up as a resource key.
		/// </summary>
		public const string IDS_STR_MISMATCH = "IDSTR_MISMATCH";
		public const string IDS_AUTO_CONN_ERROR = "IDS_AUTO_CONN_ERROR";
		public const string IDS_ODBC_ERROR	= "IDS_ODBC_ERROR";
		public const string IDS_ODBC_NOTIMP = "IDS_ODBC_NOTIMP";
		public const string IDS_SQL_MSG_E500 = "IDS_SQL_MSG_E500";
		public const string IDS_SQL_MSG_S21000 = "IDS_SQL_MSG_S21000";
		public const string IDS_SQL_MSG_FATAL = "IDS_SQL_MSG_FATAL";
		public const string IDS_SQL_MSG_E425 = "IDS_SQL_MSG_E425";
		public const string IDS_SQL_MSG_E414 = "IDS_SQL_MSG_E414";
		public const string IDS_SQL_MSG_E997 = "IDS_SQL_MSG_E997";
		public const string IDS_SQL_MSG_S22023 = "IDS_SQL_MSG_S22023";
		public const string IDS_SQL_MSG_VER_INCOMPAT = "IDS_SQL_MSG_VER_INCOMPAT";
		public const string IDS_SQL_MSG_E519 = "IDS_SQL_MSG_E519";
		public const string IDS_SQL_MSG_E516 = "IDS_SQL_MSG_E516";
		public const string IDS_SQL_MSG_E512a = "IDS_SQL_MSG_E512a";
		public const string IDS_SQL_MSG_E512b = "IDS_SQL_MSG_E512b";
		public const string IDS_SQL_MSG_E520 = "IDS_SQL_MSG_E520";
		public const string IDS_SQL_MSG_S16929 = "IDS_SQL_MSG_S16929";
		public const string IDS_SQLSTATE_HY106 = "IDS_SQLSTATE_HY106";
		public const string IDS_SQL_MSG_1401 = "IDS_SQL_MSG_1401";

        // ADO Messages
        public const string IDS_ADO_ARRAY_MISMATCH = "IDS_ADO_ARRAY_MISMATCH";
        public const string IDS_SQL_MSG_SYNTAXCHK_FAIL = "IDS_SQL_MSG_SYNTAXCHK_FAIL";
        public const string IDS_SQL_MSG_MISSING_QUOTE = "IDS_SQL_MSG_MISSING_QUOTE";
        public const string IDS_SQL_MSG_UNEXPECTED_TOKEN = "IDS_SQL_MSG_UNEXPECTED_TOKEN";
        public const string IDS_SQL_MSG_WRONG_TOKEN = "IDS_SQL_MSG_WRONG_TOKEN";
        public const string IDS_SQL_MSG_EXPECTED_COBOL_TOKEN = "IDS_SQL_MSG_EXPECTED_COBOL_TOKEN";
        public const string IDS_SQL_MSG_EXPECTED_SQL_TOKEN = "IDS_SQL_MSG_EXPECTED_SQL_TOKEN";
        public const string IDS_SQL_MSG_EXPECTED_INT = "IDS_SQL_MSG_EXPECTED_INT";
        public const string IDS_SQL_MSG_EXPECTED_ARRAY = "IDS_SQL_MSG_EXPECTED_ARRAY";
        public const string IDS_SQL_MSG_EXPECTED_TYPE = "IDS_SQL_MSG_EXPECTED_TYPE";
        public const string IDS_SQL_MSG_EXPECTED_HVAR = "IDS_SQL_MSG_EXPECTED_HVAR";
        public const string IDS_ADO_MSG_DATATABLE_MISSING = "IDS_ADO_MSG_DATATABLE_MISSING";
        public const string IDS_ADO_MSG_MISSING_INPUT_PARAMS = "IDS_ADO_MSG_MISSING_INPUT_PARAMS";
        public const string IDS_ADO_MSG_CONVERT_MISMATCH = "IDS_ADO_MSG_CONVERT_MISMATCH";
        public const string IDS_ADO_MSG_CONVERT_LITERAL_MISMATCH = "IDS_ADO_MSG_CONVERT_LITERAL_MISMATCH";
        public const string IDS_ADO_MSG_MISSING_OUTPUT_PARAMS = "IDS_ADO_MSG_MISSING_OUTPUT_PARAMS";
        public const string IDS_ADO_MSG_DATASET_NOT_DECLARED = "IDS_ADO_MSG_DATASET_NOT_DECLARED";
        public const string IDS_ADO_MSG_DATASET_NOT_IN_USE = "IDS_ADO_MSG_DATASET_NOT_IN_USE";
        public const string IDS_ADO_MSG_DATATABLE_NOT_IN_DATASET = "IDS_ADO_MSG_DATATABLE_NOT_IN_DATASET";
        public const string IDS_ADO_MSG_DATAROWS_NOT_DECLARED = "IDS_ADO_MSG_DATAROWS_NOT_DECLARED";
        public const string IDS_ADO_MSG_DATAROWS_ALREADY_OPEN = "IDS_ADO_MSG_DATAROWS_ALREADY_OPEN";
        public const string IDS_ADO_MSG_DATAROWS_NOT_OPEN = "IDS_ADO_MSG_DATAROWS_NOT_OPEN";
        public const string IDS_ADO_MSG_DATATABLE_NOT_DECLARED = "IDS_ADO_MSG_DATATABLE_NOT_DECLARED";
        public const string IDS_ADO_MSG_DATACOL_NOT_IN_DATATABLE = "IDS_ADO_MSG_DATACOL_NOT_IN_DATATABLE";
        public const string IDS_ADO_MSG_NO_DATASET_SPECIFIED = "IDS_ADO_MSG_NO_DATASET_SPECIFIED";
        public const string IDS_ADO_MSG_NO_DS_DECLARE_DATAROWS = "IDS_ADO_MSG_NO_DS_DECLARE_DATAROWS";
        public const string IDS_ADO_MSG_WRONG_HVAR_COUNT = "IDS_ADO_MSG_WRONG_HVAR_COUNT";
        public const string IDS_ADO_MSG_SELECT_LIST_EMPTY = "IDS_ADO_MSG_SELECT_LIST_EMPTY";
        public const string IDS_ADO_MSG_DATASET_CYCLIC_DEPENDENCY = "IDS_ADO_MSG_DATASET_CYCLIC_DEPENDENCY";
        public const string IDS_SQL_MSG_EXPECTED_END = "IDS_SQL_MSG_EXPECTED_END";
        public const string IDS_ADO_MSG_ROWUPDATE_NOT_SUPPORTED = "IDS_ADO_MSG_ROWUPDATE_NOT_SUPPORTED";
        public const string IDS_ADO_MSG_CANNOT_REFRESH_AFTER_INSERTUPDATE = "IDS_ADO_MSG_CANNOT_REFRESH_AFTER_INSERTUPDATE";
        public const string IDS_ADO_MSG_INTO_LIST_WRONG_HVAR_COUNT = "IDS_ADO_MSG_INTO_LIST_WRONG_HVAR_COUNT";
        public const string IDS_ADO_MSG_CONSTRAINT_ERROR = "IDS_ADO_MSG_CONSTRAINT_ERROR";
        public const string IDS_ADO_MSG_CONCURRENCY_ERROR = "IDS_ADO_MSG_CONCURRENCY_ERROR";
        public const string IDS_ADO_MSG_DBNULL_ERROR = "IDS_ADO_MSG_DBNULL_ERROR";
        public const string IDS_SQL_MSG_EXPECTED_DATETIME = "IDS_SQL_MSG_EXPECTED_DATETIME";
        public const string IDS_ADO_MSG_REPOS_NOT_FOUND = "IDS_ADO_MSG_REPOS_NOT_FOUND";
        public const string IDS_ADO_MSG_REPOS_INIT_ERROR = "IDS_ADO_MSG_REPOS_INIT_ERROR";
        public const string IDS_ADO_MSG_FILE_NOT_FOUND = "IDS_ADO_MSG_FILE_NOT_FOUND";

//
// SQL Integer Error Codes
//

// Syntax errors
		public const int SQL_RC_E007 = -19007;
		/// <summary>
		/// The SQL_RC_Ennn codes follow the rule -(19000 + nnn), e.g. SQL_RC_E101 is -19101 and
		/// SQL_RC_E422 is -19422. All are negative, like the codes ProcessException produces.
		/// </summary>
		public const int SQL_RC_E010 = -19010;
		public const int SQL_RC_E084 = -19084;
		public const int SQL_RC_E085 = -19085;
		public const int SQL_RC_E101 = -19101;
		public const int SQL_RC_E102 = -19102;
		public const int SQL_RC_E103 = -19103;
		public const int SQL_RC_E104 = -19104;
		public const int SQL_RC_E105 = -19105;
		public const int SQL_RC_E107 = -19107;
		public const int SQL_RC_E108 = -19108;
		public const int SQL_RC_E109 = -19109;
		public const int SQL_RC_E111 = -19111;
		public const int SQL_RC_E112 = -19112;
		public const int SQL_RC_E117 = -19117;
		public const int SQL_RC_E118 = -19118;
		public const int SQL_RC_E119 = -19119;
		public const int SQL_RC_E120 = -19120;
		public const int SQL_RC_E121 = -19121;
		public const int SQL_RC_E122 = -19122;
		public const int SQL_RC_E125 = -19125;
		public const int SQL_RC_E127 = -19127;
		public const int SQL_RC_E129 = -19129;
		public const int SQL_RC_E131 = -19131;
		public const int SQL_RC_E132 = -19132;
		public const int SQL_RC_E134 = -19134;
		public const int SQL_RC_E138 = -19138;
		public const int SQL_RC_E150 = -19150;
		public const int SQL_RC_E151 = -19151;
		public const int SQL_RC_E153 = -19153;
		public const int SQL_RC_E156 = -19156;
		public const int SQL_RC_E157 = -19157;
		public const int SQL_RC_E158 = -19158;
		public const int SQL_RC_E159 = -19159;
		public const int SQL_RC_E160 = -19160;
		public const int SQL_RC_E161 = -19161;
		public const int SQL_RC_E170 = -19170;
		public const int SQL_RC_E171 = -19171;
		public const int SQL_RC_E172 = -19172;
		public const int SQL_RC_E180 = -19180;
		public const int SQL_RC_E181 = -19181;
		public const int SQL_RC_E198 = -19198;
		public const int SQL_RC_E199 = -19199;
		public const int SQL_RC_E203 = -19203;
		public const int SQL_RC_E204 = -19204;
		public const int SQL_RC_E205 = -19205;
		public const int SQL_RC_E206 = -19206;
		public const int SQL_RC_E207 = -19207;
		public const int SQL_RC_E208 = -19208;
		public const int SQL_RC_E212 = -19212;
		public const int SQL_RC_E301 = -19301;
		public const int SQL_RC_E302 = -19302;
		public const int SQL_RC_E303 = -19303;
		public const int SQL_RC_E304 = -19304;
		public const int SQL_RC_E305 = -19305;
		public const int SQL_RC_E309 = -19309;
		public const int SQL_RC_E311 = -19311;
		public const int SQL_RC_E312 = -19312;
		public const int SQL_RC_E313 = -19313;
		public const int SQL_RC_E324 = -19324;
		public const int SQL_RC_E401 = -19401;
		public const int SQL_RC_E402 = -19402;
		public const int SQL_RC_E404 = -19404;
		public const int SQL_RC_E405 = -19405;
		public const int SQL_RC_E406 = -19406;
		public const int SQL_RC_E407 = -19407;
		public const int SQL_RC_E408 = -19408;
		public const int SQL_RC_E409 = -19409;
		public const int SQL_RC_E410 = -19410;
		public const int SQL_RC_E412 = -19412;
		public const int SQL_RC_E413 = -19413;
		public const int SQL_RC_E414 = -19414;
		public const int SQL_RC_E415 = -19415;
		public const int SQL_RC_E416 = -19416;
		public const int SQL_RC_E417 = -19417;
		public const int SQL_RC_E418 = -19418;
		public const int SQL_RC_E419 = -19419;
		public const int SQL_RC_E421 = -19421;
		public const int SQL_RC_E422 = -19422;
		public const int SQL_RC_E423 = -19423;
		public const int SQL_RC_E500 = -19500;
		public const int SQL_RC_E501 = -19501;
		public const int SQL_RC_E502 = -19502;
		public const int SQL_RC_E503 = -19503;
		public const int SQL_RC_E504 = -19504;
		public const int SQL_RC_E505 = -19505;
		public const int SQL_RC_E507 = -19507;
		public const int SQL_RC_E508 = -19508;
		public const int SQL_RC_E509 = -19509;
		public const int SQL_RC_E510 = -19510;
		public const int SQL_RC_E511 = -19511;
		public const int SQL_RC_E514 = -19514;
		public const int SQL_RC_E516 = -19516;
		public const int SQL_RC_E517 = -19517;
		public const int SQL_RC_E518 = -19518;
		public const int SQL_RC_E519 = -19519;
		public const int SQL_RC_E520 = -19520;
		public const int SQL_RC_E521 = -19521;
		public const int SQL_RC_E522 = -19522;
		public const int SQL_RC_E523 = -19523;
		public const int SQL_RC_E524 = -19524;
		public const int SQL_RC_E525 = -19525;
		public const int SQL_RC_E526 = -19526;
		public const int SQL_RC_E527 = -19527;
		public const int SQL_RC_E528 = -19528;
		public const int SQL_RC_E530 = -19530;
		public const int SQL_RC_E531 = -19531;
		public const int SQL_RC_E532 = -19532;
		public const int SQL_RC_E533 = -19533;
		public const int SQL_RC_E534 = -19534;
		public const int SQL_RC_E535 = -19535;
		public const int SQL_RC_E536 = -19536;
		public const int SQL_RC_E537 = -19537;
		public const int SQL_RC_E538 = -19538;
		public const int SQL_RC_E539 = -19539;
		public const int SQL_RC_E541 = -19541;
		public const int SQL_RC_E542 = -19542;
		public const int SQL_RC_E551 = -19551;
		public const int SQL_RC_E552 = -19552;
		public const int SQL_RC_E553 = -19553;
		public const int SQL_RC_E554 = -19554;
		public const int SQL_RC_E555 = -19555;
		public const int SQL_RC_E556 = -19556;
		public const int SQL_RC_E557 = -19557;
		public const int SQL_RC_E558 = -19558;
		public const int SQL_RC_E562 = -19562;
		public const int SQL_RC_E567 = -19567;
		/// <summary>
		/// This code does not follow the -19nnn rule; its value is the negated number in its own
		/// name.
		/// </summary>
		public const int SQL_RC_S16929 = -16929;
// ADO Errors
		
		public const int ADO_RC_ARRAY_MISMATCH = -21000;
		/// <summary>
		/// The ADO and preprocessor codes run from -21000 to -21037, one value each.
		/// </summary>
		public const int SQL_RC_SYNTAXCHK_FAIL = -21001;

		// Preprocessor errors
		public const int SQL_RC_MISSING_QUOTE = -21002;
		public const int SQL_RC_UNEXPECTED_TOKEN= -21003;
		public const int SQL_RC_WRONG_TOKEN = -21004;
		public const int SQL_RC_EXPECTED_COBOL_TOKEN = -21005;
		public const int SQL_RC_EXPECTED_SQL_TOKEN= -21006;
		public const int SQL_RC_EXPECTED_INT = -21007;
		public const int SQL_RC_EXPECTED_ARRAY = -21008;
		public const int SQL_RC_EXPECTED_TYPE = -21009;
		public const int SQL_RC_EXPECTED_HVAR = -21010;
		public const int ADO_RC_DATATABLE_MISSING = -21011;
		public const int ADO_RC_MISSING_INPUT_PARAMS = -21012;
		public const int ADO_RC_CONVERT_MISMATCH = -21013;
		public const int ADO_RC_CONVERT_LITERAL_MISMATCH = -21014;
		public const int ADO_RC_MISSING_OUTPUT_PARAMS = -21015;
		public const int ADO_RC_DATASET_NOT_DECLARED = -21016;
		public const int ADO_RC_DATASET_NOT_IN_USE = -21017;
		public const int ADO_RC_DATATABLE_NOT_IN_DATASET = -21018;
		public const int ADO_RC_DATAROWS_NOT_DECLARED = -21019;
		public const int ADO_RC_DATAROWS_ALREADY_OPEN = -21020;
		public const int ADO_RC_DATAROWS_NOT_OPEN = -21021;
		public const int ADO_RC_DATATABLE_NOT_DECLARED = -21022;
		public const int ADO_RC_DATACOL_NOT_IN_DATATABLE = -21023;
		public const int ADO_RC_NO_DATASET_SPECIFIED = -21024;
		public const int ADO_RC_WRONG_HVAR_COUNT = -21025;
		public const int ADO_RC_SELECT_LIST_EMPTY = -21026;
		public const int ADO_RC_DATASET_CYCLIC_DEPENDENCY = -21027;
		public const int ADO_RC_EXPECTED_END = -21028;
		public const int ADO_RC_ROWUPDATE_NOT_SUPPORTED = -21029;
		public const int ADO_RC_CANNOT_REFRESH_AFTER_INSERTUPDATE = -21030;
		public const int ADO_RC_INTO_LIST_WRONG_HVAR_COUNT = -21031;
		public const int ADO_RC_CONSTRAINT_ERROR = -21032;
		public const int ADO_RC_CONCURRENCY_ERROR = -21033;
		public const int ADO_RC_NO_DS_DECLARE_DATAROWS = -21034;
		public const int ADO_RC_DBNULL_ERROR = -21035;
		public const int ADO_RC_REPOS_NOT_FOUND = -21036;
		public const int ADO_RC_REPOS_INIT_ERROR = -21037;

		/// <summary>
		/// This value is -1401, not -19000 minus 1401. It equals the code that the Oracle table in
		/// ProcessException maps to state 22001.
		/// </summary>
		public const int SQL_RC_E1401 = -1401;
		public const int SQL_RC_E601 = -19601;
		public const int SQL_RC_E602 = -19602;
		public const int SQL_RC_E603 = -19603;
		public const int SQL_RC_E604 = -19604;
		public const int SQL_RC_E607 = -19607;
		public const int SQL_RC_E612 = -19612;
		public const int SQL_RC_E613 = -19613;
		public const int SQL_RC_E614 = -19614;
		public const int SQL_RC_E624 = -19624;
		public const int SQL_RC_E629 = -19629;
		public const int SQL_RC_E631 = -19631;
		public const int SQL_RC_E632 = -19632;
		public const int SQL_RC_E633 = -19633;
		public const int SQL_RC_E634 = -19634;
		public const int SQL_RC_E637 = -19637;
		public const int SQL_RC_E638 = -19638;
		public const int SQL_RC_E667 = -19667;
		public const int SQL_RC_E669 = -19669;
		public const int SQL_RC_E670 = -19670;
		public const int SQL_RC_E673 = -19673;
		public const int SQL_RC_E680 = -19680;
		public const int SQL_RC_E683 = -19683;

        public const int SQL_RC_E701 = -19701;
        public const int SQL_RC_E702 = -19702;
        public const int SQL_RC_E703 = -19703;
        public const int SQL_RC_E704 = -19704;
        public const int SQL_RC_E705 = -19705;
        public const int SQL_RC_E706 = -19706;
        public const int SQL_RC_E707 = -19707;
//
// Datasource errors
//	
		public const int SQL_RC_E802 = -19802;
		public const int SQL_RC_E803 = -19803;
		public const int SQL_RC_E804 = -19804;
		public const int SQL_RC_E805 = -19805;
		public const int SQL_RC_E811 = -19811;
		public const int SQL_RC_E818 = -19818;
		public const int SQL_RC_E822 = -19822;
		public const int SQL_RC_E840 = -19840;
		public const int SQL_RC_E902 = -19902;
		public const int SQL_RC_E910 = -19910;
		public const int SQL_RC_E911 = -19911;
		public const int SQL_RC_E912 = -19912;
		public const int SQL_RC_E930 = -19930;
	
		/// <summary>
		/// The only code in the -20000 position, separate from the -19nnn and -21nnn ranges.
		/// </summary>
		public const int ODBC_RC_NOTIMP = -20000;
	
		public const int SQL_RC_E950 = -19950;
		public const int SQL_RC_E951 = -19951;
		public const int SQL_RC_E952 = -19952;
		public const int SQL_RC_E953 = -19953;
		public const int SQL_RC_E954 = -19954;
		public const int SQL_RC_E955 = -19955;
		public const int SQL_RC_E956 = -19956;
		public const int SQL_RC_E957 = -19957;
		public const int SQL_RC_E958 = -19958;
		public const int SQL_RC_E959 = -19959;
		public const int SQL_RC_E960 = -19960;
		public const int SQL_RC_E961 = -19961;
		public const int SQL_RC_E962 = -19962;
		public const int SQL_RC_E964 = -19964;
		public const int SQL_RC_E968 = -19968;
		public const int SQL_RC_E970 = -19970;
		public const int SQL_RC_E972 = -19972;
		public const int SQL_RC_E974 = -19974;
		public const int SQL_RC_E976 = -19976;
		public const int SQL_RC_E978 = -19978;
		public const int SQL_RC_E980 = -19980;
		public const int SQL_RC_E982 = -19982;
		public const int SQL_RC_E984 = -19984;
		public const int SQL_RC_E985 = -19985;
		public const int SQL_RC_E986 = -19986;
		public const int SQL_RC_E988 = -19988;
		public const int SQL_RC_E990 = -19990;
		public const int SQL_RC_E992 = -19992;
		public const int SQL_RC_E994 = -19994;
		public const int SQL_RC_E995 = -19995;
		public const int SQL_RC_E996 = -19996;

		/// <summary>
		/// The five-digit codes are the negated number in their names, e.g. SQL_RC_E30070 is
		/// -30070.
		/// </summary>
		public const int SQL_RC_E30020 = -30020;
		public const int SQL_RC_E30021 = -30021;
		public const int SQL_RC_E30040 = -30040;
		public const int SQL_RC_E30070 = -30070;
		public const int SQL_RC_E30071 = -30071;
		public const int SQL_RC_E30072 = -30072;
		public const int SQL_RC_E30073 = -30073;
		public const int SQL_RC_E30074 = -30074;
		public const int SQL_RC_E30080 = -30080;
#endregion	
		/// <summary>
		/// Six diagnostic slots, cleared by Reset. Slot 2 is the row counter that SetNumRows adds
		/// to, and slot 0 gets the native code with its sign unchanged from ProcessException.
		/// </summary>
		public int[] sqlErrD = new int[6];
		/// <summary>
		/// Eleven warning flags, indexes 0 to 10, set to spaces by Reset and read or written one
		/// character at a time through SQLWarn0 to SQLWarn10.
		/// </summary>
		public char[] sqlWarn = new char[11];
		/// <summary>
		/// Chooses which vendor table ProcessException applies. The constructor always overwrites
		/// the NONE default.
		/// </summary>
		TARGETDB targetDB = TARGETDB.NONE;
	}
}
