namespace briteTec.Models
{
    /// <summary>
    /// Respuesta proveniente del servicio UpdateNames.
    /// </summary>
    public class UpdateNamesResponse
    {
        /// <summary>
        /// GUID de la sucursal.
        /// </summary>
        public string BranchKey { get; set; }

        /// <summary>
        /// Estado actualización del valor (bool).
        /// </summary>
        public bool Response { get; set; }

        /// <summary>
        /// The empty constructor below serves deserializers.
        /// </summary>
        public UpdateNamesResponse(string branchKey, bool response)
        {
            BranchKey = branchKey;
            Response = response;
        }

        public UpdateNamesResponse()
        {
        }
    }
}
