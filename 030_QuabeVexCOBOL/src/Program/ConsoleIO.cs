/*
 * Sends console and printer output for running programs and reads console input. Each write
 * overload turns its argument into a string and passes it to one of RuntimePlatform's Write,
 * WriteLine, WriteError or WriteErrorLine methods. The second argument of those calls is false
 * except in the two byte-field WriteLine overloads, which read runtime switch A. Numbers given
 * with a digit count and sign type are first stored into a byte buffer by a BigDecimal display or
 * external-float store, then decoded with the ANSI code page, so the text has the field's fixed
 * width. Printer output opens its target on every call, appends to it and closes it. Methods that
 * take a program instance look up its current RunUnit for switches, messages, environment values
 * or the code page.
 */
using System;
using System.IO;
using QuabeVex.COBOL.Runtime;
using QuabeVex.COBOL.Runtime.Common;

namespace QuabeVex.COBOL.Program
{
    [CLSCompliant(false)]
    public class ConsoleIO
    {
    	/// <summary>
    	/// Name of the environment value read through EnvVar.getValue in WritePrinter; when it is
    	/// unset, printer output goes to "LPT1".
    	/// </summary>
    	private const string ENV_PRINTER = "COBPRINTER";
    	
        /// <summary>
        /// Writes the message and waits for one input line; the line's content is otherwise ignored
        /// and the method returns normally.
        /// </summary>
        public static void StopLiteral(string message, IObjectControl pgInstance)
        {
        	// Fetched before any output because the stop path below needs it both for message 27
        	// and for Control.StopRun.
        	RunUnit runUnit = RunUnit.GetCurrentRunUnit(pgInstance);

            ConsoleIO.Write(message);
            string input = RuntimePlatform.ReadLine();
            // A null line, or a non-empty line whose first character is 0x1a, writes runtime
            // message 27 and stops the run unit with code 0; an empty line does not stop it.
            if (input == null || (input.Length > 0 && input[0] == (char)(0x1a)))
            {
                ConsoleIO.Write(ErrorMessage.GetMessage(runUnit, 27));
                Control.StopRun (0, runUnit);
            }
        }

        /// <summary>Fills a program's literal pool: the bytes of a literal go into the pool at the offset.</summary>
        public static void InitLiteral(byte[] literal, byte[] literalPool, int offset, int length)
        {
            // Copies length bytes from the start of literal into literalPool at offset;
            // Buffer.BlockCopy throws ArgumentException if either range runs past its array, and
            // writes nothing in that case.
            Buffer.BlockCopy(literal, 0, literalPool, offset, length);
        }

        /// <summary>
        /// Alphanumeric field output: the bytes are turned into a string by
        /// Helper.MoveAlphaToString. The second argument to RuntimePlatform.WriteLine is true only
        /// when runtime switch A, queried with 1, is nonzero.
        /// </summary>
        public static void WriteLine(byte[] src, int soff, int slen, IObjectControl pgInstance)
        {
        	RuntimePlatform.WriteLine(Helper.MoveAlphaToString(src, soff, slen, pgInstance), RunUnit.GetCurrentRunUnit(pgInstance).Switches.GetRuntimeSwitch('A', 1) != 0);
        }
        
        public static void Write(byte[] src, int soff, int slen, IObjectControl pgInstance)
        {
            RuntimePlatform.Write(Helper.MoveAlphaToString(src, soff, slen, pgInstance), false);
        }

        /// <summary>
        /// Overloads that take a portable flag decode the field with Helper.MoveNationalToString
        /// instead, and pass that flag on to it.
        /// </summary>
        public static void WriteLine(byte[] src, int soff, int slen, bool portable, IObjectControl pgInstance)
        {
            RuntimePlatform.WriteLine(Helper.MoveNationalToString(src, soff, slen, portable), RunUnit.GetCurrentRunUnit(pgInstance).Switches.GetRuntimeSwitch('A', 1) != 0);
        }
        
        public static void Write(byte[] src, int soff, int slen, bool portable, IObjectControl pgInstance)
        {
            RuntimePlatform.Write(Helper.MoveNationalToString(src, soff, slen, portable), false);
        }

        public static void WriteLine(string output)
        {
            RuntimePlatform.WriteLine(output, false);
        }

