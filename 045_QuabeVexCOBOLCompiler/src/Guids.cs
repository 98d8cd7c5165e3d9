/*
 * Holds string constants that Guid attributes use as COM identities. There are class IDs for the
 * resource and type-info helpers in CLR 2 and CLR 4 forms, interface IDs for IResourceHelper,
 * ITypeInfoHelper and IManifestHelper, and ProgID names. Changing a value changes the identity
 * that COM clients bind to.
 */
namespace QuabeVex.COBOL.Compiler
{
    // These guids are used on our COM registration, to COM publish the
    // types which implement our interfaces.
    internal class Guids
    {
        public const string CLSID_TYPEINFOHELPER_CLR4 = "7FB841D9-8D20-4F68-9E0C-7F7FC9566565";
        public const string IID_ITYPEINFOHELPER = "E180455C-DEA7-4B4A-AA40-C1438FACD6CD";
        public const string PROGID_TYPEINFOHELPER = "QuabeVex.COBOL.TypeInfoHelper4.0";
        public const string PROGID_TYPEINFOHELPER20 = "QuabeVex.COBOL.TypeInfoHelper2.0";
        /// <summary>
        /// Each CLR 2 class ID differs from its CLR 4 partner only in the last digit of its first
        /// group, for example 7FB841D8 versus 7FB841D9, so the two stay distinct.
        /// </summary>
        public const string CLSID_TYPEINFOHELPER_CLR2 = "7FB841D8-8D20-4F68-9E0C-7F7FC9566565";
        public const string CLSID_RESHELPER_CLR2 = "E8887D30-16F8-4E37-AF6E-422EBD401C7A";
        public const string CLSID_RESHELPER_CLR4 = "E8887D31-16F8-4E37-AF6E-422EBD401C7A";
        public const string IID_RESHELPER = "2B772968-3E83-46A7-BEB0-B41DA8302E8E";
        public const string PROGID_RESHELPER40 = "QuabeVex.COBOL.ResourceHelper4.0";
        public const string PROGID_RESHELPER20 = "QuabeVex.COBOL.ResourceHelper2.0";
        public const string IID_MANIFESTHELPER = "6DA2EE4D-CEE6-48F8-9573-EAC96D717710";
    }
}
