/*
 * Records host-variable values into the parameter slots of this object's SQLDAs, exposes the
 * current SQL error state, and routes ADO-specific embedded SQL calls. Each sqlasetv* setter
 * writes into SQLDAs[sqldaId].SQLParams[sqlvar_index], filling in the value, its DbType, length
 * and null flags. A setter does nothing while abortStatement is set or when that SQLDA slot is
 * null. The SQL* properties and the adoaintp/adogintp routines read errorHandler, with the message
 * text cleaned by sqlgintp. adoxcall picks its action from call_type and uses the text from
 * getSQLText together with those parameter slots.
 */
using System;
using System.Text;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Data;
using System.Reflection;
using QuabeVex.COBOL.Program;

using QuabeVex.COBOL.Runtime.Common;
using QuabeVex.COBOL.Runtime;

namespace WeldeTix {
	public partial class WeldeTix {

		#region External ADO.NET procedures

		/// <summary>
		/// Picks the DbType in two passes. The sqltype code first chooses Binary or String, and
		/// then the runtime type of sql_data overrides that choice. For example, a byte[] passed
		/// with a string sqltype still ends up as Binary.
		/// </summary>
		public void sqlasetvobject(Int16 sqldaId, short sqlvar_index,
			short sqltype, int sqllen, object sql_data, Int16 sqlind)
		{
			if (this.abortStatement)
				return;
			if (this.SQLDAs[sqldaId] != null)
			{
				SQLParam sqlParam = this.SQLDAs[sqldaId].SQLParams[sqlvar_index];
				sqlParam.COBOLType = sqltype;
				sqlParam.sqldata = sql_data;
				sqlParam.sqllen = sqllen;
				if ((int)sqltype == (int)SQLDA.SQLTYPE.ESQL_CLIENT_BINARY ||
  					(int) sqltype == (int) SQLDA.SQLTYPE.ESQL_CLIENT_BINARY_NULL)
					sqlParam.sqltype = DbType.Binary;
				else
					sqlParam.sqltype = DbType.String;
				// When the data is a string or byte[], sqllen keeps the caller's value. A char
				// becomes a one-character fixed-length string.
				if (sql_data is string)
				{
					sqlParam.sqltype = DbType.String;
				}
				else if (sql_data is byte[])
				{
					sqlParam.sqltype = DbType.Binary;
				}
				else if (sql_data is char)
				{
					sqlParam.sqltype = DbType.StringFixedLength;
					sqlParam.sqllen = 1;
					sqlParam.sqldata = Convert.ToString(sql_data);
				}
				else if (sqllen == 4)
				{
					// Any other value reported with sqllen 4 has its length widened: to 65000 on
					// Oracle, otherwise to -1. The null check on currentConnection lets this
					// branch run before a connection exists.
					if (currentConnection != null && currentConnection.dbmsType == DBMSType.DBMS_Oracle)
						sqlParam.sqllen = 65000;
					else
						sqlParam.sqllen = -1;
				}
				else
					sqlParam.sqllen = sqllen;
				// An odd sqltype code marks the column nullable; for example, 0x1 set in 0x1C5
				// means nullable. An indicator of -1 or a null value makes the parameter null.
				sqlParam.sqlnullable = ((sqltype & 0x1) > 0);
				sqlParam.sqlnull = (sqlind == -1);
				if (sql_data == null)
				{
					sqlParam.sqlnull = true;
				}
				// Date and time values that ended up typed as String are sent as their default
				// string form. Null parameters are left untouched.
				if (sqlParam.sqltype == DbType.String && !(sqlParam.sqlnull)) 
				{
					if (sql_data is System.DateTime || sql_data is System.DateTimeOffset || sql_data is System.TimeSpan)
						sqlParam.sqldata = Convert.ToString(sql_data);
				}
			}
		}

		/// <summary>
		/// Stores a bool as DbType.Boolean. Nullability comes from the low bit of sqltype, and the
		/// null flag is set when sqlind is -1.
		/// </summary>
		public void sqlasetvbool(Int16 sqldaId, short sqlvar_index,
			short sqltype, int sqllen, bool sql_data,
			Int16 sqlind)
		{
			if (this.abortStatement)
				return;
			if (this.SQLDAs[sqldaId] != null)
			{
				SQLParam sqlParam = this.SQLDAs[sqldaId].SQLParams[sqlvar_index];
				sqlParam.COBOLType = sqltype;
				sqlParam.sqldata = sql_data;
				sqlParam.sqltype = DbType.Boolean;
				sqlParam.sqllen = sqllen;
				sqlParam.sqlnullable = ((sqltype & 0x1) > 0);
				sqlParam.sqlnull = (sqlind == -1);
			}
		}

