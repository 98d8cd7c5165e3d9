namespace QuabeVex.COBOL.Runtime.Common
{
    /// <summary>
    /// Every reason has an explicit value from 0 to 9, so the order of the members does not affect
    /// the codes.
    /// </summary>
    enum DeintReasonValues
    {	/* what reason was de-initialisation */
        StopRun	= 0,						/* STOP RUN						    */
        Main	= 1,						/* End of MAIN procedure		    */
        CobTidy	= 2,						/* COBTIDY							*/
        CobExit	= 3,						/* COBEXIT							*/
        Abort	= 4,						/* ABORT							*/
        Signal	= 5,						/* Died due to signal catch			*/
        DBKill	= 6,						/* Killed by Debugger			*/
        Error	= 7,						/* Died due to run-time error		*/
        AtExit	= 8,						/* At exit processing		    	*/
        Unload	= 9		    				/* API direct termination		    */
    }
}
