using System;
using System.Linq;
using System.Xml.Serialization;

namespace QuabeVex.COBOL.CES.Interfaces
{
    /// <summary>
    /// Specifies the list of locking criteria that the user wants to lock the license on.
    /// None - No key specifying the machine ID will be generated.
    /// Hostname 
    /// IPAddress - Cannot be used across work from home. To be used in a fixed environment with fixed IP addresses.
    /// DiskID (HDD id)
    /// EthernetAddress (MAC address)  
    /// Default - To use the DiskID and Hostname.
    /// All - This is a string that uniquely identifies the computer using a combination of DiskID, IPAddress, Hostname, and EthernetAddress. This is a high-security locking that only responds to an absolute change in any one parameter. E.g. Verifying lock for All is like verifying the locks for DiskID, IPAddress, Hostname, EthernetAddress together.
    /// </summary>
    [Flags]
    public enum LockSelector
    {
        /// <summary>
        /// These are bit flags meant to be combined with OR. Bit 0x1 is not assigned.
        /// </summary>
        None = 0x0,
        [XmlEnum("IPAddress")]IPAddress = 0x2,
        [XmlEnum("DiskID")]DiskID = 0x4,
        [XmlEnum("Hostname")]Hostname = 0x8,
        [XmlEnum("EthernetAddress")]EthernetAddress = 0x10,
        /// <summary>
        /// 0x4 | 0x8 = 0xC. Testing for Default needs both bits set, not either one.
        /// </summary>
        [XmlEnum("Default")]Default = DiskID | Hostname,
        /// <summary>
        /// 0x2 | 0x4 | 0x8 | 0x10 = 0x1E. Unlike the members above, it has no XmlEnum attribute.
        /// </summary>
        All = IPAddress | DiskID | Hostname | EthernetAddress
    }
}
