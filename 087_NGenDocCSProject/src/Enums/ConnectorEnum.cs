namespace NGenDocCS.Enums
{
    class ConnectorEnum
    {
        public enum MessageType { Confirmation, Warning, Error, Debug, File, Mandatory }

        /// <summary>
        /// Process exit codes; GetHashCode gives the number, so OK exits with 0.
        /// </summary>
        public enum ExitCodeEnum { OK = 0, NoEnoughParameters, XMLNotFound }
    }
}
