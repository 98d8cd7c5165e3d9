/*
 * Checks that a child tracer's events reach whatever destinations the root tracer has at the
 * moment each event is output, so adding or removing an emitter takes effect from the next event
 * on. A minimal emitter counts the Output calls it receives.
 */
using QuabeVex.COBOL.Tracing;
using Xunit;

namespace QuabeVex.COBOL.Tracing.Tests
{
    public class TracerTests
    {
        /// <summary>
        /// Every member does nothing except Init, which sets the Initialized flag, and Output,
        /// which increments Outputs.
        /// </summary>
        private class CountingEmitter : IEmitter
        {
            public int Outputs;
            public string Name { get; set; }
            public EmitterStatus Status { get; set; }
            public string[] PropertyNames { get { return new string[0]; } }
            public int GetIntegerProperty(string name) { return 0; }
            public string GetStringProperty(string name) { return null; }
            public void SetProperty(string name, string value) { }
            public void SetProperty(string name, int value) { }
            public int Deinit(EmitterDeinitFlags deinitflags) { return 0; }
            public int Init(EmitterInitFlags initflags, TracerEvent info) { Status |= EmitterStatus.Initialized; return 0; }
            public int Output(EmitterOutputFlags outflags, TracerEvent data) { Outputs++; return 0; }
        }

        [Fact]
        public void OutputGoesToTheDestinationsOfTheMoment()
        {
            IConsolidatedTracing tracing = new ConsolidatedTracing();
            ITracer child = tracing.GetITracer("TESTS.DEST");
            child.Level = TraceLevel.Info;
            CountingEmitter first = new CountingEmitter(), second = new CountingEmitter();
            TracerEvent ev = new TracerEvent(TracerEventControl.Active, TraceLevel.Info, 0, 1, child.Id, new BaseTraceDescriptor[0], null);

            // No emitter is on the root yet, so this event reaches neither emitter.
            child.Output(ev);
            tracing.GetITracer("").AddDestination(first);
            child.Output(ev);
            tracing.GetITracer("").AddDestination(second);
            tracing.GetITracer("").RemoveDestination(first);
            // Only second is attached now, so first keeps its single event and second gets just
            // this one.
            child.Output(ev);

            Assert.Equal(1, first.Outputs);
            Assert.Equal(1, second.Outputs);
        }
    }
}
