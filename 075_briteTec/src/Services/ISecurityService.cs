/*
 * Declares validating the user from parameters, which yields a SecurityModel.
 */
using briteTec.Models;

namespace briteTec.Services
{
    public interface ISecurityService
    {
        SecurityModel UserValidation(ParametersModel parameters, string resultFileName);
    }
}
