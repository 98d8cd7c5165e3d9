using System.Runtime.CompilerServices;

// The platform emitter sets (018, 052) derive from BaseEmitter/EmitterProperties and use
// EmitterProperty and ConsolidatedTracing.GetTraceLevel, which are internal here.
[assembly: InternalsVisibleTo("QuabeVex.COBOL.Tracing.Net")]
[assembly: InternalsVisibleTo("QuabeVex.COBOL.Tracing.Azure")]
