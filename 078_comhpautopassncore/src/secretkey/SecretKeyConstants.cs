/*
 * Fixed names and delimiters for the stored records: five field identifiers that, appended to a
 * product key, name each field's entry; the checksum and key/value delimiters; field ids 0 to 4;
 * and three file names. The static constructor gathers the identifiers and the file names into
 * lists.
 */
using System;
using System.Collections.Generic;
using com.hp.autopassn.core.config;
using com.hp.autopassn.common;

namespace com.hp.autopassn.core.secretkey
{
    public class SecretKeyConstants
    {        
        /// <summary>
        /// Each identifier's position in m_FieldIdentifiers is its field id, so IDENTIFIERS1 pairs
        /// with INST_FIELD and IDENTIFIERS5 with TIMEELAPSED_FIELD. Reordering the Add calls below
        /// would swap fields.
        /// </summary>
        public const String IDENTIFIERS1 = "laTx2wAFGTYqqUL4Oo";
        public const String IDENTIFIERS2 = "JYiYw7ftkjmXGE";
        public const String IDENTIFIERS3 = "dYix63xAji8n4";
        public const String IDENTIFIERS4 = "ujxyF8MSKnhsL";
        public const String IDENTIFIERS5 = "Y4MxIqUHGEy";
        public const String CHKSUM_DELIM = ":*:";
        public const String KEY_VAL_DELIM = ",";
        public const int INST_FIELD = 0;
        public const int FIRSTUSE_FIELD = 1;
        public const int LASTUSE_FIELD = 2;
        public const int USEDDAYCOUNT_FIELD = 3;
        public const int TIMEELAPSED_FIELD = 4;        
        
        /// <summary>
        /// Static but not readonly. The list below copies these values at type initialization, so
        /// later assignments do not reach it.
        /// </summary>
        public static String KEY1 = ".bmmYo8CaoYoXiFVtoyYJ";
        public static String KEY2 = ".FonMBttp";
        public static String KEY3 = "log" + Constants.FILE_SEPERATOR + ".7UAVRxxoxNaS6kts";

        public static readonly List<string> m_KeyFileNames;
		public static readonly List<string> m_FieldIdentifiers;

        static SecretKeyConstants()
        {            
            m_KeyFileNames = new List<string>();
			m_FieldIdentifiers = new List<string>();
            
            m_KeyFileNames.Add(KEY1);
            m_KeyFileNames.Add(KEY2);
            m_KeyFileNames.Add(KEY3);

            m_FieldIdentifiers.Add(IDENTIFIERS1);
            m_FieldIdentifiers.Add(IDENTIFIERS2);
            m_FieldIdentifiers.Add(IDENTIFIERS3);
            m_FieldIdentifiers.Add(IDENTIFIERS4);
            m_FieldIdentifiers.Add(IDENTIFIERS5);
        }
    }       
}
