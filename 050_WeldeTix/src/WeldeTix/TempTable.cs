/*
 * Records a temporary table's name, commit action, rollback-drop flag and stamp; the constructor
 * stores each argument as given without checks, so null strings are kept.
 */
namespace WeldeTix
{
    class TempTable
    {
        internal string ttName;
        internal string commitAction;
        internal bool doNotDropOnRollback;
        internal long stamp;

        internal TempTable(string ttName, string commitAction, bool doNotDropOnRollback, long stamp)
        {
            this.ttName = ttName;
            this.commitAction = commitAction;
            this.doNotDropOnRollback = doNotDropOnRollback;
            this.stamp = stamp;
        }
    }
}
