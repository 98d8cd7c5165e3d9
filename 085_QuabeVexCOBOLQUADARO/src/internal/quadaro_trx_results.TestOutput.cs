/*
 * Builds small XML fragments from fields of the current entry in the record array in
 * _MF_LCDATA.cjs at cjt, selected by the 1-based number cka. Each of the four routines fills the
 * 63488-byte region of _MF_WSBLOCK at 132080 with spaces. Most of them then copy the values they
 * need into fixed working-storage fields. Each then drives a lazily loaded xmlchk instance through
 * one reset and one or more MFCHK_XMLGENERATE calls that write into that region. The running
 * length from those calls is stored in amz, and every routine ends by performing
 * _MF_PERFORM_1261562_13 with the same local data. Every generate call after the first is skipped
 * once anb is nonzero.
 */
namespace QuabeVex.COBOL.QUADARO.@internal {
	using System;
	using QuabeVex.COBOL.RuntimeServices;
	using QuabeVex.COBOL.Program;
	using QuabeVex.COBOL;
	using QuabeVex.COBOL.Xmlgen;
	public partial class quadaro_trx_results : global::QuabeVex.COBOL.Program.IObjectControl {

		/// <summary>
		/// Produces a fragment with up to five optional children: a 1024-byte text, an 80-byte
		/// value chosen from three sources, the entry's 80-byte message, and two 80-byte working
		/// fields that this routine reads but never writes. A child is generated only when its
		/// field is not made up entirely of the one-byte literal at _MF_LITBLOCK offset 258.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_1261562_25(ref _MF_LCTYPE_1 _MF_LCDATA) {
			// Passed by ref to every generate call, which updates it; its final value becomes amz.
			int xmlLength = 0;
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			amz = 0;
			// Blanks the whole 63488-byte output region before generation, so nothing from the
			// previous fragment is left in it.
			Alphanumeric.InitBlock(_MF_WSBLOCK, 132080, unchecked((byte)(0x20)), 63488);
			byte[] outputSource = _MF_LCDATA.cjs;
			int outputOffset = _MF_LCDATA.cjt + 6132;
			// The source length is a 4-byte unsigned value at offset 6387, cast to int.
			// MoveAlphaToAlpha gets it as the source count and 1024 as the size of the target at
			// 261480.
			int count = (int)(Comp5.Load32bitU(_MF_LCDATA.cjs, _MF_LCDATA.cjt + 6387, 4));
			Alphanumeric.MoveAlphaToAlpha(outputSource,outputOffset,_MF_WSBLOCK,261480,count,1024);
			// Blanked first because each of the three branches below copies a length-limited value
			// into this 80-byte field.
			Alphanumeric.InitBlock(_MF_WSBLOCK, 262504, unchecked((byte)(0x20)), 80);
			byte[] entrySource = _MF_LCDATA.cjs;
			int entryBase = _MF_LCDATA.cjt + 8757;
			// cka is 1-based, and each entry spans 77336 bytes. For example, cka 3 gives index 2,
			// so the value read is at cjt + 8757 + 2 * 77336 = cjt + 163429. A cka of 0 or 1025
			// falls outside 0..1023 and throws.
			int index = (int)(_MF_LCDATA.cka - 1);
			
