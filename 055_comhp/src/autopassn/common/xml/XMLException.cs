/*
 * Two exception types that carry only a message, passed unchanged to Exception; they differ from
 * each other only by type.
 */
using System;
using System.Windows.Forms;


namespace com.hp.autopassn.common.xml
{
    public class ManagerNotRecognizedException : Exception
    {
        public ManagerNotRecognizedException(String Message) :
            base(Message)
        {
        }
    }

    public class ManagerNotSupportedException : Exception
    {
        public ManagerNotSupportedException(String Message) :
            base(Message)
        {
        }
    }

}
