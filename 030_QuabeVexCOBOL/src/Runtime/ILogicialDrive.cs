namespace QuabeVex.COBOL.Runtime {
    /// <summary>
    /// Provides information related to the status of a given logical drive.
    /// </summary>
    public interface ILogicialDrive
    {       
        /**
         * Returns the number of bytes available on the logical drive.
         * @return the number of bytes available.
         */
        long BytesAvailable { get; }

        /**
         * Returns the size of the logical drive in bytes.
         * @return the size of the logical drive.
         */
        long BytesOnDisk { get; }
    
        /**
         * Returns the total available free space on the logical drive as a number of bytes.
         * @return the total available free space on the logical drive.
         */
        long FreeBytesOnDisk { get; }
      
        /**
         * Returns the status of this logical drive.
         */
        FileSystemInfoStatus Status { get; }

        /**
         * Return true if this file is a remote file
         * @return a bool indicating if this is a remote file
         */
        bool IsRemote { get; }

        /**
         * Whether this filesystem object is OK to be written to.
         * @return a bool indicating whether this is a filesystem object is writable
         */
        bool CanWrite { get; }

    }
}
