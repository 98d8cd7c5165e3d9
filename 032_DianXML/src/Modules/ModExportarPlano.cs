/*
 * Holds the export step that Program.Main calls after clearing the DMUISCA folder. It trims the
 * month, year, root and company values carried in the response, reports them as debug messages,
 * and returns the same response marked successful.
 */
using System;
using System.IO;
using DianXML.Models;
using DianXML.Enums;
using DianXML.Utilities;

namespace DianXML.Modules
{
    class ModExportarPlano
    {
        public static AppResponse1 ExportarPlanoXml(AppResponse1 response, StreamWriter oWriter2)
        {
            string queryReports = "";
            // Adds a timestamped line to the shared trace writer only when saveTraceInFile is
            // true.
            if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile")) Utils.WriteFileTrace(oWriter2, string.Format("{0} => title:{1} -- msg:{2} #1.1 {3}", DateTime.Now.ToString("HH:mm:ss"), VarGlobal.appName, "Se ejecuta ", queryReports));

            // Trim needs non-null fields; Program.Main fills all four before calling.
            string mes = response.MesProceso.Trim();
            string ano = response.AnoProceso.Trim();
            string raiz = response.Raiza.Trim();
            string emp = response.Emp.Trim();
            Utils.ShowMsg("PROGRAM-17" + "mes:" + response.MesProceso + "año:" + response.AnoProceso + "Raiz:" + response.Raiza + "Emp:" + response.Emp, ConnectorEnum.MessageType.Debug, "");
            Utils.ShowMsg("PROGRAM-18" + mes + ano + raiz + emp , ConnectorEnum.MessageType.Debug, "");
            // Program.Main checks Success, so returning true keeps it away from HandleError.
            response.Success = true;
            return response;
        }
        
      
    }
}
