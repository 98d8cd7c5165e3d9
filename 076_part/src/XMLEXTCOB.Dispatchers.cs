/*
 * Passes XMLEXTCOB calls through to the XML library. _MF_INITDAT_00000004 resets the shared
 * _MF_LCTYPE_1 block and creates the QuabeVexCOBOLXmlExtensions instance. The dispatchers use that
 * instance, and this is the only code here that assigns it, so it must run at least once before
 * either dispatcher. A dispatcher picks a statement from the code, copies the input slots into the
 * class-level workText and workNumber fields, calls the library, and copies the chosen outputs
 * back into the slots. The helpers at the end convert raw byte ranges to and from strings, 32-bit
 * numbers and POINTER references, and treat a null byte array as an unbound slot.
 */
using System;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.XmlExtensions;

/// <summary>
/// The dispatchers behind the XMLEXTCOB entries. Each entry binds its arguments into the slots of
/// _MF_LCTYPE_1 and passes a code whose high 16 bits name the statement; the dispatcher calls the
/// matching QuabeVexCOBOLXmlExtensions method and leaves its status in _MF_RETTEMP. Item slots are
/// alphanumeric fields (text, file names); Pointer slots are 4-byte binary numbers or, for the
/// document text, POINTER items.
/// </summary>
public partial class XMLEXTCOB
{
	/// <summary>
	/// Local data for one call: no lengths, no result, no status byte. On the first call since load
	/// or CANCEL it also makes the library object all the dispatchers call.
	/// </summary>
	private void _MF_INITDAT_00000004(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		// After the flag is set to 1, later calls skip the constructor and reuse the same
		// instance, along with whatever state it holds, until the flag is reset to 0.
		if (_MF_FIRST_TIME_1 == 0)
		{
			xmlExtensions = new QuabeVexCOBOLXmlExtensions();
			_MF_FIRST_TIME_1 = 1;
		}
		// With every length at zero, an Item slot that is not rebound reads as an empty string and
		// is never written by PutText.
		_MF_LCDATA.Item1Length = 0;
		_MF_LCDATA.Item2Length = 0;
		_MF_LCDATA.Item3Length = 0;
		_MF_LCDATA.Item4Length = 0;
		_MF_LCDATA.Item5Length = 0;
		_MF_LCDATA.StatusByte = 0;
		_MF_LCDATA._MF_RETTEMP = 0;
	}

