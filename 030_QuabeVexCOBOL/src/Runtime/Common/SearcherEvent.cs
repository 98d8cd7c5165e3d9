namespace QuabeVex.COBOL.Runtime.Common
{
    // Tracer events posted to the searcher tracer.
    internal enum SearcherEvent
    {
        // ORDER IS IMPORTANT: 
        //      Additionally to the Searcher Tracer
        //      events, this list is used as index
        //      when constructing arrays
        //      of configuration options.
        LD_TAB_ENTRY_GET,       
        /// <summary>
        /// Each member's value is its position, so inserting anywhere above XMAP shifts every later
        /// index, including the SEE-specific members below.
        /// </summary>
        LDTAB,                  
        DDMAP,                  
        DISK,                  
        DYNLNK_LOADED,          
        DYNLNK_PATH_LOAD,       
        ENTMAP_PRE_DISK,        
        ENTMAP_POST_DISK,       
        JIT,                    
        REDIR,                  
        FINAL_SEARCH,           
        XMAP,     
       
        //SEE specific events
        ProgramFinder,  
        GlobalProgramFinder,   
        LoadSpecificAssembly,   
        GlobalAssembliesSearcher,  
		LoadAndSearchAssembly
    };
}
