/*
 * Public configuration section identifiers, numbered zero to six in declaration order.
 */
namespace QuabeVex.COBOL.Runtime
{
    public enum ConfigSectionId
    {
        AZURE_FILELIST,
        RUNTIME_SWITCHES,
        SERIAL_PORTS,
        RUNTIME_TUNABLES,
        ENTRYPOINT_MAPPER,
        INTEROP_PRELOAD,
        RUNTIME_ENVIRONMENT
    }
}
