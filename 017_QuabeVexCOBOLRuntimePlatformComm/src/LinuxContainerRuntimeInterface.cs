/*
 * Works out which Linux container runtime, if any, hosts the current process by running a fixed
 * chain of probes: the "container" environment variable, marker files, /proc/self/cgroup,
 * /run/systemd/container and the AppArmor label in /proc/self/attr/current. Each probe returns
 * CRI_Unknown when it finds nothing or hits an exception, and Query moves to the next probe only
 * on that value, so the first match wins. The probes share three static tables that map substrings
 * to runtime ids. Matching is by substring and stops at the first hit, so table order decides
 * ties.
 */
using System;
using System.IO;
using System.Security;

namespace QuabeVex.COBOL.Runtime.Platform.Common
{
    public sealed class LinuxContainerRuntimeInterface
    {
        /// <summary>
        /// Pairs a substring of the $container value with a runtime id for GetIdFromEnvironment.
        /// </summary>
        private struct ContainerEnvironment
        {
            public readonly string containerName;
            public readonly ContainerRuntimeInterfaceId criId;

            public ContainerEnvironment(string containerName, ContainerRuntimeInterfaceId criId)
            {
                this.containerName = containerName;
                this.criId = criId;
            }
        }
        //--------

        private struct CGroupInfo
        {
            /// <summary>
            /// Pairs a runtime name with its id; the cgroup probe and the systemd probe both match
            /// against this table.
            /// </summary>
            public readonly string cgroupId;
            public readonly ContainerRuntimeInterfaceId criId;

            public CGroupInfo(string cgroupId, ContainerRuntimeInterfaceId criId)
            {
                this.cgroupId = cgroupId;
                this.criId = criId;
            }
        }
        // --------

        private struct ProcAttrLabel
        {
            /// <summary>
            /// The label text includes the AppArmor mode, so a profile matches only when it is
            /// reported as "(enforce)".
            /// </summary>
            public readonly string label;
            public readonly ContainerRuntimeInterfaceId criId;

            public ProcAttrLabel(string label, ContainerRuntimeInterfaceId criId)
            {
                this.label = label;
                this.criId = criId;
            }
        }
        //--------

        public enum ContainerRuntimeInterfaceId
        {
            /// <summary>
            /// Ids above zero name a runtime. IsContainerEnvironmentPresent relies on this, so both
            /// CRI_Error and CRI_Unknown mean no container.
            /// </summary>
            CRI_Error = -1,
            CRI_Unknown = 0,
            CRI_Docker,
            CRI_RKT,
            CRI_SYSTEMD_NSPAWN,
            CRI_LXC,
            CRI_OPENVZ,
            CRI_KUBE,
            CRI_GARDEN,
            CRI_ECS,
            CRI_OCI,
            CRI_PODMAN,
            CRI_LCOW,
            CRI_CONTAINERD
        }
        //--------

        private static readonly ContainerEnvironment[] environments = new ContainerEnvironment[] {
            new ContainerEnvironment("oci", ContainerRuntimeInterfaceId.CRI_OCI),
            new ContainerEnvironment("podman", ContainerRuntimeInterfaceId.CRI_PODMAN)
        };
        //--------

        private static readonly CGroupInfo[] runtimes = new CGroupInfo[] {
            new CGroupInfo("docker", ContainerRuntimeInterfaceId.CRI_Docker),
            new CGroupInfo("rkt", ContainerRuntimeInterfaceId.CRI_RKT),
            new CGroupInfo("systemd-nspawn", ContainerRuntimeInterfaceId.CRI_SYSTEMD_NSPAWN),
            new CGroupInfo("lxc", ContainerRuntimeInterfaceId.CRI_LXC),
            new CGroupInfo("lxc-libvirt", ContainerRuntimeInterfaceId.CRI_LXC),
            new CGroupInfo("openvz", ContainerRuntimeInterfaceId.CRI_OPENVZ),
            new CGroupInfo("kube", ContainerRuntimeInterfaceId.CRI_KUBE),
            new CGroupInfo("garden", ContainerRuntimeInterfaceId.CRI_GARDEN),
            new CGroupInfo("ecs", ContainerRuntimeInterfaceId.CRI_ECS)
        };
        //--------