	/// <summary>
	/// Initialize, unique ID, export and import, document text and status text.
	/// </summary>
	private bool _MF_PERFORM_4_20(int code, ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		// Only the high 16 bits choose the case, and the low 16 bits are ignored. For example,
		// code 0x00030000 or 0x0003FFFF gives 3, which is the file export. A value with no
		// matching case leaves _MF_RETTEMP unchanged and still returns true.
		switch (code >> 16)
		{
			case 0:
				workText6 = "";
				workNumber1 = 0;
				// The library gets a size one larger than the slot, but PutText then cuts the text
				// back to Item1Length. The cast keeps only the low 8 bits of the number, so 300
				// becomes a status byte of 44.
				_MF_LCDATA._MF_RETTEMP = xmlExtensions.XML_GetStatusText(ref workText6, _MF_LCDATA.Item1Length + 1, ref workNumber1);
				PutText(_MF_LCDATA.Item1Bytes, _MF_LCDATA.Item1Index, _MF_LCDATA.Item1Length, workText6);
				_MF_LCDATA.StatusByte = (byte)workNumber1;
				break;
			case 1:
				// Pointer3 is read as the input, and the value the library hands back goes out
				// through Pointer4.
				workNumber3 = GetNumber(_MF_LCDATA.Pointer3Bytes, _MF_LCDATA.Pointer3Index);
				workNumber4 = 0;
				_MF_LCDATA._MF_RETTEMP = xmlExtensions.XML_Initialize(workNumber3, ref workNumber4);
				PutNumber(_MF_LCDATA.Pointer4Bytes, _MF_LCDATA.Pointer4Index, workNumber4);
				break;
			case 2:
				workText1 = "";
				// The slot length is the size asked for, and the ID is moved back, space-filled or
				// cut to that length.
				_MF_LCDATA._MF_RETTEMP = xmlExtensions.XML_GetUniqueID(ref workText1, _MF_LCDATA.Item1Length);
				PutText(_MF_LCDATA.Item1Bytes, _MF_LCDATA.Item1Index, _MF_LCDATA.Item1Length, workText1);
				break;
			case 3:
				workText1 = GetText(_MF_LCDATA.Item1Bytes, _MF_LCDATA.Item1Index, _MF_LCDATA.Item1Length);
				workText2 = GetText(_MF_LCDATA.Item2Bytes, _MF_LCDATA.Item2Index, _MF_LCDATA.Item2Length);
				workText3 = GetText(_MF_LCDATA.Item3Bytes, _MF_LCDATA.Item3Index, _MF_LCDATA.Item3Length);
				workText4 = GetText(_MF_LCDATA.Item4Bytes, _MF_LCDATA.Item4Index, _MF_LCDATA.Item4Length);
				// Only the status comes back to the caller, because no workText field is written
				// back to its slot after this call.
				_MF_LCDATA._MF_RETTEMP = xmlExtensions.XML_ExportFile(ref workText1, _MF_LCDATA.Item1Length, ref workText2, _MF_LCDATA.Item2Length,
					ref workText3, _MF_LCDATA.Item3Length, ref workText4, _MF_LCDATA.Item4Length);
				break;
			case 4:
				workText1 = GetText(_MF_LCDATA.Item1Bytes, _MF_LCDATA.Item1Index, _MF_LCDATA.Item1Length);
				workText4 = GetText(_MF_LCDATA.Item4Bytes, _MF_LCDATA.Item4Index, _MF_LCDATA.Item4Length);
				workText5 = GetText(_MF_LCDATA.Item5Bytes, _MF_LCDATA.Item5Index, _MF_LCDATA.Item5Length);
				workNumber5 = 0;
				// The library receives the POINTER item bound to Pointer1 and reports a length in
				// workNumber5, which is then stored in Pointer5.
				_MF_LCDATA._MF_RETTEMP = xmlExtensions.XML_ExportText(ref workText1, _MF_LCDATA.Item1Length, PointerItem(_MF_LCDATA.Pointer1Bytes, _MF_LCDATA.Pointer1Index),
					ref workNumber5, ref workText4, _MF_LCDATA.Item4Length, ref workText5, _MF_LCDATA.Item5Length);
				PutNumber(_MF_LCDATA.Pointer5Bytes, _MF_LCDATA.Pointer5Index, workNumber5);
				break;
			case 5:
				workText4 = GetText(_MF_LCDATA.Item4Bytes, _MF_LCDATA.Item4Index, _MF_LCDATA.Item4Length);
				workText5 = GetText(_MF_LCDATA.Item5Bytes, _MF_LCDATA.Item5Index, _MF_LCDATA.Item5Length);
				// Item1 is passed as a Reference over the caller's bytes, not as a copied string.
				// Pointer5 supplies the input length, the same slot that export and GetText fill.
				_MF_LCDATA._MF_RETTEMP = xmlExtensions.XML_ImportText(new Reference(_MF_LCDATA.Item1Bytes, _MF_LCDATA.Item1Index, _MF_LCDATA.Item1Length), _MF_LCDATA.Item1Length,
					PointerItem(_MF_LCDATA.Pointer1Bytes, _MF_LCDATA.Pointer1Index), GetNumber(_MF_LCDATA.Pointer5Bytes, _MF_LCDATA.Pointer5Index),
					ref workText4, _MF_LCDATA.Item4Length, ref workText5, _MF_LCDATA.Item5Length);
				break;
			case 6:
				workText2 = GetText(_MF_LCDATA.Item2Bytes, _MF_LCDATA.Item2Index, _MF_LCDATA.Item2Length);
				workText3 = GetText(_MF_LCDATA.Item3Bytes, _MF_LCDATA.Item3Index, _MF_LCDATA.Item3Length);
				workText4 = GetText(_MF_LCDATA.Item4Bytes, _MF_LCDATA.Item4Index, _MF_LCDATA.Item4Length);
				_MF_LCDATA._MF_RETTEMP = xmlExtensions.XML_ImportFile(new Reference(_MF_LCDATA.Item1Bytes, _MF_LCDATA.Item1Index, _MF_LCDATA.Item1Length), _MF_LCDATA.Item1Length,
					ref workText2, _MF_LCDATA.Item2Length, ref workText3, _MF_LCDATA.Item3Length, ref workText4, _MF_LCDATA.Item4Length);
				break;
			case 7:
				workText2 = GetText(_MF_LCDATA.Item2Bytes, _MF_LCDATA.Item2Index, _MF_LCDATA.Item2Length);
				workNumber5 = 0;
				// Pointer5 links the text statements: cases 4 and 7 write a length into it, and
				// cases 5 and 8, plus the text cases of the other dispatcher, read it back as
				// input.
				_MF_LCDATA._MF_RETTEMP = xmlExtensions.XML_GetText(PointerItem(_MF_LCDATA.Pointer1Bytes, _MF_LCDATA.Pointer1Index), ref workNumber5, ref workText2, _MF_LCDATA.Item2Length);
				PutNumber(_MF_LCDATA.Pointer5Bytes, _MF_LCDATA.Pointer5Index, workNumber5);
				break;
			case 8:
				workText2 = GetText(_MF_LCDATA.Item2Bytes, _MF_LCDATA.Item2Index, _MF_LCDATA.Item2Length);
				_MF_LCDATA._MF_RETTEMP = xmlExtensions.XML_PutText(PointerItem(_MF_LCDATA.Pointer1Bytes, _MF_LCDATA.Pointer1Index),
					GetNumber(_MF_LCDATA.Pointer5Bytes, _MF_LCDATA.Pointer5Index), ref workText2, _MF_LCDATA.Item2Length);
				break;
			case 9:
				workText1 = GetText(_MF_LCDATA.Item1Bytes, _MF_LCDATA.Item1Index, _MF_LCDATA.Item1Length);
				_MF_LCDATA._MF_RETTEMP = xmlExtensions.XML_CobolFileName(ref workText1, _MF_LCDATA.Item1Length);
				break;
		}
		return true;
	}

