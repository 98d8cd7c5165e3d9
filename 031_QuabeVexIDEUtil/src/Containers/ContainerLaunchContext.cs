/*
 * Holds the settings for starting a container and turns them into the argument string of a `run`
 * command. It also produces a cached string key built from most of those settings. The longer
 * constructor chains to the shorter one, so both set the same core fields and the longer one adds
 * DockerfileRunArguments. Setters are private and the values are fixed at construction, so the
 * cached key cannot go out of step with the fields.
 */
using System;
using System.Collections.ObjectModel;
using System.Text;

namespace QuabeVex.IDE.Util.Containers
{
    public class ContainerLaunchContext
    {
        /// <summary>
        /// Cached result of CalculateHash; null until the first call.
        /// </summary>
        private String _hash;

        public ContainerLaunchContext(string imageName, string containerName, int port, string workingDirectory,
            ReadOnlyCollection<VolumeMount> volumeMounts, 
            string launchContainerEntrypoint, string launchContainerEntrypointArgs, 
            string dockerfileRunArguments) :
            this(imageName, containerName, port, workingDirectory, volumeMounts, 
                launchContainerEntrypoint, launchContainerEntrypointArgs)
        {
            DockerfileRunArguments = dockerfileRunArguments;
        }

        public ContainerLaunchContext(string imageName, string containerName, int port, string workingDirectory,
            ReadOnlyCollection<VolumeMount> volumeMounts, 
            string launchContainerEntrypoint, string launchContainerEntrypointArgs)
        {
            ImageName = imageName;
            ContainerName = containerName;
            Port = port;
            WorkingDirectory = workingDirectory;
            VolumeMounts = volumeMounts;
            LaunchContainerEntrypoint = launchContainerEntrypoint;
            LaunchContainerEntrypointArgs = launchContainerEntrypointArgs;
        }

        public string ImageName { get; private set; }

        public string ContainerName { get; private set; }

        public int Port { get; private set; }

        public string WorkingDirectory { get; private set; }

        public ReadOnlyCollection<VolumeMount> VolumeMounts { get; private set; }

        public string LaunchContainerEntrypoint { get; private set; }

        //outside entrypoint args 
        public string LaunchContainerEntrypointArgs { get; private set; }

        //inside arguments from dockerfile
        public string DockerfileRunArguments { get; private set; }

        /// <summary>
        /// Concatenates image, container name, port, working directory, entrypoint and entrypoint
        /// args, then each mount's host and container directory, and returns that string's hash
        /// code as decimal text. DockerfileRunArguments is not part of the key, so two contexts
        /// that differ only there give the same value. Null fields concatenate as empty text.
        /// </summary>
        public String CalculateHash()
        {
            if (_hash == null)
            {
                String str = ImageName + ContainerName + Port + WorkingDirectory + LaunchContainerEntrypoint + LaunchContainerEntrypointArgs;
                if (VolumeMounts != null)
                {
                    foreach (var volumeMount in VolumeMounts)
                    {
                        str += volumeMount.HostSourceDirectory + volumeMount.ContainerTargetDirectory;
                    }
                }
                _hash = str.GetHashCode().ToString();
            }
            return _hash;
        }

        public string GetRunCommandLine()
        {
            // --rm removes the container when it stops, -d runs it detached and -t allocates a
            // pseudo-terminal.
            var sb = new StringBuilder("run --rm -d -t ");
            sb.AppendFormat("--name {0} ", ContainerName);
            sb.AppendFormat("--workdir {0} ", WorkingDirectory);
            if (VolumeMounts != null)
            {
                foreach (var volumeMount in VolumeMounts)
                {
                    // Each mount is quoted as one host:container pair, so paths containing spaces
                    // stay one argument.
                    sb.AppendFormat("-v \"{0}:{1}\" ", volumeMount.HostSourceDirectory, volumeMount.ContainerTargetDirectory);
                }
            }
            // A port of zero or less adds no --expose flag.
            if (Port > 0)
            {
                sb.AppendFormat("--expose {0} ", Port);
            }

            if (!String.IsNullOrEmpty(LaunchContainerEntrypoint))
            {
                sb.AppendFormat("--entrypoint {0} ", LaunchContainerEntrypoint);
            }

            // Dockerfile run arguments go before the image name, so they are read as run options;
            // entrypoint args go after it and are passed to the container. For example, name c1,
            // workdir /w, port 8080, image img and args -x give "run --rm -d -t --name c1
            // --workdir /w --expose 8080 img -x".
            if (!String.IsNullOrEmpty(DockerfileRunArguments))
            {
                sb.AppendFormat(" {0} ", DockerfileRunArguments);
            }

            sb.Append(ImageName);

            if (!String.IsNullOrEmpty(LaunchContainerEntrypointArgs))
            {
                sb.AppendFormat(" {0}", LaunchContainerEntrypointArgs);
            }

            return sb.ToString();
        }
    }
}
