/*
 * Holds one environment name and value pair with the id of the next entry. A new instance starts
 * with a next id of 0 and a null name and value.
 */
namespace QuabeVex.COBOL.Garbelio
{
    public class EnvironmentInfo
    {
        public string Name => _name;

        public string Value => _value;

        public int Next => _nextid;

        #region "Protected and Private declarations"
        private int _nextid;
        private string _name;
        private string _value;
        #endregion

        public EnvironmentInfo()
        {
            _nextid = 0;
            _name = null;
            _value = null;
        }

    }
}
