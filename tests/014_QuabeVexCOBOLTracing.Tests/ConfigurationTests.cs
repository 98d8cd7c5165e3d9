using QuabeVex.COBOL.Tracing;
using Xunit;

namespace QuabeVex.COBOL.Tracing.Tests
{
    public class ConfigurationTests
    {
        [Theory]
        [InlineData("mftrace.level.k04.a = warn", "K04.A", TraceLevel.Warn)]
        [InlineData("MFTRACE.LEVEL.K04.B = Fatal", "K04.B", TraceLevel.Fatal)]
        [InlineData("mftrace.level.k04.d = loud", "K04.D", TraceLevel.Error)]
        [InlineData("# mftrace.level.k04.e = debug", "K04.E", TraceLevel.Error)]
        [InlineData("trace.level.k04.f = debug", "K04.F", TraceLevel.Error)]
        public void LevelLinesSetTheComponentLevel(string line, string component, TraceLevel expected)
        {
            IConsolidatedTracing tracing = new ConsolidatedTracing();
            tracing.ApplyConfiguration(new[] { "mftrace.level = error", line });
            Assert.Equal(expected, tracing.GetITracer(component).Level);
        }

        [Theory]
        [InlineData("on", 1)]
        [InlineData("42", 42)]
        public void ComponentPropertiesReadAsIntegers(string value, int expected)
        {
            IConsolidatedTracing tracing = new ConsolidatedTracing();
            tracing.ApplyConfiguration(new[] { "mftrace.comp.k04.p#flag = " + value });
            int actual;
            Assert.True(tracing.GetITracer("K04.P").GetIntegerProperty("FLAG", out actual));
            Assert.Equal(expected, actual);
        }
    }
}
