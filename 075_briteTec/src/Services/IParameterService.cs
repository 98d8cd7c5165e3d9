using briteTec.Models;
using briteTec.Utilities;

namespace briteTec.Services
{
    public interface IParameterService
    {
        /// <summary>
        /// Read the arguments send by eFensatix
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        ParametersModel DecodeParameters(string[] args, string resultFileName);
    }
}
