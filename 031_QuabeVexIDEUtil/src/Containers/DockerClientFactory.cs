using System;

namespace QuabeVex.IDE.Util.Containers
{
    /// <summary>
    /// This class is meant to allow insertion of mock docker clients.
    /// </summary>
    public static class DockerClientFactory
    {
        /// <summary>
        /// This string prefix indicates that the path given to a tool is for a container, so the manager can locate
        /// the binaries and settings. For example the SolbenorGT.exe path entered into the Runtime Configuration dialog
        /// will look like this "$container/TheUniqueIDOfTheContainer/SolbenorGT.exe".
        /// </summary>
        public const string ContainerPrefix = "$container/";

        /// <summary>
        /// Method to create a container client
        /// </summary>
        private static Func<IDockerClientLogger, IDockerClient> g_GetClient = (logger) => new DockerClient(logger);

        /// <summary>
        /// Factory method to obtain Docker Client.
        /// </summary>
        /// <returns>IDockerClient.</returns>
        public static IDockerClient GetClient()
        {
            // Creates a client with no logger, so errors are not reported anywhere.
            return g_GetClient(null);
        }

        /// <summary>
        /// Factory method to obtain Docker Client.
        /// </summary>
        /// <param name="logger">Logger to use, could be <code>null</code>.</param>
        /// <returns>IDockerClient.</returns>
        public static IDockerClient GetClient(IDockerClientLogger logger)
        {
            return g_GetClient(logger);
        }

        /// <summary>
        /// use this to specify an alternate way to construct container clients. This is useful for mocking.
        /// </summary>
        /// <param name="creationFunc"></param>
        public static void SetCreationMethod(Func<IDockerClientLogger, IDockerClient> creationFunc)
        {
            // A null function is stored as given, and later GetClient calls then fail.
            g_GetClient = creationFunc;
        }
    }
}
