using System;
using System.Collections.Generic;
using System.Text;

namespace com.hp.autopassn.core.license
{

	
	/// <summary>A class to encapsulate key value pairs of type (int, List&lt;string&gt;)</summary>
	public class Lock
	{
		/// <summary>
		/// Maps a lock type key, one of the flag constants below, to the values for that type.
		/// </summary>
		private System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<string>> m_lockParamListMap = new System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<string>>();
		
		/// <summary>Set the lock value relevant. By default we associate it with the default key.</summary>
		public virtual System.String LockValue
		{
			// Uses Add, so this throws ArgumentException if DEFAULT_KEY is already in the map. It
			// can only be set once per instance and cannot be combined with putValue on
			// DEFAULT_KEY.
			set
			{
				System.Collections.Generic.List<string> v = new System.Collections.Generic.List<string>();
				v.Add(value);
				m_lockParamListMap.Add(DEFAULT_KEY, v);
			}
		}
		
		/// <summary>a boolean value indicating whether or not lock exists. </summary>
		/// <returns>true if no lock is present. false is lock is present.</returns>
		public virtual bool Null
		{
			get
			{
				// True only when the map has no entries. A key whose list is null or empty still
				// counts as a lock.
				if (m_lockParamListMap.Count == 0)
					return true;
				else
					return false;
			}
			
		}
		
		public const int LOCK_TYPE_UNKNOWN = - 1;
		/// <summary>
		/// The typed keys are distinct powers of two. DEFAULT_KEY sits above all of them, so it
		/// never collides with a typed key.
		/// </summary>
		public const int DEFAULT_KEY = 128;
		public const int IP_ADDRESS = 1;
		public const int HOST_ID = 2;
		public const int DEVICE_ID = 4;
		public const int MAC_ADDRESS = 8;
		public const int CLOUD_ID = 16;

		/// <summary>The lock keys by name, with the same values as the flag constants above.</summary>
		public enum LockType
		{
			LOCK_IP_ADDDRESS = IP_ADDRESS,
			LOCK_HOST_NAME = HOST_ID,
			LOCK_VM_ID = DEVICE_ID,
			LOCK_MAC_ADDRESS = MAC_ADDRESS,
			LOCK_CLOUD_ID = CLOUD_ID,
			NODELOCK = IP_ADDRESS,
			HOSTIDLOCK = HOST_ID,
			HW_KEY_LOCK = DEVICE_ID
		}
		
		/// <summary>Constant to specify wild card characters to specify variants of lock</summary>
		public const System.String WILD_CARD_HOST_ID = "any";
		
		/// <summary>
		/// The IP wildcard uses the dotted form; every other lock type uses "any".
		/// </summary>
		public const System.String WILD_CARD_IP_ADDRESS = "*.*.*.*";
		
		public const System.String WILD_CARD_DEVICE_ID = "any";
		public const System.String WILD_CARD_MAC_ADDRESS = "any";
		public const System.String WILD_CARD_CLOUD_ID = "any";
		public const System.String WILD_CARD_NON_IP = "any";
		
		/// <summary>returns a list object containing the value of the key specified</summary>
		/// <param name="argKey">argKey type of lock we are interested in</param>
		/// <returns>a list containing the type of lock</returns>
		public virtual System.Collections.Generic.List<string> getValue(int argKey)
		{
			// Returns null, not an empty list, when the key is absent.
			System.Collections.Generic.List<string> listValue = null;
			m_lockParamListMap.TryGetValue(argKey,out listValue);
			return listValue;
		}
		
		/// <summary>Puts a key value pair in the lock map</summary>
		/// <param name="argKey">key in the lock map</param>
		/// <param name="argValue">value in the lock map</param>
		/// <remarks>This method is used while parsing an existing license request string.
		/// The other major time when this is used in feature request enforcement
		/// </remarks>
		public virtual void  putValue(int argKey, System.String argValue)
		{
			System.Collections.Generic.List<string> v = new System.Collections.Generic.List<string>();
			v.Add(argValue);
			putValue(argKey, v);
		}
		
