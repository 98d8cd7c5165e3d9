using System;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime.Common;
using QuabeVex.COBOL.Tracing;

namespace QuabeVex.COBOL.Runtime
{
    /// <summary>
    /// A COBOL procedure installed by CBL_CTF_TRACER_NOTIFY: the tracer tells it of level and
    /// property changes. The procedure gets the tracer handle, the kind of change (0 level,
    /// 1 property) and the new level or the property's name and value.
    /// </summary>
    internal class CTFNotification : IChangeNotification
    {
        private const uint LevelChanged = 0;
        private const uint PropertyChanged = 1;

        private readonly uint tracerHandle;
        private readonly ProcedurePointer proc;

        internal CTFNotification(uint tracerHandle, ProcedurePointer proc)
        {
            this.tracerHandle = tracerHandle;
            this.proc = proc;
        }

        internal uint TracerHandle
        {
            get { return tracerHandle; }
        }

        public void LevelChange(TraceLevel level)
        {
            proc.call(0, new object[] { tracerHandle, LevelChanged, (uint)level });
        }

        public void PropertyChange(string changeName, object changeValue)
        {
            RunUnit runUnit = RunUnit.GetCurrentRunUnit();
            Reference name = new Reference(changeName.Length + 1);
            name.PutString(changeName, runUnit);
            string value = Convert.ToString(changeValue);
            Reference text = new Reference(value.Length + 1);
            text.PutString(value, runUnit);
            proc.call(0, new object[] { tracerHandle, PropertyChanged, name, text });
        }

        /// <summary>Two notifications are the same when they name one tracer and one procedure.</summary>
        public bool Equals(IChangeNotification callback)
        {
            CTFNotification other = callback as CTFNotification;
            return other != null && other.tracerHandle == tracerHandle && other.proc.Equals(proc);
        }
    }
}
