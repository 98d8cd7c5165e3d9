/*
 * Command-line entry point that takes an Excel path as its first argument, builds the stacked-data
 * copy, converts that copy to CSV and moves the result to the input's path with a .csv extension,
 * so "libro.xlsx" ends as "libro.csv". It returns 1 when the argument is missing or the file does
 * not exist, 0 on success, and -1 after printing any exception.
 */
using System;
using System.IO;

namespace PDExcelFensatix
{
    class Program
    {
        static int Main(string[] args)
        {
            try
            {
                if (args.Length == 0)
                {
                    Console.WriteLine("Debe indicar el archivo Excel.");
                    return 1;
                }

                string archivoExcel = args[0];

                if(!File.Exists(archivoExcel))
                {
                    Console.WriteLine("No existe el archivo: " + archivoExcel);
                    return 1;
                }

                var archivoExcel1 = ExcelProcessor.CrearDatosExcel(archivoExcel);

                ExcelProcessor.ConvierteExcelArchivoCSV(archivoExcel1);

                var archivoCsvTemporal = Path.ChangeExtension(archivoExcel1, ".csv");
                string archivoRenombrado;

                if (archivoExcel.EndsWith(".xlsx", StringComparison.OrdinalIgnoreCase))
                {
                    archivoRenombrado = Path.ChangeExtension(archivoExcel, ".csv");
                }
                else
                {
                    archivoRenombrado = Path.ChangeExtension(archivoExcel, ".csv");
                }


                // This also deletes the intermediate workbook, which leaves only the input and its
                // CSV.
                ExcelProcessor.RenombrarArchivo(archivoCsvTemporal, archivoRenombrado);

                return 0;
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.ToString());
                return -1;
            }
            
            
        }
    }
}