		/// <summary>puts an entry in the lock map. If an entry already exists it is overwritten</summary>
		/// <param name="argKey">the key in the lock map</param>
		/// <param name="argListValue">the list value associated with the key</param>
		public void  putValue(int argKey, System.Collections.Generic.List<string> argListValue)
		{
			// The indexer overwrites any existing entry. The caller's list is stored as given, so
			// later changes to it show through this lock.
			m_lockParamListMap[argKey] = argListValue;
		}
		
		/// <summary>Get an internal dictionary which represents the lock map.</summary>
		/// <returns>the internal dictionary representing the lock map</returns>
		public System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<string>> getLockParamListMap()
		{
			return m_lockParamListMap;
		}
		
		/// <summary> Returns the hash code of the lock string</summary>
		/// <returns> the hash code of the lock string
		/// </returns>
		public  int hashCode()
		{
			int prime = 31;
			int result = 1;
			result = prime * result + ((m_lockParamListMap == null)?0:m_lockParamListMap.GetHashCode());
			return result;
		}
		
		/// <summary> Checks if another Lock is equal to this Lock</summary>
		/// <param name="obj">another Lock object
		/// </param>
		/// <returns> true if another Lock is equal to this Lock and false otherwise
		/// </returns>
		public  bool equals(System.Object obj)
		{
			if (this == obj)
				return true;
			if (obj == null)
				return false;
            if (GetType() != obj.GetType())
                return false;

            Lock other = (Lock) obj;
			if (m_lockParamListMap == null)
			{
				if (other.m_lockParamListMap != null)
					return false;
			}
			else if (!m_lockParamListMap.Equals(other.m_lockParamListMap))
				return false;
			return true;
		}
		
		/// <summary>returns a string representation (canonical) of the lock map.</summary>
		/// <returns>returns a string representation of the map.
		/// </returns>
		public override System.String ToString()
		{
			// Each entry is written as key, comma, then each distinct value followed by '~', then
			// an extra '~'. For example, key 1 with values "a" and "b" gives "[1,a~b~~]", and "~~"
			// ends every entry. Duplicate values collapse through the HashSet, so their order
			// follows the set, not the list.
			System.Text.StringBuilder buff = new System.Text.StringBuilder();
			
			buff.Append('[');
			foreach(System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.List<string>> entry in m_lockParamListMap)
			{
                buff.Append(entry.Key);
                buff.Append(',');
                System.Collections.Generic.List<string> lockValueList = entry.Value;
                if (lockValueList != null)
                {
                    System.Collections.Generic.HashSet<string> ipAddressHashSet = new System.Collections.Generic.HashSet<string>(lockValueList);
                    foreach (System.String ipAddress in ipAddressHashSet)
                    {
                        // Trim never returns null, so only the length test matters. Blank or
                        // whitespace-only values are written as a single space.
                        if (ipAddress.Trim() != null && ipAddress.Trim().Length > 0)
                        {
                            buff.Append(ipAddress);
                        }
                        else
                        {
                            buff.Append(" ");
                        }
                        buff.Append('~');
                    }
                }
                buff.Append("~");
			}
			buff.Append(']');
			
			return buff.ToString();
		}
		
		/// <summary>Parses a string representation of the lock so that the internal lock map is populated.
		/// </summary>
		/// <param name="lockString">string representation of the lock.</param>
		public void  parse(System.String lockString)
		{
			//remove the start and end delimiters (typically '[' and ']')
			System.String newString = lockString.Substring(lockString.IndexOf("[") + 1, lockString.LastIndexOf("]") - 1);
			
			//tokenise
			System.String[] lockEntries = newString.Split(new string[]{"~~"}, System.StringSplitOptions.RemoveEmptyEntries);

            // Each entry has the form "key,v1~v2". Splitting on the first comma only lets values
            // contain commas. A key that is not an integer throws FormatException.
            foreach (System.String lockEntry in lockEntries)
            {
                System.String[] keyValue = lockEntry.Split(new char[]{','},2);
                int key = System.Convert.ToInt32(keyValue[0]);
                System.String[] values = keyValue[1].Split('~');

                // The first occurrence of a key wins, and entries already in the map are kept.
                // This differs from putValue, which overwrites.
                if (!m_lockParamListMap.ContainsKey(key))
                    m_lockParamListMap.Add(key, System.Linq.Enumerable.ToList(values));
			}
		}
	}
}
