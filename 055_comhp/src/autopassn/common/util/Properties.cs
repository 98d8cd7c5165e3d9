using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using com.hp.autopassn.common.message;
namespace com.hp.autopassn.common.util
{
	
	/// <summary> <P>
	/// This class emulates the java.util.Properties class in C#.
	/// </summary>
	public class Properties
	{
		/// <summary>
		/// Message source used to format the error text when a properties file is missing.
		/// </summary>
		private static MessageImpl MESSAGES = MessageFactory.getMessageSource();

		/// <summary> Originally designed to extend Hashtables
		/// </summary>
		public Dictionary<string, string>  properties = new Dictionary<string, string>();
		
		/// <summary> Creates a Properties object that has no default values.
		/// 
		/// </summary>
		public Properties()
		{
		}
		
		/// <summary>
		/// Loads key=value lines from an existing file and throws FileNotFoundException when it is
		/// absent.
		/// </summary>
		public Properties(string filePath)
		{
			if(File.Exists(filePath))
			{
				System.String sInputLine;
				System.IO.StreamReader fileIn = null;
				try
				{
					fileIn = new System.IO.StreamReader(filePath);
					while ((sInputLine = fileIn.ReadLine()) != null)
					{
						// Lines starting with '#' are comments; only a '#' in the first column
						// counts, so an indented '#' line is parsed as data.
						if(!sInputLine.StartsWith("#"))
						{
							if(!sInputLine.Equals("") && sInputLine.Length != 0)
							{
								// Only the first '=' splits key from value; the later pieces are
								// rejoined with '=', so "a=b=c" stores key "a" with value "b=c".
								System.String[] tokens = sInputLine.Split(new char[]{'='});
								System.String key = tokens[0].Trim();  //for remove space
								// A non-empty line with no '=' leaves only tokens[0], so the key
								// is stored with an empty value.
								System.Text.StringBuilder sbuf = new System.Text.StringBuilder(tokens.Length > 1 ? tokens[1] : "");  //tokens[1]
								for(int i = 2; i < tokens.Length; i++)
								{
									sbuf.Append("=");
									sbuf.Append(tokens[i]);
								}
								
								// A repeated key overwrites the earlier one, so the last
								// occurrence in the file wins.
								properties[key] = sbuf.ToString().Trim();
							}
						}
					}
				}
				finally
				{
					if(fileIn != null)
						fileIn.Close();
				}
			}
			else
			{
				throw new FileNotFoundException(MESSAGES.getFormattedMessage("error.file.does.not.exist", filePath));
			}
		}

        /// <summary>
        /// Same parsing rules as the file constructor, merged into the existing entries rather than
        /// replacing them.
        /// </summary>
        public void load(string filePath)
        {
            if (File.Exists(filePath))
            {
                System.String sInputLine;
                System.IO.StreamReader fileIn = null;
                try
                {
                    fileIn = new System.IO.StreamReader(filePath);
                    while ((sInputLine = fileIn.ReadLine()) != null)
                    {
                        if (!sInputLine.StartsWith("#"))
                        {
                            if (!sInputLine.Equals("") && sInputLine.Length != 0)
                            {
                                System.String[] tokens = sInputLine.Split(new char[] { '=' });
                                System.String key = tokens[0].Trim();  //for remove space
                                System.Text.StringBuilder sbuf = new System.Text.StringBuilder(tokens.Length > 1 ? tokens[1] : "");  //tokens[1]
                                for (int i = 2; i < tokens.Length; i++)
                                {
                                    sbuf.Append("=");
                                    sbuf.Append(tokens[i]);
                                }

                                properties[key] = sbuf.ToString().Trim();
                            }
                        }
                    }
                }
                finally
                {
                    if (fileIn != null)
                        fileIn.Close();
                }
            }
            else
            {
                throw new FileNotFoundException(MESSAGES.getFormattedMessage("error.file.does.not.exist", filePath));
            }
        }
		
		/// <summary>
		/// Returns null when the key is absent instead of throwing.
		/// </summary>
		public System.String getProperty(System.String key)
		{
			System.String strValue;
            properties.TryGetValue(key, out strValue);
			return strValue;
		}
		
