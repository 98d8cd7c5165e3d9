/*
 * Connects COBOL record areas, described by linked item descriptors, to an in-memory XML tree. A
 * read gathers input bytes from a file, a ':cgi:' stream sized by CONTENT_LENGTH, or the assigned
 * memory area. It parses them and copies the root element into the record whose head item matches
 * it, while a per-record count array tracks how many occurrences of each table were filled. A
 * write goes the other way: populateDOM builds elements, attributes, text and processing
 * instructions from the record, and writeDOMTree serializes the tree while keeping a running
 * character count. Keyed operations (start, read next, write, delete, rewrite) search and edit the
 * retained tree through the cursor node and index held in an XDDomStruct. The tree, raw bytes and
 * XML string live in XmlIOStaticData behind numeric handles in XDStruct, and the parent, child,
 * sibling and count-stride links that every walk relies on are set up by xml_xd_init.
 */
using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.DataTypes;
using QuabeVex.COBOL.DataTypes.Util;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;
using QuabeVex.COBOL.Runtime.Common;

namespace QuabeVex.COBOL.XmlIO
{
	/// <summary>
	/// Holds no state of its own: everything lives in the XDStruct block passed to each entry point
	/// and in XmlIOStaticData, so every member is static.
	/// </summary>
	[CLSCompliant(false)]
	public class XmlCobolInt
	{
		/// <summary>
		/// The xd_operat codes (XmlIO_Consts.XD_OPERAT_*) as CBL_XMLIO_INTERFACE dispatches them.
		/// </summary>
		internal enum XMLOPENMODES : byte
		{
			XMLTERMIN = XmlIO_Consts.XD_OPERAT_UNDEF,
			XMLINOPEN = XmlIO_Consts.XD_OPERAT_OPEN,
			XMLCLOSE = XmlIO_Consts.XD_OPERAT_CLOSE,
			XMLOUTOPEN = XmlIO_Consts.XD_OPERAT_WRITE,
			XMLREAD = XmlIO_Consts.XD_OPERAT_READ,
			XMLSTARTKEY = XmlIO_Consts.XD_OPERAT_STARTKEY,
			XMLREADNEXT = XmlIO_Consts.XD_OPERAT_READNEXT,
			XMLWRITEKEY = XmlIO_Consts.XD_OPERAT_WRITEKEY,
			XMLWRITEKEYALL = XmlIO_Consts.XD_OPERAT_WRITEKEYALL,
			XMLWRITEKEYPI = XmlIO_Consts.XD_OPERAT_WRITEKEYPI,
			XMLWRITEKEYPT = XmlIO_Consts.XD_OPERAT_WRITEKEYPT,
			XMLDELETEKEY = XmlIO_Consts.XD_OPERAT_DELETEKEY,
			XMLREWRITEKEY = XmlIO_Consts.XD_OPERAT_REWRITEKEY,
			XMLTERMAX = XmlIO_Consts.XD_OPERAT_MAX
		}

		internal const int XMLSTATVALID = XmlIO_Consts.XD_STATUS_OK;

		internal const int XMLSTATBADOP = XmlIO_Consts.XD_STATUS_INVALID_OP;

		private static byte[] SetBufToPos(byte[] xmlBuf, XmlDomTree.xd_error_info errorInfo)
		{
			int length = xmlBuf.Length;
			int pos = 0;
			int line = 1;
			while (line < errorInfo.iLineNo)
			{
				while (pos < length)
				{
					if (xmlBuf[pos] == 13)
					{
						if (pos + 1 < length && xmlBuf[pos + 1] == 10)
						{
							pos++;
						}
						break;
					}
					pos++;
				}
				// Steps past the terminator onto the next line's first byte, or past the end when
				// no CR was found.
				pos++;
				line++;
			}
			pos = pos + errorInfo.iColumnNo - 2;
			if (pos < length)
			{
				byte[] rest = new byte[length - pos];
				for (int j = 0; j < length - pos; j++)
				{
					rest[j] = xmlBuf[pos + j];
				}
				return rest;
			}
			return null;
		}

		/// <summary>
		/// True when Trim leaves nothing, so a string of only spaces, tabs or line breaks counts as
		/// empty; the argument must not be null because Trim is called on it.
		/// </summary>
		private static bool onlyWhiteSpace(string data)
		{
			data = data.Trim();
			return data.Length == 0;
		}

