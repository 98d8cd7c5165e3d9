/*
 * Registers native memory blocks in the current run unit's mainframe-style address space,
 * translates addresses between that space and native pointers, reports block lengths, removes
 * blocks, reads and writes the run unit's amode, and converts BLL cells to and from pointers. All
 * state lives on the RunUnit returned by RunUnit.GetCurrentRunUnit: MainframeMemory maps linear
 * addresses to byte arrays and offsets, and MemoryMap maps native pointers to the same pairs.
 * Several entry points only rebuild a flags word and delegate to CBL_MF_ADD_MEM,
 * CBL_MF_REMOVE_MEM, CBL_MF_GET_LENGTH, CBL_MF_GET_LINEAR or CBL_MF_GET_NATIVE. Results are
 * CBL_MF_MEM_STATUS values cast to Int32, or codes produced by GetMFPMError.
 */
using System;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;
using QuabeVex.COBOL.Runtime.Common;

namespace QuabeVex.COBOL.Runtime
{
    [CLSCompliant(false)]
	[Callable]
	public class MfpmAPI
	{
		/// <summary>
		/// LINEAR32 is zero, so it means bit 0 is clear. Every method tests bit 0 (the LINEAR64
		/// value) to pick an 8-byte or a 4-byte COMP-X address parameter.
		/// </summary>
		const uint MFPM_FLAGS_LINEAR32 = 0;
		const uint MFPM_FLAGS_LINEAR64 = 1;
		// Amode
		const uint MFPM_FLAGS_AMODE_MASK = 6;
		const int MFPM_FLAGS_AMODE_SHIFT = 1;
		const uint MFPM_FLAGS_AMODE_24 = 0;
		const uint MFPM_FLAGS_AMODE_31 = 1;
		const uint MFPM_FLAGS_AMODE_64 = 2;
		// Mapping direction
		const uint MFPM_FLAGS_DIRECTION = 8;
		const uint MFPM_FLAGS_ABSOLUTE = 16;

		/// <summary>
		/// On success mfAddress receives the registered linear address, in 4 or 8 bytes as bit 0
		/// selects. Every failure returns before mfAddress is written.
		/// </summary>
		[Callable]
		public static Int32
		CBL_MF_ADD_MEM(uint   memFlags,
					   IntPtr nativeAddress,
					   uint   memSize,
					   Reference mfAddress)
		{
			RunUnit ru = RunUnit.GetCurrentRunUnit();
			Amode amode;
			// Bit 3 (value 8) selects stack-kind registration; without it the block is heap-kind.
			MemoryBlockKind kind = ((memFlags & MFPM_FLAGS_DIRECTION) != 0) ? MemoryBlockKind.Stack : MemoryBlockKind.Heap;
			bool absolute = ((memFlags & MFPM_FLAGS_ABSOLUTE) != 0);
			// Set amode
			switch ((memFlags & MFPM_FLAGS_AMODE_MASK) >> MFPM_FLAGS_AMODE_SHIFT)
			{
				case MFPM_FLAGS_AMODE_24:
					amode = Amode.Amode24;
					break;

				case MFPM_FLAGS_AMODE_31:
					amode = Amode.Amode31;
					break;

				case MFPM_FLAGS_AMODE_64:
					amode = Amode.Amode64;
					break;

				// A field value of 3 matches no named amode and falls back to Amode24.
				default:
					amode = Amode.Amode24;
					break;
			}
			// The native pointer becomes a byte array and index pair. FindBlock checks only the
			// array, so a block whose backing array is already known is rejected before anything
			// is registered.
			Reference converted_address = Reference.GetPointer(nativeAddress, ru);
			if (ru.MainframeMemory.FindBlock(converted_address.Bytes))
			{
				return (Int32)CBL_MF_MEM_STATUS.CBL_MF_MEM_ALREADY_REGISTERED;
			}
			ulong registered_address;
			if (absolute)
			{
				// In absolute mode mfAddress is also an input: its current content is passed as
				// max_address, and on success the same field is overwritten with the result.
				ulong max_address;
				if ((memFlags & MFPM_FLAGS_LINEAR64) != 0)
				{
					max_address = mfAddress.Get8CompX();
				}
				else
				{
					max_address = mfAddress.Get4CompX();
				}
				registered_address = ru.MainframeMemory.RegisterUserAbsolute(converted_address.Bytes, (uint)converted_address.Index, max_address, memSize);
			}
			else
			{
				registered_address = ru.MainframeMemory.RegisterUser(converted_address.Bytes, memSize, (uint)converted_address.Index, 
				                                                     kind == MemoryBlockKind.Stack, amode);
			}
			// Failures come back as special address values, and GetMFPMError turns them into the
			// returned status.
			if (ru.MainframeMemory.IsErrorAddress(registered_address))
			{
				return ru.MainframeMemory.GetMFPMError(registered_address);
			}
			if ((memFlags & MFPM_FLAGS_LINEAR64) != 0)
			{
				mfAddress.Put8CompX(registered_address);
			}
			else
			{
				// The 4-byte form keeps only the low 32 bits of the registered address.
				mfAddress.Put4CompX((UInt32)registered_address);
			}
			return (Int32)CBL_MF_MEM_STATUS.CBL_MF_MEM_SUCCESS;
		}

