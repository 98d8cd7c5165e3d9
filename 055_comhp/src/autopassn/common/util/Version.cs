using System;
using System.Text;

namespace com.hp.autopassn.common.util
{
    /// <summary>
    /// Version held as strings; equality and hashing use only the full text, so "1.2" and "1.2.0"
    /// differ.
    /// </summary>
    public class Version
    {
        virtual public string CommunicationProtocolVersion
        {
            get
            {
                return m_communicationProtocolVersion;
            }

            set
            {
                m_communicationProtocolVersion = value;
            }

        }


        private String m_majorVersion;
        private String m_minorVersion;
        private String m_minorMinorVersion;
        private String m_fullVersion;
        /// <summary>
        /// Not derived from the version parts and not part of Equals.
        /// </summary>
        private String m_communicationProtocolVersion = "2.0"; // this is default protocol version


        /// <param name="argFullVersion">version string in the format major.minor.minorminor e.g 1.2.1
        /// </param>
        public Version(String argFullVersion)
        {
            m_fullVersion = argFullVersion;
            parse(argFullVersion);
        }

        /// <param name="argMajorVersion">major version  component e.g 1
        /// </param>
        /// <param name="argMinorVersion">minor version component e.g 2
        /// </param>
        public Version(String argMajorVersion, String argMinorVersion)
            : this(argMajorVersion, argMinorVersion, null)
        {
        }

        /// <param name="argMajorVersion">major version  component e.g 1
        /// </param>
        /// <param name="argMinorVersion">minor version component e.g 2
        /// 
        /// </param>
        /// <param name="argMinorMinorVersion">minorminor component e.g 4
        /// </param>
        public Version(String argMajorVersion, String argMinorVersion, String argMinorMinorVersion)
        {
            m_majorVersion = argMajorVersion;
            m_minorVersion = argMinorVersion;
            m_minorMinorVersion = argMinorMinorVersion;
            formVersion();
        }

        /// <summary> Splits the version into 3 parts i.e major.minor.minorminor
        /// 
        /// </summary>
        /// <param name="argFullVersion">version string in the format major.minor.minorminor e.g 1.2.1
        /// </param>
        private void parse(String argFullVersion)
        {
            String[] vTokens = argFullVersion.Split(new char[] { '.' });
            int length = vTokens.Length;
            if (length > 0)
            {
                m_majorVersion = vTokens[0]; //major
            }
            if (length > 1)
            {
                m_minorVersion = vTokens[1]; // minor 
            }
            if (length > 2)
            {
                m_minorMinorVersion = vTokens[2]; // minorminor
            }
        }

        /// <summary> used to form the version string in the format major.minor.minorminor
        /// 
        /// 
        /// </summary>
        private void formVersion()
        {
            // minorminor is appended only when minor is present; a null major starts an empty
            // builder.
            StringBuilder formVersionString = new StringBuilder(m_majorVersion);
            if (m_minorVersion != null)
            {
                formVersionString.Append('.');
                formVersionString.Append(m_minorVersion);
                if (m_minorMinorVersion != null)
                {
                    formVersionString.Append('.');
                    formVersionString.Append(m_minorMinorVersion);
                }
            }
            m_fullVersion = formVersionString.ToString();
        }

        /// <summary> accessor method to get the major component
        /// 
        /// </summary>
        /// <returns> major component of this version
        /// </returns>
        virtual public String MajorVersion
        {
            get
            {
                return m_majorVersion;
            }

        }

        /// <summary> accessor method to get the whole version in the format major.minor.minorminor
        /// 
        /// </summary>
        /// <returns> The real version e.g 2.2.0
        /// </returns>
        virtual public String FullVersion
        {
            get
            {
                return m_fullVersion;
            }

        }

        /// <summary> accessor method to get the minor component of version
        /// 
        /// </summary>
        /// <returns> minor component of this version
        /// </returns>
        virtual public String MinorVersion
        {
            get
            {
                return m_minorVersion;
            }

        }

        /// <summary> accessor method to get the minorminor component of version
        /// 
        /// </summary>
        /// <returns> minorminor component of this version
        /// </returns>
        virtual public String MinorMinorVersion
        {
            get
            {
                return m_minorMinorVersion;
            }

        }

        public override String ToString()
        {
            return m_fullVersion;
        }

        public override int GetHashCode()
        {
            return m_fullVersion.GetHashCode();
        }

        public override bool Equals(object argObject)
        {
            // The cast throws InvalidCastException for other types and a NullReferenceException
            // for null.
            Version version = (Version)argObject;
            return m_fullVersion.Equals(version.FullVersion);
        }
    }
}
