/*
 * Defines the event objects a parse reports. There is a common abstract base with no state, empty
 * start and stop markers, and an error event that carries a text location, an error number, a
 * message and a file name. The error event can only be built inside this assembly. Its VSFormat
 * property joins those four values into one line of text.
 */
using System.Globalization;
using System.Text;
using QuabeVex.COBOL.CodeDom.Compiler;

namespace QuabeVex.COBOL.CodeDom
{
    public abstract class COBOLParseEvent
    {
        protected COBOLParseEvent()
        {
        }
    }

    public class COBOLParseStart : COBOLParseEvent
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public COBOLParseStart()
            : base()
        {
        }
    }

    public class COBOLParseStop : COBOLParseEvent
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public COBOLParseStop()
            : base()
        {
        }
    }


    public class COBOLParseErrorEvent : COBOLParseEvent
    {
        internal COBOLParseErrorEvent(TextLoc loc, int error, string message, string file)
            : base()
        {
            _loc = loc;
            _error = error;
            _message = message;
            _file = file;
        }

        /// <summary>
        /// Builds the text from the file name, then the location as TextLoc formats it, then " :
        /// error ", the number in invariant culture, " : " and the message. A null file name or
        /// message adds nothing for that part.
        /// </summary>
        public string VSFormat
        {
            get
            {
                StringBuilder sb = new StringBuilder(_file);
                sb.Append(_loc.ToString());
                sb.Append(" : error ");
                sb.Append(_error.ToString(CultureInfo.InvariantCulture));
                sb.Append(" : ");
                sb.Append(_message);

                return (sb.ToString());
            }
        }


        public string Message
        {
            get
            {

                return (_message);
            }
        }

        public int Line
        {
            get
            {

                return (_loc.Line);
            }
        }

        public int Column
        {
            get
            {
                return (_loc.Column);
            }
        }

        public int Error
        {
            get
            {
                return (_error);
            }
        }

        #region Privates

        private QuabeVex.COBOL.CodeDom.Compiler.TextLoc _loc;
        private int _error;
        private string _message;
        private string _file;

        #endregion Privates
    }
}