		[Callable]
		public static Int32
		CBL_MF_GET_LENGTH(uint   memFlags,
						  Reference mfAddress,
						  Reference memSize)
		{
			RunUnit ru = RunUnit.GetCurrentRunUnit();
			ulong address;
			if ((memFlags & MFPM_FLAGS_LINEAR64) != 0)
			{
				address = mfAddress.Get8CompX();
			}
			else
			{
				address = mfAddress.Get4CompX();
			}
			// A length of zero is treated as "no block at this address", and memSize is left
			// unchanged.
			uint lng = ru.MainframeMemory.GetLength(address);
			if (lng == 0)
			{
				return (Int32)CBL_MF_MEM_STATUS.CBL_MF_MEM_NOT_FOUND;
			}
			memSize.Put4Comp5(lng);
			return (Int32)CBL_MF_MEM_STATUS.CBL_MF_MEM_SUCCESS;
		}

		// The form compiled programs call with the flags as a signed word.
		public static Int32
		CBL_MF_GET_LINEAR(int memFlags, IntPtr nativeAddress, Reference mfAddress)
		{
			// The unchecked cast keeps the bit pattern. For example, -1 becomes 0xFFFFFFFF, whose
			// bit 0 selects the 8-byte output form.
			return CBL_MF_GET_LINEAR(unchecked((uint)memFlags), nativeAddress, mfAddress);
		}

		[Callable]
		public static Int32
		CBL_MF_GET_LINEAR(uint   memFlags,
						  IntPtr nativeAddress,
						  Reference mfAddress)
		{
			RunUnit ru = RunUnit.GetCurrentRunUnit();
			byte[] bytes;
			int offset;
			// 'Resolve' nativeAddress if not already done
			ulong unsignedNativeAddress = (ulong)nativeAddress.ToInt64();
			if (!ru.MemoryMap.LookUp(unsignedNativeAddress, out bytes, out offset))
			{
				return (Int32)CBL_MF_MEM_STATUS.CBL_MF_MEM_NOT_FOUND;			
			}
			// Two steps: MemoryMap turns the native pointer into an array and offset, then
			// MainframeMemory turns that pair into a linear address.
			ulong address = ru.MainframeMemory.LookUp(bytes,offset);
			if (ru.MainframeMemory.IsErrorAddress(address))
			{
				return ru.MainframeMemory.GetMFPMError(address);
			}
			if ((memFlags & MFPM_FLAGS_LINEAR64) != 0)
			{
				mfAddress.Put8CompX(address);
			}
			else
			{
				mfAddress.Put4CompX((UInt32)address);
			}
			return (Int32)CBL_MF_MEM_STATUS.CBL_MF_MEM_SUCCESS;
		}