        /// <summary>DISPLAY of a literal from a program running on the given run-unit thread.</summary>
        public static void WriteLine(string output, RunUnitThread ruThread)
        {
            WriteLine(output);
        }

        public static void Write(string output, RunUnitThread ruThread)
        {
            Write(output);
        }

        public static void Write(string output)
        {
            RuntimePlatform.Write(output, false);
        }

        public static void WriteErrorLine(string output)
        {
            RuntimePlatform.WriteErrorLine(output, false);
        }

        public static void WriteError(string output)
        {
            RuntimePlatform.WriteError(output, false);
        }

        /// <summary>
        /// A char[] passed as object still prints as its characters rather than taking the object
        /// path; any other object goes to WriteObjectLine.
        /// </summary>
        public static void WriteLine(object output)
        {
            if (output is char[])
            {
                RuntimePlatform.WriteLine(new string((char[]) output), false);
            }
            else
            {
                RuntimePlatform.WriteObjectLine(output);
            }
        }
        
        public static void Write(object output)
        {
            if (output is char[])
            {
                RuntimePlatform.Write(new string((char[]) output), false);
            }
            else
            {
                RuntimePlatform.WriteObject(output);
            }
            
        }
        
        public static void WriteErrorLine(object output)
        {
            if (output is char[])
            {
                RuntimePlatform.WriteErrorLine(new string((char[])output), false);
            }
            else
            {
                RuntimePlatform.WriteErrorObjectLine(output);
            }
        }
        
        public static void WriteError(object output)
        {
            if (output is char[])
            {
                RuntimePlatform.WriteError(new string((char[])output), false);
            }
            else
            {
                RuntimePlatform.WriteErrorObject(output);
            }
        }

        /// <summary>
        /// The overloads for single primitive values print value.ToString() with no padding; use
        /// the digits and signType overloads for fixed-width field output.
        /// </summary>
        public static void Write(int value)
        {
            RuntimePlatform.Write(value.ToString(), false);
        }

        public static void WriteLine(int value)
        {
            RuntimePlatform.WriteLine(value.ToString(), false);
        }

        public static void WriteError(int value)
        {
            RuntimePlatform.WriteError(value.ToString(), false);
        }

        public static void WriteLineError(int value)
        {
            RuntimePlatform.WriteErrorLine(value.ToString(), false);
        }
 

        public static void Write(long value)
        {
            RuntimePlatform.Write(value.ToString(), false);
        }

        public static void WriteLine(long value)
        {
            RuntimePlatform.WriteLine(value.ToString(), false);
        }

        public static void WriteError(long value)
        {
            RuntimePlatform.WriteError(value.ToString(), false);
        }

        public static void WriteErrorLine(long value)
        {
            RuntimePlatform.WriteErrorLine(value.ToString(), false);
        }


        public static void Write(uint value)
        {
            RuntimePlatform.Write(value.ToString(), false);
        }

        public static void WriteLine(uint value)
        {
            RuntimePlatform.WriteLine(value.ToString(), false);
        }

        public static void WriteError(uint value)
        {
            RuntimePlatform.WriteError(value.ToString(), false);
        }

        public static void WriteErrorLine(uint value)
        {
            RuntimePlatform.WriteErrorLine(value.ToString(), false);
        }


        public static void Write(ulong value)
        {
            RuntimePlatform.Write(value.ToString(), false);
        }

        public static void WriteLine(ulong value)
        {
            RuntimePlatform.WriteLine(value.ToString(), false);
        }

        public static void WriteError(ulong value)
        {
            RuntimePlatform.WriteError(value.ToString(), false);
        }

        public static void WriteErrorLine(ulong value)
        {
            RuntimePlatform.WriteErrorLine(value.ToString(), false);
        }


        public static void Write(bool value)
        {
            RuntimePlatform.Write(value.ToString(), false);
        }

        public static void WriteLine(bool value)
        {
            RuntimePlatform.WriteLine(value.ToString(), false);
        }

        public static void WriteError(bool value)
        {
            RuntimePlatform.WriteError(value.ToString(), false);
        }

        public static void WriteErrorLine(bool value)
        {
            RuntimePlatform.WriteErrorLine(value.ToString(), false);
        }


