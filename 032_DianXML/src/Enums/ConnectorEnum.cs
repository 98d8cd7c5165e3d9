/*
 * Holds the enums shared across the program: argument positions, the message kinds that
 * Utils.ShowMsg filters, and the codes passed to Environment.Exit.
 */
namespace DianXML.Enums
{
    class ConnectorEnum
    {
        /// <summary>
        /// Ordinals serve as indexes into the semicolon-split arguments, e.g. MesProceso is 2 and
        /// Emp is 6.
        /// </summary>
        public enum ParameterEnum { Function, TipoMedio, MesProceso, DiaProceso, AnoProceso, Raiza, Emp, numToProcess }
        public enum MessageType { ReadyToUse, Message, Confirmation, Error, File, Warning, Debug, Mandatory, Help, }
        /// <summary>
        /// GetHashCode on these yields the ordinal, so OK exits with 0 and LoadDocumentException
        /// with 7.
        /// </summary>
        public enum ExitCodeEnum { OK, UnknownParam, MissingParam, ConnectorError, BadEventType, PluginError, GetPlaneNameError, LoadDocumentException };
        public enum TipoEvento { FacturaDeVentaConImpuestos, FacturasDeVentaMostrador,NotaDeVenta, OrdenDeCompra, FacturaDeCompra, NotaCredito, NotaDebito, CotizacionVenta };
    }
}
