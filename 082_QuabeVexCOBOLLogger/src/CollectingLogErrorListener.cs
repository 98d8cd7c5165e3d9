using System.Collections.Generic;
using QuabeVex.COBOL.Info;

namespace QuabeVex.COBOL.Logger
{
    /*
    * This class collects the messages of the log errors it receives.
    */
    [Charset("ASCII")]
    [Settings(16384, 4100, 0)]
    public class CollectingLogErrorListener : ILogErrorListener
    {
          /// <summary>
          /// Not synchronized; concurrent OnLogError calls from several threads need outside
          /// locking.
          /// </summary>
          private System.Collections.Generic.IList<string> _messagesLogged;

          public CollectingLogErrorListener()
          {
              _messagesLogged = new System.Collections.Generic.List<string>();
          }

          /// <summary>
          /// Records the message of the log error.
          /// </summary>
          /// <param name="args">The log error event arguments.</param>
          public virtual void OnLogError(LogErrorEventArgs args)
          {
              // Messages are kept in arrival order, duplicates included, and the list only grows.
              _messagesLogged.Add(args.LogMessage);
          }

          public virtual System.Collections.Generic.IList<string> MessagesLogged
          {
              // Returns the live list, so callers see later additions and can clear or change it.
              get { return _messagesLogged; }
          }
    }
}
