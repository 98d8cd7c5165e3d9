/*
 * Holds a snapshot of the compiled-source and internal-type dictionaries together with a parse
 * timestamp.
 */
using System;
using System.Collections.Generic;

namespace QuabeVex.COBOL
{
	internal class ParseUndoState
	{
		internal ParseUndoState (
			Dictionary<String, Object> compiledSources,
			Dictionary<String, IType> internalTypes,
			DateTime lastParseTime)
		{
			// Copying makes later additions to or removals from the caller's dictionaries leave
			// this snapshot unchanged, though the stored values are the same objects.
			_compiledSources = new Dictionary<string,object> (compiledSources);
			_internalTypes = new Dictionary<string,IType> (internalTypes);
			_lastParseTime = lastParseTime;
		}

		internal DateTime LastParseTime
		{
			get
			{
				return _lastParseTime;
			}
			set
			{
				_lastParseTime = value;
			}
		}

		internal Dictionary<String, Object> CompiledSources
		{
			get
			{
				return _compiledSources;
			}
		}

		internal Dictionary<String, IType> InternalTypes
		{
			get
			{
				return _internalTypes;
			}
		}

		Dictionary<String, Object> _compiledSources;
		Dictionary<String, IType> _internalTypes;
		DateTime _lastParseTime;
	}
}