        private static readonly ProcAttrLabel[] procAttrLabels = new ProcAttrLabel[] {
            new ProcAttrLabel("docker-default (enforce)", ContainerRuntimeInterfaceId.CRI_Docker),
            new ProcAttrLabel("cri-containerd.apparmor.d (enforce)", ContainerRuntimeInterfaceId.CRI_CONTAINERD),
            new ProcAttrLabel("nerdctl-default (enforce)", ContainerRuntimeInterfaceId.CRI_CONTAINERD)
        };
        //--------

        internal const int LineFeed = 10;

        /// <summary>
        /// Nothing is cached, so every call repeats the environment lookup and the file reads.
        /// </summary>
        public static ContainerRuntimeInterfaceId Query()
        {
            ContainerRuntimeInterfaceId cri = GetIdFromEnvironment();
            if (cri == ContainerRuntimeInterfaceId.CRI_Unknown)
            {
                cri = GetIdFromEnvFiles();
            }
            if (cri == ContainerRuntimeInterfaceId.CRI_Unknown)
            {
                cri = GetIdFromProcFS();
            }
            if (cri == ContainerRuntimeInterfaceId.CRI_Unknown)
            {
                cri = GetIdFromSystemdContainer();
            }
            if (cri == ContainerRuntimeInterfaceId.CRI_Unknown)
            {
                cri = GetIdFromSecurityLabel();
            }
            return cri;
        }
        //--------
        public static bool IsContainerEnvironmentPresent()
        {
            // A result of CRI_Unknown from every probe gives false here.
            return Query() > 0;
        }
        //--------

