using System.IO;
using System.Text;

namespace QuabeVex.IDE.Util.Containers
{
    /// <summary>
    /// Docker build context used to generate command line to build docker image.
    /// </summary>
    public class ImageBuildContext
    {
        private string _hash = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="ImageBuildContext"/> class.
        /// </summary>
        /// <param name="dockerfileFile">Path to dockerfile file, if you pass in a directory instead of a file a default <code>dockerfile</code> will be used from that directory.</param>
        /// <param name="dockerfileContext">Path to dockerfile context folder, docker-compose.yml location.</param>
        /// <param name="tag">Tag to be used while generating image.</param>
        /// <param name="stage">(OPTIONAL) Stage to be targeted for build, if not specified last stage is built. <code>nul</code> is accepted.</param>
        /// <param name="buildArguments">(OPTIONAL) Build arguments .</param>
        public ImageBuildContext(string dockerfileFile, string dockerfileContext, string tag, string stage, string buildArguments)
        {
            // Required
            DockerfileFile = dockerfileFile;
            // Values are stored as given; none is validated, and nulls only show up when the
            // command line is built.
            DockerfileContext = dockerfileContext;
            Tag = tag;

            // Optional
            Stage = stage;
            BuildArguments = buildArguments;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ImageBuildContext"/> class.
        /// </summary>
        /// <param name="dockerfileFile">Path to dockerfile file, if you pass in a directory instead of a file a default <code>dockerfile</code> will be used from that directory.</param>
        /// <param name="dockerfileContext">Path to dockerfile context folder, docker-compose.yml location.</param>
        /// <param name="tag">Tag to be used while generating image.</param>
        /// <param name="stage">(OPTIONAL) Stage to be targeted for build, if not specified last stage is built. <code>nul</code> is accepted.</param>
        /// <param name="buildArguments">(OPTIONAL) Build arguments .</param>
        /// <param name="userArguments">(OPTIONAL) Additional build arguments.</param>
        public ImageBuildContext(string dockerfileFile, string dockerfileContext, string tag, string stage, string buildArguments, string userArguments)
            : this(dockerfileFile, dockerfileContext, tag, stage, buildArguments)
        {
            UserArguments = userArguments;
        }

        /// <summary>
        /// Path to dockerfile.
        /// </summary>
        public string DockerfileFile { get; private set; }

        /// <summary>
        /// Pah to docker context folder.
        /// </summary>
        public string DockerfileContext { get; private set; }

        /// <summary>
        /// Build Tag.
        /// </summary>
        public string Tag { get; private set; }

        /// <summary>
        /// Build Stage.
        /// </summary>
        public string Stage { get; private set; }

        /// <summary>
        /// Build arguments.
        /// </summary>
        public string BuildArguments { get; private set; }

        /// <summary>
        /// Gets additional custom build arguments.
        /// </summary>
        /// <value>Additional build arguments, appended to the end of the final docker build command</value>
        public string UserArguments { get; private set;}

        /// <summary>
        /// Calculates the hash of this object.
        /// </summary>
        /// <remarks>
        /// This method is specific to docker build process.
        /// * Docker file content is the first "signature" that is used for change detection.
        /// * Rest of the class members are also used for the hash uniqueness.
        /// </remarks>
        /// <returns>Unique hash value for the given members.</returns>
        public string CalculateHash()
        {
            // The hash is computed once and cached; later changes to the Dockerfile on disk are
            // not reflected for this instance.
            if (_hash == null)
            {
                try
                {
                    // A missing Dockerfile or any read error leaves the hash null, so callers get
                    // null and the next call tries again.
                    if (System.IO.File.Exists(DockerfileFile))
                    {
                        using (Stream sourceStream = System.IO.File.Open(DockerfileFile, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read))
                        using (var sourceReader = new StreamReader(sourceStream))
                        {
                            // Load the content
                            var chuck = sourceReader.ReadToEnd();

                            // Build a unique string representing the content and members of the given class.
                            string content = chuck + DockerfileFile + DockerfileContext + Tag + Stage + BuildArguments + UserArguments;

                            // Calculate the hast for this object.
                            var hashValue = content.GetHashCode();

                            // Store it in string format for later use.
                            _hash = hashValue.ToString();
                        }
                    }
                }
                catch
                {
                    // Ignored
                }
            }

            return _hash;
        }

        /// <summary>
        /// Gets the build command line for JSON serializable build context object.
        /// </summary>
        /// <returns>Build command str</returns>
        public string GetBuildCommandLine()
        {
            // Example result: build -f "C:\src\Dockerfile" --tag img:1 --target test --build-arg
            // A=1 "C:\src"
            var sb = new StringBuilder("build ");

            // -f is only option for specifying dockerfile
            sb.AppendFormat("-f \"{0}\" ", DockerfileFile);

            // --tag is mandatory, otherwise returns CID, use:
            // "-t" for tag.
            // "e.g. docker build -t image-name ."
            sb.AppendFormat("--tag {0} ", Tag);

            // A null or empty stage omits --target, so docker builds the last stage.
            if (!string.IsNullOrEmpty(Stage))
            {
                // --target is optional, defines the dockerfile stop point
                // "--target test"
                sb.AppendFormat("--target {0} ", Stage);
            }

            // --build-arg this can be used multiple times, important since we have Homebase argument.
            // "--build-arg \"HOMEBASE=1\" --build-arg \"THE_ARG=123\"".
            if (!string.IsNullOrEmpty(BuildArguments))
            {
                // Build arguments are separated by ';'; each piece is trimmed, and an empty piece
                // still produces a bare --build-arg. Example: "A=1; B=2" gives "--build-arg A=1
                // --build-arg B=2".
                var args = BuildArguments.Split(';');
                foreach (var arg in args)
                {
                    sb.AppendFormat("--build-arg {0} ", arg.Trim());
                }
            }

            // user arguments written at the end to gve them potential ability to overwrite anything above
            if (!string.IsNullOrEmpty(UserArguments))
            {
                // User arguments come after all generated options so docker sees them last and
                // they can override earlier flags.
                sb.AppendFormat(" {0} ", UserArguments);
            }

            // Add at the end of command line string
            // Leave </path></path-to></context/folders> at the end, CID will be returned.
            sb.AppendFormat("\"{0}\"", DockerfileContext);
            // The context path is appended quoted and last, so a path with spaces stays a single
            // argument.
            return sb.ToString();
        }
    }
}
