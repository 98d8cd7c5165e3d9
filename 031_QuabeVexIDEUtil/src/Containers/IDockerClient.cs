/*
 * Declares the docker operations the IDE utilities use: building images, launching a container for
 * debugging, querying images, containers, addresses, files and tools paths, removing containers,
 * and checking docker's presence. Each operation except the executable name and the two presence
 * checks takes an optional cancellation token that defaults to none.
 */
using System.Collections.Generic;
using System.Threading;

namespace QuabeVex.IDE.Util.Containers
{
    /// <summary>
    /// Runs docker commands. <see cref="DockerClientFactory"/> hands out the implementation.
    /// </summary>
    public interface IDockerClient
    {
        string DockerExecutableName { get; }
        bool ExecuteBuild(ImageBuildContext imageBuildContext, CancellationToken cancellationToken = default(CancellationToken));
        string ExecuteDebugLaunch(ContainerLaunchContext launchContext, CancellationToken cancellationToken = default(CancellationToken));
        string GetImageId(string imageName, CancellationToken cancellationToken = default(CancellationToken));
        /// <summary>
        /// The missing images come back through an out parameter, so every implementation must
        /// assign it and every caller must supply a variable for it, even when only the result
        /// matters.
        /// </summary>
        bool AreImagesAvailable(List<string> repositories, string tag, out IList<string> missingImages, CancellationToken cancellationToken = default(CancellationToken));
        IList<string> GetMFImages(CancellationToken cancellationToken = default(CancellationToken));
        bool IsContainerRunning(string containerId, CancellationToken cancellationToken = default(CancellationToken));
        void RemoveContainer(string containerId, CancellationToken cancellationToken = default(CancellationToken));
        string GetContainerAddress(string containerName, CancellationToken cancellationToken = default(CancellationToken));
        bool IsContainerIPAddress(string ipAddress, CancellationToken cancellationToken = default(CancellationToken));
        bool IsFileInContainer(string containerName, string filePath, CancellationToken cancellationToken = default(CancellationToken));
        /// <summary>
        /// This check and the next take no cancellation token, unlike the operations on images and
        /// containers.
        /// </summary>
        bool IsDockerInstalled();
        bool IsDockerRunning();
        string GetToolsPath(string containerName, CancellationToken cancellationToken = default(CancellationToken));
    }
}