		/// <summary>
		/// Stores a signed byte under DbType.Byte, with the same nullability and indicator rules as
		/// the other setters.
		/// </summary>
		public void sqlasetvtiny(Int16 sqldaId, short sqlvar_index,
			short sqltype, int sqllen, sbyte sql_data,
			Int16 sqlind)
		{
			if (this.abortStatement)
				return;
			if (this.SQLDAs[sqldaId] != null)
			{
				SQLParam sqlParam = this.SQLDAs[sqldaId].SQLParams[sqlvar_index];
				sqlParam.COBOLType = sqltype;
				sqlParam.sqldata = sql_data;
				sqlParam.sqltype = DbType.Byte;
				sqlParam.sqllen = sqllen;
				sqlParam.sqlnullable = ((sqltype & 0x1) > 0);
				sqlParam.sqlnull = (sqlind == -1);
			}
		}

		/// <summary>
		/// Stores a short as DbType.Int16, with the same nullability and indicator rules as the
		/// other setters.
		/// </summary>
		public void sqlasetvsmall(Int16 sqldaId, short sqlvar_index,
			short sqltype, int sqllen, short sql_data,
			Int16 sqlind)
		{
			if (this.abortStatement)
				return;
			if (this.SQLDAs[sqldaId] != null)
			{
				SQLParam sqlParam = this.SQLDAs[sqldaId].SQLParams[sqlvar_index];
				sqlParam.COBOLType = sqltype;
				sqlParam.sqldata = sql_data;
				sqlParam.sqltype = DbType.Int16;
				sqlParam.sqllen = sqllen;
				sqlParam.sqlnullable = ((sqltype & 0x1) > 0);
				sqlParam.sqlnull = (sqlind == -1);
			}
		}

		/// <summary>
		/// Stores an int as DbType.Int32, with the same nullability and indicator rules as the
		/// other setters.
		/// </summary>
		public void sqlasetvint(Int16 sqldaId, short sqlvar_index,
			short sqltype, int sqllen, int sql_data,
			Int16 sqlind)
		{
			if (this.abortStatement)
				return;
			if (this.SQLDAs[sqldaId] != null)
			{
				SQLParam sqlParam = this.SQLDAs[sqldaId].SQLParams[sqlvar_index];
				sqlParam.COBOLType = sqltype;
				sqlParam.sqldata = sql_data;
				sqlParam.sqltype = DbType.Int32;
				sqlParam.sqllen = sqllen;
				sqlParam.sqlnullable = ((sqltype & 0x1) > 0);
				sqlParam.sqlnull = (sqlind == -1);
				sqlParam.COBOLType = sqltype;
			}
		}

		/// <summary>
		/// Stores a long as DbType.Int64, with the same nullability and indicator rules as the
		/// other setters.
		/// </summary>
		public void sqlasetvbigint(Int16 sqldaId, short sqlvar_index,
			short sqltype, int sqllen, Int64 sql_data,
			Int16 sqlind)
		{
			if (this.abortStatement)
				return;
			if (this.SQLDAs[sqldaId] != null)
			{
				SQLParam sqlParam = this.SQLDAs[sqldaId].SQLParams[sqlvar_index];
				sqlParam.COBOLType = sqltype;
				sqlParam.sqldata = sql_data;
				sqlParam.sqltype = DbType.Int64;
				sqlParam.sqllen = sqllen;
				sqlParam.sqlnullable = ((sqltype & 0x1) > 0);
				sqlParam.sqlnull = (sqlind == -1);
			}
		}


		/// <summary>
		/// Stores a float as DbType.Single, with the same nullability and indicator rules as the
		/// other setters.
		/// </summary>
		public void sqlasetvsingle(Int16 sqldaId, short sqlvar_index,
			short sqltype, int sqllen, float sql_data,
			Int16 sqlind)
		{
			if (this.abortStatement)
				return;
			if (this.SQLDAs[sqldaId] != null)
			{
				SQLParam sqlParam = this.SQLDAs[sqldaId].SQLParams[sqlvar_index];
				sqlParam.COBOLType = sqltype;
				sqlParam.sqldata = sql_data;
				sqlParam.sqltype = DbType.Single;
				sqlParam.sqllen = sqllen;
				sqlParam.sqlnullable = ((sqltype & 0x1) > 0);
				sqlParam.sqlnull = (sqlind == -1);
			}
		}

