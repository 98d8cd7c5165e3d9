/*
 * Names the enterprise server match kinds; EnumMember gives each the lowercase string a
 * DataContract serializer writes and reads for it.
 */
using System.Runtime.Serialization;

namespace QuabeVex.Debugger.Shared.Adapter
{
    /// <summary>
    /// The enterprise server match type.
    /// </summary>
    public enum ESMatchType
    {
        [EnumMember(Value = "cics")]
        Cics,
        [EnumMember(Value = "ims")]
        Ims,
        [EnumMember(Value = "jcl")]
        Jcl,
        [EnumMember(Value = "web")]
        Web,
        [EnumMember(Value = "any")]
        Any,
    }
}
