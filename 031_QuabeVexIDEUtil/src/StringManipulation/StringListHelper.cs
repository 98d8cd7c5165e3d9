namespace QuabeVex.IDE.Util.StringManipulation
{
    public class StringListHelper
    {
        private string StringItemDelimiter { get; set; }

        public StringListHelper(string stringItemDelimiter)
        {
            StringItemDelimiter = stringItemDelimiter;
        }

        public string AddStringItemToList(string stringItemList, string stringItemToAdd)
        {
            Guard.ArgumentNotNull(stringItemList, "stringItemList");
            Guard.ArgumentNotNull(stringItemToAdd, "stringItemToAdd");

            // An empty list gets a leading delimiter, so "" plus "a" gives ";a" with a ";"
            // delimiter.
            if (!stringItemList.EndsWith(StringItemDelimiter))
            {
                stringItemList += StringItemDelimiter;
            }

            stringItemList += stringItemToAdd;

            return stringItemList;
        }

        public string RemoveStringItemFromList(string stringItemList, string stringItemToRemove)
        {
            Guard.ArgumentNotNull(stringItemList, "stringItemList");
            Guard.ArgumentNotNull(stringItemToRemove, "stringItemToRemove");

            // Finds the first whole item that matches, ignoring case, e.g. "ab" is not
            // found inside "xab;c".
            int i = stringItemList.IndexOf(stringItemToRemove, System.StringComparison.InvariantCultureIgnoreCase);
            while (i != -1 && !IsWholeItem(stringItemList, i, stringItemToRemove.Length))
            {
                i = stringItemList.IndexOf(stringItemToRemove, i + 1, System.StringComparison.InvariantCultureIgnoreCase);
            }

            if (i != -1)
            {
                // If the stringItemToRemove is not at the end of the list, then we want to add
                // 1 to the length of the stringItemToRemove so that the StringItemDelimiter is also removed
                int j = i + stringItemToRemove.Length + 1;

                // However if stringItemToRemove is at the end of the list then it could overrun the end of the string
                // so we want to decrease the length of the substring by 1 to account for the trailing semicolon
                if (j >= stringItemList.Length)
                {
                    // An item at the end loses the delimiters before it, so "a;b" minus "b" gives
                    // "a", and "a;b;" minus "b" also gives "a".
                    stringItemList = stringItemList.Substring(0, i).TrimEnd(StringItemDelimiter.ToCharArray());
                }
                else
                {
                    // Skips exactly one char after the item, so "a;b;c" minus "b" gives "a;c". A
                    // longer delimiter leaves its remaining chars behind.
                    stringItemList = stringItemList.Substring(0, i) + stringItemList.Substring(j);
                }
            }

            return stringItemList;
        }

        private bool IsWholeItem(string stringItemList, int index, int length)
        {
            bool startsItem = index == 0 || stringItemList.Substring(0, index).EndsWith(StringItemDelimiter, System.StringComparison.Ordinal);
            bool endsItem = index + length == stringItemList.Length || stringItemList.Substring(index + length).StartsWith(StringItemDelimiter, System.StringComparison.Ordinal);
            return startsItem && endsItem;
        }
    }
}
