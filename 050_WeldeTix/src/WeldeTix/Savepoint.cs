/*
 * Carries a savepoint's stamp, name and uniqueness flag, each stored unchanged by the constructor.
 */
namespace WeldeTix
{
    class Savepoint
    {
        internal long stamp;
        internal string spName;
        internal bool isUnique;

        internal Savepoint(long stamp, string spName, bool isUnique)
        {
            this.stamp = stamp;
            this.spName = spName;
            this.isUnique = isUnique;
        }
    }
}
