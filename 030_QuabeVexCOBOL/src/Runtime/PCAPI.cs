using System;
using System.IO;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime.Common;
using QuabeVex.COBOL.Info;
using System.Text;

namespace QuabeVex.COBOL.Runtime
{
    [CLSCompliant(false)]
    [Callable]
    public class PCAPI
    {
        /// <summary>
        /// Return a bitmask of the logical drives on the system
        ///
        /// 31    25    19    13    7
        /// |     |     |     |     |     |     |
        /// 0000  0000  0000  0000  0000  1001  0111  0111
        ///      Z     Y     X     W     V     U     T     S     R     Q     P     O     N     M     L     K     J     I     H     G     F     E     D     C     B     A
        /// Set to 1 if present, 0 if not
        /// </summary>
        /// <param name="drivemap">the receiving field</param>
        [Callable]
        public static int PC_FIND_DRIVES(Reference drivemap)
        {
            // Bit 0 stands for drive A, bit 1 for B and so on; drives A, C and D give 0b1101,
            // which is 0xD.
            string[] physicalDrives = Directory.GetLogicalDrives();
            uint drv_mask = 0x00000000;
            for (int i = 0; i < physicalDrives.Length; i++)
            {
                //bitshift 1 (i-'A') bits
                int offset = (physicalDrives[i][0] - 'A');
                drv_mask |= (uint)(0x01 << offset);
            }
            drivemap.Put4CompX(drv_mask);
            return 0;
        }


        /// <summary>
        /// Return the current drive letter
        /// </summary>
        /// <param name="drive">Drive letter (1 byte)</param>
        /// <returns>-1 on failure</returns>
        [Callable]
        public static int PC_READ_DRIVE(Reference drive)
        {
            string cwd = RuntimePlatform.GetCurrentDirectory().ToUpper();
            // Only a path of the form "X:..." yields a drive letter; any other form returns -1.
            if (cwd.Length > 1 && cwd[1] == ':')
            {
                drive[0] = (byte)cwd[0];
                return 0;
            }
            return -1;
        }

        /// <summary>
        /// Set the current drive
        /// </summary>
        /// <param name="drive">1 byte, a-z or A-Z that specifies the drive</param>
        /// <returns>-1 on failure</returns>
        [Callable]
        public static int PC_SET_DRIVE(Reference drive)
        {
            // Builds "X:" from the single drive byte; a bad letter surfaces as an exception and
            // returns -1.
            StringBuilder dr = new StringBuilder(" :");
            dr[0] = (char)drive[0];
            try
			{
				RuntimePlatform.SetCurrentDirectory(dr.ToString());
                return 0;
            }
            catch (Exception)
            {
                return -1;
            }
        }

		internal static int GetCurrentDirectory(Reference result, RunUnit runUnit)
		{
			string cwd = null;
			// result[1] holds a drive letter, or a space to mean the current directory.
			if (result[1] != ' ')
			{
				StringBuilder val = new StringBuilder(" :");
				val[0] = (char)result[1];
				try
				{
					cwd = Path.GetFullPath(val.ToString());
				}
				catch (Exception)
				{ }
			}
			else
			{
				try
				{
					cwd = RuntimePlatform.GetCurrentDirectory();
				}
				catch (Exception)
				{ }
			}

			if (cwd != null)
			{
				//check if absolute
				if (cwd.Length > 2 && cwd[1] == ':')
					cwd = cwd.Substring(3);

				int filenameLength = FilenamePart.StoreFilename(cwd, result, 1, -1, false, false, runUnit);
				// The output is length-prefixed: byte 0 holds the name length, the name starts at
				// byte 1 and a zero follows it.
				result[0] = (byte)(filenameLength);
				result[filenameLength + 1] = 0;
				return 0;
			}
			// Returns 1 when the directory could not be resolved; result is then left unchanged.
			return 1;
		}

		internal static int SetCurrentDirectory(Reference param, RunUnit runUnit)
		{
			// The input is length-prefixed: byte 0 is the name length and the name starts at byte
			// 1.
			int length = param[0];
			Filename filename = new Filename(param, 1, length, runUnit);
			int result;
			try
			{
				RuntimePlatform.SetCurrentDirectory(filename.Name);
				result = 0;
			}
			catch (Exception)
			{
				result = 1;
			}
			return result;
		}

		//support function for OWO COB32API->_EXTNAME
		[Callable]
		public static int _EXTNAME(Reference envVarName, Reference envVarValue)
		{
			RunUnit ru = RunUnit.GetCurrentRunUnit();
			int ret = 0;
			Filename filename = new Filename(envVarName, ru);
			// The variable name is upper-cased before lookup, so the lookup ignores the caller's
			// case.
			string value = EnvVar.getValue(ru, filename.Name.ToUpper());
			if (value == null)
			{
				// A missing variable leaves a single blank in the first byte and returns 1.
				envVarValue[0] = (byte)' ';
				ret = 1;
			}
			else
			{
				byte[] val = ru.CurrentCodePage.GetBytes(value);
				envVarValue.PutBytes(val, val.Length);
				// The value is followed by a blank so the caller can find its end.
				envVarValue[val.Length] = (byte)' ';
			}
			return ret;
		}
	}
}
