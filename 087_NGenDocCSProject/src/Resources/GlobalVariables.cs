namespace NGenDocCS.Resources
{
    /// <summary>
    /// Valores globales del programa. La licencia de List &amp; Label se guarda cifrada; su texto
    /// cifrado no está en el proyecto y queda un marcador en su lugar.
    /// </summary>
    internal static class GlobalVariables
    {
        internal static string licencialistlabel = "LICENCIA_LISTLABEL_PLACEHOLDER";
    }
}
