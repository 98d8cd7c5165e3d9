using System.IO;

namespace QualeTra.Processes
{
    public class General
    {

        /// <summary>
        /// Método para obtener la última línea del archivo
        /// </summary>
        /// <param name="documentData">Ruta del archivo</param>
        /// <returns></returns>
        public static string GetSetTestIdContent(string documentData)
        {
            string contenido = "";
            if (File.Exists(documentData))
            {
                StreamReader file = new StreamReader(documentData);
                while (!file.EndOfStream)
                    contenido = file.ReadLine();
                file.Close();
            }
            return contenido;
        }
    }
}
