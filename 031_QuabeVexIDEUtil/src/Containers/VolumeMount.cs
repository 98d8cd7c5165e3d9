namespace QuabeVex.IDE.Util.Containers
{
    /// <summary>
    /// Container class of information about the volumes to be mounted when creating containers.
    /// </summary>
    public class VolumeMount
    {
        /// <summary>
        /// Both paths are stored unchanged; nothing here checks that they exist or are well formed.
        /// </summary>
        public VolumeMount(string hostSourceDirectory, string containerTargetDirectory)
        {
            HostSourceDirectory = hostSourceDirectory;
            ContainerTargetDirectory = containerTargetDirectory;
        }

        /// <summary>
        /// Directory on the host machine.
        /// </summary>
        /// <value>The name of the host source directory.</value>
        public string HostSourceDirectory { get; private set; }

        /// <summary>
        /// Directory on the container mapped to the HostSourceDirectory.
        /// </summary>
        /// <value>The name of the container target directory.</value>
        public string ContainerTargetDirectory { get; private set; }
    }
}
