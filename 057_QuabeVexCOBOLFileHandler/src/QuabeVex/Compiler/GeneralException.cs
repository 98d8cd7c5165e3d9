/*
 * Declares an exception with only a parameterless constructor, whose static constructor hands its
 * type handle to Control.Init.
 */
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;
using System;

namespace QuabeVex.Compiler
{
	[global::QuabeVex.COBOL.Info.Settings(16384, 4100, 0)]
	[global::QuabeVex.COBOL.Info.Charset("ASCII")]
	public class GeneralException : Exception
	{
		public GeneralException()
		{
		}

		static GeneralException()
		{
			// The runtime runs this once, before the first instance is created or any static
			// member is used.
			global::QuabeVex.COBOL.Program.Control.Init(typeof(GeneralException).TypeHandle);
		}
	}
}
