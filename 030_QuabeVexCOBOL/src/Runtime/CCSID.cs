using System;
using System.Collections.Generic;
using System.IO;
using QuabeVex.COBOL.Runtime.Common;

namespace QuabeVex.COBOL.Runtime
{
	[CLSCompliant(false)]
	public class CCSID
	{

		protected const int CCSID_MAP_MAX = 10;

		private static readonly LinkedList<CcsidConverter> ConverterList = new LinkedList<CcsidConverter>();

		public static uint ccsid_convert(uint flags, byte[] src, uint soff, uint slen, uint srcid, byte[] tgt, uint toff, uint tlen, uint tgtid, ref uint actlen, RunUnit runUnit)
		{
			uint ret = 0;
			CcsidConverter conv;

			if (slen == 0)
			{
				actlen = 0;
				return 0;
			}

			using (new SafeThreadLock(runUnit))
			{

				// size up the target if we need to
				if ((tgt == null) || (tlen == 0))
				{
					// With no target buffer supplied, three bytes per source byte are allocated,
					// which is presumably the worst-case growth. That buffer is local, so its
					// output does not reach the caller.
					tlen = slen * 3;
					tgt = new byte[tlen];
				}

				// just copy the data from the source and return, if the CCSIDs are the same
				if (srcid == tgtid)
				{
					// Same-set copies are truncated to the target length, and return 2 to say so.
					if (slen > tlen)
					{
						ret = 2;     // data truncation
						slen = tlen;
					}
					Array.Copy(src, soff, tgt, toff, slen);
					actlen = slen;
					return ret;
				}

				if ((conv = checkConverterCache(srcid, tgtid)) == null)
				{
					conv = loadConverter(srcid, tgtid, flags, ref ret);
				}

				if (conv != null)
				{
					if (conv.isLoaded)
					{
						// check if mode is OCD, we can't do it with Unicode CCSIDs
						if ((flags & 3) != 0)
						{
							if (CCSIDTableEntry.getEntry(srcid).IS_UTF ||
								CCSIDTableEntry.getEntry(tgtid).IS_UTF)
							{
								// OCD is not implemented for Unicode
								ret = 12;     // invalid codeset error
								goto Return;
							}
						}
						// mask runtime mode in, in case the mode has changed after the table was loaded
						conv.Flags = flags;
						ret = conv.Converter(src, soff, slen, tgt, toff, tlen, ref actlen, conv.isCcsid1(srcid));
					}
					else
					{
						// A cached placeholder from an earlier failed load.
						ret = 1;
					}
				}
			}
		Return:
			return ret;
		}

		/// <summary>
		/// Checks if a matching converter already exists in the cache.
		/// </summary>
		/// <param name="ccsid1"></param>
		/// <param name="ccsid2"></param>
		/// <returns></returns>
		private static CcsidConverter checkConverterCache(uint ccsid1, uint ccsid2)
		{
			// The first match wins and new converters are added at the front, so the most recently
			// loaded one for a pair is found first.
			foreach(CcsidConverter converter in ConverterList)
			{
				if (converter.matchCCSIDs(ccsid1, ccsid2))
				{
					return converter;
				}
			}
			return null;
		}

