using System.Runtime.CompilerServices;

// The debug adapter (084) initialises the native engine through the internal imports.
[assembly: InternalsVisibleTo("QuabeVexVsCodeDebugProtocol")]
