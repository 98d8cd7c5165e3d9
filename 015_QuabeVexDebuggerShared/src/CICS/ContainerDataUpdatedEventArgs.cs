/*
 * Event arguments that carry a single container, set once by the constructor and not settable from
 * outside.
 */
using System;

namespace QuabeVex.Debugger.Shared.CICS
{
    public class ContainerDataUpdatedEventArgs : EventArgs
    {
        public ICicsContainer Container { get; private set; }

        public ContainerDataUpdatedEventArgs(ICicsContainer container)
        {
            Container = container;
        }
    }
}
