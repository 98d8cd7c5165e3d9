namespace QuabeVex.Debugger.Shared
{
    /// <summary>
    /// An information event's message code, its second code, and the two texts that fill the
    /// message's substitution places.
    /// </summary>
    public class UserInformation
    {
        public UserInformation(int code, int code2, string substitutionString, string substitutionString2)
        {
            Code = code;
            Code2 = code2;
            SubstitutionString = substitutionString;
            SubstitutionString2 = substitutionString2;
        }

        public int Code { get; }
        public int Code2 { get; }
        public string SubstitutionString { get; }
        public string SubstitutionString2 { get; }
    }
}
