namespace com.hp.autopassn.core.vud
{
    /// <summary>
    ///  This interface allows the vud consumption data to be refreshed according to the policy defined in interface implementation class.
    ///  Vud consumption has to be refreshed so that the vud consumption is more close to real time.
    /// </summary>
    public interface VUDConsumptionRefresher
    {

        /// <summary>
        /// This method refreshes the vud consumption map.
        /// </summary>
        void refreshVUDConsumptionMap();
    }
}
