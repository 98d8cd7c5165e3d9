/*
 * Writes error, warning and info messages to the console, each in a foreground colour that is set
 * just before the write and reset right after. The three colours live in instance fields behind
 * public properties, so a caller can change them between messages, and BlackWhite sets all three
 * to white. Every message first goes through String.Format with the given args, so literal braces
 * in a message must be doubled.
 */
using System;

namespace QuabeVex.COBOL.Runtime.Utility
{
    public class ConsoleMessages : IMessages
    {
        /// <summary>
        /// Starting colours; each write method reads its field at call time, so a change through
        /// the matching property takes effect on the next message.
        /// </summary>
        private ConsoleColor errorColour =   ConsoleColor.Red;
        private ConsoleColor warningColour = ConsoleColor.DarkRed;
        private ConsoleColor infoColour =    ConsoleColor.Green;

        public ConsoleColor ErrorColour { get => errorColour;   set => errorColour =   value; }
        public ConsoleColor WarningColour { get => warningColour; set => warningColour = value; }
        public ConsoleColor InfoColour { get => infoColour;    set => infoColour =    value; }

        /// <summary>
        /// The write methods are explicit IMessages implementations and can only be called through
        /// an IMessages reference. For errors, the formatted text is split on '\n' and each piece
        /// is printed on its own line, with every piece after the first prefixed by one space, so
        /// "a\nb" prints "a" and then " b".
        /// </summary>
        void IMessages.WriteErrorMessage(string message, params Object[] args)
        {

            Console.ForegroundColor = errorColour;

            // Assume message can be a format string
            string errorString = String.Format(message, args);

            // If there are any newline characters, we replace with space to keep the message on one line
            // and also give the appropriate indentation.

            if (errorString.Contains("\n"))
            { 
                int i = 0;
                foreach (String s in errorString.Split('\n'))
                {
                    if (i++ != 0)
                        Console.Write(' ');

                    Console.WriteLine(s);
                }
            }
            else
                Console.WriteLine(errorString);

            // Resetting restores the console's default colours, so later output does not stay in
            // the error colour.
            Console.ResetColor();

        }
        void IMessages.WriteWarningMessage(string message, params Object[] args)
        {
            Console.ForegroundColor = warningColour;
            Console.WriteLine(String.Format(message, args));
            Console.ResetColor();
        }
        void IMessages.WriteInfoMessage(string message, params Object[] args)
        {
            Console.ForegroundColor = infoColour;
            Console.WriteLine(String.Format(message, args));
            Console.ResetColor();
        }

        public void BlackWhite()
        {
            ErrorColour = ConsoleColor.White;
            InfoColour = ConsoleColor.White;
            WarningColour = ConsoleColor.White;
        }


    }
}
