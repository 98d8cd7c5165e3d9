/*
 * Describes XML naming options as settable properties. The DefaultValue attributes only record
 * empty strings and false as defaults; they do not assign those values to implementers.
 */
using System.ComponentModel;

namespace com.hp.autopassn.common.axa
{
    public interface TagName
    {
        [DefaultValue("")]
        string value { get; set; }

        [DefaultValue(false)]
        bool omit { get; set; }

        [DefaultValue("")]
        string nameSpace { get; set; }

        [DefaultValue("")]
        string innerValue { get; set; }

        [DefaultValue(false)]
        bool isAttribute { get; set; }
    }
}