		[Callable]
		public static int CBL_MF_GET_NATIVE(uint memFlags,
											Reference mfAddress,
											Reference nativeAddress)
		{
			ulong address;
			RunUnit ru = RunUnit.GetCurrentRunUnit();
			if ((memFlags & MFPM_FLAGS_LINEAR64) != 0)
			{
				address = mfAddress.Get8CompX();
			}
			else
			{
				address = mfAddress.Get4CompX();
			}
			byte[] bytes;
			int index;
			// This is the reverse of CBL_MF_GET_LINEAR: linear address to array and index, then
			// MemoryMap gives the native pointer.
			if (!ru.MainframeMemory.LookUp(address, out bytes, out index))
			{
				return (Int32)CBL_MF_MEM_STATUS.CBL_MF_MEM_NOT_FOUND;
			}
			ulong answer = ru.MemoryMap.LookUp(bytes, index);
			if (ru.MainframeMemory.IsErrorAddress(answer))
			{
				return ru.MainframeMemory.GetMFPMError(answer);
			}
			// The output width follows the current program's pointer size, not bit 0 of memFlags.
			if (ru.GetCurrentProgramPointerSize == 8)
			{
				nativeAddress.Put8Comp5(answer);
			}
			else
			{
				nativeAddress.Put4Comp5((uint)answer);
			}
			return (Int32)CBL_MF_MEM_STATUS.CBL_MF_MEM_SUCCESS;
		}

		[Callable]
		public static int CBL_MF_REMOVE_MEM(uint memFlags, Reference mfAddress)
		{
			ulong address;
			RunUnit ru = RunUnit.GetCurrentRunUnit();
			if ((memFlags & MFPM_FLAGS_LINEAR64) != 0)
			{
				address = mfAddress.Get8CompX();
			}
			else
			{
				address = mfAddress.Get4CompX();
			}
			if (ru.MainframeMemory.UnRegisterBlock(address))
			{
				return (Int32)CBL_MF_MEM_STATUS.CBL_MF_MEM_SUCCESS;
			}
			else
			{
				return (Int32)CBL_MF_MEM_STATUS.CBL_MF_MEM_NOT_FOUND;
			}
		}

		/// <summary>
		/// Converts a 2-byte flag word into the internal flags. 0x0001 sets amode 31, 0x0100 sets
		/// the direction bit and 0x0200 sets the absolute bit. For example, 0x0201 gives 2 | 16 =
		/// 18. Bit 0 is never set, so mfAddress is always handled as 4 bytes.
		/// </summary>
		[Callable]
		public static int
		CBL_MF_REGISTER_MEM(Reference nativeAddress,
							Reference memSize,
							Reference memFlag,
							Reference mfAddress)
		{
			ushort sflags = memFlag.Get2CompX();
			uint   flags = 0;
			if ((sflags & 0x0001) != 0)
			{
				flags |= MFPM_FLAGS_AMODE_31 << MFPM_FLAGS_AMODE_SHIFT;
			}
			if ((sflags & 0x0100) != 0)
			{
				flags |= MFPM_FLAGS_DIRECTION;
			}
			if ((sflags & 0x0200) != 0)
			{
				flags |= MFPM_FLAGS_ABSOLUTE;
			}
			RunUnit ru = RunUnit.GetCurrentRunUnit();
			return CBL_MF_ADD_MEM(flags,
								  nativeAddress.GetPointerValue(ru),
								  memSize.Get4CompX(),
								  mfAddress);
		}

		[Callable]
		public static Int32 CBL_MF_DEREGISTER_MEM(Reference mfAddress)
		{
			// Always uses the 4-byte address form.
			return CBL_MF_REMOVE_MEM(MFPM_FLAGS_LINEAR32, mfAddress);
		}

		[Callable]
		public static Int32 
		CBL_MF_GET_AMODE(
			Reference amode)
		{
			RunUnit ru = RunUnit.GetCurrentRunUnit();
			amode.Put2CompX(ru.amode);
			return (Int32)CBL_MF_MEM_STATUS.CBL_MF_MEM_SUCCESS;
		}
		
		[Callable]
		public static Int32 
		CBL_MF_SET_AMODE(
			Reference amode)
		{
			RunUnit ru = RunUnit.GetCurrentRunUnit();
			// The value is stored as read, with no check against the known amodes.
			ru.amode = amode.Get2CompX();
			return (Int32)CBL_MF_MEM_STATUS.CBL_MF_MEM_SUCCESS;
		}
		
		[Callable]
		public static Int32 
		CBL_MF_MF_TO_NATIVE(
			Reference mfAddress)
		{
			// The same reference serves as input and output. CBL_MF_GET_NATIVE reads the address
			// before it writes, so the conversion happens in place.
			return CBL_MF_LINEAR_TO_NATIVE(mfAddress, mfAddress);
		}

