namespace QuabeVex.COBOL
{
	// The COBOL inbuilt type an ExternalType stands for, if any.
	internal enum InbuiltType
	{
		None = 0
	}
}
