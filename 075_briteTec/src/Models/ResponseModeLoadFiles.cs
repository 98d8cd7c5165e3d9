/*
 * Wraps a single file-loading status flag, which starts false until it is set.
 */
namespace briteTec.Models
{
    public class ResponseModeLoadFiles
    {
        public bool Status { get; set; }

        public ResponseModeLoadFiles()
        {
            this.Status = false;
        }
    }
}
