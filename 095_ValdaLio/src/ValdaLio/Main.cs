/*
 * Declares an empty class Main with only a parameterless constructor.
 */
using MITADOR.OTHERS;
using WELTETEC.SESSION;
using WELTETEC.DALVIVIO;

namespace ValdaLio
{
    class Main
    {
        public Main()
        {
        }
    }
}
