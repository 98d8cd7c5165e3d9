namespace WeldeTix
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComVisible(false) keeps this class out of what COM clients can see, even if the assembly as
    /// a whole is exposed to COM.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    internal class SQLCA
    {
        /// <summary>
        /// For example, sqlcaid fills bytes 0 to 7, so sqlcabc starts at 0 + 8 = 8.
        /// </summary>
        public const int sqlcaid_OFFSET = 0;
        public const int sqlcaid_SIZE = 8;
        public const int sqlcabc_OFFSET = 8;
        public const int sqlcabc_SIZE = 4;
        public const int sqlcode_OFFSET = 12;
        public const int sqlcode_SIZE = 4;
        public const int sqlerrml_OFFSET = 16;
        public const int sqlerrml_SIZE = 2;
        /// <summary>
        /// The 70-byte sqlerrmc area spans bytes 18 to 87, directly after the 2-byte sqlerrml
        /// field.
        /// </summary>
        public const int sqlerrmc_OFFSET = 18;
        public const int sqlerrmc_SIZE = 70;
        public const int sqlerrp_OFFSET = 88;
        public const int sqlerrp_SIZE = 8;
        /// <summary>
        /// Six 4-byte sqlerrd fields run back to back from byte 96 through byte 119.
        /// </summary>
        public const int sqlerrd1_OFFSET = 96;
        public const int sqlerrd1_SIZE = 4;
        public const int sqlerrd2_OFFSET = 100;
        public const int sqlerrd2_SIZE = 4;
        public const int sqlerrd3_OFFSET = 104;
        public const int sqlerrd3_SIZE = 4;
        public const int sqlerrd4_OFFSET = 108;
        public const int sqlerrd4_SIZE = 4;
        public const int sqlerrd5_OFFSET = 112;
        public const int sqlerrd5_SIZE = 4;
        public const int sqlerrd6_OFFSET = 116;
        public const int sqlerrd6_SIZE = 4;
        /// <summary>
        /// Eleven one-byte sqlwarn fields fill bytes 120 to 130.
        /// </summary>
        public const int sqlwarn0_OFFSET = 120;
        public const int sqlwarn0_SIZE = 1;
        public const int sqlwarn1_OFFSET = 121;
        public const int sqlwarn1_SIZE = 1;
        public const int sqlwarn2_OFFSET = 122;
        public const int sqlwarn2_SIZE = 1;
        public const int sqlwarn3_OFFSET = 123;
        public const int sqlwarn3_SIZE = 1;
        public const int sqlwarn4_OFFSET = 124;
        public const int sqlwarn4_SIZE = 1;
        public const int sqlwarn5_OFFSET = 125;
        public const int sqlwarn5_SIZE = 1;
        public const int sqlwarn6_OFFSET = 126;
        public const int sqlwarn6_SIZE = 1;
        public const int sqlwarn7_OFFSET = 127;
        public const int sqlwarn7_SIZE = 1;
        public const int sqlwarn8_OFFSET = 128;
        public const int sqlwarn8_SIZE = 1;
        public const int sqlwarn9_OFFSET = 129;
        public const int sqlwarn9_SIZE = 1;
        public const int sqlwarn10_OFFSET = 130;
        public const int sqlwarn10_SIZE = 1;
        /// <summary>
        /// sqlstate spans bytes 131 to 135, so the record ends at 131 + 5 = 136 bytes.
        /// </summary>
        public const int sqlstate_OFFSET = 131;
        public const int sqlstate_SIZE = 5;
    }
}