		public static System.String getProperty(Dictionary<string, string> argProp, System.String key)
		{
            System.String strValue;
            argProp.TryGetValue(key, out strValue);
            return strValue;
            
		}
		
		public static void  putProperty(Dictionary<string, string> argProp, System.String key, System.Object value)
		{
			// Calls ToString on value, so a null value throws NullReferenceException.
			argProp[key] = value.ToString();
		}
		
		/// <summary> Sets a property value for the given key.
		/// 
		/// </summary>
		/// <param name="key">: a property key
		/// </param>
		public void  setProperty(System.String key, System.String value)
		{
			properties[key] = value;
		}
		
		/// <summary> Loads a set of properties from
		/// 
		/// </summary>
		/// <param name="argFile">: a property file, in the format :
		/// Key1=Value key2=value2 Key3=Value3
		/// </param>
		public void  getProperties(System.String argFile)
		{
			// Test the new file for the presence of properties
			if (File.Exists(argFile))
			{
				// Read new properties from the file
				System.IO.StreamReader in_Renamed = new System.IO.StreamReader(argFile);
				
				// Unlike load, this reads every line: comment or blank lines, or lines without
				// '=', throw, and a duplicate key throws from Add. The reader is always closed.
				try
				{
					while (in_Renamed.Peek() >= 0)
					{
						System.String line = in_Renamed.ReadLine();
						properties.Add(line.Split('=')[0].Trim(), line.Split('=')[1].Trim());
					}
				}
				finally
				{
					in_Renamed.Close();
				}
			}
		}
		
		/// <summary> Maps the specified <code>key</code> to the specified
		/// <code>value</code> in this hashtable. Neither the key nor the
		/// value can be <code>null</code>. <P>
		/// 
		/// The value can be retrieved by calling the <code>get</code> method
		/// with a key that is equal to the original key. <P>
		/// </summary>
		/// <param name="key">the hashtable key.
		/// </param>
		/// <param name="value">the value.
		/// </param>
		public void  put(System.String key, System.String value)
		{
			// Existing keys get a trimmed value, but new keys keep the value untrimmed.
			if (properties.ContainsKey(key))
			{
				properties[key] = value.Trim();
			}
			else
			{
				properties.Add(key, value);
			}
		}
		
		/// <summary> Returns the number of keys in this hashtable.
		/// 
		/// </summary>
		/// <returns>      the number of keys in this hashtable.
		/// </returns>
		public int Count()
		{
			return properties.Count;
		}
		
		/// <summary> This method returns the list of properties name
		/// 
		/// </summary>
		public System.Collections.Generic.List<string> propertiesName()
		{
			System.Collections.Generic.List<string> v = new System.Collections.Generic.List<string>(properties.Keys);
			return v;
		}


        /// <summary>
        /// Writes the optional comment, then a timestamp comment line, then one "key = value" line
        /// per entry in dictionary enumeration order. IOExceptions are swallowed, so a failed write
        /// is silent.
        /// </summary>
        public void store(System.String filepath, System.String comments)
        {
            System.IO.StreamWriter os = null;

            lock (this)
            {
                try
                {
                    os = new StreamWriter(filepath);
                    if (comments != null)
                    {
                        os.WriteLine("#" + comments);
                    }
                    os.WriteLine("#" + System.DateTime.Now.ToString("F")); //Create date info
                    Dictionary<string, string>.KeyCollection.Enumerator enum_Renamed = properties.Keys.GetEnumerator();
                    while (enum_Renamed.MoveNext())
                    {
                        System.String key = enum_Renamed.Current;

                        System.String val = (System.String)properties[key];
                        // The spaces around '=' are removed again by the Trim calls when the file
                        // is loaded back.
                        os.WriteLine(key + " = " + val);
                    }
                }
                catch (System.IO.IOException)
                {
                    // we are going to ignore all IOExceptions thrown by either creating
                    // the writer or writing the properties
                }
                finally
                {
                    if (os != null)
                    {
                        os.Flush();
                        os.Close();
                    }
                }
            }
        }
		
		
	}
}
