namespace QuabeVex.COBOL
{
	// Marks the types that the compiler builds from the sources (InternalType), as opposed to
	// the types it loads (ExternalType).
	internal interface ITypeHelper
	{
	}
}