        /// <summary>
        /// Scans /proc/self/cgroup for a known runtime name after the first '/' of each line,
        /// or for a path made only of hex digits (64 or more characters), which indicates LCOW.
        /// </summary>
        private static ContainerRuntimeInterfaceId GetIdFromProcFS()
        {
            // Any failure, such as the file being absent outside Linux, is swallowed and the probe
            // reports CRI_Unknown.
            try
            {
                using (StreamReader reader = File.OpenText("/proc/self/cgroup"))
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        // In the "hierarchy:controllers:path" format of this file, the first '/'
                        // starts the cgroup path. Searching from that index ignores controller
                        // names, and lines with no '/' are skipped.
                        int idx = line.IndexOf('/');
                         if (idx != -1)
                        {

                            // The first table entry found in the path wins. A path containing
                            // "lxc-libvirt" already matches "lxc", and both map to CRI_LXC. A line
                            // that matches nothing falls through to the hex test and then to the
                            // next line.
                            foreach (CGroupInfo info in runtimes)
                            {
                                if (line.IndexOf(info.cgroupId, idx) != -1)
                                {
                                    return info.criId;
                                }
                            }
                            // The difference includes the slash itself. For example, "0::/"
                            // followed by 64 hex digits has length 68 and idx 3, giving 65, so it
                            // passes.
                            if ((line.Length - idx) >= 64)
                            {
                                bool isLcow = true;
                                // Steps past the slash so it is not tested as a hex digit. idx is
                                // reused as the scan cursor.
                                ++idx;
                                for (; idx < line.Length; ++idx)
                                {
                                    // Any other character, including a second '/', rules out LCOW
                                    // for this line.
                                    if (!Uri.IsHexDigit(line[idx]) && line[idx] != LineFeed) // Last line may have "\n"
                                    {
                                        isLcow = false;
                                        break;
                                    }
                                }
                                if (isLcow)
                                {
                                    return ContainerRuntimeInterfaceId.CRI_LCOW;
                                }
                            }
                        }

                    }
                }
            }
            catch (Exception)
            {
            }
            return ContainerRuntimeInterfaceId.CRI_Unknown;
        }
        //--------

        /// <summary>
        /// Q: Is the application running as a Linux container?
        /// A: /run/systemd/container indicates it is and its contents represents the container technology.
        /// </summary>
        private static ContainerRuntimeInterfaceId GetIdFromSystemdContainer()
        {
            // The file's contents, not just its presence, are matched against the runtime table.
            if (System.IO.File.Exists("/run/systemd/container"))
            {
                try
                {
                    // A value that appears only in the environment table, such as "podman" or
                    // "oci", finds no entry here and the probe returns CRI_Unknown.
                    string systemdContents = System.IO.File.ReadAllText("/run/systemd/container");
                    foreach (CGroupInfo info in runtimes)
                    {
                        if (systemdContents.IndexOf(info.cgroupId) != -1)
                        {
                            return info.criId;
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
            return ContainerRuntimeInterfaceId.CRI_Unknown;
        }
        //--------

        /// <summary>
        /// Checks for /run/.containerenv (podman) or /.dockerenv (docker) to indicate
        /// that the application is running as a container.
        /// </summary>
        private static ContainerRuntimeInterfaceId GetIdFromEnvFiles()
        {
            try
            {
                // Podman's marker is tested first, so a filesystem carrying both files reports
                // CRI_PODMAN.
                if (File.Exists("/run/.containerenv"))
                {
                    return ContainerRuntimeInterfaceId.CRI_PODMAN;
                }
                if (File.Exists("/.dockerenv"))
                {
                    return ContainerRuntimeInterfaceId.CRI_Docker;
                }
            }
            catch (Exception)
            {
            }
            return ContainerRuntimeInterfaceId.CRI_Unknown;
        }
        //--------

        /// <summary>
        /// Checks the $container environment value for a known container technology
        /// </summary>
        private static ContainerRuntimeInterfaceId GetIdFromEnvironment()
        {
            // This is null when the variable is unset or when reading it raises a
            // SecurityException.
            string containerEnv = GetEnvironmentVariable("container");
            if (containerEnv != null)
            {
                foreach (ContainerEnvironment item in environments)
                {
                    // This is a substring test, so any value containing "oci" or "podman" matches.
                    // "oci" is checked first.
                    if (containerEnv.IndexOf(item.containerName) != -1)
                    {
                        return item.criId;
                    }
                }
            }
            return ContainerRuntimeInterfaceId.CRI_Unknown;
        }
        //--------

        /// <summary>
        /// Attempt to distinguish containerd vs Docker via the apparmor profile name used for procs, e.g /proc/self/attr/current
        /// </summary>
        private static ContainerRuntimeInterfaceId GetIdFromSecurityLabel()
        {
            try
            {
                // The outer try covers the existence check. The inner one covers reading the file,
                // which can still fail after Exists returns true.
                if (File.Exists("/proc/self/attr/current"))
                {
                    try
                    {

                        // The whole label text is read and searched, so trailing characters after
                        // the profile name do not stop a match.
                        string lspmFile = File.ReadAllText("/proc/self/attr/current");
                        foreach (ProcAttrLabel labelinfo in procAttrLabels)
                        {
                            // Both containerd labels map to CRI_CONTAINERD, so their order does
                            // not affect the result. "docker-default" is tried first.
                            if (lspmFile.IndexOf(labelinfo.label) != -1)
                            {
                                return labelinfo.criId;
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception)
            {
            }
            return ContainerRuntimeInterfaceId.CRI_Unknown;
        }
        //--------

        private static string GetEnvironmentVariable(string variable)
        {
            // Null is returned both when the variable is unset and when access is denied.
            String containerName = null;
            try
            {
                containerName = System.Environment.GetEnvironmentVariable(variable);
            }
            catch (SecurityException)
            {
            }
            return containerName;
        }
        //--------
    }
}
