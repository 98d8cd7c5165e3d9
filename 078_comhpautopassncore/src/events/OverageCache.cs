namespace com.hp.autopassn.core.events
{
    /// <summary>
    /// This class refers to the OverageCache structure with Feature and Capacity as its variables.
    /// </summary> 
    public class OverageCache
    {
      

           /// <summary>
           /// Pairs a feature with the capacity recorded for it in the overage cache.
           /// </summary>
           private Feature m_feature;
           /// <summary>
           /// A plain int, while the event classes carry capacities as long.
           /// </summary>
           private int m_capacity;
          

           /// <summary>
        /// Creates an instance of OverageCache
        /// </summary>
        /// <param name="argFeature">The Feature</param>
        /// <param name="argCapacity">The Capacity</param>
        
           public OverageCache(Feature argFeature, int argCapacity)
           {
               // Equals and GetHashCode are not overridden, so HashSet lookups on this type
               // compare references.
               this.m_feature = argFeature;
               this.m_capacity = argCapacity;
               
           }

           /// <summary>
           /// returns feature
           /// </summary>
           /// <returns></returns>
           public Feature getFeature()
           {
               return m_feature;
           }

           /// <summary>
           /// sets feature
           /// </summary>
           /// <param name="argFeature"></param>
           public void setFeature(Feature argFeature)
           {
               // Replacing the feature while the entry is in the factory's set changes what
               // getOverageCache matches for that entry.
               m_feature = argFeature;
           }

           /// <summary>
           /// returns capacity
           /// </summary>
           /// <returns></returns>
           public int getCapacity()
           {
               return m_capacity;
           }

           /// <summary>
           /// sets capacity
           /// </summary>
           /// <param name="argCapacity"></param>
           public void setCapacity(int argCapacity)
           {
               m_capacity = argCapacity;
           }
    }
}
