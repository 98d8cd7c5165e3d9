/*
 * Declares a command entry taking argument strings and a numbered-message callback.
 */
using System;

namespace AdminTool
{
    public interface IAdminInterface
    {
        void Execute(string[] args);
    }

    public interface IPCMessageListener
    {
        void receiveMessage(int number, String info);
    }
}
