/*
 * Describes SQL parameters and result columns as plain data. SQLParam carries one value with its
 * type, length, precision, scale and null flags. SQLDA groups such values with counts, a data
 * source choice, a row array size and optional ADO.NET rows read in a given column order. Neither
 * class has methods or constructors, so every field starts at its default (null, zero or false)
 * until other code fills it. Callers must keep sqld, sqln and the parameter list consistent
 * themselves.
 */
using System;
using System.Data;
using System.Collections;
using System.Runtime;
using System.Runtime.InteropServices;

namespace QuabeVex.OpenESQL
{
	/// <summary>
	/// ComVisible(false) keeps this type out of COM type libraries even when the assembly is
	/// exposed to COM.
	/// </summary>
	[ComVisible(false)] 
	public class SQLParam
	{
		/// <summary>
		/// The System.Data type of the value; an unset field holds zero, which is
		/// DbType.AnsiString.
		/// </summary>
		public DbType sqltype;
		
		public Int16  COBOLType;

		public int    sqllen;
		
		/// <summary>
		/// Byte, so precision and scale are limited to 0 through 255.
		/// </summary>
		public Byte   sqlprec;

		public Byte   sqlscale;

		/// <summary>
		/// sqlnullable and sqlnull are separate flags, so a column may allow nulls while its
		/// current value is not null.
		/// </summary>
		public Boolean sqlnullable;

		public Boolean sqlnull;

		/// <summary>
		/// Holds the value boxed as Object, so value types must be unboxed to their exact type when
		/// read.
		/// </summary>
		public Object  sqldata;

		public String  sqlcolname;

		/// <summary>
		/// Chooses which DataRowVersion of a row's column, such as Original or Current, applies to
		/// this value.
		/// </summary>
		public DataRowVersion sqlcolversion;
 	}
	
