[QuabeVex.COBOL.Info.Callable()]
[QuabeVex.COBOL.Info.Settings(49155, 6660, 0)]
[QuabeVex.COBOL.Info.Charset("ASCII")]
public partial class SymbolCheck : QuabeVex.COBOL.Program.IObjectControl
{
	private byte entryFlag;

	#region QuabeVex COBOL Generated Data

	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	 private QuabeVex.COBOL.Program.ObjectControl _MF_control;

	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	 protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_1;

	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	 protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_2;

	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	 protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_3;

	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	 protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_4;

	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	 protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_5;

	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	 protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_6;

	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	 protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_7;

	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	 protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_8;

	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	 protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_9;

	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	 protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_10;

	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	 protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_11;

	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	 protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_12;

	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	 protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_13;

	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	 protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_14;

	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	 protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_15;

	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	 protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_16;

	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	 protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_17;

	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	 protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_18;

	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	 private int _MF_FIRST_TIME_1;

	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	private byte[] _MF_WSBLOCK;

	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	private static readonly byte[] _MF_LITBLOCK;

	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	public virtual QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL
	 {
		get
		{
			return _MF_control;
		} 
		set
		{ 
			_MF_control = value; 
		} 
	}

	#endregion

	private static void ClearReferences(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		_MF_LCDATA.FirstBytes = null;
		_MF_LCDATA.FirstIndex = 0;
		_MF_LCDATA.SecondBytes = null;
		_MF_LCDATA.SecondIndex = 0;
		_MF_LCDATA.ThirdBytes = null;
		_MF_LCDATA.ThirdIndex = 0;
		_MF_LCDATA.FourthBytes = null;
		_MF_LCDATA.FourthIndex = 0;
		_MF_LCDATA.FifthBytes = null;
		_MF_LCDATA.FifthIndex = 0;
		_MF_LCDATA.SixthBytes = null;
		_MF_LCDATA.SixthIndex = 0;
		_MF_LCDATA.SeventhBytes = null;
		_MF_LCDATA.SeventhIndex = 0;
		_MF_LCDATA.EighthBytes = null;
		_MF_LCDATA.EighthIndex = 0;
		_MF_LCDATA.NinthBytes = null;
		_MF_LCDATA.NinthIndex = 0;
		_MF_LCDATA.TenthBytes = null;
		_MF_LCDATA.TenthIndex = 0;
		_MF_LCDATA.EleventhBytes = null;
		_MF_LCDATA.EleventhIndex = 0;
		_MF_LCDATA.TwelfthBytes = null;
		_MF_LCDATA.TwelfthIndex = 0;
		_MF_LCDATA.ThirteenthBytes = null;
		_MF_LCDATA.ThirteenthIndex = 0;
		_MF_LCDATA.FourteenthBytes = null;
		_MF_LCDATA.FourteenthIndex = 0;
		_MF_LCDATA.FifteenthBytes = null;
		_MF_LCDATA.FifteenthIndex = 0;
		_MF_LCDATA.RefBytes = null;
		_MF_LCDATA.RefIndex = 0;
	}

	[System.Runtime.CompilerServices.SpecialName]	
	private bool _MF_PERFORM_128914_4(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		_MF_LCDATA._MF_RETTEMP = 914;
		return true;
	}

	[System.Runtime.CompilerServices.SpecialName]	
	private bool _MF_PERFORM_128914_25(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		_MF_LCDATA._MF_RETTEMP = 911;
		return true;
	}

	/// <summary>
	/// Entry that runs step 99 with no arguments bound. Every callable method here follows the same
	/// template: enter the run unit, attach local storage, initialise data, clear the reference
	/// slots, bind the arguments, perform one numbered step, exit in a finally block, then copy any
	/// ref parameters back and return _MF_RETTEMP. Entries differ only in which step they run and
	/// in which struct slots receive their arguments.
	/// </summary>
	[QuabeVex.COBOL.Info.Callable()]
	public long Execute()
	{
		// Declared and defaulted outside the try block so that the finally block can pass it to
		// ProgramExit. Without the default, C# definite-assignment rules would reject that use.
		QuabeVex.COBOL.Program.RunUnitThread _MF_RUNUNIT = default (QuabeVex.COBOL.Program.RunUnitThread);

		// This struct belongs to this call alone. Every numeric field starts at 0 and every array
		// at null, so _MF_RETTEMP reads 0 unless a step writes it. Because it is a local value,
		// nested or concurrent calls on the same instance each get their own copy.
		_MF_LCTYPE_1 _MF_LCDATA = default (_MF_LCTYPE_1);
		try
		{
			// Must come before the storage allocation, because AllocateLocalStorage takes the run
			// unit that this call returns.
			_MF_RUNUNIT = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
			// The block is kept inside the struct, and the struct is passed by ref to every later
			// step. All of them therefore work on the same local storage for the rest of this
			// call.
			_MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUNUNIT, 704);
			// The order matters: initialise, then clear the reference slots, then bind the
			// arguments. Binding comes last so that neither of the first two steps can overwrite a
			// bound argument.
			_MF_INITDAT_0001F792(ref _MF_LCDATA);
			ClearReferences(ref _MF_LCDATA);

			// Runs step 99 with the struct by ref. Whatever that step leaves in _MF_RETTEMP
			// becomes this method's result.
			if (!_MF_PERFORM_128914_99(ref _MF_LCDATA))
			{
			}
		}

