using System;
using System.Threading;

namespace QuabeVex.COBOL.Runtime.Common
{
    /// <summary>
    /// Thread-local data under a name (a named data slot), or an unnamed slot for no name.
    /// </summary>
    internal class NamedThreadDataAllocator : IRuntimeNamedThreadAllocator
    {
        private readonly LocalDataStoreSlot slot;

        internal NamedThreadDataAllocator(string name)
        {
            slot = name == null ? Thread.AllocateDataSlot() : Thread.GetNamedDataSlot(name);
        }

        public object GetData()
        {
            return Thread.GetData(slot);
        }

        public void SetData(object value)
        {
            Thread.SetData(slot, value);
        }
    }
}
