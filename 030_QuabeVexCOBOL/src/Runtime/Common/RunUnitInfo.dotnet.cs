/*
 * Copies a run unit's id, user name and GUID text into public fields when constructed; later
 * changes to the run unit do not reach it.
 */
namespace QuabeVex.COBOL.Runtime.Common
{
    using QuabeVex.COBOL.Program;

    public class RunUnitInfo
    {
        public long runUnitId;
        public string sessionName;
        public string guid;

        public RunUnitInfo(RunUnit runUnit)
        {
            this.runUnitId = runUnit.ruID;
            this.sessionName = runUnit.UserName;
            this.guid = runUnit.GUID.ToString();
        }
    }
}