	/// <summary>
	/// Transform, validate, well-formedness, file helpers, flags and trace.
	/// </summary>
	private bool _MF_PERFORM_4_1(int code, ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		// All three text slots and Pointer7 are read before the switch, whatever the case. An
		// unbound slot yields an empty string or 0, so every case can rely on these fields.
		workText1 = GetText(_MF_LCDATA.Item1Bytes, _MF_LCDATA.Item1Index, _MF_LCDATA.Item1Length);
		workText2 = GetText(_MF_LCDATA.Item2Bytes, _MF_LCDATA.Item2Index, _MF_LCDATA.Item2Length);
		workText3 = GetText(_MF_LCDATA.Item3Bytes, _MF_LCDATA.Item3Index, _MF_LCDATA.Item3Length);
		workNumber7 = GetNumber(_MF_LCDATA.Pointer7Bytes, _MF_LCDATA.Pointer7Index);
		switch (code >> 16)
		{
			case 0:
				_MF_LCDATA._MF_RETTEMP = xmlExtensions.XML_Trace(workNumber7, ref workText1, _MF_LCDATA.Item1Length);
				break;
			case 1:
				_MF_LCDATA._MF_RETTEMP = xmlExtensions.XML_TransformFile(ref workText1, _MF_LCDATA.Item1Length, ref workText2, _MF_LCDATA.Item2Length, ref workText3, _MF_LCDATA.Item3Length);
				break;
			case 2:
				workNumber6 = 0;
				// Pointer1 and Pointer5 give the input document and its length, Item2 is passed as
				// a string, Pointer2 is a second POINTER item, and the number returned in
				// workNumber6 is stored in Pointer6.
				_MF_LCDATA._MF_RETTEMP = xmlExtensions.XML_TransformText(PointerItem(_MF_LCDATA.Pointer1Bytes, _MF_LCDATA.Pointer1Index), GetNumber(_MF_LCDATA.Pointer5Bytes, _MF_LCDATA.Pointer5Index),
					ref workText2, _MF_LCDATA.Item2Length, PointerItem(_MF_LCDATA.Pointer2Bytes, _MF_LCDATA.Pointer2Index), ref workNumber6);
				PutNumber(_MF_LCDATA.Pointer6Bytes, _MF_LCDATA.Pointer6Index, workNumber6);
				break;
			case 3:
				_MF_LCDATA._MF_RETTEMP = xmlExtensions.XML_FreeText(PointerItem(_MF_LCDATA.Pointer1Bytes, _MF_LCDATA.Pointer1Index));
				break;
			case 4:
				_MF_LCDATA._MF_RETTEMP = xmlExtensions.XML_ValidateFile(ref workText1, _MF_LCDATA.Item1Length, ref workText2, _MF_LCDATA.Item2Length);
				break;
			case 5:
				_MF_LCDATA._MF_RETTEMP = xmlExtensions.XML_ValidateText(PointerItem(_MF_LCDATA.Pointer1Bytes, _MF_LCDATA.Pointer1Index), GetNumber(_MF_LCDATA.Pointer5Bytes, _MF_LCDATA.Pointer5Index),
					ref workText2, _MF_LCDATA.Item2Length);
				break;
			case 6:
				_MF_LCDATA._MF_RETTEMP = xmlExtensions.XML_WellFormedFile(ref workText1, _MF_LCDATA.Item1Length);
				break;
			case 7:
				_MF_LCDATA._MF_RETTEMP = xmlExtensions.XML_WellFormedText(PointerItem(_MF_LCDATA.Pointer1Bytes, _MF_LCDATA.Pointer1Index), GetNumber(_MF_LCDATA.Pointer5Bytes, _MF_LCDATA.Pointer5Index));
				break;
			case 8:
				_MF_LCDATA._MF_RETTEMP = xmlExtensions.XML_FindFile(ref workText1, _MF_LCDATA.Item1Length, ref workText2, _MF_LCDATA.Item2Length, ref workText3, _MF_LCDATA.Item3Length);
				// Of the three text arguments, only Item2 is copied back to its slot after this
				// call.
				PutText(_MF_LCDATA.Item2Bytes, _MF_LCDATA.Item2Index, _MF_LCDATA.Item2Length, workText2);
				break;
			case 9:
				_MF_LCDATA._MF_RETTEMP = xmlExtensions.XML_RemoveFile(ref workText1, _MF_LCDATA.Item1Length);
				break;
			case 10:
				// Cases 10 to 13 each pass Item1 in and write the returned string back over the
				// same slot, space-filled or cut to its length.
				_MF_LCDATA._MF_RETTEMP = xmlExtensions.XML_ResolveDocument(ref workText1, _MF_LCDATA.Item1Length);
				PutText(_MF_LCDATA.Item1Bytes, _MF_LCDATA.Item1Index, _MF_LCDATA.Item1Length, workText1);
				break;
			case 11:
				_MF_LCDATA._MF_RETTEMP = xmlExtensions.XML_ResolveModelFile(ref workText1, _MF_LCDATA.Item1Length);
				PutText(_MF_LCDATA.Item1Bytes, _MF_LCDATA.Item1Index, _MF_LCDATA.Item1Length, workText1);
				break;
			case 12:
				_MF_LCDATA._MF_RETTEMP = xmlExtensions.XML_ResolveSchema(ref workText1, _MF_LCDATA.Item1Length);
				PutText(_MF_LCDATA.Item1Bytes, _MF_LCDATA.Item1Index, _MF_LCDATA.Item1Length, workText1);
				break;
			case 13:
				_MF_LCDATA._MF_RETTEMP = xmlExtensions.XML_ResolveStylesheet(ref workText1, _MF_LCDATA.Item1Length);
				PutText(_MF_LCDATA.Item1Bytes, _MF_LCDATA.Item1Index, _MF_LCDATA.Item1Length, workText1);
				break;
			case 14:
				_MF_LCDATA._MF_RETTEMP = xmlExtensions.XML_SetEncoding(ref workText1, _MF_LCDATA.Item1Length);
				break;
			case 15:
				// The get cases 15 and 17 store workNumber7 back into Pointer7. The set cases 16
				// and 18 use the value read from Pointer7 before the switch and write nothing
				// back.
				_MF_LCDATA._MF_RETTEMP = xmlExtensions.XML_GetFlags(ref workNumber7);
				PutNumber(_MF_LCDATA.Pointer7Bytes, _MF_LCDATA.Pointer7Index, workNumber7);
				break;
			case 16:
				_MF_LCDATA._MF_RETTEMP = xmlExtensions.XML_SetFlags(ref workNumber7);
				break;
			case 17:
				_MF_LCDATA._MF_RETTEMP = xmlExtensions.XML_GetWhitespaceFlags(ref workNumber7);
				PutNumber(_MF_LCDATA.Pointer7Bytes, _MF_LCDATA.Pointer7Index, workNumber7);
				break;
			case 18:
				_MF_LCDATA._MF_RETTEMP = xmlExtensions.XML_SetWhitespaceFlags(ref workNumber7);
				break;
		}
		return true;
	}

