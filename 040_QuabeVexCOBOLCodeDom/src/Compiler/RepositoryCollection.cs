namespace QuabeVex.COBOL.CodeDom.Compiler {
	using System.CodeDom;
	using System.Collections;
	using System;
	using System.Collections.Generic;
	using Microsoft.CSharp;
	using System.Reflection;
	using QuabeVex.COBOL.CodeDom;
	using QuabeVex.COBOL.CodeDom.Compiler;
	using System.Resources;

	public class RepositoryCollection : CobolCodeObject, IEnumerable<RepositoryEntry>
	{
		private static ResourceManager g_RM = new ResourceManager("QuabeVex.COBOL.CodeDom.CodeDomMessages", typeof(COBOLGenerator).Assembly);
		private Dictionary<Int32, RepositoryEntry> _byId;
		private Dictionary<String, RepositoryEntry> _byName;
		// A dictionary of all of the *external* names storing the repository entry. 
		// Allows us to lookup based on the external name to find the corresponding 
		// COBOL name.
		private Dictionary<String, RepositoryEntry> _byExternal;
		private List<RepositoryEntry> _list;
		// This variable tracks the next repository ID for newly added entries.
		private Int32 _nextRepositoryId;

		/// <summary>
		/// AddEntry: Add a new object to the collection.
		/// </summary>
		/// <param name="name">The COBOL name for this collection entry</param>
		/// <param name="metatype">The metaype of the entry, either Property or Class</param>
		/// <param name="id">The unique ID of the CodeDom object</param>
		/// <param name="external">The fully qualified name of the specified by name</param>
		public void AddEntry(String name, String metatype, Int32 id, String external)
		{
			// A name of "!" marks a predefined type; it becomes "!" plus that type's COBOL name,
			// so the stored key differs from the name passed in.
			name = ModifyNameIfPredefinedType(name, external);
			RepositoryEntry entry = new RepositoryEntry(name, metatype, id, external);
			// An entry is added only when both its id and its upper-cased name are new; duplicates
			// are dropped silently, with no exception and no update.
			if (!ById.ContainsKey(id) &&
				!ByName.ContainsKey(name.ToUpper(System.Globalization.CultureInfo.InvariantCulture)))
			{
				ById.Add(id, entry);
				// Names are keyed in invariant upper case so that lookups ignore case in any
				// culture; GetExternalName must upper-case the same way.
				ByName.Add(name.ToUpper(System.Globalization.CultureInfo.InvariantCulture), entry);
				// Several COBOL names may share one external name, and only the first one added
				// can be found through GetCOBOLName.
				if (!ByExternal.ContainsKey(external))
				{
					// There is a case where we could overwrite an existing 
					// entry after a merging-in from two sources. We will keep
					// the entry that we have first because the order in which
					// we process the data was more carefully considered.
					ByExternal.Add(external, entry);
				}
				List.Add(entry);
			}
		}

		private static String ModifyNameIfPredefinedType(String cobName, String external)
		{
			if (cobName == "!")
				return cobName + COBOLGenerator.PredefCOBOLTypes.GetCobolTypeName(external);
			return cobName;
		}

		/// <summary>
		/// AddEntry: Add a new object to the collection when updating repository
		///           to be merged back into the external assembly.
		/// </summary>
		/// <param name="name">The COBOL name for this collection entry</param>
		/// <param name="metatype">The metaype of the entry, either Property or Class</param>
		/// <param name="external">The fully qualified name of the specified by name</param>
		public void AddEntryForMerging(String name, String metatype, String external)
		{
			// NextId counts down from zero, so merged entries get ids 0, -1, -2 and so on, which
			// keeps them apart from ids passed in by callers.
			AddEntry(name, metatype, NextId, external);
		}

		/// <summary>
		/// AddClassEntry: Add a new object to the collection to represent a class in the
		///                repository with a new mock id
		/// </summary>
		/// <param name="name">The COBOL name of the new entry</param>
		/// <param name="external">The fully qualified name of the specified by name</param>
		public void AddClassEntry(String name, String external)
		{
			AddEntry(name, "Class", NextId, external);
		}

		internal void Clear()
		{
			List.Clear();
			ById.Clear();
			ByExternal.Clear();
			ByName.Clear();
		}

		/// <summary>
		/// GetCOBOLName: Given the external name find the corresponding cobol name.
		/// </summary>
		public String GetCOBOLName(String external)
		{
			if (external != null &&
				ByExternal.ContainsKey(external))
			{
				String name = ByExternal[external].Name;
				if (IsPredefinedType(name))
				{
					// The leading "!" is dropped, so "!X" is returned as "X" when X is a known
					// predefined COBOL type.
					return name.Substring(1);
				}

				return name;
			}
			return null;
		}

		private static bool IsPredefinedType(string cobolRepositoryName)
		{
			if (cobolRepositoryName.StartsWith("!"))
			{
				// A "!" prefix alone is not enough; the rest of the name must also map to a
				// non-empty .NET type name.
				if (0 < COBOLGenerator.PredefCOBOLTypes.GetDotNetTypeName(cobolRepositoryName.Substring(1)).Length)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// GetExternalName: Given a unique ID number find the corresponding external name.
		/// </summary>
		/// <param name="id">The unique ID</param>
		/// <returns>The fully qualified name</returns>
		internal String GetExternalName(Int32 id)
		{
			if (ById.ContainsKey(id))
			{
				return ById[id].External;
			}
			// An unknown id falls back to "System.Object" rather than null, so callers always get
			// a type name.
			return "System.Object";
		}
		internal String GetExternalName(String name)
		{
			if (name != null)
			{
				String lookFor = name.ToUpper(System.Globalization.CultureInfo.InvariantCulture);
				if (ByName.ContainsKey(lookFor))
				{
					return ByName[lookFor].External;
				}
				else
				{
					// See if it a predefined type.
					lookFor = "!" + lookFor;
					if (ByName.ContainsKey(lookFor))
					{
						return ByName[lookFor].External;
					}
				}
			}
			// A null or unknown name also falls back to "System.Object".
			return "System.Object";
		}

		private Dictionary<Int32, RepositoryEntry> ById
		{
			get
			{
				if (_byId == null)
				{
					_byId = new Dictionary<Int32, RepositoryEntry>();
				}
				return _byId;
			}
		}

		private Dictionary<String, RepositoryEntry> ByName
		{
			get
			{
				if (_byName == null)
				{
					_byName = new Dictionary<String, RepositoryEntry>();
				}
				return _byName;
			}
		}

		// A new dictionary to hold the external name for look-ups.
		private Dictionary<String, RepositoryEntry> ByExternal
		{
			get
			{
				if (_byExternal == null)
				{
					_byExternal = new Dictionary<String, RepositoryEntry>();
				}
				return _byExternal;
			}
		}

		private List<RepositoryEntry> List
		{
			get
			{
				if (_list == null)
				{
					_list = new List<RepositoryEntry>();
				}
				return _list;
			}
		}

		/// <summary>
		/// Count: The number of entries in a collection.
		/// </summary>
		public Int32 Count
		{
			get { return List.Count; }
		}
		#region IEnumerable Members

		/// <summary>
		/// RepositoryEnumerator: Implementation an IEnumerator interface
		/// </summary>
		public class RepositoryEnumerator : IEnumerator<RepositoryEntry>
		{
			// This enumerator wraps the Array list one that will be returned.
			IEnumerator<RepositoryEntry> _enumerator;
			/// <summary>
			/// RepositoryEnumerator: The constructor
			/// </summary>
			/// <param name="enumerator">The array list enumerator we are wrapping.</param>
			public RepositoryEnumerator(IEnumerator<RepositoryEntry> enumerator)
			{
				_enumerator = enumerator;
			}

			/// <summary>
			/// GetEnumerator: Returns an enumerator for this object.
			/// </summary>
			/// <returns></returns>
			public IEnumerator<RepositoryEntry> GetEnumerator()
			{
				return _enumerator;
			}

			/// <summary>
			/// Current: Returns the current element in the collection
			/// </summary>
			public RepositoryEntry Current
			{
				get { return _enumerator.Current; }
			}

			/// <summary>
			/// Dispose: dispose of the enumerator
			/// </summary>
			public void Dispose()
			{
				_enumerator.Dispose();
			}

			/// <summary>
			/// Current: Returns the current element in the collection
			/// </summary>
			object System.Collections.IEnumerator.Current
			{
				get { return (_enumerator.Current); }
			}

			/// <summary>
			/// MoveNext: Moves the position pointer in the enumerator to the next element 
			/// and returns true if there is an element there.
			/// </summary>
			/// <returns>True if there is an element.</returns>
			public Boolean MoveNext()
			{
				return _enumerator.MoveNext();
			}

			/// <summary>
			/// Reset: resets the internal pointer of this enumerator back to the start.
			/// </summary>
			public void Reset()
			{
				_enumerator.Reset();
			}
		}

		internal Int32 NextId
		{
			// The post-decrement returns the current value and then moves one lower, so each read
			// uses up an id.
			get { return _nextRepositoryId--; }
		}

		/// <summary>
		/// GetEnumerator: Creates an enumerator for this object interface.
		/// </summary>
		/// <returns></returns>
		public IEnumerator<RepositoryEntry> GetEnumerator()
		{
			return new RepositoryEnumerator(List.GetEnumerator());
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			// Only the generic enumerator is supported; enumerating through the non-generic
			// IEnumerable throws.
			throw new System.MissingMethodException(g_RM.GetString("METHOD_NOT_FOUND"));
		}

		#endregion
	}
}
