namespace QuabeVex.COBOL
{
	// The kind of a type that the compiler makes up itself (InternalType's synthetic constructor).
	internal enum SyntheticType
	{
		None = 0
	}
}
