/*
 * Two plain result shapes that the send and history routines return: ParameterResponseH repeats
 * ParameterResponse field for field, each name carrying an H suffix. App is an empty class.
 */
using Newtonsoft.Json;

namespace EnvioMail.Models
{
    class App
    {
    }
    
    #region Server response/request models
 
    public class ParameterResponse
    {
         
        public bool bSucess { get; set; }
        public string sMessage { get; set; }
        public int iStatusCode { get; set; }
        public string sMessageTech { get; set; }
    }
    public class ParameterResponseH
    {
        public bool bSucessH { get; set; }
        public string sMessageH { get; set; }
        public int iStatusCodeH { get; set; }
        public string sMessageTechH { get; set; }
         
    }


    #endregion
  

 
}
