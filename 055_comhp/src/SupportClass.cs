using System;

/// <summary>
/// Helpers of the Java conversion that the converted code calls (the global SupportClass; the
/// collection helpers of the XML mapping are in com.hp.autopassn.common.axa.SupportClass).
/// </summary>
public class SupportClass
{
	/// <summary>Splits a string into tokens at any of the delimiter characters, like java.util.StringTokenizer.</summary>
	public class Tokenizer : System.Collections.IEnumerator
	{
		private long currentPos = 0;
		private bool includeDelims = false;
		private char[] chars = null;
		private string delimiters = " \t\n\r\f";

		public Tokenizer(string source)
		{
			this.chars = source.ToCharArray();
		}

		public Tokenizer(string source, string delimiters) : this(source)
		{
			this.delimiters = delimiters;
		}

		public Tokenizer(string source, string delimiters, bool includeDelims) : this(source, delimiters)
		{
			this.includeDelims = includeDelims;
		}

		public string NextToken()
		{
			return NextToken(this.delimiters);
		}

		public string NextToken(string delimiters)
		{
			this.delimiters = delimiters;
			if (this.currentPos == this.chars.Length)
				throw new ArgumentOutOfRangeException();
			if (Array.IndexOf(delimiters.ToCharArray(), chars[this.currentPos]) != -1 && this.includeDelims)
				return "" + this.chars[this.currentPos++];
			return NextToken(delimiters.ToCharArray());
		}

		private string NextToken(char[] delimiters)
		{
			string token = "";
			long pos = this.currentPos;
			while (Array.IndexOf(delimiters, this.chars[currentPos]) != -1)
			{
				if (++this.currentPos == this.chars.Length)
				{
					this.currentPos = pos;
					throw new ArgumentOutOfRangeException();
				}
			}
			while (Array.IndexOf(delimiters, this.chars[this.currentPos]) == -1)
			{
				token += this.chars[this.currentPos];
				if (++this.currentPos == this.chars.Length)
					break;
			}
			return token;
		}

		public bool HasMoreTokens(string delimiters)
		{
			this.delimiters = delimiters;
			return HasMoreTokens();
		}

		public bool HasMoreTokens()
		{
			long pos = this.currentPos;
			try
			{
				this.NextToken();
			}
			catch (ArgumentOutOfRangeException)
			{
				return false;
			}
			finally
			{
				this.currentPos = pos;
			}
			return true;
		}

		public int Count
		{
			get
			{
				long pos = this.currentPos;
				int i = 0;
				try
				{
					while (true)
					{
						this.NextToken();
						i++;
					}
				}
				catch (ArgumentOutOfRangeException)
				{
					this.currentPos = pos;
					return i;
				}
			}
		}

		public object Current
		{
			get { return (object)this.NextToken(); }
		}

		public bool MoveNext()
		{
			return this.HasMoreTokens();
		}

		public void Reset()
		{
		}
	}

	/// <summary>A thread whose body is the overridden Run, like java.lang.Thread.</summary>
	public class ThreadClass : IThreadRunnable
	{
		private System.Threading.Thread threadField;

		public ThreadClass()
		{
			threadField = new System.Threading.Thread(new System.Threading.ThreadStart(Run));
		}

		public virtual void Run()
		{
		}

		public virtual void Start()
		{
			threadField.Start();
		}

		public void Join()
		{
			threadField.Join();
		}

		public bool IsAlive
		{
			get { return threadField.IsAlive; }
		}

		public bool IsBackground
		{
			get { return threadField.IsBackground; }
			set { threadField.IsBackground = value; }
		}
	}

	/// <summary>Reads up to count bytes into target from start; returns -1 at the end of the stream.</summary>
	public static int ReadInput(System.IO.Stream sourceStream, sbyte[] target, int start, int count)
	{
		if (target.Length == 0)
			return 0;
		byte[] receiver = new byte[target.Length];
		int bytesRead = sourceStream.Read(receiver, start, count);
		if (bytesRead == 0)
			return -1;
		for (int i = start; i < start + bytesRead; i++)
			target[i] = (sbyte)receiver[i];
		return bytesRead;
	}

	public static byte[] ToByteArray(string sourceString)
	{
		return System.Text.Encoding.UTF8.GetBytes(sourceString);
	}

	public static byte[] ToByteArray(sbyte[] sbyteArray)
	{
		byte[] byteArray = null;
		if (sbyteArray != null)
		{
			byteArray = new byte[sbyteArray.Length];
			for (int index = 0; index < sbyteArray.Length; index++)
				byteArray[index] = (byte)sbyteArray[index];
		}
		return byteArray;
	}

	public static sbyte[] ToSByteArray(byte[] byteArray)
	{
		sbyte[] sbyteArray = null;
		if (byteArray != null)
		{
			sbyteArray = new sbyte[byteArray.Length];
			for (int index = 0; index < byteArray.Length; index++)
				sbyteArray[index] = (sbyte)byteArray[index];
		}
		return sbyteArray;
	}

	/// <summary>Unsigned right shift (Java's &gt;&gt;&gt;).</summary>
	public static int URShift(int number, int bits)
	{
		if (number >= 0)
			return number >> bits;
		else
			return (number >> bits) + (2 << ~bits);
	}

	public static long URShift(long number, int bits)
	{
		if (number >= 0)
			return number >> bits;
		else
			return (number >> bits) + (2L << ~bits);
	}

	public static long Identity(long literal)
	{
		return literal;
	}

	/// <summary>Whether the file exists and is not read-only.</summary>
	public static bool FileCanWrite(System.IO.FileInfo file)
	{
		if (System.IO.File.Exists(file.FullName))
			return (System.IO.File.GetAttributes(file.FullName) & System.IO.FileAttributes.ReadOnly) == 0;
		return false;
	}

	public class FileSupport
	{
		/// <summary>Creates the file if it does not exist; returns false if it existed already.</summary>
		public static bool CreateNewFile(System.IO.FileInfo file)
		{
			if (file.Exists)
				return false;
			System.IO.FileStream createdFile = file.Create();
			createdFile.Close();
			return true;
		}
	}
}