		/// <summary>
		/// Loads a converter.
		/// </summary>
		/// <param name="srcid"></param>
		/// <param name="tgtid"></param>
		/// <param name="flags"></param>
		/// <param name="ret"></param>
		/// <returns></returns>
		private static CcsidConverter loadConverter(uint srcid, uint tgtid, uint flags, ref uint ret)
		{
			CcsidConverter converter = null;
			ret = 0;

			// get the info for the source CCSID
			// check that we know about this CCSID
			CCSIDTableEntry info1 = CCSIDTableEntry.getEntry(srcid);

			// get the info for the target CCSID
			// check that we know about this CCSID
			CCSIDTableEntry info2 = CCSIDTableEntry.getEntry(tgtid);

			// determine the conversion type we need to perform
			ConversionType conversionType;

			// Both sides Unicode need no map files, so that converter is built directly and skips
			// the file search.
			if (info1.IS_UTF && info2.IS_UTF)
			{
				conversionType = ConversionType.BothUnicode;
			}
			else if (info1.IS_UTF != info2.IS_UTF)
			{
				conversionType = ConversionType.OneUnicode;
			}
			else if (info1.IS_MIXED && info2.IS_MIXED)     // MBCS
			{
				conversionType = ConversionType.Mixed;
			}
			else    // SBCS
			{
				conversionType = ConversionType.BothChar;
			}

			if (conversionType == ConversionType.BothUnicode)
			{
				converter = new ConvertBothUnicode(srcid, tgtid, info1, info2);
				goto Return;
			}

			// get any files with the appropriate characteristics
			FileInfo[] files = getCCSIDFiles(srcid, tgtid, conversionType, info1, ref ret);

			if (ret != 0)
			{
				goto Return;
			}

			// check the content of the files makes sense and get the map side information
			CCSIDFileInfo[] infoArray = new CCSIDFileInfo[files.Length];
			int i = 0;
			foreach (FileInfo file in files)
			{
				if ((infoArray[i] = checkMapFilename(file, flags)) == null)
				{
					break;
				}
				i++;
			}
			if (i != files.Length)
			{
				ret = 9;
				// This path returns before the cache step, so a bad map filename is not cached and
				// the directory is searched again on every call for this pair.
				return null;
			}

			switch (conversionType)
			{
				case ConversionType.OneUnicode:
					converter = LoadOneUnicodeConverter(srcid, tgtid, ref ret, info1, info2, infoArray);
					break;
				case ConversionType.Mixed:
					converter = LoadMixedConverter(srcid, tgtid, ref ret, info1, info2, infoArray);
					break;
				case ConversionType.BothChar:
					converter = LoadBothCharConverter(srcid, tgtid, ref ret, info1, info2, infoArray);
					break;
			}

		Return:
			if (ret == 0)
			{
				// On success the built converter is cached; on any failure a not-loaded
				// placeholder is cached instead, so later calls for the same pair find it and
				// return 1 without searching the directory again.
				ConverterList.AddFirst(converter);
			}
			else
			{
				// The caller still receives the null or partly set converter; only the cache holds
				// the placeholder.
				ConverterList.AddFirst(LoadErrorConverter(srcid, tgtid));
			}
			return converter;
		}

		/// <summary>
		/// Gets CCSID map files for a certain pair of CCSIDs.
		/// </summary>
		/// <param name="srcid"></param>
		/// <param name="tgtid"></param>
		/// <param name="conversionType"></param>
		/// <param name="info1"></param>
		/// <param name="ret"></param>
		/// <returns></returns>
		private static FileInfo[] getCCSIDFiles(uint srcid, uint tgtid, ConversionType conversionType, CCSIDTableEntry info1, ref uint ret)
		{
			bool bundleLib = true;
			int idx;

			// get the COBOL directory from the environment
			string cobdir = RuntimePlatform.GetEnvironmentVariable("COBCCSIDDIR");
			if (cobdir == null)
			{
				cobdir = RuntimePlatform.GetEnvironmentVariable("COBDIR");
				if (cobdir == null)
				{
					// Neither variable is set, so no map files can be found.
					ret = 5;
					return null;
				}
			}
			else
			{
				// An explicit COBCCSIDDIR holds the map directories directly; under COBDIR they
				// sit in etc/ccsid.
				bundleLib = false;
			}

			// Only the first entry of a semicolon-separated list is used.
			if ((idx = cobdir.IndexOf(';')) >= 0)
			{
				cobdir = cobdir.Substring(0, idx);
			}

			// construct a conventional path for the file
			string path;
			if (conversionType == ConversionType.OneUnicode)
			{
				// For one-Unicode conversions the directory is named after the side that is not
				// Unicode, for example "IBM-37".
				path = String.Format("IBM-{0}", info1.IS_UTF ? tgtid : srcid);
			}
			else
			{
				// The directory name does not depend on direction: both numbers are written as
				// four uppercase hex digits, smaller first. For 37 and 1047 it is "00250417",
				// whichever is source and which is target.
				path = String.Format("{0,4:X4}{1,4:X4}", srcid < tgtid ? srcid : tgtid,
					srcid < tgtid ? tgtid : srcid);
			}
			char s = Path.DirectorySeparatorChar;
			if (bundleLib)
			{
				path = cobdir + s + "etc" + s + "ccsid" + s + path;
			}
			else
			{
				path = cobdir + s + path;
			}

			// get the contents of the directory
			DirectoryInfo dir = new DirectoryInfo(path);
			int fileCount = 0;
			FileInfo[] files = null;
			try
			{
				// small D lib64 files are not exposed on Windows.
				files = dir.GetFiles("*.*-*-D*");
				fileCount = files.Length;
				if (RuntimePlatform.IsWindows == false)
				{
					FileInfo[] smallDfiles = dir.GetFiles("*.*-*-d*");

					// request to support .*-*-d* on posix
					if (smallDfiles.Length > 0)
					{
						Array.Resize(ref files, fileCount + smallDfiles.Length);
						Array.Copy(smallDfiles, 0, files, fileCount, smallDfiles.Length);
						fileCount = files.Length;
					}
				}

				// Ten or more map files in one directory count as an internal error; the limit is
				// CCSID_MAP_MAX.
				if (fileCount >= CCSID_MAP_MAX)
				{
					ret = 9;      // internal error - too many 
				}
			}
			catch
			{
				// Any failure while listing, including a missing directory, is reported as a file
				// error, and files may still be null.
				ret = 1;      // error on CCSID or codeset file
			}

			return files;
		}

