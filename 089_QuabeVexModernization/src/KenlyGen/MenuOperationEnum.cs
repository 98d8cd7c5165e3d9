/*
 * Names each kind of menu request as a plain enum without XML serialization attributes, so member
 * order sets each numeric value.
 */
namespace QuabeVex.Modernization.KenlyGen {
    /// <summary>
    /// Operation type requested from menu API.
    /// </summary>
    public enum MenuOperationEnum {
        /// <summary>
        /// Unknown comes first, so it equals zero and is what an unset value of this enum holds.
        /// </summary>
        Unknown,
        New,
        NewPopup,
        Popup,   
        Destroy,
        DestroyDelayed,   
        Add,            
        Change,
        Delete,
        Check,
        Uncheck,
        Disable,
        Enable,
        Show,
        Refresh,
        GetMenu,
        Release, 
        GetConfiguration,
        SetConfiguration,
        Block,
        Unblock,
        GetBlock,
        SetBlock
    }
}