	/// <summary>
	/// An alphanumeric slot as the library takes it, one char a byte; "" for an unbound slot.
	/// </summary>
	private static string GetText(byte[] bytes, int index, int length)
	{
		// A null array means the slot is unbound. Otherwise each byte becomes the char with the
		// same code, so byte 0xE9 becomes U+00E9, and a length of 0 gives an empty string. The
		// range from index to index plus length must lie within the array.
		if (bytes == null)
			return "";
		char[] chars = new char[length];
		for (int i = 0; i < length; i++)
			chars[i] = (char)bytes[index + i];
		return new string(chars);
	}

	/// <summary>
	/// Moves a result into an alphanumeric slot, space-filled or cut to its length.
	/// </summary>
	private void PutText(byte[] bytes, int index, int length, string value)
	{
		// Nothing is written to an unbound or zero-length slot, and a null result is moved as an
		// empty string.
		if (bytes != null && length > 0)
			Helper.MoveStringToAlpha(bytes, index, length, value ?? "", this);
	}

	/// <summary>
	/// Reads a signed 4-byte binary number at the index. An unbound slot reads as 0.
	/// </summary>
	private static int GetNumber(byte[] bytes, int index)
	{
		return bytes == null ? 0 : Comp5.Load32bitS(bytes, index, 4);
	}

	/// <summary>
	/// The value is dropped when the slot is unbound.
	/// </summary>
	private static void PutNumber(byte[] bytes, int index, int value)
	{
		if (bytes != null)
			Comp5.Store32bit(value, bytes, index);
	}

	/// <summary>
	/// A POINTER item bound to a Pointer slot.
	/// </summary>
	private static Reference PointerItem(byte[] bytes, int index)
	{
		// The reference covers IntPtr.Size bytes, which is 4 in a 32-bit process and 8 in a 64-bit
		// one. An unbound slot gives Reference.getNull().
		return bytes == null ? Reference.getNull() : new Reference(bytes, index, IntPtr.Size);
	}
}
