using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Reflection;
using System.GlobalAssemblyCacheAccess;

namespace QuabeVex.COBOL.Runtime.Utility
{

    /// <summary>
    /// Helper class to determine the location of an assembly in the GAC. 
    /// Finds out it's property like culture and publicKeyToken and sets up Assembly
    /// Information
    /// </summary>
    public class GlobalAssemblyCacheHelper
    {
        /// <summary>
        /// These are the positions of the comma-separated parts of a strong name such as "Name,
        /// Version=..., Culture=..., PublicKeyToken=...". Every part after the name keeps its
        /// leading space.
        /// </summary>
        const int ASOffset4Name = 0; /* Name of the Assembly */
        const int ASOffset4Version = (ASOffset4Name + 1);
        const int ASOffset4Culture = (ASOffset4Version + 1);
        const int ASOffset4Key = (ASOffset4Culture + 1);
        const int ASOffset4ProcArc = ASOffset4Key;


        /// <summary>
        /// The class is only used through its static members.
        /// </summary>
        private GlobalAssemblyCacheHelper()
        {
        }

        /// <summary>
        /// Find out in which location the latest assembly requested by strAssemblyName
        /// is. 
        /// </summary>
        /// <param name="strAssemblyName">Assembly to be checked</param>
        /// <param name="useCLR4">If set, only look at .NET 4.0 assemblies</param>
        internal static AssemblyDetails[] GetOnDiskLocation(string strAssemblyName, bool useCLR4)
        {

            // useCLR4 is passed on to the cache enumerator, which decides which runtime's cache is
            // searched.
            AssemblyCacheEnumerator asmEnum = new AssemblyCacheEnumerator(strAssemblyName, useCLR4);
            List<AssemblyDetails> resultAsmNames = new List<AssemblyDetails>();

            if (asmEnum != null)
            {
                string latestAssembly = string.Empty;
                string highestVersion = null;
                // Get The list of assemblies
                do
                {
                    // A null result marks the end of the enumeration and ends the loop.
                    latestAssembly = asmEnum.NextAssembly();
                    if (latestAssembly != null)
                    {
                        // Get Individual components of the strong name
                        string[] namesplit = latestAssembly.Split(',');
                        if (namesplit.Length >= 4)
                        {
                            string ver = namesplit[ASOffset4Version].Substring(namesplit[ASOffset4Version].IndexOf('=') + 1);
                            // Initialise result array entry
                            if (highestVersion == null)
                            {
                                highestVersion = ver; // 12.1.1.0
                                resultAsmNames.Add(new AssemblyDetails(namesplit[ASOffset4Name],
                                    namesplit[ASOffset4Version],
                                    namesplit[ASOffset4Culture],
                                    namesplit[ASOffset4Key]));
                            }
                            else
                            {
                                int nRetn = 0;
                                // Only add anything if it's the same or greater version as we have already added
                                if (CompareVersionString(ver, highestVersion, ref nRetn) == 0 && nRetn > 0)
                                {
                                    // reset this value and remove any existing entries
                                    highestVersion = ver;
                                    // A strictly higher version drops every entry collected so
                                    // far. Equal versions are appended, so several cultures of the
                                    // newest version can be returned together.
                                    resultAsmNames = new List<AssemblyDetails>();
                                }
                                // Zero means the same version as the current highest, and positive
                                // means a new highest. Both are kept; lower versions are ignored.
                                if (nRetn >= 0)
                                {
                                    resultAsmNames.Add(new AssemblyDetails(namesplit[ASOffset4Name],
                                        namesplit[ASOffset4Version],
                                        namesplit[ASOffset4Culture],
                                        namesplit[ASOffset4Key]));

                                }
                            }
                        }
                    }
                }
                while (latestAssembly != null);
            }


            return (resultAsmNames.ToArray());
        }


        private static int CompareVersionString(string ver1, string ver2, ref int retn)
        {
            // Compare the version numbers
            string[] ver1text = ver1.Split('.');
            string[] ver2text = ver2.Split('.');
            retn = 0;

            // Anything other than four dotted parts returns -1 and leaves retn at 0. The caller
            // then treats the entry as an equal version and adds it.
            if (ver1text.Length != 4 || ver2text.Length != 4)
            {
                return -1;
            }

            // Convert.ToUInt16 throws on a part that is not numeric or is above 65535, so each
            // part must fit in 16 bits.
            ushort Major1 = Convert.ToUInt16(ver1text[0]);
            ushort Minor1 = Convert.ToUInt16(ver1text[1]);
            ushort Build1 = Convert.ToUInt16(ver1text[2]);
            ushort Revision1 = Convert.ToUInt16(ver1text[3]);

            ulong v1 = (ulong)Major1 << 48 | (ulong)Minor1 << 32 | (ulong)Build1 << 16 | (ulong)Revision1;

            ushort Major2 = Convert.ToUInt16(ver2text[0]);
            ushort Minor2 = Convert.ToUInt16(ver2text[1]);
            ushort Build2 = Convert.ToUInt16(ver2text[2]);
            ushort Revision2 = Convert.ToUInt16(ver2text[3]);

            ulong v2 = (ulong)Major2 << 48 | (ulong)Minor2 << 32 | (ulong)Build2 << 16 | (ulong)Revision2;

            if (v1 > v2)
            {
                retn = 1;
            }
            else if (v1 < v2)
            {
                retn = -1;
            }

            return (0);

        }




