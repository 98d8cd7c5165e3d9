using System;

namespace com.hp.autopassn.core.pdf
{
    /// <summary>
    /// ProductDefinitionListener is a client of ProductDefinitionStore to receive notification,
    /// when a new product defintion is added to the store.
    /// </summary>
    public interface ProductDefinitionListener
    {
        /// <summary>
        /// Called after a definition is added. The mode, path and crypto type describe how the
        /// definition was loaded, so a listener can reload it the same way.
        /// </summary>
        void productDefinitionAdded(ProductDefinitionStore argStore, ProductDefinition argProductDefinition, 
            String argMode, String argProductDefinitionPath, String argProductDefinitionCryptoType);
    }
}