		/// <summary>
		/// Stores a double as DbType.Double, with the same nullability and indicator rules as the
		/// other setters.
		/// </summary>
		public void sqlasetvdouble(Int16 sqldaId, short sqlvar_index,
			short sqltype, int sqllen, double sql_data,
			Int16 sqlind)
		{
			if (this.abortStatement)
				return;
			if (this.SQLDAs[sqldaId] != null)
			{
				SQLParam sqlParam = this.SQLDAs[sqldaId].SQLParams[sqlvar_index];
				sqlParam.COBOLType = sqltype;
				sqlParam.sqldata = sql_data;
				sqlParam.sqltype = DbType.Double;
				sqlParam.sqllen = sqllen;
				sqlParam.sqlnullable = ((sqltype & 0x1) > 0);
				sqlParam.sqlnull = (sqlind == -1);
			}
		}

		/// <summary>
		/// Stores a decimal. Precision and scale are set according to the sqltype code.
		/// </summary>
		public void sqlasetvdecimal(Int16 sqldaId, short sqlvar_index,
			short sqltype, int sqllen, decimal sql_data,
			Int16 sqlind)
		{
			if (this.abortStatement)
				return;
			if (this.SQLDAs[sqldaId] != null)
			{
				SQLParam sqlParam = this.SQLDAs[sqldaId].SQLParams[sqlvar_index];
				sqlParam.COBOLType = sqltype;
				sqlParam.sqldata = sql_data;
				sqlParam.sqltype = DbType.Decimal;
				sqlParam.sqllen = sqllen;
				sqlParam.sqlnullable = ((sqltype & 0x1) > 0);
				sqlParam.sqlnull = (sqlind == -1);
				// ESQL_CLIENT_DECIMAL values are converted to double and sent as DbType.Double.
				// The early return skips setting precision and scale, so those fields keep
				// whatever they held before.
				if ((int)sqltype == (int)SQLDA.SQLTYPE.ESQL_CLIENT_DECIMAL)
				{
					sqlParam.sqltype = DbType.Double;
					sqlParam.sqldata = Convert.ToDouble(sql_data);
					return;
				}
				if ((int) sqltype == (int) SQLDA.SQLTYPE.ESQL_CLIENT_COMP5)
				{
					sqlParam.sqltype = DbType.Decimal;
					sqlParam.sqlprec = (byte) SQLA_SET_SCROLLOPT;
					sqlParam.sqlscale = 10;
					return;
				}
				// For other decimal codes, precision and scale are both derived from sqllen
				// through Converter.
				sqlParam.sqlprec = Converter.Precision(sqllen);
				sqlParam.sqlscale = Converter.Scale(sqllen);
			}
		}	

		/// <summary>
		/// Maps the sqltype code to Date, Time or a datetime type. The switch has no default case,
		/// so an unlisted code leaves sqlParam.sqltype at its previous value.
		/// </summary>
		public void sqlasetvtimestamp(Int16 sqldaId, short sqlvar_index,
			short sqltype, int sqllen, DateTime sql_data,
			Int16 sqlind)
		{
			if (this.abortStatement)
				return;
			if (this.SQLDAs[sqldaId] != null)
			{
				SQLParam sqlParam = this.SQLDAs[sqldaId].SQLParams[sqlvar_index];
				sqlParam.COBOLType = sqltype;
				sqlParam.sqldata = sql_data;
				switch ((SQLDA.SQLTYPE) sqltype)
				{
					case SQLDA.SQLTYPE.ESQL_DATE_CHAR:
					case SQLDA.SQLTYPE.ESQL_DATE_CHAR_NULL:
					case SQLDA.SQLTYPE.ESQL_DATE_REC:
					case SQLDA.SQLTYPE.ESQL_DATE_REC_NULL:
						sqlParam.sqltype = DbType.Date;
						break;
					case SQLDA.SQLTYPE.ESQL_TIME_CHAR:
					case SQLDA.SQLTYPE.ESQL_TIME_CHAR_NULL:
					case SQLDA.SQLTYPE.ESQL_TIME_REC:
					case SQLDA.SQLTYPE.ESQL_TIME_REC_NULL:
						sqlParam.sqltype = DbType.Time;
						break;
					case SQLDA.SQLTYPE.ESQL_TIMESTAMP_CHAR:
					case SQLDA.SQLTYPE.ESQL_TIMESTAMP_CHAR_NULL:
					case SQLDA.SQLTYPE.ESQL_TIMESTAMP_REC:
					case SQLDA.SQLTYPE.ESQL_TIMESTAMP_REC_NULL:
					case SQLDA.SQLTYPE.ESQL_OBJECT_DATETIME:
					case SQLDA.SQLTYPE.ESQL_OBJECT_DATETIME_NULL:
						// This line dereferences currentConnection without a null check, so a
						// connection must already be current. SQL Server gets DateTime2 with scale
						// 7, and other databases get DateTime.
						if (currentConnection.dbmsType == DBMSType.DBMS_MSSqlServer)
						{
							sqlParam.sqltype = DbType.DateTime2;
							sqlParam.sqlscale = 7;
						}
						else
							sqlParam.sqltype = DbType.DateTime;
						break;
					case SQLDA.SQLTYPE.ESQL_DATETIMEOFFSET:
					case SQLDA.SQLTYPE.ESQL_DATETIMEOFFSET_NULL:
					    sqlParam.sqltype = DbType.DateTimeOffset;
					    break;
					case SQLDA.SQLTYPE.ESQL_TIME2:
					case SQLDA.SQLTYPE.ESQL_TIME2_NULL:
							sqlParam.sqltype = DbType.Time;
							break;
					case SQLDA.SQLTYPE.ESQL_OBJECT_REF:
					case SQLDA.SQLTYPE.ESQL_OBJECT_REF_NULL:
							sqlParam.sqltype = DbType.DateTime;
							break;
				}
				sqlParam.sqllen = sqllen;
				sqlParam.sqlnullable = ((sqltype & 0x1) > 0);
				sqlParam.sqlnull = (sqlind == -1);
			}
		}

