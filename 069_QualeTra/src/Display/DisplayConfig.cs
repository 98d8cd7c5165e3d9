namespace QualeTra.Display
{
    public class DisplayConfig
    {
        /// <summary> // Cadena de inicialización->  // 9600,N,8,1
        /// Cadena de inicialización para el puerto
        /// </summary>
        public string Inicializa { get; set; }

        /// <summary> // Caracter Limpia Display ->   // 12
        /// Caracter que limpia el Display
        /// </summary>
        public int CaracterLimpia { get; set; }

        /// <summary> // Puerto USB ->              // 1
        /// Puerto USB
        /// </summary>
        public string Puerto { get; set; }

        /// <summary> // Cantidad de líneas ->       // 2
        /// Cantidad de líneas del Display
        /// </summary>
        public int CantidadLineas { get; set; }

        /// <summary> // Longitud                  // 20
        /// Longitud de la línea
        /// </summary>
        public int Longitud    { get; set; }

        public static DisplayConfig Default() => new DisplayConfig
        {
            Inicializa    = "9600,N,8,1",
            CaracterLimpia = 12,
            Puerto        = "1",
            CantidadLineas = 1,
            Longitud      = 20
        };
    }
}
