/*
 * Bridges embedded-SQL calls from COBOL programs to an IXLETEC runtime object. Each public static
 * entry point enters the run unit, picks a session id, gets that session's IXLETEC from
 * sqlagetrts, forwards the call, and leaves the run unit in a finally block. Host data crosses as
 * raw byte blocks: SQLCA and SQLDA areas are read and written at fixed offsets with little-endian
 * helpers, and host variables are converted to and from .NET strings, numbers, DateTime and
 * Decimal by SQL type code. adoastrt has to run first, because it copies the options block into
 * IXLETEC's static settings, including IlObjectify, which every later call reads to choose between
 * the runtime session id and the fixed id 1. lastOptionsName and _MF_WSBLOCK are static state
 * shared by all calls, and adoauset and adoaufet drive per-column transfers through the adoasetv
 * and adoagetv overloads.
 */
using System;
using QuabeVex.COBOL.Program;
using System.Data;
using SR=System.Resources;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Info;
namespace QuabeVex.OpenESQL {
  [Settings(18433, 0x404, 0)]
  [QuabeVex.COBOL.RuntimeServices.Charset("Neutral")]
  public class ESQL2ADO : QuabeVex.COBOL.Program.IObjectControl {
    /// <summary>
    /// Holds the name of the options set last applied, read from 30 bytes at offset 68 of the
    /// options block. adoastrt re-applies every setting only when the incoming name differs or
    /// sqlastartinit returns 1. The field is static and shared by every caller in the process, so
    /// callers that alternate different option names re-apply all settings on each start.
    /// </summary>
    private static string lastOptionsName;
    private QuabeVex.COBOL.Program.ObjectControl _MF_control;
    /// <summary>
    /// Holds one byte copied from options offset 99 in adoastrt. The byte-block adoagetv checks it
    /// for the characters '2' or '6', which write timestamp fractions as six digits instead of
    /// three. Until adoastrt runs it holds the zero set by the static constructor, and zero selects
    /// three digits.
    /// </summary>
    private static byte[] _MF_WSBLOCK;
    /// <summary>
    /// Used only as a source for Buffer.BlockCopy and CompareAlphaToAlpha. Its offsets are
    /// hard-coded throughout the file, so changing the string's length or order shifts every
    /// SQLSTATE, separator and terminator written by adoastrt, adoastop, adogintp and adoagetv.
    /// </summary>
    private static readonly byte[] _MF_LITBLOCK;
    /// <summary>
    /// Stores and returns the control object unchanged; nothing in this class reads it.
    /// </summary>
    public virtual ObjectControl _MF_CONTROL { get { return _MF_control; } set { _MF_control = value; } }
    /// <summary>
    /// Runs once before the class is first used, so both blocks exist before any entry point copies
    /// into _MF_WSBLOCK or reads the literal bytes.
    /// </summary>
    static ESQL2ADO() {
      _MF_WSBLOCK = new byte[1];
      // Literal pool: 0-3 and 0-5 the statement-cache and prefetch bounds that adoastrt compares
      // with, 1-3 and 4-9 the values it takes instead; 10 SQLSTATE "00000", 15 SQLSTATE "02000";
      // 20-22 the date, time and fraction separators and 0 the date-time separator of text
      // timestamps; 23 the NUL that ends a message.
      _MF_LITBLOCK = System.Text.Encoding.ASCII.GetBytes(" 100  00010000002000-:.\0");
    }

    /// <summary>
    /// Reads two bytes least significant first and sign-extends them through the short cast. Bytes
    /// FE FF give -2, while LoadUInt16 on the same bytes gives 65534. The SQLD count, SQLTYPE,
    /// SQLLEN, indicators and length prefixes are all read this way, so a prefix of 0x8000 or more
    /// comes out negative.
    /// </summary>
    private static short LoadInt16(byte[] block, int offset) {
      return unchecked((short)(block[offset] | (block[offset + 1] << 8)));
    }
    /// <summary>
    /// Uses the same byte order as LoadInt16 but does not sign-extend, so results range from 0 to
    /// 65535. It reads month, day and time parts.
    /// </summary>
    private static int LoadUInt16(byte[] block, int offset) {
      return block[offset] | (block[offset + 1] << 8);
    }
    /// <summary>
    /// Assembles four bytes least significant first. The shift by 24 moves the top byte into the
    /// sign bit, so 00 00 00 80 reads as -2147483648.
    /// </summary>
    private static int LoadInt32(byte[] block, int offset) {
      return block[offset] | (block[offset + 1] << 8) | (block[offset + 2] << 16) | (block[offset + 3] << 24);
    }
    /// <summary>
    /// Reinterprets the same bits as unsigned, so 00 00 00 80 reads as 2147483648. It reads 32-bit
    /// host addresses in the SQLDA and timestamp fractions, where the comparisons against 99999999
    /// and below must not see a negative number.
    /// </summary>
    private static uint LoadUInt32(byte[] block, int offset) {
      return unchecked((uint)LoadInt32(block, offset));
    }
    /// <summary>
    /// Writes only the low 16 bits, least significant first, with no range check. For example,
    /// 70000 (0x11170) is stored as 70 11, which LoadInt16 reads back as 4464. The SQLCA message
    /// length and the two-byte length prefixes written after a fetch go through here.
    /// </summary>
    private static void StoreInt16(byte[] block, int offset, int value) {
      block[offset] = (byte)(value & 0xFF);
      block[offset + 1] = (byte)((value >> 8) & 0xFF);
    }
    /// <summary>
    /// Writes all four bytes least significant first, the inverse of LoadInt32. SQLCODE at SQLCA
    /// offset 12 and the six diagnostic words at offsets 96 to 119 use it.
    /// </summary>
    private static void StoreInt32(byte[] block, int offset, int value) {
      block[offset] = (byte)(value & 0xFF);
      block[offset + 1] = (byte)((value >> 8) & 0xFF);
      block[offset + 2] = (byte)((value >> 16) & 0xFF);
      block[offset + 3] = (byte)((value >> 24) & 0xFF);
    }