		/// <summary>
		/// Handles DateTimeOffset values with the same code-to-DbType mapping as the timestamp
		/// setter. Offset and DATETIMEOFFSET codes become DbType.DateTimeOffset with scale 7.
		/// Unlisted codes keep the previous sqltype.
		/// </summary>
		public void sqlasetvdatetimeoffset (Int16 sqldaId, short sqlvar_index, short sqltype,
			int sqllen, DateTimeOffset sql_data, Int16 sqlind)
		{
		    if (this.abortStatement)
			    return;
		    if (this.SQLDAs[sqldaId] != null)
		    {
                SQLParam sqlParam = this.SQLDAs[sqldaId].SQLParams[sqlvar_index];
                sqlParam.COBOLType = sqltype;
                sqlParam.sqldata = sql_data;
                switch ((SQLDA.SQLTYPE) sqltype)
                {
                    case SQLDA.SQLTYPE.ESQL_DATE_CHAR:
                    case SQLDA.SQLTYPE.ESQL_DATE_CHAR_NULL:
                    case SQLDA.SQLTYPE.ESQL_DATE_REC:
                    case SQLDA.SQLTYPE.ESQL_DATE_REC_NULL:
                        sqlParam.sqltype = System.Data.DbType.Date;
                        break;
                    case SQLDA.SQLTYPE.ESQL_TIME_CHAR:
                    case SQLDA.SQLTYPE.ESQL_TIME_CHAR_NULL:
                    case SQLDA.SQLTYPE.ESQL_TIME_REC:
                    case SQLDA.SQLTYPE.ESQL_TIME_REC_NULL:
                        sqlParam.sqltype = System.Data.DbType.Time;
                        break;
                    case SQLDA.SQLTYPE.ESQL_TIME2:
                    case SQLDA.SQLTYPE.ESQL_TIME2_NULL:
                        sqlParam.sqltype = DbType.Time;
                        break;
                    case SQLDA.SQLTYPE.ESQL_TIMESTAMP_CHAR:
                    case SQLDA.SQLTYPE.ESQL_TIMESTAMP_CHAR_NULL:
                    case SQLDA.SQLTYPE.ESQL_TIMESTAMP_REC:
                    case SQLDA.SQLTYPE.ESQL_TIMESTAMP_REC_NULL:
                        sqlParam.sqltype = System.Data.DbType.DateTime;
                        // Plain timestamp codes stay DbType.DateTime here as well. On SQL Server
                        // only the scale is set to 7, and this again requires currentConnection to
                        // be non-null.
                        if (currentConnection.dbmsType == DBMSType.DBMS_MSSqlServer)
                        {
                            sqlParam.sqlscale = 7;
                        }
                        break;
                    case SQLDA.SQLTYPE.ESQL_TIMESTAMP_OFFSET_CHAR:
                    case SQLDA.SQLTYPE.ESQL_TIMESTAMP_OFFSET_CHAR_NULL:
                    case SQLDA.SQLTYPE.ESQL_TIMESTAMP_OFFSET_REC:
                    case SQLDA.SQLTYPE.ESQL_TIMESTAMP_OFFSET_REC_NULL:
                    case SQLDA.SQLTYPE.ESQL_DATETIMEOFFSET:
                    case SQLDA.SQLTYPE.ESQL_DATETIMEOFFSET_NULL:
                        sqlParam.sqltype = System.Data.DbType.DateTimeOffset;
                        sqlParam.sqlscale = 7;
                        break;
                    case SQLDA.SQLTYPE.ESQL_OBJECT_REF:
                    case SQLDA.SQLTYPE.ESQL_OBJECT_REF_NULL:
                            sqlParam.sqltype = DbType.DateTimeOffset;
                            break;
                }

                sqlParam.sqllen = sqllen;
                sqlParam.sqlnullable = ((sqltype & 0x1) > 0);
                sqlParam.sqlnull = (sqlind == -1);

		    }
        }		