        /// <summary>
        /// This represents an assembly and is used to hold name, culture, version and locale public
        /// key information, along with the location on disk
        /// </summary>
        internal sealed class AssemblyDetails
        {
            private String m_name;
            private String m_culture;
            private String m_version;
            private String m_publicKey;
            private String m_location;
            private bool m_validated;
            private String m_clrVersion;
            private Assembly m_assembly = null;

            public bool Validated
            {
                set { this.m_validated = value; }
                get { return this.m_validated; }
            }

            public string PublicKey
            {
                get { return m_publicKey; }
            }

            public string Location
            {
                get
                {
                    if (m_location != null)
                    {
                        return (m_location);
                    }

                    // The location is looked up on first use and cached. Later calls return the
                    // stored path without loading again.
                    m_location = Assembly.ReflectionOnlyLoad(this.ToString()).Location;
                    return (m_location);
                }

            }



            public string Version
            {
                get
                { return m_version; }
            }

            public string Culture
            {
                get
                { return m_culture; }
            }

            public string Name
            {
                get
                { return m_name; }
            }

            // This gets the version number less the Version=
            public string CompactVersionNumber
            {
                get
                {
                    // This strips the "Version=" prefix. A value without '=' is returned
                    // unchanged.
                    int ptr = m_version.IndexOf('=');
                    if (ptr != -1)
                    {
                        return (m_version.Substring(ptr + 1));
                    }

                    return (m_version);
                }
            }

            
            /// <summary>
            /// Return the .NET version this assembly's targeted at
            /// </summary>
            public String CLRVersion
            {
                get
                {
                    return (this.m_clrVersion);
                }
            }

            public AssemblyDetails(String filename)
            {
                System.IO.FileInfo Fi;

                // Find out if this is a pathname or a
                // simple assmbly.dll

                Fi = new FileInfo(filename);

                if (!Fi.Exists)
                {
                    // This lets a bare assembly name be given without its ".dll" extension.
                    Fi = new FileInfo(filename + ".dll");
                }

                if (Fi.Exists)
                {
                    try
                    {
                        // If the file cannot be loaded because of an IOException, every field
                        // stays null.
                        m_assembly = Assembly.LoadFrom(Fi.FullName);
                        string[] namesplit = m_assembly.FullName.Split(',');
                        m_name = namesplit[ASOffset4Name];
                        m_version = namesplit[ASOffset4Version];
                        m_culture = namesplit[ASOffset4Culture];
                        m_publicKey = namesplit[ASOffset4Key];
                        m_location = m_assembly.Location;
                        this.m_clrVersion = m_assembly.ImageRuntimeVersion;

                    }
                    catch (System.IO.IOException)
                    {
                        // Do nothing this means the file can't be safely opened.
                    }


                }
            }


            /// <summary>
            /// Works out the name to use in SQL. This equals the module name using a file name or base name plus
            /// changes that to .languagename if it is not the neutral culture
            /// </summary>
            public string SQLName
            {
                get
                {
                    // Reading Location may trigger a reflection-only load if the path is not
                    // cached yet.
                    string basename = System.IO.Path.GetFileNameWithoutExtension(Location);

                    if (Culture.Contains("neutral"))
                    {
                        return (basename);
                    }
                    else
                    {
                        // " Culture=fr" splits to give "fr", so a base name "Foo" becomes
                        // "Foo.fr". A neutral culture keeps just "Foo".
                        string[] c = Culture.Split('=');
                        return (basename + "." + c[1]);
                    }
                }
            }

            public AssemblyDetails(string name, string version, string culture,
                         string publicKey)
            {
                m_name = name;
                m_version = version;
                m_culture = culture;
                m_publicKey = publicKey;

                // The assembly is loaded for reflection only, so its metadata is readable but its
                // code cannot run. The load throws if no assembly matches the display name.
                m_assembly = Assembly.ReflectionOnlyLoad(this.ToString()); ;

            }

            /// <summary>
            /// This is the public key token of the assembly as a hexadecimal string. 
            /// </summary>
            public string PublicKeyToken
            {
                get
                {
                    StringBuilder sb = new StringBuilder();

                    foreach (byte b in m_assembly.GetName().GetPublicKeyToken())
                    { 
                        // Each token byte becomes two uppercase hex digits, so an 8-byte token
                        // gives 16 characters. An empty token gives an empty string.
                        sb.Append(string.Format("{0:X2}", b)); 

                    }

                    return (sb.ToString());
                }
            }

            /// <summary>
            /// On creation of a previously set up instance, is verifiable shows if the assembly is not IL verification friendly.
            /// for example a modified generated class. We can't insert into the db something unverifiable as under the default
            /// CLR settings this will only fault when it would normally compile, at runtime
            /// </summary>
            public bool Validate(ref string output)
            {
               
                output = null;

                // The check runs against the file on disk, so Location must resolve first.
                AssemblyValidator validator = new AssemblyValidator(Location);
                if(!validator.IsVerifable(Location, out output))
                {
                    return (false);
                }
                
                // Assume Ok until proven otherwise
                return true;
            }

            public string MvID
            {
                get
                {
                    if (m_assembly != null)
                    {
                        // The module id GUID is upper-cased so the same module always gives the
                        // same text. It is null when no assembly was loaded.
                        return (this.m_assembly.ManifestModule.ModuleVersionId.ToString().ToUpper());
                    }
                    return null;
                }
            }

            public override string ToString()
            {
                // This rebuilds the display name from the same pieces that were split off, spaces
                // included, so it can be passed back to ReflectionOnlyLoad.
                return (m_name + "," + m_version + "," + m_culture + "," + m_publicKey);
            }
        }

    }

}