			if (index >= 1024 || index < 0) {
				throw new global::QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
			}
			// A nonzero 4-byte value at entry offset 8757 is used as a 1-based index into a shared
			// 128-element table. A zero value falls through to the two alternatives chosen by the
			// value at cjt + 6670.
			if (Comp5.Load32bitU(entrySource, entryBase + index * 77336, 4) != 0) {
				byte[] programSource = _MF_LCDATA.cjs;
				int programBase = _MF_LCDATA.cjt + 79200634;
				byte[] sizeSource = _MF_LCDATA.cjs;
				int sizeBase = _MF_LCDATA.cjt + 8757;
				index = (int)(_MF_LCDATA.cka - 1);
				
				if (index >= 1024 || index < 0) {
					throw new global::QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
				}
				// The entry's value minus one selects one of 128 elements of 1284 bytes each,
				// starting at cjt + 79200634. A value of 5 gives index 4 and text at cjt +
				// 79200634 + 5136, while a value of 0 or above 128 throws.
				index = (int)(Comp5.Load32bitU(sizeSource, sizeBase + index * 77336, 4)) - 1;
				
				if (index >= 128 || index < 0) {
					throw new global::QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
				}
				int programOffset = programBase + index * 1284;
				byte[] programLengthSource = _MF_LCDATA.cjs;
				int programLengthBase = _MF_LCDATA.cjt + 79200714;
				byte[] entrySizeSource = _MF_LCDATA.cjs;
				int entrySizeBase = _MF_LCDATA.cjt + 8757;
				index = (int)(_MF_LCDATA.cka - 1);
				
				if (index >= 1024 || index < 0) {
					throw new global::QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
				}
				index = (int)(Comp5.Load32bitU(entrySizeSource, entrySizeBase + index * 77336, 4)) - 1;
				
				if (index >= 128 || index < 0) {
					throw new global::QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
				}
				// The length sits 80 bytes after the element's text (79200714 - 79200634) at the
				// same 1284 stride, so the text and its length come from the same element.
				count = (int)(Comp5.Load32bitU(programLengthSource, programLengthBase + index * 1284, 4));
				Alphanumeric.MoveAlphaToAlpha(programSource,programOffset,_MF_WSBLOCK,262504,count,80);
			}
			else if (Comp5.Load32bitU(_MF_LCDATA.cjs, _MF_LCDATA.cjt + 6670, 4) == 0) {
				byte[] formalSource = _MF_LCDATA.cjs;
				int formalOffset = _MF_LCDATA.cjt + 5609;
				count = (int)(Comp5.Load32bitU(_MF_LCDATA.cjs, _MF_LCDATA.cjt + 5868, 4));
				Alphanumeric.MoveAlphaToAlpha(formalSource,formalOffset,_MF_WSBLOCK,262504,count,80);
			}
			else {
				byte[] configSource = _MF_LCDATA.cjs;
				int configOffset = _MF_LCDATA.cjt + 6542;
				count = (int)(Comp5.Load32bitU(_MF_LCDATA.cjs, _MF_LCDATA.cjt + 6670, 4));
				Alphanumeric.MoveAlphaToAlpha(configSource,configOffset,_MF_WSBLOCK,262504,count,80);
			}
			byte[] messageSource = _MF_LCDATA.cjs;
			int messageBase = _MF_LCDATA.cjt + 8589;
			index = (int)(_MF_LCDATA.cka - 1);
			
			if (index >= 1024 || index < 0) {
				throw new global::QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
			}
			// The message text starts at entry offset 8589, and its 4-byte length is at 8669, 80
			// bytes later, matching the 80-byte target at 262584.
			int messageOffset = messageBase + index * 77336;
			byte[] messageLengthSource = _MF_LCDATA.cjs;
			int messageLengthBase = _MF_LCDATA.cjt + 8669;
			index = (int)(_MF_LCDATA.cka - 1);
			