		/// <summary>
		/// Handles TimeSpan values. Time and TIMESPAN object codes map to DbType.Time. Unlisted
		/// codes keep the previous sqltype.
		/// </summary>
		public void sqlasetvtimespan (Int16 sqldaId, short sqlvar_index, short sqltype,
			int sqllen, TimeSpan sql_data, Int16 sqlind)
		{
		    if (this.abortStatement)
			    return;
		    if (this.SQLDAs[sqldaId] != null)
		    {
			SQLParam sqlParam = this.SQLDAs[sqldaId].SQLParams[sqlvar_index];
			sqlParam.COBOLType = sqltype;
			sqlParam.sqldata = sql_data;
			switch ((SQLDA.SQLTYPE) sqltype)
			{
				case SQLDA.SQLTYPE.ESQL_DATE_CHAR:
				case SQLDA.SQLTYPE.ESQL_DATE_CHAR_NULL:
				case SQLDA.SQLTYPE.ESQL_DATE_REC:
				case SQLDA.SQLTYPE.ESQL_DATE_REC_NULL:
					sqlParam.sqltype = System.Data.DbType.Date;
					break;
				case SQLDA.SQLTYPE.ESQL_TIME_CHAR:
				case SQLDA.SQLTYPE.ESQL_TIME_CHAR_NULL:
				case SQLDA.SQLTYPE.ESQL_TIME_REC:
				case SQLDA.SQLTYPE.ESQL_TIME_REC_NULL:
					sqlParam.sqltype = System.Data.DbType.Time;
					break;
				case SQLDA.SQLTYPE.ESQL_TIME2:
				case SQLDA.SQLTYPE.ESQL_TIME2_NULL:
				case SQLDA.SQLTYPE.ESQL_OBJECT_TIMESPAN:
				case SQLDA.SQLTYPE.ESQL_OBJECT_TIMESPAN_NULL:
						sqlParam.sqltype = DbType.Time;
						break;
				case SQLDA.SQLTYPE.ESQL_TIMESTAMP_CHAR:
				case SQLDA.SQLTYPE.ESQL_TIMESTAMP_CHAR_NULL:
				case SQLDA.SQLTYPE.ESQL_TIMESTAMP_REC:
				case SQLDA.SQLTYPE.ESQL_TIMESTAMP_REC_NULL:
					sqlParam.sqltype = System.Data.DbType.DateTime;
					break;
				case SQLDA.SQLTYPE.ESQL_DATETIMEOFFSET:
				case SQLDA.SQLTYPE.ESQL_DATETIMEOFFSET_NULL:
					sqlParam.sqltype = System.Data.DbType.DateTimeOffset;
					break;
				case SQLDA.SQLTYPE.ESQL_OBJECT_REF:
				case SQLDA.SQLTYPE.ESQL_OBJECT_REF_NULL:
						// For object-reference codes the TimeSpan is sent as a string in its
						// default format, such as 01:02:03.
						sqlParam.sqltype = DbType.String;
						if (sqlParam.sqldata is TimeSpan)
							sqlParam.sqldata = Convert.ToString(sql_data);
						break;
			}

			sqlParam.sqllen = sqllen;
			sqlParam.sqlnullable = ((sqltype & 0x1) > 0);
			sqlParam.sqlnull = (sqlind == -1);

		    }
		}

		#endregion

        public Error ErrorHandler 
		{
			get 
			{
				return errorHandler;
			}
		}

