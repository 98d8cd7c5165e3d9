using System.Runtime.CompilerServices;

// The type model (IType, InternalType, ExternalType, TypeInfoHelper) is internal; its tests use it directly.
[assembly: InternalsVisibleTo("102_COBOL.Tests")]
