namespace QuabeVex.COBOL.Program
{
    /// <summary>
    /// Interface for a program object to interract with the TimeSharInfo class.
    /// </summary>
    internal interface IProfilerInfo
    {
        // initialize everything to be ready to measure
        void StartParagraph(int paraNo);
        /// <summary>
        /// Closes the paragraph opened by the last StartParagraph.
        /// </summary>
        void EndParagraph();
        void ExitProgram();

        string IpfName { get; }

        /// <summary>
        /// Highest index in use in IpfInfo.
        /// </summary>
        int HighestIpfIndex { get;  }
        
        IpfEntry[] IpfInfo { get;  }
    }
}
