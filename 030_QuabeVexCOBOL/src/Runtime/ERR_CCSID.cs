/*
 * Error codes for code-set conversion, held as unsigned constants one through twelve; zero is not
 * among them.
 */
namespace QuabeVex.COBOL.Runtime
{
    internal struct ERR_CCSID
    {
        /// <summary>
        /// The codes are consecutive from 1, so a new code would take 13.
        /// </summary>
        internal const uint NOCONVERSION  = 1u;
        internal const uint BUFFERTOOSMALL = 2u;
        internal const uint INVALIDMAPFILES = 3u;
        internal const uint OUTOFMEMORY = 4u;
        internal const uint INTERNAL = 5u;
        internal const uint BADOPEN = 6u;
        internal const uint BADREAD = 7u;
        internal const uint BADSOURCEDATA = 8u;
        internal const uint BADFILECOUNT = 9u;
        internal const uint IANANOTFOUND = 10u;
        internal const uint BADENV = 11u;
        internal const uint BADFLAGS = 12u;
    }
}
