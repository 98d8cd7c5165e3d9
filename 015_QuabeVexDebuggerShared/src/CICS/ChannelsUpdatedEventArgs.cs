/*
 * Event arguments carrying a channel sequence, stored as given and settable only by the
 * constructor.
 */
using System;
using System.Collections.Generic;

namespace QuabeVex.Debugger.Shared.CICS
{
    public class ChannelsUpdatedEventArgs : EventArgs
    {
        public IEnumerable<ICicsChannel> Channels { get; private set; }
        public ChannelsUpdatedEventArgs(IEnumerable<ICicsChannel> channels)
        {
            Channels = channels;
        }
    }
}