		[Callable]
		public static Int32 
		CBL_MF_NATIVE_TO_MF(
			Reference mfAddress)
		{
			return CBL_MF_NATIVE_TO_LINEAR(mfAddress, mfAddress);
		}

		[Callable]
		public static Int32 
		CBL_MF_LINEAR_TO_NATIVE(
			Reference mfAddress,
			Reference nativeAddress)
		{
			return CBL_MF_GET_NATIVE(MFPM_FLAGS_LINEAR32, mfAddress, nativeAddress);
		}

		[Callable]
		public static Int32 
		CBL_MF_NATIVE_TO_LINEAR(
			Reference nativeAddress,
			Reference mfAddress)
		{
			RunUnit ru = RunUnit.GetCurrentRunUnit();
			// The pointer value is read before the call writes mfAddress, so the in-place use
			// through CBL_MF_NATIVE_TO_MF works.
			return CBL_MF_GET_LINEAR(MFPM_FLAGS_LINEAR32, nativeAddress.GetPointerValue(ru), mfAddress);
		}

		[Callable]
		public static Int32 CBL_MF_GET_SIZE(Reference mfAddress, Reference memSize)
		{
			// Flags 0 means a 4-byte address.
			return CBL_MF_GET_LENGTH(0, mfAddress, memSize);
		}

		[Callable]
		public static Int32
		_PTRFN1(Reference bllCell,
				Reference bllPointer)
		{
			// The PTRFN (Pointer From INT) Special Register 
			// provides a runtime call-directive that you can use to convert an INT cell 
			// intended to emulate a pointer into a proper pointer. 
			// You can use it to handle INT cells that are defined as being at one particular address. 
			// ie.
			// _PTRFN1(SourceINT, TargetPointer)
			RunUnit ru = RunUnit.GetCurrentRunUnit();
			RunUnitThread rt = RunUnit.GetCurrentRunUnitThread();
		    SettingsAttribute attr = ru.GetCurrentProgramAttributes(rt);
			// For 24- and 31-bit amode programs the cell is read as COMP-5. Otherwise it is read
			// as COMP-X, and 64-bit programs are refused. In both cases the value 0xFF000000 is
			// mapped to a null pointer.
			if (attr.IsAmode24 || attr.IsAmode31)
			{
				uint val = bllCell.Get4Comp5();
				if (val == 0xFF000000)
				{
					val = 0;
				}
				bllPointer.Put4Comp5(val);
			}
			else
			{
				if (ru.Is64bitProgram)
				{
					throw new COBOLRuntimeException(ru, ExceptionNumber.RTS_INVALID_USE_OF_ADDRESS_SPECIFIER);
				}
				uint val = bllCell.Get4CompX();
				if (val == 0xFF000000)
				{
					val = 0;
				}
				bllPointer.Put4Comp5(val);
			}
			return 0;
		}

		[Callable]
		public static Int32
		_PTRFN2(Reference bllCell,
				Reference bllPointer)
		{
			// The PTRFN (Pointer To INT) Special Register 
			// provides a runtime call-directive that you can use to convert directly 
			// back from a proper pointer to an INT for input to the _PTRFN1 Special Register. 
			// ie.
			// _PTRFN2(TargetINT, SourcePointer)
			RunUnit ru = RunUnit.GetCurrentRunUnit();
			RunUnitThread rt = RunUnit.GetCurrentRunUnitThread();
			SettingsAttribute attr = ru.GetCurrentProgramAttributes(rt);
			// This is the inverse of _PTRFN1: a null pointer is stored as 0xFF000000, and the
			// non-24/31 path writes the cell as COMP-X.
			if (attr.IsAmode24 || attr.IsAmode31)
			{
				uint val = bllPointer.Get4Comp5();
				if (val == 0)
				{
					val = 0xFF000000;
				}
				bllCell.Put4Comp5(val);
			}
			else
			{
				if (ru.Is64bitProgram)
				{
					throw new COBOLRuntimeException(ru, ExceptionNumber.RTS_INVALID_USE_OF_ADDRESS_SPECIFIER);
				}
				uint val = bllPointer.Get4Comp5();
				if (val == 0)
				{
					val = 0xFF000000;
				}
				bllCell.Put4CompX(val);
			}
			return 0;
		}
	}
}
