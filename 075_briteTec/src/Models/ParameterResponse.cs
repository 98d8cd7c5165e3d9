/*
 * Outcome flag and message of a parameter check, plus whether the entry is a test.
 */
namespace briteTec.Models
{
    public class ParameterResponse
    {
        public bool sucess { get; set; }
        public string sMessage { get; set; }
        public bool isTestEntry { get; set; }
    }
}
