namespace com.hp.autopassn.core.vuh
{
    /// <summary>
    ///  This interface allows the vuh consumption data to be refreshed according to the policy defined in interface implementation class.
    ///  Vuh consumption has to be refreshed so that the vuh consumption is more close to real time.
    /// </summary>
    public interface IVUHConsumptionRefresher
    {

        /// <summary>
        /// This method refreshes the vuh consumption map.
        /// </summary>
        void refreshVUHConsumptionMap();
    }
}
