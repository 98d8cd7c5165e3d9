/*
 * Parses the JSON text held in the first 63488 bytes of the working-storage block and copies
 * selected members into fixed-width fields further along in that same block. It finds one named
 * top-level object, stores nine of its scalar members into consecutive fields starting at offset
 * 127216, and then walks one array of objects, storing four members of each element into 361-byte
 * table entries starting at offset 135687. Recoverable problems OR a bit into bbw and are reported
 * one by one through a lazily loaded xmlchk instance. Fatal problems set bbv and jump to the
 * cleanup label. There the final bbv status is reported once, and the parser handle is closed
 * unless parsing never began.
 */
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL;
using QuabeVex.IMRT.JSON;

namespace QuabeVex.COBOL.QUADARO.@internal
{
	public partial class quadaro_genexecsnippet : IObjectControl
	{
		/// <summary>
		/// All input and output live in the working-storage block. Results leave through two
		/// fields: bbv holds one status code, and bbw collects warning bits with OR (1 missing
		/// member, 2 unread members, 8 and 16 array-count mismatch, 32 and 64 null data, 128 and
		/// 256 conversion status).
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName()]
		private void _MF_PERFORM_1261562_41 (ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			// Parser handle from JSReadBegin. It stays at its default when the uniform-input
			// short-circuit is taken, which is why cleanup skips JSReadEnd for status 101.
			JSHandle tmpjsh =
			default(JSHandle);
			uint backupoff =
			default(uint);
			uint errlocline =
			default(uint);
			uint topoff =
			default(uint);
			// errlocoff is the offset passed to the message calls. Each location query overwrites
			// it, so it always reflects the most recently examined node or the parser's error
			// position.
			uint errlocoff =
			default(uint);
			// This is the working-storage array itself, not a copy. The JSON source occupies bytes
			// 0 to 63487, and every JSSetCblValue call writes back into this same array, so parsed
			// values are visible to the rest of the program once this method returns.
			byte[] DATAITEM = this._MF_WSBLOCK;
			// The current parent object for member lookups. It moves from the tree root to the
			// top-level object and then to each array element, and it is put back after each level
			// is finished.
			JSNode cnoptr =
			default(JSNode);
			// Keeps the current array element so the loop can step to its next sibling. cn_0022
			// cannot serve for this because it is reused for every member lookup inside the
			// element.
			JSNode cn_022d =
			default(JSNode);
			// At most one warning code for the member being processed. Zero means nothing to
			// report.
			int msgno;
			// Warning code for an array whose element count disagrees with the count field: 8, 16
			// or 0.
			int quals;
			// Data reference from JSGetData. A null Bytes array means no usable data; the parser's
			// error location then decides between a fatal status and warning 32 or 64.
			Program.Reference h_0022 = Program.Reference.getNull();
			// Type code from JSGetValueInfo. In this method 0 makes the code descend into an
			// object, 1 is required for the array member, 5 is fatal with status 105, and any
			// other code is stored as a scalar.
			ushort nr_type_0022 =
			default(ushort);
			uint nr_array_occur_0022 =
			default(uint);
			uint nr_array_elem_0022 =
			default(uint);
			JSNode cn_0022 =
			default(JSNode);
			uint nr_item_id_0022 =
			default(uint);
			int cnv_stat_0022;
			// Zero-based table index derived from the one-based loop counter; it must stay within
			// 0 to 24.
			int subscript;
			// Receives an 8-byte identifier from JSGetValueInfo. It is passed to the pointer-style
			// message calls for unread members and for status 104.
			byte[]id = new byte[8];
			// Cleared on entry so that warning bits from an earlier call never carry over into
			// this parse.
			this.bbw = 0;
			// Compares the whole 63488-byte input against the one-byte literal at offset 43,
			// repeated. A result of 0 means every input byte equals that literal, so parsing is
			// skipped and status 101 is reported at cleanup with offset 0.
			if (Program.Alphanumeric.CompareAllAlphaToAlpha(this._MF_LITBLOCK, 43, DATAITEM, 0, 1, 63488) 
				== 0)
			{
				this.bbv = 101;
				errlocoff = 0u;
			}
			else 
			{
				// The mode must be set before JSReadBegin, because the read that follows depends
				// on it.
				MFJson.JSSetMode(1544u);
				// Parses the full 63488-byte input area in one call. The root of the resulting
				// tree becomes the first parent node for lookups.
				tmpjsh = MFJson.JSReadBegin(new Program.Reference(DATAITEM, 0, 63488), 63488u);
				cnoptr = tmpjsh.tree;
				// A nonzero return means the text did not parse. Status 100 is kept, and the error
				// offset is raised to at least 1 so the reported position is never zero. Nothing
				// else is read in this case.
				if (MFJson.JSGetErrorLocation(tmpjsh, ref backupoff, ref errlocline, ref errlocoff) 
					!= 0)
				{
					if (errlocoff == 0u)
					{
						errlocoff = 1u;
					}
					this.bbv = 100;
				}
				else 
				{
					// Status 106 is provisional. It survives to cleanup only if no scalar member
					// is ever reached, because each scalar branch below resets bbv to 0 before
					// storing its value.
					this.bbv = 106;
					// Looks up the top-level member named by the 16-byte literal at offset 6107 in
					// the root object.
					cn_0022 = MFJson.JSGetObjectValue(tmpjsh, cnoptr, new Program.Reference(this._MF_LITBLOCK, 6107, 16), 0u);
					// JNull means the member is absent. The code sets warning bit 1, sends message
					// code 1 with offset 0 and the member name, and then goes straight on to the
					// unread-member scan.
					if (cn_0022 == JSNode.JNull)
					{
						this.bbw = 1 | this.bbw;
						MFJson.JSGetValueLocationInfo(tmpjsh, cn_0022, ref errlocoff, ref topoff);
						{
							// The same call index, 20823, is passed with every message this method
							// sends.
							uint MF_callIndex = 20823;
							// Loads the xmlchk instance on first use and caches it in _MF_CIPTR_5.
							// Every report repeats this check, so whichever path reports first
							// performs the load.
							if (this._MF_CIPTR_5 == null) this._MF_CIPTR_5 = Control.Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
							((QuabeVex.COBOL.Xmlgen.xmlchk)this._MF_CIPTR_5).MFCHK_JSONMESSAGE(1u, MF_callIndex, 0u, new Program.Reference(this._MF_LITBLOCK, 6107, 16));
						}
					}
					else 
					{
						// The root is saved here and restored at the end of this branch, so the
						// unread-member scan always starts from the root.
						JSNode cnoptrsave = cnoptr;
						MFJson.JSGetValueInfo(tmpjsh, cn_0022, new Program.Reference(id, 
						0, 8), ref nr_item_id_0022, ref nr_type_0022, ref nr_array_occur_0022);
						// A nonzero type means the top-level member is not an object. Only one
						// case is tolerated: JSGetData yields no bytes and the parser reports no
						// error, which gives warning 32. Any other outcome is fatal with status
						// 104.
						if (nr_type_0022 != 0)
						{
							h_0022 = MFJson.JSGetData(tmpjsh, cn_0022, ref nr_array_elem_0022);
							if (h_0022.Bytes == null)
							{
								if (MFJson.JSGetErrorLocation(tmpjsh, ref backupoff, ref errlocline, 
								ref errlocoff) != 0)
								{
									this.bbv = 104;
									goto cleanup;
								}
								else 
								{
									this.bbw = 32 | this.bbw;
									MFJson.JSGetValueLocationInfo(tmpjsh, cn_0022, ref errlocoff, 
									ref topoff);
									{
										uint MF_callIndex = 20823;
										if (this._MF_CIPTR_5 == null) this._MF_CIPTR_5 = Control.Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
										((QuabeVex.COBOL.Xmlgen.xmlchk)this._MF_CIPTR_5).MFCHK_JSONMESSAGE(32u, MF_callIndex, errlocoff, 
										new Program.Reference(this._MF_LITBLOCK, 6107, 16));
									}
								}
							}
							else 
							{
								this.bbv = 104;
								goto cleanup;
							}
						}
						else 
						{
							// Type 0 is an object, so the code descends into it. All nine scalar
							// members and the array below are looked up in this object.
							cnoptr = cn_0022;
							// First scalar member, named by the 6-byte literal at offset 6123. Its
							// value goes to the 1-byte field at offset 127216.
							cn_0022 = MFJson.JSGetObjectValue(tmpjsh, cnoptr, new Program.Reference(this._MF_LITBLOCK, 6123, 6), 0u);
							if (cn_0022 == JSNode.JNull)
							{
								this.bbw = 1 | this.bbw;
								MFJson.JSGetValueLocationInfo(tmpjsh, cn_0022, ref errlocoff, ref topoff);
								{
									uint MF_callIndex = 20823;
									if (this._MF_CIPTR_5 == null) this._MF_CIPTR_5 = Control.Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
									((QuabeVex.COBOL.Xmlgen.xmlchk)this._MF_CIPTR_5).MFCHK_JSONMESSAGE(1u, MF_callIndex, 0u, new Program.Reference(this._MF_LITBLOCK, 6123, 6));
								}
							}
							else 
							{
								MFJson.JSGetValueInfo(tmpjsh, cn_0022, new Program.Reference(id, 
								0, 8), ref nr_item_id_0022, ref nr_type_0022, ref nr_array_occur_0022);
								// Every scalar member follows the same pattern. Type 0 (an object
								// where a scalar is expected) is fatal with status 104, and type 5
								// is fatal with status 105. Any other type resets bbv to 0 and the
								// code tries to store the value.
								if (nr_type_0022 == 0)
								{
									this.bbv = 104;
									goto cleanup;
								}
								else if (nr_type_0022 == 5)
								{
									this.bbv = 105;
									goto cleanup;
								}
								else 
								{
									msgno = 0;
									this.bbv = 0;
									h_0022 = MFJson.JSGetData(tmpjsh, cn_0022, ref nr_array_elem_0022);
									// No data bytes: if the parser holds an error location the
									// result is fatal status 104; otherwise the member only gets
									// warning 32 and its target field keeps its previous content.
									if (h_0022.Bytes == null)
									{
										if (MFJson.JSGetErrorLocation(tmpjsh, ref backupoff, ref errlocline, 
										ref errlocoff) != 0)
										{
											this.bbv = 104;
											goto cleanup;
										}
										else 
										{
											msgno = 32;
										}
									}
									else 
									{
										// Converts the value into the 1-byte field at offset
										// 127216. Calls that pass 16 as the second argument check
										// three statuses: 700 is fatal with status 104, 701 and
										// 702 both give warning 128, and any other status is
										// accepted without a report.
										cnv_stat_0022 = MFJson.JSSetCblValue(1u, 16u, 8u, 
										0u, 0u, 1u, 0, Program.Reference.getNull(), new Program.Reference(
										DATAITEM, 127216, 1), nr_type_0022 + 382u, h_0022, nr_array_elem_0022);
										if (cnv_stat_0022 == 700)
										{
											this.bbv = 104;
											goto cleanup;
										}
										if (cnv_stat_0022 == 701)
										{
											msgno = 128;
										}
										if (cnv_stat_0022 == 702)
										{
											msgno = 128;
										}
									}
									// Reports a warning for this member: OR msgno into bbw, fetch
									// the node's offset, and send the code with the member-name
									// literal.
									if (msgno 
									!= 0)
									{
										this.bbw = msgno | this.bbw;
										MFJson.JSGetValueLocationInfo(tmpjsh, cn_0022, ref errlocoff, 
										ref topoff);
										{
											uint MF_callIndex = 20823;
											if (this._MF_CIPTR_5 == null) this._MF_CIPTR_5 = Control.Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
											((QuabeVex.COBOL.Xmlgen.xmlchk)this._MF_CIPTR_5).MFCHK_JSONMESSAGE((uint)msgno, MF_callIndex, errlocoff, 
											new Program.Reference(this._MF_LITBLOCK, 6123, 6));
										}
									}
								}
							}
							// Second member, named by the 6-byte literal at offset 6129. It is
							// stored in the 1-byte field at offset 127217, directly after the
							// first field.
							cn_0022 = MFJson.JSGetObjectValue(tmpjsh, cnoptr, new Program.Reference(this._MF_LITBLOCK, 6129, 
							6), 0u);
							if (cn_0022 == JSNode.JNull)
							{
								this.bbw = 1 | this.bbw;
								MFJson.JSGetValueLocationInfo(tmpjsh, cn_0022, ref errlocoff, ref topoff);
								{
									uint MF_callIndex = 20823;
									if (this._MF_CIPTR_5 == null) this._MF_CIPTR_5 = Control.Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
									((QuabeVex.COBOL.Xmlgen.xmlchk)this._MF_CIPTR_5).MFCHK_JSONMESSAGE(1u, MF_callIndex, 0u, new Program.Reference(this._MF_LITBLOCK, 6129, 
									6));
								}
							}
							else 
							{
								MFJson.JSGetValueInfo(tmpjsh, cn_0022, new Program.Reference(id, 
								0, 8), ref nr_item_id_0022, ref nr_type_0022, ref nr_array_occur_0022);
								if (nr_type_0022 == 0)
								{
									this.bbv = 104;
									goto cleanup;
								}
								else if (nr_type_0022 == 5)
								{
									this.bbv = 105;
									goto cleanup;
								}
								else 
								{
									msgno = 0;
									this.bbv = 0;
									h_0022 = MFJson.JSGetData(tmpjsh, cn_0022, ref nr_array_elem_0022);
									if (h_0022.Bytes == null)
									{
										if (MFJson.JSGetErrorLocation(tmpjsh, ref backupoff, ref errlocline, 
										ref errlocoff) != 0)
										{
											this.bbv = 104;
											goto cleanup;
										}
										else 
										{
											msgno = 32;
										}
									}
									else 
									{
										// The same status handling as the first member: 700 is
										// fatal, and 701 or 702 give warning 128.
										cnv_stat_0022 = MFJson.JSSetCblValue(1u, 16u, 8u, 
										0u, 0u, 1u, 0, Program.Reference.getNull(), new Program.Reference(
										DATAITEM, 127217, 1), nr_type_0022 + 382u, h_0022, nr_array_elem_0022);
										if (cnv_stat_0022 == 700)
										{
											this.bbv = 104;
											goto cleanup;
										}
										if (cnv_stat_0022 == 701)
										{
											msgno = 128;
										}
										if (cnv_stat_0022 == 702)
										{
											msgno = 128;
										}
									}
									if (msgno 
									!= 0)
									{
										this.bbw = msgno | this.bbw;
										MFJson.JSGetValueLocationInfo(tmpjsh, cn_0022, ref errlocoff, 
										ref topoff);
										{
											uint MF_callIndex = 20823;
											if (this._MF_CIPTR_5 == null) this._MF_CIPTR_5 = Control.Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
											((QuabeVex.COBOL.Xmlgen.xmlchk)this._MF_CIPTR_5).MFCHK_JSONMESSAGE((uint)msgno, MF_callIndex, errlocoff, 
											new Program.Reference(this._MF_LITBLOCK, 6129, 6));
										}
									}
								}
							}
							// Third member, named by the 11-byte literal at offset 6135. Its
							// target is 128 bytes at offset 127218, so the field ends just before
							// offset 127346.
							cn_0022 = MFJson.JSGetObjectValue(tmpjsh, cnoptr, new Program.Reference(this._MF_LITBLOCK, 6135, 
							11), 0u);
							if (cn_0022 == JSNode.JNull)
							{
								this.bbw = 1 | this.bbw;
								MFJson.JSGetValueLocationInfo(tmpjsh, cn_0022, ref errlocoff, ref topoff);
								{
									uint MF_callIndex = 20823;
									if (this._MF_CIPTR_5 == null) this._MF_CIPTR_5 = Control.Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
									((QuabeVex.COBOL.Xmlgen.xmlchk)this._MF_CIPTR_5).MFCHK_JSONMESSAGE(1u, MF_callIndex, 0u, new Program.Reference(this._MF_LITBLOCK, 6135, 
									11));
								}
							}
							else 
							{
								MFJson.JSGetValueInfo(tmpjsh, cn_0022, new Program.Reference(id, 
								0, 8), ref nr_item_id_0022, ref nr_type_0022, ref nr_array_occur_0022);
								if (nr_type_0022 == 0)
								{
									this.bbv = 104;
									goto cleanup;
								}
								else if (nr_type_0022 == 5)
								{
									this.bbv = 105;
									goto cleanup;
								}
								else 
								{
									msgno = 0;
									this.bbv = 0;
									h_0022 = MFJson.JSGetData(tmpjsh, cn_0022, ref nr_array_elem_0022);
									if (h_0022.Bytes == null)
									{
										if (MFJson.JSGetErrorLocation(tmpjsh, ref backupoff, ref errlocline, 
										ref errlocoff) != 0)
										{
											this.bbv = 104;
											goto cleanup;
										}
										else 
										{
											msgno = 32;
										}
									}
									else 
									{
										// Calls that pass 19 as the second argument check only
										// status 702, which becomes warning 256. None of their
										// statuses is fatal.
										cnv_stat_0022 = MFJson.JSSetCblValue(128u, 19u, 8u, 
										0u, 0u, 0u, 0, Program.Reference.getNull(), new Program.Reference(
										DATAITEM, 127218, 128), nr_type_0022 + 382u, h_0022, nr_array_elem_0022);
										if (cnv_stat_0022 == 702)
										{
											msgno = 256;
										}
									}
									if (msgno 
									!= 0)
									{
										this.bbw = msgno | this.bbw;
										MFJson.JSGetValueLocationInfo(tmpjsh, cn_0022, ref errlocoff, 
										ref topoff);
										{
											uint MF_callIndex = 20823;
											if (this._MF_CIPTR_5 == null) this._MF_CIPTR_5 = Control.Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
											((QuabeVex.COBOL.Xmlgen.xmlchk)this._MF_CIPTR_5).MFCHK_JSONMESSAGE((uint)msgno, MF_callIndex, errlocoff, 
											new Program.Reference(this._MF_LITBLOCK, 6135, 11));
										}
									}
								}
							}
							// Fourth member, named by the 9-byte literal at offset 6146. It is
							// stored in 35 bytes at offset 127346, and 127346 + 35 = 127381 is
							// where the next field starts.
							cn_0022 = MFJson.JSGetObjectValue(tmpjsh, cnoptr, new Program.Reference(this._MF_LITBLOCK, 6146, 
							9), 0u);
							if (cn_0022 == JSNode.JNull)
							{
								this.bbw = 1 | this.bbw;
								MFJson.JSGetValueLocationInfo(tmpjsh, cn_0022, ref errlocoff, ref topoff);
								{
									uint MF_callIndex = 20823;
									if (this._MF_CIPTR_5 == null) this._MF_CIPTR_5 = Control.Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
									((QuabeVex.COBOL.Xmlgen.xmlchk)this._MF_CIPTR_5).MFCHK_JSONMESSAGE(1u, MF_callIndex, 0u, new Program.Reference(this._MF_LITBLOCK, 6146, 
									9));
								}
							}
							else 
							{
								MFJson.JSGetValueInfo(tmpjsh, cn_0022, new Program.Reference(id, 
								0, 8), ref nr_item_id_0022, ref nr_type_0022, ref nr_array_occur_0022);
								if (nr_type_0022 == 0)
								{
									this.bbv = 104;
									goto cleanup;
								}
								else if (nr_type_0022 == 5)
								{
									this.bbv = 105;
									goto cleanup;
								}
								else 
								{
									msgno = 0;
									this.bbv = 0;
									h_0022 = MFJson.JSGetData(tmpjsh, cn_0022, ref nr_array_elem_0022);
									if (h_0022.Bytes == null)
									{
										if (MFJson.JSGetErrorLocation(tmpjsh, ref backupoff, ref errlocline, 
										ref errlocoff) != 0)
										{
											this.bbv = 104;
											goto cleanup;
										}
										else 
										{
											msgno = 32;
										}
									}
									else 
									{
										cnv_stat_0022 = MFJson.JSSetCblValue(35u, 19u, 8u, 
										0u, 0u, 0u, 0, Program.Reference.getNull(), new Program.Reference(
										DATAITEM, 127346, 35), nr_type_0022 + 382u, h_0022, nr_array_elem_0022);
										if (cnv_stat_0022 == 702)
										{
											msgno = 256;
										}
									}
									if (msgno 
									!= 0)
									{
										this.bbw = msgno | this.bbw;
										MFJson.JSGetValueLocationInfo(tmpjsh, cn_0022, ref errlocoff, 
										ref topoff);
										{
											uint MF_callIndex = 20823;
											if (this._MF_CIPTR_5 == null) this._MF_CIPTR_5 = Control.Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
											((QuabeVex.COBOL.Xmlgen.xmlchk)this._MF_CIPTR_5).MFCHK_JSONMESSAGE((uint)msgno, MF_callIndex, errlocoff, 
											new Program.Reference(this._MF_LITBLOCK, 6146, 9));
										}
									}
								}
							}
							// Fifth member, named by the 3-byte literal at offset 6155. It is
							// stored in 50 bytes at offset 127381, ending before offset 127431.
							cn_0022 = MFJson.JSGetObjectValue(tmpjsh, cnoptr, new Program.Reference(this._MF_LITBLOCK, 6155, 
							3), 0u);
							if (cn_0022 == JSNode.JNull)
							{
								this.bbw = 1 | this.bbw;
								MFJson.JSGetValueLocationInfo(tmpjsh, cn_0022, ref errlocoff, ref topoff);
								{
									uint MF_callIndex = 20823;
									if (this._MF_CIPTR_5 == null) this._MF_CIPTR_5 = Control.Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
									((QuabeVex.COBOL.Xmlgen.xmlchk)this._MF_CIPTR_5).MFCHK_JSONMESSAGE(1u, MF_callIndex, 0u, new Program.Reference(this._MF_LITBLOCK, 6155, 
									3));
								}
							}
							else 
							{
								MFJson.JSGetValueInfo(tmpjsh, cn_0022, new Program.Reference(id, 
								0, 8), ref nr_item_id_0022, ref nr_type_0022, ref nr_array_occur_0022);
								if (nr_type_0022 == 0)
								{
									this.bbv = 104;
									goto cleanup;
								}
								else if (nr_type_0022 == 5)
								{
									this.bbv = 105;
									goto cleanup;
								}
								else 
								{
									msgno = 0;
									this.bbv = 0;
									h_0022 = MFJson.JSGetData(tmpjsh, cn_0022, ref nr_array_elem_0022);
									if (h_0022.Bytes == null)
									{
										if (MFJson.JSGetErrorLocation(tmpjsh, ref backupoff, ref errlocline, 
										ref errlocoff) != 0)
										{
											this.bbv = 104;
											goto cleanup;
										}
										else 
										{
											msgno = 32;
										}
									}
									else 
									{
										cnv_stat_0022 = MFJson.JSSetCblValue(50u, 19u, 8u, 
										0u, 0u, 0u, 0, Program.Reference.getNull(), new Program.Reference(
										DATAITEM, 127381, 50), nr_type_0022 + 382u, h_0022, nr_array_elem_0022);
										if (cnv_stat_0022 == 702)
										{
											msgno = 256;
										}
									}
									if (msgno 
									!= 0)
									{
										this.bbw = msgno | this.bbw;
										MFJson.JSGetValueLocationInfo(tmpjsh, cn_0022, ref errlocoff, 
										ref topoff);
										{
											uint MF_callIndex = 20823;
											if (this._MF_CIPTR_5 == null) this._MF_CIPTR_5 = Control.Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
											((QuabeVex.COBOL.Xmlgen.xmlchk)this._MF_CIPTR_5).MFCHK_JSONMESSAGE((uint)msgno, MF_callIndex, errlocoff, 
											new Program.Reference(this._MF_LITBLOCK, 6155, 3));
										}
									}
								}
							}
							// Sixth member, named by the 4-byte literal at offset 6158. It is
							// stored in 8 bytes at offset 127431.
							cn_0022 = MFJson.JSGetObjectValue(tmpjsh, cnoptr, new Program.Reference(this._MF_LITBLOCK, 6158, 
							4), 0u);
							if (cn_0022 == JSNode.JNull)
							{
								this.bbw = 1 | this.bbw;
								MFJson.JSGetValueLocationInfo(tmpjsh, cn_0022, ref errlocoff, ref topoff);
								{
									uint MF_callIndex = 20823;
									if (this._MF_CIPTR_5 == null) this._MF_CIPTR_5 = Control.Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
									((QuabeVex.COBOL.Xmlgen.xmlchk)this._MF_CIPTR_5).MFCHK_JSONMESSAGE(1u, MF_callIndex, 0u, new Program.Reference(this._MF_LITBLOCK, 6158, 
									4));
								}
							}
							else 
							{
								MFJson.JSGetValueInfo(tmpjsh, cn_0022, new Program.Reference(id, 
								0, 8), ref nr_item_id_0022, ref nr_type_0022, ref nr_array_occur_0022);
								if (nr_type_0022 == 0)
								{
									this.bbv = 104;
									goto cleanup;
								}
								else if (nr_type_0022 == 5)
								{
									this.bbv = 105;
									goto cleanup;
								}
								else 
								{
									msgno = 0;
									this.bbv = 0;
									h_0022 = MFJson.JSGetData(tmpjsh, cn_0022, ref nr_array_elem_0022);
									if (h_0022.Bytes == null)
									{
										if (MFJson.JSGetErrorLocation(tmpjsh, ref backupoff, ref errlocline, 
										ref errlocoff) != 0)
										{
											this.bbv = 104;
											goto cleanup;
										}
										else 
										{
											msgno = 32;
										}
									}
									else 
									{
										cnv_stat_0022 = MFJson.JSSetCblValue(8u, 19u, 8u, 
										0u, 0u, 0u, 0, Program.Reference.getNull(), new Program.Reference(
										DATAITEM, 127431, 8), nr_type_0022 + 382u, h_0022, nr_array_elem_0022);
										if (cnv_stat_0022 == 702)
										{
											msgno = 256;
										}
									}
									if (msgno 
									!= 0)
									{
										this.bbw = msgno | this.bbw;
										MFJson.JSGetValueLocationInfo(tmpjsh, cn_0022, ref errlocoff, 
										ref topoff);
										{
											uint MF_callIndex = 20823;
											if (this._MF_CIPTR_5 == null) this._MF_CIPTR_5 = Control.Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
											((QuabeVex.COBOL.Xmlgen.xmlchk)this._MF_CIPTR_5).MFCHK_JSONMESSAGE((uint)msgno, MF_callIndex, errlocoff, 
											new Program.Reference(this._MF_LITBLOCK, 6158, 4));
										}
									}
								}
							}
							// Seventh member, named by the 11-byte literal at offset 6162. It is
							// stored in 8157 bytes at offset 127439, since 127431 + 8 = 127439,
							// and it ends at offset 135595.
							cn_0022 = MFJson.JSGetObjectValue(tmpjsh, cnoptr, new Program.Reference(this._MF_LITBLOCK, 6162, 
							11), 0u);
							if (cn_0022 == JSNode.JNull)
							{
								this.bbw = 1 | this.bbw;
								MFJson.JSGetValueLocationInfo(tmpjsh, cn_0022, ref errlocoff, ref topoff);
								{
									uint MF_callIndex = 20823;
									if (this._MF_CIPTR_5 == null) this._MF_CIPTR_5 = Control.Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
									((QuabeVex.COBOL.Xmlgen.xmlchk)this._MF_CIPTR_5).MFCHK_JSONMESSAGE(1u, MF_callIndex, 0u, new Program.Reference(this._MF_LITBLOCK, 6162, 
									11));
								}
							}
							else 
							{
								MFJson.JSGetValueInfo(tmpjsh, cn_0022, new Program.Reference(id, 
								0, 8), ref nr_item_id_0022, ref nr_type_0022, ref nr_array_occur_0022);
								if (nr_type_0022 == 0)
								{
									this.bbv = 104;
									goto cleanup;
								}
								else if (nr_type_0022 == 5)
								{
									this.bbv = 105;
									goto cleanup;
								}
								else 
								{
									msgno = 0;
									this.bbv = 0;
									h_0022 = MFJson.JSGetData(tmpjsh, cn_0022, ref nr_array_elem_0022);
									if (h_0022.Bytes == null)
									{
										if (MFJson.JSGetErrorLocation(tmpjsh, ref backupoff, ref errlocline, 
										ref errlocoff) != 0)
										{
											this.bbv = 104;
											goto cleanup;
										}
										else 
										{
											msgno = 32;
										}
									}
									else 
									{
										cnv_stat_0022 = MFJson.JSSetCblValue(8157u, 19u, 8u, 
										0u, 0u, 0u, 0, Program.Reference.getNull(), new Program.Reference(
										DATAITEM, 127439, 8157), nr_type_0022 + 382u, h_0022, nr_array_elem_0022);
										if (cnv_stat_0022 == 702)
										{
											msgno = 256;
										}
									}
									if (msgno 
									!= 0)
									{
										this.bbw = msgno | this.bbw;
										MFJson.JSGetValueLocationInfo(tmpjsh, cn_0022, ref errlocoff, 
										ref topoff);
										{
											uint MF_callIndex = 20823;
											if (this._MF_CIPTR_5 == null) this._MF_CIPTR_5 = Control.Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
											((QuabeVex.COBOL.Xmlgen.xmlchk)this._MF_CIPTR_5).MFCHK_JSONMESSAGE((uint)msgno, MF_callIndex, errlocoff, 
											new Program.Reference(this._MF_LITBLOCK, 6162, 11));
										}
									}
								}
							}
							// Eighth member, named by the 17-byte literal at offset 6173. It is
							// stored in 3 bytes at offset 135596. This field is later read as the
							// array count, so it must be parsed before the array is.
							cn_0022 = MFJson.JSGetObjectValue(tmpjsh, cnoptr, new Program.Reference(this._MF_LITBLOCK, 6173, 
							17), 0u);
							if (cn_0022 == JSNode.JNull)
							{
								this.bbw = 1 | this.bbw;
								MFJson.JSGetValueLocationInfo(tmpjsh, cn_0022, ref errlocoff, ref topoff);
								{
									uint MF_callIndex = 20823;
									if (this._MF_CIPTR_5 == null) this._MF_CIPTR_5 = Control.Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
									((QuabeVex.COBOL.Xmlgen.xmlchk)this._MF_CIPTR_5).MFCHK_JSONMESSAGE(1u, MF_callIndex, 0u, new Program.Reference(this._MF_LITBLOCK, 6173, 
									17));
								}
							}
							else 
							{
								MFJson.JSGetValueInfo(tmpjsh, cn_0022, new Program.Reference(id, 
								0, 8), ref nr_item_id_0022, ref nr_type_0022, ref nr_array_occur_0022);
								if (nr_type_0022 == 0)
								{
									this.bbv = 104;
									goto cleanup;
								}
								else if (nr_type_0022 == 5)
								{
									this.bbv = 105;
									goto cleanup;
								}
								else 
								{
									msgno = 0;
									this.bbv = 0;
									h_0022 = MFJson.JSGetData(tmpjsh, cn_0022, ref nr_array_elem_0022);
									if (h_0022.Bytes == null)
									{
										if (MFJson.JSGetErrorLocation(tmpjsh, ref backupoff, ref errlocline, 
										ref errlocoff) != 0)
										{
											this.bbv = 104;
											goto cleanup;
										}
										else 
										{
											msgno = 32;
										}
									}
									else 
									{
										// Uses the checks that pass 16: status 700 is fatal with
										// status 104, and 701 or 702 give warning 128.
										cnv_stat_0022 = MFJson.JSSetCblValue(3u, 16u, 8u, 
										0u, 0u, 3u, 0, Program.Reference.getNull(), new Program.Reference(
										DATAITEM, 135596, 3), nr_type_0022 + 382u, h_0022, nr_array_elem_0022);
										if (cnv_stat_0022 == 700)
										{
											this.bbv = 104;
											goto cleanup;
										}
										if (cnv_stat_0022 == 701)
										{
											msgno = 128;
										}
										if (cnv_stat_0022 == 702)
										{
											msgno = 128;
										}
									}
									if (msgno 
									!= 0)
									{
										this.bbw = msgno | this.bbw;
										MFJson.JSGetValueLocationInfo(tmpjsh, cn_0022, ref errlocoff, 
										ref topoff);
										{
											uint MF_callIndex = 20823;
											if (this._MF_CIPTR_5 == null) this._MF_CIPTR_5 = Control.Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
											((QuabeVex.COBOL.Xmlgen.xmlchk)this._MF_CIPTR_5).MFCHK_JSONMESSAGE((uint)msgno, MF_callIndex, errlocoff, 
											new Program.Reference(this._MF_LITBLOCK, 6173, 17));
										}
									}
								}
							}
							// Ninth member, named by the 16-byte literal at offset 6190. It is
							// stored in 38 bytes at offset 135599, directly after the 3-byte count
							// field.
							cn_0022 = MFJson.JSGetObjectValue(tmpjsh, cnoptr, new Program.Reference(this._MF_LITBLOCK, 6190, 
							16), 0u);
							if (cn_0022 == JSNode.JNull)
							{
								this.bbw = 1 | this.bbw;
								MFJson.JSGetValueLocationInfo(tmpjsh, cn_0022, ref errlocoff, ref topoff);
								{
									uint MF_callIndex = 20823;
									if (this._MF_CIPTR_5 == null) this._MF_CIPTR_5 = Control.Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
									((QuabeVex.COBOL.Xmlgen.xmlchk)this._MF_CIPTR_5).MFCHK_JSONMESSAGE(1u, MF_callIndex, 0u, new Program.Reference(this._MF_LITBLOCK, 6190, 
									16));
								}
							}
							else 
							{
								MFJson.JSGetValueInfo(tmpjsh, cn_0022, new Program.Reference(id, 
								0, 8), ref nr_item_id_0022, ref nr_type_0022, ref nr_array_occur_0022);
								if (nr_type_0022 == 0)
								{
									this.bbv = 104;
									goto cleanup;
								}
								else if (nr_type_0022 == 5)
								{
									this.bbv = 105;
									goto cleanup;
								}
								else 
								{
									msgno = 0;
									this.bbv = 0;
									h_0022 = MFJson.JSGetData(tmpjsh, cn_0022, ref nr_array_elem_0022);
									if (h_0022.Bytes == null)
									{
										if (MFJson.JSGetErrorLocation(tmpjsh, ref backupoff, ref errlocline, 
										ref errlocoff) != 0)
										{
											this.bbv = 104;
											goto cleanup;
										}
										else 
										{
											msgno = 32;
										}
									}
									else 
									{
										cnv_stat_0022 = MFJson.JSSetCblValue(38u, 16u, 8u, 
										0u, 0u, 38u, 0, Program.Reference.getNull(), new Program.Reference(
										DATAITEM, 135599, 38), nr_type_0022 + 382u, h_0022, nr_array_elem_0022);
										if (cnv_stat_0022 == 700)
										{
											this.bbv = 104;
											goto cleanup;
										}
										if (cnv_stat_0022 == 701)
										{
											msgno = 128;
										}
										if (cnv_stat_0022 == 702)
										{
											msgno = 128;
										}
									}
									if (msgno 
									!= 0)
									{
										this.bbw = msgno | this.bbw;
										MFJson.JSGetValueLocationInfo(tmpjsh, cn_0022, ref errlocoff, 
										ref topoff);
										{
											uint MF_callIndex = 20823;
											if (this._MF_CIPTR_5 == null) this._MF_CIPTR_5 = Control.Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
											((QuabeVex.COBOL.Xmlgen.xmlchk)this._MF_CIPTR_5).MFCHK_JSONMESSAGE((uint)msgno, MF_callIndex, errlocoff, 
											new Program.Reference(this._MF_LITBLOCK, 6190, 16));
										}
									}
								}
							}
							// first_non_array remembers the top-level object while cnoptr moves
							// into array elements. idx_array_1 counts the elements read so far,
							// and idx_array_2 is the number of elements to read.
							JSNode first_non_array;
							int idx_array_1 = 0;
							int idx_array_2 = 0;
							// The array member, named by the 12-byte literal at offset 6206. If it
							// is missing, only warning 1 is raised and no table entry is written.
							cn_0022 = MFJson.JSGetObjectValue(tmpjsh, cnoptr, new Program.Reference(this._MF_LITBLOCK, 
							6206, 12), 0u);
							if (cn_0022 == JSNode.JNull)
							{
								this.bbw = 1 | this.bbw;
								MFJson.JSGetValueLocationInfo(tmpjsh, cn_0022, ref errlocoff, ref topoff);
								{
									uint MF_callIndex = 20823;
									if (this._MF_CIPTR_5 == null) this._MF_CIPTR_5 = Control.Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
									((QuabeVex.COBOL.Xmlgen.xmlchk)this._MF_CIPTR_5).MFCHK_JSONMESSAGE(1u, MF_callIndex, 0u, new Program.Reference(this._MF_LITBLOCK, 6206, 
									12));
								}
							}
							else 
							{
								first_non_array = cnoptr;
								MFJson.JSGetValueInfo(tmpjsh, cn_0022, new Program.Reference(id, 
								0, 8), ref nr_item_id_0022, ref nr_type_0022, ref nr_array_occur_0022);
								// The value must have type 1. Any other type is fatal with status
								// 104 before any element is read.
								if (nr_type_0022 != 1)
								{
									this.bbv = 104;
									goto cleanup;
								}
								quals = 0;
								// The element count comes from the 3-byte field at offset 135596,
								// which the eighth member filled. If that member was absent or not
								// stored, the field still holds whatever it contained before this
								// call.
								idx_array_2 = Display.Load32bitU(DATAITEM, 135596, 3);
								// The count is compared with the real number of elements. Fewer
								// than present gives warning 16, and the extra elements are not
								// read; for example, a count of 2 with 3 elements reads 2. More
								// than present is clamped and gives warning 8; for example, a
								// count of 5 with 3 elements reads 3. Equal counts produce no
								// report.
								if (idx_array_2 < (int)nr_array_occur_0022)
								{
									quals = 16;
								}
								if (idx_array_2 > (int)nr_array_occur_0022)
								{
									idx_array_2 = (int)nr_array_occur_0022;
									quals = 8;
								}
								if (quals 
								!= 0)
								{
									this.bbw = quals | this.bbw;
									MFJson.JSGetValueLocationInfo(tmpjsh, cn_0022, ref errlocoff, 
									ref topoff);
									{
										uint MF_callIndex = 20823;
										if (this._MF_CIPTR_5 == null) this._MF_CIPTR_5 = Control.Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
										((QuabeVex.COBOL.Xmlgen.xmlchk)this._MF_CIPTR_5).MFCHK_JSONMESSAGE((uint)quals, MF_callIndex, errlocoff, 
										new Program.Reference(this._MF_LITBLOCK, 6206, 12));
									}
								}
								// The loop runs exactly idx_array_2 times and increments at the
								// top, so idx_array_1 is one-based inside the body. A count of 0
								// reads no elements.
								while (idx_array_1 
									!= idx_array_2)
								{
									idx_array_1 = 1 + idx_array_1;
									// The first pass fetches the first element from the array
									// node. Later passes step on from cn_022d, because cn_0022 was
									// overwritten by the member lookups of the previous element.
									if (1 == idx_array_1)
									{
										cn_0022 = MFJson.JSGetArrayFirstValue(tmpjsh, cn_0022);
									}
									else 
									{
										cn_0022 = cn_022d;
										cn_0022 = MFJson.JSGetNextValue(tmpjsh, cn_0022);
									}
									cn_022d = cn_0022;
									MFJson.JSGetValueInfo(tmpjsh, cn_0022, new Program.Reference(
									id, 0, 8), ref nr_item_id_0022, ref nr_type_0022, ref nr_array_occur_0022);
									// An element that is not an object is handled like the
									// top-level member. Null data with no parser error gives
									// warning 64, and continue skips that element, so its table
									// entry is not written. Any other outcome is fatal with status
									// 104.
									if (nr_type_0022 != 0)
									{
										h_0022 = MFJson.JSGetData(tmpjsh, cn_0022, ref nr_array_elem_0022);
										if (h_0022.Bytes == null)
										{
											if (MFJson.JSGetErrorLocation(tmpjsh, ref backupoff, 
											ref errlocline, ref errlocoff) != 0)
											{
												this.bbv = 104;
												goto cleanup;
											}
											else 
											{
												this.bbw = 64 | this.bbw;
												MFJson.JSGetValueLocationInfo(tmpjsh, cn_0022, ref errlocoff, 
												ref topoff);
												{
													uint MF_callIndex = 20823;
													if (this._MF_CIPTR_5 == null) this._MF_CIPTR_5 = Control.Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
													((QuabeVex.COBOL.Xmlgen.xmlchk)this._MF_CIPTR_5).MFCHK_JSONMESSAGE(64u, MF_callIndex, errlocoff, 
													new Program.Reference(this._MF_LITBLOCK, 6206, 12));
												}
												continue;
											}
										}
										else 
										{
											this.bbv = 104;
											goto cleanup;
										}
									}
									else 
									{
										// The element object becomes the parent for its four
										// member lookups.
										cnoptr = cn_0022;
									}
									// First element member, named by the 15-byte literal at offset
									// 6218.
									cn_0022 = MFJson.JSGetObjectValue(tmpjsh, cnoptr, new Program.Reference(this._MF_LITBLOCK, 
									6218, 15), 0u);
									if (cn_0022 == JSNode.JNull)
									{
										this.bbw = 1 | this.bbw;
										MFJson.JSGetValueLocationInfo(tmpjsh, cn_0022, ref errlocoff, 
										ref topoff);
										{
											uint MF_callIndex = 20823;
											if (this._MF_CIPTR_5 == null) this._MF_CIPTR_5 = Control.Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
											((QuabeVex.COBOL.Xmlgen.xmlchk)this._MF_CIPTR_5).MFCHK_JSONMESSAGE(1u, MF_callIndex, 0u, 
											new Program.Reference(this._MF_LITBLOCK, 6218, 15));
										}
									}
									else 
									{
										MFJson.JSGetValueInfo(tmpjsh, cn_0022, new Program.Reference(
										id, 0, 8), ref nr_item_id_0022, ref nr_type_0022, ref nr_array_occur_0022);
										if (nr_type_0022 == 0)
										{
											this.bbv = 104;
											goto cleanup;
										}
										else if (nr_type_0022 == 5)
										{
											this.bbv = 105;
											goto cleanup;
										}
										else 
										{
											msgno = 0;
											this.bbv = 0;
											h_0022 = MFJson.JSGetData(tmpjsh, cn_0022, ref nr_array_elem_0022);
											if (h_0022.Bytes == null)
											{
												if (MFJson.JSGetErrorLocation(tmpjsh, ref backupoff, 
												ref errlocline, ref errlocoff) != 0)
												{
													this.bbv = 104;
													goto cleanup;
												}
												else 
												{
													msgno = 32;
												}
											}
											else 
											{
												// The subscript is the one-based counter minus 1 and
												// must lie between 0 and 24. For example, the 26th
												// element gives subscript 25 and throws
												// COBOLSubscriptOverflowException. That exception
												// leaves the method directly, so neither the cleanup
												// block nor JSReadEnd runs.
												subscript = idx_array_1 - 1;
												if (subscript >= 25 || subscript < 0)
												{
													throw new COBOLSubscriptOverflowException();
												}
												// Writes 255 bytes at offset 135687 + subscript ×
												// 361. For example, the third element has subscript
												// 2 and is written at 135687 + 722 = 136409.
												cnv_stat_0022 = MFJson.JSSetCblValue(255u, 19u, 
												8u, 0u, 0u, 0u, 0, Program.Reference.getNull(), new Program.Reference(
												DATAITEM, 135687 + subscript * 361, 255), nr_type_0022 + 382u, h_0022, 
												nr_array_elem_0022);
												if (cnv_stat_0022 == 702)
												{
													msgno = 256;
												}
											}
											if (msgno 
											!= 0)
											{
												this.bbw = msgno | this.bbw;
												MFJson.JSGetValueLocationInfo(tmpjsh, cn_0022, ref errlocoff, 
												ref topoff);
												{
													uint MF_callIndex = 20823;
													if (this._MF_CIPTR_5 == null) this._MF_CIPTR_5 = Control.Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
													((QuabeVex.COBOL.Xmlgen.xmlchk)this._MF_CIPTR_5).MFCHK_JSONMESSAGE((uint)msgno, MF_callIndex, errlocoff, 
													new Program.Reference(this._MF_LITBLOCK, 6218, 15));
												}
											}
										}
									}
									// Second element member, named by the 14-byte literal at
									// offset 6233. It is stored in 4 bytes at offset 135942 +
									// subscript × 361, directly after the 255-byte field.
									cn_0022 = MFJson.JSGetObjectValue(tmpjsh, cnoptr, new Program.Reference(
									this._MF_LITBLOCK, 6233, 14), 0u);
									if (cn_0022 == JSNode.JNull)
									{
										this.bbw = 1 | this.bbw;
										MFJson.JSGetValueLocationInfo(tmpjsh, cn_0022, ref errlocoff, 
										ref topoff);
										{
											uint MF_callIndex = 20823;
											if (this._MF_CIPTR_5 == null) this._MF_CIPTR_5 = Control.Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
											((QuabeVex.COBOL.Xmlgen.xmlchk)this._MF_CIPTR_5).MFCHK_JSONMESSAGE(1u, MF_callIndex, 0u, 
											new Program.Reference(this._MF_LITBLOCK, 6233, 14));
										}
									}
									else 
									{
										MFJson.JSGetValueInfo(tmpjsh, cn_0022, new Program.Reference(
										id, 0, 8), ref nr_item_id_0022, ref nr_type_0022, ref nr_array_occur_0022);
										if (nr_type_0022 == 0)
										{
											this.bbv = 104;
											goto cleanup;
										}
										else if (nr_type_0022 == 5)
										{
											this.bbv = 105;
											goto cleanup;
										}
										else 
										{
											msgno = 0;
											this.bbv = 0;
											h_0022 = MFJson.JSGetData(tmpjsh, cn_0022, ref nr_array_elem_0022);
											if (h_0022.Bytes == null)
											{
												if (MFJson.JSGetErrorLocation(tmpjsh, ref backupoff, 
												ref errlocline, ref errlocoff) != 0)
												{
													this.bbv = 104;
													goto cleanup;
												}
												else 
												{
													msgno = 32;
												}
											}
											else 
											{
												subscript = idx_array_1 - 1;
												if (subscript >= 25 || subscript < 0)
												{
													throw new COBOLSubscriptOverflowException();
												}
												// Uses the checks that pass 16: status 700 is fatal,
												// and 701 or 702 give warning 128.
												cnv_stat_0022 = MFJson.JSSetCblValue(4u, 16u, 8u, 
												0u, 0u, 4u, 0, Program.Reference.getNull(), new Program.Reference(
												DATAITEM, 135942 + subscript * 361, 4), nr_type_0022 + 382u, h_0022, 
												nr_array_elem_0022);
												if (cnv_stat_0022 == 700)
												{
													this.bbv = 104;
													goto cleanup;
												}
												if (cnv_stat_0022 == 701)
												{
													msgno = 128;
												}
												if (cnv_stat_0022 == 702)
												{
													msgno = 128;
												}
											}
											if (msgno 
											!= 0)
											{
												this.bbw = msgno | this.bbw;
												MFJson.JSGetValueLocationInfo(tmpjsh, cn_0022, ref errlocoff, 
												ref topoff);
												{
													uint MF_callIndex = 20823;
													if (this._MF_CIPTR_5 == null) this._MF_CIPTR_5 = Control.Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
													((QuabeVex.COBOL.Xmlgen.xmlchk)this._MF_CIPTR_5).MFCHK_JSONMESSAGE((uint)msgno, MF_callIndex, errlocoff, 
													new Program.Reference(this._MF_LITBLOCK, 6233, 14));
												}
											}
										}
									}
									// Third element member, named by the 15-byte literal at offset
									// 6247. It is stored in 38 bytes at offset 135946 + subscript
									// × 361.
									cn_0022 = MFJson.JSGetObjectValue(tmpjsh, cnoptr, new Program.Reference(
									this._MF_LITBLOCK, 6247, 15), 0u);
									if (cn_0022 == JSNode.JNull)
									{
										this.bbw = 1 | this.bbw;
										MFJson.JSGetValueLocationInfo(tmpjsh, cn_0022, ref errlocoff, 
										ref topoff);
										{
											uint MF_callIndex = 20823;
											if (this._MF_CIPTR_5 == null) this._MF_CIPTR_5 = Control.Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
											((QuabeVex.COBOL.Xmlgen.xmlchk)this._MF_CIPTR_5).MFCHK_JSONMESSAGE(1u, MF_callIndex, 0u, 
											new Program.Reference(this._MF_LITBLOCK, 6247, 15));
										}
									}
									else 
									{
										MFJson.JSGetValueInfo(tmpjsh, cn_0022, new Program.Reference(
										id, 0, 8), ref nr_item_id_0022, ref nr_type_0022, ref nr_array_occur_0022);
										if (nr_type_0022 == 0)
										{
											this.bbv = 104;
											goto cleanup;
										}
										else if (nr_type_0022 == 5)
										{
											this.bbv = 105;
											goto cleanup;
										}
										else 
										{
											msgno = 0;
											this.bbv = 0;
											h_0022 = MFJson.JSGetData(tmpjsh, cn_0022, ref nr_array_elem_0022);
											if (h_0022.Bytes == null)
											{
												if (MFJson.JSGetErrorLocation(tmpjsh, ref backupoff, 
												ref errlocline, ref errlocoff) != 0)
												{
													this.bbv = 104;
													goto cleanup;
												}
												else 
												{
													msgno = 32;
												}
											}
											else 
											{
												subscript = idx_array_1 - 1;
												if (subscript >= 25 || subscript < 0)
												{
													throw new COBOLSubscriptOverflowException();
												}
												cnv_stat_0022 = MFJson.JSSetCblValue(38u, 16u, 8u, 
												0u, 0u, 38u, 0, Program.Reference.getNull(), new Program.Reference(
												DATAITEM, 135946 + subscript * 361, 38), nr_type_0022 + 382u, h_0022, 
												nr_array_elem_0022);
												if (cnv_stat_0022 == 700)
												{
													this.bbv = 104;
													goto cleanup;
												}
												if (cnv_stat_0022 == 701)
												{
													msgno = 128;
												}
												if (cnv_stat_0022 == 702)
												{
													msgno = 128;
												}
											}
											if (msgno 
											!= 0)
											{
												this.bbw = msgno | this.bbw;
												MFJson.JSGetValueLocationInfo(tmpjsh, cn_0022, ref errlocoff, 
												ref topoff);
												{
													uint MF_callIndex = 20823;
													if (this._MF_CIPTR_5 == null) this._MF_CIPTR_5 = Control.Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
													((QuabeVex.COBOL.Xmlgen.xmlchk)this._MF_CIPTR_5).MFCHK_JSONMESSAGE((uint)msgno, MF_callIndex, errlocoff, 
													new Program.Reference(this._MF_LITBLOCK, 6247, 15));
												}
											}
										}
									}
									// Fourth element member, named by the 18-byte literal at
									// offset 6262. It is stored in 64 bytes at offset 135984 +
									// subscript × 361. Since 135984 + 64 − 135687 = 361, the four
									// fields fill one table entry exactly.
									cn_0022 = MFJson.JSGetObjectValue(tmpjsh, cnoptr, new Program.Reference(
									this._MF_LITBLOCK, 6262, 18), 0u);
									if (cn_0022 == JSNode.JNull)
									{
										this.bbw = 1 | this.bbw;
										MFJson.JSGetValueLocationInfo(tmpjsh, cn_0022, ref errlocoff, 
										ref topoff);
										{
											uint MF_callIndex = 20823;
											if (this._MF_CIPTR_5 == null) this._MF_CIPTR_5 = Control.Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
											((QuabeVex.COBOL.Xmlgen.xmlchk)this._MF_CIPTR_5).MFCHK_JSONMESSAGE(1u, MF_callIndex, 0u, 
											new Program.Reference(this._MF_LITBLOCK, 6262, 18));
										}
									}
									else 
									{
										MFJson.JSGetValueInfo(tmpjsh, cn_0022, new Program.Reference(
										id, 0, 8), ref nr_item_id_0022, ref nr_type_0022, ref nr_array_occur_0022);
										if (nr_type_0022 == 0)
										{
											this.bbv = 104;
											goto cleanup;
										}
										else if (nr_type_0022 == 5)
										{
											this.bbv = 105;
											goto cleanup;
										}
										else 
										{
											msgno = 0;
											this.bbv = 0;
											h_0022 = MFJson.JSGetData(tmpjsh, cn_0022, ref nr_array_elem_0022);
											if (h_0022.Bytes == null)
											{
												if (MFJson.JSGetErrorLocation(tmpjsh, ref backupoff, 
												ref errlocline, ref errlocoff) != 0)
												{
													this.bbv = 104;
													goto cleanup;
												}
												else 
												{
													msgno = 32;
												}
											}
											else 
											{
												subscript = idx_array_1 - 1;
												if (subscript >= 25 || subscript < 0)
												{
													throw new COBOLSubscriptOverflowException();
												}
												cnv_stat_0022 = MFJson.JSSetCblValue(64u, 19u, 
												8u, 0u, 0u, 0u, 0, Program.Reference.getNull(), new Program.Reference(
												DATAITEM, 135984 + subscript * 361, 64), nr_type_0022 + 382u, h_0022, 
												nr_array_elem_0022);
												if (cnv_stat_0022 == 702)
												{
													msgno = 256;
												}
											}
											if (msgno 
											!= 0)
											{
												this.bbw = msgno | this.bbw;
												MFJson.JSGetValueLocationInfo(tmpjsh, cn_0022, ref errlocoff, 
												ref topoff);
												{
													uint MF_callIndex = 20823;
													if (this._MF_CIPTR_5 == null) this._MF_CIPTR_5 = Control.Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
													((QuabeVex.COBOL.Xmlgen.xmlchk)this._MF_CIPTR_5).MFCHK_JSONMESSAGE((uint)msgno, MF_callIndex, errlocoff, 
													new Program.Reference(this._MF_LITBLOCK, 6262, 18));
												}
											}
										}
									}
								}
								// Puts the top-level object back as the parent once the array has
								// been walked.
								cnoptr = first_non_array;
							}
						}
						// Puts the root back as the parent before the unread-member scan.
						cnoptr = cnoptrsave;
					}
					// The scan is reached only when no fatal jump happened. Warning bit 2 is set
					// once if any value was left unread, then each unread value is reported by its
					// identifier and offset until JSGetUnreadNextValue returns null.
					cn_0022 = MFJson.JSGetUnreadFirstValue(tmpjsh);
					if (cn_0022 != null)
					{
						this.bbw = 2 | this.bbw;
					}
					while (cn_0022 != null)
					{
						MFJson.JSGetValueInfo(tmpjsh, cn_0022, new Program.Reference(id, 
						0, 8), ref nr_item_id_0022, ref nr_type_0022, ref nr_array_occur_0022);
						MFJson.JSGetValueLocationInfo(tmpjsh, cn_0022, ref errlocoff, ref topoff);
						{
							uint MF_callIndex = 20823;
							if (this._MF_CIPTR_5 == null) this._MF_CIPTR_5 = Control.Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
							((QuabeVex.COBOL.Xmlgen.xmlchk)this._MF_CIPTR_5).MFCHK_JSONMESSAGE_PTR(2u, MF_callIndex, errlocoff, 
							new Program.Reference(id, 0, 8));
						}
						cn_0022 = MFJson.JSGetUnreadNextValue(tmpjsh);
					}
				}
			}
			// Reached either by falling through or by a goto. Every fatal path arrives here with
			// bbv nonzero.
			cleanup: ;
			// A status of 0 means at least one scalar member was reached and nothing fatal
			// happened, so no final message is sent.
			if (0 != this.bbv)
			{
				// For status 105 the offending node is still in cn_0022, so its location becomes
				// the reported offset.
				if (this.bbv == 105)
				{
					MFJson.JSGetValueLocationInfo(tmpjsh, cn_0022, ref errlocoff, ref topoff);
				}
				// Status 106 is always reported with offset 0.
				if (this.bbv == 106)
				{
					errlocoff = 0u;
				}
				{
					if (this._MF_CIPTR_5 == null) this._MF_CIPTR_5 = Control.Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
					QuabeVex.COBOL.Xmlgen.xmlchk MF_cs = (QuabeVex.COBOL.Xmlgen.xmlchk)this._MF_CIPTR_5;
					// The status is copied before the report so that the message call receives the
					// value this parse produced.
					int MF_this_state = this.bbv;
					uint MF_callIndex = 20823;
					// Status 104 is the only status reported with an identifier. cn_0022 is
					// queried again for its identifier and offset, and the offset is raised to at
					// least 1. Statuses 100, 101, 105 and 106 are sent without a name, using the
					// offset prepared above.
					if (this.bbv == 104)
					{
						MFJson.JSGetValueInfo(tmpjsh, cn_0022, new Program.Reference(id, 0, 
						8), ref nr_item_id_0022, ref nr_type_0022, ref nr_array_occur_0022);
						MFJson.JSGetValueLocationInfo(tmpjsh, cn_0022, ref errlocoff, ref topoff);
						if (errlocoff == 0u)
						{
							errlocoff = 1u;
						}
						MF_cs.MFCHK_JSONMESSAGE_PTR((uint)MF_this_state, MF_callIndex, errlocoff, new Program.Reference(id, 
						0, 8));
					}
					else 
					{
						MF_cs.MFCHK_JSONMESSAGE((uint)MF_this_state, MF_callIndex, errlocoff, Program.Reference.getNull());
					}
				}
			}
			// Status 101 means JSReadBegin was never called and tmpjsh is still default, so only
			// handles that were actually opened are closed.
			if (this.bbv != 101)
			{
				MFJson.JSReadEnd(tmpjsh);
			}
		}
	}
}
