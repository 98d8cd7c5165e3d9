using System;
using System.Collections.Generic;
using com.hp.autopassn.core.license;
using com.hp.autopassn.core.pdf.helper;

namespace com.hp.autopassn.core.license.server
{
    /// <summary>
    /// ExplicitImplicitStore stores the explicit-implicit feature mapping, add, removes the mapping and retrieves
    /// the mapping.
    /// </summary>
    public interface ExplicitImplicitStore
    {

        /// <summary>
        /// Initializes the ExplicitImplicitStore. If client prefer using lock, should be called before using the store,
        /// else can call, which locks the autopass group. Lock can be acquired to delete the file.
        /// </summary>
        /// <param name="argAutopassGroup"></param>
        void init(String argAutopassGroup);

        /// <summary>
        /// Remove a mapping between explicit-implicit feature
        /// </summary>
        /// <param name="argExplicitFeature"></param>
        /// <param name="argImplicitFeature"></param>
        void removeMapping(Feature argExplicitFeature, Feature argImplicitFeature, String argProductContext);

        /// <summary>
        /// checks if there are mapping exists between the explicit, implicit features.
        /// </summary>
        /// <param name="argExplicitFeature"></param>
        /// <param name="argImplicitFeature"></param>
        bool checkIfMappingExists(Feature argExplicitFeature, Feature argImplicitFeature);

        /// <summary>
        /// removes the explicit feature and its mappings.
        /// </summary>
        /// <param name="argExplicitFeature"></param>
        void removeExplicitFeature(Feature argExplicitFeature);

        /// <summary>
        /// Remove the explicit feature and its mappings by taking product context as parameter
        /// </summary>
        ///<param name="argLicense"></param>
        void removeExplicitFeature(License argLicense);

        /// <summary>
        /// gets the implicit features of explicit feature.
        /// </summary>
        /// <param name="argExplicitFeature"></param>
        /// <returns></returns>
        HashSet<Feature> getExplicitImplicitMappingSet(Feature argExplicitFeature);

        /// <summary>
        /// Get all explicit features mapped with the implicit feature
        /// </summary>
        /// <param name="argImplicitFeature"></param>
        /// <param name="argProductContext"></param>
        /// <returns></returns>
        List<Feature> getAllExplicitFeatures(Feature argImplicitFeature, string argProductContext,Lock argLock);

        /// <summary>
        /// get all the mappings.
        /// </summary>
        /// <returns></returns>
        Dictionary<Feature, HashSet<Feature>> getAllMapppings();
    }
}