        public static void Write(char value)
        {
            RuntimePlatform.Write(value.ToString(), false);
        }

        public static void WriteLine(char value)
        {
            RuntimePlatform.WriteLine(value.ToString(), false);
        }

        public static void WriteError(char value)
        {
            RuntimePlatform.WriteError(value.ToString(), false);
        }

        public static void WriteErrorLine(char value)
        {
            RuntimePlatform.WriteErrorLine(value.ToString(), false);
        }

        public static void Write(char[] value)
        {
            RuntimePlatform.Write(new string (value), false);
        }

        public static void WriteLine(char[] value)
        {
            RuntimePlatform.WriteLine(new string (value), false);
        }

        public static void WriteError(char[] value)
        {
            RuntimePlatform.WriteError(new string (value), false);
        }

        public static void WriteErrorLine(char[] value)
        {
            RuntimePlatform.WriteErrorLine(new string (value), false);
        }


        /// <summary>
        /// Numbered 0 to 5 in declaration order; callers pass these numbers as the int signType
        /// argument, which the ToString helpers cast back to this enum.
        /// </summary>
        private enum SignType
        {
            Unsigned,
            Trailing,
            Leading,
            MainframeComp,
            MainframeTrailing,
            MainframeLeading
        }
        
        public static void WriteLine(int value, int digits, int signType)
        {
            RuntimePlatform.WriteLine(ToString(value, digits, signType), false);        	
        }

        public static void WriteLine(long value, int digits, int signType)
        {
            RuntimePlatform.WriteLine(ToString(value, digits, signType), false);        	
        }
        
        public static void WriteLine(BigDecimal value, int digits, int signType, int alignment)
        {
            RuntimePlatform.WriteLine(ToString(value, digits, signType, alignment), false);   
        }

        /// <summary>
        /// float values print as external floating point with an 8-digit mantissa and a 2-digit
        /// exponent, through the three-argument BigDecimal ToString.
        /// </summary>
        public static void WriteLine(float value)
        {
            RuntimePlatform.WriteLine(ToString(BigDecimal.LoadSingle(value), 8, 2), false);
        }

        /// <summary>
        /// double values default to an 18-digit mantissa and a 3-digit exponent; the overload below
        /// lets the caller choose both lengths.
        /// </summary>
        public static void WriteLine(double value)
        {
            RuntimePlatform.WriteLine(ToString(BigDecimal.LoadDouble(value), 18, 3), false);
        }

        public static void WriteLine(double value, int mantissaLength, int exponentLength)
        {
            RuntimePlatform.WriteLine(ToString(BigDecimal.LoadDouble(value), mantissaLength, exponentLength), false);
        }

        public static void Write(int value, int digits, int signType)
        {
            RuntimePlatform.Write(ToString(value, digits, signType), false);        	
        }

        public static void Write(long value, int digits, int signType)
        {
            RuntimePlatform.Write(ToString(value, digits, signType), false);        	
        }
        
        public static void Write(BigDecimal value, int digits, int signType, int alignment)
        {
            RuntimePlatform.Write(ToString(value, digits, signType, alignment), false);   
        }

        public static void Write(float value)
        {
            RuntimePlatform.Write(ToString(BigDecimal.LoadSingle(value), 8, 2), false);
        }

        public static void Write(double value)
        {
            RuntimePlatform.Write(ToString(BigDecimal.LoadDouble(value), 18, 3), false);
        }

        public static void Write(double value, int mantissaLength, int exponentLength)
        {
            RuntimePlatform.Write(ToString(BigDecimal.LoadDouble(value), mantissaLength, exponentLength), false);
        }
        
        public static void WriteErrorLine(int value, int digits, int signType)
        {
            RuntimePlatform.WriteErrorLine(ToString(value, digits, signType), false);   
        }

        public static void WriteErrorLine(long value, int digits, int signType)
        {
            RuntimePlatform.WriteErrorLine(ToString(value, digits, signType), false);   
        }
        
        public static void WriteErrorLine(BigDecimal value, int digits, int signType, int alignment)
        {
            RuntimePlatform.WriteErrorLine(ToString(value, digits, signType, alignment), false); 
        }

