namespace QuabeVex.COBOL.Runtime{
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime.Common;
using System;
using System.Text;
using System.Threading;


 [CLSCompliant(false)]
 
[Callable]
	public class NLSAPI
	{
		[Callable]
 		public static int CBL_CMPNLS(Reference nls_lang, Reference len, Reference key_offset, Reference key1, Reference key2)
		{
			
			RunUnit ru = RunUnit.GetCurrentRunUnit();
			int clen = len.Get2CompX();
			ushort offset = key_offset.Get2CompX();
			string left = key1.GetString(offset, clen, ru);
			string right = key2.GetString(offset, clen, ru);
			// string.CompareTo compares by the current culture's rules, not by ordinal byte value.
			int result = left.CompareTo(right);
			if (result == 0)
				return 0;
			if (result < 0)
				return 1;
			return 2;
		}
		
		[Callable]
 		public static int CBL_NLS_COMPARE(Reference str1, Reference str2, int len1, int len2, ref sbyte res)
		{
			
			RunUnit ru = RunUnit.GetCurrentRunUnit();
			string left = str1.GetString(len1, ru);
			string right = str2.GetString(len2, ru);
			int result = left.CompareTo(right);
			// The sign is narrowed to -1, 0 or 1 so it fits the one-byte result; the return value
			// is always 0.
			res = (sbyte)(result == 0 ? 0 : (result < 0 ? -1 : 1));
			return 0;
		}
		
		[Callable]
 		public static int CBL_NLS_TRANSFORM(uint nlsid, int input_length, int output_length, Reference input_string, Reference output_string)
		{
			//sometimes a couple extra bytes assigned by .Net causes issues with returning a string
			RunUnit ru = RunUnit.GetCurrentRunUnit();
			string part = input_string.GetString(input_length, ru);
			// The sort key comes from the current thread culture, so the same input can give
			// different keys under different cultures.
			byte[] val = Thread.CurrentThread.CurrentCulture.CompareInfo.GetSortKey(part).KeyData;
			if (val != null && (val.Length <= output_length || (val.Length == output_length + 1 && val[val.Length - 1] == 0)))
			{
				for (int i = 0; i < val.Length && i < output_length; i++)
					output_string[i] = val[i];
				// A trailing zero byte is copied when it fits but left out of the returned length; a 7-byte key
				// ending in 0 returns 6. Zero is returned when the key does not fit.
				return (val[val.Length - 1] == 0 ? val.Length - 1 : val.Length);
			}
			return 0;
		}
	}
}