		/// <summary>
		/// Checks if a map file has one of the file extensions we expect and if it has, that it
		/// has the correct filename pattern (8 hex characters). Returns a CCSIDInfo structure
		/// with conversion information if these conditions are met, or NULL otherwise.
		/// </summary>
		/// <param name="file"></param>
		/// <param name="flags"></param>
		/// <returns></returns>
		private static CCSIDFileInfo checkMapFilename(FileInfo file, uint flags)
		{
			// The base name must be exactly eight characters, four hex digits for the input set
			// and four for the output set, as in "00250417" with any extension.
			if (file.Name.Length - file.Extension.Length != 8)
			{
				// not the right size
				return null;
			}

			for (int i = 0; i < 8; i++)
			{
				if (!Uri.IsHexDigit(file.Name[i]))
				{
					// not a hex digit
					return null;
				}
			}

			// get suffix information
			uint inccsid = (uint)Convert.ToInt32(file.Name.Substring(0, 4), 16);
			uint outccsid = (uint)Convert.ToInt32(file.Name.Substring(4, 4), 16);

			FileType filetype = new FileType(file.Extension, inccsid, outccsid, flags);
			if (!filetype.valid)
			{
				return null;
			}

			return new CCSIDFileInfo(file, filetype, inccsid, outccsid);
		}

		private static CcsidConverter LoadOneUnicodeConverter(uint srcid, uint tgtid, ref uint ret, CCSIDTableEntry info1, CCSIDTableEntry info2, CCSIDFileInfo[] ccsInfo)
		{
			ConvertOneUnicode converter = null;
			// Exactly two files are needed, and they must map in opposite directions through one
			// shared set; only the last alternative also checks that the two file types agree for
			// Unicode.
			if (ccsInfo.Length == 2 &&
				((srcid == ccsInfo[0].inccsid && srcid == ccsInfo[1].outccsid && ccsInfo[0].outccsid == ccsInfo[1].inccsid) ||
				 (tgtid == ccsInfo[0].inccsid && tgtid == ccsInfo[1].outccsid && ccsInfo[0].outccsid == ccsInfo[1].inccsid) ||
				 (srcid == ccsInfo[1].inccsid && srcid == ccsInfo[0].outccsid && ccsInfo[1].outccsid == ccsInfo[0].inccsid) ||
				 (tgtid == ccsInfo[1].inccsid && tgtid == ccsInfo[0].outccsid && ccsInfo[1].outccsid == ccsInfo[0].inccsid &&
				  ccsInfo[0].filetype.CheckUnicode(ccsInfo[1].filetype))))
			{
				converter = new ConvertOneUnicode(srcid, tgtid, info1, info2);
				ret = converter.setMap(ccsInfo);
			}
			else
			{
				ret = 3;        // error on CCSID or codeset file
			}
			return converter;
		}