	[ComVisible(false)] 
	public class SQLDA
	{
		/// <summary>
		/// Codes come in pairs: each even code is a non-null form and the next odd code, one
		/// higher, is its nullable form, for example ESQL_DATE_CHAR 384 and ESQL_DATE_CHAR_NULL
		/// 385.
		/// </summary>
		[ComVisible(false)]
		public enum SQLTYPE
		{
			ESQL_DATE_CHAR                 = 384,
			ESQL_DATE_CHAR_NULL            = 385,
			ESQL_DATE_REC                  = 386,
			ESQL_DATE_REC_NULL             = 387,
			ESQL_TIME_CHAR                 = 388,
			ESQL_TIME_CHAR_NULL            = 389,
			ESQL_TIME_REC                  = 390,
			ESQL_TIME_REC_NULL             = 391,
			ESQL_TIMESTAMP_CHAR            = 392,
			ESQL_TIMESTAMP_CHAR_NULL       = 393,
			ESQL_TIMESTAMP_REC             = 394,
			ESQL_TIMESTAMP_REC_NULL        = 395,
			ESQL_LONGVARBINARY             = 404,
			ESQL_LONGVARBINARY_NULL        = 405,
			ESQL_LONGVARCHAR               = 408,
			ESQL_LONGVARCHAR_NULL          = 409,
			ESQL_BINARY                    = 444,
			ESQL_BINARY_NULL               = 445,
			ESQL_VARBINARY                 = 446,
			ESQL_VARBINARY_NULL            = 447,
			ESQL_VARCHAR                   = 448,
			ESQL_VARCHAR_NULL              = 449,
			ESQL_CHARVARYING               = 450,
			ESQL_CHARVARYING_NULL          = 451,
			ESQL_CHAR                      = 452,
			ESQL_CHAR_NULL                 = 453,
			ESQL_CHAR_FIXED                = 454,
			ESQL_CHAR_FIXED_NULL           = 455,
			SQL_TYP_LONG                   = 456,
			SQL_TYP_NLONG                  = 457,
			ESQL_VARGRAPH                  = 464,
			ESQL_NVARGRAPH                 = 465,
			ESQL_GRAPHIC                   = 468,
			ESQL_NGRAPHIC                  = 469,
			ESQL_LONGRAPH                  = 472,
			ESQL_NLONGRAPH                 = 473,
			SQL_TYP_LSTR                   = 476,
			SQL_TYP_NLSTR                  = 477,
			ESQL_DOUBLE                    = 480,
			ESQL_DOUBLE_NULL               = 481,
			ESQL_REAL                      = 482,
			ESQL_REAL_NULL                 = 483,
			ESQL_DECIMAL                   = 484,
			ESQL_DECIMAL_NULL              = 485,
			ESQL_BIGINT                    = 492,
			ESQL_BIGINT_NULL               = 493,
			ESQL_INTEGER                   = 496,
			ESQL_INTEGER_NULL              = 497,
			ESQL_SMALLINT                  = 500,
			ESQL_SMALLINT_NULL             = 501,
			ESQL_TINYINT                   = 502,
			ESQL_TINYINT_NULL              = 503,
			ESQL_UDISP_UNSIGN              = 510,     
			ESQL_NUDISP_UNSIGN             = 511,     
			ESQL_UDISP_SIGN_LEAD_SEP       = 512,     
			ESQL_NUDISP_SIGN_LEAD_SEP      = 513,     
			ESQL_UDISP_SIGN_TRAIL_SEP      = 514,     
			ESQL_NUDISP_SIGN_TRAIL_SEP     = 515,     
			ESQL_UDISP_SIGN_LEAD_INC       = 516,     
			ESQL_NUDISP_SIGN_LEAD_INC      = 517,     
			ESQL_UDISP_SIGN_TRAIL_INC      = 518,     
			ESQL_NUDISP_SIGN_TRAIL_INC     = 519,     
			ESQL_OBJECT_REF                = 600,      
			ESQL_OBJECT_REF_NULL           = 601,     
			ESQL_CONDITION_VALUE           = 602,     
			ESQL_CONDITION_VALUE_NULL      = 603,   
			ESQL_OBJECT_STR                = 604,    
			ESQL_OBJECT_STR_NULL           = 605,     
			ESQL_OBJECT_BYTE               = 606,    
			ESQL_OBJECT_BYTE_NULL          = 607,       
			ESQL_WCHAR                     = 1080, 			
			ESQL_WCHAR_NULL                = 1081, 	     
			ESQL_WVARCHAR                  = 1090, 	        
			ESQL_WVARCHAR_NULL             = 1091, 	       
			ESQL_WLONGVARCHAR              = 1100, 	       
			ESQL_WLONGVARCHAR_NULL         = 1101, 	      
			ESQL_UNICODE_CHAR              = 1950, 	      			
			ESQL_UNICODE_CHAR_NULL         = 1951, 	        
			ESQL_UNICODE_VARCHAR           = 1960, 	       
			ESQL_UNICODE_VARCHAR_NULL      = 1961, 	        
			ESQL_UNICODE_LONGVARCHAR       = 1970, 	        
			ESQL_UNICODE_LONGVARCHAR_NULL  = 1971,     
			/// <summary>
			/// Listed after the larger codes, but every value is explicit, so their place in the
			/// enum does not change them; 460 to 463 fill the gap between 457 and 464.
			/// </summary>
			SQL_TYP_CSTR                   = 460,
			SQL_TYP_NCSTR                  = 461,
			SQL_TYP_NTBSTR                 = 462,
			SQL_TYP_NNTBSTR                = 463,       
		}
		
		[ComVisible(false)]
		public enum DATASOURCE
		{
			/// <summary>
			/// First member, so it is the value of dataSource when nothing sets it.
			/// </summary>
			SRC_STATEMENT,
			SRC_SQLDA,
			SRC_DATAROWS
		}
		
		//This number of input parameters to the sql statement
		public int    sqld;
		//Named sqlda, the number of parameters described in the sqlda. If DataSource is SRC_SQLDA then this matches sqld.
		public int    sqln;

		public DATASOURCE dataSource;

	    /// <summary>
	    /// Rows to take values from, read with rowVersion and in the order given by colOrdinals.
	    /// </summary>
	    public DataRowCollection dataRows;

		public DataRowVersion rowVersion;

		// Indexes of the column ordinals in the order they appear in the fetch statement select list or the select columns of the table.
		// This is IMPORTANT for the ODBC method of getting column values.  
		// These indexes show what order to retrieve the column values.
		public int[] colOrdinals;		

		public int arraySize;
		
		/// <summary>
		/// An untyped ArrayList, so elements come back as Object and must be cast to their type
		/// when read.
		/// </summary>
		public ArrayList  SQLParams;
	}
}
