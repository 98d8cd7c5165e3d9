namespace QuabeVex.COBOL.Runtime
{
	using System;

// CCSIDTYPE stands twice: the built copy is the public enum in Runtime/CCSIDTYPE.cs; this copy stays
// out of the build.
#if CCSIDTYPE_DUPLICATE
/// <summary>
/// Each member names a conversion direction; the first letters give the source form and the last
/// the target.
/// </summary>
enum CCSIDTYPE {
  SB,   // single byte
  DB,   // double byte
  MEU,  // 16 bit multi-byte utf
  UME,  // 16 bit multi-byte native
  MAU,  // 8/16 bit multi-byte utf
  UMA,  // 8/16 bit multi-byte native
  SU,   // single byte utf
  US,   // single byte native
  UD,   // utf dbcs
  DU,   // dbcs utf
};
#endif

[CLSCompliant (false)]
public struct CCSIDTableEntry
{
    /// <summary>
    /// Holds one of the CC constants, or -1 for a CCSID not in the table.
    /// </summary>
    int          type;
    uint         sb_ccsid;
    uint         db_ccsid;

    struct CC
    {
        public const int UTF8   = 0;
        public const int UTF16BE= 1;
        public const int UTF16LE= 2;
        public const int UTF32BE= 3;
        public const int UTF32LE= 4;
        public const int UTFXX  = 5; // not valid
        public const int MIXED  = 6;
    }

    /// <summary>
    /// Used as a set: only the keys matter and every value is null.
    /// </summary>
    public class EBC_HashSet : System.Collections.Hashtable
    {
        public void Add(uint ccsid) {
            Add(ccsid, null);
        }
    }
    public class CCSID_HashTable : System.Collections.Hashtable
    {
        public void Add(uint ccsid, int type, uint sb_ccsid, uint db_ccsid) {
            Add(ccsid, new CCSIDTableEntry(type, sb_ccsid, db_ccsid));
        }
    }

    // the set of all ebcdic ccsids
    static readonly EBC_HashSet ebc_ccsid_tbl = new EBC_HashSet () {
      37, 256, 273, 274, 275, 277, 278, 280, 281, 282, 284, 285, 286, 290, 297, 
      300, 420, 421, 423, 424, 425, 500, 803, 833, 834, 835, 836, 837, 838, 870, 
      871, 875, 880, 905, 918, 924, 930, 931, 933, 935, 937, 939, 1025, 1027,
      1097, 1112, 1122, 1123, 1130, 1132, 1137, 1140, 1141, 1142, 1143, 1144, 
      1145, 1146, 1147, 1148, 1149, 1153, 1154, 1156, 1157, 1158, 1159, 1160, 
      1164, 1210, 1211, 1364, 1371, 1388, 1390, 1399, 4133, 4369, 4370, 4371, 
      4372, 4373, 4374, 4376, 4378, 4380, 4381, 4386, 4393, 4396, 4516, 4517, 
      4519, 4520, 4596, 4899, 4929, 4930, 4931, 4932, 4933, 4934, 4966, 4967, 
      4971, 4976, 5014, 5026, 5029, 5031, 5033, 5035, 5123, 5233, 5460, 5484, 
      5486, 5495, 8229, 8448, 8476, 8482, 8489, 8492, 8612, 8692, 9025, 9026, 
      9027, 9028, 9029, 9030, 9067, 9122, 9125, 9127, 9131, 9219, 9582, 9591, 
      12325, 12544, 12578, 12588, 12708, 12712, 12788, 13121, 13122, 13124, 
      13218, 13219, 13221, 13223, 16421, 16684, 16804, 16884, 17218, 17314, 
      17317, 20517, 20780, 20980, 21314, 21317, 24613, 25076, 28709, 29172, 
      32805, 33058, 33268, 33698, 33699, 37364, 41460, 45556, 49652, 53668, 
      53748, 61696, 61722, 61712, 62251
    };

	// this is a table of all the known CCSID's for implementation in system.net
	static readonly CCSID_HashTable ccsid_tbl = new CCSID_HashTable() {
 // CCSID     CCSID TYPE     SB     DB
 {  930, CC.MIXED,    290,   300},
 {  931, CC.MIXED,     37,   300},
 {  932, CC.MIXED,    897,   301},
 {  933, CC.MIXED,    833,   834},
 {  934, CC.MIXED,    891,   926},
 {  935, CC.MIXED,    836,   837},
 {  936, CC.MIXED,    903,   928},
 {  937, CC.MIXED,     37,   835},
 {  938, CC.MIXED,    904,   927},
 {  939, CC.MIXED,   1027,   300},
 {  942, CC.MIXED,   1041,   301},
 {  943, CC.MIXED,    897,   941},
 {  944, CC.MIXED,   1040,   926},
 {  946, CC.MIXED,   1042,   928},
 {  948, CC.MIXED,   1043,   927},
 {  949, CC.MIXED,   1088,   951},
 {  950, CC.MIXED,   1114,   947},
 { 1200, CC.UTF16BE,    0,     0},
 { 1201, CC.UTF16BE,    0,     0},
 { 1202, CC.UTF16LE,    0,     0},
 { 1203, CC.UTF16LE,    0,     0},
 { 1204, CC.UTF16BE,    0,     0},
 { 1205, CC.UTF16BE,    0,     0},
 { 1208, CC.UTF8,       0,     0},
 { 1209, CC.UTF8,       0,     0},
 { 1210, CC.UTFXX,      0,     0},
 { 1211, CC.UTFXX,      0,     0},
 { 1232, CC.UTF32BE,    0,     0},
 { 1233, CC.UTF32BE,    0,     0},
 { 1234, CC.UTF32LE,    0,     0},
 { 1235, CC.UTF32LE,    0,     0},
 { 1236, CC.UTF32BE,    0,     0},
 { 1237, CC.UTF32BE,    0,     0},
 { 1363, CC.MIXED,   1126,  1362},
 { 1364, CC.MIXED,      0,  4930},
 { 1370, CC.MIXED,   5210, 21427},
 { 1371, CC.MIXED,   1159,  9027},
 { 1381, CC.MIXED,   1115,  1380},
 { 1386, CC.MIXED,   1114,  1385},
 { 1390, CC.MIXED,   8482, 16684},
 { 1399, CC.MIXED,   5123, 16684},
 { 1400, CC.UTFXX,      0,     0},
 { 1401, CC.UTFXX,      0,     0},
 { 1402, CC.UTFXX,      0,     0},
 { 1414, CC.UTFXX,      0,     0},
 { 1446, CC.UTFXX,      0,     0},
 { 1447, CC.UTFXX,      0,     0},
 { 1448, CC.UTFXX,      0,     0},
 { 1449, CC.UTFXX,      0,     0},
 { 5026, CC.MIXED,    290,   300},
 { 5039, CC.MIXED,   1041,  1351},
 { 5304, CC.UTF8,       0,     0},
 { 5305, CC.UTF8,       0,     0},
 { 5328, CC.UTF32BE,    0,     0},
 { 5496, CC.UTFXX,      0,     0},
 { 5497, CC.UTFXX,      0,     0},
 { 5498, CC.UTFXX,      0,     0},
 { 5510, CC.UTFXX,      0,     0},
 { 9424, CC.UTF32BE,    0,     0},
 { 9592, CC.UTFXX,      0,     0},
 { 9593, CC.UTFXX,      0,     0},
 { 9594, CC.UTFXX,      0,     0},
 {13488, CC.UTF16BE,    0,     0},
 {13489, CC.UTF16BE,    0,     0},
 {13490, CC.UTF16LE,    0,     0},
 {13491, CC.UTF16LE,    0,     0},
 {13496, CC.UTF8,       0,     0},
 {13497, CC.UTF8,       0,     0},
 {13520, CC.UTF32BE,    0,     0},
 {13676, CC.MIXED,    836, 17221},
 {13688, CC.UTFXX,      0,     0},
 {13689, CC.UTFXX,      0,     0},
 {13690, CC.UTFXX,      0,     0},
 {17584, CC.UTF16BE,    0,     0},
 {17585, CC.UTF16BE,    0,     0},
 {17586, CC.UTF16LE,    0,     0},
 {17587, CC.UTF16LE,    0,     0},
 {17592, CC.UTF8,       0,     0},
 {17593, CC.UTF8,       0,     0},
 {17616, CC.UTF32BE,    0,     0},
 {17784, CC.UTFXX,      0,     0},
 {17785, CC.UTFXX,      0,     0},
 {21680, CC.UTF16BE,    0,     0},
 {21681, CC.UTF16BE,    0,     0},
 {21682, CC.UTF16LE,    0,     0},
 {21683, CC.UTF16LE,    0,     0},
 {21688, CC.UTF8,       0,     0},
 {21689, CC.UTF8,       0,     0},
 {21712, CC.UTF32BE,    0,     0},
 {21880, CC.UTFXX,      0,     0},
 {21881, CC.UTFXX,      0,     0},
 {25776, CC.UTF16BE,    0,     0},
 {25777, CC.UTF16BE,    0,     0},
 {25778, CC.UTF16LE,    0,     0},
 {25779, CC.UTF16LE,    0,     0},
 {25784, CC.UTF8,       0,     0},
 {25785, CC.UTF8,       0,     0},
 {25808, CC.UTF32BE,    0,     0},
 {25976, CC.UTFXX,      0,     0},
 {25977, CC.UTFXX,      0,     0},
 {29872, CC.UTF16BE,    0,     0},
 {29873, CC.UTF16BE,    0,     0},
 {29874, CC.UTF16LE,    0,     0},
 {29875, CC.UTF16LE,    0,     0},
 {29880, CC.UTF8,       0,     0},
 {29881, CC.UTF8,       0,     0},
 {30072, CC.UTFXX,      0,     0},
 {33968, CC.UTF16BE,    0,     0},
 {33969, CC.UTF16BE,    0,     0},
 {33970, CC.UTF16LE,    0,     0},
 {33971, CC.UTF16LE,    0,     0},
 {33976, CC.UTF8,       0,     0},
 {33977, CC.UTF8,       0,     0},
 {34168, CC.UTFXX,      0,     0},
 {38064, CC.UTF16BE,    0,     0},
 {38065, CC.UTF16BE,    0,     0},
 {38066, CC.UTF16LE,    0,     0},
 {38067, CC.UTF16LE,    0,     0},
 {38072, CC.UTF8,       0,     0},
 {38073, CC.UTF8,       0,     0},
 {42160, CC.UTF16BE,    0,     0},
 {42161, CC.UTF16BE,    0,     0},
 {42162, CC.UTF16LE,    0,     0},
 {42163, CC.UTF16LE,    0,     0},
 {65520, CC.UTFXX,      0,     0}
    };

    // return a bool which reflects if the ccsid passed in is an ebcdic ccsid

    public static bool IS_EBCDIC_CCSID(uint ccsid){ return ebc_ccsid_tbl.Contains(ccsid); }

    // create a new table entry
    public CCSIDTableEntry (int t, uint s = 0, uint d = 0) {type = t; sb_ccsid = s; db_ccsid = d;}

    // return an entry for a specific ccsid
    public static CCSIDTableEntry getEntry(uint ccsid) {
        // Any CCSID missing from the table yields the entry with type -1.
        if (ccsid_tbl.ContainsKey (ccsid)) {  
            return (CCSIDTableEntry)ccsid_tbl[ccsid];
        }
        return ccsid_notExist;
    }

    /// <summary>
    /// Type -1 matches none of the properties below, so IS_UTF, IS_MIXED and IS_INVALID are all
    /// false for it.
    /// </summary>
    static readonly CCSIDTableEntry ccsid_notExist = new CCSIDTableEntry(-1);

    /// <summary>
    /// Compares only the type, not the single- or double-byte CCSIDs.
    /// </summary>
    public bool Equal(CCSIDTableEntry e) {return type == e.type;}

    public bool IS_UTF16LE {get{return type == CC.UTF16LE;}}
    public bool IS_UTF16BE {get{return type == CC.UTF16BE;}}
    public bool IS_UTF8    {get{return type == CC.UTF8;}}
    /// <summary>
    /// UTF-32 and UTFXX entries count as invalid even though IS_UTF is also true for them.
    /// </summary>
    public bool IS_INVALID {get{return type == CC.UTFXX || type == CC.UTF32BE || type == CC.UTF32LE;}}
    /// <summary>
    /// True for every non-mixed type from UTF8 up, which includes UTF-32 and UTFXX.
    /// </summary>
    public bool IS_UTF     {get{return type >= CC.UTF8 && type != CC.MIXED;}}
    public bool IS_MIXED   {get{return type == CC.MIXED;}}
    public uint MIXED_SB   {get{return sb_ccsid;}}
    public uint MIXED_DB   {get{return db_ccsid;}}

    /// <summary>
    /// Only UTF-8 and the two UTF-16 orders have an encoding here; every other type gives null.
    /// </summary>
    public System.Text.Encoding UnicodeEnc {get {
        switch (type) {
        case CC.UTF8:    return System.Text.Encoding.UTF8;
        case CC.UTF16LE: return System.Text.Encoding.Unicode;
        case CC.UTF16BE: return System.Text.Encoding.BigEndianUnicode;
        default:         return null;
        }
    }}
};

abstract class CcsidConverter {
  protected uint ccsid1;
  protected uint ccsid2;

  protected struct ccsid_map {
    internal CCSIDTYPE type;
    internal bool [] dblead; // used for MAU, MEU convertions
    internal byte [] map;
    
    public ccsid_map(CCSIDTYPE type, byte [] map) {
        this.type = type;
        this.map = map;
        dblead = null;
    }
  };

  protected ccsid_map [] maps;

  protected bool loaded;
  protected uint flags = 0;

  /// <summary>
  /// The pair matches in either order, so one converter serves both directions.
  /// </summary>
  public bool matchCCSIDs(uint id1, uint id2) {
    if (ccsid1 == id1 && ccsid2 == id2) return true;
    if (ccsid1 == id2 && ccsid2 == id1) return true;
    return false;
  }

  /// <summary>
  /// Starts with flags cleared and marked loaded even though no maps are read yet.
  /// </summary>
  public CcsidConverter (uint id1, uint id2) {
    ccsid1 = id1; ccsid2 = id2; flags = 0; loaded = true;
  }
  
  public bool isCcsid1 (uint id) {if (ccsid1 != id) return false; return true;}
 
  /// <summary>
  /// Returns 0 on success with actlen set to the bytes written, or a nonzero error code.
  /// </summary>
  public abstract uint Converter (byte [] src, uint soff, uint srclen, 
                        byte [] tgt, uint toff, uint tgtlen, ref uint actlen, 
                        bool fromCcsid1);
  
  public uint Flags { get{return flags;} set{flags = value;} }
  public bool isLoaded {get{return loaded;}}

   // -------------------------------------------------------------------------
   //load_map: Load a map from a file
   //Parameters: (IN)file   - The file to load
   //            (OUT)ret   - The return code of the load
   //An allocated character array containing the map from the file
   // -------------------------------------------------------------------------
  private byte [] loadMap (System.IO.FileInfo file, ref uint ret)
  {
    ret = 0;

    try {
      return System.IO.File.ReadAllBytes (file.FullName);
    } catch {
      ret = 1;
      return null; // unable to open file
    }
  }
  
  /// <summary>
  /// The slot is replaced even when loading fails, leaving a map with a null table.
  /// </summary>
  internal uint setMap (int i, CCSIDFileInfo ci) { 
    uint ret = 0; 
    maps[i] = new ccsid_map (ci.filetype.type, loadMap (ci.file, ref ret)); 
    return ret;
  }

    //Convert the data from one format to another using a byte based parser map chosen through the CCSID_TABLE
    //Parameters:
    //(IN) ccsid_map *map             - The conversion map
    //(IN) const char *src            - The source data to convert
    //(IN) size_t srclen              - The number of bytes in src
    //(IN) char *tgt                  - The target data to return the result in
    //(IN) size_t tgtlen              - The number of bytes in tgt 
    //(OUT) size_t *actlen            - The actual number of bytes needed in the conversion
    //Returns 0 on success and N on failure

  protected uint convert (ccsid_map map, byte [] src, uint soff, uint srclen, byte [] tgt, uint toff, uint tgtlen, ref uint actlen){
    // e counts the bytes written and rem_src the bytes not yet consumed. Returns 8 for a bad
    // sequence, 5 for an unknown map type, or 2 when input is left over; a full target ends the
    // loop early and so also gives 2 with actlen 0.
    uint err = 0, i;
    byte [] t = map.map;   // get the actual conversion table
    uint e = 0, tidx;
    uint rem_src = srclen; // remaining amount of src
    byte target;
    bool activeDBshft = false;

    switch (map.type) {
    case CCSIDTYPE.SB:  // single byte to single byte
             // Bit 0 of flags means no conversion is allowed, reported as 8.
             if ((flags & 1u) != 0) // no actual conversion
                err = 8;
             else {
               for (i = soff; i < soff + srclen; i++) {
                 if (tgtlen < 1) break;
                 tgt [toff++] = t [src [i]];
                 rem_src--; e++; tgtlen--;
               }
             }
             break;
    case CCSIDTYPE.DB:  // double byte to double byte
             for (i = soff; i < soff + srclen; i+=2) {
               if (rem_src < 2) {err = 8; break;} //invalid sequence
               if (tgtlen < 2) break;
               // The table is 256 rows of 512 bytes: t[first byte] picks the row and the second
               // byte picks a 2-byte cell; row 3 with 0x41 gives index 1536 + 130 = 1666.
               tidx = 512u*t [src [i]] + 2u * src [i+1];
               tgt [toff++] = t [tidx]; tgt [toff++] = t [tidx+1];
               rem_src -= 2; e += 2; tgtlen -= 2;
             }
             break;
    case  CCSIDTYPE.SU: // single byte to utf
             for (i = soff; i < soff + srclen; i++) {
               if (tgtlen < 2) break;
               // Each source byte maps to a 2-byte cell; 0x41 reads t[130] and t[131].
               tidx = 2u * src [i];
               tgt [toff++] = t [tidx]; tgt [toff++] = t [tidx+1];
               rem_src --;
               tgtlen -= 2; e += 2;
             }
             break;
    case CCSIDTYPE.US: // utf to single byte
             for (i = soff; i < soff + srclen; i+=2) {
               if (rem_src < 2) {err = 8; break;}
               if (tgtlen < 1) break;
               // Rows are 256 bytes wide with one output byte per cell; row 2 with 0x10 gives
               // index 528.
               tidx = 256u*t [src [i]] + src [i+1];
               tgt [toff++] = t [tidx];
               rem_src -= 2; e ++; tgtlen --;
             }
             break;
    case CCSIDTYPE.UD: // utf to double byte
             for (i = soff; i < soff + srclen; i+=2) {
                 if (rem_src < 2) {err = 8; break;}
                 if (tgtlen < 2) break;
                 tidx = 512u*t [src [i]] + 2u*src [i+1];
                 tgt [toff++] = t [tidx]; tgt [toff++] = t [tidx+1];
                 rem_src -= 2; e += 2; tgtlen -= 2;
             }
             break;
    case CCSIDTYPE.DU: // double to utf
             for (i = soff; i < soff + srclen; i+=2) {
                 if (rem_src < 2) {err = 8; break;}
                 if (tgtlen < 2) break;
                 tidx = 512u*t [src [i]] + 2u*src [i+1];
                 tgt [toff++] = t [tidx]; tgt [toff++] = t [tidx+1];
                 rem_src -= 2; e += 2; tgtlen -= 2;
             }
             break;
    case CCSIDTYPE.MEU: // mixed ebcdic to utf 
             for (i = soff; i < soff + srclen; i++) {
               if (tgtlen < 2) break;
               // 0x0E starts double-byte mode and 0x0F ends it; a repeated 0x0E or an unmatched
               // 0x0F returns 8.
               if (src [i] == 0x0e) {
                 if (activeDBshft) {err = 8; break;}
                 activeDBshft = true; rem_src--;
                 continue;
               } else if (src [i] == 0x0f) {
                 if (!activeDBshft) {err = 8; break;}
                 activeDBshft = false; rem_src --;
                 continue;
               } 
               // Outside double-byte mode every byte uses the row chosen by t[0].
               if (!activeDBshft) target = t [0];
               else {
                 // In double-byte mode the first byte picks the row and the loop moves on to the
                 // second byte.
                 target = t [src [i++]];  rem_src--;
                 if (rem_src < 2) {err = 8; break;}
               }
               tidx = 512u*target + 2u * src [i];
               tgt [toff++] = t [tidx]; tgt [toff++] = t [tidx+1];
               rem_src--;
               e += 2; tgtlen -= 2;
             }
             break;
    case CCSIDTYPE.UME: // utf to mixed ebcdic 
             for (i = soff; i < soff + srclen; i+=2) {
                 if (rem_src < 2) {err = 8; break;}
                 // A nonzero first cell byte means a double-byte result, which must sit between
                 // 0x0E and 0x0F.
                 tidx = 512u*t [src [i]] + src [i+1] * 2u;
                 target = t [tidx];
                 if (target != 0) {
                   if (!activeDBshft) {
                     if (tgtlen < 1) break;
                     tgt [toff++] = 0x0E; tgtlen--; e++; // output dbcs shift code
                     activeDBshft = true; 
                   }
                   // Room for both bytes is checked before the lead byte is written, so a pair is
                   // never split.
                   if (tgtlen < 2) break; // make sure we have enough room before we write anything more
                   tgt [toff++] = target; e++; tgtlen--; 
                 } else if (activeDBshft) {
                   if (tgtlen < 1) break;
                   tgt  [toff++] = 0x0F; tgtlen--; e++; // output dbcs shift code
                   activeDBshft = false;
                 }
                 if (tgtlen < 1) break;
                 tgt [toff++] = t [tidx + 1];
                 rem_src-=2; e ++; tgtlen--;
             }
             // check if we need to do a dbcs shift in and we are out of spaces
             if (err == 0 & activeDBshft) {
               if (0 == tgtlen) rem_src ++;
               else {tgt [toff++] = 0x0F; e++;};
             }
             break;
    case CCSIDTYPE.MAU:  // mixed ascii to utf
             for (i = soff; i < soff + srclen; i++) {
               if (tgtlen < 2) break;
               // dblead marks which bytes begin a two-byte character.
               if (!map.dblead [src [i]]) target = t [0];
               else {
                 target = t [src [i++]]; rem_src--;
                 if (rem_src < 1) {err = 8; break;}
               }
               tidx = 512u*target + src [i] * 2u;
               tgt [toff++] = t [tidx]; tgt [toff++] = t [tidx+1];
               rem_src--;
               e += 2; tgtlen -= 2;
             }
             break;
    case CCSIDTYPE.UMA: // utf to mixed ascii
             for (i = soff; i < soff + srclen; i+=2) {
                 if (rem_src < 2) {err = 8; break;}
                 tidx = 512u*t [src [i]] + src [i+1] * 2u;
                 target = t [tidx];
                 if (target != 0) {
                   // Both bytes of a double-byte result must fit, or the loop stops before writing
                   // either.
                   if (tgtlen < 2) break; 
                   tgt [toff++] = target; e++; tgtlen --;
                 }
                 if (tgtlen < 1) break;
                 tgt [toff++] = t [tidx + 1];
                 rem_src-=2; e ++; tgtlen--;
             }
             break;

    default:
             err = 5; // Conversion unable to take place
             break;
    }
    if (err == 0) {
       if (rem_src != 0) {actlen = 0; return 2;} // input parameter error
       else {actlen = e; } // success
    }
    return err;
  } // ~convert()
  
};

/// <summary>
/// maps[0] converts from ccsid1 to ccsid2 and maps[1] converts the other way.
/// </summary>
class ConvertBothChar : CcsidConverter {

    public ConvertBothChar (uint id1, uint id2) : base (id1, id2) {
      maps = new ccsid_map [2];
    }

    // implement the abstract convert from CcsidConverter
    public override uint Converter (byte [] src, uint soff, uint srclen, 
                        byte [] tgt, uint toff, uint tgtlen, ref uint actlen, bool fromCcsid1)
    {
        ccsid_map map = maps [fromCcsid1 ? 0:1];
        return convert(map, src, soff, srclen, tgt, toff, tgtlen, ref actlen);
    } // ~Converter
};
}
