/*
 * Holds one mail attachment as a content type, a file name and the file body as Base64 text; the
 * three-argument constructor copies its arguments in order, with FileName going into Filename.
 */
#region Using
#endregion

namespace EnvioMail.Processes
{
    public class Attachment
    {
        /// <summary>
        /// ContentType
        /// </summary>
        public string ContentType { get; set; }
        /// <summary>
        /// Filename
        /// </summary>
        public string Filename { get; set; }
        /// <summary>
        /// Base64Content
        /// </summary>
        public string Base64Content { get; set; }

        public Attachment() { }
        public Attachment(string ContentType, string FileName, string Base64Content)
        {
            this.ContentType = ContentType;
            this.Filename = FileName;
            this.Base64Content = Base64Content;
        }
    }
}
