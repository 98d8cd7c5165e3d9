namespace QuabeVex.COBOL.Runtime.Common
{
    enum CodeSetFunction
    {
        /// <summary>
        /// Values are implicit from zero, so inserting a member shifts every later value.
        /// </summary>
        CS_EBCDIC_SB,		/* EBCDIC conversion */
        CS_SB_EBCDIC,		/* inverse EBCDIC    */
        CS_GET_E2A,		/* To get the EBCDIC ascii table   */
        CS_GET_A2E,		/* To get the EBCDIC ascii table   */
        CS_EBCDIC_DB,      /* EBCDIC SOSI conversion */
        CS_DB_EBCDIC       /* inverse EBCDIC SOSI    */
    }
}
