namespace QuabeVex.COBOL.EventTypes
{
    /// <summary>
    /// Codes of the messages the result provider sends to the compiler component. DFE_OCCURS asks
    /// for a range of OCCURS elements (id, rows, start index): the compiler component reads that
    /// code as Messages.ParseOccursRange.
    /// </summary>
    public enum MessageID
    {
        DFE_OCCURS = 2
    }
}