		/// <summary>
		/// Byte version used on raw input: only space, LF, CR and tab count as whitespace, and an
		/// empty array returns true.
		/// </summary>
		private static bool onlyWhiteSpace(byte[] data)
		{
			foreach (byte b in data)
			{
				if (b != 32 && b != 10 && b != 13 && b != 9)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Unlinks a node from its parent's lists and then releases it. An attribute is cut out of
		/// the attribute chain, and the parent's attrs head moves on when it was first. Any other
		/// node updates the sibling links and both the parent's children head and c_tail, so later
		/// appends and inserts see a consistent list. A document node has no parent to patch and is
		/// released directly.
		/// </summary>
		private static void mFt_xe_xml_dom_delete(ref XmlDomTree.xd_dom_node xddnp)
		{
			if (xddnp.xddn_ntype == XmlDomTree.dn_type.DOM_ATTRIBUTE_NODE)
			{
				if (xddnp.xddn_n_sibling != null)
				{
					xddnp.xddn_n_sibling.xddn_p_sibling = xddnp.xddn_p_sibling;
				}
				if (xddnp.xddn_p_sibling != null)
				{
					xddnp.xddn_p_sibling.xddn_n_sibling = xddnp.xddn_n_sibling;
				}
				else
				{
					xddnp.xddn_parent.xddn_attrs = xddnp.xddn_n_sibling;
				}
				XmlCobolInt.mFt_xe_xml_dom_free_node(ref xddnp, 0);
				return;
			}
			if (xddnp.xddn_ntype == XmlDomTree.dn_type.DOM_DOCUMENT_NODE)
			{
				XmlCobolInt.mFt_xe_xml_dom_free_node(ref xddnp, 1);
				return;
			}
			if (xddnp.xddn_n_sibling != null)
			{
				xddnp.xddn_n_sibling.xddn_p_sibling = xddnp.xddn_p_sibling;
			}
			else
			{
				xddnp.xddn_parent.xddn_c_tail = xddnp.xddn_p_sibling;
			}
			if (xddnp.xddn_p_sibling != null)
			{
				xddnp.xddn_p_sibling.xddn_n_sibling = xddnp.xddn_n_sibling;
			}
			else
			{
				xddnp.xddn_parent.xddn_children = xddnp.xddn_n_sibling;
			}
			XmlCobolInt.mFt_xe_xml_dom_free_node(ref xddnp, 0);
		}

		/// <summary>
		/// Releases a node's subtree according to its type and nulls the reference passed in. Child
		/// and attribute lists are released by passing the owning field itself by ref, so the
		/// nested call's writes to that field and to the parent's head pointer land on the same
		/// storage, and the loops stop once the field reads null. With freeall 1 the node also
		/// moves its parent's children head (attrs for an attribute) to its next sibling; with 0
		/// the caller has already unlinked it. A null reference or an unlisted type changes
		/// nothing.
		/// </summary>
		private static void mFt_xe_xml_dom_free_node(ref XmlDomTree.xd_dom_node xddnp, int freeall)
		{
			if (xddnp == null)
			{
				return;
			}
			switch (xddnp.xddn_ntype)
			{
			case XmlDomTree.dn_type.DOM_ELEMENT_NODE:
				while (xddnp.xddn_children != null)
				{
					XmlCobolInt.mFt_xe_xml_dom_free_node(ref xddnp.xddn_children, 1);
				}
				xddnp.xddn_c_tail = null;
				while (xddnp.xddn_attrs != null)
				{
					XmlCobolInt.mFt_xe_xml_dom_free_node(ref xddnp.xddn_attrs, 1);
				}
				xddnp.xddn_a_tail = null;
				if (freeall == 1)
				{
					xddnp.xddn_parent.xddn_children = xddnp.xddn_n_sibling;
				}
				xddnp = null;
				return;
			case XmlDomTree.dn_type.DOM_ATTRIBUTE_NODE:
				if (freeall == 1)
				{
					xddnp.xddn_parent.xddn_attrs = xddnp.xddn_n_sibling;
				}
				xddnp = null;
				return;
			case XmlDomTree.dn_type.DOM_TEXT_NODE:
				if (xddnp.xddn_children != null)
				{
					XmlCobolInt.mFt_xe_xml_dom_free_node(ref xddnp.xddn_children, 1);
				}
				if (freeall == 1)
				{
					xddnp.xddn_parent.xddn_children = xddnp.xddn_n_sibling;
				}
				xddnp = null;
				return;
			case XmlDomTree.dn_type.DOM_CDATA_SECTION_NODE:
			case XmlDomTree.dn_type.DOM_ENTITY_REFERENCE_NODE:
			case XmlDomTree.dn_type.DOM_ENTITY_NODE:
			case XmlDomTree.dn_type.DOM_COMMENT_NODE:
				// CDATA, entity and comment nodes are released like processing instructions.
				if (freeall == 1)
				{
					xddnp.xddn_parent.xddn_children = xddnp.xddn_n_sibling;
				}
				xddnp = null;
				return;
			case XmlDomTree.dn_type.DOM_PROCESSING_INSTRUCTION_NODE:
				if (freeall == 1)
				{
					xddnp.xddn_parent.xddn_children = xddnp.xddn_n_sibling;
				}
				xddnp = null;
				return;
			case XmlDomTree.dn_type.DOM_DOCUMENT_NODE:
				if (xddnp.xddn_children != null)
				{
					XmlCobolInt.mFt_xe_xml_dom_free_node(ref xddnp.xddn_children, 1);
				}
				xddnp = null;
				return;
			default:
				return;
			}
		}

		/// <summary>
		/// Finds a node that matches a descriptor item both by name and by its whole ancestor path,
		/// starting at xddnp and descending depth first. Bit 1 of xdid_flags selects attribute
		/// matching. Otherwise elements are matched and a non-element start is replaced by its
		/// parent. Index 0 returns the first match; a larger index is 1-based and counts matching
		/// elements (or, for wildcard attribute items, attributes) from the first of the run.
		/// </summary>
		private static XmlDomTree.xd_dom_node mFt_xe_xml_dom_search(XmlDomTree.xd_dom_node xddnp, XDItemStruct xdidp, uint index)
		{
			XmlDomTree.xd_dom_node result = null;
			if ((xdidp.xdid_flags & 1u) == 0u)
			{
				if (xddnp.xddn_ntype != XmlDomTree.dn_type.DOM_ELEMENT_NODE)
				{
					xddnp = xddnp.xddn_parent;
				}
				// When the start element itself matches, the search stays on this sibling level
				// instead of descending.
				if (XmlCobolInt.verify_node_item(xddnp, xdidp) && XmlCobolInt.verify_node_level(xddnp, xdidp))
				{
					if (index == 0u)
					{
						result = xddnp;
					}
					else
					{
						// Walks backwards over element siblings while they still match, so xddnp
						// ends on the first matching element of the contiguous run; a non-matching
						// element stops the walk and the next element after it becomes the start.
						for (XmlDomTree.xd_dom_node sibling = xddnp; sibling != null; sibling = sibling.xddn_p_sibling)
						{
							if (sibling.xddn_ntype == XmlDomTree.dn_type.DOM_ELEMENT_NODE)
							{
								if (!XmlCobolInt.verify_node_item(sibling, xdidp) || !XmlCobolInt.verify_node_level(sibling, xdidp))
								{
									xddnp = sibling.xddn_n_sibling;
									while (xddnp != null && xddnp.xddn_ntype != XmlDomTree.dn_type.DOM_ELEMENT_NODE)
									{
										xddnp = xddnp.xddn_n_sibling;
									}
									break;
								}
								xddnp = sibling;
							}
						}
						// Steps forward index - 1 elements, skipping text and other non-element
						// nodes. For index 3 on siblings <a/> text <a/> <a/>, the run starts at
						// the first <a/>, moves to the second, then the third, which is returned
						// only if it still verifies.
						for (int i = 1; i < (int)index; i++)
						{
							if (xddnp != null)
							{
								xddnp = xddnp.xddn_n_sibling;
							}
							while (xddnp != null && xddnp.xddn_ntype != XmlDomTree.dn_type.DOM_ELEMENT_NODE)
							{
								xddnp = xddnp.xddn_n_sibling;
							}
						}
						if (xddnp != null && XmlCobolInt.verify_node_item(xddnp, xdidp) && XmlCobolInt.verify_node_level(xddnp, xdidp))
						{
							result = xddnp;
						}
					}
				}
				else
				{
					// The start doesn't match: each element child is searched recursively and the
					// first hit wins, so the result is the first match in depth-first order below
					// the start.
					for (XmlDomTree.xd_dom_node child = xddnp.xddn_children; child != null; child = child.xddn_n_sibling)
					{
						if (child.xddn_ntype == XmlDomTree.dn_type.DOM_ELEMENT_NODE)
						{
							result = XmlCobolInt.mFt_xe_xml_dom_search(child, xdidp, index);
							if (result != null)
							{
								break;
							}
						}
					}
				}
			}
			else
			{
				// Attribute branch: the list to scan comes from the attribute's own element, from
				// the element's attributes, or from the first element among the start node and its
				// following siblings.
				XmlDomTree.xd_dom_node attr = null;
				if (xddnp.xddn_ntype == XmlDomTree.dn_type.DOM_ATTRIBUTE_NODE)
				{
					attr = xddnp;
					xddnp = attr.xddn_parent;
				}
				else if (xddnp.xddn_ntype == XmlDomTree.dn_type.DOM_ELEMENT_NODE)
				{
					attr = xddnp.xddn_attrs;
				}
				else
				{
					while (xddnp != null && xddnp.xddn_ntype != XmlDomTree.dn_type.DOM_ELEMENT_NODE)
					{
						xddnp = xddnp.xddn_n_sibling;
					}
					if (xddnp != null)
					{
						attr = xddnp.xddn_attrs;
					}
				}
				while (attr != null)
				{
					if (XmlCobolInt.verify_node_item(attr, xdidp) && XmlCobolInt.verify_node_level(attr, xdidp))
					{
						// Indexes 0 and 1 both mean the first matching attribute.
						if (index == 0u || index == 1u)
						{
							result = attr;
							break;
						}
						// Wildcard attribute item (flag 8) with index above 1: moves index - 1
						// attributes forward from the first match and returns that one if it still
						// verifies; with index 3 the attribute two places after the match is
						// checked, and the scan ends either way.
						if ((xdidp.xdid_flags & 8u) != 0u)
						{
							for (XmlDomTree.xd_dom_node prevAttr = attr; prevAttr != null; prevAttr = prevAttr.xddn_p_sibling)
							{
								if (!XmlCobolInt.verify_node_item(prevAttr, xdidp) || !XmlCobolInt.verify_node_level(prevAttr, xdidp))
								{
									prevAttr = prevAttr.xddn_n_sibling;
									break;
								}
							}
							for (int j = 1; j < (int)index; j++)
							{
								if (attr != null)
								{
									attr = attr.xddn_n_sibling;
								}
							}
							if (attr != null && XmlCobolInt.verify_node_item(attr, xdidp) && XmlCobolInt.verify_node_level(attr, xdidp))
							{
								result = attr;
							}
							break;
						}
					}
					attr = attr.xddn_n_sibling;
				}
				// Nothing matched among this element's attributes: every child node is searched in
				// turn, which lets an attribute key be found on a descendant element.
				if (result == null && xddnp != null)
				{
					for (XmlDomTree.xd_dom_node child = xddnp.xddn_children; child != null; child = child.xddn_n_sibling)
					{
						result = XmlCobolInt.mFt_xe_xml_dom_search(child, xdidp, index);
						if (result != null)
						{
							break;
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Gives how many occurrences of an item to process. With flag 65536 the declared OCCURS
		/// count is used outright. Otherwise the live count is used, falling back to OCCURS when
		/// the count is unset (-1) or larger than OCCURS, and an OCCURS of 0 counts as one. For
		/// example, a count of 7 against OCCURS 5 gives 5, -1 against OCCURS 0 gives 1, and a live
		/// count of 0 stays 0.
		/// </summary>
		private static int mFt_xe_xml_itm_count_max(XDRecStruct xdrd, XDItemStruct xdid, int use_scrtch)
		{
			int count;
			if ((xdid.xdid_flags & 65536u) != 0u)
			{
				count = (int)xdid.xdid_occrs;
				if (count == 0)
				{
					count = 1;
				}
			}
			else
			{
				count = XmlCobolInt.mFt_xe_xml_itm_count_get(xdrd, xdid, use_scrtch);
				if (count < 0)
				{
					count = (int)xdid.xdid_occrs;
					if (count == 0)
					{
						count = 1;
					}
				}
				else if (count > (long)((ulong)xdid.xdid_occrs))
				{
					count = (int)xdid.xdid_occrs;
					if (count == 0)
					{
						count = 1;
					}
				}
			}
			return count;
		}

		/// <summary>
		/// Reads the item's count slot, addressed either by the scratch occurrence numbers of its
		/// enclosing tables (use_scrtch 1) or by their live counts.
		/// </summary>
		private static int mFt_xe_xml_itm_count_get(XDRecStruct xdrd, XDItemStruct xdid, int use_scrtch)
		{
			XDCountArray counts = new XDCountArray(xdrd.xdrd_count);
			return counts[XmlCobolInt.getItemCountAddress(xdrd, xdid, use_scrtch)];
		}

		/// <summary>
		/// Adds incr to the item's count slot, addressed through the live counts; a slot still at
		/// -1 (not counted since open) takes incr itself, so the first addition gives 1 rather than
		/// 0.
		/// </summary>
		private static void mFt_xe_xml_itm_count_add(XDRecStruct xdrd, XDItemStruct xdid, int incr)
		{
			int itemCountAddress = XmlCobolInt.getItemCountAddress(xdrd, xdid, 0);
			XDCountArray counts = new XDCountArray(xdrd.xdrd_count);
			if (counts[itemCountAddress] == -1)
			{
				counts[itemCountAddress] = incr;
				return;
			}
			counts[itemCountAddress] = counts[itemCountAddress] + incr;
		}

		/// <summary>
		/// Sets every count slot of one record to 0. The head item's xdid_ostrd is the number of
		/// slots under it, so the loop covers ostrd + 1 slots including the head's own.
		/// </summary>
		private static void mFt_xe_xml_rec_count_reset_zeroes(XDRecStruct xdrd)
		{
			XDItemStruct head = new XDItemStruct(xdrd.xdrd_itmlhead);
			XDCountArray counts = new XDCountArray(xdrd.xdrd_count);
			for (int i = 0; i < (long)(head.xdid_ostrd + 1uL); i++)
			{
				counts[i] = 0;
			}
		}

		/// <summary>
		/// Same range set to -1, the value the counting code treats as not yet counted.
		/// </summary>
		private static void mFt_xe_xml_rec_count_reset_maximum(XDRecStruct xdrd)
		{
			XDItemStruct head = new XDItemStruct(xdrd.xdrd_itmlhead);
			XDCountArray counts = new XDCountArray(xdrd.xdrd_count);
			for (int i = 0; i < (long)(head.xdid_ostrd + 1uL); i++)
			{
				counts[i] = -1;
			}
		}

		/// <summary>
		/// Applies the zero reset to xdr_num consecutive record descriptions starting at xd_dsc;
		/// the first is always reset, even when xdr_num is 0 or 1.
		/// </summary>
		private static void mFt_xe_xml_rec_reset_zeroes(Reference xd_dsc, uint xdr_num)
		{
			XDRecStruct rec = new XDRecStruct(xd_dsc);
			XmlCobolInt.mFt_xe_xml_rec_count_reset_zeroes(rec);
			while (xdr_num-- > 1u)
			{
				rec.SetToNext();
				XmlCobolInt.mFt_xe_xml_rec_count_reset_zeroes(rec);
			}
		}

		/// <summary>
		/// Same walk over xdr_num record descriptions, setting the counts to -1; xml_open calls it
		/// after a successful open.
		/// </summary>
		private static void mFt_xe_xml_rec_reset_maximum(Reference xd_dsc, uint xdr_num)
		{
			XDRecStruct rec = new XDRecStruct(xd_dsc);
			XmlCobolInt.mFt_xe_xml_rec_count_reset_maximum(rec);
			while (xdr_num-- > 1u)
			{
				rec.SetToNext();
				XmlCobolInt.mFt_xe_xml_rec_count_reset_maximum(rec);
			}
		}

		/// <summary>
		/// Computes the byte offset of an item's current occurrence within the record area.
		/// Starting at the item's own xdid_offst, it walks from the item up through every ancestor
		/// and, for each one with OCCURS, adds index times xdid_size, the index being scratch - 1
		/// or the live count. An index at or beyond OCCURS, or a positive index on a non-table
		/// item, returns -1. For an item at offset 4 whose parent has OCCURS 10, size 20 and
		/// scratch 3, the result is 4 + 2 * 20 = 44.
		/// </summary>
		private static int mFt_xe_xml_itm_addr_get(XDRecStruct xdrd, XDItemStruct xdid, int use_scrtch)
		{
			int index = 0;
			int offset = (int)xdid.xdid_offst;
			XDItemStruct item = xdid.Clone();
			XDCountArray counts = new XDCountArray(xdrd.xdrd_count);
			bool more = true;
			while (more)
			{
				if (use_scrtch == 1)
				{
					index = (int)item.xdid_scrtch - 1;
				}
				else
				{
					int itemCountAddress = XmlCobolInt.getItemCountAddress(xdrd, item, 0);
					index = counts[itemCountAddress];
				}
				if (item.xdid_occrs != 0u)
				{
					if (index >= (int)item.xdid_occrs)
					{
						return -1;
					}
					offset += index * (int)item.xdid_size;
				}
				else if (index > 0)
				{
					return -1;
				}
				more = item.SetToParent();
			}
			return offset;
		}

		/// <summary>
		/// Finds the count-array slot for an item's current occurrence. Each pass picks the
		/// outermost OCCURS ancestor deeper than the previous pass's table. It adds that table's
		/// xdid_ostrd times the chosen occurrence (scratch - 1, or the live count read at the
		/// table's own slot), then searches only tables nested inside it. The item's own xdid_ooff
		/// is added last. With one table of stride 5 on scratch 3 and an item ooff of 2, the slot
		/// is 5 * 2 + 2 = 12.
		/// </summary>
		private static int getItemCountAddress(XDRecStruct xdrd, XDItemStruct xdid, int use_scrtch)
		{
			int address = 0;
			int countIndex = 0;
			byte level = 0;
			XDCountArray counts = new XDCountArray(xdrd.xdrd_count);
			while (true)
			{
				XDItemStruct occursItem = XDItemStruct.Null;
				XDItemStruct ancestor = xdid.GetParent();
				bool more = !ancestor.IsNull;
				while (more)
				{
					// Only ancestors deeper than the table already handled count; reaching one at
					// or above that level ends the climb.
					if (ancestor.xdid_level <= level)
					{
						break;
					}
					if (ancestor.xdid_occrs != 0u)
					{
						// Later hits replace earlier ones, so occursItem ends as the outermost
						// qualifying table.
						if (occursItem.IsNull)
						{
							occursItem = ancestor.Clone();
						}
						else
						{
							occursItem.SetToIndx(ancestor.indx);
						}
					}
					more = ancestor.SetToParent();
				}
				if (occursItem.IsNull)
				{
					break;
				}
				if (use_scrtch == 1)
				{
					address += (int)occursItem.xdid_ostrd * ((int)occursItem.xdid_scrtch - 1);
				}
				else
				{
					countIndex = address + (int)occursItem.xdid_ooff;
					// An unset count (-1) adds nothing, treating that table as being on its first
					// occurrence.
					if (counts[countIndex] != -1)
					{
						address += (int)occursItem.xdid_ostrd * counts[countIndex];
					}
				}
				level = occursItem.xdid_level;
			}
			address += (int)xdid.xdid_ooff;
			return address;
		}

		/// <summary>
		/// Depth of a node counted from the document: an element directly under the document gives
		/// 2 and its child 3, while the document itself or a null node gives 1.
		/// </summary>
		private static int check_node_level(XmlDomTree.xd_dom_node curNode)
		{
			int level = 1;
			while (curNode != null && curNode.xddn_ntype != XmlDomTree.dn_type.DOM_DOCUMENT_NODE)
			{
				curNode = curNode.xddn_parent;
				level++;
			}
			return level;
		}

		/// <summary>
		/// Checks that the node's ancestor chain mirrors the item's. Each ancestor element must
		/// match the corresponding ancestor item, and the item chain must run out exactly when the
		/// node chain reaches the document node. For node /order/line with item line under order,
		/// both chains end together and the result is true. If line's item had no parent, the order
		/// element would be left unmatched and it returns false. A node with no document above it
		/// also returns false.
		/// </summary>
		internal static bool verify_node_level(XmlDomTree.xd_dom_node xddnp, XDItemStruct xdidp)
		{
			XDItemStruct parentItem = xdidp.GetParent();
			XmlDomTree.xd_dom_node parentNode = xddnp.xddn_parent;
			while (parentNode != null && parentNode.xddn_ntype != XmlDomTree.dn_type.DOM_DOCUMENT_NODE)
			{
				if (parentItem.IsNull || !XmlCobolInt.verify_node_item(parentNode, parentItem))
				{
					return false;
				}
				parentItem = parentItem.GetParent();
				parentNode = parentNode.xddn_parent;
			}
			return parentItem.IsNull && parentNode != null;
		}

		/// <summary>
		/// Matches one node against one item. Flag 8 accepts any name; otherwise the name's alpha
		/// length and text must equal xdid_idlen and xdid_id. The namespace is ignored when flag 16
		/// is set or the item has none. Otherwise the node's URI must be non-null and agree with
		/// the item's namespace over the first xdid_nslen characters, because String.Compare with a
		/// length compares at most that many.
		/// </summary>
		private static bool verify_node_item(XmlDomTree.xd_dom_node xddn, XDItemStruct xdid)
		{
			if (xdid.IsNull || xddn == null)
			{
				return false;
			}
			if ((xdid.xdid_flags & 8u) != 0u || (Helper.GetStringToAlphaLength(xddn.xddn_name) == (long)((ulong)xdid.xdid_idlen) && xddn.xddn_name.Equals(xdid.xdid_id)))
			{
				if ((xdid.xdid_flags & 16u) != 0u || xdid.xdid_nslen == 0u)
				{
					return true;
				}
				int nsLength = (int)xdid.xdid_nslen;
				string ns = xdid.xdid_nsbuf.GetString(nsLength, RunUnit.GetCurrentRunUnit());
				if (xddn.xddn_uri != null && string.Compare(ns, 0, xddn.xddn_uri, 0, nsLength) == 0)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Writes a name or URI into a fixed-size field. The field is first filled with bufflen
		/// spaces, then at most bufflen characters of data are written, so shorter values stay
		/// space-padded and longer ones are cut. An offset of -1, the out-of-range result of the
		/// address lookup, writes nothing.
		/// </summary>
		private static void putIDURI(Reference xdrd_addr, int buffOffst, int bufflen, string data, int len)
		{
			if (buffOffst == -1)
			{
				return;
			}
			byte[] blanks = new byte[bufflen];
			for (int i = 0; i < bufflen; i++)
			{
				blanks[i] = 32;
			}
			xdrd_addr.PutBytes(buffOffst, blanks, bufflen);
			if (len > bufflen)
			{
				xdrd_addr.PutString(buffOffst, data, bufflen, RunUnit.GetCurrentRunUnit());
				return;
			}
			xdrd_addr.PutString(buffOffst, data, len, RunUnit.GetCurrentRunUnit());
		}

		/// <summary>
		/// Places an element or attribute name into an ID item. The field length comes from the
		/// parent item's xdid_idlen, and scratch addressing is used when the parent repeats (OCCURS
		/// above 1); otherwise the live counts are used.
		/// </summary>
		private static void putID(XDRecStruct xdrd, XDItemStruct target, string data, int len)
		{
			int offset = 0;
			XDItemStruct parentItem = target.GetParent();
			if (parentItem.xdid_occrs > 1u)
			{
				offset = XmlCobolInt.mFt_xe_xml_itm_addr_get(xdrd, target, 1);
			}
			else
			{
				offset = XmlCobolInt.mFt_xe_xml_itm_addr_get(xdrd, target, 0);
			}
			XmlCobolInt.putIDURI(xdrd.xdrd_addr, offset, (int)parentItem.xdid_idlen, data, len);
		}

		/// <summary>
		/// Same as putID, but for the namespace field sized by the parent's xdid_nslen.
		/// </summary>
		private static void putURI(XDRecStruct xdrd, XDItemStruct target, string data, int len)
		{
			int offset = 0;
			XDItemStruct parentItem = target.GetParent();
			if (parentItem.xdid_occrs > 1u)
			{
				offset = XmlCobolInt.mFt_xe_xml_itm_addr_get(xdrd, target, 1);
			}
			else
			{
				offset = XmlCobolInt.mFt_xe_xml_itm_addr_get(xdrd, target, 0);
			}
			XmlCobolInt.putIDURI(xdrd.xdrd_addr, offset, (int)parentItem.xdid_nslen, data, len);
		}

		/// <summary>
		/// Converts a string into an item's stored form and writes it at the item's current
		/// occurrence. The text is moved to alpha bytes in the run unit's code page and converted
		/// to UTF-8. It is then handed to ExternalField.ConvertTo against a COBOLField built from
		/// the item's category, usage, sign, digits, negated scale and edit picture. A null string
		/// writes nothing; an empty one is sent as a single space, which is how callers clear a
		/// field before filling it.
		/// </summary>
		private static void putData(XDRecStruct xdrd, string data, XDItemStruct xdid, int len, IntPtr mph)
		{
			XDItemStruct parentItem = xdid.GetParent();
			if (data != null)
			{
				int offset;
				// Plain data items (neither flag 32 nor 64) that are unnamed or are attributes use
				// the scratch occurrence when their parent repeats; everything else is addressed
				// through the live counts.
				if ((xdid.xdid_flags & 96u) == 0u && (xdid.xdid_idlen == 0u || (xdid.xdid_flags & 1u) != 0u) && parentItem.xdid_occrs > 1u)
				{
					offset = XmlCobolInt.mFt_xe_xml_itm_addr_get(xdrd, xdid, 1);
				}
				else
				{
					offset = XmlCobolInt.mFt_xe_xml_itm_addr_get(xdrd, xdid, 0);
				}
				if (offset == -1)
				{
					return;
				}
				int dataLength = Helper.GetStringToAlphaLength(data);
				// The array holds one zero byte past the text, and the whole array including it is
				// converted, matching the two-byte fallback below.
				byte[] alphaBytes = new byte[dataLength + 1];
				byte[] utf8Bytes = null;
				if (dataLength > 0)
				{
					Helper.MoveStringToAlpha(alphaBytes, 0, dataLength, data);
					utf8Bytes = System.Text.Encoding.Convert(CodePage.GetCurrent(), System.Text.Encoding.UTF8, alphaBytes);
				}
				if (dataLength <= 0 || utf8Bytes == null)
				{
					utf8Bytes = new byte[]
					{
						32,
						0
					};
				}
				int category = 0;
				int size = 0;
				int usage = 0;
				int itemFlag = 0;
				int sign = 0;
				int digit = xdid.xdid_digit;
				// The three switches turn the descriptor's category, usage and sign enums into the
				// numeric codes COBOLField takes; an enum value not listed leaves its code at 0.
				switch ((XmlIO_Consts.XDID_CATEGORY)xdid.xdid_catgy)
				{
				case XmlIO_Consts.XDID_CATEGORY.ALPHA:
				case XmlIO_Consts.XDID_CATEGORY.ALPHANUM:
					category = 19;
					break;
				case XmlIO_Consts.XDID_CATEGORY.NUM:
					category = 16;
					break;
				case XmlIO_Consts.XDID_CATEGORY.NUMED:
					category = 17;
					break;
				case XmlIO_Consts.XDID_CATEGORY.ALPHAED:
					category = 20;
					break;
				case XmlIO_Consts.XDID_CATEGORY.NCHAR:
					category = 21;
					break;
				case XmlIO_Consts.XDID_CATEGORY.NCHARED:
					category = 22;
					break;
				case XmlIO_Consts.XDID_CATEGORY.EXTFLOAT:
					category = 18;
					break;
				}
				switch ((XmlIO_Consts.XDID_USAGE)xdid.xdid_usage)
				{
				case XmlIO_Consts.XDID_USAGE.UNDEF:
				case XmlIO_Consts.XDID_USAGE.DISPLAY:
				case XmlIO_Consts.XDID_USAGE.NCHAR:
					usage = 8;
					break;
				// COMP-1 and COMP-2 override the declared category with the numeric category code.
				case XmlIO_Consts.XDID_USAGE.COMP_1:
					usage = 1;
					category = 16;
					break;
				case XmlIO_Consts.XDID_USAGE.COMP_2:
					usage = 2;
					category = 16;
					break;
				case XmlIO_Consts.XDID_USAGE.COMP_3:
					usage = 3;
					break;
				case XmlIO_Consts.XDID_USAGE.COMP:
					usage = 0;
					break;
				// COMP-5 and COMP-X pass 0 digits instead of the declared count.
				case XmlIO_Consts.XDID_USAGE.COMP_5:
					usage = 5;
					digit = 0;
					break;
				case XmlIO_Consts.XDID_USAGE.COMP_6:
					usage = 6;
					break;
				case XmlIO_Consts.XDID_USAGE.COMP_X:
					usage = 7;
					digit = 0;
					break;
				case XmlIO_Consts.XDID_USAGE.NATIONAL:
					usage = 9;
					break;
				}
				switch ((XmlIO_Consts.XDID_SIGN)xdid.xdid_sign)
				{
				case XmlIO_Consts.XDID_SIGN.UNSIGNED:
					sign = 0;
					break;
				case XmlIO_Consts.XDID_SIGN.LEADING:
					sign = 2;
					break;
				case XmlIO_Consts.XDID_SIGN.TRAILING:
					sign = 1;
					break;
				case XmlIO_Consts.XDID_SIGN.LEADING_SEP:
					sign = 4;
					break;
				case XmlIO_Consts.XDID_SIGN.TRAILING_SEP:
					sign = 3;
					break;
				case XmlIO_Consts.XDID_SIGN.SIGNED:
					sign = 1;
					break;
				}
				if ((xdid.xdid_flags & 2u) != 0u)
				{
					itemFlag = 1;
				}
				size = (int)xdid.xdid_size;
				string editPicture;
				if (xdid.xdid_piclen != 0u)
				{
					editPicture = xdid.xdid_picbuf.GetString((int)xdid.xdid_piclen, RunUnit.GetCurrentRunUnit());
				}
				else
				{
					editPicture = "";
				}
				// The field starts as a zeroed buffer of xdid_size bytes; ConvertTo fills it from
				// the UTF-8 text, and exactly size bytes are copied into the record.
				COBOLField field = new COBOLField(category, size, usage, itemFlag, sign, digit, -xdid.xdid_place, editPicture, new byte[size], 0);
				new ExternalField(64, utf8Bytes, 0).ConvertTo(field);
				xdrd.xdrd_addr.PutBytes(offset, field.Bytes, size);
			}
		}

		/// <summary>
		/// Reads an item's current occurrence, always scratch-addressed, and converts it into the
		/// string data. A COBOLField over the stored bytes is converted into an ExternalField with
		/// 16 bytes of room per stored byte. Type 64 is used except for COMP-1 and COMP-2, which
		/// use 129 and 130. The result goes from UTF-8 to the current code page. data is left
		/// unchanged when the offset is out of range or nothing converts, and the return value is 0
		/// in every case.
		/// </summary>
		private static int getData(ref string data, XDRecStruct xdrd, XDItemStruct xdid, IntPtr mph)
		{
			int offset = XmlCobolInt.mFt_xe_xml_itm_addr_get(xdrd, xdid, 1);
			if (offset == -1)
			{
				return 0;
			}
			int category = 0;
			int size = 0;
			int usage = 0;
			int itemFlag = 0;
			int sign = 0;
			int digit = xdid.xdid_digit;
			int externalType = 64;
			switch ((XmlIO_Consts.XDID_CATEGORY)xdid.xdid_catgy)
			{
			case XmlIO_Consts.XDID_CATEGORY.ALPHA:
			case XmlIO_Consts.XDID_CATEGORY.ALPHANUM:
				category = 19;
				break;
			case XmlIO_Consts.XDID_CATEGORY.NUM:
				category = 16;
				break;
			case XmlIO_Consts.XDID_CATEGORY.NUMED:
				category = 17;
				break;
			case XmlIO_Consts.XDID_CATEGORY.ALPHAED:
				category = 20;
				break;
			case XmlIO_Consts.XDID_CATEGORY.NCHAR:
				category = 21;
				break;
			case XmlIO_Consts.XDID_CATEGORY.NCHARED:
				category = 22;
				break;
			case XmlIO_Consts.XDID_CATEGORY.EXTFLOAT:
				category = 18;
				break;
			}
			switch ((XmlIO_Consts.XDID_USAGE)xdid.xdid_usage)
			{
			case XmlIO_Consts.XDID_USAGE.UNDEF:
			case XmlIO_Consts.XDID_USAGE.DISPLAY:
			case XmlIO_Consts.XDID_USAGE.NCHAR:
				usage = 8;
				break;
			case XmlIO_Consts.XDID_USAGE.COMP_1:
				usage = 1;
				category = 16;
				externalType = 129;
				break;
			case XmlIO_Consts.XDID_USAGE.COMP_2:
				usage = 2;
				category = 16;
				externalType = 130;
				break;
			case XmlIO_Consts.XDID_USAGE.COMP_3:
				usage = 3;
				break;
			case XmlIO_Consts.XDID_USAGE.COMP:
				usage = 0;
				break;
			case XmlIO_Consts.XDID_USAGE.COMP_5:
				usage = 5;
				digit = 0;
				break;
			case XmlIO_Consts.XDID_USAGE.COMP_6:
				usage = 6;
				break;
			case XmlIO_Consts.XDID_USAGE.COMP_X:
				usage = 7;
				digit = 0;
				break;
			case XmlIO_Consts.XDID_USAGE.NATIONAL:
				usage = 9;
				break;
			}
			switch ((XmlIO_Consts.XDID_SIGN)xdid.xdid_sign)
			{
			case XmlIO_Consts.XDID_SIGN.UNSIGNED:
				sign = 0;
				break;
			case XmlIO_Consts.XDID_SIGN.LEADING:
				sign = 2;
				break;
			case XmlIO_Consts.XDID_SIGN.TRAILING:
				sign = 1;
				break;
			case XmlIO_Consts.XDID_SIGN.LEADING_SEP:
				sign = 4;
				break;
			case XmlIO_Consts.XDID_SIGN.TRAILING_SEP:
				sign = 3;
				break;
			case XmlIO_Consts.XDID_SIGN.SIGNED:
				sign = 1;
				break;
			}
			if ((xdid.xdid_flags & 2u) != 0u)
			{
				itemFlag = 1;
			}
			size = (int)xdid.xdid_size;
			string editPicture;
			if (xdid.xdid_piclen != 0u)
			{
				editPicture = xdid.xdid_picbuf.GetString((int)xdid.xdid_piclen, RunUnit.GetCurrentRunUnit());
			}
			else
			{
				editPicture = "";
			}
			COBOLField field = new COBOLField(category, size, usage, itemFlag, sign, digit, -xdid.xdid_place, editPicture, xdrd.xdrd_addr.GetBytes(offset, size), 0);
			ExternalField externalField = new ExternalField(externalType, new byte[size * 16], 0);
			int converted = externalField.ConvertFrom(field);
			if (converted != 0)
			{
				if (externalType == 64)
				{
					// For type 64 the last reported byte is left out of the text.
					converted--;
				}
				byte[] bytes = System.Text.Encoding.Convert(System.Text.Encoding.UTF8, CodePage.GetCurrent(), externalField.Bytes, 0, converted);
				data = Helper.MoveAlphaToString(bytes, 0, bytes.Length);
			}
			return 0;
		}

		/// <summary>
		/// Fills an element's data items from its text and processing-instruction children. A named
		/// item (xdid_idlen nonzero) is cleared and takes the first run of adjacent text nodes,
		/// left-trimmed. Otherwise the unnamed plain items from xdid onward are cleared, and the
		/// children are read in groups: text groups go to unnamed data items in order, and a
		/// processing instruction goes to a PI item (flag 128).
		/// </summary>
		private static void processData(XmlDomTree.xd_dom_node curNode, XDRecStruct xdrd, XDItemStruct xdid, IntPtr mph)
		{
			XmlDomTree.xd_dom_node child = curNode.xddn_children;
			XDItemStruct dataItem = xdid.Clone();
			string text = null;
			bool more = !dataItem.IsNull;
			// Named data item: only the first contiguous run of text nodes counts; text separated
			// from it by other nodes is not read.
			if (!dataItem.IsNull && dataItem.xdid_idlen != 0u)
			{
				while (child != null)
				{
					if (child.xddn_ntype == XmlDomTree.dn_type.DOM_TEXT_NODE)
					{
						text = child.xddn_value;
						child = child.xddn_n_sibling;
						while (child != null)
						{
							if (child.xddn_ntype != XmlDomTree.dn_type.DOM_TEXT_NODE)
							{
								break;
							}
							text += child.xddn_value;
							child = child.xddn_n_sibling;
						}
						break;
					}
					child = child.xddn_n_sibling;
				}
				// The field is blanked first so a shorter value leaves no old characters behind.
				XmlCobolInt.putData(xdrd, "", dataItem, 0, mph);
				if (text != null)
				{
					text = text.TrimStart(null);
					XmlCobolInt.putData(xdrd, text, dataItem, Helper.GetStringToAlphaLength(text), mph);
				}
				return;
			}
			do
			{
				// 225 is flags 1, 32, 64 and 128 together; items with any of these bits, which
				// select attribute, name, URI and PI handling elsewhere in this class, are not
				// cleared here.
				if (dataItem.xdid_idlen == 0u && (dataItem.xdid_flags & 225u) == 0u)
				{
					XmlCobolInt.putData(xdrd, "", dataItem, 0, mph);
				}
			}
			while (dataItem.SetToBNext());
			// Returns to the item passed in after the clearing pass moved through its siblings.
			dataItem.SetToIndx(xdid.indx);
			while (more && child != null)
			{
				bool gotText;
				bool gotPI = gotText = false;
				// Gathers one group: consecutive non-blank text nodes, with elements skipped over
				// only while nothing has been gathered, or a single processing instruction if it
				// comes first. An element or PI met after text has been gathered ends the group
				// and is left for the next pass; blank text nodes are passed over.
				while (child != null)
				{
					if (child.xddn_ntype == XmlDomTree.dn_type.DOM_TEXT_NODE && !XmlCobolInt.onlyWhiteSpace(child.xddn_value))
					{
						if (text == null)
						{
							text = child.xddn_value;
							gotText = true;
						}
						else
						{
							text += child.xddn_value;
						}
					}
					else if (child.xddn_ntype == XmlDomTree.dn_type.DOM_PROCESSING_INSTRUCTION_NODE)
					{
						if (gotText)
						{
							break;
						}
						gotPI = true;
						text = child.xddn_name;
						if (child.xddn_value != null && child.xddn_value.Length > 0)
						{
							text = text + " " + child.xddn_value;
						}
						child = child.xddn_n_sibling;
						break;
					}
					else if (child.xddn_ntype == XmlDomTree.dn_type.DOM_ELEMENT_NODE)
					{
						while (child != null && child.xddn_ntype != XmlDomTree.dn_type.DOM_PROCESSING_INSTRUCTION_NODE && child.xddn_ntype != XmlDomTree.dn_type.DOM_TEXT_NODE)
						{
							child = child.xddn_n_sibling;
						}
						if (child == null || text != null)
						{
							break;
						}
						// Steps back one so the n_sibling advance below lands on the PI or text
						// node just found.
						child = child.xddn_p_sibling;
					}
					child = child.xddn_n_sibling;
				}
				// Text group: trimmed and written to the next unnamed plain data item, and when
				// longer than that item, the text from position xdid_size on goes to the following
				// item. With items of size 5 and 3 and text "ABCDEFGH", the first is given the
				// whole string, of which only 5 bytes are stored, and the second receives "FGH".
				if (gotText)
				{
					text = text.Trim();
					more = !dataItem.IsNull;
					while (more)
					{
						// Reaching a PI item ends the distribution and drops the text.
						if ((dataItem.xdid_flags & 128u) != 0u)
						{
							text = null;
							break;
						}
						// Meeting a named item first discards the text group.
						if (dataItem.xdid_idlen != 0u)
						{
							text = null;
							while (more && (dataItem.xdid_flags & 128u) == 0u && ((dataItem.xdid_flags & 97u) != 0u || dataItem.xdid_idlen == 0u))
							{
								more = dataItem.SetToBNext();
							}
						}
						else if ((dataItem.xdid_flags & 97u) == 0u)
						{
							XmlCobolInt.putData(xdrd, text, dataItem, Helper.GetStringToAlphaLength(text), mph);
							if (Helper.GetStringToAlphaLength(text) > (int)dataItem.xdid_size)
							{
								text = text.Substring((int)dataItem.xdid_size);
								more = dataItem.SetToBNext();
								continue;
							}
							// After a write, the position moves past the following unnamed items
							// and the next run of named items. It stops on the first unnamed item
							// after them or on a PI item, and that is where the next text group
							// goes.
							while (more && (dataItem.xdid_flags & 128u) == 0u)
							{
								if (dataItem.xdid_idlen != 0u)
								{
									while (more && dataItem.xdid_idlen != 0u)
									{
										more = dataItem.SetToBNext();
									}
									break;
								}
								more = dataItem.SetToBNext();
							}
							text = null;
							break;
						}
						more = dataItem.SetToBNext();
					}
				}
				else if (gotPI)
				{
					// PI group: the "target data" string goes to the first PI item at or after the
					// current position, and the position moves past it.
					more = !dataItem.IsNull;
					while (more)
					{
						if ((dataItem.xdid_flags & 128u) != 0u)
						{
							XmlCobolInt.putData(xdrd, text, dataItem, Helper.GetStringToAlphaLength(text), mph);
							text = null;
							dataItem.SetToBNext();
							break;
						}
						more = dataItem.SetToBNext();
					}
				}
			}
		}

		/// <summary>
		/// Copies an element's attributes into the attribute items among the siblings starting at
		/// item. Each attribute first looks for a named attribute item (flag 1 without wildcard
		/// flag 8), resuming where the previous scan stopped. An attribute with no named match is
		/// the n-th unmatched one and takes the n-th wildcard slot, counting across wildcard items
		/// and their occurrences. For example, two unmatched attributes and one wildcard item with
		/// OCCURS 3 go to scratch 1 and 2. Each matched item's count is then increased by one.
		/// </summary>
		private static void processAttr(XmlDomTree.xd_dom_node curNode, XDRecStruct xdrd, XDItemStruct item, IntPtr mph)
		{
			XmlDomTree.xd_dom_node attr = null;
			XDItemStruct attrItem = item.Clone();
			bool more = !attrItem.IsNull;
			int wildcardIndex = 0;
			attr = curNode.xddn_attrs;
			while (attr != null)
			{
				bool found = false;
				while (more && ((attrItem.xdid_flags & 1u) != 0u && (attrItem.xdid_flags & 8u) == 0u))
				{
					if (XmlCobolInt.verify_node_item(attr, attrItem))
					{
						found = true;
						break;
					}
					more = attrItem.SetToBNext();
				}
				int occurrence = 0;
				if (!found)
				{
					wildcardIndex++;
					if (!attrItem.IsNull)
					{
						more = attrItem.SetToIndx(item.indx);
					}
					else
					{
						more = false;
					}
					while (more && ((attrItem.xdid_flags & 1u) != 0u && (attrItem.xdid_flags & 8u) != 0u))
					{
						if (XmlCobolInt.verify_node_item(attr, attrItem))
						{
							int occurs;
							if (attrItem.xdid_occrs <= 0u)
							{
								occurs = 1;
							}
							else
							{
								occurs = (int)attrItem.xdid_occrs;
							}
							// scratch walks this wildcard item's occurrences while occurrence
							// keeps counting across items, stopping when it equals wildcardIndex.
							attrItem.xdid_scrtch = 1u;
							while ((long)((ulong)attrItem.xdid_scrtch) <= occurs)
							{
								occurrence++;
								if (wildcardIndex == occurrence)
								{
									found = true;
									break;
								}
								attrItem.xdid_scrtch += 1u;
							}
							if (found)
							{
								break;
							}
						}
						more = attrItem.SetToBNext();
					}
				}
				if (found)
				{
					// Elementary attribute item: the trimmed value goes straight in, and a null
					// value clears the field.
					if (!attrItem.HasCHead())
					{
						if (attr.xddn_value != null)
						{
							string value = attr.xddn_value.Trim();
							XmlCobolInt.putData(xdrd, value, attrItem, Helper.GetStringToAlphaLength(value), mph);
						}
						else
						{
							XmlCobolInt.putData(xdrd, "", attrItem, 0, mph);
						}
						XmlCobolInt.mFt_xe_xml_itm_count_add(xdrd, attrItem, 1);
					}
					else
					{
						// Group attribute item: the value is poured into its plain sub-items in
						// turn, each taking what is left after the previous one's xdid_size, and
						// sub-items past the end of the value are cleared. Name and URI sub-items
						// are filled only for a wildcard match, where occurrence is above 0.
						string attrValue = attr.xddn_value;
						attrValue = attrValue.Trim();
						XDItemStruct subItem = attrItem.GetCHead();
						more = !subItem.IsNull;
						while (more)
						{
							if ((subItem.xdid_flags & 96u) == 0u)
							{
								if (attrValue != null)
								{
									XmlCobolInt.putData(xdrd, attrValue, subItem, Helper.GetStringToAlphaLength(attrValue), mph);
									if ((long)((ulong)subItem.xdid_size) < Helper.GetStringToAlphaLength(attrValue))
									{
										attrValue = attrValue.Substring((int)subItem.xdid_size);
									}
									else
									{
										attrValue = null;
									}
								}
								else
								{
									XmlCobolInt.putData(xdrd, "", subItem, 0, mph);
								}
							}
							else if (occurrence > 0)
							{
								if ((subItem.xdid_flags & 32u) != 0u && attr.xddn_name != null)
								{
									XmlCobolInt.putID(xdrd, subItem, attr.xddn_name, Helper.GetStringToAlphaLength(attr.xddn_name));
								}
								else if (attr.xddn_uri != null)
								{
									XmlCobolInt.putURI(xdrd, subItem, attr.xddn_uri, Helper.GetStringToAlphaLength(attr.xddn_uri));
								}
							}
							more = subItem.SetToBNext();
						}
						XmlCobolInt.mFt_xe_xml_itm_count_add(xdrd, attrItem, 1);
					}
				}
				attr = attr.xddn_n_sibling;
			}
		}

		/// <summary>
		/// Fills one element occurrence. The first attribute item among item's children starts
		/// processAttr over the attributes, and the first unnamed plain data item starts
		/// processData with its scratch reset to 0. An item without children takes the text itself.
		/// The item's own count then increases by one, so count-addressed lookups for it move to
		/// the next occurrence.
		/// </summary>
		private static void processAttrAndData(XmlDomTree.xd_dom_node curNode, XDRecStruct xdrd, XDItemStruct item, IntPtr mph)
		{
			int remaining = 3;
			bool more = true;
			XDItemStruct dataItem = XDItemStruct.Null;
			XDItemStruct attrItem = XDItemStruct.Null;
			if (item.HasCHead())
			{
				for (XDItemStruct child = item.GetCHead(); remaining != 0 && more && !child.IsNull; more = child.SetToBNext())
				{
					if ((child.xdid_flags & 1u) != 0u)
					{
						if (attrItem.IsNull)
						{
							attrItem = child.Clone();
							XmlCobolInt.processAttr(curNode, xdrd, attrItem, mph);
							remaining--;
						}
					}
					else if (dataItem.IsNull && child.xdid_idlen == 0u && (child.xdid_flags & 96u) == 0u)
					{
						dataItem = child.Clone();
						dataItem.xdid_scrtch = 0u;
						XmlCobolInt.processData(curNode, xdrd, dataItem, mph);
						remaining--;
					}
				}
			}
			else
			{
				XmlCobolInt.processData(curNode, xdrd, item, mph);
			}
			XmlCobolInt.mFt_xe_xml_itm_count_add(xdrd, item, 1);
		}

		/// <summary>
		/// Fills occurrence number xdid_scrtch of item from curNode's element children: matching
		/// children are counted, and only the one whose position equals the scratch value is used.
		/// For that child, each named element sub-item is filled by recursion once per occurrence,
		/// ID and URI sub-items receive the child's name and namespace, and attributes and text
		/// follow. With scratch 2 and children &lt;a/&gt;&lt;b/&gt;&lt;a/&gt;, the second
		/// &lt;a/&gt; is used.
		/// </summary>
		private static void populateRecords(XmlCobolInt.XMLState state, XmlDomTree.xd_dom_node curNode, XDItemStruct xdid)
		{
			XDItemStruct item = xdid.Clone();
			XmlDomTree.xd_dom_node child = curNode.xddn_children;
			int count = 0;
			while (child != null)
			{
				if (child.xddn_ntype == XmlDomTree.dn_type.DOM_ELEMENT_NODE && XmlCobolInt.verify_node_item(child, item))
				{
					count++;
					if (count == (long)((ulong)item.xdid_scrtch))
					{
						bool more = true;
						bool descended = false;
						for (XDItemStruct childItem = item.GetCHead(); more && !childItem.IsNull; more = childItem.SetToBNext())
						{
							if (childItem.xdid_idlen > 0u && (childItem.xdid_flags & 1u) == 0u)
							{
								int occurs;
								if (childItem.xdid_occrs <= 0u)
								{
									occurs = 1;
								}
								else
								{
									occurs = (int)childItem.xdid_occrs;
								}
								// Each occurrence gets its own pass, and a pass finds nothing when
								// the element has fewer matching children, leaving that occurrence
								// untouched.
								childItem.xdid_scrtch = 1u;
								while ((long)((ulong)childItem.xdid_scrtch) <= occurs)
								{
									descended = true;
									XmlCobolInt.populateRecords(state, child, childItem);
									childItem.xdid_scrtch += 1u;
								}
							}
							else if ((childItem.xdid_flags & 32u) != 0u && child.xddn_name != null)
							{
								XmlCobolInt.putID(state.xs_xdrd, childItem, child.xddn_name, Helper.GetStringToAlphaLength(child.xddn_name));
							}
							else if ((childItem.xdid_flags & 64u) != 0u && child.xddn_uri != null)
							{
								XmlCobolInt.putURI(state.xs_xdrd, childItem, child.xddn_uri, Helper.GetStringToAlphaLength(child.xddn_uri));
							}
						}
						XmlCobolInt.processAttrAndData(child, state.xs_xdrd, item, state.xs_mph);
						if (descended)
						{
							state.xs_curNode = child;
						}
					}
				}
				child = child.xddn_n_sibling;
			}
		}

		/// <summary>
		/// Fills a record from a parsed root element. Record descriptions are tried in order,
		/// moving xs_xdrd forward between them, until one's head item matches the element. Its
		/// 1-based number goes to xs_recno, the counts are reset to zero, and its sub-items are
		/// filled as in the three-argument overload before the root's own attributes and text. A
		/// root matching no record leaves xs_recno at 0.
		/// </summary>
		private static void populateRecords(XmlCobolInt.XMLState state, XmlDomTree.xd_dom_node curNode)
		{
			if (curNode == null)
			{
				return;
			}
			if (curNode.xddn_ntype == XmlDomTree.dn_type.DOM_ELEMENT_NODE)
			{
				for (int i = 0; i < (int)state.xs_reccnt; i++)
				{
					XDItemStruct recItem = new XDItemStruct(state.xs_xdrd.xdrd_itmlhead);
					if (XmlCobolInt.verify_node_item(curNode, recItem))
					{
						state.xs_recno = i + 1;
						state.xs_curNode = curNode;
						XmlCobolInt.mFt_xe_xml_rec_reset_zeroes(state.xs_xdrd.xdrd, state.xs_reccnt);
						bool more = true;
						bool descended = false;
						for (XDItemStruct childItem = recItem.GetCHead(); more && !childItem.IsNull; more = childItem.SetToBNext())
						{
							if (childItem.xdid_idlen > 0u && (childItem.xdid_flags & 1u) == 0u)
							{
								int occurs;
								if (childItem.xdid_occrs == 0u)
								{
									occurs = 1;
								}
								else
								{
									occurs = (int)childItem.xdid_occrs;
								}
								childItem.xdid_scrtch = 1u;
								while ((long)((ulong)childItem.xdid_scrtch) <= occurs)
								{
									XmlCobolInt.populateRecords(state, curNode, childItem);
									childItem.xdid_scrtch += 1u;
								}
								descended = true;
							}
							else if ((childItem.xdid_flags & 32u) != 0u && curNode.xddn_name != null)
							{
								XmlCobolInt.putID(state.xs_xdrd, childItem, curNode.xddn_name, Helper.GetStringToAlphaLength(curNode.xddn_name));
							}
							else if ((childItem.xdid_flags & 64u) != 0u && curNode.xddn_uri != null)
							{
								XmlCobolInt.putURI(state.xs_xdrd, childItem, curNode.xddn_uri, Helper.GetStringToAlphaLength(curNode.xddn_uri));
							}
						}
						XmlCobolInt.processAttrAndData(curNode, state.xs_xdrd, recItem, state.xs_mph);
						if (!descended)
						{
							state.xs_curNode = curNode;
						}
						break;
					}
					// Advances to the next record description except after the last, so a failed
					// search leaves xs_xdrd on the last one.
					if (i != (int)(state.xs_reccnt - 1u))
					{
						state.xs_xdrd.SetToNext();
					}
				}
			}
		}

		/// <summary>
		/// Fills the record from curNode for the given item as the three-argument populateRecords
		/// does once a child is chosen, but without the name search, because curNode itself is
		/// taken as the item's occurrence. Called from mFt_xe_xml_dom_readnext for element keys.
		/// </summary>
		private static void populatePartialRecords(XmlCobolInt.XMLState state, XmlDomTree.xd_dom_node curNode, XDItemStruct xdid)
		{
			XDItemStruct item = xdid.Clone();
			bool more = true;
			for (XDItemStruct childItem = item.GetCHead(); more && !childItem.IsNull; more = childItem.SetToBNext())
			{
				if (childItem.xdid_idlen > 0u && (childItem.xdid_flags & 1u) == 0u)
				{
					int occurs;
					if (childItem.xdid_occrs == 0u)
					{
						occurs = 1;
					}
					else
					{
						occurs = (int)childItem.xdid_occrs;
					}
					childItem.xdid_scrtch = 1u;
					while ((long)((ulong)childItem.xdid_scrtch) <= occurs)
					{
						XmlCobolInt.populateRecords(state, curNode, childItem);
						childItem.xdid_scrtch += 1u;
					}
				}
				else if ((childItem.xdid_flags & 32u) != 0u && curNode.xddn_name != null)
				{
					XmlCobolInt.putID(state.xs_xdrd, childItem, curNode.xddn_name, Helper.GetStringToAlphaLength(curNode.xddn_name));
				}
				else if ((childItem.xdid_flags & 64u) != 0u && curNode.xddn_uri != null)
				{
					XmlCobolInt.putURI(state.xs_xdrd, childItem, curNode.xddn_uri, Helper.GetStringToAlphaLength(curNode.xddn_uri));
				}
			}
			XmlCobolInt.processAttrAndData(curNode, state.xs_xdrd, item, state.xs_mph);
		}

		/// <summary>
		/// Replaces a node with one rebuilt from the key record. The new node is built from the key
		/// item's current data and linked right after xddnp with full content, and then xddnp is
		/// deleted. If xddnp was the cursor, the cursor moves to the new node; otherwise the cursor
		/// points to xddnp only around the insert and is then restored. Returns false, with the
		/// tree unchanged, when nothing could be built.
		/// </summary>
		internal static bool mFt_xe_xml_dom_modify(XDStruct xd, XmlDomTree.xd_dom_node xddnp)
		{
			XDDomStruct domStruct = (XDDomStruct)XmlIOStaticData.GetFromHash(xd.xd_dom);
			XDRecStruct rec = new XDRecStruct(xd.xd_dsc);
			XmlDomTree.xd_dom_node newNode = null;
			rec.SetTo((int)(xd.xd_keyrecno - 1u));
			XDItemStruct keyItem = new XDItemStruct(rec.xdrd_itmlhead, xd.xd_key);
			if (xddnp == domStruct.xddd_curNode)
			{
				newNode = XmlCobolInt.mFt_xe_xml_dom_insert(rec, keyItem, domStruct.xddd_curNode, xd.xd_mph, false, true);
				if (newNode == null)
				{
					return false;
				}
				domStruct.xddd_curNode = newNode;
				XmlCobolInt.mFt_xe_xml_dom_delete(ref xddnp);
			}
			else
			{
				XmlDomTree.xd_dom_node savedCurNode = domStruct.xddd_curNode;
				domStruct.xddd_curNode = xddnp;
				newNode = XmlCobolInt.mFt_xe_xml_dom_insert(rec, keyItem, domStruct.xddd_curNode, xd.xd_mph, false, true);
				domStruct.xddd_curNode = savedCurNode;
				if (newNode == null)
				{
					return false;
				}
				XmlCobolInt.mFt_xe_xml_dom_delete(ref xddnp);
			}
			return true;
		}

		/// <summary>
		/// Adds a processing instruction (operation code 9) or a text node (other codes) next to
		/// the cursor, taking the content from the string registered under xd_extra. For a PI the
		/// string splits at the first whitespace into target and data: "style href=a" gives target
		/// "style" and data "href=a". Whitespace-only data becomes null, and an empty string
		/// creates no node.
		/// </summary>
		internal static void mFt_xe_xml_dom_insertPIPT(XDStruct xd)
		{
			XmlDomTree.xd_dom_node newNode = null;
			string target = null;
			string value = null;
			int result = 0;
			if (xd.xd_operat == 9)
			{
				value = (string)XmlIOStaticData.GetFromHash(xd.xd_extra);
				if (value != null && value.Length > 0)
				{
					// A null separator splits on whitespace into at most two parts, so extra
					// spaces after the first one stay at the front of the data: "a  b" gives "a"
					// and " b".
					string[] parts = value.Split(null, 2);
					if (parts.Length == 1)
					{
						target = value;
					}
					else
					{
						target = parts[0];
						if (XmlCobolInt.onlyWhiteSpace(parts[1]))
						{
							value = null;
						}
						else
						{
							value = parts[1];
						}
					}
				}
			}
			else
			{
				value = (string)XmlIOStaticData.GetFromHash(xd.xd_extra);
			}
			XDDomStruct domStruct = (XDDomStruct)XmlIOStaticData.GetFromHash(xd.xd_dom);
			if (domStruct != null)
			{
				if (domStruct.xddd_curNode != null)
				{
					XmlDomTree.xd_dom_node anchor = domStruct.xddd_curNode;
					// An attribute cursor is replaced by its element, so the new node is linked
					// among element-level siblings.
					if (anchor.xddn_ntype == XmlDomTree.dn_type.DOM_ATTRIBUTE_NODE)
					{
						anchor = anchor.xddn_parent;
					}
					if (xd.xd_operat == 9)
					{
						if (target != null)
						{
							result = XmlParser.mFt_xe_xml_dom_pi_node(domStruct.xddd_doc, ref newNode, target, value);
						}
						else
						{
							result = 1;
						}
					}
					else
					{
						result = XmlParser.mFt_xe_xml_dom_text_node(domStruct.xddd_doc, ref newNode, value, 1);
					}
					if (result == 0)
					{
						// A nonzero curIndx, as left by startkey or deletekey, places the node
						// before the anchor; 0 places it after. Either way the cursor moves to the
						// new node with curIndx 0, so repeated calls add nodes in sequence after
						// it.
						if (domStruct.xddd_curIndx != 0)
						{
							newNode.xddn_n_sibling = anchor;
							newNode.xddn_p_sibling = anchor.xddn_p_sibling;
							if (anchor.xddn_p_sibling != null)
							{
								anchor.xddn_p_sibling.xddn_n_sibling = newNode;
							}
							else
							{
								anchor.xddn_parent.xddn_children = newNode;
							}
							newNode.xddn_parent = anchor.xddn_parent;
							anchor.xddn_p_sibling = newNode;
							domStruct.xddd_curNode = newNode;
							domStruct.xddd_curIndx = 0;
							return;
						}
						// Linking after the anchor: the parent's c_tail moves to the new node when
						// the anchor was last.
						newNode.xddn_p_sibling = anchor;
						newNode.xddn_n_sibling = anchor.xddn_n_sibling;
						if (newNode.xddn_n_sibling != null)
						{
							newNode.xddn_n_sibling.xddn_p_sibling = newNode;
						}
						else
						{
							anchor.xddn_parent.xddn_c_tail = newNode;
						}
						newNode.xddn_parent = anchor.xddn_parent;
						anchor.xddn_n_sibling = newNode;
						domStruct.xddd_curNode = newNode;
						domStruct.xddd_curIndx = 0;
						return;
					}
				}
			}
			else
			{
				// With no tree yet, a new document node gets the new node as its only child and is
				// registered under xd_dom, so later keyed writes have a tree to work on. If the
				// node can't be created, the document is released and xd_dom is left alone.
				XmlDomTree.xd_dom_node docNode = null;
				if (XmlParser.mFt_xe_xml_dom_doc_node(ref docNode) == 0)
				{
					if (xd.xd_operat == 9)
					{
						if (target != null)
						{
							result = XmlParser.mFt_xe_xml_dom_pi_node(docNode, ref newNode, target, value);
						}
						else
						{
							result = 1;
						}
					}
					else
					{
						result = XmlParser.mFt_xe_xml_dom_text_node(docNode, ref newNode, value, 1);
					}
					if (result == 0)
					{
						docNode.xddn_children = (docNode.xddn_c_tail = newNode);
						newNode.xddn_parent = docNode;
						domStruct = new XDDomStruct();
						domStruct.xddd_doc = docNode;
						domStruct.xddd_curNode = newNode;
						xd.xd_dom = XmlIOStaticData.AddToHash(domStruct);
						return;
					}
					XmlCobolInt.mFt_xe_xml_dom_free_node(ref docNode, 1);
				}
			}
		}

		/// <summary>
		/// Obtains the XML bytes for a read, parses them, and fills the matching record when a root
		/// element results. Input is taken only when no XML string is pending (xd_xml 0). It comes
		/// from the memory area (flag 32), from the CONTENT_LENGTH-sized stream (flag 256), or from
		/// the file starting at xd_foff. Raw bytes are stored under xd_buf_xml_bytes and the
		/// decoded string under xd_xml, and both are released after a clean parse. When the parser
		/// reports several documents, the bytes after the first are kept and xd_xml stays set, so
		/// the next read parses that remainder.
		/// </summary>
		private static void mFt_xe_xmlio_parse_stream(XDStruct xd)
		{
			XmlDomTree parsedXMLTree = null;
			XDDomStruct domStruct = null;
			if (xd.xd_xml == 0u)
			{
				// A source opened as an http name (flag 128 from xml_open) is not read and reports
				// -2.
				if ((xd.xd_flags & 128u) != 0u)
				{
					xd.xd_status = -2;
					return;
				}
				if ((xd.xd_flags & 32u) != 0u)
				{
					// Memory source: the assigned area of xd_asgnln bytes is the document. It is
					// copied only while no length is recorded, so a remainder left by an earlier
					// read is not overwritten.
					if (xd.xd_xmlln == 0u)
					{
						xd.xd_xmlln = xd.xd_asgnln;
						byte[] bytes = xd.xd_asn.GetBytes((int)xd.xd_asgnln);
						xd.xd_buf_xml_bytes = XmlIOStaticData.AddToHash(bytes);
					}
				}
				else
				{
					byte[] buffer = null;
					byte[] oneByte = new byte[1];
					ulong expected = 0uL;
					ulong received = 0uL;
					bool readWhole = false;
					if ((xd.xd_flags & 256u) != 0u)
					{
						// A CONTENT_LENGTH that parses to a positive int caps the read; the first
						// buffer is at most 4096 bytes and grows below.
						string contentLength = Environment.GetEnvironmentVariable("CONTENT_LENGTH");
						int declaredLength;
						if (contentLength != null && int.TryParse(contentLength, out declaredLength) && declaredLength > 0)
						{
							expected = (ulong)declaredLength;
							buffer = new byte[Math.Min(expected, 4096uL)];
						}
					}
					else if (ByteStreamAPI.CBL_FILE_LENGTH(xd.xd_fd, ref expected) == 0 && expected != 0uL)
					{
						// File of known length: everything from xd_foff on is read in one call,
						// and on success the offset moves to the end and the byte loop is skipped.
						expected -= xd.xd_foff;
						buffer = new byte[expected];
						Reference bufferRef = new Reference(buffer, 0);
						int readStatus = ByteStreamAPI.CBL_FILE_READ(xd.xd_fd, xd.xd_foff, (uint)expected, bufferRef);
						if (readStatus == 0)
						{
							xd.xd_foff += (uint)expected;
							received = expected;
							readWhole = true;
						}
					}
					// Fallback: reads one byte at a time until the expected count arrives or a
					// read fails. An unknown length starts with 4096 bytes and no limit, and the
					// buffer doubles when full but never past expected. With CONTENT_LENGTH 10000
					// it grows 4096, 8192, 10000.
					if (!readWhole)
					{
						received = 0uL;
						ulong capacity;
						if (buffer == null)
						{
							capacity = 4096uL;
							buffer = new byte[4096];
							expected = ulong.MaxValue;
						}
						else
						{
							capacity = (ulong)buffer.Length;
						}
						Reference oneByteRef = new Reference(oneByte, 0);
						while (received < expected)
						{
							if (received == capacity)
							{
								capacity = Math.Min(capacity * 2uL, expected);
								byte[] grown = new byte[capacity];
								buffer.CopyTo(grown, 0);
								buffer = grown;
							}
							int readStatus = ByteStreamAPI.CBL_FILE_READ(xd.xd_fd, xd.xd_foff, 1u, oneByteRef);
							// A failed read ends the loop. Status -3 is set only when nothing has
							// been read and the low 16 bits of the code aren't 12592; bytes
							// already gathered are kept and parsed.
							if (readStatus != 0)
							{
								readStatus &= 65535;
								if (readStatus == 12592 || received != 0uL)
								{
									break;
								}
								xd.xd_status = -3;
								break;
							}
							buffer[(int)received] = oneByte[0];
							received += 1uL;
							xd.xd_foff += 1uL;
						}
					}
					// Only the bytes actually read are kept; the string is decoded in the run
					// unit's code page, and xd_xmlln records the byte count.
					if (received != 0uL)
					{
						Reference bufferRef = new Reference(buffer, 0);
						string strXML = bufferRef.GetString((int)received, RunUnit.GetCurrentRunUnit());
						xd.xd_buf_xml_bytes = XmlIOStaticData.AddToHash(bufferRef.GetBytes((int)received));
						xd.xd_xml = XmlIOStaticData.AddToHash(strXML);
						xd.xd_xmlln = (uint)received;
					}
				}
			}
			// Parses whatever bytes are held, whether just read or left over from a multi-document
			// input.
			if ((xd.xd_xml > 0u || xd.xd_buf_xml_bytes > 0u) && xd.xd_xmlln > 0u)
			{
				byte[] xmlBytes = (byte[])XmlIOStaticData.GetFromHash(xd.xd_buf_xml_bytes);
				// Empty or whitespace-only input reports -7 without parsing.
				if (xmlBytes.Length == 0 || XmlCobolInt.onlyWhiteSpace(xmlBytes))
				{
					xd.xd_status = -7;
					parsedXMLTree = null;
				}
				else
				{
					XmlParser xmlParser = new XmlParser();
					parsedXMLTree = xmlParser.Parse(xmlBytes, xd.xd_flags);
					// A validation error sets -9 but keeps the tree when no parse error is
					// reported, so the record is still filled below.
					if (xmlParser.validateErr)
					{
						xd.xd_status = -9;
					}
					if (parsedXMLTree.errorInfo != null)
					{
						// Multiple documents: SetBufToPos cuts the bytes at the reported position,
						// and the remainder replaces the stored bytes while the tree for the first
						// document is kept. An empty remainder is stored as an empty string with
						// length 0, which the next read treats as no input.
						if (parsedXMLTree.errorInfo.eErrorType == XmlDomTree.err_type.ERR_MULTIPLE_DOC)
						{
							xmlBytes = XmlCobolInt.SetBufToPos(xmlBytes, parsedXMLTree.errorInfo);
							XmlIOStaticData.RemoveFromHash(xd.xd_buf_xml_bytes);
							if (xmlBytes != null && xmlBytes.Length != 0)
							{
								xd.xd_buf_xml_bytes = XmlIOStaticData.AddToHash(xmlBytes);
								xd.xd_xmlln = (uint)xmlBytes.Length;
							}
							else
							{
								xd.xd_buf_xml_bytes = XmlIOStaticData.AddToHash("");
								xd.xd_xmlln = 0u;
							}
						}
						else if (parsedXMLTree.errorInfo.eErrorType == XmlDomTree.err_type.ERR_EMPTY_DOC)
						{
							xd.xd_status = -7;
							parsedXMLTree = null;
						}
						else
						{
							xd.xd_status = -9;
							parsedXMLTree = null;
						}
					}
					else
					{
						if (xd.xd_xml > 0u)
						{
							XmlIOStaticData.RemoveFromHash(xd.xd_xml);
							xd.xd_xml = 0u;
						}
						if (xd.xd_buf_xml_bytes > 0u)
						{
							XmlIOStaticData.RemoveFromHash(xd.xd_buf_xml_bytes);
							xd.xd_buf_xml_bytes = 0u;
						}
					}
				}
			}
			else
			{
				if (xd.xd_xml > 0u)
				{
					XmlIOStaticData.RemoveFromHash(xd.xd_xml);
					xd.xd_xml = 0u;
				}
				if (xd.xd_buf_xml_bytes > 0u)
				{
					XmlIOStaticData.RemoveFromHash(xd.xd_buf_xml_bytes);
					xd.xd_buf_xml_bytes = 0u;
				}
				xd.xd_xmlln = 0u;
				if (xd.xd_status == 0)
				{
					xd.xd_status = -7;
				}
			}
			// Any previous tree is dropped before a new one is registered, even when this parse
			// failed.
			if (xd.xd_dom != 0u)
			{
				XmlIOStaticData.RemoveFromHash(xd.xd_dom);
				xd.xd_dom = 0u;
			}
			if (parsedXMLTree != null && parsedXMLTree.ParseTree.xddn_children != null)
			{
				domStruct = new XDDomStruct();
				domStruct.xddd_doc = parsedXMLTree.ParseTree;
				xd.xd_dom = XmlIOStaticData.AddToHash(domStruct);
				XmlDomTree.xd_dom_node rootNode = parsedXMLTree.ParseTree.xddn_children;
				// Leading processing instructions are skipped to reach the root. The record is
				// filled from it, and the cursor starts on the document node, which startkey and
				// readnext treat as the top.
				while (rootNode != null && rootNode.xddn_ntype == XmlDomTree.dn_type.DOM_PROCESSING_INSTRUCTION_NODE)
				{
					rootNode = rootNode.xddn_n_sibling;
				}
				if (rootNode != null)
				{
					XmlCobolInt.XMLState state = new XmlCobolInt.XMLState();
					state.xs_mph = xd.xd_mph;
					state.xs_xdrd = new XDRecStruct(xd.xd_dsc);
					state.xs_reccnt = xd.xd_numrec;
					XmlCobolInt.populateRecords(state, rootNode);
					domStruct.xddd_curNode = domStruct.xddd_doc;
					// xd_recno gets the 1-based matching record, or 0 when none matched; xml_read
					// returns it as the status.
					xd.xd_recno = (uint)state.xs_recno;
				}
			}
		}

		/// <summary>
		/// Reads an item's current scratch-addressed occurrence as a string into buf.
		/// </summary>
		private static void get_addrdata(ref string buf, XDRecStruct xdrd, XDItemStruct item, IntPtr mph)
		{
			XmlCobolInt.getData(ref buf, xdrd, item, mph);
		}

		/// <summary>
		/// Writes DTD element and attribute-list declarations inferred from a subtree, adding the
		/// characters written to retln. An element is declared only if no earlier sibling has the
		/// same name. The content model lists #PCDATA when any child is text and then the child
		/// element names in order. Children a and b give (a*,b*)*, a single child a gives (a*),
		/// leading text followed by a and b gives (#PCDATA|a|b)*, and a declaration with neither
		/// text nor element children gives EMPTY.
		/// </summary>
		private static void writeDTD(XDStruct xd, XmlDomTree.xd_dom_node curNode, XmlBuffer buf, ref int retln)
		{
			XmlDomTree.xd_dom_node sibling;
			XmlDomTree.xd_dom_node savedNode = null;
			XmlDomTree.xd_dom_node child;
			bool hasText = false;
			bool unique = true;
			int elementCount = 0;
			if (curNode.xddn_ntype == XmlDomTree.dn_type.DOM_ELEMENT_NODE)
			{
				for (sibling = curNode.xddn_p_sibling; sibling != null; sibling = sibling.xddn_p_sibling)
				{
					if (curNode.xddn_name.CompareTo(sibling.xddn_name) == 0)
					{
						unique = false;
					}
				}
				if (unique)
				{
					buf.write("<!ELEMENT " + curNode.xddn_name + " ");
					// 10 counts "<!ELEMENT " and 1 the following space; every literal count here
					// has to match the string written, or retln drifts.
					retln = retln + 10 + Helper.GetStringToAlphaLength(curNode.xddn_name) + 1;
					// A childless element is checked against same-named siblings reachable from
					// it: one with children is declared in its place, and a childless one turns
					// the model into (#PCDATA)*.
					if (curNode.xddn_children == null)
					{
						for (XmlDomTree.xd_dom_node other = curNode.xddn_n_sibling; other != null; other = other.xddn_p_sibling)
						{
							if (curNode.xddn_name.CompareTo(other.xddn_name) == 0)
							{
								if (other.xddn_children == null)
								{
									unique = false;
								}
								else
								{
									savedNode = curNode;
									curNode = other;
									break;
								}
							}
						}
					}
					if (unique)
					{
						for (child = curNode.xddn_children; child != null; child = child.xddn_n_sibling)
						{
							if (child.xddn_ntype == XmlDomTree.dn_type.DOM_TEXT_NODE && !hasText)
							{
								buf.write("(#PCDATA");
								retln += 8;
								hasText = true;
							}
						}
						for (child = curNode.xddn_children; child != null; child = child.xddn_n_sibling)
						{
							if (child.xddn_ntype == XmlDomTree.dn_type.DOM_ELEMENT_NODE)
							{
								if (hasText && elementCount == 0)
								{
									buf.write("|");
									retln++;
								}
								else if (!hasText && elementCount == 0)
								{
									buf.write("(");
									retln++;
								}
								buf.write(child.xddn_name);
								retln += Helper.GetStringToAlphaLength(child.xddn_name);
								if (hasText && child.xddn_n_sibling != null)
								{
									buf.write("|");
									retln++;
								}
								else if (!hasText)
								{
									if (child.xddn_n_sibling != null)
									{
										buf.write("*,");
										retln += 2;
									}
									else
									{
										buf.write("*");
										retln++;
									}
								}
								elementCount++;
							}
						}
						if (hasText || elementCount > 1)
						{
							buf.write(")*>" + XmlCobolInt.nlString.str(xd));
							retln = retln + 3 + XmlCobolInt.nlString.len(xd);
						}
						else if (elementCount == 1)
						{
							buf.write(")>" + XmlCobolInt.nlString.str(xd));
							retln = retln + 2 + XmlCobolInt.nlString.len(xd);
						}
						else
						{
							buf.write("EMPTY>" + XmlCobolInt.nlString.str(xd));
							retln = retln + 6 + XmlCobolInt.nlString.len(xd);
						}
					}
					else
					{
						buf.write("(#PCDATA)*>" + XmlCobolInt.nlString.str(xd));
						retln = retln + 11 + XmlCobolInt.nlString.len(xd);
					}
					for (XmlDomTree.xd_dom_node attr = curNode.xddn_attrs; attr != null; attr = attr.xddn_n_sibling)
					{
						buf.write("\t<!ATTLIST " + curNode.xddn_name + " " + attr.xddn_name + " CDATA #IMPLIED>" + XmlCobolInt.nlString.str(xd));
						// 9 + 2 covers "\t<!ATTLIST " with the tab as one character, 1 the space
						// between the names, and 16 " CDATA #IMPLIED>".
						retln = retln + 9 + 2 + Helper.GetStringToAlphaLength(curNode.xddn_name) + 1 + Helper.GetStringToAlphaLength(attr.xddn_name) + 16 + XmlCobolInt.nlString.len(xd);
					}
					// Children are declared recursively, each checked for duplicates only against
					// its own earlier siblings.
					for (child = curNode.xddn_children; child != null; child = child.xddn_n_sibling)
					{
						XmlCobolInt.writeDTD(xd, child, buf, ref retln);
					}
					if (savedNode != null)
					{
						curNode = savedNode;
					}
				}
			}
		}

		/// <summary>
		/// Serializes a subtree into buf and adds the characters written to retln, which
		/// write_stream turns into the status. Child lines are indented four spaces per level and
		/// each tag line ends with the line end unless flag 2048 removes layout. Adjacent text
		/// nodes come out once as a concatenated, right-trimmed and escaped run. Attribute and
		/// CDATA nodes write nothing by themselves; attributes appear inside their element's tag.
		/// </summary>
		private static void writeDOMTree(XDStruct xd, XmlDomTree.xd_dom_node curNode, XmlBuffer buf, int ntab, ref int retln)
		{
			switch (curNode.xddn_ntype)
			{
			case XmlDomTree.dn_type.DOM_DOCUMENT_NODE:
			{
				for (XmlDomTree.xd_dom_node child = curNode.xddn_children; child != null; child = child.xddn_n_sibling)
				{
					XmlCobolInt.writeDOMTree(xd, child, buf, ntab, ref retln);
					// The text case already wrote the whole run, so the remaining text siblings
					// are skipped.
					if (child.xddn_ntype == XmlDomTree.dn_type.DOM_TEXT_NODE)
					{
						while (child.xddn_n_sibling != null && child.xddn_n_sibling.xddn_ntype == XmlDomTree.dn_type.DOM_TEXT_NODE)
						{
							child = child.xddn_n_sibling;
						}
					}
				}
				return;
			}
			case XmlDomTree.dn_type.DOM_ELEMENT_NODE:
			{
				buf.write("<" + curNode.xddn_name);
				retln = retln + 1 + Helper.GetStringToAlphaLength(curNode.xddn_name);
				// A namespace declaration is written only where the URI differs from the parent's:
				// a prefixed name such as p:item declares xmlns:p, and an unprefixed one declares
				// the default namespace.
				if (curNode.xddn_uri != null && curNode.xddn_parent != null && curNode.xddn_uri.CompareTo(curNode.xddn_parent.xddn_uri) != 0)
				{
					if (curNode.xddn_name.IndexOf(':') >= 0)
					{
						string prefix = curNode.xddn_name.Substring(0, curNode.xddn_name.IndexOf(':'));
						buf.write(" xmlns:" + prefix + "=\"" + curNode.xddn_uri + "\"");
						retln = retln + 7 + Helper.GetStringToAlphaLength(prefix) + 2 + Helper.GetStringToAlphaLength(curNode.xddn_uri) + 1;
					}
					else
					{
						buf.write(" xmlns=\"" + curNode.xddn_uri + "\"");
						retln = retln + 8 + Helper.GetStringToAlphaLength(curNode.xddn_uri) + 1;
					}
				}
				// Root element only (ntab 0), with flag 8 set and 1024 clear: the schema-instance
				// namespace is declared, followed by schemaLocation (the URI, a space and the
				// right-trimmed xd_dtd text) or noNamespaceSchemaLocation (just that text). 54 is
				// the length of the xmlns:xsi attribute including its leading space.
				if (ntab == 0 && (xd.xd_flags & 8u) != 0u && (xd.xd_flags & 1024u) == 0u)
				{
					buf.write(" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\"");
					retln += 54;
					if (curNode.xddn_uri != null)
					{
						buf.write(" xsi:schemaLocation=\"" + curNode.xddn_uri + " ");
						retln = retln + 21 + Helper.GetStringToAlphaLength(curNode.xddn_uri) + 1;
					}
					else
					{
						buf.write(" xsi:noNamespaceSchemaLocation=\"");
						retln += 32;
					}
					if (!xd.xd_dtd.IsNull)
					{
						string schema = xd.xd_dtd.GetString((int)xd.xd_dtdln, RunUnit.GetCurrentRunUnit());
						schema = schema.TrimEnd(null);
						buf.write(schema);
						retln += Helper.GetStringToAlphaLength(schema);
					}
					buf.write("\"");
					retln++;
				}
				int attrCount = 0;
				for (XmlDomTree.xd_dom_node attr = curNode.xddn_attrs; attr != null; attr = attr.xddn_n_sibling)
				{
					attrCount++;
				}
				// Attributes whose URI differs from the element's get generated prefixes ns1, ns2,
				// and so on. An attribute reuses the prefix of the nearest earlier attribute with
				// the same URI, and each new prefix is declared once before the attributes. For
				// URIs X, Y, X the attributes get ns1, ns2, ns1, and only xmlns:ns1 and xmlns:ns2
				// are written.
				if (attrCount > 0)
				{
					int[] nsIndex = new int[attrCount];
					int position = 0;
					int prevPosition = 0;
					int nextNs = 1;
					bool newNs = false;
					for (XmlDomTree.xd_dom_node attr = curNode.xddn_attrs; attr != null; attr = attr.xddn_n_sibling)
					{
						position++;
						XmlDomTree.xd_dom_node prevAttr = attr.xddn_p_sibling;
						if (attr.xddn_uri == null || attr.xddn_uri.CompareTo(curNode.xddn_uri) == 0)
						{
							// An attribute that is unqualified or in the element's namespace gets
							// 0, meaning no prefix.
							nsIndex[position - 1] = 0;
							newNs = false;
						}
						else if (prevAttr != null)
						{
							prevPosition = position;
							while (prevAttr != null)
							{
								prevPosition--;
								if (attr.xddn_uri.CompareTo(prevAttr.xddn_uri) == 0)
								{
									nsIndex[position - 1] = nsIndex[prevPosition - 1];
									newNs = false;
									break;
								}
								// Provisionally a new prefix; replaced if an earlier attribute
								// turns out to share the URI.
								nsIndex[position - 1] = nextNs;
								newNs = true;
								prevAttr = prevAttr.xddn_p_sibling;
							}
						}
						else
						{
							nsIndex[position - 1] = nextNs;
							newNs = true;
						}
						if (newNs)
						{
							nextNs++;
							buf.write(" xmlns:ns");
							retln += 9;
							buf.write(nsIndex[position - 1].ToString());
							retln += nsIndex[position - 1].ToString().Length;
							buf.write("=\"" + attr.xddn_uri + "\"");
							retln = retln + 2 + Helper.GetStringToAlphaLength(attr.xddn_uri) + 1;
						}
					}
					string value = null;
					position = 0;
					for (XmlDomTree.xd_dom_node attr = curNode.xddn_attrs; attr != null; attr = attr.xddn_n_sibling)
					{
						position++;
						if (attr.xddn_name != null)
						{
							buf.write(" ");
							retln++;
							if (nsIndex[position - 1] > 0)
							{
								buf.write("ns" + nsIndex[position - 1].ToString() + ":");
								retln = retln + 2 + nsIndex[position - 1].ToString().Length + 1;
							}
							buf.write(attr.xddn_name + "=\"");
							retln = retln + Helper.GetStringToAlphaLength(attr.xddn_name) + 2;
							if (attr.xddn_value != null)
							{
								value = attr.xddn_value.TrimEnd(null);
								if (value.Length != 0)
								{
									// Ampersands are escaped first so the entities added next
									// aren't escaped a second time.
									value = value.Replace("&", "&amp;");
									value = value.Replace("<", "&lt;");
									value = value.Replace(">", "&gt;");
									value = value.Replace("'", "&apos;");
									value = value.Replace("\"", "&quot;");
									buf.write(value);
									retln += Helper.GetStringToAlphaLength(value);
								}
							}
							buf.write("\"");
							retln++;
						}
					}
				}
				// No children: a self-closing tag.
				if (curNode.xddn_children == null)
				{
					buf.write("/>" + XmlCobolInt.nlString.str(xd));
					retln += 2 + XmlCobolInt.nlString.len(xd);
					return;
				}
				buf.write(">");
				retln++;
				// Element-only or mixed content gets line breaks and indentation, while pure text
				// content stays on the same line as its tags.
				bool onlyText = true;
				bool lastWasText = true;
				for (XmlDomTree.xd_dom_node child = curNode.xddn_children; child != null; child = child.xddn_n_sibling)
				{
					if (child.xddn_ntype != XmlDomTree.dn_type.DOM_TEXT_NODE)
					{
						onlyText = false;
					}
				}
				for (XmlDomTree.xd_dom_node child = curNode.xddn_children; child != null; child = child.xddn_n_sibling)
				{
					if (!onlyText && (xd.xd_flags & 2048u) == 0u)
					{
						// lastWasText starts true, so the first child begins on a new line after
						// ">"; a child element ends its own line, so a break is needed only after
						// text.
						if (lastWasText)
						{
							buf.write(XmlCobolInt.nlString.str(xd));
							retln += XmlCobolInt.nlString.len(xd);
						}
						// ntab + 1 groups of four spaces, one level deeper than this element; the
						// closing tag below gets ntab groups, matching what the parent gave the
						// opening tag.
						for (int i = 0; i <= ntab; i++)
						{
							buf.write("    ");
							retln += 4;
						}
					}
					XmlCobolInt.writeDOMTree(xd, child, buf, ntab + 1, ref retln);
					if (child.xddn_ntype == XmlDomTree.dn_type.DOM_TEXT_NODE)
					{
						lastWasText = true;
						while (child.xddn_n_sibling != null && child.xddn_n_sibling.xddn_ntype == XmlDomTree.dn_type.DOM_TEXT_NODE)
						{
							child = child.xddn_n_sibling;
						}
					}
					else
					{
						lastWasText = false;
					}
				}
				if (!onlyText && (xd.xd_flags & 2048u) == 0u)
				{
					if (lastWasText)
					{
						buf.write(XmlCobolInt.nlString.str(xd));
						retln += XmlCobolInt.nlString.len(xd);
					}
					for (int i = 0; i <= ntab - 1; i++)
					{
						buf.write("    ");
						retln += 4;
					}
				}
				buf.write("</" + curNode.xddn_name + ">" + XmlCobolInt.nlString.str(xd));
				retln = retln + 2 + Helper.GetStringToAlphaLength(curNode.xddn_name) + 1 + XmlCobolInt.nlString.len(xd);
				return;
			}
			case XmlDomTree.dn_type.DOM_ATTRIBUTE_NODE:
				return;
			case XmlDomTree.dn_type.DOM_TEXT_NODE:
			{
				string text = null;
				for (XmlDomTree.xd_dom_node textNode = curNode; textNode != null && textNode.xddn_ntype == XmlDomTree.dn_type.DOM_TEXT_NODE; textNode = textNode.xddn_n_sibling)
				{
					// A null value in the run discards what was gathered so far, and the text
					// restarts from the following nodes.
					if (text == null || textNode.xddn_value == null)
					{
						text = textNode.xddn_value;
					}
					else
					{
						text += textNode.xddn_value;
					}
				}
				if (text != null)
				{
					// Trailing whitespace is trimmed, and a run that is empty after trimming
					// writes nothing.
					text = text.TrimEnd(null);
					if (text.Length != 0)
					{
						// Same escaping order as for attribute values.
						text = text.Replace("&", "&amp;");
						text = text.Replace("<", "&lt;");
						text = text.Replace(">", "&gt;");
						text = text.Replace("'", "&apos;");
						text = text.Replace("\"", "&quot;");
						buf.write(text);
						retln += Helper.GetStringToAlphaLength(text);
						return;
					}
				}
				return;
			}
			case XmlDomTree.dn_type.DOM_PROCESSING_INSTRUCTION_NODE:
			{
				// Written as <?target data?>: the data follows one space and is right-trimmed, and
				// empty data writes just the target.
				buf.write("<?" + curNode.xddn_name);
				retln = retln + 2 + Helper.GetStringToAlphaLength(curNode.xddn_name);
				if (curNode.xddn_value != null && curNode.xddn_value.Length > 0)
				{
					buf.write(" ");
					retln++;
					string piData = curNode.xddn_value.TrimEnd(null);
					buf.write(piData);
					retln += Helper.GetStringToAlphaLength(piData);
				}
				buf.write("?>" + XmlCobolInt.nlString.str(xd));
				retln = retln + 2 + XmlCobolInt.nlString.len(xd);
				return;
			}
			case XmlDomTree.dn_type.DOM_CDATA_SECTION_NODE:
				break;
			default:
				return;
			}
		}

		/// <summary>
		/// Builds DOM elements for an item from the record and appends them under state.xs_curNode,
		/// one per occurrence from 1 to itm_count_max in scratch mode; with insert set, a count of
		/// 0 still produces one. Each element gets attributes from attribute sub-items first, then
		/// PIs, text and nested elements from the other sub-items in order. The item's own data
		/// becomes text when no sub-item contributed. The cursor descends into each new element and
		/// returns to its parent afterwards.
		/// </summary>
		private static void populateDOM(XmlCobolInt.XMLState state, XDRecStruct xdrd, XDItemStruct xdid, bool insert)
		{
			XDItemStruct item = xdid.Clone();
			XmlDomTree.xd_dom_node node = null;
			XmlDomTree.xd_dom_node attrNode = null;
			string name = null;
			string uri = null;
			string value = null;
			bool more;
			bool hasContent = false;
			int count = XmlCobolInt.mFt_xe_xml_itm_count_max(xdrd, item, 1);
			if (count == 0 && insert)
			{
				count = 1;
			}
			item.xdid_scrtch = 1u;
			while ((long)((ulong)item.xdid_scrtch) <= count)
			{
				XDItemStruct child = item.GetCHead();
				value = null;
				uri = null;
				name = null;
				// Flags 8 or 16 (the wildcard-name and free-namespace bits of verify_node_item)
				// take the name and URI from the record's ID (32) and URI (64) sub-items; a fixed
				// name or namespace from the descriptor still overrides them below.
				if ((item.xdid_flags & 24u) != 0u)
				{
					more = !child.IsNull;
					while (more)
					{
						if ((child.xdid_flags & 32u) != 0u)
						{
							int nameOffset = XmlCobolInt.mFt_xe_xml_itm_addr_get(xdrd, child, 1);
							name = xdrd.xdrd_addr.GetString(nameOffset, (int)item.xdid_idlen, RunUnit.GetCurrentRunUnit());
							if (name != null)
							{
								name = name.TrimEnd(null);
							}
						}
						else if ((child.xdid_flags & 64u) != 0u)
						{
							int uriOffset = XmlCobolInt.mFt_xe_xml_itm_addr_get(xdrd, child, 1);
							uri = xdrd.xdrd_addr.GetString(uriOffset, (int)item.xdid_nslen, RunUnit.GetCurrentRunUnit());
							if (uri != null)
							{
								uri = uri.TrimEnd(null);
							}
						}
						more = child.SetToBNext();
					}
				}
				if ((item.xdid_flags & 8u) == 0u)
				{
					name = item.xdid_id;
				}
				if ((item.xdid_flags & 16u) == 0u && item.xdid_nslen != 0u)
				{
					uri = item.xdid_nsbuf.GetString((int)item.xdid_nslen, RunUnit.GetCurrentRunUnit());
				}
				int result = 1;
				// An empty name creates no element, and its sub-items are skipped for this
				// occurrence.
				if (name != null && name.Length > 0)
				{
					result = XmlParser.mFt_xe_xml_dom_element_node(state.xs_xmldoc, ref node, name, uri);
				}
				uri = null;
				name = null;
				if (result == 0)
				{
					XmlDomTree.xd_dom_node elementNode = node;
					XmlParser.AddNode(state.xs_curNode, node);
					state.xs_curNode = node;
					if (!child.IsNull)
					{
						more = child.SetToIndx(item.xdid_c_head);
					}
					else
					{
						more = false;
					}
					while (more)
					{
						if ((child.xdid_flags & 1u) != 0u)
						{
							// Attribute sub-items: each counted occurrence makes one attribute. A
							// group attribute joins its plain sub-items, padding any part that
							// comes back shorter than its size, so "AB" from a 5-byte part
							// followed by "C" gives "AB   C". Name and URI sub-items supply a
							// wildcard's name and namespace.
							int attrCount = XmlCobolInt.mFt_xe_xml_itm_count_max(xdrd, child, 1);
							child.xdid_scrtch = 1u;
							while ((long)((ulong)child.xdid_scrtch) <= attrCount)
							{
								if (!child.HasCHead())
								{
									XmlCobolInt.get_addrdata(ref value, xdrd, child, state.xs_mph);
								}
								else
								{
									XDItemStruct subItem = child.Clone();
									bool moreSub = subItem.SetToCHead();
									while (moreSub)
									{
										if ((subItem.xdid_flags & 96u) == 0u)
										{
											subItem.xdid_scrtch = 1u;
											string part = null;
											XmlCobolInt.get_addrdata(ref part, xdrd, subItem, state.xs_mph);
											if (value == null)
											{
												value = part;
											}
											else
											{
												value += part;
											}
											if (part != null && Helper.GetStringToAlphaLength(part) != (long)((ulong)subItem.xdid_size))
											{
												value += new string(' ', (int)((long)((ulong)subItem.xdid_size) - Helper.GetStringToAlphaLength(part)));
											}
										}
										else if ((subItem.xdid_flags & 32u) != 0u)
										{
											int nameOffset = XmlCobolInt.mFt_xe_xml_itm_addr_get(xdrd, subItem, 1);
											name = xdrd.xdrd_addr.GetString(nameOffset, (int)child.xdid_idlen, RunUnit.GetCurrentRunUnit());
											if (name != null)
											{
												name = name.TrimEnd(null);
											}
										}
										else if ((subItem.xdid_flags & 64u) != 0u)
										{
											int uriOffset = XmlCobolInt.mFt_xe_xml_itm_addr_get(xdrd, subItem, 1);
											uri = xdrd.xdrd_addr.GetString(uriOffset, (int)child.xdid_nslen, RunUnit.GetCurrentRunUnit());
											if (uri != null)
											{
												uri = uri.TrimEnd(null);
											}
										}
										moreSub = subItem.SetToBNext();
									}
								}
								if ((child.xdid_flags & 8u) == 0u)
								{
									name = child.xdid_id;
								}
								if ((child.xdid_flags & 16u) == 0u && child.xdid_nslen != 0u)
								{
									uri = child.xdid_nsbuf.GetString((int)child.xdid_nslen, RunUnit.GetCurrentRunUnit());
								}
								result = 1;
								if (name != null)
								{
									result = XmlParser.mFt_xe_xml_dom_attr_node(state.xs_xmldoc, ref attrNode, name, uri, value);
								}
								value = null;
								uri = null;
								name = null;
								if (result == 0)
								{
									XmlParser.AddNode(elementNode, attrNode);
								}
								child.xdid_scrtch += 1u;
							}
							hasContent = true;
						}
						more = child.SetToBNext();
					}
					// Second pass over the same sub-items, so attributes are always attached
					// before any content.
					if (!child.IsNull)
					{
						more = child.SetToIndx(item.xdid_c_head);
					}
					else
					{
						more = false;
					}
					while (more)
					{
						// PI item: its text splits at the first whitespace into target and data as
						// in insertPIPT, and here a whitespace-only target also yields no PI.
						if ((child.xdid_flags & 128u) != 0u)
						{
							string piTarget = null;
							string piData = null;
							string piText = null;
							XmlCobolInt.get_addrdata(ref piText, xdrd, child, state.xs_mph);
							if (piText != null && piText.Length > 0)
							{
								string[] parts = piText.Split(null, 2);
								if (parts.Length == 1)
								{
									piTarget = piText;
								}
								else
								{
									if (XmlCobolInt.onlyWhiteSpace(parts[0]))
									{
										piTarget = null;
									}
									else
									{
										piTarget = parts[0];
									}
									if (XmlCobolInt.onlyWhiteSpace(parts[1]))
									{
										piData = null;
									}
									else
									{
										piData = parts[1];
									}
								}
							}
							result = 1;
							if (piTarget != null)
							{
								result = XmlParser.mFt_xe_xml_dom_pi_node(state.xs_xmldoc, ref node, piTarget, piData);
							}
							if (result == 0)
							{
								XmlParser.AddNode(state.xs_curNode, node);
							}
							piData = null;
							piTarget = null;
							hasContent = true;
						}
						else if ((child.xdid_flags & 97u) == 0u)
						{
							// Unnamed, non-wildcard data item: occurrence 1 becomes a text node
							// when it isn't blank, padded with spaces to the item size.
							if (child.xdid_idlen == 0u && (child.xdid_flags & 8u) == 0u)
							{
								value = null;
								child.xdid_scrtch = 1u;
								XmlCobolInt.get_addrdata(ref value, xdrd, child, state.xs_mph);
								if (value != null && Helper.GetStringToAlphaLength(value) != (long)((ulong)child.xdid_size))
								{
									value += new string(' ', (int)((long)((ulong)child.xdid_size) - Helper.GetStringToAlphaLength(value)));
								}
								if (value != null && value.Trim() != "")
								{
									result = XmlParser.mFt_xe_xml_dom_text_node(state.xs_xmldoc, ref node, value, 0);
									if (result == 0)
									{
										XmlParser.AddNode(state.xs_curNode, node);
									}
									value = null;
								}
							}
							else
							{
								// Any other plain item, named or wildcard, becomes nested elements
								// through recursion.
								XmlCobolInt.populateDOM(state, xdrd, child, false);
							}
							hasContent = true;
						}
						more = child.SetToBNext();
					}
					// When no sub-item contributed, the item's own value becomes right-trimmed
					// text if it isn't blank.
					if (!hasContent)
					{
						XmlCobolInt.get_addrdata(ref value, xdrd, item, state.xs_mph);
						if (value != null && value.Trim() != "")
						{
							value = value.TrimEnd(null);
							result = XmlParser.mFt_xe_xml_dom_text_node(state.xs_xmldoc, ref node, value, 0);
							if (result == 0)
							{
								XmlParser.AddNode(state.xs_curNode, node);
							}
							value = null;
						}
					}
					if (state.xs_curNode != null)
					{
						state.xs_curNode = state.xs_curNode.xddn_parent;
					}
				}
				item.xdid_scrtch += 1u;
			}
			// Scratch is left at 1 after the last occurrence.
			item.xdid_scrtch = 1u;
		}

		/// <summary>
		/// Makes sure a tree exists for the current record, then either serializes it (operation 3)
		/// or trims it around the key for a keyed write. A held tree is reused unless this is
		/// operation 3 with flag 64 clear. populateDOM adds the record only when the tree's root is
		/// missing or doesn't match the record's head item. With writeAll false, the key node's
		/// non-text children are removed.
		/// </summary>
		private static void mFt_xe_xmlio_write_stream(XDStruct xd, bool writeAll)
		{
			XmlDomTree.xd_dom_node rootNode = null;
			XDRecStruct rec = new XDRecStruct(xd.xd_dsc);
			rec.SetTo((int)(xd.xd_recno - 1u));
			XDItemStruct recItem = new XDItemStruct(rec.xdrd_itmlhead);
			XDDomStruct domStruct = null;
			XmlBuffer xmlBuffer = new XmlBuffer(xd);
			if (xd.xd_dom != 0u)
			{
				// Flag 64 is set by keyed edits and by writes other than operation 3 (see
				// xml_write); while it is clear, a full write starts from the record alone.
				if ((xd.xd_flags & 64u) == 0u && xd.xd_operat == 3)
				{
					XmlIOStaticData.RemoveFromHash(xd.xd_dom);
					xd.xd_dom = 0u;
				}
				else
				{
					domStruct = (XDDomStruct)XmlIOStaticData.GetFromHash(xd.xd_dom);
					rootNode = domStruct.xddd_doc.xddn_children;
					while (rootNode != null && rootNode.xddn_ntype != XmlDomTree.dn_type.DOM_ELEMENT_NODE)
					{
						rootNode = rootNode.xddn_n_sibling;
					}
				}
			}
			// A missing root, or one whose name doesn't match the record, is built from the record
			// into the existing document or a new one.
			if (rootNode == null || !XmlCobolInt.verify_node_item(rootNode, recItem))
			{
				int result = 0;
				XmlCobolInt.XMLState state = new XmlCobolInt.XMLState();
				if (domStruct != null)
				{
					state.xs_xmldoc = (state.xs_curNode = domStruct.xddd_doc);
				}
				else
				{
					result = XmlParser.mFt_xe_xml_dom_doc_node(ref state.xs_xmldoc);
					state.xs_curNode = state.xs_xmldoc;
				}
				if (result == 0)
				{
					state.xs_mph = xd.xd_mph;
					XmlCobolInt.populateDOM(state, rec, recItem, false);
					if (domStruct == null)
					{
						domStruct = new XDDomStruct();
						xd.xd_dom = XmlIOStaticData.AddToHash(domStruct);
					}
					domStruct.xddd_curNode = (domStruct.xddd_doc = state.xs_xmldoc);
					domStruct.xddd_curIndx = 0;
				}
				state = null;
				rootNode = domStruct.xddd_doc.xddn_children;
				while (rootNode != null && rootNode.xddn_ntype != XmlDomTree.dn_type.DOM_ELEMENT_NODE)
				{
					rootNode = rootNode.xddn_n_sibling;
				}
			}
			// Full write: an optional DOCTYPE with an empty internal subset, then the tree.
			// xd_status receives the character count, where 10 and 2 count "<!DOCTYPE " and " [".
			if (xd.xd_operat == 3)
			{
				int written = 0;
				if ((xd.xd_flags & 8u) == 0u)
				{
					xmlBuffer.write(string.Concat(new string[]
					{
						"<!DOCTYPE ",
						xd.xd_dtd.GetString((int)xd.xd_dtdln, RunUnit.GetCurrentRunUnit()),
						" [",
						XmlCobolInt.nlString.str(xd)
					}));
					written = 10 + (int)xd.xd_dtdln + 2 + XmlCobolInt.nlString.len(xd);
					xmlBuffer.write("]>" + XmlCobolInt.nlString.str(xd));
					written += 2 + XmlCobolInt.nlString.len(xd);
				}
				XmlCobolInt.writeDOMTree(xd, domStruct.xddd_doc, xmlBuffer, 0, ref written);
				xd.xd_status = written;
				// Flag 8192 parses the produced text again and turns a validation error into
				// status -9.
				if ((xd.xd_flags & 8192u) != 0u)
				{
					XmlParser xmlParser = new XmlParser();
					byte[] bufCopy = new byte[(int)xmlBuffer.GetBufferLength()];
					Array.Copy(xmlBuffer.GetBuffer(), bufCopy, (long)((ulong)xmlBuffer.GetBufferLength()));
					xmlParser.Parse(xmlBuffer.GetBuffer(xmlBuffer.GetBufferLength()));
					if (xmlParser.validateErr)
					{
						xd.xd_status = -9;
					}
				}
				if (xd.xd_status != -9)
				{
					// Flag 128 (an http name) reports -12 instead of delivering. A memory target
					// (flag 32) receives at most xd_asgnln bytes at xd_foff, and xd_asgnln shrinks
					// by what was written. With 100 bytes of room and 30 written, 70 remain; with
					// 20 of room, only 20 are copied.
					if ((xd.xd_flags & 128u) != 0u)
					{
						xd.xd_status = -12;
						xmlBuffer = null;
					}
					else if ((xd.xd_flags & 32u) != 0u && xd.xd_asgnln > 0u)
					{
						uint length = xmlBuffer.GetBufferLength();
						if (xd.xd_asgnln > length)
						{
							xd.xd_asgnln -= length;
						}
						else
						{
							length = xd.xd_asgnln;
							xd.xd_asgnln = 0u;
						}
						xd.xd_asn.PutBytes((int)xd.xd_foff, xmlBuffer.GetBuffer(), (int)length);
						xd.xd_foff += length;
					}
				}
				// The tree is not kept after a full write; the next write builds it again.
				if (xd.xd_dom != 0u)
				{
					XmlIOStaticData.RemoveFromHash(xd.xd_dom);
					xd.xd_dom = 0u;
				}
			}
			else if (rootNode != null)
			{
				// Keyed path: locates the key, or the element holding an attribute key. Unless
				// that is the root, every sibling of it and of each ancestor below the root is
				// deleted, leaving a single branch from the root down to the key.
				rec.SetTo((int)(xd.xd_keyrecno - 1u));
				XDItemStruct keyItem = new XDItemStruct(rec.xdrd_itmlhead, xd.xd_key);
				XmlDomTree.xd_dom_node keyNode = null;
				XmlDomTree.xd_dom_node attrNode = null;
				if ((keyItem.xdid_flags & 1u) != 0u)
				{
					attrNode = XmlCobolInt.mFt_xe_xml_dom_search(rootNode, keyItem, 0u);
					if (attrNode != null)
					{
						keyNode = attrNode.xddn_parent;
					}
				}
				else
				{
					keyNode = XmlCobolInt.mFt_xe_xml_dom_search(rootNode, keyItem, 0u);
				}
				if (keyNode != null)
				{
					if (!writeAll)
					{
						XmlDomTree.xd_dom_node child = keyNode.xddn_children;
						while (child != null)
						{
							if (child.xddn_ntype != XmlDomTree.dn_type.DOM_TEXT_NODE)
							{
								XmlCobolInt.mFt_xe_xml_dom_delete(ref child);
								child = keyNode.xddn_children;
							}
							else
							{
								child = child.xddn_n_sibling;
							}
						}
					}
					if (keyNode != rootNode)
					{
						XmlDomTree.xd_dom_node sibling = keyNode.xddn_p_sibling;
						while (sibling != null)
						{
							XmlCobolInt.mFt_xe_xml_dom_delete(ref sibling);
							sibling = keyNode.xddn_p_sibling;
						}
						sibling = keyNode.xddn_n_sibling;
						while (sibling != null)
						{
							XmlCobolInt.mFt_xe_xml_dom_delete(ref sibling);
							sibling = keyNode.xddn_n_sibling;
						}
						for (XmlDomTree.xd_dom_node ancestor = keyNode.xddn_parent; ancestor != null && ancestor.xddn_parent != null && ancestor.xddn_parent.xddn_ntype != XmlDomTree.dn_type.DOM_DOCUMENT_NODE; ancestor = ancestor.xddn_parent)
						{
							sibling = ancestor.xddn_p_sibling;
							while (sibling != null)
							{
								XmlCobolInt.mFt_xe_xml_dom_delete(ref sibling);
								sibling = ancestor.xddn_p_sibling;
							}
							sibling = ancestor.xddn_n_sibling;
							while (sibling != null)
							{
								XmlCobolInt.mFt_xe_xml_dom_delete(ref sibling);
								sibling = ancestor.xddn_n_sibling;
							}
						}
					}
				}
				// The cursor ends on the key node, or on the attribute for an attribute key, and
				// is null when the key wasn't found.
				domStruct.xddd_curNode = keyNode;
				if (attrNode != null)
				{
					domStruct.xddd_curNode = attrNode;
				}
			}
			xmlBuffer.close(xd);
		}

		/// <summary>
		/// Copies one node into the key item's part of the record without disturbing other tables'
		/// counts. All counts are saved and zeroed so count-addressed writes hit first occurrences,
		/// then restored afterwards. For an element key, the slots from its count address through
		/// address + xdid_ostrd keep their new values; for an attribute key, every slot is
		/// restored. An attribute's value goes into the key item, split over its sub-items when it
		/// has any, and an element is filled through populatePartialRecords.
		/// </summary>
		private static void mFt_xe_xml_dom_readnext(XDRecStruct xdrd, XDItemStruct keyItem, XmlDomTree.xd_dom_node curNode, IntPtr mph)
		{
			XDCountArray counts = new XDCountArray(xdrd.xdrd_count);
			XDItemStruct head = new XDItemStruct(xdrd.xdrd_itmlhead);
			int countSize = (int)head.xdid_ostrd;
			int[] savedCounts = new int[countSize + 1];
			for (int i = 0; i < countSize + 1; i++)
			{
				savedCounts[i] = counts[i];
				counts[i] = 0;
			}
			int itemCountAddress = XmlCobolInt.getItemCountAddress(xdrd, keyItem, 0);
			if ((keyItem.xdid_flags & 1u) != 0u)
			{
				if (!keyItem.HasCHead())
				{
					if (curNode.xddn_value != null)
					{
						XmlCobolInt.putData(xdrd, curNode.xddn_value, keyItem, Helper.GetStringToAlphaLength(curNode.xddn_value), mph);
					}
					else
					{
						XmlCobolInt.putData(xdrd, "", keyItem, 0, mph);
					}
				}
				else
				{
					XDItemStruct subItem = keyItem.Clone();
					string nodeValue = curNode.xddn_value;
					nodeValue = nodeValue.Trim();
					bool more = subItem.SetToCHead();
					while (more)
					{
						if ((subItem.xdid_flags & 96u) == 0u)
						{
							if (nodeValue != null)
							{
								XmlCobolInt.putData(xdrd, nodeValue, subItem, Helper.GetStringToAlphaLength(nodeValue), mph);
								if ((long)((ulong)subItem.xdid_size) < Helper.GetStringToAlphaLength(nodeValue))
								{
									nodeValue = nodeValue.Substring((int)subItem.xdid_size);
								}
								else
								{
									nodeValue = null;
								}
							}
							else
							{
								XmlCobolInt.putData(xdrd, "", subItem, 0, mph);
							}
						}
						else if ((subItem.xdid_flags & 32u) != 0u && curNode.xddn_name != null)
						{
							XmlCobolInt.putID(xdrd, subItem, curNode.xddn_name, Helper.GetStringToAlphaLength(curNode.xddn_name));
						}
						else if (curNode.xddn_uri != null)
						{
							XmlCobolInt.putURI(xdrd, subItem, curNode.xddn_uri, Helper.GetStringToAlphaLength(curNode.xddn_uri));
						}
						more = subItem.SetToBNext();
					}
				}
			}
			else
			{
				XmlCobolInt.populatePartialRecords(new XmlCobolInt.XMLState
				{
					xs_xdrd = xdrd,
					xs_mph = mph
				}, curNode, keyItem);
			}
			for (int i = 0; i < countSize + 1; i++)
			{
				// For example, a key at slot 4 with stride 3 keeps slots 4 through 7 as filled,
				// and all other slots get their saved values back.
				if ((keyItem.xdid_flags & 1u) != 0u || i < itemCountAddress || i > itemCountAddress + (long)((ulong)keyItem.xdid_ostrd))
				{
					counts[i] = savedCounts[i];
				}
			}
		}

		/// <summary>
		/// Builds one node from the key record and links it before (insert true) or after curNode,
		/// returning it, or null when nothing could be built. The key item and every ancestor get
		/// scratch 1 first, so all values come from first occurrences. An attribute key gives an
		/// attribute node, a PI item (flag 128) gives a PI, and anything else gives an element
		/// built by populateDOM under a temporary holder.
		/// </summary>
		private static XmlDomTree.xd_dom_node mFt_xe_xml_dom_insert(XDRecStruct xdrd, XDItemStruct keyItem, XmlDomTree.xd_dom_node curNode, IntPtr mph, bool insert, bool writeAll)
		{
			XmlDomTree.xd_dom_node newNode = null;
			XmlDomTree.xd_dom_node docOwner = curNode.xddn_docowner;
			XDItemStruct item = keyItem.Clone();
			bool more = true;
			while (more)
			{
				item.xdid_scrtch = 1u;
				more = item.SetToParent();
			}
			string value = null;
			string name = null;
			string uri = null;
			if ((keyItem.xdid_flags & 1u) != 0u)
			{
				if (!keyItem.HasCHead())
				{
					XmlCobolInt.get_addrdata(ref value, xdrd, keyItem, mph);
				}
				else
				{
					item.SetToIndx(keyItem.indx);
					bool moreSub = item.SetToCHead();
					while (moreSub)
					{
						if ((item.xdid_flags & 96u) == 0u)
						{
							item.xdid_scrtch = 1u;
							XmlCobolInt.get_addrdata(ref value, xdrd, item, mph);
						}
						else if ((item.xdid_flags & 32u) != 0u)
						{
							int nameOffset = XmlCobolInt.mFt_xe_xml_itm_addr_get(xdrd, item, 1);
							name = xdrd.xdrd_addr.GetString(nameOffset, (int)keyItem.xdid_idlen, RunUnit.GetCurrentRunUnit());
							if (name != null)
							{
								name = name.TrimEnd(null);
							}
						}
						else if ((item.xdid_flags & 64u) != 0u)
						{
							int uriOffset = XmlCobolInt.mFt_xe_xml_itm_addr_get(xdrd, item, 1);
							uri = xdrd.xdrd_addr.GetString(uriOffset, (int)keyItem.xdid_nslen, RunUnit.GetCurrentRunUnit());
							if (uri != null)
							{
								uri = uri.TrimEnd(null);
							}
						}
						moreSub = item.SetToBNext();
					}
				}
				if ((keyItem.xdid_flags & 8u) == 0u)
				{
					name = keyItem.xdid_id;
				}
				if ((keyItem.xdid_flags & 16u) == 0u && keyItem.xdid_nslen != 0u)
				{
					uri = keyItem.xdid_nsbuf.GetString((int)keyItem.xdid_nslen, RunUnit.GetCurrentRunUnit());
				}
				if (name != null)
				{
					XmlParser.mFt_xe_xml_dom_attr_node(docOwner, ref newNode, name, uri, value);
				}
				value = null;
				uri = null;
				name = null;
			}
			else if ((keyItem.xdid_flags & 128u) != 0u)
			{
				string piText = null;
				string piData = null;
				string piTarget = null;
				XmlCobolInt.get_addrdata(ref piText, xdrd, keyItem, mph);
				if (piText != null && piText.Length > 0)
				{
					string[] parts = piText.Split(null, 2);
					if (parts.Length == 1)
					{
						piTarget = piText;
					}
					else
					{
						if (XmlCobolInt.onlyWhiteSpace(parts[0]))
						{
							piTarget = null;
						}
						else
						{
							piTarget = parts[0];
						}
						if (XmlCobolInt.onlyWhiteSpace(parts[1]))
						{
							piData = null;
						}
						else
						{
							piData = parts[1];
						}
					}
				}
				if (piTarget != null)
				{
					XmlParser.mFt_xe_xml_dom_pi_node(docOwner, ref newNode, piTarget, piData);
				}
			}
			else
			{
				XmlCobolInt.XMLState state = new XmlCobolInt.XMLState
				{
					xs_xmldoc = docOwner,
					xs_mph = mph
				};
				XmlDomTree.xd_dom_node holder = (state.xs_curNode = new XmlDomTree.xd_dom_node());
				XmlCobolInt.populateDOM(state, xdrd, keyItem, true);
				if (holder.xddn_children != null)
				{
					newNode = holder.xddn_children;
					while (newNode.xddn_n_sibling != null)
					{
						// Elements built for later occurrences are deleted, so exactly one node is
						// linked.
						XmlCobolInt.mFt_xe_xml_dom_delete(ref newNode.xddn_n_sibling);
					}
				}
			}
			if (newNode == null)
			{
				return null;
			}
			// Linking keeps the parent's pointers in step: a node placed before the first sibling
			// becomes the head of the attribute or child list, and one placed after the last
			// becomes the tail.
			if (insert)
			{
				newNode.xddn_n_sibling = curNode;
				newNode.xddn_p_sibling = curNode.xddn_p_sibling;
				if (curNode.xddn_p_sibling != null)
				{
					curNode.xddn_p_sibling.xddn_n_sibling = newNode;
				}
				else if (newNode.xddn_ntype == XmlDomTree.dn_type.DOM_ATTRIBUTE_NODE)
				{
					curNode.xddn_parent.xddn_attrs = newNode;
				}
				else
				{
					curNode.xddn_parent.xddn_children = newNode;
				}
				newNode.xddn_parent = curNode.xddn_parent;
				curNode.xddn_p_sibling = newNode;
			}
			else
			{
				newNode.xddn_p_sibling = curNode;
				newNode.xddn_n_sibling = curNode.xddn_n_sibling;
				if (newNode.xddn_n_sibling != null)
				{
					newNode.xddn_n_sibling.xddn_p_sibling = newNode;
				}
				else if (newNode.xddn_ntype == XmlDomTree.dn_type.DOM_ATTRIBUTE_NODE)
				{
					curNode.xddn_parent.xddn_a_tail = newNode;
				}
				else
				{
					curNode.xddn_parent.xddn_c_tail = newNode;
				}
				newNode.xddn_parent = curNode.xddn_parent;
				curNode.xddn_n_sibling = newNode;
			}
			// With writeAll false, the new element keeps only its text, and nested elements and
			// other non-text nodes are removed.
			if (newNode.xddn_ntype == XmlDomTree.dn_type.DOM_ELEMENT_NODE && !writeAll)
			{
				XmlDomTree.xd_dom_node child = newNode.xddn_children;
				while (child != null)
				{
					if (child.xddn_ntype != XmlDomTree.dn_type.DOM_TEXT_NODE)
					{
						XmlCobolInt.mFt_xe_xml_dom_delete(ref child);
						child = newNode.xddn_children;
					}
					else
					{
						child = child.xddn_n_sibling;
					}
				}
			}
			return newNode;
		}

		/// <summary>
		/// Gives the index of the descriptor item that follows xdi and caches it in xdid_l_next,
		/// also recording xdi as that item's l_prev. An already cached link is returned without
		/// touching j. Items are stored back to back: after the fixed part (xdid_id_off) come the
		/// inline ID, namespace and picture strings, each rounded up to 16 bytes, so a 20-byte ID
		/// takes (19 / 16 + 1) * 16 = 32. j counts the items not yet linked, and at 0 the result is
		/// 0, the end marker.
		/// </summary>
		private static int xdi_next(XDItemStruct xdi, ref int j)
		{
			int next = 0;
			int current = xdi.indx;
			if (xdi.xdid_l_next != 0)
			{
				return xdi.xdid_l_next;
			}
			if (j == 0)
			{
				return 0;
			}
			next = xdi.indx + xdi.xdid_id_off;
			if (!xdi.ItemHasIDRef() && xdi.xdid_idlen != 0u)
			{
				next += ((int)(xdi.xdid_idlen - 1u) / 16 + 1) * 16;
			}
			if (!xdi.ItemHasNSRef() && xdi.xdid_nslen != 0u)
			{
				next += ((int)(xdi.xdid_nslen - 1u) / 16 + 1) * 16;
			}
			if (xdi.xdid_piclen != 0u)
			{
				next += ((int)(xdi.xdid_piclen - 1u) / 16 + 1) * 16;
			}
			xdi.xdid_l_next = next;
			xdi.SetToLNext();
			xdi.xdid_l_prev = current;
			xdi.SetToLPrev();
			j--;
			return next;
		}

		/// <summary>
		/// Adds one child's share to the parent's count stride: one slot for the child plus the
		/// child's own stride times its OCCURS, or times 1 when it has none. A child with stride 3
		/// and OCCURS 4 adds 1 + 12 = 13.
		/// </summary>
		private static void xdi_update_ostrd(XDItemStruct xdi, int P_Index, int C_Index)
		{
			xdi.SetToIndx(C_Index);
			uint childStride = xdi.xdid_ostrd;
			uint childOccurs = xdi.xdid_occrs;
			xdi.SetToIndx(P_Index);
			xdi.xdid_ostrd += 1u;
			if (childOccurs == 0u)
			{
				xdi.xdid_ostrd += childStride;
				return;
			}
			xdi.xdid_ostrd += childStride * childOccurs;
		}

		/// <summary>
		/// Links the items that follow xdi in storage as its children, guided by level numbers. An
		/// item at the current child's level is its sibling, a deeper one starts a nested group
		/// linked by recursion, and a shallower one ends this parent's list. It sets parent, head,
		/// tail and sibling links, gives each child its count offset, and accumulates the parent's
		/// xdid_ostrd. The first child's offset is the parent's ooff + 1, and each sibling's comes
		/// after the previous sibling's slot and table. Returns the last item consumed so the
		/// caller continues from it.
		/// </summary>
		private static int xdi_link_children(XDItemStruct xdi, ref int j)
		{
			int parentIndex = xdi.indx;
			int childIndex = XmlCobolInt.xdi_next(xdi, ref j);
			int lastIndex = childIndex;
			int nextIndex = 0;
			uint parentOoff = xdi.xdid_ooff;
			if (childIndex == 0)
			{
				return parentIndex;
			}
			xdi.xdid_c_head = childIndex;
			xdi.xdid_c_tail = childIndex;
			xdi.SetToIndx(childIndex);
			xdi.xdid_parent = parentIndex;
			xdi.xdid_ooff = parentOoff + 1u;
			while (true)
			{
				xdi.SetToIndx(lastIndex);
				nextIndex = XmlCobolInt.xdi_next(xdi, ref j);
				if (nextIndex == 0)
				{
					break;
				}
				xdi.SetToIndx(childIndex);
				byte childLevel = xdi.xdid_level;
				uint childOoff = xdi.xdid_ooff;
				xdi.SetToIndx(nextIndex);
				byte nextLevel = xdi.xdid_level;
				if (nextLevel < childLevel)
				{
					// Shallower item: this parent is complete, and the item before it is returned
					// so the caller's xdi_next picks up the cached link to it without consuming j
					// again.
					int prevIndex = xdi.xdid_l_prev;
					xdi.SetToIndx(parentIndex);
					XmlCobolInt.xdi_update_ostrd(xdi, parentIndex, childIndex);
					return prevIndex;
				}
				if (nextLevel == childLevel)
				{
					xdi.SetToIndx(childIndex);
					uint occurs = xdi.xdid_occrs;
					uint stride = xdi.xdid_ostrd;
					xdi.SetToIndx(parentIndex);
					XmlCobolInt.xdi_update_ostrd(xdi, parentIndex, childIndex);
					xdi.xdid_c_tail = nextIndex;
					xdi.SetToIndx(nextIndex);
					xdi.xdid_parent = parentIndex;
					xdi.xdid_b_prev = childIndex;
					xdi.xdid_ooff = childOoff + 1u;
					// Sibling offset: a previous sibling at ooff 1 with stride 2 and OCCURS 3 puts
					// this one at 1 + 1 + 6 = 8.
					if (occurs == 0u)
					{
						xdi.xdid_ooff += stride;
					}
					else
					{
						xdi.xdid_ooff += stride * occurs;
					}
					xdi.SetToIndx(childIndex);
					xdi.xdid_b_next = nextIndex;
					childIndex = nextIndex;
					lastIndex = nextIndex;
				}
				else
				{
					// Deeper item: it is the current child's first child, so its ooff is the
					// child's + 1, the same value the recursive call assigns.
					xdi.xdid_ooff = childOoff + 1u;
					xdi.SetToIndx(childIndex);
					lastIndex = XmlCobolInt.xdi_link_children(xdi, ref j);
				}
			}
			xdi.SetToIndx(parentIndex);
			XmlCobolInt.xdi_update_ostrd(xdi, parentIndex, childIndex);
			return lastIndex;
		}

		/// <summary>
		/// Prepares the descriptor block. For each of xd_numrec record descriptions, the items from
		/// the head are linked into a tree with count offsets and strides, and the head gets -1 for
		/// parent and l_prev. j starts at the item count minus one because the head itself is
		/// already in hand. The file handle is cleared and flag bit 1 is set afterwards.
		/// </summary>
		internal static void xml_xd_init(XDStruct xd)
		{
			XDRecStruct rec = new XDRecStruct(xd.xd_dsc);
			XDItemStruct head = new XDItemStruct(rec.xdrd_itmlhead);
			int j = (int)rec.xdrd_itmcnt - 1;
			XmlCobolInt.xdi_link_children(head, ref j);
			head.xdid_parent = -1;
			head.xdid_l_prev = -1;
			int remaining = (int)xd.xd_numrec - 1;
			while (remaining > 0)
			{
				rec.SetToNext();
				head.SetNewRef(rec.xdrd_itmlhead);
				j = (int)rec.xdrd_itmcnt - 1;
				XmlCobolInt.xdi_link_children(head, ref j);
				head.xdid_parent = -1;
				head.xdid_l_prev = -1;
				remaining--;
			}
			xd.xd_fd = 0u;
			xd.xd_flags |= 1u;
		}

		internal static void xml_open(XDStruct xd)
		{
			byte accessMode = 0;
			byte denyMode = 0;
			bool modeValid = true;
			switch (xd.xd_mode)
			{
			case 1:
				accessMode = 65;
				denyMode = 1;
				break;
			case 2:
				accessMode = 74;
				break;
			case 3:
				accessMode = 75;
				break;
			case 4:
				accessMode = 74;
				break;
			default:
				xd.xd_status = -3;
				modeValid = false;
				break;
			}
			if (modeValid)
			{
				if ((xd.xd_flags & 32u) == 0u)
				{
					int nameLength = (int)xd.xd_asgnln;
					string fileName = xd.xd_asn.GetString(nameLength, RunUnit.GetCurrentRunUnit());
					Reference nameRef = xd.xd_asn;
					if (nameLength > 6 && fileName[4] == ':' && fileName[5] == '/' && fileName[6] == '/' && char.ToLower(fileName[0]) == 'h' && char.ToLower(fileName[1]) == 't' && char.ToLower(fileName[2]) == 't' && char.ToLower(fileName[3]) == 'p')
					{
						xd.xd_flags |= 128u;
						if (xd.xd_mode == 4)
						{
							xd.xd_status = -3;
						}
						else
						{
							xd.xd_status = -4;
						}
					}
					else
					{
						bool canOpen = true;
						if (fileName[0] == ':' && char.ToLower(fileName[1]) == 'c' && char.ToLower(fileName[2]) == 'g' && char.ToLower(fileName[3]) == 'i' && fileName[4] == ':')
						{
							xd.xd_flags |= 256u;
							if (xd.xd_mode == 1)
							{
								fileName = ":CI:";
							}
							else if (xd.xd_mode == 2)
							{
								fileName = ":CO:";
							}
							else
							{
								xd.xd_status = -3;
								canOpen = false;
							}
							if (canOpen)
							{
								// The device name goes into a new 10-byte buffer, so the assign
								// area keeps its original :cgi: text.
								nameLength = 10;
								nameRef = new Reference(new byte[nameLength], 0);
								nameRef.PutString(fileName, RunUnit.GetCurrentRunUnit());
							}
						}
						if (canOpen)
						{
							byte device = 0;
							Reference handle = new Reference(new byte[4], 0);
							if (ByteStreamAPI.CBL_OPEN_FILE(nameRef, ref accessMode, ref denyMode, ref device, handle) == 0)
							{
								xd.xd_fd = handle.Get4CompX();
								// Mode 4 starts at the end of the file so writes append; mode 2
								// issues a zero-length write at offset 0 and starts at 0, as do
								// the other modes.
								if (xd.xd_mode == 4)
								{
									ulong fileLength = 0uL;
									ByteStreamAPI.CBL_FILE_LENGTH(xd.xd_fd, ref fileLength);
									xd.xd_foff = fileLength;
								}
								else
								{
									if (xd.xd_mode == 2)
									{
										ByteStreamAPI.CBL_FILE_WRITE(xd.xd_fd, 0uL, 0u, Reference.getNull());
									}
									xd.xd_foff = 0uL;
								}
								xd.xd_status = 0;
							}
							else
							{
								xd.xd_status = -4;
							}
						}
					}
				}
				else if (xd.xd_mode == 4)
				{
					xd.xd_status = -3;
				}
			}
			// Only a successful open resets state: it selects the COBOLDesc behavior from flag
			// 512, clears bit 64, and sets every record's counts to -1.
			if (xd.xd_status == 0)
			{
				if ((xd.xd_flags & 512u) != 0u)
				{
					COBOLDesc.SetBehavior(0, 0, null, 44, 46);
				}
				else
				{
					COBOLDesc.SetBehavior(0, 0, null, 0, 0);
				}
				// 4294967231 has every bit set except 64, so this clears bit 64.
				xd.xd_flags &= 4294967231u;
				XmlCobolInt.mFt_xe_xml_rec_reset_maximum(xd.xd_dsc, xd.xd_numrec);
			}
			xd.xd_buf_xml_bytes = 0u;
		}

		/// <summary>
		/// Parses the next document from an open file or memory source and fills its record. The
		/// status becomes the matched record number, or 0 when none matched. If bit 64 was set by
		/// earlier keyed changes, the record is still filled but the status is -10 and the bit is
		/// cleared. Without a source the status is -1.
		/// </summary>
		internal static void xml_read(XDStruct xd)
		{
			if (xd.xd_fd != 0u || (xd.xd_flags & 32u) != 0u)
			{
				XmlCobolInt.mFt_xe_xmlio_parse_stream(xd);
				if (xd.xd_status == 0)
				{
					if ((xd.xd_flags & 64u) != 0u)
					{
						xd.xd_flags &= 4294967231u;
						xd.xd_status = -10;
						return;
					}
					xd.xd_status = (int)xd.xd_recno;
					return;
				}
			}
			else
			{
				xd.xd_status = -1;
			}
		}

		/// <summary>
		/// Writes the record or tree through mFt_xe_xmlio_write_stream. For operation 3, mode 3
		/// rewinds the file and issues a zero-length write at 0 (status -2 if that call fails), and
		/// mode 1 refuses with -2. On a non-negative result, operation 3 clears bit 64 and any
		/// other operation sets it. Without a source the status is -1.
		/// </summary>
		internal static void xml_write(XDStruct xd)
		{
			if (xd.xd_fd != 0u || (xd.xd_flags & 32u) != 0u)
			{
				if (xd.xd_operat == 3)
				{
					if (xd.xd_mode == 3)
					{
						if (xd.xd_fd != 0u)
						{
							xd.xd_foff = 0uL;
							if (ByteStreamAPI.CBL_FILE_WRITE(xd.xd_fd, 0uL, 0u, Reference.getNull()) != 0)
							{
								xd.xd_status = -2;
							}
						}
					}
					else if (xd.xd_mode == 1)
					{
						xd.xd_status = -2;
						return;
					}
				}
				XmlCobolInt.mFt_xe_xmlio_write_stream(xd, true);
				if (xd.xd_status >= 0)
				{
					if (xd.xd_operat == 3)
					{
						xd.xd_flags &= 4294967231u;
						return;
					}
					xd.xd_flags |= 64u;
					return;
				}
			}
			else
			{
				xd.xd_status = -1;
			}
		}

		/// <summary>
		/// Closes the byte-stream file unless the source is memory or an http name, and releases
		/// the tree, XML string and raw bytes held for this block. After keyed changes not followed
		/// by a full write (bit 64 set), an otherwise successful status becomes -10.
		/// </summary>
		internal static void xml_close(XDStruct xd)
		{
			if ((xd.xd_flags & 32u) == 0u && (xd.xd_flags & 128u) == 0u && xd.xd_fd != 0u)
			{
				Reference handle = new Reference(new byte[4], 0);
				handle.Put4CompX(xd.xd_fd);
				ByteStreamAPI.CBL_CLOSE_FILE(handle);
				xd.xd_fd = 0u;
			}
			if (xd.xd_dom != 0u)
			{
				XmlIOStaticData.RemoveFromHash(xd.xd_dom);
				xd.xd_dom = 0u;
			}
			if (xd.xd_xml != 0u)
			{
				XmlIOStaticData.RemoveFromHash(xd.xd_xml);
				xd.xd_xml = 0u;
			}
			if (xd.xd_buf_xml_bytes != 0u)
			{
				XmlIOStaticData.RemoveFromHash(xd.xd_buf_xml_bytes);
				xd.xd_buf_xml_bytes = 0u;
			}
			if (xd.xd_status == 0 && (xd.xd_flags & 64u) != 0u)
			{
				xd.xd_status = -10;
			}
		}

		/// <summary>
		/// Adds the key item's content to the held tree, or builds the tree from the record when
		/// there is none or it holds only PIs. The key must belong to the current record (-6
		/// otherwise) and have a parent item (-8 otherwise). If a key node is found from the
		/// cursor, the copy goes before it when curIndx is nonzero and after it otherwise. If not,
		/// the nearest tree ancestor matching one of the key's ancestor items receives the missing
		/// branch, which is pruned to the key keeping only text. Success moves the cursor to the
		/// new node and sets bit 64.
		/// </summary>
		internal static void xml_writekey(XDStruct xd)
		{
			XDDomStruct domStruct = (XDDomStruct)XmlIOStaticData.GetFromHash(xd.xd_dom);
			if (domStruct != null && XmlCobolInt.IsAllChildPI(domStruct.xddd_doc) == 0)
			{
				if (xd.xd_recno == xd.xd_keyrecno)
				{
					XDRecStruct rec = new XDRecStruct(xd.xd_dsc);
					rec.SetTo((int)(xd.xd_keyrecno - 1u));
					XDItemStruct keyItem = new XDItemStruct(rec.xdrd_itmlhead, xd.xd_key);
					if (keyItem.HasParent())
					{
						bool insertBefore = true;
						if (domStruct.xddd_curIndx == 0)
						{
							insertBefore = false;
						}
						// A cursor on the document node means nothing has been positioned yet, so
						// the search starts from the document's first child.
						if (domStruct.xddd_curNode == domStruct.xddd_doc)
						{
							domStruct.xddd_curNode = domStruct.xddd_doc.xddn_children;
						}
						XmlDomTree.xd_dom_node keyNode = XmlCobolInt.mFt_xe_xml_dom_search(domStruct.xddd_curNode, keyItem, 0u);
						if (keyNode != null)
						{
							keyNode = XmlCobolInt.mFt_xe_xml_dom_insert(rec, keyItem, keyNode, xd.xd_mph, insertBefore, false);
						}
						else
						{
							// An attribute key is placed through its element, so the climb below
							// works with element items.
							if ((keyItem.xdid_flags & 1u) != 0u)
							{
								keyItem = keyItem.GetParent();
							}
							XDItemStruct parentItem = keyItem.GetParent();
							XDItemStruct insertItem = keyItem.Clone();
							bool hasParentItem = !parentItem.IsNull;
							bool done = false;
							XmlDomTree.xd_dom_node scanNode = domStruct.xddd_curNode;
							// The outer loop climbs the tree from the cursor, and the inner loop
							// climbs the key's ancestor items, with insertItem kept one level
							// below parentItem; insertItem is what gets built under a matching
							// node. For key c under b under a, with only an <a> element present, a
							// matches and b's whole subtree is built inside it.
							while (scanNode != null && !done)
							{
								while (hasParentItem)
								{
									if (XmlCobolInt.verify_node_item(scanNode, parentItem) && XmlCobolInt.verify_node_level(scanNode, parentItem))
									{
										// An empty placeholder child gives dom_insert an anchor
										// inside the matching element, and it is deleted once the
										// new node is linked next to it.
										XmlDomTree.xd_dom_node placeholder = new XmlDomTree.xd_dom_node();
										XmlParser.AddNode(scanNode, placeholder);
										placeholder.xddn_docowner = scanNode.xddn_docowner;
										keyNode = XmlCobolInt.mFt_xe_xml_dom_insert(rec, insertItem, placeholder, xd.xd_mph, insertBefore, true);
										XmlCobolInt.mFt_xe_xml_dom_delete(ref placeholder);
										// Unless the key is a PI, the built branch is searched for
										// the key node. Its non-text children are removed, and
										// every sibling along the path up to the inserted node is
										// deleted, leaving a single chain.
										if ((keyItem.xdid_flags & 128u) == 0u)
										{
											XmlDomTree.xd_dom_node inserted = keyNode;
											keyNode = XmlCobolInt.mFt_xe_xml_dom_search(inserted, keyItem, 0u);
											if (keyNode != null && keyNode.xddn_ntype == XmlDomTree.dn_type.DOM_ELEMENT_NODE)
											{
												XmlDomTree.xd_dom_node child = keyNode.xddn_children;
												while (child != null)
												{
													if (child.xddn_ntype != XmlDomTree.dn_type.DOM_TEXT_NODE)
													{
														XmlCobolInt.mFt_xe_xml_dom_delete(ref child);
														child = keyNode.xddn_children;
													}
													else
													{
														child = child.xddn_n_sibling;
													}
												}
											}
											if (keyNode != inserted)
											{
												XmlDomTree.xd_dom_node sibling = keyNode.xddn_p_sibling;
												while (sibling != null)
												{
													XmlCobolInt.mFt_xe_xml_dom_delete(ref sibling);
													sibling = keyNode.xddn_p_sibling;
												}
												sibling = keyNode.xddn_n_sibling;
												while (sibling != null)
												{
													XmlCobolInt.mFt_xe_xml_dom_delete(ref sibling);
													sibling = keyNode.xddn_n_sibling;
												}
												for (XmlDomTree.xd_dom_node ancestor = keyNode.xddn_parent; ancestor != null && ancestor != inserted; ancestor = ancestor.xddn_parent)
												{
													sibling = ancestor.xddn_p_sibling;
													while (sibling != null)
													{
														XmlCobolInt.mFt_xe_xml_dom_delete(ref sibling);
														sibling = ancestor.xddn_p_sibling;
													}
													sibling = ancestor.xddn_n_sibling;
													while (sibling != null)
													{
														XmlCobolInt.mFt_xe_xml_dom_delete(ref sibling);
														sibling = ancestor.xddn_n_sibling;
													}
												}
											}
										}
										done = true;
										break;
									}
									insertItem.SetToIndx(parentItem.indx);
									hasParentItem = parentItem.SetToParent();
								}
								// No ancestor item matches this node: the item climb restarts, and
								// the node's parent is tried next.
								if (!done)
								{
									hasParentItem = parentItem.SetToIndx(keyItem.xdid_parent);
									insertItem.SetToIndx(keyItem.indx);
									scanNode = scanNode.xddn_parent;
								}
							}
						}
						if (keyNode != null)
						{
							domStruct.xddd_curNode = keyNode;
							xd.xd_flags |= 64u;
							return;
						}
					}
					xd.xd_status = -8;
				}
				else
				{
					xd.xd_status = -6;
				}
			}
			else
			{
				xd.xd_recno = xd.xd_keyrecno;
				if (xd.xd_fd != 0u || (xd.xd_flags & 32u) != 0u)
				{
					XmlCobolInt.mFt_xe_xmlio_write_stream(xd, false);
				}
				else
				{
					xd.xd_status = -1;
				}
			}
			if (xd.xd_status == 0)
			{
				xd.xd_flags |= 64u;
			}
		}

		/// <summary>
		/// Places the key the same way as xml_writekey, but the inserted node keeps all content
		/// built from the record and nothing is pruned. The cursor goes to the key node found
		/// inside the inserted branch. Without a usable tree, it falls back to a full xml_write of
		/// the key record.
		/// </summary>
		internal static void xml_writekeyall(XDStruct xd)
		{
			XDDomStruct domStruct = (XDDomStruct)XmlIOStaticData.GetFromHash(xd.xd_dom);
			if (domStruct != null && XmlCobolInt.IsAllChildPI(domStruct.xddd_doc) == 0)
			{
				if (xd.xd_recno == xd.xd_keyrecno)
				{
					XDRecStruct rec = new XDRecStruct(xd.xd_dsc);
					rec.SetTo((int)(xd.xd_keyrecno - 1u));
					XDItemStruct keyItem = new XDItemStruct(rec.xdrd_itmlhead, xd.xd_key);
					if (keyItem.HasParent())
					{
						bool insertBefore = true;
						if (domStruct.xddd_curIndx == 0)
						{
							insertBefore = false;
						}
						if (domStruct.xddd_curNode == domStruct.xddd_doc)
						{
							domStruct.xddd_curNode = domStruct.xddd_doc.xddn_children;
						}
						XmlDomTree.xd_dom_node keyNode = XmlCobolInt.mFt_xe_xml_dom_search(domStruct.xddd_curNode, keyItem, 0u);
						if (keyNode != null)
						{
							keyNode = XmlCobolInt.mFt_xe_xml_dom_insert(rec, keyItem, keyNode, xd.xd_mph, insertBefore, true);
						}
						else
						{
							if ((keyItem.xdid_flags & 1u) != 0u)
							{
								keyItem = keyItem.GetParent();
							}
							XDItemStruct parentItem = keyItem.GetParent();
							XDItemStruct insertItem = keyItem.Clone();
							bool hasParentItem = !parentItem.IsNull;
							bool done = false;
							XmlDomTree.xd_dom_node scanNode = domStruct.xddd_curNode;
							while (scanNode != null && !done)
							{
								while (hasParentItem)
								{
									if (XmlCobolInt.verify_node_item(scanNode, parentItem) && XmlCobolInt.verify_node_level(scanNode, parentItem))
									{
										XmlDomTree.xd_dom_node placeholder = new XmlDomTree.xd_dom_node();
										XmlParser.AddNode(scanNode, placeholder);
										placeholder.xddn_docowner = scanNode.xddn_docowner;
										keyNode = XmlCobolInt.mFt_xe_xml_dom_insert(rec, insertItem, placeholder, xd.xd_mph, insertBefore, true);
										XmlCobolInt.mFt_xe_xml_dom_delete(ref placeholder);
										// A failed search here leaves keyNode null, and the call
										// reports -8.
										keyNode = XmlCobolInt.mFt_xe_xml_dom_search(keyNode, keyItem, 0u);
										done = true;
										break;
									}
									insertItem.SetToIndx(parentItem.indx);
									hasParentItem = parentItem.SetToParent();
								}
								if (!done)
								{
									hasParentItem = parentItem.SetToIndx(keyItem.xdid_parent);
									insertItem.SetToIndx(keyItem.indx);
									scanNode = scanNode.xddn_parent;
								}
							}
						}
						if (keyNode != null)
						{
							domStruct.xddd_curNode = keyNode;
							xd.xd_flags |= 64u;
							return;
						}
					}
					xd.xd_status = -8;
				}
				else
				{
					xd.xd_status = -6;
				}
			}
			else
			{
				xd.xd_recno = xd.xd_keyrecno;
				XmlCobolInt.xml_write(xd);
			}
			if (xd.xd_status == 0)
			{
				xd.xd_flags |= 64u;
			}
		}

		/// <summary>
		/// Runs insertPIPT, which picks a PI or a text node from xd_operat, and sets bit 64 when
		/// the status is still 0.
		/// </summary>
		internal static void xml_writekeypi(XDStruct xd)
		{
			XmlCobolInt.mFt_xe_xml_dom_insertPIPT(xd);
			if (xd.xd_status == 0)
			{
				xd.xd_flags |= 64u;
			}
		}

		/// <summary>
		/// Identical to xml_writekeypi; insertPIPT chooses between PI and text from xd_operat.
		/// </summary>
		internal static void xml_writekeypt(XDStruct xd)
		{
			XmlCobolInt.mFt_xe_xml_dom_insertPIPT(xd);
			if (xd.xd_status == 0)
			{
				xd.xd_flags |= 64u;
			}
		}

		/// <summary>
		/// Positions the cursor on the xd_keyindx-th node matching the key item, searching from the
		/// cursor and, failing that, from each of its ancestors in turn. A match found from an
		/// ancestor is accepted only if it is no deeper than the element where the search began.
		/// The stored curIndx makes the next readnext deliver this node itself. Errors: -5 without
		/// a tree, and -6 for a wrong record, an unnamed non-wildcard key, or no acceptable match.
		/// </summary>
		internal static void xml_startkey(XDStruct xd)
		{
			if (xd.xd_dom != 0u)
			{
				XDRecStruct rec = new XDRecStruct(xd.xd_dsc);
				rec.SetTo((int)(xd.xd_keyrecno - 1u));
				XDItemStruct keyItem = new XDItemStruct(rec.xdrd_itmlhead, xd.xd_key);
				if (xd.xd_recno == xd.xd_keyrecno)
				{
					if (keyItem.xdid_idlen != 0u || (keyItem.xdid_flags & 8u) != 0u)
					{
						XDDomStruct domStruct = (XDDomStruct)XmlIOStaticData.GetFromHash(xd.xd_dom);
						XmlDomTree.xd_dom_node startNode = domStruct.xddd_curNode;
						if (startNode == null || startNode == domStruct.xddd_doc)
						{
							startNode = domStruct.xddd_doc.xddn_children;
						}
						XmlDomTree.xd_dom_node levelNode;
						if (startNode.xddn_ntype == XmlDomTree.dn_type.DOM_ELEMENT_NODE)
						{
							levelNode = startNode;
						}
						else
						{
							levelNode = startNode.xddn_parent;
						}
						XmlDomTree.xd_dom_node foundNode = XmlCobolInt.mFt_xe_xml_dom_search(startNode, keyItem, xd.xd_keyindx);
						if (foundNode != null)
						{
							domStruct.xddd_curNode = foundNode;
							domStruct.xddd_curIndx = (int)xd.xd_keyindx;
							return;
						}
						while (foundNode == null)
						{
							startNode = startNode.xddn_parent;
							if (startNode == domStruct.xddd_doc)
							{
								xd.xd_status = -6;
								break;
							}
							foundNode = XmlCobolInt.mFt_xe_xml_dom_search(startNode, keyItem, xd.xd_keyindx);
						}
						// check_node_level counts depth from the document, so a match at depth 3
						// is refused when the search began at depth 2.
						if (foundNode != null && XmlCobolInt.check_node_level(foundNode) <= XmlCobolInt.check_node_level(levelNode))
						{
							domStruct.xddd_curNode = foundNode;
							domStruct.xddd_curIndx = (int)xd.xd_keyindx;
							return;
						}
						xd.xd_status = -6;
						return;
					}
				}
				xd.xd_status = -6;
				return;
			}
			xd.xd_status = -5;
		}

		/// <summary>
		/// Moves to the next node matching the key and copies it into the record. From the document
		/// cursor, the search starts at the root element with an index from itm_count_max.
		/// Elsewhere, the cursor climbs to its nearest ancestor that matches the key, or searches
		/// down from the original cursor when it reaches the document without a match. Errors: -5
		/// without a tree, -6 for a wrong record or an unnamed non-wildcard key, and -7 when no
		/// further node qualifies.
		/// </summary>
		internal static void xml_readnext(XDStruct xd)
		{
			if (xd.xd_dom != 0u)
			{
				XDRecStruct rec = new XDRecStruct(xd.xd_dsc);
				rec.SetTo((int)(xd.xd_keyrecno - 1u));
				XDItemStruct keyItem = new XDItemStruct(rec.xdrd_itmlhead, xd.xd_key);
				if (xd.xd_recno == xd.xd_keyrecno)
				{
					if (keyItem.xdid_idlen != 0u || (keyItem.xdid_flags & 8u) != 0u)
					{
						XDDomStruct domStruct = (XDDomStruct)XmlIOStaticData.GetFromHash(xd.xd_dom);
						if (domStruct.xddd_curNode != null)
						{
							XmlDomTree.xd_dom_node node = null;
							if (domStruct.xddd_curNode == domStruct.xddd_doc)
							{
								XDItemStruct ancestor = keyItem.Clone();
								keyItem.xdid_scrtch = 0u;
								while (ancestor.SetToParent())
								{
									ancestor.xdid_scrtch = 1u;
								}
								XmlDomTree.xd_dom_node rootNode = domStruct.xddd_doc.xddn_children;
								while (rootNode != null && rootNode.xddn_ntype != XmlDomTree.dn_type.DOM_ELEMENT_NODE)
								{
									rootNode = rootNode.xddn_n_sibling;
								}
								node = XmlCobolInt.mFt_xe_xml_dom_search(rootNode, keyItem, (uint)XmlCobolInt.mFt_xe_xml_itm_count_max(rec, keyItem, 1));
							}
							else
							{
								node = domStruct.xddd_curNode;
								XmlDomTree.xd_dom_node curNode = node;
								while (node != null && (!XmlCobolInt.verify_node_item(node, keyItem) || !XmlCobolInt.verify_node_level(node, keyItem)))
								{
									node = node.xddn_parent;
									if (node == domStruct.xddd_doc)
									{
										node = XmlCobolInt.mFt_xe_xml_dom_search(curNode, keyItem, 0u);
										break;
									}
								}
							}
							if (node != null)
							{
								// curIndx 0 means the cursor node was already delivered, so the
								// next sibling is taken. It must be an element, or an attribute
								// for an attribute key; anything else, or the end of the list,
								// gives -7.
								if (domStruct.xddd_curIndx == 0)
								{
									if (node.xddn_n_sibling == null)
									{
										xd.xd_status = -7;
										return;
									}
									if (((keyItem.xdid_flags & 1u) != 0u && node.xddn_n_sibling.xddn_ntype == XmlDomTree.dn_type.DOM_ATTRIBUTE_NODE) || node.xddn_n_sibling.xddn_ntype == XmlDomTree.dn_type.DOM_ELEMENT_NODE)
									{
										node = node.xddn_n_sibling;
									}
									else
									{
										xd.xd_status = -7;
										return;
									}
								}
								if (XmlCobolInt.verify_node_item(node, keyItem) && XmlCobolInt.verify_node_level(node, keyItem))
								{
									// The key and its ancestors get scratch 1 so the fill
									// addresses their first occurrences.
									XDItemStruct scratchItem = keyItem.Clone();
									do
									{
										scratchItem.xdid_scrtch = 1u;
									}
									while (scratchItem.SetToParent());
									XmlCobolInt.mFt_xe_xml_dom_readnext(rec, keyItem, node, xd.xd_mph);
									domStruct.xddd_curNode = node;
									domStruct.xddd_curIndx = 0;
									return;
								}
							}
						}
						xd.xd_status = -7;
						return;
					}
				}
				xd.xd_status = -6;
				return;
			}
			xd.xd_status = -5;
		}

		/// <summary>
		/// Deletes the node matching the key at or below the cursor. Errors: -5 without a tree, -6
		/// for a wrong record or no match, and -7 when the cursor is null or the document node.
		/// When the cursor itself is deleted, it moves to the next sibling with curIndx -1, so the
		/// next readnext delivers that sibling without skipping it; with no next sibling, the
		/// cursor becomes null. Success sets bit 64.
		/// </summary>
		internal static void xml_deletekey(XDStruct xd)
		{
			XDDomStruct domStruct = (XDDomStruct)XmlIOStaticData.GetFromHash(xd.xd_dom);
			if (domStruct != null)
			{
				if (xd.xd_recno == xd.xd_keyrecno)
				{
					XDRecStruct rec = new XDRecStruct(xd.xd_dsc);
					rec.SetTo((int)(xd.xd_keyrecno - 1u));
					if (domStruct.xddd_curNode != null && domStruct.xddd_curNode.xddn_ntype != XmlDomTree.dn_type.DOM_DOCUMENT_NODE)
					{
						XmlDomTree.xd_dom_node keyNode = XmlCobolInt.mFt_xe_xml_dom_search(domStruct.xddd_curNode, new XDItemStruct(rec.xdrd_itmlhead, xd.xd_key), 0u);
						if (keyNode != null)
						{
							if (keyNode == domStruct.xddd_curNode)
							{
								domStruct.xddd_curNode = keyNode.xddn_n_sibling;
								domStruct.xddd_curIndx = -1;
							}
							XmlCobolInt.mFt_xe_xml_dom_delete(ref keyNode);
						}
						else
						{
							xd.xd_status = -6;
						}
					}
					else
					{
						xd.xd_status = -7;
					}
				}
				else
				{
					xd.xd_status = -6;
				}
			}
			else
			{
				xd.xd_status = -5;
			}
			if (xd.xd_status == 0)
			{
				xd.xd_flags |= 64u;
			}
		}

		/// <summary>
		/// Replaces the node matching the key at or below the cursor with one rebuilt from the
		/// current record, through mFt_xe_xml_dom_modify. -6 covers a wrong record, no match and a
		/// failed rebuild, -7 a null cursor, and -5 no tree. Success sets bit 64.
		/// </summary>
		internal static void xml_rewritekey(XDStruct xd)
		{
			XDDomStruct domStruct = (XDDomStruct)XmlIOStaticData.GetFromHash(xd.xd_dom);
			if (domStruct != null)
			{
				if (xd.xd_recno == xd.xd_keyrecno)
				{
					XDRecStruct rec = new XDRecStruct(xd.xd_dsc);
					rec.SetTo((int)(xd.xd_keyrecno - 1u));
					if (domStruct.xddd_curNode != null)
					{
						XmlDomTree.xd_dom_node keyNode = XmlCobolInt.mFt_xe_xml_dom_search(domStruct.xddd_curNode, new XDItemStruct(rec.xdrd_itmlhead, xd.xd_key), 0u);
						if (keyNode != null)
						{
							if (!XmlCobolInt.mFt_xe_xml_dom_modify(xd, keyNode))
							{
								xd.xd_status = -6;
							}
						}
						else
						{
							xd.xd_status = -6;
						}
					}
					else
					{
						xd.xd_status = -7;
					}
				}
				else
				{
					xd.xd_status = -6;
				}
			}
			else
			{
				xd.xd_status = -5;
			}
			if (xd.xd_status == 0)
			{
				xd.xd_flags |= 64u;
			}
		}

		/// <summary>
		/// Returns 1 when every child is a processing instruction, including when there are no
		/// children, and 0 otherwise; the keyed writes treat such a tree as holding no record yet
		/// and build one from the record.
		/// </summary>
		private static int IsAllChildPI(XmlDomTree.xd_dom_node xddnp)
		{
			for (XmlDomTree.xd_dom_node child = xddnp.xddn_children; child != null; child = child.xddn_n_sibling)
			{
				if (child.xddn_ntype != XmlDomTree.dn_type.DOM_PROCESSING_INSTRUCTION_NODE)
				{
					return 0;
				}
			}
			return 1;
		}

		public static void XMLIO2(Reference XD_Block, Reference extra)
		{
			XDStruct xdStruct = new XDStruct(XD_Block);
			string str = (string)XmlIOStaticData.GetFromHash(xdStruct.xd_extra);
		}

		public static int SUB(Reference XD_Block, Reference extra)
		{
			return 0;
		}

		/// <summary>
		/// Working state shared by the recursive fill and build routines: the document being built,
		/// the current node, the record view, the handle passed on to data conversion, the number
		/// of record descriptions, and the 1-based matched record.
		/// </summary>
		private class XMLState
		{
			internal XmlDomTree.xd_dom_node xs_xmldoc;
			/// <summary>
			/// In populateDOM this is the append point, moving down into each new element and back
			/// up after it; in populateRecords it ends on a node that was filled.
			/// </summary>
			internal XmlDomTree.xd_dom_node xs_curNode;
			internal XDRecStruct xs_xdrd;
			internal IntPtr xs_mph;
			internal uint xs_reccnt;
			/// <summary>
			/// Stays 0 when no record description matched the root element.
			/// </summary>
			internal int xs_recno;
		}

		/// <summary>
		/// Line ending for output: nothing when flag 2048 is set, otherwise CR LF. len must stay in
		/// step with str because every retln total is built from it.
		/// </summary>
		private class nlString
		{
			public static string str(XDStruct xd)
			{
				if ((xd.xd_flags & 2048u) != 0u)
				{
					return "";
				}
				return "\r\n";
			}

			public static int len(XDStruct xd)
			{
				if ((xd.xd_flags & 2048u) != 0u)
				{
					return 0;
				}
				return 2;
			}
		}
	}
}