		private static CcsidConverter LoadMixedConverter(uint srcid, uint tgtid, ref uint ret, CCSIDTableEntry info1, CCSIDTableEntry info2, CCSIDFileInfo[] ccsInfo)
		{
			ConvertBothMixedChar converter = null;
			// 100 marks "no file chosen yet"; it can never be a real index because fewer than ten
			// files are allowed.
			uint fileIdx1sb = 100;
			uint fileIdx2sb = 100;
			uint fileIdx1db = 100;
			uint fileIdx2db = 100;

			// iterate over all map files
			for (uint i = 0; ret==0 && i < ccsInfo.Length; i++)
			{
				uint inccsid = ccsInfo[i].inccsid;
				uint outccsid = ccsInfo[i].outccsid;
				FileType filetype = ccsInfo[i].filetype;

				if (inccsid == info1.MIXED_SB)
				{
					if (outccsid == info2.MIXED_SB)
					{
						// if the actual SBCS ccsid provide a flag file, we use that for both bounds
						if (fileIdx1sb == 100 || 
							filetype.EnforcedSubset)
						{
							fileIdx1sb = i;
						}
					}
					else
					{
						// cross CCSID groups is not allowed
						ret = 3;
					}
				}
				else if (inccsid == info2.MIXED_SB)
				{
					if (outccsid == info1.MIXED_SB)
					{
						if (fileIdx2sb == 100 ||
							filetype.EnforcedSubset)
						{
							fileIdx2sb = i;
						}
					}
					else
					{
						// cross CCSID groups is not allowed
						ret = 3;
					}
				}
				else if (inccsid == info1.MIXED_DB)
				{
					if (outccsid == info2.MIXED_DB)
					{
						if (fileIdx1db == 100 ||
							filetype.EnforcedSubset)
						{
							fileIdx1db = i;
						}
					}
					else
					{
						ret = 3;
					}
				}
				else if (inccsid == info2.MIXED_DB)
				{
					if (outccsid == info1.MIXED_DB)
					{
						if (fileIdx2db == 100 ||
							filetype.EnforcedSubset)
						{
							fileIdx2db = i;
						}
					}
					else
					{
						ret = 3;
					}
				}
				else
				{
					ret = 3;    // invalid CCSID in extension
															// one of the inccsids isn't part of the expected combination
				}
			}

			// pair of SB files MUST match, if not error out
			if (fileIdx1sb != 100
				&& fileIdx2sb != 100)
			{
				if (ccsInfo[fileIdx1sb].filetype.Equals(ccsInfo[fileIdx2sb].filetype) == false)
				{
					ret = 3;    // pairs of SB files does not match
				}
			}
			else if (fileIdx1sb != fileIdx2sb)
				// aka fileIdx1sb or fileIdx2sb == 100
			{
				ret = 3;    // pairs of SB files does not match
			}

			if (ret == 0)
			{
				// pair of DB files MUST match, if not error out
				if (fileIdx1db != 100 && fileIdx2db != 100)
				{
					if (ccsInfo[fileIdx1db].filetype.Equals(ccsInfo[fileIdx2db].filetype) == false)
					{
						ret = 3;    // pairs of DB files does not match
					}
				}
				else if (fileIdx1db != fileIdx2db)
					// aka. fileIdx1db or fileIdx2db == 100
				{
					ret = 3;    // pairs of DB files does not match
				}

				if (ret == 0)
				{
					// ok so far, select lib and set its maps
					converter = new ConvertBothMixedChar(srcid, tgtid);

					// The DB maps and the source SB map are set before the first mixed init, which
					// reads the SB map's input set; the target SB map is set before the second.
					if (fileIdx1db != 100)
					{
						ret = converter.setMap(2, ccsInfo[fileIdx1db]);
					}
					if (ret == 0 && fileIdx2db != 100)
					{
						ret = converter.setMap(3, ccsInfo[fileIdx2db]);
					}
					if (ret == 0 && fileIdx1sb != 100)
					{
						ret = converter.setMap(0, ccsInfo[fileIdx1sb]);
					}
					if (ret == 0)
					{
						// intmix_to calls upon map_SB[0]->inccsid which needs to be set
						ret = converter.initMixedMap(srcid, 0, 2);
					}
					if (ret == 0 && fileIdx2sb != 100)
					{
						ret = converter.setMap(1, ccsInfo[fileIdx2sb]);
					}
					if (ret == 0)
					{
						// intmix_to calls upon map_SB[1]->inccsid which needs to be set
						ret = converter.initMixedMap(tgtid, 1, 3);	
					}
				}
			}

			return converter;
		}

