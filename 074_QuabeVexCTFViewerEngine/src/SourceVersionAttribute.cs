using System;
using System.Diagnostics;
using QuabeVex.COBOL;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;

namespace QuabeVex.CTF.Viewer.Engine
{
    /// <summary>
    /// Source version attribute
    /// </summary>
    [SourceVersion("@(#) $Id$")]
    [Settings(0, 4, 0)]
    [Charset("ASCII")]
    [AttributeUsage(AttributeTargets.All)]
    public class SourceVersionAttribute : Attribute
    {
        /// <summary>
        /// version info
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _verInfo;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="p_verinfo">version string</param>
        public SourceVersionAttribute(String p_verinfo)
        {
            // The string is stored as given, including null; nothing checks its format.
            _verInfo = p_verinfo;
        }

        /// <summary>
        /// Use this to obtain the version information
        /// </summary>
        /// <returns>version string / copyright info</returns>
        public virtual String VerInfo
        {
            get
            {
                return _verInfo;
            }
            // The setter lets the version text be replaced after the attribute is constructed.
            set
            {
                _verInfo = value;
            }
        }

		static SourceVersionAttribute()
		{
			Control.Init(typeof(SourceVersionAttribute).TypeHandle);

			while (true) {
				return;
			}
		}
}
}