		/// <summary>
		/// Copies the cleaned error message into bBuffer for the caller. It always returns 0,
		/// whatever the error state.
		/// </summary>
		public int adoaintp (Int16 buffer_length, Int16 line_width, Reference sqlca,
			Reference bBuffer)
		{
			string strBuff = sqlgintp(buffer_length, line_width);					  
			// In EBCDIC mode the message is converted in place by oesqlebc and copied into a
			// buffer pre-filled with byte 64. A short message keeps that filler after its end. A
			// long message is cut to buffer_length, for example 80 bytes copied from 120.
			if (this.isEBCDIC)
			{
				byte[] inpBuffLoc0 = new byte[buffer_length];
				for (int i=0;i<buffer_length;i++)
				{
					inpBuffLoc0[i] = 64;
				}

				byte[] inpBuffLoc = System.Text.Encoding.Default.GetBytes(strBuff);			  
				Reference inpBuffLoc1 = new Reference(inpBuffLoc, 0, inpBuffLoc.Length);
				oesqlebc(EBCDIC_Mode.convert_ASCII_to_EBCDIC, (uint)inpBuffLoc.Length, inpBuffLoc1);
				Array.Copy(inpBuffLoc, 0, inpBuffLoc0, 0, Math.Min(inpBuffLoc.Length, inpBuffLoc0.Length));
				strBuff = Helper.MoveAlphaToString(inpBuffLoc0, 0, inpBuffLoc0.Length);
			}
			if (strBuff.Length == 0)  
				bBuffer.PutString(""+"", buffer_length, runUnit);
			else
				bBuffer.PutString(strBuff+"", buffer_length, runUnit);
			return 0;
		}

		/// <summary>
		/// Same as adoaintp but without EBCDIC conversion. PutString is given buffer_length to
		/// bound the write into bBuffer.
		/// </summary>
		public int adogintp (Int16 buffer_length, Int16 line_width, Reference sqlca,
			Reference bBuffer)
		{
			string strBuff = sqlgintp(buffer_length, line_width);					  
			if (strBuff.Length == 0)  
				bBuffer.PutString(""+"", buffer_length, runUnit);
			else
				bBuffer.PutString(strBuff+"", buffer_length, runUnit);
			return 0;
		}

		/// <summary>
		/// String overload of adogintp. The message is truncated to buffer_length characters: with
		/// buffer_length 5, "Connection failed" becomes "Conne". Math.Max turns a negative length
		/// into an empty result.
		/// </summary>
		public int adogintp (Int16 buffer_length, Int16 line_width, ref String sqlca,
			ref String bBuffer )
		{
			string strBuff = sqlgintp(buffer_length, line_width);					  
			if ( strBuff.Length == 0)  
				bBuffer = "";
			else
			{
				if (buffer_length >= strBuff.Length)
					bBuffer = strBuff;
				else
					bBuffer = strBuff.Substring(0, Math.Max((int)buffer_length, 0));
			}			
			return 0;
		}

		/// <summary>
		/// Returns errorHandler.SQLMessage with every character below a space replaced by a space,
		/// so "Bad\r\nrow" becomes "Bad  row". The length never changes.
		/// </summary>
		public string sqlgintp (Int16 buffer_length, Int16 line_width)
		{
			StringBuilder tempSB = new StringBuilder(errorHandler.SQLMessage);
			for (int i=0; i < tempSB.Length; i++)
			{
				if (tempSB[i] < ' ')
					tempSB[i] = ' ';
			}
			
			return tempSB.ToString();
		}

		/// <summary>
		/// These read-only properties forward to errorHandler, so they reflect the last error it
		/// recorded.
		/// </summary>
		public int SQLCode 
		{
			get 
			{
				return errorHandler.SQLCode;
			}
		}

		public string SQLState 
		{
			get 
			{
				return errorHandler.SQLState;
			}
		}

		public string SQLErrmc 
		{
			get 
			{
				return errorHandler.SQLErrmc;
			}
		}

		public short SQLErrml
		{
			get 
			{
				return errorHandler.SQLErrml;
			}
		}

		public string SQLMessage
		{
			get 
			{
				return errorHandler.SQLMessage;
			}
		}

		public int SQLErrD1
		{
			get 
			{
				return errorHandler.SQLErrD1;
			}
		}

		public int SQLErrD2
		{
			get 
			{
				return errorHandler.SQLErrD2;
			}
		}

		public int SQLErrD3
		{
			get 
			{
				return errorHandler.SQLErrD3;
			}
		}

		public int SQLErrD4
		{
			get 
			{
				return errorHandler.SQLErrD4;
			}
		}

		public int SQLErrD5
		{
			get 
			{
				return errorHandler.SQLErrD5;
			}
		}

		public int SQLErrD6
		{
			get 
			{
				return errorHandler.SQLErrD6;
			}
		}

		public string SQLWarn0
		{
			get 
			{
				return errorHandler.SQLWarn0;
			}
		}

		public string SQLWarn1
		{
			get 
			{
				return errorHandler.SQLWarn1;
			}
		}