    [EntryPoint]
    public static int adoastrt(Reference options, Reference SPARE, Reference SQLCA) {
      int initState;
      String name, currentName;
      int sessionId,result;
      byte[] optionsBlock = null;
      int optionsOffset = 0;
      RunUnitThread unit = null;
      try {
        unit = Control.ProgramEnter(typeof(ESQL2ADO).TypeHandle);
        // Resolves the options reference into a byte array and an offset. Every field below is
        // addressed as optionsOffset plus a fixed displacement, and the block is also written to
        // when a cache or prefetch value is replaced.
        Reference.SetAddressToPointer(options, ref optionsBlock, ref optionsOffset);
        result = 0;
        // The init state is taken before the name comparison because a return of 1 forces every
        // setting to be re-applied even when the name matches the last one.
        initState=IXLETEC.sqlastartinit();
        currentName=Helper.MoveAlphaToString(optionsBlock,optionsOffset+68,30);
        // On the first call lastOptionsName is null, so a non-null name read from the block
        // compares unequal and the settings are applied. A later call with the same name and an
        // init state other than 1 goes straight to the trace level and sqlastrt.
        if (initState == 1 || ((Object)currentName).Equals(lastOptionsName)==false) {
          lastOptionsName=Helper.MoveAlphaToString(optionsBlock,optionsOffset+68,30);
          // Keeps the target-database byte for the timestamp fraction width in adoagetv. The same
          // byte is also stored as the one-character string TargetDB a few statements later.
          Buffer.BlockCopy(optionsBlock,optionsOffset+99,_MF_WSBLOCK,0,1);
          // Flag bytes are compared with the characters '1' (0x31), '0' (0x30) or '4' (0x34). For
          // most flags only '1' sets true, so a blank or any other byte means false. The
          // IlObjectify value set here decides, for every entry point except adoastrt, whether the
          // session id comes from CBL_DOTNET_SESSION_ID or is the fixed value 1.
          if(optionsBlock[optionsOffset+152]==0x31)
          {
            IXLETEC.IlObjectify = true;
          }
          else
          {
            IXLETEC.IlObjectify = false;
          }
          // This flag works the other way from the others: only '0' gives false, so a blank or any
          // other byte turns IsolateThreads on.
          if(optionsBlock[optionsOffset+113]==0x30)
          {
            IXLETEC.IsolateThreads = false;
          }
          else
          {
            IXLETEC.IsolateThreads = true;
          }
          // Both strings are single characters taken from the adjacent bytes 99 and 100.
          IXLETEC.TargetDB=Helper.MoveAlphaToString(optionsBlock,optionsOffset+99,1);
          IXLETEC.ESQLVersion=Helper.MoveAlphaToString(optionsBlock,optionsOffset+100,1);
          if(optionsBlock[optionsOffset+130]==0x31)
          {
            IXLETEC.ODBCV3 = true;
          }
          else
          {
            IXLETEC.ODBCV3 = false;
          }
          if(optionsBlock[optionsOffset+102]==0x31)
          {
            IXLETEC.ANSI92 = true;
          }
          else
          {
            IXLETEC.ANSI92 = false;
          }
          if(optionsBlock[optionsOffset+103]==0x31)
          {
            IXLETEC.NIST = true;
          }
          else
          {
            IXLETEC.NIST = false;
          }
          if(optionsBlock[optionsOffset+106]==0x31)
          {
            IXLETEC.AutoCommit = true;
          }
          else
          {
            IXLETEC.AutoCommit = false;
          }
          // Takes the three-byte cache field as it is only when it compares higher than the
          // literal, a blank. Otherwise the literal's bytes are written over the caller's field
          // first, so the caller also sees the value that was used.
          if(Alphanumeric.CompareAlphaToAlpha(optionsBlock,optionsOffset+108,_MF_LITBLOCK,0,3,1) < 0)
          {
            IXLETEC.StatementCache = Helper.MoveAlphaToString(optionsBlock,optionsOffset+108,3);
          }
          else
          {
            Buffer.BlockCopy(_MF_LITBLOCK,1,optionsBlock,optionsOffset+108,3);
            IXLETEC.StatementCache = Helper.MoveAlphaToString(optionsBlock,optionsOffset+108,3);
          }
          // The six-byte prefetch field at offset 145 follows the same pattern as the cache field.
          // It is compared over six bytes against the start of the literal, and when the result is
          // not negative, literal bytes 4 to 9 are copied over the caller's field before it is
          // read.
          if(Alphanumeric.CompareAlphaToAlpha(optionsBlock,optionsOffset+145,_MF_LITBLOCK,0,6,1) < 0)
          {
            IXLETEC.Pf_Upd_Cursor = Helper.MoveAlphaToString(optionsBlock,optionsOffset+145,6);
          }
          else
          {
            Buffer.BlockCopy(_MF_LITBLOCK,4,optionsBlock,optionsOffset+145,6);
            IXLETEC.Pf_Upd_Cursor = Helper.MoveAlphaToString(optionsBlock,optionsOffset+145,6);
          }
          
          if(optionsBlock[optionsOffset+112]==0x31)
          {
            IXLETEC.DetectDate = true;
          }
          else
          {
            IXLETEC.DetectDate = false;
          }
          if(optionsBlock[optionsOffset+116]==0x31)
          {
            IXLETEC.CursorIsCaseSensitive = true;
          }
          else
          {
            IXLETEC.CursorIsCaseSensitive = false;
          }
          if(optionsBlock[optionsOffset+119]==0x31)
          {
            IXLETEC.CheckSingleton = true;
          }
          else
          {
            IXLETEC.CheckSingleton = false;
          }
          if(optionsBlock[optionsOffset+121]==0x31)
          {
            IXLETEC.CheckDupCursor = true;
          }
          else
          {
            IXLETEC.CheckDupCursor = false;
          }
          // Pessimistic use is keyed on the character '4' at offset 135, not on '1'. Any other
          // byte, including '1', leaves it false.
          if(optionsBlock[optionsOffset+135]==0x34)
          {
            IXLETEC.Use_Pessimistic = true;
          }
          else
          {
            IXLETEC.Use_Pessimistic = false;
          }
          if(optionsBlock[optionsOffset+131]==0x31)
          {
            IXLETEC.MainframeBehavior = true;
          }
          else
          {
            IXLETEC.MainframeBehavior = false;
          } 
          if(optionsBlock[optionsOffset+132]==0x31)
          {
            IXLETEC.DefCursor_RO = true;
          }
          else
          {
            IXLETEC.DefCursor_RO = false;
          }
          // Called only on the path that re-applies settings, and only after every setting above
          // has been assigned.
          IXLETEC.sqlaendinit();
        }
        
        // Read on every call, outside the re-apply block, so a changed trace byte at offset 137
        // takes effect even when the options name is unchanged.
        IXLETEC.TraceLevel=Helper.MoveAlphaToString(optionsBlock,optionsOffset+137,1);
        
        name=Helper.MoveAlphaToString(optionsBlock,optionsOffset+68,30);
        // Unlike every other entry point, this one always takes the session id from
        // CBL_DOTNET_SESSION_ID, whatever IlObjectify holds.
        sessionId=(int)QuabeVex.COBOL.Runtime.SessionAPI.CBL_DOTNET_SESSION_ID();
        IXLETEC.sqlastrt(name,sessionId);
      } finally {
        // ProgramExit runs in finally so the run unit entered above is left even when a call
        // throws. Every entry point in the class uses this pairing.
        Control.ProgramExit(unit);
      }
      return result;
    }
    [EntryPoint]
    public static int adoastop(Reference SQLCA) {
      IXLETEC rts;
      int sessionId;
      int result;
      byte[] sqlca = null;
      int sqlcaOffset = 0;
      RunUnitThread unit = null;
      try {
        unit = Control.ProgramEnter(typeof(ESQL2ADO).TypeHandle);
        Reference.SetAddressToPointer(SQLCA, ref sqlca, ref sqlcaOffset);
        result = 0;
        // Session id rule shared by the entry points. With IlObjectify set, the runtime session id
        // is passed to sqlagetrts; otherwise every caller passes the fixed id 1.
        if(IXLETEC.IlObjectify)
        {
          sessionId=(int)QuabeVex.COBOL.Runtime.SessionAPI.CBL_DOTNET_SESSION_ID();
        }
        else
        {
          sessionId=1;
        }
        rts=IXLETEC.sqlagetrts(sessionId);
        IXLETEC.presqlastop(sessionId);
        // SQLCA layout written here: SQLCODE at 12 (4 bytes), message length at 16 (2), message
        // text at 18 (70), six diagnostic words at 96 to 119, eleven one-byte warning flags at 120
        // to 130, and SQLSTATE at 131 (5 bytes). The code is stored first and then read back to
        // choose the branch.
        StoreInt32(sqlca,sqlcaOffset+12,(int)rts.SQLCode);
        // Codes 0 and 100 get a zero message length, 70 blanks and a fixed SQLSTATE from literal
        // offset 10 or 15. Only other codes copy SQLSTATE, message text and length from rts; a
        // code of -1, for example, takes the last branch.
        if (LoadInt32(sqlca,sqlcaOffset+12)==0) {
          StoreInt16(sqlca,sqlcaOffset+16,0);
          Alphanumeric.InitBlock(sqlca,sqlcaOffset+18,(byte)0x20,70);
          Buffer.BlockCopy(_MF_LITBLOCK, 10, sqlca, sqlcaOffset+131, 5);
        }
        else  {
          if(LoadInt32(sqlca,sqlcaOffset+12)==100)
          {
            StoreInt16(sqlca,sqlcaOffset+16,0);
            Alphanumeric.InitBlock(sqlca,sqlcaOffset+18,(byte)0x20,70);
            Buffer.BlockCopy(_MF_LITBLOCK,15,sqlca,sqlcaOffset+131,5);
          }
          else
          {
            Helper.MoveStringToAlpha(sqlca,sqlcaOffset+131,5,rts.SQLState);
            Helper.MoveStringToAlpha(sqlca,sqlcaOffset+18,70,rts.SQLErrmc);
            StoreInt16(sqlca,sqlcaOffset+16,(short)rts.SQLErrml);
          }
        }
        // The diagnostic words and warning flags are copied whatever the code is, so they are
        // refreshed on success as well.
        StoreInt32(sqlca,sqlcaOffset+96,(int)rts.SQLErrD1);
        StoreInt32(sqlca,sqlcaOffset+96+4,(int)rts.SQLErrD2);
        StoreInt32(sqlca,sqlcaOffset+96+8,(int)rts.SQLErrD3);
        StoreInt32(sqlca,sqlcaOffset+96+12,(int)rts.SQLErrD4);
        StoreInt32(sqlca,sqlcaOffset+96+16,(int)rts.SQLErrD5);
        StoreInt32(sqlca,sqlcaOffset+96+20,(int)rts.SQLErrD6);
        Helper.MoveStringToAlpha(sqlca,sqlcaOffset+120,1,rts.SQLWarn0);
        Helper.MoveStringToAlpha(sqlca,sqlcaOffset+121,1,rts.SQLWarn1);
        Helper.MoveStringToAlpha(sqlca,sqlcaOffset+122,1,rts.SQLWarn2);
        Helper.MoveStringToAlpha(sqlca,sqlcaOffset+123,1,rts.SQLWarn3);
        Helper.MoveStringToAlpha(sqlca,sqlcaOffset+124,1,rts.SQLWarn4);
        Helper.MoveStringToAlpha(sqlca,sqlcaOffset+125,1,rts.SQLWarn5);
        Helper.MoveStringToAlpha(sqlca,sqlcaOffset+126,1,rts.SQLWarn6);
        Helper.MoveStringToAlpha(sqlca,sqlcaOffset+127,1,rts.SQLWarn7);
        Helper.MoveStringToAlpha(sqlca,sqlcaOffset+128,1,rts.SQLWarn8);
        Helper.MoveStringToAlpha(sqlca,sqlcaOffset+129,1,rts.SQLWarn9);
        Helper.MoveStringToAlpha(sqlca,sqlcaOffset+130,1,rts.SQLWarn10);
        
        // Called only after the SQLCA is complete, so anything sqlastop changes in rts does not
        // reach the caller's SQLCA.
        IXLETEC.sqlastop(sessionId);
      } finally {
        Control.ProgramExit(unit);
      }
      return result;
    }
    [EntryPoint]
    public static int adoaaloc(short daId, short SQLD,short statementId, Reference SPARE) {
      IXLETEC rts;
      int sessionId;
      int result;
      RunUnitThread unit = null;
      try {
        unit = Control.ProgramEnter(typeof(ESQL2ADO).TypeHandle);
        result = 0;
        if(IXLETEC.IlObjectify)
        {
          sessionId=(int)QuabeVex.COBOL.Runtime.SessionAPI.CBL_DOTNET_SESSION_ID();
        }
        else
        {
          sessionId=1;
        }
        rts=IXLETEC.sqlagetrts(sessionId);
        rts.sqlaaloc(daId,SQLD,statementId,sessionId);
      } finally {
        Control.ProgramExit(unit);
      }
      return result;
    }
    [EntryPoint]
    public static int adoadloc(short daId, Reference SPARE) {
      IXLETEC rts;
      int sessionId;
      int result;
      RunUnitThread unit = null;
      try {
        unit = Control.ProgramEnter(typeof(ESQL2ADO).TypeHandle);
        result = 0;
        if(IXLETEC.IlObjectify)
        {
          sessionId=(int)QuabeVex.COBOL.Runtime.SessionAPI.CBL_DOTNET_SESSION_ID();
        }
        else
        {
          sessionId=1;
        }
        rts=IXLETEC.sqlagetrts(sessionId);
        rts.sqladloc(daId);
      } finally {
        Control.ProgramExit(unit);
      }
      return result;
    }
    [EntryPoint]
    public static int adoausda(short daId, Reference SQLDA, Reference SPARE) {
      IXLETEC rts;
      int sessionId;
      int result;
      byte[] sqlda = null;
      int sqldaOffset = 0;
      RunUnitThread unit = null;
      try {
        unit = Control.ProgramEnter(typeof(ESQL2ADO).TypeHandle);
        Reference.SetAddressToPointer(SQLDA, ref sqlda, ref sqldaOffset);
        result = 0;
        if(IXLETEC.IlObjectify)
        {
          sessionId=(int)QuabeVex.COBOL.Runtime.SessionAPI.CBL_DOTNET_SESSION_ID();
        }
        else
        {
          sessionId=1;
        }
        rts=IXLETEC.sqlagetrts(sessionId);
        rts.sqlaaloc(daId,LoadInt16(sqlda,sqldaOffset+14),0,sessionId);
      } finally {
        Control.ProgramExit(unit);
      }
      return result;
    }
    [EntryPoint]
    public static int adoauset(short daId, Reference SQLDA, Reference SPARE) {
      IXLETEC rts;
      int item,sessionId;
      int result,setResult;
      byte[] sqlda = null;
      int sqldaOffset = 0;
      byte[] dataBlock = null;
      int dataOffset = 0;
      byte[] indBlock = null;
      int indOffset = 0;
      byte[] workBlock = null;
      RunUnitThread unit = null;
      try {
        unit = Control.ProgramEnter(typeof(ESQL2ADO).TypeHandle);
        // Eight bytes of run-unit local storage stand in for the indicator of any entry whose
        // indicator address is zero, so adoasetv always has an indicator to read.
        workBlock = Control.AllocateLocalStorage(unit, 8);
        setResult = 0;
        Reference.SetAddressToPointer(SQLDA, ref sqlda, ref sqldaOffset);
        result = 0;
        if(IXLETEC.IlObjectify)
        {
          sessionId=(int)QuabeVex.COBOL.Runtime.SessionAPI.CBL_DOTNET_SESSION_ID();
        }
        else
        {
          sessionId=1;
        }
        rts=IXLETEC.sqlagetrts(sessionId);
        // The descriptor is sized before any value is set, using the same SQLD count that the loop
        // then walks.
        rts.sqlaaloc(daId,LoadInt16(sqlda,sqldaOffset+14),0,sessionId);
        
        // SQLDA entries start at offset 16 and are 44 bytes each: SQLTYPE at +0, SQLLEN at +2,
        // data address at +4, indicator address at +8, name length at +12 and a 30-byte name at
        // +14. Entry 3, for example, has its SQLTYPE at 16 + 2*44 = 104. The loop bound is re-read
        // from offset 14 on every pass.
        for(item=1;item<=LoadInt16(sqlda,sqldaOffset+14);item=item+1)
        {
          int indpos;
          
          // An index past 1489 entries throws COBOLSubscriptOverflowException before any byte of
          // that entry is read. A count of 0 or less runs no iterations.
          if((uint)(item-1) >= 1489u)
          {
            throw new COBOLSubscriptOverflowException();
          }
          // The data pointer is a 32-bit address. It is read unsigned and resolved into a byte
          // array and an offset within this run unit.
          Reference.SetAddressToPointer32(LoadUInt32(sqlda,sqldaOffset+20+((item-1) * (44))), ref dataBlock, ref dataOffset, unit);
          if(LoadUInt32(sqlda,sqldaOffset+24+((item-1) * (44)))==0)
          {
            indBlock = workBlock;
            indOffset = 0;
          }
          else
          {
            Reference.SetAddressToPointer32(LoadUInt32(sqlda,sqldaOffset+24+((item-1) * (44))), ref indBlock, ref indOffset, unit);
          }
          // indpos holds the entry's SQLLEN and is passed as the length argument, not as an
          // indicator position. The variable index passed on is zero-based (item - 1).
          indpos = LoadInt16(sqlda,sqldaOffset+18+((item-1) * (44)));
          setResult = adoasetv(daId,(short)(item-1),LoadInt16(sqlda,sqldaOffset+16+((item-1) * (44))),indpos,new Reference(dataBlock,dataOffset,1),new Reference(indBlock,indOffset,2),1);
        }
      } finally {
        Control.ProgramExit(unit);
      }
      return result;
    }
    [EntryPoint]
    public static int adoaufet(short daId, Reference SQLDA, Reference SPARE) {
      IXLETEC rts;
      short describeCount;
      int item;
      String name;
      int sessionId,result,getResult;
      byte[] sqlda = null;
      int sqldaOffset = 0;
      byte[] dataBlock = null;
      int dataOffset = 0;
      byte[] indBlock = null;
      int indOffset = 0;
      byte[] workBlock = null;
      RunUnitThread unit = null;
      try {
        unit = Control.ProgramEnter(typeof(ESQL2ADO).TypeHandle);
        workBlock = Control.AllocateLocalStorage(unit, 8);
        getResult = 0;
        Reference.SetAddressToPointer(SQLDA, ref sqlda, ref sqldaOffset);
        result = 0;
        if(IXLETEC.IlObjectify)
        {
          sessionId=(int)QuabeVex.COBOL.Runtime.SessionAPI.CBL_DOTNET_SESSION_ID();
        }
        else
        {
          sessionId=1;
        }
        rts=IXLETEC.sqlagetrts(sessionId);
        // The count from sqlagetsqld is stored before the loop because the loop bound is read back
        // from offset 14.
        describeCount = rts.isDescribe();
        if(describeCount != 0)
        {
          describeCount = rts.sqlagetsqld(daId);
          StoreInt16(sqlda,sqldaOffset+14,describeCount);
          for(item=1;item<=LoadInt16(sqlda,sqldaOffset+14);item=item+1)
          {
            if((uint)(item-1) >= 1489u)
            {
              throw new COBOLSubscriptOverflowException();
            }
            // Each described entry gets its type, length, up to 30 name bytes and the name length
            // in its own 44-byte slot, addressed from the zero-based index item - 1.
            StoreInt16(sqlda,sqldaOffset+16+((item-1) * (44)),rts.adoagetvtype(daId,(short)(item-1)));
            StoreInt16(sqlda,sqldaOffset+18+((item-1) * (44)),rts.adoagetvlength(daId,(short)(item-1)));
            name = rts.adoagetvnamec(daId,(short)(item-1));
            Helper.MoveStringToAlpha(sqlda,sqldaOffset+30+((item-1) * (44)),30,name);
            StoreInt16(sqlda,sqldaOffset+28+((item-1) * (44)),rts.adoagetvnamel(daId,(short)(item-1)));
          }
        }
        else {
          for(item=1;item<=LoadInt16(sqlda,sqldaOffset+14);item=item+1)
          {
            int indpos;
            
            if((uint)(item-1) >= 1489u)
            {
              throw new COBOLSubscriptOverflowException();
            }
            // Addresses are resolved as in adoauset. When an indicator address is zero, the
            // indicator adoagetv writes for that entry lands in the local work block rather than
            // in any caller field.
            Reference.SetAddressToPointer32(LoadUInt32(sqlda,sqldaOffset+20+((item-1) * (44))), ref dataBlock, ref dataOffset, unit);
            if(LoadUInt32(sqlda,sqldaOffset+24+((item-1) * (44)))==0)
            {
              indBlock = workBlock;
              indOffset = 0;
            }
            else
            {
              Reference.SetAddressToPointer32(LoadUInt32(sqlda,sqldaOffset+24+((item-1) * (44))), ref indBlock, ref indOffset, unit);
            }
            indpos = LoadInt16(sqlda,sqldaOffset+18+((item-1) * (44)));
            getResult = adoagetv(daId,(short)(item-1),LoadInt16(sqlda,sqldaOffset+16+((item-1) * (44))),indpos,new Reference(dataBlock,dataOffset,1),new Reference(indBlock,indOffset,2),1);
          }
        }
      } finally {
        Control.ProgramExit(unit);
      }
      return result;
    }
    [EntryPoint]
    public static int adoaseti(ref int THISPARAM) {
      IXLETEC rts;
      int sessionId;
      int result;
      RunUnitThread unit = null;
      try {
        unit = Control.ProgramEnter(typeof(ESQL2ADO).TypeHandle);
        result = 0;
        if(IXLETEC.IlObjectify)
        {
          sessionId=(int)QuabeVex.COBOL.Runtime.SessionAPI.CBL_DOTNET_SESSION_ID();
        }
        else
        {
          sessionId=1;
        }
        rts=IXLETEC.sqlagetrts(sessionId);
        rts.sqlaseti(ref THISPARAM);
      } finally {
        Control.ProgramExit(unit);
      }
      return result;
    }
    [EntryPoint]
    public static int adoasets(int length, Reference text, Reference SPARE) {
      IXLETEC rts;
      String statement;
      int sessionId;
      int result;
      byte[] textBlock = null;
      int textOffset = 0;
      RunUnitThread unit = null;
      try {
        unit = Control.ProgramEnter(typeof(ESQL2ADO).TypeHandle);
        Reference.SetAddressToPointer(text, ref textBlock, ref textOffset);
        result = 0;
        if(IXLETEC.IlObjectify)
        {
          sessionId=(int)QuabeVex.COBOL.Runtime.SessionAPI.CBL_DOTNET_SESSION_ID();
        }
        else
        {
          sessionId=1;
        }
        rts=IXLETEC.sqlagetrts(sessionId);
        statement=Helper.MoveAlphaToString(textBlock,textOffset,length);
        rts.sqlasets(statement);
      } finally {
        Control.ProgramExit(unit);
      }
      return result;
    }
    [EntryPoint]
    public static int adoacall(short callType, short section, short inputDa, short outputDa, Reference SQLCA) {
      IXLETEC rts;
      int sessionId;
      int result;
      byte[] sqlca = null;
      int sqlcaOffset = 0;
      RunUnitThread unit = null;
      try {
        unit = Control.ProgramEnter(typeof(ESQL2ADO).TypeHandle);
        Reference.SetAddressToPointer(SQLCA, ref sqlca, ref sqlcaOffset);
        result = 0;
        if(IXLETEC.IlObjectify)
        {
          sessionId=(int)QuabeVex.COBOL.Runtime.SessionAPI.CBL_DOTNET_SESSION_ID();
        }
        else
        {
          sessionId=1;
        }
        rts=IXLETEC.sqlagetrts(sessionId);
        rts.sqlacall(callType,section,inputDa,outputDa,sessionId);
        StoreInt32(sqlca,sqlcaOffset+12,(int)rts.SQLCode);
      } finally {
        Control.ProgramExit(unit);
      }
      return result;
    }
    [EntryPoint]
    public static int adoxcall(short callType, short section, short inputDa, short outputDa, int length, Reference text, Reference SQLCA) {
      IXLETEC rts;
      String statement;
      int sessionId;
      int result;
      byte[] textBlock = null;
      int textOffset = 0;
      byte[] sqlca = null;
      int sqlcaOffset = 0;
      RunUnitThread unit = null;
      try {
        unit = Control.ProgramEnter(typeof(ESQL2ADO).TypeHandle);
        Reference.SetAddressToPointer(text, ref textBlock, ref textOffset);
        Reference.SetAddressToPointer(SQLCA, ref sqlca, ref sqlcaOffset);
        result = 0;
        if(IXLETEC.IlObjectify)
        {
          sessionId=(int)QuabeVex.COBOL.Runtime.SessionAPI.CBL_DOTNET_SESSION_ID();
        }
        else
        {
          sessionId=1;
        }
        rts=IXLETEC.sqlagetrts(sessionId);
        statement=Helper.MoveAlphaToString(textBlock,textOffset,length);
        rts.sqlxcall(callType,section,inputDa,outputDa,statement,sessionId);
        StoreInt32(sqlca,sqlcaOffset+12,(int)rts.SQLCode);
      } finally {
        Control.ProgramExit(unit);
      }
      return result;
    }
    [EntryPoint]
    public static int adoasetvobj(short daId, short varIndex, short SQLTYPE, int length, ref Object SQLDATA, ref short SQLIND, int spare) {
      IXLETEC rts;
      int sessionId;
      short len;
      int result;
      RunUnitThread unit = null;
      try {
        unit = Control.ProgramEnter(typeof(ESQL2ADO).TypeHandle);
        result = 0;
        if(IXLETEC.IlObjectify)
        {
          sessionId=(int)QuabeVex.COBOL.Runtime.SessionAPI.CBL_DOTNET_SESSION_ID();
        }
        else
        {
          sessionId= 1; 
        }
        rts=IXLETEC.sqlagetrts(sessionId);
        len=(short)length;
        rts.sqlasetvobject(daId,varIndex,SQLTYPE,len,SQLDATA,SQLIND,sessionId);
      } finally {
        Control.ProgramExit(unit);
      }
      return result;
    }
    [EntryPoint]
    public static int adoasetvobjbyte(short daId, short varIndex, short SQLTYPE, int length, ref byte[] SQLDATA, ref short SQLIND, int spare) {
      IXLETEC rts;
      int sessionId;
      short len;
      int result;
      RunUnitThread unit = null;
      try {
        unit = Control.ProgramEnter(typeof(ESQL2ADO).TypeHandle);
        result = 0;
        if(IXLETEC.IlObjectify)
        {
          sessionId=(int)QuabeVex.COBOL.Runtime.SessionAPI.CBL_DOTNET_SESSION_ID();
        }
        else
        {
          sessionId=1;
        }
        rts=IXLETEC.sqlagetrts(sessionId);
        len=(short)length;
        rts.sqlasetvobject(daId,varIndex,SQLTYPE,len,SQLDATA,SQLIND,sessionId);
      } finally {
        Control.ProgramExit(unit);
      }
      return result;
    }
    [EntryPoint]
    public static int adoasetvobjstr(short daId, short varIndex, short SQLTYPE, int length, ref String SQLDATA, ref short SQLIND, int spare) {
      IXLETEC rts;
      int sessionId;
      short len;
      int result;
      RunUnitThread unit = null;
      try {
        unit = Control.ProgramEnter(typeof(ESQL2ADO).TypeHandle);
        result = 0;
        if(IXLETEC.IlObjectify)
        {
          sessionId=(int)QuabeVex.COBOL.Runtime.SessionAPI.CBL_DOTNET_SESSION_ID();
        }
        else
        {
          sessionId=1;
        }
        rts=IXLETEC.sqlagetrts(sessionId);
        len=(short)length;
        rts.sqlasetvobject(daId,varIndex,SQLTYPE,len,SQLDATA,SQLIND,sessionId);
      } finally {
        Control.ProgramExit(unit);
      }
      return result;
    }
    [EntryPoint]
    public static int adoasetv(short daId, short varIndex, short SQLTYPE, int length, Reference SQLDATA, Reference SQLIND, int spare) {
      IXLETEC rts;
      String text;
      int year,month,day,hour,minute,second,millisecond;
      DateTime timestamp;
      Converter converter;
      int index;
      Decimal value;
      Exception failure;
      Error handler;
      int byteCount;
      short dataByte;
      int sessionId;
      int byteLength;
      short len;
      int result;
      byte[] data = null;
      int dataOffset = 0;
      byte[] ind = null;
      int indOffset = 0;
      RunUnitThread unit = null;
      try {
        unit = Control.ProgramEnter(typeof(ESQL2ADO).TypeHandle);
        Reference.SetAddressToPointer(SQLDATA, ref data, ref dataOffset);
        Reference.SetAddressToPointer(SQLIND, ref ind, ref indOffset);
        result = 0;
        if(IXLETEC.IlObjectify)
        {
          sessionId=(int)QuabeVex.COBOL.Runtime.SessionAPI.CBL_DOTNET_SESSION_ID();
        }
        else
        {
          sessionId=1;
        }
        rts=IXLETEC.sqlagetrts(sessionId);
        // The int length is narrowed to short once. The text cases treat it as a byte count, and
        // the national and DBCS cases as a character count.
        len = (short)length;
        switch (SQLTYPE)
        {
          // These two codes read exactly len bytes and pass them untrimmed as fixed text, so
          // trailing spaces reach rts.
          case 454:
          case 455:
            text = Helper.MoveAlphaToString(data,dataOffset,len);
            rts.sqlasetvstringfixed(daId,varIndex,SQLTYPE,len,text,LoadInt16(ind,indOffset),sessionId);
            break;
          // Unlike the case above, trailing spaces are trimmed before the fixed-text setter is
          // called.
          case 452:
          case 453:
          case 460:
          case 461:
            text = Helper.MoveAlphaToString(data,dataOffset,len);
            text = IXLETEC.TrimTrailingSpaces(text);
            rts.sqlasetvstringfixed(daId,varIndex,SQLTYPE,len,text,LoadInt16(ind,indOffset),sessionId);
            break;
          // These codes, including those the fetch side formats as date and time text, are sent as
          // trimmed text through the general string setter.
          case 450:
          case 451:
          case 384:
          case 385:
          case 388:
          case 389:
            text = Helper.MoveAlphaToString(data,dataOffset,len);
            text = IXLETEC.TrimTrailingSpaces(text);
            rts.sqlasetvstring(daId,varIndex,SQLTYPE,len,text,LoadInt16(ind,indOffset),sessionId);
            break;
          case 392:
          case 393:
            // At most 23 bytes are read, and rts receives the reduced len. A field declared as 26
            // bytes is read and reported as 23.
            if (len > 23)
            {
              len = 23;
            }
            
            text = Helper.MoveAlphaToString(data,dataOffset,len);
            text = IXLETEC.TrimTrailingSpaces(text);
            rts.sqlasetvstring(daId,varIndex,SQLTYPE,len,text,LoadInt16(ind,indOffset),sessionId);
            break;
          case 1080:
          case 1081:
          case 1090:
          case 1091:
          case 1100:
          case 1101:
            // For national and DBCS text, len counts characters of two bytes each. The byte count
            // passed to the helper is byteLength.
            byteLength = len * 2;
            text = Helper.MoveNationalToString(data,dataOffset,byteLength,false);
            text = IXLETEC.TrimTrailingSpaces(text);
            rts.sqlasetvstring(daId,varIndex,SQLTYPE,len,text,LoadInt16(ind,indOffset),sessionId);
            break;
          // For DBCS text, len characters occupy len*2 bytes, so len 10 reads 20 bytes through
          // MoveDbcsToString before trimming.
          case 468:
          case 469:
          case 464:
          case 465:
            byteLength = len * 2;
            text = Helper.MoveDbcsToString(data,dataOffset,byteLength);
            text = IXLETEC.TrimTrailingSpaces(text);
            rts.sqlasetvstring(daId,varIndex,SQLTYPE,len,text,LoadInt16(ind,indOffset),sessionId);
            break;
          // Varying text has a two-byte prefix, and the prefix, not len, sets how many bytes are
          // read from offset 2. A prefix of 05 00 reads five bytes. The text is not trimmed, and
          // len is still passed as declared.
          case 448:
          case 449:
          case 456:
          case 457:
            text = Helper.MoveAlphaToString(data,dataOffset+2,LoadInt16(data,dataOffset));
            rts.sqlasetvstring(daId,varIndex,SQLTYPE,len,text,LoadInt16(ind,indOffset),sessionId);
            break;
          // Varying DBCS text has a two-byte prefix that counts characters, so a prefix of 4 reads
          // 8 bytes starting at offset 2.
          case 472:
          case 473:
            byteLength = LoadInt16(data,dataOffset) * 2;
            text = Helper.MoveDbcsToString(data,dataOffset+2,byteLength);
            rts.sqlasetvstring(daId,varIndex,SQLTYPE,len,text,LoadInt16(ind,indOffset),sessionId);
            break;		
          // Long varying text has a four-byte prefix. The byte count comes from LoadInt32 at
          // offset 0, and the text starts at offset 4.
          case 408:
          case 409:
            text=Helper.MoveAlphaToString(data,dataOffset+4,LoadInt32(data,dataOffset));
            rts.sqlasetvstring(daId,varIndex,SQLTYPE,len,text,LoadInt16(ind,indOffset),sessionId);
            break;
          // A binary date holds the year as a signed 16-bit value and the month and day as
          // unsigned 16-bit values. An invalid combination makes the DateTime constructor throw.
          // This case has no catch, so the exception leaves the method after ProgramExit runs.
          case 386:
          case 387:
            year = LoadInt16(data,dataOffset);
            month = LoadUInt16(data,dataOffset+2);
            day = LoadUInt16(data,dataOffset+4);
            timestamp = new DateTime(year,month,day);
            rts.sqlasetvtimestamp(daId,varIndex,SQLTYPE,len,timestamp,LoadInt16(ind,indOffset),sessionId);
            break;
          // A binary time is placed on the fixed date set just above, with zero milliseconds. Only
          // the hour, minute and second come from the host bytes.
          case 390:
          case 391:
            year = 1900;
            month = 1;
            day = 1;
            hour = LoadUInt16(data,dataOffset);
            minute = LoadUInt16(data,dataOffset+2);
            second = LoadUInt16(data,dataOffset+4);
            millisecond = 0;
            timestamp = new DateTime(year,month,day,hour,minute,second,millisecond);
            rts.sqlasetvtimestamp(daId,varIndex,SQLTYPE,len,timestamp,LoadInt16(ind,indOffset),sessionId);
            break;
          // A binary timestamp has six 16-bit parts at offsets 0 to 10, followed by a 32-bit
          // fraction at offset 12 that is scaled to milliseconds by its number of digits.
          case 394:
          case 395:
            year = LoadInt16(data,dataOffset);
            month = LoadUInt16(data,dataOffset+2);
            day = LoadUInt16(data,dataOffset+4);
            hour = LoadUInt16(data,dataOffset+6);
            minute = LoadUInt16(data,dataOffset+8);
            second = LoadUInt16(data,dataOffset+10);
            // The ladder keeps the leading three digits of the fraction. 123456789 is divided by
            // 1000000, 123456 by 1000 and 1234 by 10, each giving 123, while a value of 999 or
            // less is used as is. Multiplying by 1L widens to long before the division.
            if(LoadUInt32(data,dataOffset+12) > 99999999)
            {
              millisecond = (int)(LoadUInt32(data,dataOffset+12) * 1L/1000000);
            } else
            if(LoadUInt32(data,dataOffset+12) > 9999999)
            {
              millisecond = (int)(LoadUInt32(data,dataOffset+12) * 1L/100000);
            } else
            if(LoadUInt32(data,dataOffset+12) > 999999)
            {
              millisecond = (int)(LoadUInt32(data,dataOffset+12) * 1L/10000);
            } else
            if(LoadUInt32(data,dataOffset+12) > 99999)
            {
              millisecond = (int)(LoadUInt32(data,dataOffset+12) * 1L/1000);
            } else
            if(LoadUInt32(data,dataOffset+12) > 9999)
            {
              millisecond = (int)(LoadUInt32(data,dataOffset+12) * 1L/100);
            } else
            if(LoadUInt32(data,dataOffset+12) > 999)
            {
              millisecond = (int)(LoadUInt32(data,dataOffset+12) * 1L/10);
            }
            else
            {
              millisecond = (int)LoadUInt32(data,dataOffset+12);
            }
            // Unlike the binary date case, a bad timestamp is caught here. The exception goes to
            // rts.ErrorHandler, and the break skips sqlasetvtimestamp, so no value is set for this
            // variable.
            try {
              timestamp = new DateTime(year,month,day,hour,minute,second,millisecond);
            } catch (Exception ex)
            {
              failure=ex;
              handler=rts.ErrorHandler;
              handler.ProcessException(failure);
              break;
            }
            rts.sqlasetvtimestamp(daId,varIndex,SQLTYPE,len,timestamp,LoadInt16(ind,indOffset),sessionId);
            break;
          // One byte is reinterpreted through sbyte and back to byte, which leaves the bit pattern
          // unchanged.
          case 502:
          case 503:
            rts.sqlasetvtiny(daId,varIndex,SQLTYPE,len,unchecked((byte)(sbyte)data[dataOffset]),LoadInt16(ind,indOffset),sessionId);
            break;
          case 500:
          case 501:
            rts.sqlasetvsmall(daId,varIndex,SQLTYPE,len,LoadInt16(data,dataOffset),LoadInt16(ind,indOffset),sessionId);
            break;
          case 496:
          case 497:
            rts.sqlasetvint(daId,varIndex,SQLTYPE,len,LoadInt32(data,dataOffset),LoadInt16(ind,indOffset),sessionId);
            break;
          // The 64-bit integer is read by Comp5.Load64bitS over eight bytes, while the 16- and
          // 32-bit cases above use this file's little-endian loaders.
          case 492:
          case 493:
            rts.sqlasetvbigint(daId,varIndex,SQLTYPE,len,Comp5.Load64bitS(data,dataOffset,8),LoadInt16(ind,indOffset),sessionId);
            break;
          case 482:
          case 483:
            rts.sqlasetvsingle(daId,varIndex,SQLTYPE,len,BigDecimal.LoadSingle(data,dataOffset),LoadInt16(ind,indOffset),sessionId);
            break;
          case 480:
          case 481:
            rts.sqlasetvdouble(daId,varIndex,SQLTYPE,len,BigDecimal.LoadDouble(data,dataOffset),LoadInt16(ind,indOffset),sessionId);
            break;
          // Scaled numeric codes go through Converter. It is primed with type and length, reports
          // how many bytes to take, receives them one at a time and returns a Decimal. A byte
          // count above 18 throws COBOLSubscriptOverflowException when the index reaches 18.
          case 484:
          case 485:
          case 510:
          case 511:
          case 512:
          case 513:
          case 514:
          case 515:
          case 516:
          case 517:
          case 518:
          case 519:
            converter = new Converter();
            converter.SetSQLTypeAndLength(SQLTYPE,len);
            byteCount = converter.GetByteCount();
            for(index=0;index<byteCount;index=index+1)
            {
              if((uint)index >= 18u)
              {
                throw new COBOLSubscriptOverflowException();
              }
              dataByte = data[dataOffset+index];
              converter.SetByte(index,dataByte);
            }
            // The conversion and the call to sqlasetvdecimal share one try, so a failure in either
            // is passed to rts.ErrorHandler instead of propagating.
            try {
              value = converter.ConvertToDecimal();
              rts.sqlasetvdecimal(daId,varIndex,SQLTYPE,(short)length,value,LoadInt16(ind,indOffset),sessionId);
            } catch (Exception ex)
            {
              failure=ex;
              handler=rts.ErrorHandler;
              handler.ProcessException(failure);
            }
            break;
          // These codes are read as len bytes into a trimmed string and sent as fixed text.
          case 444:
          case 445:
            text = Helper.MoveAlphaToString(data,dataOffset,len);
            text = IXLETEC.TrimTrailingSpaces(text);
            rts.sqlasetvstringfixed(daId,varIndex,SQLTYPE,len,text,LoadInt16(ind,indOffset),sessionId);
            break;
          case 446:
          case 447:
            text = Helper.MoveAlphaToString(data,dataOffset+2,LoadInt16(data,dataOffset));
            rts.sqlasetvstring(daId,varIndex,SQLTYPE,len,text,LoadInt16(ind,indOffset),sessionId);
            break;
          case 404:
          case 405:
            text = Helper.MoveAlphaToString(data,dataOffset+4,LoadInt32(data,dataOffset));
            rts.sqlasetvstring(daId,varIndex,SQLTYPE,len,text,LoadInt16(ind,indOffset),sessionId);
            break;
          // Any nonzero first byte becomes true.
          case 602:
          case 603:
            rts.sqlasetvbool(daId,varIndex,SQLTYPE,len,data[dataOffset]!=0,LoadInt16(ind,indOffset),sessionId);
            break;
        }
      } finally {
        Control.ProgramExit(unit);
      }
      return result;
    }
    [EntryPoint]
    public static int adoasetv(short daId, short varIndex, short SQLTYPE, short length, ref bool value, ref short SQLIND, int spare) {
      IXLETEC rts;
      int sessionId;
      int len,result;
      RunUnitThread unit = null;
      try {
        unit = Control.ProgramEnter(typeof(ESQL2ADO).TypeHandle);
        result = 0;
        if(IXLETEC.IlObjectify)
        {
          sessionId = (int)QuabeVex.COBOL.Runtime.SessionAPI.CBL_DOTNET_SESSION_ID();
        }
        else
        {
          sessionId = 1;
        }
        rts=IXLETEC.sqlagetrts(sessionId);
        len=length;
        rts.sqlasetvbool(daId,varIndex,SQLTYPE,(short)len,value,SQLIND,sessionId);
      } finally {
        Control.ProgramExit(unit);
      }
      return result;
    }
    [EntryPoint]
    public static int adoasetv(short daId, short varIndex, short SQLTYPE, int length, ref Object SQLDATA, ref short SQLIND, int spare) {
      IXLETEC rts;
      int sessionId;
      short len;
      int result;
      RunUnitThread unit = null;
      try {
        unit = Control.ProgramEnter(typeof(ESQL2ADO).TypeHandle);
        result = 0;
        if(IXLETEC.IlObjectify)
        {
          sessionId=(int)QuabeVex.COBOL.Runtime.SessionAPI.CBL_DOTNET_SESSION_ID();
        }
        else
        {
          sessionId= 1; 
        }
        rts=IXLETEC.sqlagetrts(sessionId);
        len=(short)length;
        rts.sqlasetvobject(daId,varIndex,SQLTYPE,len,SQLDATA,SQLIND,sessionId);
      } finally {
        Control.ProgramExit(unit);
      }
      return result;
    }
    [EntryPoint]
    public static int adoasetv(short daId, short varIndex, short SQLTYPE, int length, ref DataTable SQLDATA, ref short SQLIND, int spare) {
      IXLETEC rts;
      int sessionId;
      short len;
      int result;
      RunUnitThread unit = null;
      try {
        unit = Control.ProgramEnter(typeof(ESQL2ADO).TypeHandle);
        result = 0;
        if(IXLETEC.IlObjectify)
        {
          sessionId=(int)QuabeVex.COBOL.Runtime.SessionAPI.CBL_DOTNET_SESSION_ID();
        }
        else
        {
          sessionId= 1; 
        }
        rts=IXLETEC.sqlagetrts(sessionId); 
        len=(short)length;
        rts.sqlasetvobject(daId,varIndex,SQLTYPE,len,SQLDATA,SQLIND,sessionId);
      } finally {
        Control.ProgramExit(unit);
      }
      return result;
    }
    [EntryPoint]
    public static int adoasetv(short daId, short varIndex, short SQLTYPE, int length, ref DataSet SQLDATA, ref short SQLIND, int spare) {
      IXLETEC rts;
      int sessionId;
      short len;
      int result;
      RunUnitThread unit = null;
      try {
        unit = Control.ProgramEnter(typeof(ESQL2ADO).TypeHandle);
        result = 0;
        if(IXLETEC.IlObjectify)
        {
          sessionId=(int)QuabeVex.COBOL.Runtime.SessionAPI.CBL_DOTNET_SESSION_ID();
        }
        else
        {
          sessionId= 1; 
        }
        rts=IXLETEC.sqlagetrts(sessionId); 
        len=(short)length;
        rts.sqlasetvobject(daId,varIndex,SQLTYPE,len,SQLDATA,SQLIND,sessionId);
      } finally {
        Control.ProgramExit(unit);
      }
      return result;
    }
    [EntryPoint]
    public static int adoasetv(short daId, short varIndex, short SQLTYPE, int length, ref DateTime SQLDATA, ref short SQLIND, int spare) {
      IXLETEC rts;
      int sessionId;
      short len;
      int result;
      RunUnitThread unit = null;
      try {
        unit = Control.ProgramEnter(typeof(ESQL2ADO).TypeHandle);
        result = 0;
        if(IXLETEC.IlObjectify)
        {
          sessionId=(int)QuabeVex.COBOL.Runtime.SessionAPI.CBL_DOTNET_SESSION_ID();
        }
        else
        {
          sessionId=1;
        }
        rts=IXLETEC.sqlagetrts(sessionId);
        len=(short)length;
        rts.sqlasetvobject(daId,varIndex,SQLTYPE,len,SQLDATA,SQLIND,sessionId);
      } finally {
        Control.ProgramExit(unit);
      }
      return result;
    }
    [EntryPoint]
    public static int adoasetv(short daId, short varIndex, short SQLTYPE, int length, ref char SQLDATA, ref short SQLIND, int spare) {
      IXLETEC rts;
      int sessionId;
      short len;
      int result;
      RunUnitThread unit = null;
      try {
        unit = Control.ProgramEnter(typeof(ESQL2ADO).TypeHandle);
        result = 0;
        if(IXLETEC.IlObjectify)
        {
          sessionId=(int)QuabeVex.COBOL.Runtime.SessionAPI.CBL_DOTNET_SESSION_ID();
        }
        else
        {
          sessionId=1;
        }
        rts=IXLETEC.sqlagetrts(sessionId);
        len=(short)length;
        rts.sqlasetvobject(daId,varIndex,SQLTYPE,len,SQLDATA,SQLIND,sessionId);
      } finally {
        Control.ProgramExit(unit);
      }
      return result;
    }
    [EntryPoint]
    public static int adoasetv(short daId, short varIndex, short SQLTYPE, int length, ref Decimal SQLDATA, ref short SQLIND, int spare) {
      IXLETEC rts;
      int sessionId;
      short len;
      int result;
      RunUnitThread unit = null;
      try {
        unit = Control.ProgramEnter(typeof(ESQL2ADO).TypeHandle);
        result = 0;
        if(IXLETEC.IlObjectify)
        {
          sessionId=(int)QuabeVex.COBOL.Runtime.SessionAPI.CBL_DOTNET_SESSION_ID();
        }
        else
        {
          sessionId=1;
        }
        rts=IXLETEC.sqlagetrts(sessionId);
        len=(short)length;
        rts.sqlasetvdecimal(daId,varIndex,SQLTYPE,len,SQLDATA,SQLIND,sessionId);
      } finally {
        Control.ProgramExit(unit);
      }
      return result;
    }
    [EntryPoint]
    public static int adoagetvobj(short daId, short varIndex, short SQLTYPE, int length, ref Object SQLDATA, ref short SQLIND, int spare) {
      IXLETEC rts;
      int sqlCode,sessionId;
      short len;
      int result;
      RunUnitThread unit = null;
      try {
        unit = Control.ProgramEnter(typeof(ESQL2ADO).TypeHandle);
        result = 0;
        len=(short)length;
        if(IXLETEC.IlObjectify)
        {
          sessionId=(int)QuabeVex.COBOL.Runtime.SessionAPI.CBL_DOTNET_SESSION_ID();
        }
        else
        {
          sessionId=1;
        }
        rts=IXLETEC.sqlagetrts(sessionId);
        sqlCode=rts.SQLCode;
        if((sqlCode < 0 || sqlCode == 100)==false)
        {
          varIndex = rts.correctVarIndex(varIndex);
          if( varIndex < 0)
          {
            return result;
          }
          // The indicator is assigned to the caller's ref variable before any early return, so a
          // -1, or a 1 turned into 0, reaches the caller even when no value is fetched.
          SQLIND=rts.sqlagetind(daId,varIndex,SQLTYPE,len,sessionId);
          if(SQLIND==-1)
          {
            return result;
          }
          if(SQLIND==1)
          {
            SQLIND=0;
          }
          else
          {
            sqlCode=rts.SQLCode;
            if(sqlCode < 0)
            {
              return result;
            }
            SQLDATA=rts.sqlagetvobject(daId,varIndex,SQLTYPE,len,sessionId);
          }
        }
      } finally {
        Control.ProgramExit(unit);
      }
      return result;
    }
    [EntryPoint]
    public static int adoagetvobjbyte(short daId, short varIndex, short SQLTYPE, int length, ref byte[] SQLDATA, ref short SQLIND, int spare) {
      IXLETEC rts;
      int sqlCode,sessionId;
      short len;
      int result;
      RunUnitThread unit = null;
      try {
        unit = Control.ProgramEnter(typeof(ESQL2ADO).TypeHandle);
        result = 0;
        len = (short)length;
        if(IXLETEC.IlObjectify)
        {
          sessionId=(int)QuabeVex.COBOL.Runtime.SessionAPI.CBL_DOTNET_SESSION_ID();
        }
        else
        {
          sessionId=1;
        }
        rts=IXLETEC.sqlagetrts(sessionId);
        sqlCode=rts.SQLCode;
        if((sqlCode < 0 || sqlCode == 100)==false)
        {
          varIndex = rts.correctVarIndex(varIndex);
          if( varIndex < 0)
          {
            return result;
          }
          SQLIND=rts.sqlagetind(daId,varIndex,SQLTYPE,len,sessionId);
          if(SQLIND==-1)
          {
            return result;
          }
          if(SQLIND==1)
          {
            SQLIND=0;
          }
          else
          {
            sqlCode=rts.SQLCode;
            if(sqlCode < 0)
            {
              return result;
            }
            // The cast throws InvalidCastException if rts returns an object that is not a byte
            // array; a null result is assigned as null.
            SQLDATA=(byte[])rts.sqlagetvobject(daId,varIndex,SQLTYPE,len,sessionId);
          }
        }
      } finally {
        Control.ProgramExit(unit);
      }
      return result;
    }
    [EntryPoint]
    public static int adoagetvobjstr(short daId, short varIndex, short SQLTYPE, int length, ref String SQLDATA, ref short SQLIND, int spare) {
      IXLETEC rts;
      int sqlCode,sessionId;
      short len;
      int result;
      RunUnitThread unit = null;
      try {
        unit = Control.ProgramEnter(typeof(ESQL2ADO).TypeHandle);
        result = 0;
        len = (short)length;
        if(IXLETEC.IlObjectify)
        {
          sessionId=(int)QuabeVex.COBOL.Runtime.SessionAPI.CBL_DOTNET_SESSION_ID();
        }
        else
        {
          sessionId=1;
        }
        rts=IXLETEC.sqlagetrts(sessionId);
        sqlCode=rts.SQLCode;
        if((sqlCode < 0 || sqlCode == 100)==false)
        {
          varIndex = rts.correctVarIndex(varIndex);
          if( varIndex < 0)
          {
            return result;
          }
          SQLIND=rts.sqlagetind(daId,varIndex,SQLTYPE,len,sessionId);
          if(SQLIND==-1)
          {
            return result;
          }
          if(SQLIND==1)
          {
            SQLIND=0;
          }
          else
          {
            sqlCode=rts.SQLCode;
            if(sqlCode < 0)
            {
              return result;
            }
            // The same cast rule applies with String: a result of another type throws, and a null
            // result sets the caller's string to null.
            SQLDATA=(String)rts.sqlagetvobject(daId,varIndex,SQLTYPE,len,sessionId);
          }
        }
      } finally {
        Control.ProgramExit(unit);
      }
      return result;
    }
    [EntryPoint]
    public static int adoagetv(short daId, short varIndex, short SQLTYPE, int length, Reference SQLDATA, Reference SQLINDX, int spare) {
      IXLETEC rts;
      String text;
      int year,month,day,hour,minute,second,millisecond;
      DateTime timestamp;
      Converter converter;
      int index;
      Decimal value;
      int byteCount,sqlCode,textLength;
      Exception failure;
      Error handler;
      int sessionId;
      byte[] tempbarr;
      short len;
      int result;
      byte[] data = null;
      int dataOffset = 0;
      byte[] ind = null;
      int indOffset = 0;
      byte[] work = null;
      RunUnitThread unit = null;
      try {
        unit = Control.ProgramEnter(typeof(ESQL2ADO).TypeHandle);
        // Work area offsets: 0 year (4 digits); 8 month, 16 day, 24 hour, 32 minute and 40 second
        // (2 digits each); 48 a 3-digit fraction; 56 a 6-digit fraction; 64 one scratch byte for
        // decimal output.
        work = Control.AllocateLocalStorage(unit, 72);
        Reference.SetAddressToPointer(SQLDATA, ref data, ref dataOffset);
        Reference.SetAddressToPointer(SQLINDX, ref ind, ref indOffset);
        result = 0;
        len = (short)length;
        if(IXLETEC.IlObjectify)
        {
          sessionId=(int)QuabeVex.COBOL.Runtime.SessionAPI.CBL_DOTNET_SESSION_ID();
        }
        else
        {
          sessionId=1;
        }
        rts=IXLETEC.sqlagetrts(sessionId);
        sqlCode=rts.SQLCode;
        if((sqlCode < 0 || sqlCode == 100)==false)
        {
          varIndex = rts.correctVarIndex(varIndex);
          if( varIndex < 0)
          {
            return result;
          }
          // The result of sqlagetind is stored into the caller's indicator bytes and read back
          // from there for the -1 and 1 checks.
          StoreInt16(ind,indOffset,rts.sqlagetind(daId,varIndex,SQLTYPE,len,sessionId));
          if(LoadInt16(ind,indOffset)==-1)
          {
            return result;
          }
          if(LoadInt16(ind,indOffset)==1)
          {
            StoreInt16(ind,indOffset,0);
          }
          else
          {
            sqlCode=rts.SQLCode;
            if(sqlCode < 0)
            {
              return result;
            }
            switch (SQLTYPE)
            {
              case 452:
              case 453:
              case 460:
              case 461:
              case 454:
              case 455:
              case 450:
              case 451:
                text=rts.sqlagetvstring(daId,varIndex,SQLTYPE,len,sessionId);
                // On this one code from the string fetch, the value is fetched again as a byte
                // array and copied raw into the host field, and rts.resetSQLCode is then called.
                if (rts.SQLCode==-19324)
                {
                  tempbarr=(byte[])rts.sqlagetvobject(daId,varIndex,SQLTYPE,len,sessionId);
                  Helper.MoveByteArrayToAlpha(data,dataOffset,length,tempbarr);
                  rts.resetSQLCode();
                }
                else
                {
                  // The text is moved into exactly length bytes of the host field. This case
                  // writes no length prefix.
                  Helper.MoveStringToAlpha(data,dataOffset,length,text);
                }
                break;
              case 1080:
              case 1081:
              case 1090:
              case 1091:
              case 1100:
              case 1101:
                text=rts.sqlagetvstring(daId,varIndex,SQLTYPE,len,sessionId);
                // With a positive length, the field holds length characters, so length*2 bytes are
                // written. With a length of zero or less, the text's own length decides, capped at
                // 32700 bytes. A text of 16350 characters fills exactly 32700 bytes, and any
                // longer text also gets 32700.
                if(length > 0)
                {
                  Helper.MoveStringToNational(data,dataOffset,length+length,text,false);
                }
                else
                {
                  textLength = text.Length;
                  if(textLength < 16351)
                  {
                    Helper.MoveStringToNational(data,dataOffset,textLength+textLength,text,false);
                  }
                  else 
                  {
                    Helper.MoveStringToNational(data,dataOffset,32700,text,false);
                  }
                }
                break;
              case 464:
              case 465:
              case 468:
              case 469:
                text=rts.sqlagetvstring(daId,varIndex,SQLTYPE,len,sessionId);
                Helper.MoveStringToDbcs(data,dataOffset,length+length,text);
                break;
              case 456:
              case 457:
              case 448:
              case 449:
                text=rts.sqlagetvstring(daId,varIndex,SQLTYPE,len,sessionId);
                // The text goes to offset 2 within length bytes, and then the prefix is set to the
                // string's length in characters, so the prefix is written after the text.
                Helper.MoveStringToAlpha(data,dataOffset+2,length,text);
                textLength=text.Length;
                StoreInt16(data,dataOffset,textLength);
                break;
              case 473:
              case 472:
                text=rts.sqlagetvstring(daId,varIndex,SQLTYPE,len,sessionId);
                // The DBCS field after the prefix takes length*2 bytes, and the prefix holds
                // text.Length.
                Helper.MoveStringToDbcs(data,dataOffset+2,length+length,text);
                textLength=text.Length;
                StoreInt16(data,dataOffset,textLength);
                break;
              case 409:
              case 408:
                text=rts.sqlagetvstring(daId,varIndex,SQLTYPE,len,sessionId);
                Helper.MoveStringToAlpha(data,dataOffset+4,length,text);
                StoreInt32(data,dataOffset,text.Length);
                break;
              // A binary date takes the DateTime from rts, seeded with year 1, month 1, day 1, and
              // splits it into three 16-bit values at offsets 0, 2 and 4, the layout the
              // binary-date setter reads.
              case 387:
              case 386:
                timestamp = new DateTime(1,1,1,00,00,00);
                timestamp = rts.sqlagetvtimestamp(daId,varIndex,SQLTYPE,len,timestamp,sessionId);
                year = timestamp.Year;
                month = timestamp.Month;
                day = timestamp.Day;
                StoreInt16(data,dataOffset,year);
                StoreInt16(data,dataOffset+2,month);
                StoreInt16(data,dataOffset+4,day);
                break;
              // A text date is 10 bytes: four year digits, a separator, two month digits, a
              // separator and two day digits, with the separator taken from literal byte 20. Year,
              // month and day are reduced modulo 10000 and 100 to fit their digit counts.
              case 385:
              case 384:
                timestamp = new DateTime(1,1,1,00,00,00);
                timestamp = rts.sqlagetvtimestamp(daId,varIndex,SQLTYPE,len,timestamp,sessionId);
                year = timestamp.Year;
                month = timestamp.Month;
                day = timestamp.Day;
                Display.Store32bitU(year%10000,work,0,4);
                Display.Store32bitU(month%100,work,8,2);
                Display.Store32bitU(day%100,work,16,2);
                
                Buffer.BlockCopy(work,0,data,dataOffset,4);
                Buffer.BlockCopy(_MF_LITBLOCK,20,data,dataOffset+4,1);
                Buffer.BlockCopy(work,8,data,dataOffset+5,2);
                Buffer.BlockCopy(_MF_LITBLOCK,20,data,dataOffset+7,1);
                Buffer.BlockCopy(work,16,data,dataOffset+8,2);
                break;
              // A binary time stores hour, minute and second as 16-bit values at offsets 0, 2 and
              // 4. The date part of the fetched DateTime is discarded.
              case 391:
              case 390:
                timestamp = new DateTime(1,1,1,00,00,00);
                timestamp = rts.sqlagetvtimestamp(daId,varIndex,SQLTYPE,len,timestamp,sessionId);
                hour = timestamp.Hour;
                minute = timestamp.Minute;
                second = timestamp.Second;
                StoreInt16(data,dataOffset,hour);
                StoreInt16(data,dataOffset+2,minute);
                StoreInt16(data,dataOffset+4,second);
                break;
              // A text time is 8 bytes: two digits each for hour, minute and second, separated by
              // literal byte 21.
              case 389:
              case 388:
                timestamp = new DateTime(1,1,1,00,00,00);
                timestamp = rts.sqlagetvtimestamp(daId,varIndex,SQLTYPE,len,timestamp,sessionId);
                hour = timestamp.Hour;
                minute = timestamp.Minute;
                second = timestamp.Second;
                Display.Store32bitU(hour%100,work,24,2);
                Display.Store32bitU(minute%100,work,32,2);
                Display.Store32bitU(second%100,work,40,2);
                
                Buffer.BlockCopy(work,24,data,dataOffset,2);
                Buffer.BlockCopy(_MF_LITBLOCK,21,data,dataOffset+2,1);
                Buffer.BlockCopy(work,32,data,dataOffset+3,2);
                Buffer.BlockCopy(_MF_LITBLOCK,21,data,dataOffset+5,1);
                Buffer.BlockCopy(work,40,data,dataOffset+6,2);
                break;
              // A text timestamp is the 10-byte date, literal byte 0 at offset 10, then hour,
              // minute and second with separators at 13 and 16, literal byte 22 at 19, and the
              // fraction from offset 20.
              case 393:
              case 392:
                timestamp = new DateTime(1,1,1,00,00,00);
                timestamp = rts.sqlagetvtimestamp(daId,varIndex,SQLTYPE,len,timestamp,sessionId);
                year = timestamp.Year;
                month = timestamp.Month;
                day = timestamp.Day;
                hour = timestamp.Hour;
                minute = timestamp.Minute;
                second = timestamp.Second;
                millisecond = timestamp.Millisecond;
                Display.Store32bitU(year%10000,work,0,4);
                Display.Store32bitU(month%100,work,8,2);
                Display.Store32bitU(day%100,work,16,2);
                Display.Store32bitU(hour%100,work,24,2);
                Display.Store32bitU(minute%100,work,32,2);
                Display.Store32bitU(second%100,work,40,2);
                // If the stored target byte is '2' or '6', the fraction is written as six digits
                // holding milliseconds times 1000, so 45 ms is stored as the value 45000 and the
                // text is 26 bytes. Any other byte writes three digits, for 23 bytes in all.
                if(_MF_WSBLOCK[0] == 0x32 || _MF_WSBLOCK[0] == 0x36)
                {
                  Display.Store32bitU(millisecond * 1000,work,56,6);
                  
                  Buffer.BlockCopy(work,0,data,dataOffset,4);
                  Buffer.BlockCopy(_MF_LITBLOCK,20,data,dataOffset+4,1);
                  Buffer.BlockCopy(work,8,data,dataOffset+5,2);
                  Buffer.BlockCopy(_MF_LITBLOCK,20,data,dataOffset+7,1);
                  Buffer.BlockCopy(work,16,data,dataOffset+8,2);
                  Buffer.BlockCopy(_MF_LITBLOCK,0,data,dataOffset+10,1);
                  Buffer.BlockCopy(work,24,data,dataOffset+11,2);
                  Buffer.BlockCopy(_MF_LITBLOCK,21,data,dataOffset+13,1);
                  Buffer.BlockCopy(work,32,data,dataOffset+14,2);
                  Buffer.BlockCopy(_MF_LITBLOCK,21,data,dataOffset+16,1);
                  Buffer.BlockCopy(work,40,data,dataOffset+17,2);
                  Buffer.BlockCopy(_MF_LITBLOCK,22,data,dataOffset+19,1);
                  Buffer.BlockCopy(work,56,data,dataOffset+20,6);
                }
                else
                {
                  Display.Store32bitU(millisecond % 1000,work,48,3);
                  
                  Buffer.BlockCopy(work,0,data,dataOffset,4);
                  Buffer.BlockCopy(_MF_LITBLOCK,20,data,dataOffset+4,1);
                  Buffer.BlockCopy(work,8,data,dataOffset+5,2);
                  Buffer.BlockCopy(_MF_LITBLOCK,20,data,dataOffset+7,1);
                  Buffer.BlockCopy(work,16,data,dataOffset+8,2);
                  Buffer.BlockCopy(_MF_LITBLOCK,0,data,dataOffset+10,1);
                  Buffer.BlockCopy(work,24,data,dataOffset+11,2);
                  Buffer.BlockCopy(_MF_LITBLOCK,21,data,dataOffset+13,1);
                  Buffer.BlockCopy(work,32,data,dataOffset+14,2);
                  Buffer.BlockCopy(_MF_LITBLOCK,21,data,dataOffset+16,1);
                  Buffer.BlockCopy(work,40,data,dataOffset+17,2);
                  Buffer.BlockCopy(_MF_LITBLOCK,22,data,dataOffset+19,1);
                  Buffer.BlockCopy(work,48,data,dataOffset+20,3);
                }
                break;
              // A binary timestamp stores six 16-bit parts at offsets 0 to 10 and a 32-bit
              // fraction at 12. The fraction is milliseconds times 1000 when the target byte is
              // '2' or '6', and plain milliseconds otherwise.
              case 395:
              case 394:
                timestamp = new DateTime(1,1,1,00,00,00);
                timestamp = rts.sqlagetvtimestamp(daId,varIndex,SQLTYPE,len,timestamp,sessionId);
                year = timestamp.Year;
                month = timestamp.Month;
                day = timestamp.Day;
                hour = timestamp.Hour;
                minute = timestamp.Minute;
                second = timestamp.Second;
                millisecond = timestamp.Millisecond;
                StoreInt16(data,dataOffset,year);
                StoreInt16(data,dataOffset+2,month);
                StoreInt16(data,dataOffset+4,day);
                StoreInt16(data,dataOffset+6,hour);
                StoreInt16(data,dataOffset+8,minute);
                StoreInt16(data,dataOffset+10,second);
                if(_MF_WSBLOCK[0] == 0x32 || _MF_WSBLOCK[0] == 0x36)
                {
                  StoreInt32(data,dataOffset+12,millisecond * 1000);
                }
                else
                {
                  StoreInt32(data,dataOffset+12,millisecond);
                }
                break;
              case 503:
              case 502:
                // A single byte is stored directly. The integer and floating-point cases below
                // write in the layouts the setter reads.
                data[dataOffset]=rts.sqlagetvtiny(daId,varIndex,SQLTYPE,len,sessionId);
                break;
              case 501:
              case 500:
                StoreInt16(data,dataOffset,(short)rts.sqlagetvsmall(daId,varIndex,SQLTYPE,len,sessionId));
                break;
              case 497:
              case 496:
                StoreInt32(data,dataOffset,rts.sqlagetvint(daId,varIndex,SQLTYPE,len,sessionId));
                break;
              case 493:
              case 492:
                Comp5.Store64bitS(rts.sqlagetvbigint(daId,varIndex,SQLTYPE,len,sessionId),data,dataOffset,8);
                break;
              case 483:
              case 482:
                BigDecimal.StoreSingle(rts.sqlagetvsingle(daId,varIndex,SQLTYPE,len,sessionId),data,dataOffset);
                break;
              case 481:
              case 480:
                BigDecimal.StoreDouble(rts.sqlagetvdouble(daId,varIndex,SQLTYPE,len,sessionId),data,dataOffset);
                break;
              case 484:
              case 485:
              case 510:
              case 511:
              case 512:
              case 513:
              case 514:
              case 515:
              case 516:
              case 517:
              case 518:
              case 519:
                // The Decimal from rts is turned into the host's byte form by a Converter primed
                // with type and length. If ConvertFromDecimal throws, the exception goes to
                // rts.ErrorHandler, and the loop below still copies GetByteCount bytes from the
                // converter.
                value = (Decimal)rts.sqlagetvdecimal(daId,varIndex,SQLTYPE,len,sessionId);
                converter = new Converter();
                converter.SetSQLTypeAndLength(SQLTYPE,len);
                try {
                  converter.ConvertFromDecimal(value);
                } catch (Exception ex)
                {
                  failure=ex;
                  handler=rts.ErrorHandler;
                  handler.ProcessException(failure);
                }
                byteCount = converter.GetByteCount();
                for(index=0;index<byteCount;index=index+1)
                {
                  // Each byte is staged in work[64] and then block-copied into the host field, one
                  // byte at a time.
                  work[64]=converter.GetByte(index);
                  Buffer.BlockCopy(work,64,data,dataOffset+index,1);
                }
                break;
              // These codes fetch a raw byte array and copy it into length bytes of the host field
              // with no text conversion.
              case 445:
              case 444:
                tempbarr=(byte[])rts.sqlagetvobject(daId,varIndex,SQLTYPE,len,sessionId);
                Helper.MoveByteArrayToAlpha(data,dataOffset,length,tempbarr);
                break;
              // The two-byte prefix here, and the four-byte prefix in the next case, hold the
              // array's length and are set after the bytes are copied to offset 2 or 4.
              case 447:
              case 446:
                tempbarr=(byte[])rts.sqlagetvobject(daId,varIndex,SQLTYPE,len,sessionId);
                Helper.MoveByteArrayToAlpha(data,dataOffset+2,length,tempbarr);
                textLength = ((Array)tempbarr).Length;
                StoreInt16(data,dataOffset,textLength);
                break;
              case 405:
              case 404:
                tempbarr=(byte[])rts.sqlagetvobject(daId,varIndex,SQLTYPE,len,sessionId);
                Helper.MoveByteArrayToAlpha(data,dataOffset+4,length,tempbarr);
                textLength = ((Array)tempbarr).Length;
                StoreInt32(data,dataOffset,textLength);
                break;
            }
          }
        }
      } finally {
        Control.ProgramExit(unit);
      }
      return result;
    }
    [EntryPoint]
    public static int adoagetv(short daId, short varIndex, short SQLTYPE, int length, ref bool value, Reference SQLINDX, int spare) {
      IXLETEC rts;
      int sqlCode,sessionId;
      short len;
      int result;
      byte[] ind = null;
      int indOffset = 0;
      RunUnitThread unit = null;
      try {
        unit = Control.ProgramEnter(typeof(ESQL2ADO).TypeHandle);
        Reference.SetAddressToPointer(SQLINDX, ref ind, ref indOffset);
        result = 0;
        len = (short)length;
        if(IXLETEC.IlObjectify)
        {
          sessionId=(int)QuabeVex.COBOL.Runtime.SessionAPI.CBL_DOTNET_SESSION_ID();
        }
        else
        {
          sessionId=1;
        }
        rts=IXLETEC.sqlagetrts(sessionId);
        sqlCode=rts.SQLCode;
        if((sqlCode < 0 || sqlCode == 100)==false)
        {
          varIndex = rts.correctVarIndex(varIndex);
          if( varIndex < 0)
          {
            return result;
          }
          StoreInt16(ind,indOffset,rts.sqlagetind(daId,varIndex,SQLTYPE,len,sessionId));
          if(LoadInt16(ind,indOffset)==-1)
          {
            return result;
          }
          if(LoadInt16(ind,indOffset)==1)
          {
            StoreInt16(ind,indOffset,0);
          }
          else
          {
            sqlCode=rts.SQLCode;
            if(sqlCode < 0)
            {
              return result;
            }
            value=rts.sqlagetvbool(daId,varIndex,SQLTYPE,len,sessionId);
          }
        }
      } finally {
        Control.ProgramExit(unit);
      }
      return result;
    }
    [EntryPoint]
    public static int adoagetv(short daId, short varIndex, short SQLTYPE, int length, ref DataTable value, ref short SQLIND, int spare) {
      IXLETEC rts;
      int sqlCode,sessionId;
      short len;
      int result;
      RunUnitThread unit = null;
      try {
        unit = Control.ProgramEnter(typeof(ESQL2ADO).TypeHandle);
        result = 0;
        len = (short)length;
        if(IXLETEC.IlObjectify)
        {
          sessionId=(int)QuabeVex.COBOL.Runtime.SessionAPI.CBL_DOTNET_SESSION_ID();
        }
        else
        {
          sessionId=1;
        }
        rts=IXLETEC.sqlagetrts(sessionId);
        sqlCode=rts.SQLCode;
        if((sqlCode < 0 || sqlCode == 100)==false)
        {
          varIndex = rts.correctVarIndex(varIndex);
          if( varIndex < 0)
          {
            return result;
          }
          SQLIND=rts.sqlagetind(daId,varIndex,SQLTYPE,len,sessionId);
          if(SQLIND==-1)
          {
            return result;
          }
          if(SQLIND==1)
          {
            SQLIND=0;
          }
          else
          {
            sqlCode=rts.SQLCode;
            if(sqlCode < 0)
            {
              return result;
            }
            value=(DataTable)rts.sqlagetvobject(daId,varIndex,SQLTYPE,len,sessionId);
          }
        }
      } finally {
        Control.ProgramExit(unit);
      }
      return result;
    }
    [EntryPoint]
    public static int adoagetv(short daId, short varIndex, short SQLTYPE, int length, ref DataSet value, ref short SQLIND, int spare) {
      IXLETEC rts;
      int sqlCode,sessionId;
      short len;
      int result;
      RunUnitThread unit = null;
      try {
        unit = Control.ProgramEnter(typeof(ESQL2ADO).TypeHandle);
        result = 0;
        len = (short)length;
        if(IXLETEC.IlObjectify)
        {
          sessionId=(int)QuabeVex.COBOL.Runtime.SessionAPI.CBL_DOTNET_SESSION_ID();
        }
        else
        {
          sessionId=1;
        }
        rts=IXLETEC.sqlagetrts(sessionId);
        sqlCode=rts.SQLCode;
        if((sqlCode < 0 || sqlCode == 100)==false)
        {
          varIndex = rts.correctVarIndex(varIndex);
          if( varIndex < 0)
          {
            return result;
          }
          SQLIND=rts.sqlagetind(daId,varIndex,SQLTYPE,len,sessionId);
          if(SQLIND==-1)
          {
            return result;
          }
          if(SQLIND==1)
          {
            SQLIND=0;
          }
          else
          {
            sqlCode=rts.SQLCode;
            if(sqlCode < 0)
            {
              return result;
            }
            value=(DataSet)rts.sqlagetvobject(daId,varIndex,SQLTYPE,len,sessionId);
          }
        }
      } finally {
        Control.ProgramExit(unit);
      }
      return result;
    }
    [EntryPoint]
    public static int adoagetv(short daId, short varIndex, short SQLTYPE, int length, ref Object value, ref short SQLIND, int spare) {
      IXLETEC rts;
      int sqlCode,sessionId;
      short len;
      int result;
      RunUnitThread unit = null;
      try {
        unit = Control.ProgramEnter(typeof(ESQL2ADO).TypeHandle);
        result = 0;
        len = (short)length;
        if(IXLETEC.IlObjectify)
        {
          sessionId=(int)QuabeVex.COBOL.Runtime.SessionAPI.CBL_DOTNET_SESSION_ID();
        }
        else
        {
          sessionId=1;
        }
        rts=IXLETEC.sqlagetrts(sessionId);
        sqlCode=rts.SQLCode;
        if((sqlCode < 0 || sqlCode == 100)==false)
        {
          varIndex = rts.correctVarIndex(varIndex);
          if( varIndex < 0)
          {
            return result;
          }
          SQLIND=rts.sqlagetind(daId,varIndex,SQLTYPE,len,sessionId);
          if(SQLIND==-1)
          {
            return result;
          }
          if(SQLIND==1)
          {
            SQLIND=0;
          }
          else
          {
            sqlCode=rts.SQLCode;
            if(sqlCode < 0)
            {
              return result;
            }
            value=rts.sqlagetvobject(daId,varIndex,SQLTYPE,len,sessionId);
          }
        }
      } finally {
        Control.ProgramExit(unit);
      }
      return result;
    }
    [EntryPoint]
    public static int adoagetv(short daId, short varIndex, short SQLTYPE, int length, ref Decimal value, ref short SQLIND, int spare) {
      IXLETEC rts;
      int sqlCode,sessionId;
      short len;
      Object fetched;
      int result;
      RunUnitThread unit = null;
      try {
        unit = Control.ProgramEnter(typeof(ESQL2ADO).TypeHandle);
        result = 0;
        len = (short)length;
        if(IXLETEC.IlObjectify)
        {
          sessionId=(int)QuabeVex.COBOL.Runtime.SessionAPI.CBL_DOTNET_SESSION_ID();
        }
        else
        {
          sessionId=1;
        }
        rts=IXLETEC.sqlagetrts(sessionId);
        sqlCode=rts.SQLCode;
        if((sqlCode < 0 || sqlCode == 100)==false)
        {
          varIndex = rts.correctVarIndex(varIndex);
          if( varIndex < 0)
          {
            return result;
          }
          SQLIND=rts.sqlagetind(daId,varIndex,SQLTYPE,len,sessionId);
          if(SQLIND==-1)
          {
            return result;
          }
          if(SQLIND==1)
          {
            SQLIND=0;
          }
          else
          {
            sqlCode=rts.SQLCode;
            if(sqlCode < 0)
            {
              return result;
            }
            fetched=rts.sqlagetvobject(daId,varIndex,SQLTYPE,len,sessionId);
            // Convert.ToDecimal accepts any IConvertible result, such as a string or a number, and
            // a null result becomes 0.
            value = Convert.ToDecimal(fetched);
          }
        }
      } finally {
        Control.ProgramExit(unit);
      }
      return result;
    }
    [EntryPoint]
    public static int adoagetv(short daId, short varIndex, short SQLTYPE, int length, ref DateTime value, ref short SQLIND, int spare) {
      IXLETEC rts;
      int sqlCode,sessionId;
      short len;
      Exception failure;
      int result;
      RunUnitThread unit = null;
      try {
        unit = Control.ProgramEnter(typeof(ESQL2ADO).TypeHandle);
        result = 0;
        len = (short)length;
        if(IXLETEC.IlObjectify)
        {
          sessionId=(int)QuabeVex.COBOL.Runtime.SessionAPI.CBL_DOTNET_SESSION_ID();
        }
        else
        {
          sessionId=1;
        }
        rts=IXLETEC.sqlagetrts(sessionId);
        sqlCode=rts.SQLCode;
        if((sqlCode < 0 || sqlCode == 100)==false)
        {
          varIndex = rts.correctVarIndex(varIndex);
          if( varIndex < 0)
          {
            return result;
          }
          SQLIND=rts.sqlagetind(daId,varIndex,SQLTYPE,len,sessionId);
          if(SQLIND==-1)
          {
            return result;
          }
          if(SQLIND==1)
          {
            SQLIND=0;
          }
          else
          {
            sqlCode=rts.SQLCode;
            if(sqlCode < 0)
            {
              return result;
            }
            try {
            // The caller's current value is passed in as the seed for sqlagetvtimestamp. Any
            // exception is swallowed and the value is set to the fixed DateTime on the catch line,
            // so the caller gets a date rather than an error.
            value = rts.sqlagetvtimestamp(daId,varIndex,SQLTYPE,len,value,sessionId);
            } catch (Exception ex) {failure=ex;value = new DateTime(2211,1,1,0,0,0);}
          }
        }
      } finally {
        Control.ProgramExit(unit);
      }
      return result;
    }
    [EntryPoint]
    public static int adoagetv(short daId, short varIndex, short SQLTYPE, int length, ref char value, ref short SQLIND, int spare) {
      IXLETEC rts;
      int sqlCode,sessionId;
      short len;
      String fetched;
      int result;
      RunUnitThread unit = null;
      try {
        unit = Control.ProgramEnter(typeof(ESQL2ADO).TypeHandle);
        result = 0;
        len = (short)length;
        if(IXLETEC.IlObjectify)
        {
          sessionId=(int)QuabeVex.COBOL.Runtime.SessionAPI.CBL_DOTNET_SESSION_ID();
        }
        else
        {
          sessionId=1;
        }
        rts=IXLETEC.sqlagetrts(sessionId);
        sqlCode=rts.SQLCode;
        if((sqlCode < 0 || sqlCode == 100)==false)
        {
          varIndex = rts.correctVarIndex(varIndex);
          if( varIndex < 0)
          {
            return result;
          }
          SQLIND=rts.sqlagetind(daId,varIndex,SQLTYPE,len,sessionId);
          if(SQLIND==-1)
          {
            return result;
          }
          if(SQLIND==1)
          {
            SQLIND=0;
          }
          else
          {
            sqlCode=rts.SQLCode;
            if(sqlCode < 0)
            {
              return result;
            }
            fetched=(String)rts.sqlagetvobject(daId,varIndex,SQLTYPE,len,sessionId);
            // Convert.ToChar on a string needs exactly one character. An empty or longer string
            // throws FormatException and a null one throws ArgumentNullException, in both cases
            // after the indicator has been set.
            value = Convert.ToChar(fetched);
          }
        }
      } finally {
        Control.ProgramExit(unit);
      }
      return result;
    }
    [EntryPoint]
    public static int adogintp(short bufferSize, short lineWidth, Reference SQLCA, Reference BBUFFER) {
      IXLETEC rts;
      int messageLength;
      String message;
      int sessionId,result,copyLength;
      byte[] sqlca = null;
      int sqlcaOffset = 0;
      byte[] buffer = null;
      int bufferOffset = 0;
      RunUnitThread unit = null;
      try {
        unit = Control.ProgramEnter(typeof(ESQL2ADO).TypeHandle);
        Reference.SetAddressToPointer(SQLCA, ref sqlca, ref sqlcaOffset);
        Reference.SetAddressToPointer(BBUFFER, ref buffer, ref bufferOffset);
        result = 0;
        if(IXLETEC.IlObjectify)
        {
          sessionId=(int)QuabeVex.COBOL.Runtime.SessionAPI.CBL_DOTNET_SESSION_ID();
        }
        else
        {
          sessionId=1;
        }
        rts=IXLETEC.sqlagetrts(sessionId);      
        message=rts.sqlgintp(bufferSize,lineWidth);
        messageLength=((String)message).Length;
        // An empty message leaves a single NUL at offset 0 and writes nothing else into the
        // buffer.
        if(messageLength==0)
        {
          Buffer.BlockCopy(_MF_LITBLOCK,23,buffer,bufferOffset,1);
        }		
        else if(messageLength < bufferSize)
        {
          // For a message shorter than bufferSize, up to bufferSize bytes (never more than 255)
          // are written. The NUL goes at messageLength*2-1 when that is below bufferSize, and
          // otherwise at bufferSize-2. With bufferSize 100, a 30-character message puts the NUL at
          // 59 and a 70-character one puts it at 98.
          Helper.MoveStringToAlpha(buffer,bufferOffset,Math.Min(255,(int)bufferSize),message);
          if(messageLength * 2 < bufferSize)
          {					
            Buffer.BlockCopy(_MF_LITBLOCK,23,buffer,bufferOffset+(messageLength*2-1),1);
          }
          else
          {
            Buffer.BlockCopy(_MF_LITBLOCK,23,buffer,bufferOffset+(bufferSize-1-1),1);
          }
        }
        else
        {
          // A message of bufferSize characters or more is cut to bufferSize-1 bytes, with the NUL
          // in the last byte. With bufferSize 100 and a 120-character message, 99 bytes are copied
          // and the NUL sits at offset 99.
          copyLength=bufferSize-1;
          Helper.MoveStringToAlpha(buffer,bufferOffset,copyLength,message);
          Buffer.BlockCopy(_MF_LITBLOCK,23,buffer,bufferOffset+(bufferSize-1),1);
        }
        // Fills the SQLCA the same way as adoastop. Codes 0 and 100 get a blank message and a
        // fixed SQLSTATE, other codes get the SQLSTATE and message from rts, and the diagnostic
        // words and warning flags are always copied.
        StoreInt32(sqlca,sqlcaOffset+12,(int)rts.SQLCode);
        if (LoadInt32(sqlca,sqlcaOffset+12)==0) {
          StoreInt16(sqlca,sqlcaOffset+16,0);
          Alphanumeric.InitBlock(sqlca,sqlcaOffset+18,(byte)0x20,70);
          Buffer.BlockCopy(_MF_LITBLOCK,10,sqlca,sqlcaOffset+131,5);
        }
        else {
          if(LoadInt32(sqlca,sqlcaOffset+12)==100)
          {
            StoreInt16(sqlca,sqlcaOffset+16,0);
            Alphanumeric.InitBlock(sqlca,sqlcaOffset+18,(byte)0x20,70);
            Buffer.BlockCopy(_MF_LITBLOCK,15,sqlca,sqlcaOffset+131,5);
          }
          else
          {
            Helper.MoveStringToAlpha(sqlca,sqlcaOffset+131,5,rts.SQLState);
            Helper.MoveStringToAlpha(sqlca,sqlcaOffset+18,70,rts.SQLErrmc);
            StoreInt16(sqlca,sqlcaOffset+16,(short)rts.SQLErrml);
          }
        }
        StoreInt32(sqlca,sqlcaOffset+96,(int)rts.SQLErrD1);
        StoreInt32(sqlca,sqlcaOffset+96+4,(int)rts.SQLErrD2);
        StoreInt32(sqlca,sqlcaOffset+96+8,(int)rts.SQLErrD3);
        StoreInt32(sqlca,sqlcaOffset+96+12,(int)rts.SQLErrD4);
        StoreInt32(sqlca,sqlcaOffset+96+16,(int)rts.SQLErrD5);
        StoreInt32(sqlca,sqlcaOffset+96+20,(int)rts.SQLErrD6);
        Helper.MoveStringToAlpha(sqlca,sqlcaOffset+120,1,rts.SQLWarn0);
        Helper.MoveStringToAlpha(sqlca,sqlcaOffset+121,1,rts.SQLWarn1);
        Helper.MoveStringToAlpha(sqlca,sqlcaOffset+122,1,rts.SQLWarn2);
        Helper.MoveStringToAlpha(sqlca,sqlcaOffset+123,1,rts.SQLWarn3);
        Helper.MoveStringToAlpha(sqlca,sqlcaOffset+124,1,rts.SQLWarn4);
        Helper.MoveStringToAlpha(sqlca,sqlcaOffset+125,1,rts.SQLWarn5);
        Helper.MoveStringToAlpha(sqlca,sqlcaOffset+126,1,rts.SQLWarn6);
        Helper.MoveStringToAlpha(sqlca,sqlcaOffset+127,1,rts.SQLWarn7);
        Helper.MoveStringToAlpha(sqlca,sqlcaOffset+128,1,rts.SQLWarn8);
        Helper.MoveStringToAlpha(sqlca,sqlcaOffset+129,1,rts.SQLWarn9);
        Helper.MoveStringToAlpha(sqlca,sqlcaOffset+130,1,rts.SQLWarn10);
      } finally {
        Control.ProgramExit(unit);
      }
      return result;
    }
    [EntryPoint]
    public static int docleanup() {
      int sessionId;
      int result;
      RunUnitThread unit = null;
      try {
        unit = Control.ProgramEnter(typeof(ESQL2ADO).TypeHandle);
        result = 0;
        if(IXLETEC.IlObjectify)
        {
          sessionId=(int)QuabeVex.COBOL.Runtime.SessionAPI.CBL_DOTNET_SESSION_ID();
        }
        else
        {
          sessionId=1; 
        }
        IXLETEC.sqlaremoverts(sessionId);
      } finally {
        Control.ProgramExit(unit);
      }
      return result;
    }
  }
}
