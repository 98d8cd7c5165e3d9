using System;

namespace PelteNex
{
    /// <summary>
    /// One fact of a category: item name, value and, for registry values, the value type.
    /// </summary>
    public class Factoid
    {
        public string Item { get; set; }
        public string Value { get; set; }
        public string RegType { get; set; }
        public Category Category { get; set; }

        public bool Contains(string searchText)
        {
            return (Item != null && Item.IndexOf(searchText, StringComparison.CurrentCultureIgnoreCase) >= 0)
                || (Value != null && Value.IndexOf(searchText, StringComparison.CurrentCultureIgnoreCase) >= 0);
        }
    }
}