			if (index >= 1024 || index < 0) {
				throw new global::QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
			}
			count = (int)(Comp5.Load32bitU(messageLengthSource, messageLengthBase + index * 77336, 4));
			Alphanumeric.MoveAlphaToAlpha(messageSource,messageOffset,_MF_WSBLOCK,262584,count,80);
			// The xmlchk instance is created once by Control.Load with this object as owner and
			// kept in _MF_CIPTR_6. Every later use re-reads the field and reloads only if it is
			// still null, so all four routines share one instance.
			IObjectControl checker = this._MF_CIPTR_6;
			if ((checker == null)) {
				this._MF_CIPTR_6 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
				checker = this._MF_CIPTR_6;
			}
			((global::QuabeVex.COBOL.Xmlgen.xmlchk)checker).MFCHK_XMLRESET(Reference.getNull(), Reference.getNull(), Reference.getNull(), Reference.getNull());
			// The first generate call passes 8, the 10-byte literal at 984 and no source value.
			// Unlike the calls after it, it does not depend on anb.
			int options = 8;
			checker = this._MF_CIPTR_6;
			if ((checker == null)) {
				this._MF_CIPTR_6 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
				checker = this._MF_CIPTR_6;
			}
			((global::QuabeVex.COBOL.Xmlgen.xmlchk)checker).MFCHK_XMLGENERATE(new Reference(_MF_LITBLOCK,984,10), Reference.getNull(), new Reference(_MF_WSBLOCK,132080,63488), ref xmlLength, options, ref anb);
			// Every child call checks anb first, so a nonzero status from any earlier call also
			// skips every later call, including the closing one. A field consisting only of the
			// literal byte at offset 258 is left out.
			if (anb == 0 && Alphanumeric.CompareAllAlphaToAlpha(_MF_LITBLOCK,258,_MF_WSBLOCK,261480,1,1024) != 0) {
				options = 72;
				checker = this._MF_CIPTR_6;
				if ((checker == null)) {
					this._MF_CIPTR_6 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
					checker = this._MF_CIPTR_6;
				}
				((global::QuabeVex.COBOL.Xmlgen.xmlchk)checker).MFCHK_XMLGENERATE(new Reference(_MF_LITBLOCK,994,8), new Reference(_MF_WSBLOCK,261480,1024), new Reference(_MF_WSBLOCK,132080,63488), ref xmlLength, options, ref anb);
			}
			if (anb == 0 && Alphanumeric.CompareAllAlphaToAlpha(_MF_LITBLOCK,258,_MF_WSBLOCK,262504,1,80) != 0) {
				options = 72;
				checker = this._MF_CIPTR_6;
				if ((checker == null)) {
					this._MF_CIPTR_6 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
					checker = this._MF_CIPTR_6;
				}
				((global::QuabeVex.COBOL.Xmlgen.xmlchk)checker).MFCHK_XMLGENERATE(new Reference(_MF_LITBLOCK,1002,9), new Reference(_MF_WSBLOCK,262504,80), new Reference(_MF_WSBLOCK,132080,63488), ref xmlLength, options, ref anb);
			}
			if (anb == 0 && Alphanumeric.CompareAllAlphaToAlpha(_MF_LITBLOCK,258,_MF_WSBLOCK,262584,1,80) != 0) {
				options = 72;
				checker = this._MF_CIPTR_6;
				if ((checker == null)) {
					this._MF_CIPTR_6 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
					checker = this._MF_CIPTR_6;
				}
				((global::QuabeVex.COBOL.Xmlgen.xmlchk)checker).MFCHK_XMLGENERATE(new Reference(_MF_LITBLOCK,854,4), new Reference(_MF_WSBLOCK,262584,80), new Reference(_MF_WSBLOCK,132080,63488), ref xmlLength, options, ref anb);
			}
			// Fields at 262664 and 262744 are not written in this routine, so they are emitted
			// with whatever they hold when it is performed.
			if (anb == 0 && Alphanumeric.CompareAllAlphaToAlpha(_MF_LITBLOCK,258,_MF_WSBLOCK,262664,1,80) != 0) {
				options = 72;
				checker = this._MF_CIPTR_6;
				if ((checker == null)) {
					this._MF_CIPTR_6 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
					checker = this._MF_CIPTR_6;
				}
				((global::QuabeVex.COBOL.Xmlgen.xmlchk)checker).MFCHK_XMLGENERATE(new Reference(_MF_LITBLOCK,1011,7), new Reference(_MF_WSBLOCK,262664,80), new Reference(_MF_WSBLOCK,132080,63488), ref xmlLength, options, ref anb);
			}
			// The last child passes 64 rather than the 72 used by the four before it.
			if (anb == 0 && Alphanumeric.CompareAllAlphaToAlpha(_MF_LITBLOCK,258,_MF_WSBLOCK,262744,1,80) != 0) {
				options = 64;
				checker = this._MF_CIPTR_6;
				if ((checker == null)) {
					this._MF_CIPTR_6 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
					checker = this._MF_CIPTR_6;
				}
				((global::QuabeVex.COBOL.Xmlgen.xmlchk)checker).MFCHK_XMLGENERATE(new Reference(_MF_LITBLOCK,1018,15), new Reference(_MF_WSBLOCK,262744,80), new Reference(_MF_WSBLOCK,132080,63488), ref xmlLength, options, ref anb);
			}
			// The closing call passes 264 and no source value, and it runs only while anb is still
			// zero.
			if (anb == 0) {
				options = 264;
				checker = this._MF_CIPTR_6;
				if ((checker == null)) {
					this._MF_CIPTR_6 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
					checker = this._MF_CIPTR_6;
				}
				((global::QuabeVex.COBOL.Xmlgen.xmlchk)checker).MFCHK_XMLGENERATE(new Reference(_MF_LITBLOCK,1033,11), Reference.getNull(), new Reference(_MF_WSBLOCK,132080,63488), ref xmlLength, options, ref anb);
			}
			// amz gets the total length only after all calls, and routine 13 runs with the same
			// local data whether or not anb is zero.
			amz = xmlLength;
			_MF_PERFORM_1261562_13(ref _MF_LCDATA);
		}
		
		/// <summary>
		/// Produces a fragment with one optional child: the entry's 36-byte value at offset 8797.
		/// Buffer.BlockCopy copies it byte for byte into 261440, so no length field or padding is
		/// involved.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_1261562_24(ref _MF_LCTYPE_1 _MF_LCDATA) {
			int xmlLength = 0;
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			amz = 0;
			Alphanumeric.InitBlock(_MF_WSBLOCK, 132080, unchecked((byte)(0x20)), 63488);
			byte[] idSource = _MF_LCDATA.cjs;
			int idBase = _MF_LCDATA.cjt + 8797;
			// Uses the same 1-based cka check as the other routines, so the index must land in
			// 0..1023.
			int index = (int)(_MF_LCDATA.cka - 1);
			