		public string SQLWarn2
		{
			get 
			{
				return errorHandler.SQLWarn2;
			}
		}

		public string SQLWarn3
		{
			get 
			{
				return errorHandler.SQLWarn3;
			}
		}

		public string SQLWarn4
		{
			get 
			{
				return errorHandler.SQLWarn4;
			}
		}

		public string SQLWarn5
		{
			get 
			{
				return errorHandler.SQLWarn5;
			}
		}

		public string SQLWarn6
		{
			get 
			{
				return errorHandler.SQLWarn6;
			}
		}

		public string SQLWarn7
		{
			get 
			{
				return errorHandler.SQLWarn7;
			}
		}

		public string SQLWarn8
		{
			get 
			{
				return errorHandler.SQLWarn8;
			}
		}

		public string SQLWarn9
		{
			get 
			{
				return errorHandler.SQLWarn9;
			}
		}

		public string SQLWarn10
		{
			get 
			{
				return errorHandler.SQLWarn10;
			}
		}

		/// <summary>
		/// Drops SQLA_TYPE_FORUSEDONNEXTLITERAL calls. Every other call_type is passed to sqlxcall.
		/// </summary>
		public void adoacall (Int16 call_type, Int16 usSection, Int16 input_sqlda_id, Int16 output_sqlda_id, Reference SQLCA)
		{
  		    if (call_type == WeldeTix.SQLA_TYPE_FORUSEDONNEXTLITERAL)
		        return;
		    sqlxcall (call_type, usSection, input_sqlda_id, output_sqlda_id);
		}
		
		/// <summary>
		/// Forwards every call_type straight to sqlxcall.
		/// </summary>
		public void adoxcall (Int16 call_type, Int16 usSection, Int16 input_sqlda_id, Int16 output_sqlda_id, int sqllen)
		{
		    sqlxcall (call_type, usSection, input_sqlda_id, output_sqlda_id);
		}
		
