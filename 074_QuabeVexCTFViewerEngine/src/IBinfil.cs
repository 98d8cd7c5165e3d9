using System;
using System.Diagnostics;
using BitConverter=System.BitConverter;
using Console=System.Console;
using Environment=System.Environment;
using System.Linq;
using System.Text;
using System.IO;
using QuabeVex.COBOL.Info;

namespace QuabeVex.CTF.Viewer.Engine
{
	/// <summary>
	/// Offsets below are byte positions from the start of a record. Each field's width is the gap
	/// to the next offset.
	/// </summary>
	[Charset("ASCII")]
	[Settings(0, 4, 0)]
	[SourceVersion("@(#) $Id$")]
	public class IBinfil
	{
		public const int FILE_TYPE_VERSION_0 = 0;
		public const int FILE_TYPE_VERSION_1 = 1;
		public const int FILE_TYPE_VERSION_2 = 2;
		public const int FILE_TYPE_VERSION_3 = 3;
		public const int FILE_TYPE_VERSION_MAX = 3;
		/* Record types as written out by Win/UNIX tracer. ON LITTLE ENDIAN WRITTEN DATA */
		/* RT = Record Type */
		public const ushort BINFIL_RECTYPE_FILE_HDR = 0x00;
		public const ushort BINFIL_RECTYPE_COMPID = 0x01;
		public const ushort BINFIL_RECTYPE_TRACE = 0x02;
		public const ushort BINFIL_RECTYPE_TRACE2 = 0x03;
		public const ushort BINFIL_RECTYPE_TRACE3 = 0x04;
		public const ushort BINFIL_RECTYPE_COMPID2 = 0x05;
		public const ushort BINFIL_RECTYPE_MACHINEID = 0x06;
		/// <summary>
		/// 0x8000 is a single high bit, clear of the low values 0x00–0x06 used by the other record
		/// types.
		/// </summary>
		public const ushort BINFIL_RECTYPE_CONTINUE = 0x8000;
		/* Binary Record header
     	 * This is common to all binary records.
     	 */
		public const int BINFILRECHDR_length = 0;
		public const int BINFILRECHDR_type = 2;
		/* Binary File header
     	 * When a binary file is written out first record
     	 * of the file is of this form
     	 */
		public const int BINFILHDR_length = 0;
		public const int BINFILHDR_type = 2;
		/// <summary>
		/// The signature spans bytes 4–11, exactly the 8 characters of BINFIL_SIGNATURE.
		/// </summary>
		public const int BINFILHDR_signature = 4;
		public const int BINFILHDR_version = 12;
		public const int BINFILHDR_ptr_size = 14;
		public const int BINFILHDR_pid_size = 16;
		public const int BINFILHDR_pid_offset = 18;
		public const int BINFILHDR_tid_size = 20;
		/// <summary>
		/// Flags is a 4-byte field (22–26). The BINFILHDR_FLAGS_ values are distinct single bits
		/// and may be combined.
		/// </summary>
		public const int BINFILHDR_flags = 22;
		public const int BINFILHDR_date = 26;
		public const int BINFILHDR_time = 30;
		public const int BINFILHDR_cmdline_length = 34;
		public const int BINFILHDR_cmdline_offset = 36;
		/// <summary>
		/// comp_id_rec is 4 bytes (38–42). The remaining length/offset pairs are 2 bytes each.
		/// </summary>
		public const int BINFILHDR_comp_id_rec = 38;
		public const int BINFILHDR_osname_length = 42;
		public const int BINFILHDR_osname_offset = 44;
		public const int BINFILHDR_mcname_length = 46;
		public const int BINFILHDR_mcname_offset = 48;
		public const int BINFILHDR_prev_genname_length = 50;
		public const int BINFILHDR_prev_genname_offset = 52;
		/// <summary>
		/// The named fields end at byte 54, inside the 128-byte fixed part.
		/// </summary>
		public const int BINFILHDR_fixed_part_size = 128;
		/* Signature for binary files == "MFTRACE " */
		public const string BINFIL_SIGNATURE = "MFTRACE ";
		/* Header record flags */
		/*
     BINFILHDR_FLAGS_TRACE2RECSHAVEPID - This is switched on from version 2 onwards to 
     indicate that Trace2 records have a pid in their header.
	 */
		public const uint BINFILHDR_FLAGS_TRACE2RECSHAVEPID = 1;
		public const uint BINFILHDR_FLAGS_SWAPORDER = 2;
		/*
   BINFILHDR_FLAGS_MULTIPROC - This is switched on from version 2 onwards if there
   are multiple processes being traced, i.e. the value provided in CTF_TRACE_PID_SIZE
   was set to a non-zero value.
   */
		public const uint BINFILHDR_FLAGS_MULTIPROC = 4;
		/*
   BINFILHDR_FLAGS_APPDOMAINS - This is switched on from version 2 onwards if there
   are multiple App Domains being traced.
   */
		public const uint BINFILHDR_FLAGS_APPDOMAINS = 8;
		/*
	   BINFILHDR_FLAGS_MACHINEID_PREFIX - This is switched on from version 2 onwards if 
	   there are multiple machines being traced and the machine-id is to accompany the 
	   process-id. This also possibly requires Trace 2 records to include machine-ids etc.
	   */
		public const uint BINFILHDR_FLAGS_MACHINEID_PREFIX = 16;
		/* If multiple threads of a process are also being traced each RunUnit will be issued with
   a RunUnit-ID prefix for uniqueness
   */
		public const uint BINFILHDR_FLAGS_RUNUNITS = 32;
		/* COMP_ID -- RECORD TYPE 1 */
		/* Offset of next record is in the same place as any other module */
		public const int BINFILCOMP_length = 0;
		public const int BINFILCOMP_type = 2;
		/// <summary>
		/// next is 4 bytes (4–8), id and len are 2 bytes each, and the name starts at 12.
		/// </summary>
		public const int BINFILCOMP_next = 4;
		/* Unique id number for each compid generated. */
		public const int BINFILCOMP_id = 8;
		/* Length of id. */
		public const int BINFILCOMP_len = 10;
		/* Start of compid name */
		public const int BINFILCOMP_name = 12;
		/* COMP_ID2 -- RECORD TYPE 5 */
		public const int BINFILCOMP2_length = 0;
		public const int BINFILCOMP2_type = 2;
		public const int BINFILCOMP2_next = 4;
		/// <summary>
		/// Flags is one byte, so data starts at 9.
		/// </summary>
		public const int BINFILCOMP2_flags = 8;
		public const int BINFILCOMP2_data = 9;
		/*
     BINFILCOMP2_FLAGS_process - Indicate that the compiland ID applies to the parent (process) and is
     in scope until/unless a subsequent type 5 record indicates a different compiland for the
     current thread
     */
		public const byte BINFILCOMP2_FLAGS_process = 1;
		/*
     BINFILCOMP2_FLAGS_appDomain - Indicate that the compiland ID applies to the app domain and
     is in scope until/unless a subsequent type 5 record indicates a different compiland for that
     application domain.
     This overrides any ID for process for the current thread in the relevant domain (cf
     BINFILCOMP2_FLAGS_process)
     */
		public const byte BINFILCOMP2_FLAGS_appDomain = 2;
		/* MACHINE ID -- Type 6 record - CTF_OUT_MACHINE_IDENTIFIER */
		public const int BINFILMACHINEID_length = 0;
		public const int BINFILMACHINEID_type = 2;
		/// <summary>
		/// One flag byte, a 2-byte name length at 5, and the name from 7. Fields are not aligned.
		/// </summary>
		public const int BINFILMACHINEID_flags = 4;
		public const int BINFILMACHINEID_namelen = 5;
		public const int BINFILMACHINEID_name = 7;
		/* TRACE */
		public const int BINFILTRACE_length = 0;
		public const int BINFILTRACE_type = 2;
		public const int BINFILTRACE_date = 4;
		public const int BINFILTRACE_time = 8;
		/// <summary>
		/// Date and time are 4 bytes each, level one byte, and data starts at 13.
		/// </summary>
		public const int BINFILTRACE_level = 12;
		public const int BINFILTRACE_data = 13;
		/* TRACE2 */
		public const int BINFILTRACE2_length = 0;
		public const int BINFILTRACE2_type = 2;
		/// <summary>
		/// Unlike TRACE, there are no fixed date or time fields. The flag byte at 5 says which
		/// optional fields are present.
		/// </summary>
		public const int BINFILTRACE2_level = 4;
		public const int BINFILTRACE2_flags = 5;
		public const int BINFILTRACE2_data = 6;
		/*
     BINFILTRACE2_FLAGS_thread - Indicates that the thread id field is present.
	 */
		public const byte BINFILTRACE2_FLAGS_date = 0x0001;
		public const byte BINFILTRACE2_FLAGS_time = 0x0002;
		public const byte BINFILTRACE2_FLAGS_thread = 0x0004;
		public const byte BINFILTRACE2_FLAGS_process = 0x0008;
		/*
     TRACE 3
     */
		public const int BINFILTRACE3_length = 0;
		public const int BINFILTRACE3_type = 2;
		public const int BINFILTRACE3_level = 4;
		public const int BINFILTRACE3_flags = 5;
		public const int BINFILTRACE3_data = 6;
		/*
     BINFILTRACE3_FLAGS... INDICATE WHAT ADDITIONAL FIELDS ARE PRESENT IN A RECORD...
	 */
		public const byte BINFILTRACE3_FLAGS_date = 0x0001;
		public const byte BINFILTRACE3_FLAGS_time = 0x0002;
		public const byte BINFILTRACE3_FLAGS_thread = 0x0004;
		public const byte BINFILTRACE3_FLAGS_process = 0x0008;
		/// <summary>
		/// TRACE3 adds the appDomain and rununit bits to the four TRACE2 bits.
		/// </summary>
		public const byte BINFILTRACE3_FLAGS_appDomain = 0X0010;
		public const byte BINFILTRACE3_FLAGS_rununit = 0X0020;
		/* Data Descriptors
	 * ================
	 */
		/* CTF_DATA_DESC_TYPE_... values 
     */
		public const byte BINDESC_TYPE_BINARY = 0x00;
		public const byte BINDESC_TYPE_STRING = 0x10;
		public const byte BINDESC_TYPE_POINTER = 0x20;
		public const byte BINDESC_TYPE_COMP5 = 0x30;
		public const byte BINDESC_TYPE_COMPX = 0x40;
		public const byte BINDESC_TYPE_UTF8 = 0x50;
		public const byte BINDESC_TYPE_COMP5S = 0x60;
		public const byte BINDESC_TYPE_COMPXS = 0x70;
		/// <summary>
		/// 0xFF has a high nibble that no defined type uses.
		/// </summary>
		public const byte BINDESC_TYPE_UNKNOWN = 0xFF;
		/* Bit in a descriptor saying this data block has a value description..
	   */
		public const byte BINDESC_TYPE_VALDESC = 0x08;
		/* values for CTF_DATA_LEN_TYPE_...
     */
		public const byte BINDESC_TYPE_LENDESC = 0X04;
		/* the next two bits tell us where the actual data lies for the data element in question
	   */
		public const byte BINDESC_TYPE_LEN1 = 0x00;
		public const byte BINDESC_TYPE_LEN2 = 0x01;
		public const byte BINDESC_TYPE_LEN4 = 0x02;
		public const byte BINDESC_TYPE_LEN8 = 0x03;
		/// <summary>
		/// Values 0–3 fill the two-bit field exactly.
		/// </summary>
		public const byte BINDESC_TYPE_LEN_MASK = 0x03;
		/* The value for the length is encoded here..
     */
		public const byte BINDESC_LEN_ENCODED = 0x80;
		/* NB - these values are sent as length-1 (e.g we only ever need 1,2,4 bytes etc for data lengths.
	   * See CTF_DATA_LEN_LEN_... for actual values that you want. note that we make the length value
	   * 1 less than the size that we want so that we can store length 4 in 2 bits. 
	   * CTP_DATA_LEN_VALUE_... values.
     */
		public const byte BINDESC_LEN_LEN1 = 0x01;
		public const byte BINDESC_LEN_LEN2 = 0x02;
		public const byte BINDESC_LEN_LEN4 = 0x03;
		/// <summary>
		/// The mask keeps the length bits apart from BINDESC_LEN_ENCODED in bit 7.
		/// </summary>
		public const byte BINDESC_LEN_MASK = 0x03;
		/* CTF_DATA_VALUE_ENCODED - bit telling us that value is encoded
     */
		public const byte BINDESC_VALUE_ENCODED = 0x80;
		/* Value Description
     * =================
	   */
		/* CTF_DATA_VALUE_RLE - RLE Encoding
	   */
		public const byte BINDESC_VALUE_RLE = 0x40;
		/* CTF_DATA_VALUE_LEN_DESC - value has length desc
     */
		public const byte BINDESC_VALUE_LEN_DESC = 0x08;
		/* The next three bits specify where the actual data is
     */
		public const byte BINDESC_VALUE_LEN1 = 0x01;
		public const byte BINDESC_VALUE_LEN2 = 0x02;
		public const byte BINDESC_VALUE_LEN3 = 0x03;
		public const byte BINDESC_VALUE_LEN4 = 0x04;
		public const byte BINDESC_VALUE_LEN5 = 0x05;
		public const byte BINDESC_VALUE_LEN6 = 0x06;
		public const byte BINDESC_VALUE_LEN7 = 0x07;
		/// <summary>
		/// The three length bits sit below LEN_DESC (0x08), RLE (0x40) and ENCODED (0x80), so none
		/// overlap.
		/// </summary>
		public const byte BINDESC_VALUE_LEN_MASK = 0x07;
    public IBinfil ()
    {
    }
	}
}
