using System;

namespace AdminTool
{
    /// <summary>
    /// Chooses the Admin Tool's interface from its arguments: any argument starts the console
    /// interface (args[0] being the mode switch and the commands following it), no argument the
    /// Windows Forms window.
    /// </summary>
    public class UIFactory
    {
        public IAdminInterface GetUserInterface(string[] args)
        {
            if (args.Length > 0)
            {
                CESWrapper.Once();
                string errorMessage = CESWrapper.initErr == 0 ? "" :
                    CESWrapper.GetErrorMsg(Properties.Resources.strInitFail, CESWrapper.initErr);
                return new DumbTerminalInterface(errorMessage);
            }
            return new WinformInterface("", "");
        }
    }

    /// <summary>
    /// Ends the start quietly: thrown when this start of the tool is not to go on, such as a
    /// product check that the user declined.
    /// </summary>
    public class DuplicateApplicationExpcetion : Exception
    {
        public DuplicateApplicationExpcetion(string message) : base(message)
        {
        }
    }
}