		/// <summary>
		/// Runs ADO-specific calls selected by call_type, using the statement text from getSQLText.
		/// Failures are reported through errorHandler instead of being thrown; only the 1001 name
		/// lookup and the 1003, 1004 and 1005 binding calls can still throw.
		/// </summary>
		private void adoxcall (Int16 call_type, Int16 usSection, Int16 input_sqlda_id, Int16 output_sqlda_id)
		{
			IDbConnection connection;
			IDbTransaction transaction;
			string command = getSQLText();

			switch (call_type)
			{
			// Scans the tokens until the keyword AS and gives the following token as the name of
			// the first table in the statement's DataSet. For example, "... AS Orders" names the
			// table Orders. Without AS nothing changes.
			case 1001:
			{
				int position = 0;

				Statement statement = this.currentConnection.FindStatement(currentProg, currentObject, usSection);
				statementForData = statement;
				string token = Util.parse(command, ref position, true).ToUpper();
				while (token != "" && token != "AS")
				{
					token = Util.parse (command, ref position, true).ToUpper();
				}
				if (token == "AS")
				{
					token = Util.parse(command, ref position, true);
					if (statement != null)
					{
						// Having an AS but no table to name is reported as error -19501. A missing
						// statement is skipped silently.
						if (statement.StatementDataSet != null && statement.StatementDataSet.Tables.Count > 0)
							statement.StatementDataSet.Tables[0].TableName = token; 
						else
							errorHandler.setSQLError(-19501, "HY011", "IDS_SQL_MSG_E500");
					}
                }
			}
				break;
				
			case 1003:
				try
				{
					// The SQLDA holds the connection and transaction at positions 0 and 1 when
					// sqld is 2, and at 1 and 2 otherwise. A failed cast sets error -19514 and
					// leaves the switch without binding.
					if (this.SQLDAs[input_sqlda_id].sqld == 2)
						connection = (IDbConnection) this.SQLDAs[input_sqlda_id].SQLParams[0].sqldata;
					else
						connection = (IDbConnection) this.SQLDAs[input_sqlda_id].SQLParams[1].sqldata;				
				}
				catch (Exception)
				{
					errorHandler.setSQLError(-19514, "24000", "IDS_SQL_MSG_E514");				
					break;
				}
				try
				{
					if (this.SQLDAs[input_sqlda_id].sqld == 2)
						transaction = (IDbTransaction) this.SQLDAs[input_sqlda_id].SQLParams[1].sqldata;
					else
						transaction = (IDbTransaction) this.SQLDAs[input_sqlda_id].SQLParams[2].sqldata;
				}
				catch (Exception)
				{
					errorHandler.setSQLError(-19514, "24000", "IDS_SQL_MSG_E514");				
					break;
				}
            
				// A null connection is rejected. A null transaction is passed on to doBind.
				if (connection == null)
				{
					errorHandler.setSQLError(-19514, "24000", "IDS_SQL_MSG_E514");				
					return;
				}
				// Parameter values are substituted into the command text before binding.
				command = this.replaceParams (command, (int) input_sqlda_id);
				this.doBind(connection, transaction, command);
				return;				
            
			case 1004:
				try
				{
					// The transaction is read from parameter 0 only, and the unchanged command
					// text goes to doRebind.
					transaction = (IDbTransaction) this.SQLDAs[input_sqlda_id].SQLParams[0].sqldata;
				}
				catch (Exception)
				{
					errorHandler.setSQLError(-19514, "24000", "IDS_SQL_MSG_E514");				
					break;
				}
				doRebind (command, transaction);
				return;
			case 1005:
				// Parameters are substituted before unbinding, as in the bind case.
				command = this.replaceParams (command, (int) input_sqlda_id);
				this.doUnbind(command);
				return;
            			
			case 1007:
			case 1009:
			case 1010:
			case 1011:
			case 1012:
			case 1013:
			case 1014:
			case 1015:
			case 1016:
			case 1017:
			case 1018:
			case 1019:
			case 1020:
			case 1021:
			case 1022:
			case 1023:
			case 1024:
			case 1025:
			case 1027:
			case 1028:
			case 1029:
			case 1030:
			case 1031:
			case 1032:
			case 1033:
			case 1035:
			case 1036:
			case 1037:
			case 1038:
			case 1039:
			case 1040:
			case 1041:
			case 1042:
			case 1043:
				try
				{
					// The handler is created on first use and reused by later calls on this
					// object.
					if (offlineDataHandler == null)
						offlineDataHandler = new ExecADOSupport(errorHandler);
					offlineDataHandler.RunTimeProcessing(currentProg, usSection, currentObject,
						command, SQLDAs[input_sqlda_id], SQLDAs[output_sqlda_id], this);
				}
				catch (Exception ex)
				{
					// Only ADO_TYPE_FILL failures go through ProcessException. All others are
					// recorded as SQLCODE -1 with SQLSTATE IM998 and the exception message.
					if (call_type == WeldeTix.ADO_TYPE_FILL)
					{
						errorHandler.ProcessException(ex);
					}
					else
						errorHandler.setSQLError(-1, "IM998", ex.Message);
				}
				return;
				
			// Codes 1000 and 1002 are accepted without any action.
			case 1000:
				return;
            	
			case 1002:
				return;
            
			// Any code not listed is recorded as error -20000 with SQLSTATE IM001.
			default:
				errorHandler.setSQLError(-20000, "IM001", "IDS_ODBC_NOTIMP");				            
				break;
			}			
		}

		public void DisconnectContext(ref Int16 initFlag)
		{	
		}
		
		/// <summary>
		/// Calls the ref overload with initFlag set to 1. That overload's body is empty, so neither
		/// call changes any state.
		/// </summary>
		public void DisconnectContext()
		{
			Int16 initFlag = 1;
			DisconnectContext(ref initFlag);
		}

		/// <summary>
		/// Loads the parser once and caches it in db2Parser. If loading fails, null is cached, and
		/// since the check is against non-null, the next call tries again.
		/// </summary>
		internal QuabeVex.OpenESQL.IHCOParser getDB2Parser()
		{
			QuabeVex.OpenESQL.IHCOParser dbParser = null;
			if (this.db2Parser != null)
				return this.db2Parser;
			try
			{
				// Takes the first entry of COBDIR, split on the platform path separator. If COBDIR
				// is unset, Split throws and the catch turns that into a null result.
				String dllPath = Environment.GetEnvironmentVariable("COBDIR").Split(new[] { Path.PathSeparator })[0];
				
                Assembly a = Assembly.LoadFrom(Path.Combine(dllPath, "bin\\PrivateAssemblies\\v4.0", "QuabeVex.COBOL.Sql.MfSqlSQLParser.dll"));
				Type commonSqlParser = a.GetType("QuabeVex.OpenESQL.HCOParser");
				
				// If the type is not found in the assembly, CreateInstance throws. The empty catch
				// hides this and any load failure, so callers must check for null.
				dbParser = (QuabeVex.OpenESQL.IHCOParser) Activator.CreateInstance(commonSqlParser);
			}
			catch (Exception)
			{
			}
			this.db2Parser = dbParser;
			return dbParser;
   		}
	}
}