        public static void WriteErrorLine(float value)
        {
            RuntimePlatform.WriteErrorLine(ToString(BigDecimal.LoadSingle(value), 8, 2), false);
        }

        public static void WriteErrorLine(double value)
        {
            RuntimePlatform.WriteErrorLine(ToString(BigDecimal.LoadDouble(value), 18, 3), false);
        }

        public static void WriteErrorLine(double value, int mantissaLength, int exponentLength)
        {
            RuntimePlatform.WriteErrorLine(ToString(BigDecimal.LoadDouble(value), mantissaLength, exponentLength), false);
        }
        
        public static void WriteError(int value, int digits, int signType)
        {
            RuntimePlatform.WriteError(ToString(value, digits, signType), false);   
        }

        public static void WriteError(long value, int digits, int signType)
        {
            RuntimePlatform.WriteError(ToString(value, digits, signType), false);   
        }

        
        public static void WriteError(BigDecimal value, int digits, int signType, int alignment)
        {
            RuntimePlatform.WriteError(ToString(value, digits, signType, alignment), false); 
        }

        public static void WriteError(float value)
        {
            RuntimePlatform.WriteError(ToString(BigDecimal.LoadSingle(value), 8, 2), false);
        }

        public static void WriteError(double value)
        {
            RuntimePlatform.WriteError(ToString(BigDecimal.LoadDouble(value), 18, 3), false);
        }

        public static void WriteError(double value, int mantissaLength, int exponentLength)
        {
            RuntimePlatform.WriteError(ToString(BigDecimal.LoadDouble(value), mantissaLength, exponentLength), false);
        }
                
        /// <summary>
        /// Unsigned reinterprets the bits before loading, so -1 is formatted as 4294967295; every
        /// other sign type keeps the signed value. Alignment is always 0 here.
        /// </summary>
        private static string ToString(int value, int digits, int signType)
        {
        	if (signType == (int)SignType.Unsigned)
        	{
        		return ToString(BigDecimal.LoadUInt(unchecked((uint)value)), digits, signType, 0);	
        	}
        	
        	return ToString(BigDecimal.LoadInt(value), digits, signType, 0);	
        }

        /// <summary>
        /// Same as the int version: for Unsigned, -1 becomes 18446744073709551615 through the
        /// unchecked cast to ulong.
        /// </summary>
        private static string ToString(long value, int digits, int signType)
        {
        	if (signType == (int)SignType.Unsigned)
        	{
        		return ToString(BigDecimal.LoadULong(unchecked((ulong)value)), digits, signType, 0);	
        	}
        	
        	return ToString(BigDecimal.LoadLong(value), digits, signType, 0);	
        }

        /// <summary>
        /// Fixed-point display formatting shared by every digits and signType overload. Note that
        /// the four-argument overload is this one, while three integer arguments after a BigDecimal
        /// select the external-float ToString below.
        /// </summary>
        private static string ToString (BigDecimal value, int digits, int signTypeInt, int alignment)
        {
            SignType signType = (SignType)signTypeInt;
        	byte[] tmp;
        	// Only Trailing and Leading get one extra byte for the sign, e.g. digits 5 gives a
        	// 6-byte buffer; the other sign types use exactly digits bytes.
        	if (signType == SignType.Trailing || signType == SignType.Leading)
        	{
        		tmp = new Byte[digits + 1];
        	}
        	else
        	{
        		tmp = new Byte[digits];
        	}
        	
        	// A signType outside 0 to 5 matches no case, so the buffer is decoded as it was
        	// allocated, still digits bytes long.
        	switch (signType)
        	{
        		case SignType.Unsigned:
                    BigDecimal.StoreDisplayU (value, tmp, 0, digits, alignment);
                    break;
        		case SignType.Trailing:
                    BigDecimal.StoreDisplayTS (value, tmp, 0, digits, alignment);
                    break;
        		case SignType.Leading:
                    BigDecimal.StoreDisplayLS (value, tmp, 0, digits, alignment);
                    break;
        		// MainframeComp writes non-negative values exactly as Unsigned does and negative
        		// values exactly as MainframeTrailing does.
        		case SignType.MainframeComp:
                    if (BigDecimal.GetSign (value) >= 0)
                    {       		
                        BigDecimal.StoreDisplayU (value, tmp, 0, digits, alignment);
                    }
                    else
                    {
                        BigDecimal.StoreDisplayTH (value, tmp, 0, digits, alignment);
                    }
                    break;
        		case SignType.MainframeTrailing:
                    BigDecimal.StoreDisplayTH (value, tmp, 0, digits, alignment);
                    break;
        		case SignType.MainframeLeading:
                    BigDecimal.StoreDisplayLH (value, tmp, 0, digits, alignment);
                    break;
        	}
        	
            // Decoded with CodePage.ANSI, not the run unit's current code page that WritePrinter
            // uses.
            return CodePage.ANSI.GetString(tmp);
        }
        
