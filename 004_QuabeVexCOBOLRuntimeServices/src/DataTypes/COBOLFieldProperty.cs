namespace QuabeVex.COBOL.RuntimeServices.DataTypes
{
	/// <summary>
	/// Type, usage and sign codes of a COBOLType descriptor, as COBOLDesc reads them.
	/// </summary>
	internal static class COBOLFieldProperty
	{
		internal const int S_COMPUTATIONAL = 16;

		internal const int S_COMP1 = 1;
		internal const int S_COMP2 = 2;
		internal const int S_COMP3 = 3;
		internal const int S_COMP4 = 4;

		internal const int S_UNSIGNED = 0;
		internal const int S_SIGNED = 1;
	}
}