		finally
		{
			// Runs whether the step returns normally or throws. A ProgramEnter that succeeded is
			// therefore always matched by a ProgramExit on the same run unit.
			QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUNUNIT);
		}
		// Read after the finally block, so on an exception nothing is returned and the exception
		// propagates. On a normal run the result is 0 unless a step set it; for example, it is 914
		// if step 4 was the last to write it.
		return _MF_LCDATA._MF_RETTEMP;
	}

	/// <summary>
	/// Same template as Execute, with nothing to bind. Runs step 98 and returns whatever that step
	/// left in _MF_RETTEMP, or 0 if it left nothing.
	/// </summary>
	[QuabeVex.COBOL.Info.Callable()]
	public long NewSymbol()
	{
		QuabeVex.COBOL.Program.RunUnitThread _MF_RUNUNIT = default (QuabeVex.COBOL.Program.RunUnitThread);

		_MF_LCTYPE_1 _MF_LCDATA = default (_MF_LCTYPE_1);
		try
		{
			_MF_RUNUNIT = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
			_MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUNUNIT, 704);
			_MF_INITDAT_0001F792(ref _MF_LCDATA);
			ClearReferences(ref _MF_LCDATA);

			_MF_PERFORM_128914_98(ref _MF_LCDATA);
		}

		finally
		{
			QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUNUNIT);
		}
		return _MF_LCDATA._MF_RETTEMP;
	}

	/// <summary>
	/// Passes six scalars in and out through the struct. The field names do not follow the
	/// parameter names: sipos goes to HashValue (both ushort), sival to ByteCount, sitype to Flag,
	/// sioffset to ContextValue, siext to ClassEnd and sigt to ExtValue. Step 97 may change any of
	/// them, and the caller sees those changes only through the copy-back after the finally block.
	/// </summary>
	[QuabeVex.COBOL.Info.Callable()]
	public long mfchk_symold(ref ushort sipos, ref uint sival, ref byte sitype, ref uint sioffset, ref uint siext, ref uint sigt)
	{
		QuabeVex.COBOL.Program.RunUnitThread _MF_RUNUNIT = default (QuabeVex.COBOL.Program.RunUnitThread);

		_MF_LCTYPE_1 _MF_LCDATA = default (_MF_LCTYPE_1);
		try
		{
			_MF_RUNUNIT = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
			_MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUNUNIT, 704);
			_MF_INITDAT_0001F792(ref _MF_LCDATA);
			ClearReferences(ref _MF_LCDATA);
			_MF_LCDATA.Flag = sitype;
			_MF_LCDATA.HashValue = sipos;
			_MF_LCDATA.ContextValue = sioffset;
			_MF_LCDATA.ExtValue = sigt;
			_MF_LCDATA.ByteCount = sival;
			_MF_LCDATA.ClassEnd = siext;

			_MF_PERFORM_128914_97(ref _MF_LCDATA);
		}

		finally
		{
			QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUNUNIT);
		}
		// The copy-back runs only when the try block completes without throwing. If step 97
		// throws, all six caller variables keep their entry values. For example, sipos 5 passed in
		// and left unchanged by the step comes back as 5.
		sitype = _MF_LCDATA.Flag;
		sipos = _MF_LCDATA.HashValue;
		sioffset = _MF_LCDATA.ContextValue;
		sigt = _MF_LCDATA.ExtValue;
		sival = _MF_LCDATA.ByteCount;
		siext = _MF_LCDATA.ClassEnd;
		return _MF_LCDATA._MF_RETTEMP;
	}

	/// <summary>
	/// Binds symptr into the Ref slot and sitype into Flag, runs step 96, then copies Flag back
	/// into sitype and returns _MF_RETTEMP. As in every entry with ref parameters here, sitype is
	/// updated only when no exception escapes.
	/// </summary>
	[QuabeVex.COBOL.Info.Callable()]
	public long mfchk_symidyver(QuabeVex.COBOL.Program.Reference symptr, ref byte sitype)
	{
		QuabeVex.COBOL.Program.RunUnitThread _MF_RUNUNIT = default (QuabeVex.COBOL.Program.RunUnitThread);

		_MF_LCTYPE_1 _MF_LCDATA = default (_MF_LCTYPE_1);
		try
		{
			_MF_RUNUNIT = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
			_MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUNUNIT, 704);
			_MF_INITDAT_0001F792(ref _MF_LCDATA);
			ClearReferences(ref _MF_LCDATA);
			// _MF_ID only splits the Reference into its Bytes and Index. The struct keeps those
			// two values in a byte-array/index pair.
			QuabeVex.COBOL.Program.Reference _MF_ID = symptr;

			_MF_LCDATA.RefBytes = _MF_ID.Bytes;
			_MF_LCDATA.RefIndex = _MF_ID.Index;
			_MF_LCDATA.Flag = sitype;

			_MF_PERFORM_128914_96(ref _MF_LCDATA);
		}

		finally
		{
			QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUNUNIT);
		}
		sitype = _MF_LCDATA.Flag;
		return _MF_LCDATA._MF_RETTEMP;
	}

	/// <summary>
	/// Binds unsymptr into the Ref slot and runs step 95. The method returns void, so anything the
	/// step writes to _MF_RETTEMP is discarded.
	/// </summary>
	[QuabeVex.COBOL.Info.Callable()]
	public void mfchk_symclose(QuabeVex.COBOL.Program.Reference unsymptr)
	{
		QuabeVex.COBOL.Program.RunUnitThread _MF_RUNUNIT = default (QuabeVex.COBOL.Program.RunUnitThread);

		_MF_LCTYPE_1 _MF_LCDATA = default (_MF_LCTYPE_1);
		try
		{
			_MF_RUNUNIT = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
			_MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUNUNIT, 704);
			_MF_INITDAT_0001F792(ref _MF_LCDATA);
			ClearReferences(ref _MF_LCDATA);
			QuabeVex.COBOL.Program.Reference _MF_ID = unsymptr;

			_MF_LCDATA.RefBytes = _MF_ID.Bytes;
			_MF_LCDATA.RefIndex = _MF_ID.Index;

			_MF_PERFORM_128914_95(ref _MF_LCDATA);
		}

		finally
		{
			QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUNUNIT);
		}
	}

	/// <summary>
	/// symptr goes into the Ref slot and symoffset into ProgFlag, a uint field that no other entry
	/// here fills. Step 94 then runs, and nothing is copied back.
	/// </summary>
	[QuabeVex.COBOL.Info.Callable()]
	public void mfchk_underscore(QuabeVex.COBOL.Program.Reference symptr, uint symoffset)
	{
		QuabeVex.COBOL.Program.RunUnitThread _MF_RUNUNIT = default (QuabeVex.COBOL.Program.RunUnitThread);

		_MF_LCTYPE_1 _MF_LCDATA = default (_MF_LCTYPE_1);
		try
		{
			_MF_RUNUNIT = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
			_MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUNUNIT, 704);
			_MF_INITDAT_0001F792(ref _MF_LCDATA);
			ClearReferences(ref _MF_LCDATA);
			QuabeVex.COBOL.Program.Reference _MF_ID = symptr;

			_MF_LCDATA.RefBytes = _MF_ID.Bytes;
			_MF_LCDATA.RefIndex = _MF_ID.Index;
			_MF_LCDATA.ProgFlag = symoffset;

			_MF_PERFORM_128914_94(ref _MF_LCDATA);
		}

		finally
		{
			QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUNUNIT);
		}
	}

	/// <summary>
	/// Binds five references for step 93: ptr2 to Fourth, ptr3 to Sixth, ptr4 to Seventh, symptrend
	/// to Tenth and symptr to Ref. First, Second, Third, Fifth, Eighth, Ninth and Eleventh through
	/// Fifteenth stay null from ClearReferences, so only these five reference slots are bound when
	/// the step runs.
	/// </summary>
	[QuabeVex.COBOL.Info.Callable()]
	public void mfchk_addentry(QuabeVex.COBOL.Program.Reference symptr, QuabeVex.COBOL.Program.Reference ptr2, QuabeVex.COBOL.Program.Reference ptr3, QuabeVex.COBOL.Program.Reference ptr4, QuabeVex.COBOL.Program.Reference symptrend)
	{
		QuabeVex.COBOL.Program.RunUnitThread _MF_RUNUNIT = default (QuabeVex.COBOL.Program.RunUnitThread);

		_MF_LCTYPE_1 _MF_LCDATA = default (_MF_LCTYPE_1);
		try
		{
			_MF_RUNUNIT = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
			_MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUNUNIT, 704);
			_MF_INITDAT_0001F792(ref _MF_LCDATA);
			ClearReferences(ref _MF_LCDATA);
			{
				// _MF_ID is reused for each argument in turn. Each pair of lines copies Bytes and
				// Index before the variable is reassigned, so any reordering must keep each copy
				// right after its own assignment.
				QuabeVex.COBOL.Program.Reference _MF_ID;
				_MF_ID = ptr2;

				_MF_LCDATA.FourthBytes = _MF_ID.Bytes;
				_MF_LCDATA.FourthIndex = _MF_ID.Index;
				_MF_ID = ptr3;

				_MF_LCDATA.SixthBytes = _MF_ID.Bytes;
				_MF_LCDATA.SixthIndex = _MF_ID.Index;
				_MF_ID = ptr4;

				_MF_LCDATA.SeventhBytes = _MF_ID.Bytes;
				_MF_LCDATA.SeventhIndex = _MF_ID.Index;
				_MF_ID = symptrend;

				_MF_LCDATA.TenthBytes = _MF_ID.Bytes;
				_MF_LCDATA.TenthIndex = _MF_ID.Index;
				_MF_ID = symptr;

				_MF_LCDATA.RefBytes = _MF_ID.Bytes;
				_MF_LCDATA.RefIndex = _MF_ID.Index;

				_MF_PERFORM_128914_93(ref _MF_LCDATA);
			}
		}

		finally
		{
			QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUNUNIT);
		}
	}

	/// <summary>
	/// Binds symsdata to Fourth and symptr to Ref, then runs step 92. mfchk_updatedsc uses these
	/// same two slots and adds a third reference in Sixth.
	/// </summary>
	[QuabeVex.COBOL.Info.Callable()]
	public void mfchk_updatefix(QuabeVex.COBOL.Program.Reference symptr, QuabeVex.COBOL.Program.Reference symsdata)
	{
		QuabeVex.COBOL.Program.RunUnitThread _MF_RUNUNIT = default (QuabeVex.COBOL.Program.RunUnitThread);

		_MF_LCTYPE_1 _MF_LCDATA = default (_MF_LCTYPE_1);
		try
		{
			_MF_RUNUNIT = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
			_MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUNUNIT, 704);
			_MF_INITDAT_0001F792(ref _MF_LCDATA);
			ClearReferences(ref _MF_LCDATA);
			{
				QuabeVex.COBOL.Program.Reference _MF_ID;
				_MF_ID = symsdata;

				_MF_LCDATA.FourthBytes = _MF_ID.Bytes;
				_MF_LCDATA.FourthIndex = _MF_ID.Index;
				_MF_ID = symptr;

				_MF_LCDATA.RefBytes = _MF_ID.Bytes;
				_MF_LCDATA.RefIndex = _MF_ID.Index;

				_MF_PERFORM_128914_92(ref _MF_LCDATA);
			}
		}

		finally
		{
			QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUNUNIT);
		}
	}

	/// <summary>
	/// Same binding as mfchk_updatefix, plus unsymsdata in Sixth. Runs step 91 instead of 92.
	/// </summary>
	[QuabeVex.COBOL.Info.Callable()]
	public void mfchk_updatedsc(QuabeVex.COBOL.Program.Reference symptr, QuabeVex.COBOL.Program.Reference symsdata, QuabeVex.COBOL.Program.Reference unsymsdata)
	{
		QuabeVex.COBOL.Program.RunUnitThread _MF_RUNUNIT = default (QuabeVex.COBOL.Program.RunUnitThread);

		_MF_LCTYPE_1 _MF_LCDATA = default (_MF_LCTYPE_1);
		try
		{
			_MF_RUNUNIT = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
			_MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUNUNIT, 704);
			_MF_INITDAT_0001F792(ref _MF_LCDATA);
			ClearReferences(ref _MF_LCDATA);
			{
				QuabeVex.COBOL.Program.Reference _MF_ID;
				_MF_ID = symsdata;

				_MF_LCDATA.FourthBytes = _MF_ID.Bytes;
				_MF_LCDATA.FourthIndex = _MF_ID.Index;
				_MF_ID = unsymsdata;

				_MF_LCDATA.SixthBytes = _MF_ID.Bytes;
				_MF_LCDATA.SixthIndex = _MF_ID.Index;
				_MF_ID = symptr;

				_MF_LCDATA.RefBytes = _MF_ID.Bytes;
				_MF_LCDATA.RefIndex = _MF_ID.Index;

				_MF_PERFORM_128914_91(ref _MF_LCDATA);
			}
		}

		finally
		{
			QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUNUNIT);
		}
	}

	/// <summary>
	/// currptr goes to Fourth and symptr to Ref before step 90. mfchk_reinstatecell binds exactly
	/// the same slots and differs only in running step 89.
	/// </summary>
	[QuabeVex.COBOL.Info.Callable()]
	public void mfchk_removecell(QuabeVex.COBOL.Program.Reference symptr, QuabeVex.COBOL.Program.Reference currptr)
	{
		QuabeVex.COBOL.Program.RunUnitThread _MF_RUNUNIT = default (QuabeVex.COBOL.Program.RunUnitThread);

		_MF_LCTYPE_1 _MF_LCDATA = default (_MF_LCTYPE_1);
		try
		{
			_MF_RUNUNIT = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
			_MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUNUNIT, 704);
			_MF_INITDAT_0001F792(ref _MF_LCDATA);
			ClearReferences(ref _MF_LCDATA);
			{
				QuabeVex.COBOL.Program.Reference _MF_ID;
				_MF_ID = currptr;

				_MF_LCDATA.FourthBytes = _MF_ID.Bytes;
				_MF_LCDATA.FourthIndex = _MF_ID.Index;
				_MF_ID = symptr;

				_MF_LCDATA.RefBytes = _MF_ID.Bytes;
				_MF_LCDATA.RefIndex = _MF_ID.Index;

				_MF_PERFORM_128914_90(ref _MF_LCDATA);
			}
		}

		finally
		{
			QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUNUNIT);
		}
	}

	/// <summary>
	/// Identical binding to mfchk_removecell (currptr in Fourth, symptr in Ref), with step 89 in
	/// place of 90.
	/// </summary>
	[QuabeVex.COBOL.Info.Callable()]
	public void mfchk_reinstatecell(QuabeVex.COBOL.Program.Reference symptr, QuabeVex.COBOL.Program.Reference currptr)
	{
		QuabeVex.COBOL.Program.RunUnitThread _MF_RUNUNIT = default (QuabeVex.COBOL.Program.RunUnitThread);

		_MF_LCTYPE_1 _MF_LCDATA = default (_MF_LCTYPE_1);
		try
		{
			_MF_RUNUNIT = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
			_MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUNUNIT, 704);
			_MF_INITDAT_0001F792(ref _MF_LCDATA);
			ClearReferences(ref _MF_LCDATA);
			{
				QuabeVex.COBOL.Program.Reference _MF_ID;
				_MF_ID = currptr;

				_MF_LCDATA.FourthBytes = _MF_ID.Bytes;
				_MF_LCDATA.FourthIndex = _MF_ID.Index;
				_MF_ID = symptr;

				_MF_LCDATA.RefBytes = _MF_ID.Bytes;
				_MF_LCDATA.RefIndex = _MF_ID.Index;

				_MF_PERFORM_128914_89(ref _MF_LCDATA);
			}
		}

		finally
		{
			QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUNUNIT);
		}
	}

	/// <summary>
	/// First of six lookup entries that share one argument layout: symstring in First, symstringlen
	/// in Fourth, unaddr in Sixth, unoffset in Seventh, unhash in Tenth and unsymptr in Ref. They
	/// differ only in the step they run: 88 here, then 87, 86, 85, 84 and 83 for the local, again,
	/// anext, resume and raw variants. Each returns _MF_RETTEMP.
	/// </summary>
	[QuabeVex.COBOL.Info.Callable()]
	public long mfchk_lookup(QuabeVex.COBOL.Program.Reference unsymptr, QuabeVex.COBOL.Program.Reference symstring, QuabeVex.COBOL.Program.Reference symstringlen, QuabeVex.COBOL.Program.Reference unaddr, QuabeVex.COBOL.Program.Reference unoffset, QuabeVex.COBOL.Program.Reference unhash)
	{
		QuabeVex.COBOL.Program.RunUnitThread _MF_RUNUNIT = default (QuabeVex.COBOL.Program.RunUnitThread);

		_MF_LCTYPE_1 _MF_LCDATA = default (_MF_LCTYPE_1);
		try
		{
			_MF_RUNUNIT = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
			_MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUNUNIT, 704);
			_MF_INITDAT_0001F792(ref _MF_LCDATA);
			ClearReferences(ref _MF_LCDATA);
			{
				QuabeVex.COBOL.Program.Reference _MF_ID;
				// Binding order differs from the signature. unsymptr is listed first but is bound
				// last, into the Ref slot. The other five fill First, Fourth, Sixth, Seventh and
				// Tenth in parameter order.
				_MF_ID = symstring;

				_MF_LCDATA.FirstBytes = _MF_ID.Bytes;
				_MF_LCDATA.FirstIndex = _MF_ID.Index;
				_MF_ID = symstringlen;

				_MF_LCDATA.FourthBytes = _MF_ID.Bytes;
				_MF_LCDATA.FourthIndex = _MF_ID.Index;
				_MF_ID = unaddr;

				_MF_LCDATA.SixthBytes = _MF_ID.Bytes;
				_MF_LCDATA.SixthIndex = _MF_ID.Index;
				_MF_ID = unoffset;

				_MF_LCDATA.SeventhBytes = _MF_ID.Bytes;
				_MF_LCDATA.SeventhIndex = _MF_ID.Index;
				_MF_ID = unhash;

				_MF_LCDATA.TenthBytes = _MF_ID.Bytes;
				_MF_LCDATA.TenthIndex = _MF_ID.Index;
				_MF_ID = unsymptr;

				_MF_LCDATA.RefBytes = _MF_ID.Bytes;
				_MF_LCDATA.RefIndex = _MF_ID.Index;

				_MF_PERFORM_128914_88(ref _MF_LCDATA);
			}
		}

		finally
		{
			QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUNUNIT);
		}
		return _MF_LCDATA._MF_RETTEMP;
	}

	/// <summary>
	/// Same six-slot layout as mfchk_lookup, running step 87. The long result is whatever that step
	/// leaves in _MF_RETTEMP.
	/// </summary>
	[QuabeVex.COBOL.Info.Callable()]
	public long mfchk_lookuplocal(QuabeVex.COBOL.Program.Reference unsymptr, QuabeVex.COBOL.Program.Reference symstring, QuabeVex.COBOL.Program.Reference symstringlen, QuabeVex.COBOL.Program.Reference unaddr, QuabeVex.COBOL.Program.Reference unoffset, QuabeVex.COBOL.Program.Reference unhash)
	{
		QuabeVex.COBOL.Program.RunUnitThread _MF_RUNUNIT = default (QuabeVex.COBOL.Program.RunUnitThread);

		_MF_LCTYPE_1 _MF_LCDATA = default (_MF_LCTYPE_1);
		try
		{
			_MF_RUNUNIT = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
			_MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUNUNIT, 704);
			_MF_INITDAT_0001F792(ref _MF_LCDATA);
			ClearReferences(ref _MF_LCDATA);
			{
				QuabeVex.COBOL.Program.Reference _MF_ID;
				_MF_ID = symstring;

				_MF_LCDATA.FirstBytes = _MF_ID.Bytes;
				_MF_LCDATA.FirstIndex = _MF_ID.Index;
				_MF_ID = symstringlen;

				_MF_LCDATA.FourthBytes = _MF_ID.Bytes;
				_MF_LCDATA.FourthIndex = _MF_ID.Index;
				_MF_ID = unaddr;

				_MF_LCDATA.SixthBytes = _MF_ID.Bytes;
				_MF_LCDATA.SixthIndex = _MF_ID.Index;
				_MF_ID = unoffset;

				_MF_LCDATA.SeventhBytes = _MF_ID.Bytes;
				_MF_LCDATA.SeventhIndex = _MF_ID.Index;
				_MF_ID = unhash;

				_MF_LCDATA.TenthBytes = _MF_ID.Bytes;
				_MF_LCDATA.TenthIndex = _MF_ID.Index;
				_MF_ID = unsymptr;

				_MF_LCDATA.RefBytes = _MF_ID.Bytes;
				_MF_LCDATA.RefIndex = _MF_ID.Index;

				_MF_PERFORM_128914_87(ref _MF_LCDATA);
			}
		}

		finally
		{
			QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUNUNIT);
		}
		return _MF_LCDATA._MF_RETTEMP;
	}

	/// <summary>
	/// Same layout as mfchk_lookup, running step 86. All six lookup variants read their result from
	/// _MF_RETTEMP after the finally block.
	/// </summary>
	[QuabeVex.COBOL.Info.Callable()]
	public long mfchk_lookupagain(QuabeVex.COBOL.Program.Reference unsymptr, QuabeVex.COBOL.Program.Reference symstring, QuabeVex.COBOL.Program.Reference symstringlen, QuabeVex.COBOL.Program.Reference unaddr, QuabeVex.COBOL.Program.Reference unoffset, QuabeVex.COBOL.Program.Reference unhash)
	{
		QuabeVex.COBOL.Program.RunUnitThread _MF_RUNUNIT = default (QuabeVex.COBOL.Program.RunUnitThread);

		_MF_LCTYPE_1 _MF_LCDATA = default (_MF_LCTYPE_1);
		try
		{
			_MF_RUNUNIT = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
			_MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUNUNIT, 704);
			_MF_INITDAT_0001F792(ref _MF_LCDATA);
			ClearReferences(ref _MF_LCDATA);
			{
				QuabeVex.COBOL.Program.Reference _MF_ID;
				_MF_ID = symstring;

				_MF_LCDATA.FirstBytes = _MF_ID.Bytes;
				_MF_LCDATA.FirstIndex = _MF_ID.Index;
				_MF_ID = symstringlen;

				_MF_LCDATA.FourthBytes = _MF_ID.Bytes;
				_MF_LCDATA.FourthIndex = _MF_ID.Index;
				_MF_ID = unaddr;

				_MF_LCDATA.SixthBytes = _MF_ID.Bytes;
				_MF_LCDATA.SixthIndex = _MF_ID.Index;
				_MF_ID = unoffset;

				_MF_LCDATA.SeventhBytes = _MF_ID.Bytes;
				_MF_LCDATA.SeventhIndex = _MF_ID.Index;
				_MF_ID = unhash;

				_MF_LCDATA.TenthBytes = _MF_ID.Bytes;
				_MF_LCDATA.TenthIndex = _MF_ID.Index;
				_MF_ID = unsymptr;

				_MF_LCDATA.RefBytes = _MF_ID.Bytes;
				_MF_LCDATA.RefIndex = _MF_ID.Index;

				_MF_PERFORM_128914_86(ref _MF_LCDATA);
			}
		}

		finally
		{
			QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUNUNIT);
		}
		return _MF_LCDATA._MF_RETTEMP;
	}

	/// <summary>
	/// Same layout as mfchk_lookup, running step 85. Slots not listed in that layout, such as
	/// Eighth and Ninth, stay null.
	/// </summary>
	[QuabeVex.COBOL.Info.Callable()]
	public long mfchk_lookupanext(QuabeVex.COBOL.Program.Reference unsymptr, QuabeVex.COBOL.Program.Reference symstring, QuabeVex.COBOL.Program.Reference symstringlen, QuabeVex.COBOL.Program.Reference unaddr, QuabeVex.COBOL.Program.Reference unoffset, QuabeVex.COBOL.Program.Reference unhash)
	{
		QuabeVex.COBOL.Program.RunUnitThread _MF_RUNUNIT = default (QuabeVex.COBOL.Program.RunUnitThread);

		_MF_LCTYPE_1 _MF_LCDATA = default (_MF_LCTYPE_1);
		try
		{
			_MF_RUNUNIT = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
			_MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUNUNIT, 704);
			_MF_INITDAT_0001F792(ref _MF_LCDATA);
			ClearReferences(ref _MF_LCDATA);
			{
				QuabeVex.COBOL.Program.Reference _MF_ID;
				_MF_ID = symstring;

				_MF_LCDATA.FirstBytes = _MF_ID.Bytes;
				_MF_LCDATA.FirstIndex = _MF_ID.Index;
				_MF_ID = symstringlen;

				_MF_LCDATA.FourthBytes = _MF_ID.Bytes;
				_MF_LCDATA.FourthIndex = _MF_ID.Index;
				_MF_ID = unaddr;

				_MF_LCDATA.SixthBytes = _MF_ID.Bytes;
				_MF_LCDATA.SixthIndex = _MF_ID.Index;
				_MF_ID = unoffset;

				_MF_LCDATA.SeventhBytes = _MF_ID.Bytes;
				_MF_LCDATA.SeventhIndex = _MF_ID.Index;
				_MF_ID = unhash;

				_MF_LCDATA.TenthBytes = _MF_ID.Bytes;
				_MF_LCDATA.TenthIndex = _MF_ID.Index;
				_MF_ID = unsymptr;

				_MF_LCDATA.RefBytes = _MF_ID.Bytes;
				_MF_LCDATA.RefIndex = _MF_ID.Index;

				_MF_PERFORM_128914_85(ref _MF_LCDATA);
			}
		}

		finally
		{
			QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUNUNIT);
		}
		return _MF_LCDATA._MF_RETTEMP;
	}

	/// <summary>
	/// Same layout as mfchk_lookup, running step 84. If the step throws, no value is returned and
	/// the exception propagates after ProgramExit.
	/// </summary>
	[QuabeVex.COBOL.Info.Callable()]
	public long mfchk_lookupresume(QuabeVex.COBOL.Program.Reference unsymptr, QuabeVex.COBOL.Program.Reference symstring, QuabeVex.COBOL.Program.Reference symstringlen, QuabeVex.COBOL.Program.Reference unaddr, QuabeVex.COBOL.Program.Reference unoffset, QuabeVex.COBOL.Program.Reference unhash)
	{
		QuabeVex.COBOL.Program.RunUnitThread _MF_RUNUNIT = default (QuabeVex.COBOL.Program.RunUnitThread);

		_MF_LCTYPE_1 _MF_LCDATA = default (_MF_LCTYPE_1);
		try
		{
			_MF_RUNUNIT = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
			_MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUNUNIT, 704);
			_MF_INITDAT_0001F792(ref _MF_LCDATA);
			ClearReferences(ref _MF_LCDATA);
			{
				QuabeVex.COBOL.Program.Reference _MF_ID;
				_MF_ID = symstring;

				_MF_LCDATA.FirstBytes = _MF_ID.Bytes;
				_MF_LCDATA.FirstIndex = _MF_ID.Index;
				_MF_ID = symstringlen;

				_MF_LCDATA.FourthBytes = _MF_ID.Bytes;
				_MF_LCDATA.FourthIndex = _MF_ID.Index;
				_MF_ID = unaddr;

				_MF_LCDATA.SixthBytes = _MF_ID.Bytes;
				_MF_LCDATA.SixthIndex = _MF_ID.Index;
				_MF_ID = unoffset;

				_MF_LCDATA.SeventhBytes = _MF_ID.Bytes;
				_MF_LCDATA.SeventhIndex = _MF_ID.Index;
				_MF_ID = unhash;

				_MF_LCDATA.TenthBytes = _MF_ID.Bytes;
				_MF_LCDATA.TenthIndex = _MF_ID.Index;
				_MF_ID = unsymptr;

				_MF_LCDATA.RefBytes = _MF_ID.Bytes;
				_MF_LCDATA.RefIndex = _MF_ID.Index;

				_MF_PERFORM_128914_84(ref _MF_LCDATA);
			}
		}

		finally
		{
			QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUNUNIT);
		}
		return _MF_LCDATA._MF_RETTEMP;
	}

	/// <summary>
	/// Last of the six identically bound lookups, running step 83. Its result is 0 unless the step
	/// writes _MF_RETTEMP.
	/// </summary>
	[QuabeVex.COBOL.Info.Callable()]
	public long mfchk_lookupraw(QuabeVex.COBOL.Program.Reference unsymptr, QuabeVex.COBOL.Program.Reference symstring, QuabeVex.COBOL.Program.Reference symstringlen, QuabeVex.COBOL.Program.Reference unaddr, QuabeVex.COBOL.Program.Reference unoffset, QuabeVex.COBOL.Program.Reference unhash)
	{
		QuabeVex.COBOL.Program.RunUnitThread _MF_RUNUNIT = default (QuabeVex.COBOL.Program.RunUnitThread);

		_MF_LCTYPE_1 _MF_LCDATA = default (_MF_LCTYPE_1);
		try
		{
			_MF_RUNUNIT = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
			_MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUNUNIT, 704);
			_MF_INITDAT_0001F792(ref _MF_LCDATA);
			ClearReferences(ref _MF_LCDATA);
			{
				QuabeVex.COBOL.Program.Reference _MF_ID;
				_MF_ID = symstring;

				_MF_LCDATA.FirstBytes = _MF_ID.Bytes;
				_MF_LCDATA.FirstIndex = _MF_ID.Index;
				_MF_ID = symstringlen;

				_MF_LCDATA.FourthBytes = _MF_ID.Bytes;
				_MF_LCDATA.FourthIndex = _MF_ID.Index;
				_MF_ID = unaddr;

				_MF_LCDATA.SixthBytes = _MF_ID.Bytes;
				_MF_LCDATA.SixthIndex = _MF_ID.Index;
				_MF_ID = unoffset;

				_MF_LCDATA.SeventhBytes = _MF_ID.Bytes;
				_MF_LCDATA.SeventhIndex = _MF_ID.Index;
				_MF_ID = unhash;

				_MF_LCDATA.TenthBytes = _MF_ID.Bytes;
				_MF_LCDATA.TenthIndex = _MF_ID.Index;
				_MF_ID = unsymptr;

				_MF_LCDATA.RefBytes = _MF_ID.Bytes;
				_MF_LCDATA.RefIndex = _MF_ID.Index;

				_MF_PERFORM_128914_83(ref _MF_LCDATA);
			}
		}

		finally
		{
			QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUNUNIT);
		}
		return _MF_LCDATA._MF_RETTEMP;
	}

	/// <summary>
	/// Shares the First, Fourth and Ref slots with the plain lookups, but qualifierlen goes to
	/// Sixth, qualifier to Ninth and unhash to Eleventh rather than Tenth. Seventh and Tenth stay
	/// null. Step 82 runs, and _MF_RETTEMP is returned.
	/// </summary>
	[QuabeVex.COBOL.Info.Callable()]
	public long mfchk_lookupqual(QuabeVex.COBOL.Program.Reference unsymptr, QuabeVex.COBOL.Program.Reference symstring, QuabeVex.COBOL.Program.Reference symstringlen, QuabeVex.COBOL.Program.Reference qualifierlen, QuabeVex.COBOL.Program.Reference qualifier, QuabeVex.COBOL.Program.Reference unhash)
	{
		QuabeVex.COBOL.Program.RunUnitThread _MF_RUNUNIT = default (QuabeVex.COBOL.Program.RunUnitThread);

		_MF_LCTYPE_1 _MF_LCDATA = default (_MF_LCTYPE_1);
		try
		{
			_MF_RUNUNIT = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
			_MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUNUNIT, 704);
			_MF_INITDAT_0001F792(ref _MF_LCDATA);
			ClearReferences(ref _MF_LCDATA);
			{
				QuabeVex.COBOL.Program.Reference _MF_ID;
				_MF_ID = symstring;

				_MF_LCDATA.FirstBytes = _MF_ID.Bytes;
				_MF_LCDATA.FirstIndex = _MF_ID.Index;
				_MF_ID = symstringlen;

				_MF_LCDATA.FourthBytes = _MF_ID.Bytes;
				_MF_LCDATA.FourthIndex = _MF_ID.Index;
				_MF_ID = qualifierlen;

				_MF_LCDATA.SixthBytes = _MF_ID.Bytes;
				_MF_LCDATA.SixthIndex = _MF_ID.Index;
				_MF_ID = qualifier;

				_MF_LCDATA.NinthBytes = _MF_ID.Bytes;
				_MF_LCDATA.NinthIndex = _MF_ID.Index;
				_MF_ID = unhash;

				_MF_LCDATA.EleventhBytes = _MF_ID.Bytes;
				_MF_LCDATA.EleventhIndex = _MF_ID.Index;
				_MF_ID = unsymptr;

				_MF_LCDATA.RefBytes = _MF_ID.Bytes;
				_MF_LCDATA.RefIndex = _MF_ID.Index;

				_MF_PERFORM_128914_82(ref _MF_LCDATA);
			}
		}

		finally
		{
			QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUNUNIT);
		}
		return _MF_LCDATA._MF_RETTEMP;
	}

	/// <summary>
	/// Binds symstring to First, symstringlen to Fourth, refData to Sixth, hash to Ninth and
	/// unsymptr to Ref, then runs step 81. Here the hash lands in Ninth, the slot where
	/// mfchk_lookupqual puts its qualifier.
	/// </summary>
	[QuabeVex.COBOL.Info.Callable()]
	public long mfchk_lookupqualref(QuabeVex.COBOL.Program.Reference unsymptr, QuabeVex.COBOL.Program.Reference symstring, QuabeVex.COBOL.Program.Reference symstringlen, QuabeVex.COBOL.Program.Reference refData, QuabeVex.COBOL.Program.Reference hash)
	{
		QuabeVex.COBOL.Program.RunUnitThread _MF_RUNUNIT = default (QuabeVex.COBOL.Program.RunUnitThread);

		_MF_LCTYPE_1 _MF_LCDATA = default (_MF_LCTYPE_1);
		try
		{
			_MF_RUNUNIT = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
			_MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUNUNIT, 704);
			_MF_INITDAT_0001F792(ref _MF_LCDATA);
			ClearReferences(ref _MF_LCDATA);
			{
				QuabeVex.COBOL.Program.Reference _MF_ID;
				_MF_ID = symstring;

				_MF_LCDATA.FirstBytes = _MF_ID.Bytes;
				_MF_LCDATA.FirstIndex = _MF_ID.Index;
				_MF_ID = symstringlen;

				_MF_LCDATA.FourthBytes = _MF_ID.Bytes;
				_MF_LCDATA.FourthIndex = _MF_ID.Index;
				_MF_ID = refData;

				_MF_LCDATA.SixthBytes = _MF_ID.Bytes;
				_MF_LCDATA.SixthIndex = _MF_ID.Index;
				_MF_ID = hash;

				_MF_LCDATA.NinthBytes = _MF_ID.Bytes;
				_MF_LCDATA.NinthIndex = _MF_ID.Index;
				_MF_ID = unsymptr;

				_MF_LCDATA.RefBytes = _MF_ID.Bytes;
				_MF_LCDATA.RefIndex = _MF_ID.Index;

				_MF_PERFORM_128914_81(ref _MF_LCDATA);
			}
		}

		finally
		{
			QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUNUNIT);
		}
		return _MF_LCDATA._MF_RETTEMP;
	}

	/// <summary>
	/// Like mfchk_lookupqual without the hash: qualifierlen goes to Sixth and qualifier to Ninth,
	/// while Eleventh stays null. Step 80 runs.
	/// </summary>
	[QuabeVex.COBOL.Info.Callable()]
	public long mfchk_lookupretry(QuabeVex.COBOL.Program.Reference unsymptr, QuabeVex.COBOL.Program.Reference symstring, QuabeVex.COBOL.Program.Reference symstringlen, QuabeVex.COBOL.Program.Reference qualifierlen, QuabeVex.COBOL.Program.Reference qualifier)
	{
		QuabeVex.COBOL.Program.RunUnitThread _MF_RUNUNIT = default (QuabeVex.COBOL.Program.RunUnitThread);

		_MF_LCTYPE_1 _MF_LCDATA = default (_MF_LCTYPE_1);
		try
		{
			_MF_RUNUNIT = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
			_MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUNUNIT, 704);
			_MF_INITDAT_0001F792(ref _MF_LCDATA);
			ClearReferences(ref _MF_LCDATA);
			{
				QuabeVex.COBOL.Program.Reference _MF_ID;
				_MF_ID = symstring;

				_MF_LCDATA.FirstBytes = _MF_ID.Bytes;
				_MF_LCDATA.FirstIndex = _MF_ID.Index;
				_MF_ID = symstringlen;

				_MF_LCDATA.FourthBytes = _MF_ID.Bytes;
				_MF_LCDATA.FourthIndex = _MF_ID.Index;
				_MF_ID = qualifierlen;

				_MF_LCDATA.SixthBytes = _MF_ID.Bytes;
				_MF_LCDATA.SixthIndex = _MF_ID.Index;
				_MF_ID = qualifier;

				_MF_LCDATA.NinthBytes = _MF_ID.Bytes;
				_MF_LCDATA.NinthIndex = _MF_ID.Index;
				_MF_ID = unsymptr;

				_MF_LCDATA.RefBytes = _MF_ID.Bytes;
				_MF_LCDATA.RefIndex = _MF_ID.Index;

				_MF_PERFORM_128914_80(ref _MF_LCDATA);
			}
		}

		finally
		{
			QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUNUNIT);
		}
		return _MF_LCDATA._MF_RETTEMP;
	}

	/// <summary>
	/// symsym goes to Fourth, unsymsym to Sixth and symid to Ref, then step 79 runs. The result is
	/// returned from _MF_RETTEMP.
	/// </summary>
	[QuabeVex.COBOL.Info.Callable()]
	public long mfchk_readentry(QuabeVex.COBOL.Program.Reference symid, QuabeVex.COBOL.Program.Reference symsym, QuabeVex.COBOL.Program.Reference unsymsym)
	{
		QuabeVex.COBOL.Program.RunUnitThread _MF_RUNUNIT = default (QuabeVex.COBOL.Program.RunUnitThread);

		_MF_LCTYPE_1 _MF_LCDATA = default (_MF_LCTYPE_1);
		try
		{
			_MF_RUNUNIT = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
			_MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUNUNIT, 704);
			_MF_INITDAT_0001F792(ref _MF_LCDATA);
			ClearReferences(ref _MF_LCDATA);
			{
				QuabeVex.COBOL.Program.Reference _MF_ID;
				_MF_ID = symsym;

				_MF_LCDATA.FourthBytes = _MF_ID.Bytes;
				_MF_LCDATA.FourthIndex = _MF_ID.Index;
				_MF_ID = unsymsym;

				_MF_LCDATA.SixthBytes = _MF_ID.Bytes;
				_MF_LCDATA.SixthIndex = _MF_ID.Index;
				_MF_ID = symid;

				_MF_LCDATA.RefBytes = _MF_ID.Bytes;
				_MF_LCDATA.RefIndex = _MF_ID.Index;

				_MF_PERFORM_128914_79(ref _MF_LCDATA);
			}
		}

		finally
		{
			QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUNUNIT);
		}
		return _MF_LCDATA._MF_RETTEMP;
	}

	/// <summary>
	/// Differs from mfchk_readentry in placement: symsym goes to Sixth instead of Fourth, and
	/// Fourth stays null. symidValue travels separately in DictOffset, the same field
	/// mfchk_pointchain uses for its chain value. Step 78 runs.
	/// </summary>
	[QuabeVex.COBOL.Info.Callable()]
	public long mfchk_readrawentry(QuabeVex.COBOL.Program.Reference symid, uint symidValue, QuabeVex.COBOL.Program.Reference symsym)
	{
		QuabeVex.COBOL.Program.RunUnitThread _MF_RUNUNIT = default (QuabeVex.COBOL.Program.RunUnitThread);

		_MF_LCTYPE_1 _MF_LCDATA = default (_MF_LCTYPE_1);
		try
		{
			_MF_RUNUNIT = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
			_MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUNUNIT, 704);
			_MF_INITDAT_0001F792(ref _MF_LCDATA);
			ClearReferences(ref _MF_LCDATA);
			{
				QuabeVex.COBOL.Program.Reference _MF_ID;
				_MF_ID = symsym;

				_MF_LCDATA.SixthBytes = _MF_ID.Bytes;
				_MF_LCDATA.SixthIndex = _MF_ID.Index;

				_MF_ID = symid;

				_MF_LCDATA.RefBytes = _MF_ID.Bytes;
				_MF_LCDATA.RefIndex = _MF_ID.Index;

				_MF_LCDATA.DictOffset = symidValue;

				_MF_PERFORM_128914_78(ref _MF_LCDATA);
			}
		}

		finally
		{
			QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUNUNIT);
		}
		return _MF_LCDATA._MF_RETTEMP;
	}

	/// <summary>
	/// dictname goes to Fourth, dictnameLen to Sixth, asource to Seventh, asourceLen to Tenth and
	/// symid to Ref, then step 77 runs. mfchk_readdictname binds identically and runs step 76
	/// instead.
	/// </summary>
	[QuabeVex.COBOL.Info.Callable()]
	public long mfchk_readdictnameupper(QuabeVex.COBOL.Program.Reference symid, QuabeVex.COBOL.Program.Reference dictname, QuabeVex.COBOL.Program.Reference dictnameLen, QuabeVex.COBOL.Program.Reference asource, QuabeVex.COBOL.Program.Reference asourceLen)
	{
		QuabeVex.COBOL.Program.RunUnitThread _MF_RUNUNIT = default (QuabeVex.COBOL.Program.RunUnitThread);

		_MF_LCTYPE_1 _MF_LCDATA = default (_MF_LCTYPE_1);
		try
		{
			_MF_RUNUNIT = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
			_MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUNUNIT, 704);
			_MF_INITDAT_0001F792(ref _MF_LCDATA);
			ClearReferences(ref _MF_LCDATA);
			{
				QuabeVex.COBOL.Program.Reference _MF_ID;
				_MF_ID = dictname;

				_MF_LCDATA.FourthBytes = _MF_ID.Bytes;
				_MF_LCDATA.FourthIndex = _MF_ID.Index;
				_MF_ID = dictnameLen;

				_MF_LCDATA.SixthBytes = _MF_ID.Bytes;
				_MF_LCDATA.SixthIndex = _MF_ID.Index;
				_MF_ID = asource;

				_MF_LCDATA.SeventhBytes = _MF_ID.Bytes;
				_MF_LCDATA.SeventhIndex = _MF_ID.Index;
				_MF_ID = asourceLen;

				_MF_LCDATA.TenthBytes = _MF_ID.Bytes;
				_MF_LCDATA.TenthIndex = _MF_ID.Index;
				_MF_ID = symid;

				_MF_LCDATA.RefBytes = _MF_ID.Bytes;
				_MF_LCDATA.RefIndex = _MF_ID.Index;

				_MF_PERFORM_128914_77(ref _MF_LCDATA);
			}
		}

		finally
		{
			QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUNUNIT);
		}
		return _MF_LCDATA._MF_RETTEMP;
	}

	/// <summary>
	/// Same five-slot binding as mfchk_readdictnameupper. Only the step number differs: 76 here
	/// against 77 there.
	/// </summary>
	[QuabeVex.COBOL.Info.Callable()]
	public long mfchk_readdictname(QuabeVex.COBOL.Program.Reference symid, QuabeVex.COBOL.Program.Reference dictname, QuabeVex.COBOL.Program.Reference dictnameLen, QuabeVex.COBOL.Program.Reference asource, QuabeVex.COBOL.Program.Reference asourceLen)
	{
		QuabeVex.COBOL.Program.RunUnitThread _MF_RUNUNIT = default (QuabeVex.COBOL.Program.RunUnitThread);

		_MF_LCTYPE_1 _MF_LCDATA = default (_MF_LCTYPE_1);
		try
		{
			_MF_RUNUNIT = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
			_MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUNUNIT, 704);
			_MF_INITDAT_0001F792(ref _MF_LCDATA);
			ClearReferences(ref _MF_LCDATA);
			{
				QuabeVex.COBOL.Program.Reference _MF_ID;
				_MF_ID = dictname;

				_MF_LCDATA.FourthBytes = _MF_ID.Bytes;
				_MF_LCDATA.FourthIndex = _MF_ID.Index;
				_MF_ID = dictnameLen;

				_MF_LCDATA.SixthBytes = _MF_ID.Bytes;
				_MF_LCDATA.SixthIndex = _MF_ID.Index;
				_MF_ID = asource;

				_MF_LCDATA.SeventhBytes = _MF_ID.Bytes;
				_MF_LCDATA.SeventhIndex = _MF_ID.Index;
				_MF_ID = asourceLen;

				_MF_LCDATA.TenthBytes = _MF_ID.Bytes;
				_MF_LCDATA.TenthIndex = _MF_ID.Index;
				_MF_ID = symid;

				_MF_LCDATA.RefBytes = _MF_ID.Bytes;
				_MF_LCDATA.RefIndex = _MF_ID.Index;

				_MF_PERFORM_128914_76(ref _MF_LCDATA);
			}
		}

		finally
		{
			QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUNUNIT);
		}
		return _MF_LCDATA._MF_RETTEMP;
	}

	/// <summary>
	/// Binds sichain to Ref and carries chain through DictOffset in both directions. The value goes
	/// in before step 75, and whatever the step leaves there is written back.
	/// </summary>
	[QuabeVex.COBOL.Info.Callable()]
	public void mfchk_pointchain(QuabeVex.COBOL.Program.Reference sichain, ref uint chain)
	{
		QuabeVex.COBOL.Program.RunUnitThread _MF_RUNUNIT = default (QuabeVex.COBOL.Program.RunUnitThread);

		_MF_LCTYPE_1 _MF_LCDATA = default (_MF_LCTYPE_1);
		try
		{
			_MF_RUNUNIT = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
			_MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUNUNIT, 704);
			_MF_INITDAT_0001F792(ref _MF_LCDATA);
			ClearReferences(ref _MF_LCDATA);
			QuabeVex.COBOL.Program.Reference _MF_ID = sichain;

			_MF_LCDATA.RefBytes = _MF_ID.Bytes;
			_MF_LCDATA.RefIndex = _MF_ID.Index;
			_MF_LCDATA.DictOffset = chain;

			_MF_PERFORM_128914_75(ref _MF_LCDATA);
		}

		finally
		{
			QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUNUNIT);
		}
		// Written back only after a normal exit. For example, chain 40 passed in and not touched
		// by the step returns as 40.
		chain = _MF_LCDATA.DictOffset;
	}

	/// <summary>
	/// sihash goes into Ref, hash into HashValue and symptrsave into ByteCount. Step 74 runs, and
	/// both values are copied back afterwards. mfchk_restorehash and mfchk_restorehashglobal use
	/// exactly this binding and copy-back, with steps 73 and 72.
	/// </summary>
	[QuabeVex.COBOL.Info.Callable()]
	public void mfchk_savehash(QuabeVex.COBOL.Program.Reference sihash, ref ushort hash, ref uint symptrsave)
	{
		QuabeVex.COBOL.Program.RunUnitThread _MF_RUNUNIT = default (QuabeVex.COBOL.Program.RunUnitThread);

		_MF_LCTYPE_1 _MF_LCDATA = default (_MF_LCTYPE_1);
		try
		{
			_MF_RUNUNIT = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
			_MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUNUNIT, 704);
			_MF_INITDAT_0001F792(ref _MF_LCDATA);
			ClearReferences(ref _MF_LCDATA);
			QuabeVex.COBOL.Program.Reference _MF_ID = sihash;

			_MF_LCDATA.RefBytes = _MF_ID.Bytes;
			_MF_LCDATA.RefIndex = _MF_ID.Index;
			_MF_LCDATA.HashValue = hash;
			_MF_LCDATA.ByteCount = symptrsave;

			_MF_PERFORM_128914_74(ref _MF_LCDATA);
		}

		finally
		{
			QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUNUNIT);
		}
		// Both ref values are written back together, and only if the try block completed. An
		// exception leaves hash and symptrsave as the caller passed them.
		hash = _MF_LCDATA.HashValue;
		symptrsave = _MF_LCDATA.ByteCount;
	}

	/// <summary>
	/// Same in/out binding as mfchk_savehash, running step 73. hash and symptrsave are updated only
	/// if the call does not throw.
	/// </summary>
	[QuabeVex.COBOL.Info.Callable()]
	public void mfchk_restorehash(QuabeVex.COBOL.Program.Reference sihash, ref ushort hash, ref uint symptrsave)
	{
		QuabeVex.COBOL.Program.RunUnitThread _MF_RUNUNIT = default (QuabeVex.COBOL.Program.RunUnitThread);

		_MF_LCTYPE_1 _MF_LCDATA = default (_MF_LCTYPE_1);
		try
		{
			_MF_RUNUNIT = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
			_MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUNUNIT, 704);
			_MF_INITDAT_0001F792(ref _MF_LCDATA);
			ClearReferences(ref _MF_LCDATA);
			QuabeVex.COBOL.Program.Reference _MF_ID = sihash;

			_MF_LCDATA.RefBytes = _MF_ID.Bytes;
			_MF_LCDATA.RefIndex = _MF_ID.Index;
			_MF_LCDATA.HashValue = hash;
			_MF_LCDATA.ByteCount = symptrsave;

			_MF_PERFORM_128914_73(ref _MF_LCDATA);
		}

		finally
		{
			QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUNUNIT);
		}
		hash = _MF_LCDATA.HashValue;
		symptrsave = _MF_LCDATA.ByteCount;
	}

	/// <summary>
	/// Same binding and copy-back as mfchk_savehash and mfchk_restorehash, running step 72.
	/// </summary>
	[QuabeVex.COBOL.Info.Callable()]
	public void mfchk_restorehashglobal(QuabeVex.COBOL.Program.Reference sihash, ref ushort hash, ref uint symptrsave)
	{
		QuabeVex.COBOL.Program.RunUnitThread _MF_RUNUNIT = default (QuabeVex.COBOL.Program.RunUnitThread);

		_MF_LCTYPE_1 _MF_LCDATA = default (_MF_LCTYPE_1);
		try
		{
			_MF_RUNUNIT = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
			_MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUNUNIT, 704);
			_MF_INITDAT_0001F792(ref _MF_LCDATA);
			ClearReferences(ref _MF_LCDATA);
			QuabeVex.COBOL.Program.Reference _MF_ID = sihash;

			_MF_LCDATA.RefBytes = _MF_ID.Bytes;
			_MF_LCDATA.RefIndex = _MF_ID.Index;
			_MF_LCDATA.HashValue = hash;
			_MF_LCDATA.ByteCount = symptrsave;

			_MF_PERFORM_128914_72(ref _MF_LCDATA);
		}

		finally
		{
			QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUNUNIT);
		}
		hash = _MF_LCDATA.HashValue;
		symptrsave = _MF_LCDATA.ByteCount;
	}

	/// <summary>
	/// sisym goes to Ref, tmp to ProgValue and offsetE to ContextLine, then step 71 runs. Nothing
	/// is copied back. mfchk_setclsrange sends its tmp to the same ProgValue but its offsetE to
	/// ClassLow.
	/// </summary>
	[QuabeVex.COBOL.Info.Callable()]
	public void mfchk_setprog(QuabeVex.COBOL.Program.Reference sisym, uint tmp, uint offsetE)
	{
		QuabeVex.COBOL.Program.RunUnitThread _MF_RUNUNIT = default (QuabeVex.COBOL.Program.RunUnitThread);

		_MF_LCTYPE_1 _MF_LCDATA = default (_MF_LCTYPE_1);
		try
		{
			_MF_RUNUNIT = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
			_MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUNUNIT, 704);
			_MF_INITDAT_0001F792(ref _MF_LCDATA);
			ClearReferences(ref _MF_LCDATA);
			QuabeVex.COBOL.Program.Reference _MF_ID = sisym;

			_MF_LCDATA.RefBytes = _MF_ID.Bytes;
			_MF_LCDATA.RefIndex = _MF_ID.Index;
			_MF_LCDATA.ProgValue = tmp;
			_MF_LCDATA.ContextLine = offsetE;

			_MF_PERFORM_128914_71(ref _MF_LCDATA);
		}

		finally
		{
			QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUNUNIT);
		}
	}

	/// <summary>
	/// Fills ProgValue from tmp before step 70 and copies it back afterwards, so tmp is both input
	/// and output. mfchk_setprog writes into the same struct field, but each call has its own
	/// struct, so no value passes between the two calls through that field.
	/// </summary>
	[QuabeVex.COBOL.Info.Callable()]
	public void mfchk_getprog(QuabeVex.COBOL.Program.Reference sisym, ref uint tmp)
	{
		QuabeVex.COBOL.Program.RunUnitThread _MF_RUNUNIT = default (QuabeVex.COBOL.Program.RunUnitThread);

		_MF_LCTYPE_1 _MF_LCDATA = default (_MF_LCTYPE_1);
		try
		{
			_MF_RUNUNIT = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
			_MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUNUNIT, 704);
			_MF_INITDAT_0001F792(ref _MF_LCDATA);
			ClearReferences(ref _MF_LCDATA);
			QuabeVex.COBOL.Program.Reference _MF_ID = sisym;

			_MF_LCDATA.RefBytes = _MF_ID.Bytes;
			_MF_LCDATA.RefIndex = _MF_ID.Index;
			_MF_LCDATA.ProgValue = tmp;

			_MF_PERFORM_128914_70(ref _MF_LCDATA);
		}

		finally
		{
			QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUNUNIT);
		}
		tmp = _MF_LCDATA.ProgValue;
	}

	/// <summary>
	/// Binds only sisym, into Ref, and runs step 69. mfchk_setint has the same shape with step 68.
	/// </summary>
	[QuabeVex.COBOL.Info.Callable()]
	public void mfchk_setext(QuabeVex.COBOL.Program.Reference sisym)
	{
		QuabeVex.COBOL.Program.RunUnitThread _MF_RUNUNIT = default (QuabeVex.COBOL.Program.RunUnitThread);

		_MF_LCTYPE_1 _MF_LCDATA = default (_MF_LCTYPE_1);
		try
		{
			_MF_RUNUNIT = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
			_MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUNUNIT, 704);
			_MF_INITDAT_0001F792(ref _MF_LCDATA);
			ClearReferences(ref _MF_LCDATA);
			QuabeVex.COBOL.Program.Reference _MF_ID = sisym;

			_MF_LCDATA.RefBytes = _MF_ID.Bytes;
			_MF_LCDATA.RefIndex = _MF_ID.Index;

			_MF_PERFORM_128914_69(ref _MF_LCDATA);
		}

		finally
		{
			QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUNUNIT);
		}
	}

	/// <summary>
	/// Same single-reference binding as mfchk_setext, running step 68. Nothing is returned or
	/// copied back.
	/// </summary>
	[QuabeVex.COBOL.Info.Callable()]
	public void mfchk_setint(QuabeVex.COBOL.Program.Reference sisym)
	{
		QuabeVex.COBOL.Program.RunUnitThread _MF_RUNUNIT = default (QuabeVex.COBOL.Program.RunUnitThread);

		_MF_LCTYPE_1 _MF_LCDATA = default (_MF_LCTYPE_1);
		try
		{
			_MF_RUNUNIT = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
			_MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUNUNIT, 704);
			_MF_INITDAT_0001F792(ref _MF_LCDATA);
			ClearReferences(ref _MF_LCDATA);
			QuabeVex.COBOL.Program.Reference _MF_ID = sisym;

			_MF_LCDATA.RefBytes = _MF_ID.Bytes;
			_MF_LCDATA.RefIndex = _MF_ID.Index;

			_MF_PERFORM_128914_68(ref _MF_LCDATA);
		}

		finally
		{
			QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUNUNIT);
		}
	}

	/// <summary>
	/// sisym goes to Ref, tmp to ProgValue and offsetE to ClassLow, then step 67 runs. Nothing is
	/// copied back.
	/// </summary>
	[QuabeVex.COBOL.Info.Callable()]
	public void mfchk_setclsrange(QuabeVex.COBOL.Program.Reference sisym, uint tmp, uint offsetE)
	{
		QuabeVex.COBOL.Program.RunUnitThread _MF_RUNUNIT = default (QuabeVex.COBOL.Program.RunUnitThread);

		_MF_LCTYPE_1 _MF_LCDATA = default (_MF_LCTYPE_1);
		try
		{
			_MF_RUNUNIT = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
			_MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUNUNIT, 704);
			_MF_INITDAT_0001F792(ref _MF_LCDATA);
			ClearReferences(ref _MF_LCDATA);
			QuabeVex.COBOL.Program.Reference _MF_ID = sisym;

			_MF_LCDATA.RefBytes = _MF_ID.Bytes;
			_MF_LCDATA.RefIndex = _MF_ID.Index;
			_MF_LCDATA.ProgValue = tmp;
			_MF_LCDATA.ClassLow = offsetE;

			_MF_PERFORM_128914_67(ref _MF_LCDATA);
		}

		finally
		{
			QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUNUNIT);
		}
	}

	/// <summary>
	/// tmp travels in and out through ContextValue around step 66. mfchk_converttodictoffset,
	/// mfchk_getindextablesize and mfchk_setdictend move their own in/out values through this same
	/// field, each within its own call.
	/// </summary>
	[QuabeVex.COBOL.Info.Callable()]
	public void mfchk_getdictend(QuabeVex.COBOL.Program.Reference sisym, ref uint tmp)
	{
		QuabeVex.COBOL.Program.RunUnitThread _MF_RUNUNIT = default (QuabeVex.COBOL.Program.RunUnitThread);

		_MF_LCTYPE_1 _MF_LCDATA = default (_MF_LCTYPE_1);
		try
		{
			_MF_RUNUNIT = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
			_MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUNUNIT, 704);
			_MF_INITDAT_0001F792(ref _MF_LCDATA);
			ClearReferences(ref _MF_LCDATA);
			QuabeVex.COBOL.Program.Reference _MF_ID = sisym;

			_MF_LCDATA.RefBytes = _MF_ID.Bytes;
			_MF_LCDATA.RefIndex = _MF_ID.Index;
			_MF_LCDATA.ContextValue = tmp;

			_MF_PERFORM_128914_66(ref _MF_LCDATA);
		}

		finally
		{
			QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUNUNIT);
		}
		tmp = _MF_LCDATA.ContextValue;
	}

	/// <summary>
	/// disymValue goes into ContextValue before step 65 and is read back from it afterwards. disym
	/// is bound into Ref.
	/// </summary>
	[QuabeVex.COBOL.Info.Callable()]
	public void mfchk_converttodictoffset(QuabeVex.COBOL.Program.Reference disym, ref uint disymValue)
	{
		QuabeVex.COBOL.Program.RunUnitThread _MF_RUNUNIT = default (QuabeVex.COBOL.Program.RunUnitThread);

		_MF_LCTYPE_1 _MF_LCDATA = default (_MF_LCTYPE_1);
		try
		{
			_MF_RUNUNIT = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
			_MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUNUNIT, 704);
			_MF_INITDAT_0001F792(ref _MF_LCDATA);
			ClearReferences(ref _MF_LCDATA);
			QuabeVex.COBOL.Program.Reference _MF_ID = disym;

			_MF_LCDATA.RefBytes = _MF_ID.Bytes;
			_MF_LCDATA.RefIndex = _MF_ID.Index;
			_MF_LCDATA.ContextValue = disymValue;

			_MF_PERFORM_128914_65(ref _MF_LCDATA);
		}

		finally
		{
			QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUNUNIT);
		}
		disymValue = _MF_LCDATA.ContextValue;
	}

	/// <summary>
	/// pos is bound into Second, a slot that no other entry fills, and sisym into Ref. Step 64
	/// runs, and no parameter is copied back.
	/// </summary>
	[QuabeVex.COBOL.Info.Callable()]
	public void mfchk_getdictptr(QuabeVex.COBOL.Program.Reference sisym, QuabeVex.COBOL.Program.Reference pos)
	{
		QuabeVex.COBOL.Program.RunUnitThread _MF_RUNUNIT = default (QuabeVex.COBOL.Program.RunUnitThread);

		_MF_LCTYPE_1 _MF_LCDATA = default (_MF_LCTYPE_1);
		try
		{
			_MF_RUNUNIT = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
			_MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUNUNIT, 704);
			_MF_INITDAT_0001F792(ref _MF_LCDATA);
			ClearReferences(ref _MF_LCDATA);
			QuabeVex.COBOL.Program.Reference _MF_ID = pos;

			_MF_LCDATA.SecondBytes = _MF_ID.Bytes;
			_MF_LCDATA.SecondIndex = _MF_ID.Index;
			_MF_ID = sisym;

			_MF_LCDATA.RefBytes = _MF_ID.Bytes;
			_MF_LCDATA.RefIndex = _MF_ID.Index;

			_MF_PERFORM_128914_64(ref _MF_LCDATA);
		}

		finally
		{
			QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUNUNIT);
		}
	}

	/// <summary>
	/// As in mfchk_getdictptr, but pos goes into Third, a slot no other entry fills. Step 63 runs.
	/// </summary>
	[QuabeVex.COBOL.Info.Callable()]
	public void mfchk_getindextableptr(QuabeVex.COBOL.Program.Reference sisym, QuabeVex.COBOL.Program.Reference pos)
	{
		QuabeVex.COBOL.Program.RunUnitThread _MF_RUNUNIT = default (QuabeVex.COBOL.Program.RunUnitThread);

		_MF_LCTYPE_1 _MF_LCDATA = default (_MF_LCTYPE_1);
		try
		{
			_MF_RUNUNIT = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
			_MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUNUNIT, 704);
			_MF_INITDAT_0001F792(ref _MF_LCDATA);
			ClearReferences(ref _MF_LCDATA);
			QuabeVex.COBOL.Program.Reference _MF_ID = pos;

			_MF_LCDATA.ThirdBytes = _MF_ID.Bytes;
			_MF_LCDATA.ThirdIndex = _MF_ID.Index;
			_MF_ID = sisym;

			_MF_LCDATA.RefBytes = _MF_ID.Bytes;
			_MF_LCDATA.RefIndex = _MF_ID.Index;

			_MF_PERFORM_128914_63(ref _MF_LCDATA);
		}

		finally
		{
			QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUNUNIT);
		}
	}

	/// <summary>
	/// tmp travels in and out through ContextValue around step 62, the same pattern as
	/// mfchk_getdictend.
	/// </summary>
	[QuabeVex.COBOL.Info.Callable()]
	public void mfchk_getindextablesize(QuabeVex.COBOL.Program.Reference sisym, ref uint tmp)
	{
		QuabeVex.COBOL.Program.RunUnitThread _MF_RUNUNIT = default (QuabeVex.COBOL.Program.RunUnitThread);

		_MF_LCTYPE_1 _MF_LCDATA = default (_MF_LCTYPE_1);
		try
		{
			_MF_RUNUNIT = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
			_MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUNUNIT, 704);
			_MF_INITDAT_0001F792(ref _MF_LCDATA);
			ClearReferences(ref _MF_LCDATA);
			QuabeVex.COBOL.Program.Reference _MF_ID = sisym;

			_MF_LCDATA.RefBytes = _MF_ID.Bytes;
			_MF_LCDATA.RefIndex = _MF_ID.Index;
			_MF_LCDATA.ContextValue = tmp;

			_MF_PERFORM_128914_62(ref _MF_LCDATA);
		}

		finally
		{
			QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUNUNIT);
		}
		tmp = _MF_LCDATA.ContextValue;
	}

	/// <summary>
	/// Here disym is a ref uint, not a Reference. It goes into ContextValue before step 59 and is
	/// copied back afterwards.
	/// </summary>
	[QuabeVex.COBOL.Info.Callable()]
	public void mfchk_setdictend(QuabeVex.COBOL.Program.Reference sisym, ref uint disym)
	{
		QuabeVex.COBOL.Program.RunUnitThread _MF_RUNUNIT = default (QuabeVex.COBOL.Program.RunUnitThread);

		_MF_LCTYPE_1 _MF_LCDATA = default (_MF_LCTYPE_1);
		try
		{
			_MF_RUNUNIT = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
			_MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUNUNIT, 704);
			_MF_INITDAT_0001F792(ref _MF_LCDATA);
			ClearReferences(ref _MF_LCDATA);
			QuabeVex.COBOL.Program.Reference _MF_ID = sisym;

			_MF_LCDATA.RefBytes = _MF_ID.Bytes;
			_MF_LCDATA.RefIndex = _MF_ID.Index;
			_MF_LCDATA.ContextValue = disym;

			_MF_PERFORM_128914_59(ref _MF_LCDATA);
		}

		finally
		{
			QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUNUNIT);
		}
		disym = _MF_LCDATA.ContextValue;
	}

	/// <summary>
	/// sisym goes into Ref and cline into DictCtxLine, then step 58 runs. DictCtxLine also receives
	/// the third argument of mfchk_setdictcontext and of mfchk_setdictcontextline.
	/// </summary>
	[QuabeVex.COBOL.Info.Callable()]
	public void mfchk_setcontextline(QuabeVex.COBOL.Program.Reference sisym, uint cline)
	{
		QuabeVex.COBOL.Program.RunUnitThread _MF_RUNUNIT = default (QuabeVex.COBOL.Program.RunUnitThread);

		_MF_LCTYPE_1 _MF_LCDATA = default (_MF_LCTYPE_1);
		try
		{
			_MF_RUNUNIT = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
			_MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUNUNIT, 704);
			_MF_INITDAT_0001F792(ref _MF_LCDATA);
			ClearReferences(ref _MF_LCDATA);
			QuabeVex.COBOL.Program.Reference _MF_ID = sisym;

			_MF_LCDATA.RefBytes = _MF_ID.Bytes;
			_MF_LCDATA.RefIndex = _MF_ID.Index;
			_MF_LCDATA.DictCtxLine = cline;

			_MF_PERFORM_128914_58(ref _MF_LCDATA);
		}

		finally
		{
			QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUNUNIT);
		}
	}

	/// <summary>
	/// Two scalars: tmp goes to DictCtx and the third argument to DictCtxLine, with sisym in Ref.
	/// Step 57 runs. mfchk_setdictcontextline fills the same two fields and runs step 56.
	/// </summary>
	[QuabeVex.COBOL.Info.Callable()]
	public void mfchk_setdictcontext(QuabeVex.COBOL.Program.Reference sisym, uint tmp, uint hh)
	{
		QuabeVex.COBOL.Program.RunUnitThread _MF_RUNUNIT = default (QuabeVex.COBOL.Program.RunUnitThread);

		_MF_LCTYPE_1 _MF_LCDATA = default (_MF_LCTYPE_1);
		try
		{
			_MF_RUNUNIT = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
			_MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUNUNIT, 704);
			_MF_INITDAT_0001F792(ref _MF_LCDATA);
			ClearReferences(ref _MF_LCDATA);
			QuabeVex.COBOL.Program.Reference _MF_ID = sisym;

			_MF_LCDATA.RefBytes = _MF_ID.Bytes;
			_MF_LCDATA.RefIndex = _MF_ID.Index;
			_MF_LCDATA.DictCtx = tmp;
			_MF_LCDATA.DictCtxLine = hh;

			_MF_PERFORM_128914_57(ref _MF_LCDATA);
		}

		finally
		{
			QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUNUNIT);
		}
	}

	/// <summary>
	/// Same field binding as mfchk_setdictcontext (tmp to DictCtx, line to DictCtxLine), running
	/// step 56.
	/// </summary>
	[QuabeVex.COBOL.Info.Callable()]
	public void mfchk_setdictcontextline(QuabeVex.COBOL.Program.Reference sisym, uint tmp, uint line)
	{
		QuabeVex.COBOL.Program.RunUnitThread _MF_RUNUNIT = default (QuabeVex.COBOL.Program.RunUnitThread);

		_MF_LCTYPE_1 _MF_LCDATA = default (_MF_LCTYPE_1);
		try
		{
			_MF_RUNUNIT = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
			_MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUNUNIT, 704);
			_MF_INITDAT_0001F792(ref _MF_LCDATA);
			ClearReferences(ref _MF_LCDATA);
			QuabeVex.COBOL.Program.Reference _MF_ID = sisym;

			_MF_LCDATA.RefBytes = _MF_ID.Bytes;
			_MF_LCDATA.RefIndex = _MF_ID.Index;
			_MF_LCDATA.DictCtx = tmp;
			_MF_LCDATA.DictCtxLine = line;

			_MF_PERFORM_128914_56(ref _MF_LCDATA);
		}

		finally
		{
			QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUNUNIT);
		}
	}

	/// <summary>
	/// pos goes into Twelfth and sisym into Ref, then step 55 runs. mfchk_setdictcontext2 puts its
	/// second reference into this same Twelfth slot and runs step 54.
	/// </summary>
	[QuabeVex.COBOL.Info.Callable()]
	public void mfchk_getdictcontext(QuabeVex.COBOL.Program.Reference sisym, QuabeVex.COBOL.Program.Reference pos)
	{
		QuabeVex.COBOL.Program.RunUnitThread _MF_RUNUNIT = default (QuabeVex.COBOL.Program.RunUnitThread);

		_MF_LCTYPE_1 _MF_LCDATA = default (_MF_LCTYPE_1);
		try
		{
			_MF_RUNUNIT = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
			_MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUNUNIT, 704);
			_MF_INITDAT_0001F792(ref _MF_LCDATA);
			ClearReferences(ref _MF_LCDATA);
			QuabeVex.COBOL.Program.Reference _MF_ID = pos;

			_MF_LCDATA.TwelfthBytes = _MF_ID.Bytes;
			_MF_LCDATA.TwelfthIndex = _MF_ID.Index;
			_MF_ID = sisym;

			_MF_LCDATA.RefBytes = _MF_ID.Bytes;
			_MF_LCDATA.RefIndex = _MF_ID.Index;

			_MF_PERFORM_128914_55(ref _MF_LCDATA);
		}

		finally
		{
			QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUNUNIT);
		}
	}

	/// <summary>
	/// The second argument goes into Twelfth, as pos does in mfchk_getdictcontext. Step 54 runs.
	/// </summary>
	[QuabeVex.COBOL.Info.Callable()]
	public void mfchk_setdictcontext2(QuabeVex.COBOL.Program.Reference sisym, QuabeVex.COBOL.Program.Reference hh)
	{
		QuabeVex.COBOL.Program.RunUnitThread _MF_RUNUNIT = default (QuabeVex.COBOL.Program.RunUnitThread);

		_MF_LCTYPE_1 _MF_LCDATA = default (_MF_LCTYPE_1);
		try
		{
			_MF_RUNUNIT = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
			_MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUNUNIT, 704);
			_MF_INITDAT_0001F792(ref _MF_LCDATA);
			ClearReferences(ref _MF_LCDATA);
			QuabeVex.COBOL.Program.Reference _MF_ID = hh;

			_MF_LCDATA.TwelfthBytes = _MF_ID.Bytes;
			_MF_LCDATA.TwelfthIndex = _MF_ID.Index;
			_MF_ID = sisym;

			_MF_LCDATA.RefBytes = _MF_ID.Bytes;
			_MF_LCDATA.RefIndex = _MF_ID.Index;

			_MF_PERFORM_128914_54(ref _MF_LCDATA);
		}

		finally
		{
			QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUNUNIT);
		}
	}

	/// <summary>
	/// tmp goes into ExplicitCtx, a field only this entry fills, and sisym into Ref. Step 53 runs.
	/// </summary>
	[QuabeVex.COBOL.Info.Callable()]
	public void mfchk_setcontextexplicit(QuabeVex.COBOL.Program.Reference sisym, uint tmp)
	{
		QuabeVex.COBOL.Program.RunUnitThread _MF_RUNUNIT = default (QuabeVex.COBOL.Program.RunUnitThread);

		_MF_LCTYPE_1 _MF_LCDATA = default (_MF_LCTYPE_1);
		try
		{
			_MF_RUNUNIT = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
			_MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUNUNIT, 704);
			_MF_INITDAT_0001F792(ref _MF_LCDATA);
			ClearReferences(ref _MF_LCDATA);
			QuabeVex.COBOL.Program.Reference _MF_ID = sisym;

			_MF_LCDATA.RefBytes = _MF_ID.Bytes;
			_MF_LCDATA.RefIndex = _MF_ID.Index;
			_MF_LCDATA.ExplicitCtx = tmp;

			_MF_PERFORM_128914_53(ref _MF_LCDATA);
		}

		finally
		{
			QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUNUNIT);
		}
	}

	/// <summary>
	/// Binds only sisym, then runs step 52. mfchk_setlocalblock and mfchk_endlocalblock bind the
	/// same Ref slot and add their own scalars.
	/// </summary>
	[QuabeVex.COBOL.Info.Callable()]
	public void mfchk_initlocalblock(QuabeVex.COBOL.Program.Reference sisym)
	{
		QuabeVex.COBOL.Program.RunUnitThread _MF_RUNUNIT = default (QuabeVex.COBOL.Program.RunUnitThread);

		_MF_LCTYPE_1 _MF_LCDATA = default (_MF_LCTYPE_1);
		try
		{
			_MF_RUNUNIT = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
			_MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUNUNIT, 704);
			_MF_INITDAT_0001F792(ref _MF_LCDATA);
			ClearReferences(ref _MF_LCDATA);
			QuabeVex.COBOL.Program.Reference _MF_ID = sisym;

			_MF_LCDATA.RefBytes = _MF_ID.Bytes;
			_MF_LCDATA.RefIndex = _MF_ID.Index;

			_MF_PERFORM_128914_52(ref _MF_LCDATA);
		}

		finally
		{
			QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUNUNIT);
		}
	}

	/// <summary>
	/// numTtc goes into LocalBlockA, and sisym into Ref, before step 51.
	/// </summary>
	[QuabeVex.COBOL.Info.Callable()]
	public void mfchk_setlocalblock(QuabeVex.COBOL.Program.Reference sisym, uint numTtc)
	{
		QuabeVex.COBOL.Program.RunUnitThread _MF_RUNUNIT = default (QuabeVex.COBOL.Program.RunUnitThread);

		_MF_LCTYPE_1 _MF_LCDATA = default (_MF_LCTYPE_1);
		try
		{
			_MF_RUNUNIT = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
			_MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUNUNIT, 704);
			_MF_INITDAT_0001F792(ref _MF_LCDATA);
			ClearReferences(ref _MF_LCDATA);
			QuabeVex.COBOL.Program.Reference _MF_ID = sisym;

			_MF_LCDATA.RefBytes = _MF_ID.Bytes;
			_MF_LCDATA.RefIndex = _MF_ID.Index;
			_MF_LCDATA.LocalBlockA = numTtc;

			_MF_PERFORM_128914_51(ref _MF_LCDATA);
		}

		finally
		{
			QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUNUNIT);
		}
	}

	/// <summary>
	/// tmpsymptr goes into LocalBlockB and xcc into LocalBlockC, then step 50 runs. LocalBlockA
	/// stays 0 in this call, because only mfchk_setlocalblock sets it and every call starts from a
	/// default struct.
	/// </summary>
	[QuabeVex.COBOL.Info.Callable()]
	public void mfchk_endlocalblock(QuabeVex.COBOL.Program.Reference sisym, uint tmpsymptr, uint xcc)
	{
		QuabeVex.COBOL.Program.RunUnitThread _MF_RUNUNIT = default (QuabeVex.COBOL.Program.RunUnitThread);

		_MF_LCTYPE_1 _MF_LCDATA = default (_MF_LCTYPE_1);
		try
		{
			_MF_RUNUNIT = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
			_MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUNUNIT, 704);
			_MF_INITDAT_0001F792(ref _MF_LCDATA);
			ClearReferences(ref _MF_LCDATA);
			QuabeVex.COBOL.Program.Reference _MF_ID = sisym;

			_MF_LCDATA.RefBytes = _MF_ID.Bytes;
			_MF_LCDATA.RefIndex = _MF_ID.Index;
			_MF_LCDATA.LocalBlockB = tmpsymptr;
			_MF_LCDATA.LocalBlockC = xcc;

			_MF_PERFORM_128914_50(ref _MF_LCDATA);
		}

		finally
		{
			QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUNUNIT);
		}
	}

	/// <summary>
	/// The only entry that fills Eighth: symstring goes there and the second argument into Tenth.
	/// Ref is not bound, so it is still null from ClearReferences when step 49 runs.
	/// </summary>
	[QuabeVex.COBOL.Info.Callable()]
	public void mfchk_gethash(QuabeVex.COBOL.Program.Reference symstring, QuabeVex.COBOL.Program.Reference hh)
	{
		QuabeVex.COBOL.Program.RunUnitThread _MF_RUNUNIT = default (QuabeVex.COBOL.Program.RunUnitThread);

		_MF_LCTYPE_1 _MF_LCDATA = default (_MF_LCTYPE_1);
		try
		{
			_MF_RUNUNIT = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
			_MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUNUNIT, 704);
			_MF_INITDAT_0001F792(ref _MF_LCDATA);
			ClearReferences(ref _MF_LCDATA);
			{
				QuabeVex.COBOL.Program.Reference _MF_ID;
				_MF_ID = symstring;

				_MF_LCDATA.EighthBytes = _MF_ID.Bytes;
				_MF_LCDATA.EighthIndex = _MF_ID.Index;
				_MF_ID = hh;

				_MF_LCDATA.TenthBytes = _MF_ID.Bytes;
				_MF_LCDATA.TenthIndex = _MF_ID.Index;

				_MF_PERFORM_128914_49(ref _MF_LCDATA);
			}
		}

		finally
		{
			QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUNUNIT);
		}
	}

	/// <summary>
	/// Binds sisym into Ref and runs step 48. Nothing is returned or copied back.
	/// </summary>
	[QuabeVex.COBOL.Info.Callable()]
	public void mfchk_resetxref(QuabeVex.COBOL.Program.Reference sisym)
	{
		QuabeVex.COBOL.Program.RunUnitThread _MF_RUNUNIT = default (QuabeVex.COBOL.Program.RunUnitThread);

		_MF_LCTYPE_1 _MF_LCDATA = default (_MF_LCTYPE_1);
		try
		{
			_MF_RUNUNIT = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
			_MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUNUNIT, 704);
			_MF_INITDAT_0001F792(ref _MF_LCDATA);
			ClearReferences(ref _MF_LCDATA);
			QuabeVex.COBOL.Program.Reference _MF_ID = sisym;

			_MF_LCDATA.RefBytes = _MF_ID.Bytes;
			_MF_LCDATA.RefIndex = _MF_ID.Index;

			_MF_PERFORM_128914_48(ref _MF_LCDATA);
		}

		finally
		{
			QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUNUNIT);
		}
	}

	/// <summary>
	/// Mixed binding: pos goes into Fifth (no other entry fills it), the last argument into Flag,
	/// posValue into ContextValue and jsymptr into SavedRef. Ref is left null. After step 47, all
	/// three scalars are copied back and _MF_RETTEMP is returned.
	/// </summary>
	[QuabeVex.COBOL.Info.Callable()]
	public long mfchk_restoredict(ref uint jsymptr, QuabeVex.COBOL.Program.Reference pos, ref uint posValue, ref byte eh)
	{
		QuabeVex.COBOL.Program.RunUnitThread _MF_RUNUNIT = default (QuabeVex.COBOL.Program.RunUnitThread);

		_MF_LCTYPE_1 _MF_LCDATA = default (_MF_LCTYPE_1);
		try
		{
			_MF_RUNUNIT = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
			_MF_LCDATA._MF_LCBLOCK = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(_MF_RUNUNIT, 704);
			_MF_INITDAT_0001F792(ref _MF_LCDATA);
			ClearReferences(ref _MF_LCDATA);
			{
				QuabeVex.COBOL.Program.Reference _MF_ID;
				_MF_ID = pos;

				_MF_LCDATA.FifthBytes = _MF_ID.Bytes;
				_MF_LCDATA.FifthIndex = _MF_ID.Index;
				_MF_LCDATA.Flag = eh;
				_MF_LCDATA.ContextValue = posValue;
				_MF_LCDATA.SavedRef = jsymptr;

				_MF_PERFORM_128914_47(ref _MF_LCDATA);
			}
		}

		finally
		{
			QuabeVex.COBOL.Program.Control.ProgramExit(_MF_RUNUNIT);
		}
		// Each copy reads a different field, so their order does not matter. All three are skipped
		// if the step throws.
		eh = _MF_LCDATA.Flag;
		posValue = _MF_LCDATA.ContextValue;
		jsymptr = _MF_LCDATA.SavedRef;
		return _MF_LCDATA._MF_RETTEMP;
	}

	/// <summary>
	/// Sets _MF_FIRST_TIME_1 to 0 when it is nonzero, so the result is 0 either way: 1 becomes 0
	/// and 0 stays 0. _MF_WSBLOCK and the control fields are left untouched.
	/// </summary>
	public void _MF_CANCEL()
	{

		if (_MF_FIRST_TIME_1 != 0)
		{
			_MF_FIRST_TIME_1 = 0;
		} 
	}

	/// <summary>
	/// Starts _MF_FIRST_TIME_1 at 0 and gives the instance its 256-byte working-storage array. The
	/// control slots remain null until assigned elsewhere.
	/// </summary>
	public SymbolCheck()
	{

		_MF_FIRST_TIME_1 = 0;

		_MF_WSBLOCK = new byte[256];
	}

	/// <summary>
	/// Per-call state, handed by ref to every step. LayoutKind.Auto lets the runtime order the
	/// fields however it likes, so nothing may rely on their memory order or size. Each reference
	/// argument occupies a pair (a byte array plus an int index), and scalar arguments go into the
	/// byte, ushort and uint fields.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
	private struct _MF_LCTYPE_1
	{
		/// <summary>
		/// Holds the byte arguments: sitype in mfchk_symold and mfchk_symidyver, and the last
		/// argument of mfchk_restoredict. Each of those entries copies it back.
		/// </summary>
		public byte Flag;

		public byte[] FirstBytes;

		public int FirstIndex;

		/// <summary>
		/// A ushort, matching the ushort sipos and hash parameters, so they round-trip without
		/// conversion.
		/// </summary>
		public ushort HashValue;

		public uint ProgValue;

		public uint ContextValue;

		public uint ExtValue;

		public byte[] SecondBytes;

		public int SecondIndex;

		public byte[] ThirdBytes;

		public int ThirdIndex;

		public byte[] FourthBytes;

		public int FourthIndex;

		public uint DictOffset;

		public uint ByteCount;

		public uint ClassEnd;

		public uint ContextLine;

		public uint ClassLow;

		public uint SavedRef;

		public byte[] FifthBytes;

		public int FifthIndex;

		public byte[] SixthBytes;

		public int SixthIndex;

		public byte[] SeventhBytes;

		public int SeventhIndex;

		public byte[] EighthBytes;

		public int EighthIndex;

		public byte[] NinthBytes;

		public int NinthIndex;

		public byte[] TenthBytes;

		public int TenthIndex;

		public byte[] EleventhBytes;

		public int EleventhIndex;

		public uint DictCtx;

		public uint DictCtxLine;

		public uint ExplicitCtx;

		public uint ProgFlag;

		public byte[] TwelfthBytes;

		public int TwelfthIndex;

		public uint LocalBlockA;

		public uint LocalBlockB;

		public uint LocalBlockC;

		public byte[] ThirteenthBytes;

		public int ThirteenthIndex;

		public byte[] FourteenthBytes;

		public int FourteenthIndex;

		public byte[] FifteenthBytes;

		public int FifteenthIndex;

		/// <summary>
		/// The pair most entries use for their main symbol reference. Entries that do not bind it,
		/// such as Execute, NewSymbol, mfchk_gethash and mfchk_restoredict, run with it null after
		/// ClearReferences.
		/// </summary>
		public byte[] RefBytes;

		public int RefIndex;

		public uint ExtraA;

		public uint ExtraB;

		public uint ExtraC;

		public uint ExtraD;

		/// <summary>
		/// Local storage obtained from AllocateLocalStorage for this call. ClearReferences leaves
		/// it in place.
		/// </summary>
		public byte[] _MF_LCBLOCK;

		/// <summary>
		/// The call's result, 0 by default. Step 4 sets it to 914 and step 25 to 911, and every
		/// callable method returning long returns this value.
		/// </summary>
		public long _MF_RETTEMP;
	}
}
