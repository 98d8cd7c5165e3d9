namespace InstaladorSetup.Enums
{
    public class InstaladorEnum
    {
        public enum MessageType
        {
            Confirmation,
            Warning,
            Error,
            Debug,
            Mandatory // Mensajes que deberan accionar al usuario
        }

        /// <summary>
        /// Process exit codes; each records how the run ended (postponed, installed, no window...).
        /// </summary>
        public enum ExitCodeEnum
        {
            OK = 0,
            NoEnoughParameters = 1,
            NoShowMore = 2,
            InstalledApplication = 3,
            InstallPostponed = 4,
            DownloadOtherMachine = 5,
            DownloadPostponed = 6,
            NoChoseWindow = 7,
            DirectoryNotFound = 8,
            DownloadExit = 9,
            InstallError = 10
        }
    }
}