		private static CcsidConverter LoadBothCharConverter(uint ccsid1, uint ccsid2, ref uint ret, CCSIDTableEntry info1, CCSIDTableEntry info2, CCSIDFileInfo[] ccsInfo)
		{
			ConvertBothChar converter = null;
			uint fileIdx1 = 100;
			uint fileIdx2 = 100;

			// iterate over all map files
			for (uint i = 0; ret == 0 && i < ccsInfo.Length; i++)
			{
				uint inccsid = ccsInfo[i].inccsid;
				FileType filetype = ccsInfo[i].filetype;

				if (inccsid == ccsid1)
				{
					if (fileIdx1 == 100 || filetype.EnforcedSubset)
					{
						fileIdx1 = i;
					}
				}
				else if (inccsid == ccsid2)
				{
					if (fileIdx2 == 100 || filetype.EnforcedSubset)
					{
						fileIdx2 = i;
					}
				}
				else
				{
					// one of the inccsids isn't part of the expected combination
					ret = 3;    // invalid CCSID in extension
				}
			}

			// the pair of files MUST match, if not error out
			if (ret == 0)
			{
				// Both directions need a file, and the two file types must be equal, or the pair
				// is rejected.
				if (fileIdx1 == 100 || fileIdx2 == 100
				                                         || ccsInfo[fileIdx1].filetype.Equals(ccsInfo[fileIdx2].filetype) == false)
				{
					// at least one of the files did not exist OR did not match
					ret = 3;    // pair of files did not match
				}
				else
				{
					// select lib and set its maps
					converter = new ConvertBothChar(ccsid1, ccsid2);

					// set map files
					ret = converter.setMap(0, ccsInfo[fileIdx1]);
					if (ret == 0)
					{
						ret = converter.setMap(1, ccsInfo[fileIdx2]);
					}
				}
			}

			return converter;
		}

		private static CcsidConverter LoadErrorConverter(uint srcid, uint tgtid)
		{
			return new ConvertNotLoaded(srcid, tgtid);
		}

		public static uint ccsid_lookup_iana(string iana, ref uint ccsid)
		{
			// reverse lookup
			int i = 0;
			// This is a linear search with exact, case-sensitive matching. Several set numbers
			// share a name, so the first one in the table is returned; "EUC-KR" gives 949, not
			// 970.
			for (; i < iana_tbl.Count; i++)
			{
				if (iana_tbl[i].iana.Equals(iana))
				{
					break;
				}
			}

			if (i == iana_tbl.Count)
			{           // no match
				// 10 means the name is unknown, and ccsid is left unchanged.
				return 10;
			}

			ccsid = iana_tbl[i].ccsid;

			return 0;
		}

		internal static uint ccsid_get_type(uint ccsid)
		{
			uint retType;
			CCSIDTableEntry entry = CCSIDTableEntry.getEntry(ccsid);
			if (entry.IS_UTF)
			{
				// Unicode is reported alone; the mixed and EBCDIC bits are only tested for
				// non-Unicode sets.
				retType = CCSID_KIND_UNICODE;
			}
			else
			{
				retType = 0;
				if (entry.IS_MIXED)
				{
					retType |= CCSID_KIND_MIXED;
				}
				if (CCSIDTableEntry.IS_EBCDIC_CCSID(ccsid))
				{
					retType |= CCSID_KIND_EBCDIC;
				}
			}
			return retType;
		}

		private const uint CCSID_KIND_EBCDIC = 0x01;
		private const uint CCSID_KIND_MIXED = 0x02;
		private const uint CCSID_KIND_UNICODE = 0x04;

		private struct ccsid_iana
		{
			public uint ccsid;
			public String iana;
			public ccsid_iana(uint id, string a)
			{
				ccsid = id;
				iana = a;
			}
		}

		// Several CCSIDs map to the same IANA name; a reverse lookup returns the first match.
		private class IANAArray : System.Collections.Generic.List<ccsid_iana>
		{
			public void Add(uint ccsid, string iana)
			{
				Add(new ccsid_iana(ccsid, iana));
			}
		}

