using System;
using System.Reflection;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using Xunit;

namespace Loadrts.Tests
{
    /// <summary>The ESQL-generated start of a program: CALL "LOADRTS" (entry b) once per run unit.</summary>
    [Callable]
    [Settings(16387, 3076, 0)]
    [Charset("ASCII")]
    public class SQLSTART : IObjectControl
    {
        private ObjectControl _MF_control;
        public virtual ObjectControl _MF_CONTROL { get { return _MF_control; } set { _MF_control = value; } }
        internal static Type LoadrtsType;
        internal static object Loaded;

        [Callable]
        public int SQLSTART_()
        {
            RunUnitThread thread = default(RunUnitThread);
            try
            {
                thread = Control.ProgramEnter(this);
                Loaded = Control.Load(LoadrtsType.TypeHandle, this);
                return Convert.ToInt32(LoadrtsType.GetMethod("b").Invoke(Loaded, new object[] { 0L }));
            }
            finally
            {
                Control.ProgramExit(thread);
            }
        }

        public void _MF_CANCEL() { }
    }

    public class LoadrtsTests
    {
        private static long SessionField(object loadrts)
        {
            foreach (FieldInfo f in loadrts.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
                if (f.Name.StartsWith("SessId_")) return (long)f.GetValue(loadrts);
            throw new MissingFieldException("SessId");
        }

        /// <summary>
        /// LOADRTS registers its exit procedure ILGRTS-HOOK; the hook does not run before STOP RUN and
        /// runs at STOP RUN (it reads the session id and calls the native CleanUpSessData).
        /// </summary>
        [Theory]
        [InlineData(typeof(LOADRTS))]
        [InlineData(typeof(QuabeVex.COBOL.Sql.VLoadrts.LOADRTS))]
        public void RegistersTheExitHookThatRunsAtStopRun(Type loadrts)
        {
            SQLSTART.LoadrtsType = loadrts;
            using (var unit = new QuabeVex.COBOL.RuntimeServices.RunUnit())
            {
                using (unit.Enter())
                {
                    Assert.Equal(0, unit.Call(typeof(SQLSTART).Assembly.Location + "!SQLSTART_"));
                }
                Assert.Equal(0, SessionField(SQLSTART.Loaded));
                unit.StopRun();
            }
            Assert.NotEqual(0, SessionField(SQLSTART.Loaded));
        }
    }
}
