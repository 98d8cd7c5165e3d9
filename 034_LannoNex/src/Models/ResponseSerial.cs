/*
 * Maps JSON records onto plain classes through Newtonsoft.Json: ResponseSerial holds one record
 * whose fields are all text, and ResponseNit wraps a status flag, a message and an array of
 * arregloserial entries pairing a serial with a nit and a name.
 */
using Newtonsoft.Json;

namespace LannoNex.Models
{    
    /// <summary>
    /// With opt-in serialization only members marked JsonProperty are read or written; every
    /// property here carries one, so a new property added without the attribute is silently
    /// skipped.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
	public class ResponseSerial
    {
        [JsonProperty(PropertyName = "_id")]
        public string _id { get; set; }

        [JsonProperty(PropertyName = "tipoOrigen")]
        public string tipoOrigen { get; set; }


        [JsonProperty(PropertyName = "comprobanteOrigen")]
        public string comprobanteOrigen { get; set; }

        [JsonProperty(PropertyName = "numeroOrigen")]
        public string numeroOrigen { get; set; }

        [JsonProperty(PropertyName = "tipoCruce")]
        public string tipoCruce { get; set; }

        [JsonProperty(PropertyName = "comprobanteCruce")]
        public string comprobanteCruce { get; set; }

        [JsonProperty(PropertyName = "numeroCruce")]
        public string numeroCruce { get; set; }

        [JsonProperty(PropertyName = "numeroVencimiento")]
        public string numeroVencimiento { get; set; }

        /// <summary>
        /// Dates and the balance below are kept as strings; nothing is parsed here, so callers must
        /// convert them.
        /// </summary>
        [JsonProperty(PropertyName = "fechaVencimiento")]
        public string fechaVencimiento { get; set; }

        [JsonProperty(PropertyName = "nit")]
        public string nit { get; set; }

        [JsonProperty(PropertyName = "sucursal")]
        public string sucursal { get; set; }

        [JsonProperty(PropertyName = "vendedor")]
        public string vendedor { get; set; }

        [JsonProperty(PropertyName = "saldoVencimiento")]
        public string saldoVencimiento { get; set; }

        [JsonProperty(PropertyName = "serial")]
        public string serial { get; set; }

        [JsonProperty(PropertyName = "localDate")]
        public string localDate { get; set; }
    }

    public class ResponseNit
    {
        [JsonProperty(PropertyName = "status")]
        public bool status { get; set; }

        [JsonProperty(PropertyName = "msg")]
        public string msg { get; set; }

        /// <summary>
        /// Stays null when the JSON has no serial key, so check it before iterating.
        /// </summary>
        [JsonProperty(PropertyName = "serial")]
        public arregloserial[] serial { get; set; }
    }

    public class arregloserial
    {

        [JsonProperty(PropertyName = "Serial")]
        public string Serial { get; set; }

        [JsonProperty(PropertyName = "Nit")]
        public string Nit { get; set; }

        [JsonProperty(PropertyName = "Name")]
        public string Name { get; set; }
    }

}
