using System;
using System.Collections.Generic;
namespace ValvoZa
{
    public class UserGroupInfo
    {
        /// <summary>
        /// Determines whether or not the current user is in the Administrators group.
        /// </summary>
        /// <param name="username">Current user</param>
        /// <returns>True if the user is in the admin group or False otherwise.</returns>
        public static bool IsUserInAdminGroup(string username)
        {
            username = "WinNT://" + username.Replace("\\", "/");

            using (var localAdmin = new System.DirectoryServices.DirectoryEntry("WinNT://./Administrators,group"))
            {
                // Only direct members are checked, so a user who is an administrator through a
                // nested group gets false. The match on Path is exact.
                foreach (var member in (System.Collections.IEnumerable)localAdmin.Invoke("Members"))
                {
                    using (var memberEntry = new System.DirectoryServices.DirectoryEntry(member))
                    {
                        if (memberEntry.Path == username)
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }
    }
}