        /// <summary>
        /// The buffer holds mlen mantissa bytes, explen exponent bytes and 4 more; a double with
        /// the defaults gets 18 + 3 + 4 = 25 bytes, and a float gets 8 + 2 + 4 = 14.
        /// </summary>
        private static string ToString(BigDecimal value, int mlen, int explen) 
        {
            byte[] tmp = new Byte[explen + mlen + 4];
            BigDecimal.StoreExternalFloat(value, tmp, 0, 4, mlen, explen, -mlen);
            return CodePage.ANSI.GetString(tmp);        	
        }

        /// <summary>
        /// Passes RuntimePlatform.ReadLine's result through unchanged, null included; unlike
        /// StopLiteral it does not check for the 0x1a case.
        /// </summary>
        public static String ReadLine()
        {
            return RuntimePlatform.ReadLine();
        }

        public static void WriteLinePrinter(string output, IObjectControl pgInstance)
        {
            // Add newline, as the output buffer doesn't contain any.
            WritePrinter(output + "\r\n", pgInstance);
        }
 
 		/// <summary>
 		/// Each call opens, writes and closes the target, so output from successive calls is
 		/// appended in call order, and nothing is held open between calls.
 		/// </summary>
 		public static void WritePrinter(string output, IObjectControl pgInstance)
        {
			RunUnit ru = RunUnit.GetCurrentRunUnit(pgInstance);

            Stream st;
            // A set COBPRINTER value replaces LPT1 as the target path.
            string envValue = EnvVar.getValue(ru, ENV_PRINTER);
            if (envValue == null) {
                // OpenOrCreate does not truncate; writing starts at the end when the target can seek.
                st = ByteStreamAPI.OpenFile(ru, "LPT1", FileMode.OpenOrCreate, FileAccess.Write, FileShare.None);
            } else {
                st = ByteStreamAPI.OpenFile(ru, envValue, FileMode.OpenOrCreate, FileAccess.Write, FileShare.None);
            }
            // Streams that cannot seek are written at whatever position OpenFile leaves them.
            if (st.CanSeek)
            {
                st.Seek(0, SeekOrigin.End);
            }
            
            // Write to it, and close it.
            byte[] buffer = ru.CurrentCodePage.GetBytes(output);
            st.Write(buffer, 0, buffer.Length);
            st.Close();
        }

        /// <summary>
        /// Parses numeric text into a BigDecimal through BigDecimal.NumVal, with eds and edsoff
        /// passed straight through to it.
        /// </summary>
        public static BigDecimal NormalizeNumeric(string s, int ndig, byte[] eds, int edsoff, IObjectControl pgInstance)
        {
            // At most 40 bytes are ever scanned, because the length computed below is capped at
            // the buffer size.
            byte[] t = new byte[40];
            Helper.MoveStringToAlpha (t, 0, 40, s, pgInstance);
            // A null string gives length 0; otherwise the scanned length is the string length,
            // at most the buffer size.
            int l = (s == null ? 0 : Math.Min(s.Length, t.Length));
            // A nonzero ndig shorter than the text limits the scan: a 12-character string with
            // ndig 5 scans 5 bytes, with ndig 0 scans all 12, and a 50-character string with ndig
            // 0 scans 40.
            if (ndig < l && ndig != 0)
            {
                l = ndig;
            }
            return BigDecimal.NumVal(t, 0, l, eds, edsoff);
        }

        public static string AcceptUserName(IObjectControl pgInstance)
        {
            return " ";
        }

        public static long AcceptLineNumber(IObjectControl pgInstance)
        {
            return 0;
        }
    }
}
