/*
 * Declares the per-instance state of the remote file handler: a TCP client and its network stream,
 * string-keyed dictionaries of streams and of names, message buffers with separate length fields,
 * the last IOException, a regex match, server and login strings, and a long run of unsigned
 * numeric fields. The _MF_CONTROL property exposes the object-control field through a virtual
 * get/set pair.
 */
using QuabeVex.COBOL.Program;
namespace QuabeVex.COBOL.FileHandler;

/// <summary>
/// The instance fields of RemoteFileHandler: the ones _MF_INITDAT_0000056A sets on the first call, in the order it
/// sets them, typed by the values it gives them (the connection fields by their names: the client, its stream,
/// the message header, body and data, the last I/O error, the server-name match, server name and port, user and
/// password). Working storage is the 42456-byte _MF_WSBLOCK the constructor allocates.
/// </summary>
public partial class RemoteFileHandler {
	private ObjectControl _MF_control;
	private int _MF_FIRST_TIME_1;
	private byte[] _MF_WSBLOCK;
	private static readonly byte[] _MF_LITBLOCK;
	private byte ConnectionFlag;
	private System.Net.Sockets.TcpClient TcpConnection;
	private System.Net.Sockets.NetworkStream TCPSTREAM_000289C1;
	/// <summary>
	/// Looking up a key that is absent through the Dictionary indexer throws KeyNotFoundException,
	/// while TryGetValue returns false. The same holds for SESSIONNAMES_00028EC4.
	/// </summary>
	private System.Collections.Generic.Dictionary<string,System.Net.Sockets.NetworkStream> SESSIONTCPSTREAMS_00028A30;
	private byte[] COMMHEADER_00028AAB;
	private byte[] COMMBODY_00028B30;
	/// <summary>
	/// COMMBODYLEN_00028BB3 is its own int, so nothing in this declaration ties the count it holds
	/// to COMMBODY_00028B30.Length. COMMDATA_00028C1D and COMMDATALEN_00028CA0 are paired the same
	/// way.
	/// </summary>
	private int COMMBODYLEN_00028BB3;
	private byte[] COMMDATA_00028C1D;
	private int COMMDATALEN_00028CA0;
	/// <summary>
	/// Being typed as IOException, this field can hold that exception or any subclass of it.
	/// </summary>
	private System.IO.IOException IOEXCEPTION_00028D0A;
	/// <summary>
	/// On a Match, Success tells whether the pattern matched, and Groups gives the captured parts.
	/// </summary>
	private System.Text.RegularExpressions.Match REGEXMATCH_00028D7B;
	private string SERVERNAME_00028DEB;
	private int SERVERPORT_00028E5B;
	private System.Collections.Generic.Dictionary<string,string> SESSIONNAMES_00028EC4;
	private string UserName;
	private string Password;
	private byte StatusByte;
	private byte ModeByte;
	private ulong SequenceNumber;
	private byte ResultCode;
	private ushort HeaderLength;
	private ushort HeaderFlags;
	private ushort RecordCount;
	private ushort ReturnValue;
	private uint BlockSize;
	private uint BlockOffset;
	private ushort any;
	private ushort ScanIndex;
	private ushort FieldIndex;
	private ushort PartCount;
	private ushort SegmentLength;
	private ushort SegmentOffset;
	private ushort TokenLength;
	private ushort TokenOffset;
	private uint LimitLow;
	private uint LimitHigh;
	private uint WindowStart;
	private uint WindowEnd;
	private uint RangeStart;
	private uint RangeEnd;
	private uint MaxValue;
	private uint MinValue;
	private byte FlagA;
	private byte FlagB;
	private byte FlagC;
	private ushort PacketLength;
	private uint PacketChecksum;
	private byte ByteA;
	private byte ByteB;
	private byte ByteC;
	private ushort ShortA;
	private byte FlagD;
	private byte FlagE;
	private byte FlagF;
	private byte FlagG;
	private byte ItemTotal;
	private byte FlagH;
	private uint ElapsedHundredths;
	private byte FlagI;
	private byte FlagJ;
	private byte FlagK;
	private ushort ShortB;
	private byte[] api;
	private ushort SlotIndex;
	private ushort SlotCount;
	private uint TimeValue;
	private byte FlagL;
	private ushort ShortC;
	private byte FlagM;
	private byte app;
	private byte FlagO;
	private byte FlagP;
	private byte FlagQ;
	private byte FlagR;
	private byte FlagS;
	private byte FlagT;
	/// <summary>
	/// In unchecked C# arithmetic, which is the default, these unsigned counters wrap rather than
	/// throw: a uint at 4294967295 plus 1 becomes 0.
	/// </summary>
	private uint Counter32;
	private byte FlagU;
	private byte FlagV;
	private ushort ShortD;
	private byte FlagW;
	private byte FlagX;
	private byte FlagY;
	private byte FlagZ;
	private byte FlagAA;
	private ulong BigCounterA;
	private ulong BigCounterB;
	private ushort ShortE;
	private byte ByteD;
	private uint Number1;
	private uint Number2;
	private uint Number3;
	private byte ByteE;
	private byte ByteF;
	private ushort ShortF;
	private ushort ShortG;
	private byte ByteG;
	private byte ByteH;
	private ushort ShortH;
	private uint Limit1;
	private uint Limit2;
	private uint Number4;
	private ushort ShortI;
	private ushort ShortJ;
	private uint Number5;
	private byte ByteI;
	private ushort ShortK;
	private byte ByteJ;
	private ushort ShortL;
	private ushort ShortM;
	private uint Offset1;
	private uint Offset2;
	private uint arg;
	private uint Offset4;
	private uint Offset5;
	private uint Offset6;
	private uint Offset7;
	private ushort ShortN;
	private byte ByteK;
	private byte ByteL;
	private byte ByteM;
	private byte ByteN;
	private byte ByteO;
	private byte arr;
	private byte ByteQ;
	private byte MatchFlag;

	/// <summary>
	/// Because the property is virtual, a derived class can override how the control object is read
	/// or stored. The setter stores any value it is given, null included, with no checks.
	/// </summary>
	public virtual ObjectControl _MF_CONTROL {
		get { return _MF_control; }
		set { _MF_control = value; }
	}
}
