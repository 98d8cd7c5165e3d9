/*
 * Carries a set of user names together with a success flag and a message describing the outcome.
 */
using briteTec.Enums;
using briteTec.Models;
using briteTec.Services;
using briteTec.Utilities;

namespace briteTec.Processes
{
    public class ActiveUsersListResponse
    {
        public string[] userName { get; set; }
        public bool Success { get; set; }
        public string Message { get; set; }

    }

}
