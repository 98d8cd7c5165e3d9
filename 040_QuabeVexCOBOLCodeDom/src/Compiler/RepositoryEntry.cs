/*
 * Immutable repository record; the name, metatype, id and external name are set once through the
 * constructor and cannot be changed afterwards.
 */
using System;

namespace QuabeVex.COBOL.CodeDom.Compiler
{
	public class RepositoryEntry
	{
		public RepositoryEntry(String name, String metatype, int id, String external)
		{
			Name = name;
			Metatype = metatype;
			Id = id;
			External = external;
		}

		public String External
		{
			get;
			private set;
		}

		public String Name
		{
			get;
			private set;
		}

		public String Metatype
		{
			get;
			private set;
		}

		public int Id
		{
			get;
			private set;
		}
	}
}
