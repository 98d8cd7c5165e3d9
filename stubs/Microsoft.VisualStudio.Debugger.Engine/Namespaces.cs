// Stand-in for the Visual Studio debugger API (Concord): namespaces that the code imports and
// takes nothing from that this stand-in needs; each holds one type of the real namespace so that
// the import resolves.
namespace Microsoft.VisualStudio.Debugger.Runtime { public class DkmRuntimeBreakpoint { } }
namespace Microsoft.VisualStudio.Debugger.Native { public class DkmNativeModuleInstance { } }
namespace Microsoft.VisualStudio.Debugger.DefaultPort { public class DkmTransportConnection { } }
namespace Microsoft.VisualStudio.Debugger.Stepping { public class DkmStepper { } }
namespace Microsoft.VisualStudio.Debugger.Breakpoints { public class DkmBreakpoint { } }
namespace Microsoft.VisualStudio.Debugger.ComponentInterface { public class DkmComponentInterfaceMarker { } }
