/*
 * Defines COBOL token kinds and a token that pairs a kind with its text.
 */
namespace QuabeVex.COBOL.BuildTasks
{
	internal enum COBOLTokenType
	{
		LITERAL,
		COMMENT,
		PERIOD,
		WORD,
		EOL
	}

	internal struct COBOLToken
	{
		internal COBOLTokenType Type;
		internal string Value;
	}
}