			if (index >= 1024 || index < 0) {
				throw new global::QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
			}
			global::System.Buffer.BlockCopy(idSource, idBase + index * 77336, _MF_WSBLOCK, 261440, 36);
			IObjectControl checker = this._MF_CIPTR_6;
			if ((checker == null)) {
				this._MF_CIPTR_6 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
				checker = this._MF_CIPTR_6;
			}
			((global::QuabeVex.COBOL.Xmlgen.xmlchk)checker).MFCHK_XMLRESET(Reference.getNull(), Reference.getNull(), Reference.getNull(), Reference.getNull());
			int options = 8;
			checker = this._MF_CIPTR_6;
			if ((checker == null)) {
				this._MF_CIPTR_6 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
				checker = this._MF_CIPTR_6;
			}
			((global::QuabeVex.COBOL.Xmlgen.xmlchk)checker).MFCHK_XMLGENERATE(new Reference(_MF_LITBLOCK,1044,9), Reference.getNull(), new Reference(_MF_WSBLOCK,132080,63488), ref xmlLength, options, ref anb);
			// The child is generated only if the 36 copied bytes are not all the literal byte at
			// offset 258.
			if (anb == 0 && Alphanumeric.CompareAllAlphaToAlpha(_MF_LITBLOCK,258,_MF_WSBLOCK,261440,1,36) != 0) {
				options = 64;
				checker = this._MF_CIPTR_6;
				if ((checker == null)) {
					this._MF_CIPTR_6 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
					checker = this._MF_CIPTR_6;
				}
				((global::QuabeVex.COBOL.Xmlgen.xmlchk)checker).MFCHK_XMLGENERATE(new Reference(_MF_LITBLOCK,852,2), new Reference(_MF_WSBLOCK,261440,36), new Reference(_MF_WSBLOCK,132080,63488), ref xmlLength, options, ref anb);
			}
			if (anb == 0) {
				options = 264;
				checker = this._MF_CIPTR_6;
				if ((checker == null)) {
					this._MF_CIPTR_6 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
					checker = this._MF_CIPTR_6;
				}
				((global::QuabeVex.COBOL.Xmlgen.xmlchk)checker).MFCHK_XMLGENERATE(new Reference(_MF_LITBLOCK,1053,10), Reference.getNull(), new Reference(_MF_WSBLOCK,132080,63488), ref xmlLength, options, ref anb);
			}
			// As elsewhere, the length reaches amz and routine 13 runs even when anb ended
			// nonzero.
			amz = xmlLength;
			_MF_PERFORM_1261562_13(ref _MF_LCDATA);
		}
		
		/// <summary>
		/// Produces a fragment from a single generate call with 264, using the 63488-byte working
		/// field at 327976 as its value. That field is not filled here and is the same size as the
		/// output region. No opening call and no anb check come before it.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_1261562_23(ref _MF_LCTYPE_1 _MF_LCDATA) {
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			amz = 0;
			Alphanumeric.InitBlock(_MF_WSBLOCK, 132080, unchecked((byte)(0x20)), 63488);
			IObjectControl checker = this._MF_CIPTR_6;
			if ((checker == null)) {
				this._MF_CIPTR_6 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
				checker = this._MF_CIPTR_6;
			}
			((global::QuabeVex.COBOL.Xmlgen.xmlchk)checker).MFCHK_XMLRESET(Reference.getNull(), Reference.getNull(), Reference.getNull(), Reference.getNull());
			int options = 264;
			checker = this._MF_CIPTR_6;
			if ((checker == null)) {
				this._MF_CIPTR_6 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
				checker = this._MF_CIPTR_6;
			}
			int xmlLength = default(int);
			((global::QuabeVex.COBOL.Xmlgen.xmlchk)checker).MFCHK_XMLGENERATE(new Reference(_MF_LITBLOCK,1063,11), new Reference(_MF_WSBLOCK,327976,63488), new Reference(_MF_WSBLOCK,132080,63488), ref xmlLength, options, ref anb);
			amz = xmlLength;
			_MF_PERFORM_1261562_13(ref _MF_LCDATA);
		}
		
		/// <summary>
		/// Passes the entry's 128-byte text through quadaro_picx2utf8 with the 128-byte field at
		/// 391464 as target, then produces a fragment with that field as its only optional child.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_1261562_21(ref _MF_LCTYPE_1 _MF_LCDATA) {
			int xmlLength = 0;
			byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
			amz = 0;
			Alphanumeric.InitBlock(_MF_WSBLOCK, 132080, unchecked((byte)(0x20)), 63488);
			// The conversion target is blanked before the call, so it starts as spaces however
			// much the call writes.
			Alphanumeric.InitBlock(_MF_WSBLOCK, 391464, unchecked((byte)(0x20)), 128);
			// quadaro_nls is loaded lazily into _MF_CIPTR_25 the same way xmlchk is, and it stays
			// cached for later calls.
			IObjectControl nlsControl = this._MF_CIPTR_25;
			if ((nlsControl == null)) {
				this._MF_CIPTR_25 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::QuabeVex.COBOL.QUADARO.@internal.quadaro_nls).TypeHandle, this);
				nlsControl = this._MF_CIPTR_25;
			}
			quadaro_nls nls = (quadaro_nls)nlsControl;
			byte[] textSource = _MF_LCDATA.cjs;
			int textBase = _MF_LCDATA.cjt + 85218;
			int index = (int)(_MF_LCDATA.cka - 1);
			
			if (index >= 1024 || index < 0) {
				throw new global::QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
			}
			// The source covers 128 bytes at entry offset 85218, and its 4-byte length is at
			// 85346, right after it. The same extra int argument is given to both this Reference
			// and the target Reference.
			Reference text = new Reference(textSource,textBase + index * 77336,128,-1744830464);
			byte[] textLengthSource = _MF_LCDATA.cjs;
			int textLengthBase = _MF_LCDATA.cjt + 85346;
			index = (int)(_MF_LCDATA.cka - 1);
			
			if (index >= 1024 || index < 0) {
				throw new global::QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
			}
			// The call's return value goes to ang, which this routine does not read afterwards, so
			// generation goes ahead regardless of it.
			this.ang = nls.quadaro_picx2utf8(text,(int)(Comp5.Load32bitU(textLengthSource,textLengthBase + index * 77336,4)),new Reference(_MF_WSBLOCK,391464,128,-1744830464),128);
			IObjectControl checker = this._MF_CIPTR_6;
			if ((checker == null)) {
				this._MF_CIPTR_6 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
				checker = this._MF_CIPTR_6;
			}
			((global::QuabeVex.COBOL.Xmlgen.xmlchk)checker).MFCHK_XMLRESET(Reference.getNull(), Reference.getNull(), Reference.getNull(), Reference.getNull());
			int options = 8;
			checker = this._MF_CIPTR_6;
			if ((checker == null)) {
				this._MF_CIPTR_6 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
				checker = this._MF_CIPTR_6;
			}
			((global::QuabeVex.COBOL.Xmlgen.xmlchk)checker).MFCHK_XMLGENERATE(new Reference(_MF_LITBLOCK,1156,5), Reference.getNull(), new Reference(_MF_WSBLOCK,132080,63488), ref xmlLength, options, ref anb);
			// The converted field becomes a child only if it is not entirely the literal byte at
			// offset 258. It passes the same literal at 854 that routine 25 uses for its message
			// child.
			if (anb == 0 && Alphanumeric.CompareAllAlphaToAlpha(_MF_LITBLOCK,258,_MF_WSBLOCK,391464,1,128) != 0) {
				options = 64;
				checker = this._MF_CIPTR_6;
				if ((checker == null)) {
					this._MF_CIPTR_6 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
					checker = this._MF_CIPTR_6;
				}
				((global::QuabeVex.COBOL.Xmlgen.xmlchk)checker).MFCHK_XMLGENERATE(new Reference(_MF_LITBLOCK,854,4), new Reference(_MF_WSBLOCK,391464,128), new Reference(_MF_WSBLOCK,132080,63488), ref xmlLength, options, ref anb);
			}
			// The closing call with 264 runs only while anb is still zero.
			if (anb == 0) {
				options = 264;
				checker = this._MF_CIPTR_6;
				if ((checker == null)) {
					this._MF_CIPTR_6 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
					checker = this._MF_CIPTR_6;
				}
				((global::QuabeVex.COBOL.Xmlgen.xmlchk)checker).MFCHK_XMLGENERATE(new Reference(_MF_LITBLOCK,1161,6), Reference.getNull(), new Reference(_MF_WSBLOCK,132080,63488), ref xmlLength, options, ref anb);
			}
			// The final length is published in amz before routine 13 runs, whatever anb holds.
			amz = xmlLength;
			_MF_PERFORM_1261562_13(ref _MF_LCDATA);
		}
		
	}
	
}
