using System;

namespace QuabeVex.COBOL.Runtime.Attributes
{
    /// <summary>
    /// Specifies the version number for a .NET assembly.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, Inherited=false)]
    [System.Runtime.InteropServices.ComVisible(true)]
	[System.CLSCompliant(false)]
	public sealed class QuabeVexAssemblyVersionAttribute : Attribute
	{
		ushort m_product;
		ushort m_version;
		ushort m_release;
		ushort m_revision;
		ushort m_servicePack;
		ushort m_fixPack;

        /// <summary>
        /// Indicates the product variant of an assembly.
        /// Use <see cref="SystemProperties"/> to permit interoperability
        /// between multiple variants of such assemblies.
        /// </summary>
		public ushort Product
		{
			get { return m_product; }
		}

        /// <summary>
        /// Major portion of the version number of this assembly.
        /// </summary>
        public ushort Version
        {
            get { return m_version; }
        }

        /// <summary>
        /// Minor portion of the version number of this assembly.
        /// </summary>
        public ushort Release
        {
            get { return m_release; }
        }

        /// <summary>
        /// Revision portion of the version number of this assembly.
        /// </summary>
		public ushort Revision
		{
			get { return m_revision; }
		}

        /// <summary>
        /// Service Pack portion of the version of this assembly.
        /// </summary>
		public ushort ServicePack
		{
			get { return m_servicePack; }
		}

        /// <summary>
        /// FixPack portion of the version of this assembly.
        /// </summary>
		public ushort FixPack
		{
			get { return m_fixPack; }
		}

        /// <summary>
        /// Initializes a new instance of the <see cref="QuabeVexAssemblyVersionAttribute"/> class 
        /// with the specified version number for this assembly.
        /// </summary>
        /// <param name="product">The runtime/.NET variant of the assembly</param>
        /// <param name="version">The major version of the assembly</param>
        /// <param name="release">The minor version of the assembly</param>
        /// <param name="revision">The revision number of the assembly</param>
		/// <param name="servicePack">The Service Pack of the assembly</param>
        /// <param name="fixPack">The Fixpack for the assembly </param>
		public QuabeVexAssemblyVersionAttribute(ushort product, ushort version, ushort release, ushort revision, ushort servicePack, ushort fixPack)
        {
			this.m_product = product;
            this.m_version = version;
            this.m_release = release;
            this.m_revision = revision;
			this.m_servicePack = servicePack;
			this.m_fixPack = fixPack;
        }


        /// <summary>
        /// Returns a String representation of the QuabeVex assembly version.
        /// </summary>
        /// <returns></returns>
		public override string ToString()
		{
			// Formats as "version.release.revision (SP n FixPack :  n)"; the product is left out,
			// for example 9.0.0 (SP 0 FixPack :  0).
			return this.m_version.ToString() + "." + this.m_release.ToString() + "." + 
					this.m_revision.ToString() + " (SP " + 
					this.m_servicePack.ToString() + " FixPack :  " + 
					this.m_fixPack.ToString() + ")";
		}
	}

}
