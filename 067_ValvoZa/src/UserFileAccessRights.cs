/*
 * The constructor reads the path's access rules once and folds the user's own and group rules into
 * four flags, which canRead and canWrite then answer from. Only PlatformNotSupportedException or
 * NotImplementedException switch to probing, which touches the path again on every call; any other
 * exception leaves the constructor.
 */
using System;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;

namespace ValvoZa
{
    /// <summary>
    /// Tells whether the current user may read or write a file or folder. The answer comes from the
    /// path's access rules for the user and the user's groups (a deny rule wins over an allow rule).
    /// Where the platform keeps no access rules, the path is tried instead.
    /// </summary>
    public class UserFileAccessRights
    {
        private string path;
        private bool allowRead, denyRead, allowWrite, denyWrite;
        /// <summary>
        /// True only when the rule loop ran to its end; it chooses between the flags and the
        /// probes.
        /// </summary>
        private bool rulesRead;

        public UserFileAccessRights(string path)
        {
            this.path = path;
            try
            {
                FileSystemSecurity security = Directory.Exists(path)
                    ? (FileSystemSecurity)Directory.GetAccessControl(path)
                    : File.GetAccessControl(path);
                WindowsIdentity user = WindowsIdentity.GetCurrent();
                AuthorizationRuleCollection rules = security.GetAccessRules(true, true, typeof(SecurityIdentifier));
                foreach (FileSystemAccessRule rule in rules)
                {
                    // The rules come back as SecurityIdentifier, so they compare directly with the
                    // user's SID and group SIDs; rules for anyone else are skipped.
                    if (!rule.IdentityReference.Equals(user.User) && !user.Groups.Contains(rule.IdentityReference))
                    {
                        continue;
                    }
                    // A rule counts only when it holds every bit of the composite Read or Write
                    // right, so a rule granting ReadData alone sets neither flag.
                    bool read = (rule.FileSystemRights & FileSystemRights.Read) == FileSystemRights.Read;
                    bool write = (rule.FileSystemRights & FileSystemRights.Write) == FileSystemRights.Write;
                    // Allow and deny are collected separately over all matching rules, whatever
                    // order they come in.
                    if (rule.AccessControlType == AccessControlType.Deny)
                    {
                        denyRead |= read;
                        denyWrite |= write;
                    }
                    else
                    {
                        allowRead |= read;
                        allowWrite |= write;
                    }
                }
                rulesRead = true;
            }
            catch (Exception e) when (e is PlatformNotSupportedException || e is NotImplementedException)
            {
                rulesRead = false;
            }
        }

        public bool canRead()
        {
            if (rulesRead)
            {
                return allowRead && !denyRead;
            }
            try
            {
                // A folder is read by listing it and a file by opening it; any exception means
                // false.
                if (Directory.Exists(path))
                {
                    Directory.GetFileSystemEntries(path);
                }
                else
                {
                    File.OpenRead(path).Dispose();
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool canWrite()
        {
            if (rulesRead)
            {
                return allowWrite && !denyWrite;
            }
            try
            {
                if (Directory.Exists(path))
                {
                    // A folder counts as writable when a file with a random name can be created
                    // and deleted in it.
                    string probe = Path.Combine(path, Path.GetRandomFileName());
                    File.Create(probe).Dispose();
                    File.Delete(probe);
                }
                else
                {
                    // FileMode.Open leaves the file's content as it is and throws for a missing
                    // file, which gives false.
                    new FileStream(path, FileMode.Open, FileAccess.Write).Dispose();
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