		private static readonly IANAArray iana_tbl = new IANAArray{
			{ 37, "IBM037" }, { 273, "IBM273" }, { 277, "IBM277" }, { 278, "IBM278" },
			{ 280, "IBM280" }, { 284, "IBM284" }, { 285, "IBM285" }, { 297, "IBM297" },
			{ 367, "US-ASCII" }, { 420, "IBM420" }, { 423, "IBM423" }, { 424, "IBM424" },
			{ 437, "IBM437" }, { 500, "IBM500" }, { 808, "IBM808" }, { 813, "ISO-8859-7" },
			{ 819, "ISO-8859-1" }, { 838, "IBM-Thai" }, { 850, "IBM850" },
			{ 852, "IBM852" }, { 855, "IBM855" }, { 857, "IBM857" }, { 858, "IBM00858" },
			{ 862, "IBM862" }, { 863, "IBM863" }, { 864, "IBM864" }, { 866, "IBM866" },
			{ 867, "IBM867" }, { 869, "IBM869" }, { 870, "IBM870" }, { 871, "IBM871" }, { 872, "IBM872" },
			{ 874, "TIS-620" }, { 878, "KOI8-R" }, { 901, "ISO-8859-13" }, { 902, "IBM902" },
			{ 904, "IBM904" }, { 912, "ISO-8859-2" }, { 915, "ISO-8859-5" }, { 916, "ISO-8859-8-I" }, { 920, "ISO-8859-9" },
			{ 921, "IBM921" }, { 922, "IBM922" }, { 923, "ISO-8859-15" }, { 924, "IBM00924" }, { 932, "Shift_JIS" },
			{ 943, "Windows-31J" }, { 949, "EUC-KR" }, { 950, "Big5" }, { 954, "EUC-JP" }, { 964, "EUC-TW" },
			{ 970, "EUC-KR" }, { 1004, "Microsoft-Publish" }, { 1026, "IBM1026" },
			{ 1043, "IBM1043" }, { 1047, "IBM1047" }, { 1051, "hp-roman8" }, { 1089, "ISO-8859-6" },
			{ 1129, "VISCII" }, { 1140, "IBM01140" }, { 1141, "IBM01141" }, { 1142, "IBM01142" },
			{ 1143, "IBM01143" }, { 1144, "IBM01144" }, { 1145, "IBM01145" }, { 1146, "IBM01146" },
			{ 1147, "IBM01147" }, { 1148, "IBM01148" }, { 1149, "IBM01149" }, { 1153, "IBM01153" },
			{ 1155, "IBM01155" }, { 1160, "IBM-Thai" }, { 1161, "TIS-620" }, { 1162, "TIS-620" },
			{ 1163, "VISCII" }, { 1168, "KOI8-U" }, { 1200, "UTF-16BE" }, { 1202, "UTF-16LE" },
			{ 1204, "UTF-16" }, { 1208, "UTF-8" }, { 1232, "UTF-32BE" }, { 1234, "UTF-32LE" },
			{ 1236, "UTF-32" }, { 1250, "windows-1250" }, { 1251, "windows-1251" }, { 1252, "windows-1252" },
			{ 1253, "windows-1253" }, { 1254, "windows-1254" }, { 1255, "windows-1255" }, { 1256, "windows-1256" },
			{ 1257, "windows-1257" }, { 1258, "windows-1258" }, { 1275, "MACINTOSH" }, { 1363, "KSC_5601" },
			{ 1370, "Big5" }, { 1381, "GB2312" }, { 1383, "GB2312" }, { 1386, "GBK" }, { 1392, "GB18030" },
			{ 4909, "ISO-8859-7" },
			{ 5039, "Shift_JIS" },
			{ 5346, "windows-1250" }, { 5347, "windows-1251" }, { 5348, "windows-1252" },
			{ 5349, "windows-1253" }, { 5350, "windows-1254" }, { 5351, "windows-1255" }, { 5352, "windows-1256" },
			{ 5353, "windows-1257" }, { 5354, "windows-1258" }, { 5488, "GB18030" },
			{ 8612, "IBM420" }, { 8616, "IBM424" }, { 9005, "ISO-8859-7" },
			{ 12712, "IBM424" }, { 13488, "UTF-16BE" }, { 13490, "UTF-16LE" },
			{ 16840, "IBM420" }, { 17248, "IBM864" }, { 17584, "UTF-16BE" }, { 17586, "UTF-16LE" },
			{ 62209, "IBM862" }, { 62210, "ISO-8859-8" }, { 62211, "IBM424" },
			{ 62213, "IBM862" }, { 62215, "ISO-8859-8" }, { 62218, "IBM864" }, { 62221, "IBM862" },
			{ 62222, "ISO-8859-8" }, { 62223, "windows-1255" }, { 62224, "IBM420" }, { 62225, "IBM864" },
			{ 62227, "ISO-8859-6" }, { 62228, "windows-1256" }, { 62229, "IBM424" }, { 62231, "IBM862" },
			{ 62232, "ISO-8859-8" }, { 62233, "IBM420" }, { 62234, "IBM420" }, { 62235, "IBM424" },
			{ 62237, "windows-1255" }, { 62238, "ISO-8859-8-I" }, { 62239, "windows-1255" },
			{ 62240, "IBM424" }, { 62242, "IBM862" }, { 62243, "ISO-8859-8-I" }, { 62244, "windows-1255" },
			{ 62245, "IBM424" }, { 62250, "IBM420" },
		};

	}
}
