using System;

namespace EnvioMail.Enums
{
    /// <summary>
    /// Enum's for the token service requests
    /// </summary>
    public class CtsEnums
    {
        /// <summary>
        /// Operation type sent to the token service (Connector sets 1 for GetGroupId, 2 for
        /// GetExternalSendId and 3 for GetBlackList)
        /// </summary>
        public enum TipoOperacion
        {
            CrearCuenta = 1,
            ActualizarCuenta = 2
        };
    }
}
