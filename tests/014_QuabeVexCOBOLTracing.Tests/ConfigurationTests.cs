/*
 * Checks how ConsolidatedTracing.ApplyConfiguration reads configuration lines: per-component level
 * lines, and component properties read as integers.
 */
using QuabeVex.COBOL.Tracing;
using Xunit;

namespace QuabeVex.COBOL.Tracing.Tests
{
    public class ConfigurationTests
    {
        [Theory]
        [InlineData("mftrace.level.tests.a = warn", "TESTS.A", TraceLevel.Warn)]
        [InlineData("MFTRACE.LEVEL.TESTS.B = Fatal", "TESTS.B", TraceLevel.Fatal)]
        [InlineData("mftrace.level.tests.d = loud", "TESTS.D", TraceLevel.Error)]
        [InlineData("# mftrace.level.tests.e = debug", "TESTS.E", TraceLevel.Error)]
        [InlineData("trace.level.tests.f = debug", "TESTS.F", TraceLevel.Error)]
        public void LevelLinesSetTheComponentLevel(string line, string component, TraceLevel expected)
        {
            IConsolidatedTracing tracing = new ConsolidatedTracing();
            // The first line sets the default level to error. A line that does not apply, such as
            // an unknown level word, a commented line or a key without the mftrace prefix, leaves
            // the component at Error. Keys, component names and level words match regardless of
            // case.
            tracing.ApplyConfiguration(new[] { "mftrace.level = error", line });
            Assert.Equal(expected, tracing.GetITracer(component).Level);
        }

        [Theory]
        [InlineData("on", 1)]
        [InlineData("42", 42)]
        public void ComponentPropertiesReadAsIntegers(string value, int expected)
        {
            IConsolidatedTracing tracing = new ConsolidatedTracing();
            // The key is the component, '#' and the property name; "on" reads as 1 and a number
            // reads as itself.
            tracing.ApplyConfiguration(new[] { "mftrace.comp.tests.p#flag = " + value });
            int actual;
            Assert.True(tracing.GetITracer("TESTS.P").GetIntegerProperty("FLAG", out actual));
            Assert.Equal(expected, actual);
        }
    }
}
